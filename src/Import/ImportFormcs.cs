/*
 * Builds a grid of the contracts received through the service and makes a local buy contract from
 * the focused one. On Load, LoadSent fills the shared rows list from the service and binds it to
 * the grid, then the form is localized. The Aktar button runs ImportFocused, which calls
 * MakeContract to match the sent hotel, season, currency, boards and room codes to local ones and
 * build the whole contract tree. If every code matches, the contract goes to the service, the
 * answer is shown, and LoadSent runs again so the Imported column is current.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix.Import
{
    /// <summary>The online transfer of contracts (Online Aktarım): the contracts other companies sent
    /// to the service, and Import, which makes a contract of the focused one for the hotel, season and
    /// currency of the same codes here. A contract made so keeps the sent one's number (SourceId), so
    /// it is imported once.</summary>
    public class ImportFormcs : XtraForm
    {
        /// <summary>A sent contract as the list shows it.</summary>
        public class Row
        {
            public int RecId { get; set; }
            public string HotelCode { get; set; }
            public string HotelName { get; set; }
            public string Season { get; set; }
            public string Currency { get; set; }
            public DateTime? StayDateBegin { get; set; }
            public DateTime? StayDateEnd { get; set; }
            public bool Imported { get; set; }
            /// <summary>
            /// The received contract this row was built from; ImportFocused passes it to
            /// MakeContract.
            /// </summary>
            internal IntContract Sent;
        }

        protected internal readonly GridControl gridControl1;
        protected internal readonly GridView gridView1;
        protected internal readonly SimpleButton importButton = new SimpleButton { Name = "importButton", Text = "Aktar", Width = 90, Location = new Point(10, 8) };
        protected internal readonly SimpleButton refreshButton = new SimpleButton { Name = "refreshButton", Text = "Yenile", Width = 90, Location = new Point(110, 8) };
        /// <summary>
        /// LoadSent replaces this list and rebinds it to the grid each time.
        /// </summary>
        protected internal List<Row> rows = new List<Row>();

        public ImportFormcs()
        {
            Name = "ImportFormcs";
            Text = "Online Aktarım";
            Size = new Size(850, 450);
            // Each pair gives a Row property name and the caption of its column.
            gridControl1 = ScreenParts.Grid("gridControl1", out gridView1, new[] { ("RecId", "No"), ("HotelCode", "Otel Kodu"), ("HotelName", "Otel"), ("Season", "Sezon"), ("Currency", "Döviz"), ("StayDateBegin", "Başlangıç"), ("StayDateEnd", "Bitiş"), ("Imported", "Aktarıldı") });
            var top = new PanelControl { Dock = DockStyle.Top, Height = 40 };
            top.Controls.Add(importButton);
            top.Controls.Add(refreshButton);
            // The grid is added before the panel so WinForms docks the top panel first and the
            // filled grid takes only the space left below it.
            Controls.Add(gridControl1);
            Controls.Add(top);
            importButton.Click += (s, e) => ImportFocused();
            refreshButton.Click += (s, e) => LoadSent();
            Load += (s, e) => { LoadSent(); this.localize(false, Name); };
        }

        public void LoadSent()
        {
            // Each received contract costs one extra GetContractBySourceId call to set Imported. A
            // missing Hotel, Season or Currency leaves that code null instead of throwing.
            rows = BelteTixMain.rClient.GetReceivedContracts().Select(c => new Row
            {
                RecId = c.RecId, HotelCode = c.Hotel?.Code, HotelName = c.Hotel?.Name, Season = c.Season?.Code, Currency = c.Currency?.Code,
                StayDateBegin = c.StayDateBegin, StayDateEnd = c.StayDateEnd, Imported = BelteTixMain.rClient.GetContractBySourceId(c.RecId) != null, Sent = c
            }).ToList();
            gridControl1.DataSource = rows;
            gridView1.RefreshData();
        }

        /// <summary>
        /// Null counts as empty, and both sides are trimmed and compared ignoring case, so " ant01
        /// " equals "ANT01" and null equals "".
        /// </summary>
        static bool Same(string a, string b) => string.Equals((a ?? "").Trim(), (b ?? "").Trim(), StringComparison.OrdinalIgnoreCase);

        /// <summary>The contract made of the sent one, or the reason it cannot be made. It is a buy contract (the
        /// sender sells its contract to this company) holding what the sender sends: its boards, its rooms (the hotel's
        /// rooms of the same room code) with their periods, accommodations and prices, and its releases.</summary>
        static string MakeContract(IntContract sent, out Contract contract)
        {
            // Every failure return leaves contract null, so the caller can only save a fully built
            // contract.
            contract = null;
            // Lookups run in order: hotel, season, currency, boards, rooms. The first missing code
            // ends the build with a message naming that code.
            var hotel = BelteTixMain.rClient.GetHotellist().FirstOrDefault(h => Same(h.HotelCode, sent.Hotel?.Code));
            if (hotel == null) return "Otel bulunamadı: " + sent.Hotel?.Code;
            var season = BelteTixMain.rClient.GetSeasonlist().FirstOrDefault(s => Same(s.Code, sent.Season?.Code));
            if (season == null) return "Sezon bulunamadı: " + sent.Season?.Code;
            var currency = BelteTixMain.rClient.GetCurrencylist().FirstOrDefault(c => Same(c.CurencyCode, sent.Currency?.Code));
            if (currency == null) return "Döviz bulunamadı: " + sent.Currency?.Code;
            var made = new Contract
            {
                HotelId = hotel.RecId, SeasonId = season.RecId, CurrencyId = currency.RecId, Authority = hotel.Authority, BuySale = (int)ContractProperty.Buy,
                ContractDate = sent.ValidDateBegin, ContractDateEnd = sent.ValidDateEnd, StayDateBegin = sent.StayDateBegin, StayDateEnd = sent.StayDateEnd, Remark = sent.Remark,
                AccType = sent.AccType, ChildCalc = sent.ChildCalc, MinStayDay = sent.MinStayDay, OptionDay = sent.OptionDay,
                PaymentDay = sent.PaymentDay, QuotaType = sent.QuotaType, RoundType = sent.RoundType, SourceId = sent.RecId,
                State = State.Added, RecordDate = DateTime.Now, RecordUser = BelteTixMain.bizimUser?.UserCode
            };
            var boards = BelteTixMain.rClient.GetBoardlist();
            // A null list from the sender is treated as empty.
            foreach (var sentBoard in sent.Boards ?? new List<IntBoard>())
            {
                var board = boards.FirstOrDefault(b => Same(b.Code, sentBoard.Code));
                // One unmatched board discards the whole contract, including the boards already
                // added.
                if (board == null) return "Pansiyon bulunamadı: " + sentBoard.Code;
                made.BoardCosts.Add(new BoardCost { BoardId = board.RecId, MainBoard = sentBoard.IsMainBoard, State = State.Added });
            }
            var roomTypes = BelteTixMain.rClient.GetRoomTypelist();
            // The hotel's rooms carry only a RoomTypeId, so the global room type list supplies the
            // code to compare.
            var hotelRooms = BelteTixMain.rClient.GetHotelRoomTypelist(hotel.RecId);
            // The sender's rooms by their own id, as its releases name them.
            var roomOf = new Dictionary<int, int>();
            // Shared by all rooms, so period ids stay distinct across the whole contract.
            int temp = 0;
            foreach (var sentRoom in sent.Rooms ?? new List<IntContractRoom>())
            {
                string code = sentRoom.HotelRoom?.Room?.Code;
                var hotelRoom = hotelRooms.FirstOrDefault(h => Same(roomTypes.FirstOrDefault(t => t.RecId == h.RoomTypeId)?.Code, code));
                if (hotelRoom == null) return "Oda tipi bulunamadı: " + code;
                // The release rooms below refer to this sender id. A later room with the same id
                // overwrites the earlier entry.
                roomOf[sentRoom.HotelRoom.SourceId] = hotelRoom.RecId;
                var room = new ContractRoomType
                {
                    HotelId = hotel.RecId, HotelRoomTypeId = hotelRoom.RecId, BuySale = made.BuySale, MaxAdult = sentRoom.HotelRoom.MaxAdult,
                    MaxChildren = sentRoom.HotelRoom.MaxChildren, MaxGuest = sentRoom.HotelRoom.MaxGuest, MinPaidAdult = sentRoom.HotelRoom.MinPaidAdult, State = State.Added
                };
                // The sent periods take temporary ids that the prices name, until the service stores them.
                var periodOf = new Dictionary<int, int>();
                foreach (var sentPeriod in sentRoom.Periods ?? new List<IntRoomPeriod>())
                {
                    // The decrement happens first, so the first period gets -1 and the next gets
                    // -2, even when it is in another room.
                    periodOf[sentPeriod.RecId] = --temp;
                    room.ContractPeriods.Add(new ContractPeriod
                    {
                        RecId = temp, BeginDate = sentPeriod.BeginDate, EndDate = sentPeriod.EndDate, BasicRoomPrice = sentPeriod.Price,
                        AccommodationType = sentPeriod.IsAccommodation, State = State.Added
                    });
                }
                // A null Value becomes 0. Special prices whose PeriodId is not among this room's
                // periods are dropped.
                foreach (var sentAccommodation in sentRoom.Accommodations ?? new List<IntAccommodation>())
                    room.AccommodationTypes.Add(new AccommodationType
                    {
                        Adult = sentAccommodation.Adult, Child = sentAccommodation.Child, Multiplier = sentAccommodation.Multiple, Value = sentAccommodation.Value.GetValueOrDefault(), State = State.Added,
                        ContractRoomPrices = (sentAccommodation.SpecialPrices ?? new List<IntContractRoomPrice>()).Where(p => periodOf.ContainsKey(p.PeriodId)).Select(p => new ContractRoomPrice
                        {
                            ContractPeriodId = periodOf[p.PeriodId], RoomPrice = p.Price, Multiplier = p.Multiple, Value = (int)p.Value, State = State.Added
                        }).ToList()
                    });
                made.ContractRoomTypes.Add(room);
            }
            // Release rooms the sender names but no room above mapped are dropped. The rest take
            // the local hotel room id.
            foreach (var sentRelease in sent.Releases ?? new List<IntContractRelease>())
                made.ContractReleases.Add(new ContractRelease
                {
                    BeginDate = sentRelease.BeginDate, EndDate = sentRelease.EndDate, DayNumber = sentRelease.DayNumber, RoomRemark = sentRelease.RoomRemark, State = State.Added,
                    ConReleaseRooms = (sentRelease.Rooms ?? new List<IntReleaseRoom>()).Where(r => roomOf.ContainsKey(r.RoomId))
                        .Select(r => new ConReleaseRoom { RoomTypeId = roomOf[r.RoomId], State = State.Added }).ToList()
                });
            // An empty string means success, which ImportFocused tests by its length.
            contract = made;
            return "";
        }

        /// <summary>Makes a contract of the focused sent contract.</summary>
        public void ImportFocused()
        {
            // Returns when no row is focused.
            if (!(gridView1.GetFocusedRow() is Row row)) return;
            Contract contract = null;
            // A row already imported skips MakeContract and only shows the notice, so contract
            // stays null and is never sent.
            string message = row.Imported ? "Bu kontrat daha önce aktarılmış" : MakeContract(row.Sent, out contract);
            if (message.Length == 0)
            {
                // An ErrorType of 0 counts as success, and any other value shows the service's
                // message.
                var answer = BelteTixMain.rClient.ImportContract(contract);
                message = answer.ErrorType == 0 ? "Kontrat aktarıldı" : answer.Message;
            }
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, message), BelteTixMain.kelimeKontrol(Name, "Bilgi"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Reloading asks the service again, so the imported row now shows as Aktarıldı.
            LoadSent();
        }
    }
}
