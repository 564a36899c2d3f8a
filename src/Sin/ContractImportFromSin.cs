/*
 * Loads contracts into a banded master-detail grid, checks them against local hotel, currency and
 * room data, and imports the checked ones as new local contracts. Each import carries its rooms,
 * periods, prices, releases, quotas, packages and package combinations. The constructor loads
 * hotels, seasons, boards, markets and authority lists. The refresh button calls GetContracts,
 * which rebuilds the contracts list, replaces external hotel and room ids with local RecIds and
 * records problems on each DTO. barButtonItem1 opens a popup for choosing the season and markets,
 * and its accept button runs SaveContract, which sends each valid checked contract through
 * BelteTixMain.rClient and writes the outcome back onto the DTOs shown in the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BelteTix.WebApiClient;
using Renlator.Library.Extensions;
using static BelteTix.ContractEdit;
using BelteTix.Sin.Models;
using BelteTix.Data;
namespace BelteTix.Sin
{
    public partial class ContractImportFromSin : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// InitializeComponent must run first, because every later step writes to controls and
        /// binding sources it creates. The Hotels list fetched here is the only hotel data
        /// GetContracts and SaveContract consult for the life of the form.
        /// </summary>
        public ContractImportFromSin()
        {
            InitializeComponent();
            #region Load
            // Each hotel's HotelRoomTypes matter later: GetContracts matches HotelInformationId
            // and RoomTypeInformationId against them, and SaveContract reads HotelRoomTypes to
            // build release and quota remarks.
            Hotels = BelteTixMain.rClient.GetHotelsWithRoom();
            SeasonbindingSource.DataSource = BelteTixMain.SeasonList;
            boardBindingSource.DataSource = BelteTixMain.BoardList;

            // Each market becomes an unchecked MarketSelection whose Remark holds the market Code,
            // so the popup editor passes market codes, not ids, back and forth.
            BelteTixMain.MarketList.ToList().ForEach(r=>
            MarketView.Add(new ContractEdit.MarketSelection { Check = false,RecId = r.RecId,Remark = r.Code}));
            // The grid is bound to the MarketView instance itself, so toggling Check in the popup
            // grid changes the list that SaveContract reads the selected market ids from.
            gridControl21.DataSource = MarketView;
            #endregion

            #region yetki

            // formName already holds "Contracts" here, because field initializers run before the
            // constructor body. SaveContract reads element 0 of yetki and of each package-specific
            // list, so each lookup is expected to return at least one Authority.
            yetki = BelteTixMain.yetki(formName);
            SpoAuthority = BelteTixMain.yetki("Spo");
            KbAuthority = BelteTixMain.yetki("KB");
            EbAuthority = BelteTixMain.yetki("EB");
            DayAuthority = BelteTixMain.yetki("DAY");
            OpAuthority = BelteTixMain.yetki("OP");
            #endregion
        }

        /// <summary>
        /// Key passed to BelteTixMain.yetki for the contract-level authority list.
        /// </summary>
        private string formName = "Contracts";

        #region Yetki
        List<Authority> EbAuthority = new List<Authority>();//Erken Booking yetkisi
        List<Authority> KbAuthority = new List<Authority>();//Kask Booking  yetkisi
        List<Authority> OpAuthority = new List<Authority>();//TB+Freedays yetkisi
        List<Authority> SpoAuthority = new List<Authority>();//Special Promotion yetkisi
        List<Authority> DayAuthority = new List<Authority>();//Day Calc yetkisi
        List<Authority> yetki = new List<Authority>();
        #endregion

        /// <summary>
        /// Rows of the main grid. GetContracts clears and refills this list, and SaveContract walks
        /// it in order, writing IsImportError, ErrorMessage and IsAccepted back so the grid shows
        /// each outcome after a refresh.
        /// </summary>
        private List<ContractDTO> contracts = new List<ContractDTO>();
        /// <summary>
        /// GetContracts searches this list by HotelInformationId, while SaveContract searches it by
        /// RecId, because GetContracts replaces each DTO's HotelId with the local RecId in between.
        /// </summary>
        private List<BelteTix.Data.Hotel> Hotels = new List<Hotel>();
        /// <summary>
        /// Backing list of the market popup grid; Check is the only field the user changes.
        /// </summary>
        private List<MarketSelection> MarketView = new List<MarketSelection>();

        private void ContractImportFromSin_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Every refresh rebuilds the list from scratch, which discards earlier checks and import
        /// results.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            GetContracts();
        }

        /// <summary>
        /// Builds the contract list and validates each entry before anything is saved. It creates
        /// one ContractDTO from literal values whose dates are offsets from DateTime.Now, so each
        /// call yields periods starting today. The validation loop flags problems on the DTO
        /// instead of stopping, so an entry with several problems collects every message in
        /// ErrorMessage.
        /// </summary>
        private void GetContracts()
        {
            // The price fields below take their values from these locals, and one value can feed
            // several tags: del is the price for both tag A and tag E of the second room.
            int con = 44;
            int crt = 55;
            int cus = 66;
            int cxl = 77;
            int day = 88;
            int dbl = 99;
            int del = 50;
            int dep = 60;
            int des = 70;
            int det = 80;
            int dic = 40;
            int dim = 123;
            int doc = 456;

            // Clearing first keeps repeated refreshes from piling up duplicates. This matters
            // because the validation loop rewrites HotelId and room Id in place, which must happen
            // only once per DTO.
            contracts.Clear();
            // Tag ties the structure together. Each period's Tag is the key that PerPersonPrices
            // and accommodation Prices use, so SaveContract can find the period each price belongs
            // to. Periods A to C are ACC with Release 7, and D to F are CI with no release.
            var contractList = new ContractDTO()
            {
                Id = 1,
                BoardId = 4,
                HotelId = 190,
                HotelName = "HOTEL 1",
                CurrencyCode = "EUR",
                BoardName = "All Inclusive",
                PaymentTermFrom = PaymentTermType.Checkin,
                PaymentTermHowLong = 5,
                ValidBeginDate = DateTime.Now,
                ValidEndDate = DateTime.Now.AddDays(60),
                MinAccomodation = 10,
                Description = "Bu kontrat kendini imha edecektir",
                SelectedMarkets = new List<int>()
                {
                    4,5
                },
                Periods = new List<PeriodDTO>()
                {
                    new PeriodDTO()
                    {
                        // Periods cover days 0-10, 11-20, 21-30 and so on from now. SaveContract
                        // finds the period of an accommodation price by exact begin and end dates,
                        // so those dates must come from these same period objects.
                        BeginDate = DateTime.Now,
                        EndDate = DateTime.Now.AddDays(10),
                        Release = 7,
                        Type = PeriodType.ACC,
                        Tag = "A"
                        
                    },
                    new PeriodDTO()
                    {
                        BeginDate = DateTime.Now.AddDays(11),
                        EndDate = DateTime.Now.AddDays(20),
                        Release = 7,
                        Type = PeriodType.ACC,
                        Tag = "B"
                    },
                    new PeriodDTO()
                    {
                        BeginDate = DateTime.Now.AddDays(21),
                        EndDate = DateTime.Now.AddDays(30),
                        Release = 7,
                        Type = PeriodType.ACC,
                        Tag = "C"
                    },

                    new PeriodDTO()
                    {
                        BeginDate = DateTime.Now.AddDays(31),
                        EndDate = DateTime.Now.AddDays(40),
                        Type = PeriodType.CI,
                        Tag = "D"
                    },
                    new PeriodDTO()
                    {
                        BeginDate = DateTime.Now.AddDays(41),
                        EndDate = DateTime.Now.AddDays(50),
                        Type = PeriodType.CI,
                        Tag = "E"
                    },
                    new PeriodDTO()
                    {
                        BeginDate = DateTime.Now.AddDays(51),
                        EndDate = DateTime.Now.AddDays(60),
                        Type = PeriodType.CI,
                        Tag = "F"
                    },
                },
                RoomTypes = new List<ContractRoomTypeDTO>()
                {
                    new ContractRoomTypeDTO()
                    {
                        // Id, MainRoomTypeId and RoomTypeId start as external values. GetContracts
                        // looks the room up by MainRoomTypeId and overwrites Id with the local
                        // HotelRoomType RecId, which SaveContract then sends as HotelRoomTypeId.
                        Id = 11,
                        MainRoomTypeId = 1,
                        RoomTypeId = 123,
                        AliasName = "Standart Sea View",
                        Quota = 10,
                        PerPersonPrices = new List<PriceDetailDTO>()
                        {
                            new PriceDetailDTO()
                            {
                                // One per-person price per period tag. SaveContract uses the price
                                // whose Tag equals a period's Tag as that period's BasicRoomPrice.
                                Price = con,
                                Tag = "A"
                            },
                            new PriceDetailDTO()
                            {
                                Price = crt,
                                Tag = "B"
                            },
                            new PriceDetailDTO()
                            {
                                Price =cus,
                                Tag = "C"
                            },
                            new PriceDetailDTO()
                            {
                                Price = cxl,
                                Tag = "D"
                            },
                            new PriceDetailDTO()
                            {
                                Price = day,
                                Tag = "E"
                            },
                            new PriceDetailDTO()
                            {
                                Price = dbl,
                                Tag = "F"
                            },
                        },

                        Accomodations = new List<AccomodationDTO>() 
                        {
                            new AccomodationDTO()
                            {
                                // An accommodation with AdultCount and no ChildCount counts as
                                // adults-only in SaveContract, because
                                // ChildCount.GetValueOrDefault() yields 0.
                                AccomodationName = "SNG",
                                AdultCount = 1,
                                Multiplier = 1.25,
                            },
                            new AccomodationDTO()
                            {
                                AccomodationName = "DBL",
                                AdultCount = 2,
                                Multiplier = 1.55,
                            }
                        }
                    },
                    new ContractRoomTypeDTO()
                    {
                        Id = 22,
                        MainRoomTypeId = 2,
                        RoomTypeId = 456,
                        AliasName = "Family Sea View",
                        Quota = 5,
                         PerPersonPrices = new List<PriceDetailDTO>()
                        {
                            new PriceDetailDTO()
                            {
                                // Tags A and E both use del, so periods A and E of this room get
                                // the same BasicRoomPrice of 50.
                                Price = del,
                                Tag = "A"
                            },
                            new PriceDetailDTO()
                            {
                                Price =dep,
                                Tag = "B"
                            },
                            new PriceDetailDTO()
                            {
                                Price = des,
                                Tag = "C"
                            },
                            new PriceDetailDTO()
                            {
                                Price = det,
                                Tag = "D"
                            },
                            new PriceDetailDTO()
                            {
                                Price =del,
                                Tag = "E"
                            },
                            new PriceDetailDTO()
                            {
                                Price = dic,
                                Tag = "F"
                            },
                        },


                        Accomodations = new List<AccomodationDTO>() 
                        {
                            new AccomodationDTO()
                            {
                                // These prices are stored per tag against the room's per-person
                                // base. For tag C, SaveContract stores RoomPrice 123 with
                                // Multiplier 123 / 70 = 1.757, rounded to 1.76, because period C's
                                // base price for this room is des (70).
                                AccomodationName = "SNG",
                                AdultCount = 1,
                                ChildCount = 0,
                                Multiplier = 2.25,
                                Prices = new List<PriceDetailDTO>()
                                {
                                    new PriceDetailDTO()
                                    {
                                        Price = dim,
                                        Tag = "C"
                                    },
                                    new PriceDetailDTO()
                                    {
                                        Price = doc,
                                        Tag = "E"
                                    }
                                }
                            },

                            new AccomodationDTO()
                            {
                                AccomodationName = "DBL+1CHD(1-9,9)",
                                AdultCount = 2,
                                ChildCount = 1,

                                ChildAges = new List<ChildAgeDetailDTO>()
                                {
                                    new ChildAgeDetailDTO()
                                    {
                                        // Ages are decimals, but SaveContract casts them to byte,
                                        // so End 9.9 is stored as 9.
                                        Begin = 1,
                                        End = 9.9
                                    }
                                },

                                Multiplier = 2.25,
                                Prices = new List<PriceDetailDTO>()
                                {
                                    new PriceDetailDTO()
                                    {
                                        // With the same tags as the SNG entry, tag E gives 456
                                        // against period E's base of 50, a Multiplier of 9.12.
                                        Price = dim,
                                        Tag = "C"
                                    },
                                    new PriceDetailDTO()
                                    {
                                        Price = doc,
                                        Tag = "E"
                                    }
                                }
                            },

                            new AccomodationDTO()
                            {
                                AccomodationName = "TRP+2CHD(1-9,9)(1-9,9)",
                                AdultCount = 3,
                                ChildCount = 2,

                                ChildAges = new List<ChildAgeDetailDTO>()
                                {
                                    new ChildAgeDetailDTO()
                                    {
                                        // SaveContract puts the two ChildAges entries into
                                        // Child1Begin/Child1End and Child2Begin/Child2End, one
                                        // property pair per list position.
                                        Begin = 1,
                                        End = 9.9
                                    },

                                    new ChildAgeDetailDTO()
                                    {
                                        Begin = 1,
                                        End = 9.9
                                    }
                                },

                                Multiplier = 2.55
                            }
                        }
                    }
                },
                Packages = new List<PackageDTO>()
                {
                    new PackageDTO()
                    {
                        // SaveContract turns each package into a Packet after the contract is
                        // imported. Type selects the packet type, style, authority list and Code3,
                        // and PeriodType decides whether BeginDate and EndDate bound stay dates or
                        // check-in dates. Combines becomes the packet Remark that the combination
                        // step reads.
                        Type = PackageType.EB,
                        Name = "EB %18",
                        BeginDate = DateTime.Now,
                        EndDate = DateTime.Now.AddDays(30),
                        SalesRequestBeginDate = DateTime.Now,
                        SalesRequestEndDate = DateTime.Now.AddDays(30),
                        PeriodType = PeriodType.ACC,
                        Discount = 10,
                        PaymentDate = DateTime.Now.AddDays(5),
                        Percent = 5,
                        Combines = new List<string>()
                        {
                            "DP"
                        }
                    },

                    new PackageDTO()
                    {
                        Type = PackageType.DP,
                        Name = "DP 1",
                        Combines = new List<string>()
                        {
                            "EB"
                        },
                        BeginDate = DateTime.Now,
                        EndDate = DateTime.Now.AddDays(30),
                        SalesRequestBeginDate = DateTime.Now,
                        SalesRequestEndDate = DateTime.Now.AddDays(30),
                        PeriodType = PeriodType.ACC,
                        FreeDays = new List<string>()
                        {
                            "07=06","09=08"
                        }
                    },
                    new PackageDTO()
                    {
                        Type = PackageType.SN,
                        Name = "SN 1",
                        BeginDate = DateTime.Now,
                        EndDate = DateTime.Now.AddDays(30),
                        SalesRequestBeginDate = DateTime.Now,
                        SalesRequestEndDate = DateTime.Now.AddDays(30),
                        PeriodType = PeriodType.CI,
                        Ages = new List<string>()
                        {
                            "10" ,"30"
                        },
                        Discount = 5,
                    }
                }
            };

            // One entry is added per call.
            contracts.Add(contractList);

            // The order of checks matters: the hotel lookup has to come before the room loop,
            // which needs _Hotel's HotelRoomTypes.
            foreach (ContractDTO item in contracts)
            {
                // This message is set by plain assignment, so it starts ErrorMessage; every later
                // problem is appended with +=.
                if (item.IsAccepted)
                { 
                    item.IsImportError = true;
                    item.ErrorMessage = "Daha önce Aktarılmış";
                }
                // At this point item.HotelId still holds the external id, which is compared with
                // HotelInformationId.
                Hotel _Hotel = Hotels.FirstOrDefault(r => r.HotelInformationId == item.HotelId);

                // On a match, HotelId is overwritten with the local RecId, which SaveContract
                // looks up and sends. Without a match it keeps the external value, but the item is
                // already flagged, so SaveContract skips it.
                if (_Hotel == null)
                {
                    item.IsImportError = true;
                    item.ErrorMessage += "Otel Çaprazlaması bulunamadı.. " + "(" + item.HotelName + ") ";
                }
                else item.HotelId = _Hotel.RecId;

                // Exact string match on the DTO code, for example "EUR". SaveContract repeats this
                // lookup and relies on it succeeding for every item that gets past its error
                // check.
                Currency currency = BelteTixMain.currencyList.FirstOrDefault(r => r.CurencyCode == item.CurrencyCode);

                if (currency == null)
                {
                    item.IsImportError = true;
                    item.ErrorMessage += "Döviz Cinsi bulunamadı.. " + "(" + item.CurrencyCode + ") ";
                }

                // Rooms are mapped one by one, so a single unmapped room flags the contract while
                // the other rooms still receive their local Id.
                foreach (ContractRoomTypeDTO room in item.RoomTypes)
                {
                    // Messages use Name and fall back to AliasName. The built rooms set only
                    // AliasName, so "Standart Sea View" appears in the text.
                    string roomName = string.IsNullOrEmpty(room.Name) ? room.AliasName : room.Name;

                    // No room can be mapped without a hotel, so one message naming the first room
                    // is added and the loop stops. A contract with several rooms therefore gets a
                    // single room message, not one per room.
                    if (_Hotel == null)
                    {
                        item.IsImportError = true;
                        item.ErrorMessage += $"Oda çaprazlaması bulunamadı ({roomName})";
                        break;
                    }
                    // Rooms are matched on MainRoomTypeId against RoomTypeInformationId, not on
                    // RoomTypeId; for the first built room the value compared is 1.
                    HotelRoomType _Room = _Hotel.HotelRoomTypes.FirstOrDefault(r => r.RoomTypeInformationId == room.MainRoomTypeId);
                    if (_Room == null)
                    {
                        item.ErrorMessage += $"Oda çaprazlaması bulunamadı ({roomName})";
                        item.IsImportError = true;
                    }

                    else
                    {
                        // room.Id now holds the local HotelRoomType RecId. SaveContract copies it
                        // into HotelRoomTypeId, ConReleaseRoom.RoomTypeId and
                        // ContQuotaRoom.RoomTypeId.
                        room.Id = _Room.RecId;
                    }
                }
                

            }

            // Assigning the list rebinds the grid, so the detail levels (Periods, RoomTypes,
            // Packages and the rest) and the error column show the validated DTOs.
            bindingSource1.DataSource = contracts;
        }


        #region new Functions

        /// <summary>
        /// CloseEditor first commits an unfinished IsCheck edit to its DTO; without it, the last
        /// checkbox the user toggled would not reach SaveContract. The popup is then centred
        /// horizontally: for a form 1083 wide and a popup 473 wide, Left = 541 - 236 = 305. The
        /// grid stays disabled until one of the popup buttons enables it again.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            bandedGridView1.CloseEditor();
            popupContainerControl1.Left = Width / 2 - (popupContainerControl1.Width / 2);
            gridControl1.Enabled = false;
            popupContainerControl1.Show();
        }

        /// <summary>
        /// Imports each checked contract that has no recorded error, together with its packages.
        /// For each item it builds a Contract graph whose child records carry temporary RecIds,
        /// asks the server whether the contract overlaps another, imports it, then creates packets
        /// under the returned contract id and registers their combinations. A failure is written
        /// onto the DTO and the loop moves on to the next item.
        /// </summary>
        private bool SaveContract()
        {
            // Declining returns before the splash form appears, so nothing is sent and the DTOs
            // stay unchanged.
            if (DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Seçili Kontratların aktarımı yapılsın mı?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return false;
            }
            var _return = false;
            // The season comes from the popup's season lookup (ValueMember RecId). Its EditValue
            // starts at 0, and a null EditValue also converts to 0.
            int _seasonId = Convert.ToInt32(searchLookUpEdit3.EditValue);
            var WM = new NotificationForWeb();

            // The splash form opens only if it is not already visible. The progress maximum is the
            // full list count, so every item, skipped or imported, advances the bar by exactly
            // one.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
                BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarVisible, true);
                BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarMaximum, contracts.Count());
            }

            foreach (var item in contracts)
            {
                BelteTixMain.Splash.SetWaitFormDescription(string.Format("{0}", item.HotelName));
                // Looked up by RecId because GetContracts already replaced HotelId with the local
                // RecId. The release and quota steps read this hotel's HotelRoomTypes.
                var hotel = Hotels.FirstOrDefault(r => r.RecId == item.HotelId);

                // Unchecked rows are skipped and their messages are left as they are.
                if (item.IsCheck == false)
                {
                    BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarPositionAuto, 1);
                    continue;
                }

                // A row that is already accepted, for example from an earlier save of the same
                // list, has its ErrorMessage reset to this single message.
                if (item.IsAccepted)
                {
                    item.ErrorMessage = "Daha önce aktarılmış";
                    item.IsImportError = true;
                    BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarPositionAuto, 1);
                    continue;
                }

                // Rows flagged by GetContracts or by an earlier save attempt are not retried here;
                // only a refresh clears the flag.
                if (item.IsImportError)
                {
                    BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarPositionAuto, 1);
                    continue;
                }

                #region Data

                // count seeds the temporary RecIds of the child records built below: boardCost
                // gets int.MinValue, the first ContractMarket gets int.MinValue + 1, and so on.
                // Links inside the graph, such as ContractPeriodId, use these values.
                var count = int.MinValue;
                var newContract = new Contract();
                // RecId 0 with State.Insert marks the contract as new. The ContractId links set
                // below copy this 0, because the real id is only known once ImportContract
                // answers.
                newContract.State = State.Insert;
                newContract.RecId = 0;
                newContract.BuySale = 0;
                // Every collection starts empty so that the loops below and the package step can
                // enumerate them.
                newContract.ContractOperatorLists = new List<ContractOperatorList>();
                newContract.Packets = new List<Packet>();
                newContract.PacketsOrders = new List<PacketsOrder>();
                newContract.PacketsCombinations = new List<PacketsCombination>();
                newContract.ContractQuotas = new List<ContractQuota>();
                newContract.ContractMarkets = new List<ContractMarket>();
                newContract.ContractOperators = new List<ContractOperator>();
                newContract.ContractReleases = new List<ContractRelease>();
                newContract.ContractOperatorGroups = new List<ContractOperatorGroup>();
                newContract.ContractDocuments = new List<ContractDocument>();
                newContract.ContractCatalogs = new List<ContractCatalog>();
                newContract.BoardCosts = new List<BoardCost>();
                newContract.ContractCancelOperators = new List<ContractCancelOperator>();
                newContract.ContractIntegrationStatus = new List<ContractIntegrationStatu>();
                newContract.ContractRoomTypes = new List<ContractRoomType>();
                // Takes the first authority entry for the contract form, so yetki must not be
                // empty.
                newContract.Authority = yetki[0].RecId;


                // These are fixed settings. Only the hotel, payment terms, dates, remark,
                // currency, season and board below come from the import.
                newContract.RoundType = 0;
                newContract.HotelId = 0;
                newContract.HotelId = item.HotelId;
                newContract.QuotaContractId = 0;
                newContract.ChildCalc = 1;
                newContract.QuotaType = 1;
                newContract.GuarantyContractId = 0;
                newContract.BuySale = 0;
                newContract.CurrencyRateType = 1;
                newContract.ExchangeRateType = 4;
                // With PaymentTermHowLong 5, OptionDay becomes 5; a null term gives 0.
                // PaymentTermFrom Checkin maps PaymentDay to 0, and any other term maps it to 1.
                newContract.OptionDay = item.PaymentTermHowLong ?? 0;
                newContract.PaymentDay = item.PaymentTermFrom == PaymentTermType.Checkin ? 0 : 1;
                // The DTO's validity range serves both as the contract date range and as the stay
                // date range.
                newContract.ContractDate = item.ValidBeginDate;
                newContract.ContractDateEnd = item.ValidEndDate;
                newContract.StayDateBegin = item.ValidBeginDate;
                newContract.StayDateEnd = item.ValidEndDate;
                newContract.Remark = item.Description;
                // Same lookup as in GetContracts. Items without a currency match were flagged
                // there and skipped above, so a match exists at this point.
                var Currency = BelteTixMain.currencyList.FirstOrDefault(r => r.CurencyCode == item.CurrencyCode);
                newContract.CurrencyId = Currency.RecId;
                newContract.SeasonId = _seasonId;
                // The DTO's board becomes the one main BoardCost, and the board's Code is kept as
                // BoardRemark.
                var mainBoard = BelteTixMain.BoardList.FirstOrDefault(r => r.RecId == item.BoardId);
                var boardCost = new BoardCost();
                boardCost.BoardId = item.BoardId;
                boardCost.ContractId = newContract.RecId;
                boardCost.State = State.Insert;
                boardCost.RecId = count;
                boardCost.MainBoard = true;
                newContract.BoardCosts.Add(boardCost);
                newContract.BoardRemark = mainBoard.Code;
                // count advances after each record that used it, so every board, market and
                // operator entry gets its own temporary id.
                count++;
                StringBuilder sb = new StringBuilder();

                // Markets come from the popup selection, not from the DTO's SelectedMarkets, so
                // every contract imported in one run gets the same markets.
                List<int> marketsId = new List<int>();
                if (MarketView.Any(r => r.Check))
                {
                    marketsId.AddRange(MarketView.Where(r => r.Check).Select(r => r.RecId).ToList());
                }
                if (marketsId.Count > 0)
                {
                    // MarketRemark is the popup editor's text, which QueryResultValue builds as
                    // comma-joined market codes.
                    newContract.MarketRemark = popupContainerEdit4.Text.ToString().TrimEnd(',');
                }
                // Each selected market adds one ContractMarket. Every operator whose MarketId
                // matches is then added to ContractOperatorLists once; an operator already added
                // for an earlier market is not added again.
                foreach (int marketId in marketsId)
                {
                    var _market = newContract.ContractMarkets.Where(cl => cl.MarketId == marketId).FirstOrDefault();
                    if (_market == null)
                    {
                        var cm = new ContractMarket();
                        cm.ContractId = newContract.RecId;
                        cm.MarketId = marketId;
                        cm.State = State.Insert;
                        cm.RecId = count;
                        newContract.ContractMarkets.Add(cm);
                        count++;
                    }

                    var _operatorIds = BelteTixMain.operatorList.Where(r => r.MarketId == marketId).Select(r => r.RecId).ToList();
                    foreach (var id in _operatorIds)
                    {
                        var _operator = newContract.ContractOperatorLists.Where(r => r.OperatorId == id).FirstOrDefault();
                        if (_operator == null)
                        {
                            var co1 = new ContractOperatorList();
                            co1.OperatorId = id;
                            co1.ContractId = newContract.RecId;
                            co1.State = State.Insert;
                            co1.RecId = count;
                            newContract.ContractOperatorLists.Add(co1);
                            count++;
                        }
                    }
                }

                #endregion

                #region Rooms

                // Each DTO room becomes a ContractRoomType holding one ContractPeriod per DTO
                // period and one AccommodationType per accommodation. Periods are built first
                // because accommodation prices look them up.
                foreach (var roomItem in item.RoomTypes)
                {
                    var detail = new ContractRoomType();
                    detail.MaxAdult = 0;
                    detail.MaxChildren = 0;
                    detail.MaxGuest = 0;
                    detail.MinPaidAdult = 0;
                    detail.State = State.Insert;
                    detail.RecId = count;
                    detail.AccommodationTypes = new List<AccommodationType>();
                    detail.ContractPeriods = new List<ContractPeriod>();
                    // roomItem.Id is the local HotelRoomType RecId that GetContracts wrote.
                    detail.HotelRoomTypeId = roomItem.Id;
                    detail.BuySale = newContract.BuySale;
                    detail.StayDay = 0;

                    foreach (var period in item.Periods)
                    {
                        // The period's Tag selects the room's per-person price; for example,
                        // period B of the first room takes crt, 55, as its BasicRoomPrice.
                        var perPersonPrice = roomItem.PerPersonPrices.FirstOrDefault(r => r.Tag == period.Tag);

                        var cp = new ContractPeriod();
                        cp.BeginDate = period.BeginDate;
                        cp.EndDate = period.EndDate;
                        cp.RecId = count;
                        cp.State = State.Insert;
                        // ACC periods map to 0 and every other period type maps to 1, so the six
                        // built periods give 0, 0, 0, 1, 1, 1.
                        cp.AccommodationType = (byte)(period.Type == PeriodType.ACC ? 0 : 1);
                        cp.BasicRoomPrice = Convert.ToDouble(perPersonPrice.Price);
                        cp.BackRate = 0;
                        cp.ContractRoomTypeId = detail.RecId;
                        cp.ContractRoomPrices = new List<ContractRoomPrice>();
                        detail.ContractPeriods.Add(cp);
                        count++;
                    }

                    foreach (var accommodation in roomItem.Accomodations)
                    {
                        var accItem = new AccommodationType();
                        // A null count becomes 0 before the byte cast.
                        accItem.Adult = (byte)(accommodation.AdultCount ?? 0);
                        accItem.Child = (byte)(accommodation.ChildCount ?? 0);
                        accItem.Multiplier = accommodation.Multiplier;
                        accItem.Value = 0;
                        accItem.State = State.Insert;
                        accItem.RecId = count;
                        // index starts at 1 because the properties are named Child1Begin,
                        // Child1End, Child2Begin and so on, and the n-th ChildAges entry fills
                        // pair n. GetProperty returns null for a name the type lacks, so the
                        // number of ages must not exceed the pairs AccommodationType defines.
                        var index = 1;
                        foreach (var child in accommodation.ChildAges)
                        {
                            var begin = accItem.GetType()
                                .GetProperty(string.Format("Child{0}Begin", index));
                            var end = accItem.GetType()
                                .GetProperty(string.Format("Child{0}End", index));
                            // The byte cast truncates: Begin 1 stays 1, and End 9.9 becomes 9.
                            begin.SetValue(accItem, (byte)child.Begin);
                            end.SetValue(accItem, (byte)child.End);
                            index++;
                        }


                        // Each price goes to the period whose Tag it names. That period is found
                        // among the periods built above by its begin and end dates, and a price
                        // whose dates match no built period is dropped.
                        foreach (var price in accommodation.Prices)
                        {
                            var sinPeriod = item.Periods.FirstOrDefault(r => r.Tag == price.Tag);
                            var _period = detail.ContractPeriods.FirstOrDefault(r => r.BeginDate == sinPeriod.BeginDate && r.EndDate == sinPeriod.EndDate);
                            if (_period != null)
                            {
                                var crp = new ContractRoomPrice();
                                crp.ContractPeriodId = _period.RecId;
                                crp.AccommodationTypeId = accItem.RecId;
                                crp.Value = 0;
                                crp.RoomPrice = Convert.ToDouble(price.Price);
                                // Multiplier is the price relative to the period's per-person
                                // base, rounded to 2 places: tag E of the family room gives 456 /
                                // 50 = 9.12.
                                crp.Multiplier = Math.Round((double)crp.RoomPrice / (double)_period.BasicRoomPrice, 2);
                                crp.State = State.Insert;
                                accItem.ContractRoomPrices.Add(crp);
                            }
                        }
                        // count advances once per accommodation, after its prices are added,
                        // because prices use only the period and accommodation ids.
                        detail.AccommodationTypes.Add(accItem);
                        count++;
                    }
                    newContract.ContractRoomTypes.Add(detail);
                    count++;
                }
                #endregion

                #region Release
                // A ContractRelease is created only for a period whose Release is above 0, and a
                // null Release compares as false. Of the built periods, only A, B and C (Release
                // 7) get one, each covering that period's dates.
                foreach (var period in item.Periods)
                {
                    if (period.Release > 0)
                    {
                        var release = new ContractRelease();
                        release.State = State.Insert;
                        release.ConReleaseRooms = new List<ConReleaseRoom>();
                        release.BeginDate = period.BeginDate;
                        release.DayNumber = (byte)(period.Release ?? 0);
                        release.EndDate = period.EndDate;
                        release.RoomRemark = string.Empty;
                        // Child Release olmayacak
                        foreach (var item2 in item.RoomTypes)
                        {

                            // A room is listed only if at least one of its accommodations has no
                            // children (ChildCount null or 0). Both built rooms have an SNG entry,
                            // so both qualify.
                            if (!item2.Accomodations.Any(r => r.ChildCount.GetValueOrDefault() == 0)) continue;

                            var room = new ConReleaseRoom();
                            room.State = State.Insert;
                            room.RoomTypeId = item2.Id;
                            room.ReleaseId = release.RecId;

                            // Maps the HotelRoomType back to its RoomTypeId to find the room type
                            // Code. With no match the result is 0, and the room is added without a
                            // remark entry.
                            var roomId = hotel.HotelRoomTypes.Where(r => r.RecId == item2.Id).Select(r => r.RoomTypeId.Value).FirstOrDefault();

                            if (roomId > 0)
                            {
                                release.RoomRemark += BelteTixMain.RoomTypeList.Where(r => r.RecId == roomId).Select(r => r.Code).FirstOrDefault() + ",";
                            }
                            release.ConReleaseRooms.Add(room);
                        }

                        // Each code is appended with a trailing comma and the string is trimmed
                        // once at the end, so two rooms give "X,Y".
                        release.RoomRemark = release.RoomRemark.TrimEnd(',');
                        newContract.ContractReleases.Add(release);
                    }
                }
                #endregion

                // Only rooms with a Quota above 0 get a quota; a null Quota counts as 0.
                var roomTypes = item.RoomTypes.Where(r => r.Quota.GetValueOrDefault() > 0).ToList();
                #region Quota

                foreach (var roomItem in roomTypes)
                {
                    var contractQuota = new ContractQuota();
                    contractQuota.State = State.Insert;
                    contractQuota.ContQuotaAccs = new List<ContQuotaAcc>();
                    contractQuota.ContQuotaMarkets = new List<ContQuotaMarket>();
                    contractQuota.ContQuotaOperatorLists = new List<ContQuotaOperatorList>();
                    contractQuota.ContQuotaOperators = new List<ContQuotaOperator>();
                    contractQuota.ContQuotaRooms = new List<ContQuotaRoom>();
                    contractQuota.ContQuotaOpGroups = new List<ContQuotaOpGroup>();
                    contractQuota.RoomRemark = string.Empty;
                    contractQuota.Quota = roomItem.Quota;
                    contractQuota.QuotaType = 1;
                    contractQuota.Guaranty = 0;
                    // Each quota runs from the earliest period start to the latest period end,
                    // which for the built data is now to now plus 60 days.
                    contractQuota.BeginDate = item.Periods.Min(r => r.BeginDate);
                    contractQuota.EndDate = item.Periods.Max(r => r.EndDate);
                    string _sng = string.Empty;
                    // The quota copies the contract's markets, operators, operator groups and
                    // operator lists, giving each copy a new temporary RecId.
                    foreach (var markets in newContract.ContractMarkets)
                    {
                        if (newContract.ContractMarkets.Any(r => r.MarketId == markets.MarketId))
                        {
                            var cqe = new ContQuotaMarket();
                            cqe.RecId = count;
                            cqe.State = State.Insert;
                            cqe.MarketId = markets.MarketId;
                            cqe.QuotaId = contractQuota.RecId;
                            contractQuota.ContQuotaMarkets.Add(cqe);
                            count++;
                        }
                    }

                    foreach (var markets in newContract.ContractOperators)
                    {
                        if (newContract.ContractOperators.Any(r => r.OperatorId == markets.OperatorId))
                        {
                            var cqo = new ContQuotaOperator();
                            cqo.RecId = count;
                            cqo.State = State.Insert;
                            cqo.OperatorId = markets.OperatorId;
                            cqo.QuotaId = contractQuota.RecId;
                            contractQuota.ContQuotaOperators.Add(cqo);
                            count++;
                        }
                    }
                    foreach (var markets in newContract.ContractOperatorGroups)
                    {
                        if (newContract.ContractOperatorGroups.Any(r => r.OperatorGroupId == markets.OperatorGroupId))
                        {

                            var qoper = new ContQuotaOpGroup();
                            qoper.RecId = count;
                            qoper.State = State.Insert;
                            qoper.OperatorGroupId = markets.OperatorGroupId;
                            qoper.QuotaId = contractQuota.RecId;
                            contractQuota.ContQuotaOpGroups.Add(qoper);
                            count++;
                        }
                    }

                    foreach (var markets in newContract.ContractOperatorLists)
                    {
                        if (newContract.ContractOperatorLists.Any(r => r.OperatorId == markets.OperatorId))
                        {
                            var qoper = new ContQuotaOperatorList();
                            qoper.RecId = count;
                            qoper.State = State.Insert;
                            qoper.OperatorId = markets.OperatorId;
                            qoper.QuotaId = contractQuota.RecId;
                            contractQuota.ContQuotaOperatorLists.Add(qoper);
                            count++;
                        }
                    }

                    // One ContQuotaRoom per quota, pointing at the local HotelRoomType RecId.
                    var quotaroom = new ContQuotaRoom();
                    quotaroom.State = State.Insert;
                    quotaroom.RoomTypeId = roomItem.Id;


                    var roomId = hotel.HotelRoomTypes.Where(r => r.RecId == roomItem.Id).Select(r => r.RoomTypeId.Value).FirstOrDefault();

                    // The room remark and the adult rows are built only when the room type
                    // resolves. Otherwise RoomRemark stays empty and the check below drops the
                    // quota.
                    if (roomId > 0)
                    {
                        // Only adults-only accommodations contribute. Each adds the room type Code
                        // plus the adult type remark for its adult count, taken from AdultTypeList
                        // when StdFam is 0 and from FamAdultTypeList otherwise, and each adds one
                        // ContQuotaAcc with that adult count.
                        var accs = roomItem.Accomodations.Where(r => r.ChildCount.GetValueOrDefault() == 0).ToList();
                        var roomType = BelteTixMain.RoomTypeList.Where(r => r.RecId == roomId).FirstOrDefault();
                        foreach (var acc in accs)
                        {
                            if (roomType.StdFam == 0)
                            {
                                contractQuota.RoomRemark += roomType.Code + "+" + BelteTixMain.AdultTypeList.Where(r => r.Adults == acc.AdultCount).Select(r => r.Remark).FirstOrDefault() + ",";
                            }
                            else
                            {
                                contractQuota.RoomRemark += roomType.Code + "+" + BelteTixMain.FamAdultTypeList.Where(r => r.Adults == acc.AdultCount).Select(r => r.Remark).FirstOrDefault() + ",";
                            }



                            var qa = new ContQuotaAcc();
                            qa.State = State.Insert;
                            qa.Adult = (byte)(acc.AdultCount ?? 0);
                            _sng += (acc.AdultCount ?? 0) + ",";
                            qa.QuotaId = contractQuota.RecId;
                            contractQuota.ContQuotaAccs.Add(qa);
                        }
                    }
                    contractQuota.ContQuotaRooms.Add(quotaroom);
                    // A quota reaches the contract only if at least one remark entry was written,
                    // meaning the room type resolved and had an adults-only accommodation.
                    contractQuota.RoomRemark = contractQuota.RoomRemark.TrimEnd(',');
                    if (!string.IsNullOrEmpty(contractQuota.RoomRemark))
                    {
                        newContract.ContractQuotas.Add(contractQuota);
                    }
                }
                #endregion

                #region Checks

                // The overlap check receives the board ids, the operator ids and the contract's
                // dates, currency, season and quota type; nullable fields fall back to 0 or to
                // DateTime.Now.
                List<int> boards = newContract.BoardCosts.Select(r => r.BoardId.Value).ToList();
                // The global ContractAccDate parameter is passed as checkAcc, and a null value
                // counts as false.
                bool control = BelteTixMain.RenlatorParamater.ContractAccDate ?? false;
                List<int> operatorIds = newContract.ContractOperatorLists.Select(r => r.OperatorId.Value).ToList();

                var crs = new CheckContractStateRequest();
                crs.recId = newContract.RecId;
                crs.hotelId = newContract.HotelId ?? 0;
                crs.boardList = boards;
                crs.buysale = Convert.ToInt16(newContract.BuySale);
                crs.operatorList = operatorIds;
                crs.seassonId = newContract.SeasonId ?? 0;
                crs.contractDate = newContract.ContractDate ?? DateTime.Now;
                crs.contractDateEnd = newContract.ContractDateEnd ?? DateTime.Now;
                crs.currencyId = newContract.CurrencyId ?? 0;
                crs.stayDateBegin = newContract.StayDateBegin ?? DateTime.Now;
                crs.stayDateEnd = newContract.StayDateEnd ?? DateTime.Now;
                crs.checkAcc = control;
                crs.QuotaType = newContract.QuotaType ?? 0;

                // ErrorType 3 stops this contract before import and marks it as overlapping. Any
                // other value lets the import go ahead, and the import's own result decides the
                // outcome.
                var returnMessageCheckContract = BelteTixMain.rClient.CheckContractState(crs);
                if (returnMessageCheckContract.ErrorType == 3)
                {
                    item.IsImportError = true;
                    item.ErrorMessage = "Çakışan Kontrat var";
                    WM.Errors.Add(new BelteTix.Data.WebMessage { Id = newContract.RecId, Description = returnMessageCheckContract.Message });
                    BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarPositionAuto, 1);
                    continue;
                }

                #endregion

                // The whole graph goes to the server in one call. A non-zero ErrorType puts the
                // server's message on the row and moves to the next item, so no packets are
                // created.
                var returnMessage = BelteTixMain.rClient.ImportContract(newContract);

                if (returnMessage.ErrorType != 0)
                {
                    item.IsImportError = true;
                    item.ErrorMessage = returnMessage.Message;
                    WM.Errors.Add(new WebMessage { Id = newContract.RecId, Description = returnMessage.Message });
                    BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarPositionAuto, 1);
                    continue;
                }

                // Marked accepted before the packages are saved, so a later save of the same list
                // reports this row as already imported even if saving a packet below shows an
                // error.
                item.IsAccepted = true;

                #region Paket
                var paketleriKaydet = new List<Packet>();
                // newContract.RecId now holds the server id. The packets use it as their
                // ContractId, and the combination step compares against it.
                newContract.RecId = returnMessage.RecId;

                // Each DTO package becomes one Packet linked to the new contract, the hotel and
                // the current user, valid on every weekday. The contract's remarks, room types,
                // markets, board costs and operator entries are copied onto it.
                foreach (var packIte in item.Packages)
                {

                    var np = new Packet();
                    np.HotelId = item.HotelId;
                    np.ContractId = returnMessage.RecId;
                    np.PacketStyle = 1;
                    np.SaveDate = DateTime.Now;
                    np.RecordUser = BelteTixMain.bizimUser.UserCode;
                    np.RecordDate = DateTime.Now;
                    np.PacketName = packIte.Name;
                    np.WithChild = 0;
                    np.WithContract = 1;
                    np.Selected = 1;
                    np.RoundType = 0;
                    np.BoardSelect = 0;
                    np.BuySale = 0;
                    np.GrossTotal = 0;
                    np.CalcStyle = 0;
                    np.CalcType = 0;
                    np.AddDiscount = 0;
                    np.RoomPax = 0;
                    np.DayType = 0;
                    np.Amount = 0;
                    np.PacketPercent = 0;
                    np.PayPercent = 0;
                    np.Monday = 1;
                    np.Tuesday = 1;
                    np.Wednesday = 1;
                    np.Thursday = 1;
                    np.QuotaType = 1;
                    np.Friday = 1;
                    np.Saturday = 1;
                    np.Sunday = 1;
                    np.WithChild = 0;
                    np.RoomPaxPrice = 0;
                    np.RoomPaxPercent = 0;
                    np.RecordSource = 2;
                    np.State = State.Insert;
                    np.PacketMarkets = new List<PacketMarket>();
                    np.PacketOperatorGroups = new List<PacketOperatorGroup>();
                    np.PacketOperatorLists = new List<PacketOperatorList>();
                    np.PacketOperators = new List<PacketOperator>();
                    np.PacketDays = new List<PacketDay>();
                    np.PacketRoomTypes = new List<PacketRoomType>();
                    np.PacketFreeDays = new List<PacketFreeDay>();
                    np.PacketAccAdultPrices = new List<PacketAccAdultPrice>();
                    np.PacketBoardCosts = new List<PacketBoardCost>();
                    //Kontratlardan alınıyor
                    np.MarketRemark = newContract.MarketRemark;
                    np.OperatorRemark = newContract.OperatorRemark;
                    np.GroupRemark = newContract.GroupRemark;
                    np.SalesDateBegin = packIte.SalesRequestBeginDate;
                    np.SalesDateEnd = packIte.SalesRequestEndDate;
                    // ACC packages bound the stay dates and leave check-in open across a fixed
                    // wide range. CI and any other period type do the reverse.
                    if (packIte.PeriodType == PeriodType.ACC)
                    {
                        np.CheckinDateBegin = new DateTime(1900, 1, 1);
                        np.CheckinDateEnd = new DateTime(2099, 12, 31);
                        np.StayDateBegin = packIte.BeginDate;
                        np.StayDateEnd = packIte.EndDate;
                    }
                    else
                    {
                        np.CheckinDateBegin = packIte.BeginDate;
                        np.CheckinDateEnd = packIte.EndDate;
                        np.StayDateBegin = new DateTime(1900, 1, 1);
                        np.StayDateEnd = new DateTime(2099, 12, 31);
                    }
                    // Type selects PacketType, PacketStyle, the authority list and Code3, and
                    // Code3 is what the combination step matches. EB also carries its discount,
                    // pay percent and pay date. A type not listed here keeps the defaults set
                    // above and gets no Code3.
                    switch (packIte.Type)
                    {
                        case PackageType.EB:
                            np.PacketType = 1;
                            // Each case reads element 0 of its authority list, so that list must
                            // not be empty.
                            np.Authority = EbAuthority[0].RecId;
                            np.Code3 = "EB";
                            np.PacketPercent = packIte.Discount;
                            np.PayPercent = packIte.Percent == null ? (double?)null : Convert.ToDouble(packIte.Percent);
                            np.PayDate = packIte.PaymentDate;

                            break;
                        case PackageType.TB:
                            np.PacketType = 4;
                            np.PacketStyle = 7;
                            np.Authority = OpAuthority[0].RecId;
                            np.Code3 = "TB";
                            break;
                        case PackageType.DP:
                            np.PacketType = 3;
                            np.PacketStyle = 0;
                            np.Authority = DayAuthority[0].RecId;
                            np.Code3 = "DP";
                            break;
                        case PackageType.SN:
                            np.PacketType = 4;
                            np.PacketStyle = 4;
                            np.Authority = OpAuthority[0].RecId;
                            np.Code3 = "SN";
                            break;
                        case PackageType.LS:
                            np.PacketType = 4;
                            np.PacketStyle = 2;
                            np.Authority = OpAuthority[0].RecId;
                            np.Code3 = "LS";
                            break;
                        case PackageType.EX:
                            np.PacketType = 4;
                            np.PacketStyle = 8;
                            np.Authority = OpAuthority[0].RecId;
                            np.Code3 = PackageType.EX.ToString();

                            break;
                        case PackageType.KB:
                            np.Authority = KbAuthority[0].RecId;
                            np.PacketStyle = 16;
                            np.PacketType = 2;
                            np.Code3 = "KB";
                            break;
                    }
                    foreach (var room in newContract.ContractRoomTypes)
                    {
                        var pr = new PacketRoomType();
                        pr.HotelRoomTypeId = room.HotelRoomTypeId;
                        pr.State = State.Insert;
                        np.PacketRoomTypes.Add(pr);
                    }

                    foreach (var market in newContract.ContractMarkets)
                    {
                        var pm = new PacketMarket();
                        pm.State = State.Insert;
                        pm.MarketId = market.MarketId;
                        np.PacketMarkets.Add(pm);
                    }

                    foreach (var board in newContract.BoardCosts)
                    {
                        var bc = new PacketBoardCost();
                        bc.State = State.Insert;
                        bc.BoardCostId = board.BoardId;
                        np.PacketBoardCosts.Add(bc);
                    }

                    foreach (var operator1 in newContract.ContractOperators)
                    {
                        var po = new PacketOperator();
                        po.State = State.Insert;
                        po.OperatorId = operator1.OperatorId;
                        np.PacketOperators.Add(po);
                    }
                    foreach (var operator2 in newContract.ContractOperatorGroups)
                    {
                        var po = new PacketOperatorGroup();
                        po.State = State.Insert;
                        po.OperatorGroupId = operator2.OperatorGroupId;
                        np.PacketOperatorGroups.Add(po);
                    }
                    foreach (var operator3 in newContract.ContractOperatorLists)
                    {
                        var po = new PacketOperatorList();
                        po.State = State.Insert;
                        po.OperatorId = operator3.OperatorId;
                        np.PacketOperatorLists.Add(po);
                    }

                    // Combines is joined with ListToString and upper-cased into Remark, and the
                    // combination step splits this Remark on commas.
                    var remarkStr = packIte.Combines.ListToString(',', true);
                    if (remarkStr != null)
                        np.Remark = remarkStr.ToString().ToUpper();

                    paketleriKaydet.Add(np);
                }

                // Packets are saved one by one. An error is shown but the loop continues, and
                // RecId is still taken from the reply.
                foreach (var packs in paketleriKaydet)
                {
                    var rm2 = BelteTixMain.rClient.UpdatePacket(packs);
                    if (rm2.ErrorType > 0)
                    {
                        XtraMessageBox.Show(rm2.Message.ToString());
                    }
                    packs.RecId = rm2.RecId;
                }
                #endregion

                #region Paket Birleştirme
                // Combinations are built only when this contract produced packets.
                if (paketleriKaydet.Any())
                {
                    // Eklenen Paketlerin kod listesi
                    var _packetIds = paketleriKaydet.Select(r => r.RecId).ToList();

                    // Other packets of the hotel are fetched and their Remark is cleared, so in
                    // the loop below they always take the empty-Remark branch.
                    var packets = BelteTixMain.rClient.GetHotelPackets(newContract.HotelId ?? 0, operatorIds, _packetIds, newContract.BuySale ?? 0);

                    if (packets != null && packets.Any())
                    {
                        packets.ForEach(r => r.Remark = string.Empty);
                        paketleriKaydet.AddRange(packets);
                    }

                    List<Combination> newCombineList = new List<Combination>();

                    foreach (Packet pkt in paketleriKaydet)
                    {
                        if ((pkt.Extra ?? 0) == 1)
                        {

                            //Promosyon için henüz birleştirme durumu EB,KB,TB,DP,EX,LS,SN burada yok
                            continue;
                        }
                        else
                        {
                            // The same list is reused for each packet, so it is cleared before
                            // that packet's pairs are collected.
                            newCombineList.Clear();

                            // Every other packet is a candidate. A packet from another contract is
                            // narrowed to candidates that belong to the new contract.
                            List<Packet> paketleriKaydet2 = paketleriKaydet.Where(r => r.RecId != pkt.RecId).ToList();

                            if (pkt.ContractId != newContract.RecId)
                            {
                                paketleriKaydet2.RemoveAll(r => r.ContractId != newContract.RecId);
                            }

                            // An empty Remark pairs the packet with every remaining candidate.
                            if (string.IsNullOrEmpty(pkt.Remark))
                            {
                                if (paketleriKaydet2.Any())
                                {

                                    foreach (Packet itm in paketleriKaydet2)
                                    {
                                        newCombineList.Add(
                                            new Combination
                                            {
                                                BuySale = pkt.BuySale,
                                                HotelId = pkt.HotelId.Value,
                                                OtherPacketId = pkt.RecId,
                                                State = State.Insert,
                                                PacketId = itm.RecId,
                                                ContactId = itm.ContractId.Value
                                            });
                                    }
                                }
                            }
                            else
                            {
                                // A non-empty Remark lists codes, and the packet pairs with
                                // packets in the full list, fetched ones included, whose Code3 is
                                // a key code missing from that list and is not its own code. For
                                // example, if EB's Remark is DP, the missing codes are EB, KB, TB,
                                // LS and SN, so EB pairs with the SN packet but not with DP. EX is
                                // not among the key codes, so it is never chosen by this branch.
                                string key = "EB,KB,TB,DP,LS,SN";
                                string[] kod = key.Split(',');
                                List<string> kon = new List<string>();
                                List<string> uygulancaklar = pkt.Remark.Split(',').ToList();

                                //Paket detayından eksikler yani uygulanmicak paketler ve secimler belirleniyor
                                List<string> uygulanmicaklar = kod.Where(r => !uygulancaklar.Contains(r)).ToList();

                                ///Kendisi ve uygulanmicak combine edilen paketler belirleniyor
                                List<Packet> uygulanacaklar2 = paketleriKaydet
                                    .Where(r => uygulanmicaklar.Contains(r.Code3) && r.Code3 != pkt.Code3).ToList();

                                ///Uygulanacak paketlerin kodları yazılıyor
                                foreach (var otherPacket in uygulanacaklar2)
                                {
                                    newCombineList.Add(
                                        new Combination
                                        {
                                            BuySale = pkt.BuySale,
                                            HotelId = item.HotelId,
                                            OtherPacketId = pkt.RecId,
                                            State = State.Insert,
                                            PacketId = otherPacket.RecId,
                                            ContactId = otherPacket.ContractId.Value
                                        });
                                }

                            }
                            ///Combination ekleme işlemi yapılıyor
                            if (newCombineList.Any())
                            {
                                // One call per packet sends all of its pairs, with pkt.RecId as
                                // the owning packet. An error is shown and the loop goes on.
                                var rm2 = BelteTixMain.rClient.UpdateCombineList(newCombineList, pkt.RecId, pkt.BuySale.Value, item.HotelId);
                                if (rm2.ErrorType > 0)
                                {
                                    XtraMessageBox.Show(rm2.Message.ToString());
                                }
                            }

                        }



                    }

                }
                #endregion

                // The single progress step for a contract that went through every stage.
                BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarPositionAuto, 1);

            }

            // Closes the splash form only if it is still visible.
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarVisible, false);
                BelteTixMain.Splash.CloseWaitForm();
            }

            return _return;
        }

        /// <summary>
        /// The popup's cancel button hides the popup and enables the grid again without saving
        /// anything; the refresh redraws any edited cells.
        /// </summary>
        private void simpleButton31_Click(object sender, EventArgs e)
        {
            gridControl1.RefreshDataSource();
            popupContainerControl1.Hide();
            gridControl1.Enabled = true;
        }

        /// <summary>
        /// The accept button saves and then restores the grid. A message appears only if some row
        /// was checked, and any row with IsImportError, including unchecked rows flagged while
        /// loading, turns it into the warning.
        /// </summary>
        private void simpleButton32_Click(object sender, EventArgs e)
        {
            SaveContract();
            popupContainerControl1.Hide();
            gridControl1.RefreshDataSource();
            gridControl1.Enabled = true;
            if (contracts.Any(r => r.IsCheck))
            {
                if(contracts.Any(r=>r.IsImportError))
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Aktarılmayan kayıtlar var listeden kontrol ediniz", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Aktarım tamamlandı", false), BelteTixMain.kelimeKontrol(this.Name, "Bilgi", false), MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
            }
        }

        /// <summary>
        /// Before the market popup opens, its checks are rebuilt from the editor's current value,
        /// so reopening it shows the last choice. For an EditValue of "A,B", all markets are
        /// unchecked and those whose Remark is A or B are checked; a code with no match is ignored.
        /// </summary>
        private void popupContainerEdit4_QueryPopUp(object sender, CancelEventArgs e)
        {
            if ((sender as PopupContainerEdit).EditValue != null)
            {
                string[] marketIds = (sender as PopupContainerEdit).EditValue.ToString().Split(',');
                if (marketIds.Length > 0)
                {
                    MarketView.ForEach(r => r.Check = false);
                }
                gridControl21.RefreshDataSource();
                foreach (string conMar in marketIds)
                {
                    var _index = MarketView.FindIndex(r => r.Remark == conMar);
                    if (_index > -1)
                    {
                        MarketView[_index].Check = true;
                    }
                }
            }
            else
            {
                MarketView.ForEach(r => r.Check = false);
                gridControl21.RefreshDataSource();
            }
        }

        /// <summary>
        /// When the popup closes, the checked market codes are joined with commas in MarketView
        /// order. With A and B checked the editor value becomes "A,B"; with none checked it is an
        /// empty string.
        /// </summary>
        private void popupContainerEdit4_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            List<string> _Selected = MarketView.Where(r => r.Check == true).Select(r => r.Remark).ToList();
            string result = string.Empty;
            foreach (string item in _Selected)
            {
                result += item + ",";
            }
            e.Value = result.TrimEnd(',');
        }
        #endregion

        /// <summary>
        /// ClosePopup accepts the popup, which is when QueryResultValue writes the selection into
        /// the editor.
        /// </summary>
        private void simpleButton23_Click(object sender, EventArgs e)
        {
            popupContainerEdit4.ClosePopup();
        }
    }
}
