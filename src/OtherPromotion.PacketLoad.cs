/*
 * Prepares the Packet editor and opens it as a modal dialog. Show fills the option lists and grid
 * tables, then builds the Packet in oOp in one of three ways. It can clone a stored packet with
 * its identity and child collections reset, create one from defaults (optionally seeded from a
 * contract's markets, operators and room types), or load one as stored for editing or viewing. The
 * packet is then bound to OpBindingSource, its days and child prices are copied into the grid
 * tables, and the code fields are switched between text and lookup editors. Every step must finish
 * before ShowDialog, which blocks until the form closes.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class OtherPromotion : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// iIslem picks the branch: islemTipi.Yeni builds a new packet (a copy when recId &gt; 0),
        /// any other value loads recId as stored, and islemTipi.Izleme also makes the form
        /// read-only at the end. Columns are added to dt_chouseDay and dt_ChildPrice on every call,
        /// and a DataTable throws DuplicateNameException on a second column with the same name, so
        /// Show can run only once per form instance.
        /// </summary>
        public void Show(islemTipi iIslem, int recId, int hotelId, Int16 formtype, int contractId)
        {


            // Kept in the form field before anything else; the read-only step near the end still
            // tests the iIslem argument, not this field.
            islem = iIslem;
            #region Radio Group Characters
            // Each group is cleared before its items are added, so its designer items are replaced
            // rather than appended to. Item values are boxed short or byte on purpose: a boxed
            // short never equals a boxed int or byte, so each value type has to match the property
            // the group is bound to.
            this.radioGroup2.Properties.Items.Clear();
            this.radioGroup2.Properties.Items.Add(new RadioGroupItem() { Description = BelteTixMain.kelimeKontrol(Name, "İndirim"), Value = (short)0 });
            this.radioGroup2.Properties.Items.Add(new RadioGroupItem() { Description = BelteTixMain.kelimeKontrol(Name, "İlave"), Value = (short)1 });

            this.radioGroup1.Properties.Items.Clear();
            this.radioGroup1.Properties.Items.Add(new RadioGroupItem() { Description = BelteTixMain.kelimeKontrol(Name, "Haftanın Günleri"), Value = (short)0 });
            this.radioGroup1.Properties.Items.Add(new RadioGroupItem() { Description = BelteTixMain.kelimeKontrol(Name, "Seçili günler"), Value = (short)1 });

            radioGroup7.Properties.Items.Clear();
            radioGroup7.Properties.Items.Add(new RadioGroupItem() { Description = BelteTixMain.kelimeKontrol(Name, "Tümüne uygulansın"), Value = (byte)0 });
            radioGroup7.Properties.Items.Add(new RadioGroupItem() { Description = BelteTixMain.kelimeKontrol(Name, "Sadece yetişkin olan rez lere uyg."), Value = (byte)1 });

            radioGroup3.Properties.Items.Clear();
            radioGroup3.Properties.Items.Add(new RadioGroupItem() { Value = (short)0, Description = BelteTixMain.kelimeKontrol(Name, "Oda") });
            radioGroup3.Properties.Items.Add(new RadioGroupItem() { Value = (short)1, Description = BelteTixMain.kelimeKontrol(Name, "Pax") });

            radioGroup5.Properties.Items.Clear();
            radioGroup5.Properties.Items.Add(new RadioGroupItem() { Value = (byte)0, Description = BelteTixMain.kelimeKontrol(Name, "Net") });
            radioGroup5.Properties.Items.Add(new RadioGroupItem() { Value = (byte)1, Description = BelteTixMain.kelimeKontrol(Name, "Bürüt") });

            radioGroup6.Properties.Items.Clear();
            // In this group the first item carries value 1 and the second value 0, so index and
            // stored value differ: selecting index 0 stores 1.
            radioGroup6.Properties.Items.Add(new RadioGroupItem() { Value = (byte)1, Description = BelteTixMain.kelimeKontrol(Name, "Default") });
            radioGroup6.Properties.Items.Add(new RadioGroupItem() { Value = (byte)0, Description = BelteTixMain.kelimeKontrol(Name, "Kullanıcı Seçimi") });
            // The column's current designer caption is used as the lookup key for its translated
            // caption.
            colRemark3.Caption = BelteTixMain.kelimeKontrol(Name, colRemark3.Caption);


            // The fill loops below write these columns by name. A renamed column makes the DataRow
            // indexer throw ArgumentException. RecId holds the stored PacketDay id, or 0 for rows
            // not yet saved.
            dt_chouseDay.Columns.Add("RecId", typeof(System.Int32));
            dt_chouseDay.Columns.Add("BeginDay", typeof(System.Int16));
            dt_chouseDay.Columns.Add("EndDay", typeof(System.Int16));
            dt_chouseDay.Columns.Add("DayNumber", typeof(System.Int16));

            // The grid is bound while the table is still empty; rows added later by the copy
            // branch and the shared loop appear in it as they are added.
            gridControl1.DataSource = dt_chouseDay;

            // Price and Child1 to Child6 are double columns; they are filled from PacketChild rows
            // in the copy branch and in the shared loop near the end.
            dt_ChildPrice.Columns.Add("RecId", typeof(System.Int32));
            dt_ChildPrice.Columns.Add("ChildAgeBegin", typeof(System.Int16));
            dt_ChildPrice.Columns.Add("ChildAgeEnd", typeof(System.Int16));
            dt_ChildPrice.Columns.Add("Price", typeof(System.Double));
            dt_ChildPrice.Columns.Add("Child1", typeof(System.Double));
            dt_ChildPrice.Columns.Add("Child2", typeof(System.Double));
            dt_ChildPrice.Columns.Add("Child3", typeof(System.Double));
            dt_ChildPrice.Columns.Add("Child4", typeof(System.Double));
            dt_ChildPrice.Columns.Add("Child5", typeof(System.Double));
            dt_ChildPrice.Columns.Add("Child6", typeof(System.Double));
            gridControl2.DataSource = dt_ChildPrice;


            #endregion
            #region Adult List

            // The entry with id 0 is placed ahead of every type from FamAdultTypeList. Items are
            // copied into a new list, so the shared list itself gains no extra entry.
            List<AdultType> lstadulttype = new List<AdultType>();
            lstadulttype.Add(new AdultType(0, "Tüm kişiler"));
            foreach (var item in BelteTixMain.FamAdultTypeList)
            {
                lstadulttype.Add(item);
            }
            adultTypeBindingSource.DataSource = lstadulttype;


            // Fixed lookup list for bindingSource1. Ids run 1 to 11 and then jump to 19. Entries
            // 10 and 11 keep literal captions instead of going through kelimeKontrol.
            List<ContractRemarkId> lstconTypeBinding = new List<ContractRemarkId>();
            lstconTypeBinding.Add(new ContractRemarkId() { RecId = 1, Remark = BelteTixMain.kelimeKontrol(Name, "Normal Aksiyon") });
            lstconTypeBinding.Add(new ContractRemarkId() { RecId = 2, Remark = BelteTixMain.kelimeKontrol(Name, "Long Stay") });
            lstconTypeBinding.Add(new ContractRemarkId() { RecId = 3, Remark = BelteTixMain.kelimeKontrol(Name, "Balayı indirimi") });
            lstconTypeBinding.Add(new ContractRemarkId() { RecId = 4, Remark = BelteTixMain.kelimeKontrol(Name, "Yaş aksiyonu") });
            lstconTypeBinding.Add(new ContractRemarkId() { RecId = 5, Remark = BelteTixMain.kelimeKontrol(Name, "Çocuk Aksiyonu") });
            lstconTypeBinding.Add(new ContractRemarkId() { RecId = 6, Remark = BelteTixMain.kelimeKontrol(Name, "Other Promotion") });
            lstconTypeBinding.Add(new ContractRemarkId() { RecId = 7, Remark = BelteTixMain.kelimeKontrol(Name, "Turbo Eb") });
            lstconTypeBinding.Add(new ContractRemarkId() { RecId = 8, Remark = BelteTixMain.kelimeKontrol(Name, "Extra") });
            lstconTypeBinding.Add(new ContractRemarkId() { RecId = 9, Remark = BelteTixMain.kelimeKontrol(Name, "Day Promotion") });
            lstconTypeBinding.Add(new ContractRemarkId() { RecId = 10, Remark = "Bonus" });
            lstconTypeBinding.Add(new ContractRemarkId() { RecId = 11, Remark = "Rolling Eb" });
            lstconTypeBinding.Add(new ContractRemarkId() { RecId = 19, Remark = BelteTixMain.kelimeKontrol(Name, "Komisyon") });

            bindingSource1.DataSource = lstconTypeBinding;


            #endregion

            #region Window Titles

            // formtype 0 selects the first title; any other value, not only 1, selects the second.
            FrmType = formtype;
            Text = formtype == 0 ? BelteTixMain.kelimeKontrol(Name, "Diğer Alış") : BelteTixMain.kelimeKontrol(Name, "Diğer Satış");

            // Unlike the other captions, this text is not passed through kelimeKontrol.
            checkEdit1.Text = (formtype == 0 ? "Kapanışta Satışı da Oluştur" : "Kapanışta Alışı da Oluştur");
            #endregion

            #region New Record

            if (islem == islemTipi.Yeni)
            {

                // Board ids of the contract's board costs go into usedContractBoard only when the
                // list is non-empty, so an empty result leaves the field as it was. Each entry
                // must carry a BoardId, because .Value on a null id throws
                // InvalidOperationException.
                if (contractId > 0)
                {

                    var locBoard = BelteTixMain.rClient.GetBoardCostList(contractId);
                    if (locBoard.Any())
                        usedContractBoard = locBoard.Select(r => r.BoardId.Value).ToList();
                }

                // Disabled for every new packet; only the load branch can enable it, and then only
                // when Extra is not 1.
                barButtonItem3.Enabled = false;
                if (recId > 0)
                {


                    // OrjEb keeps the source packet fetched by recId, and oOp is built from it
                    // through DataContractSerialization. The assignments below turn oOp into an
                    // unsaved record with RecId 0, State.Insert, a fresh record stamp, a cleared
                    // update stamp and empty child collections. The children to keep are rebuilt
                    // from OrjEb afterwards.
                    OrjEb = BelteTixMain.rClient.GetPacket(recId);
                    oOp = BelteTixMain.DataContractSerialization<Packet>(OrjEb);


                    oOp.RecId = 0;
                    oOp.State = State.Insert;
                    oOp.RecordDate = DateTime.Now;
                    oOp.RecordUser = BelteTixMain.bizimUser.UserCode;
                    oOp.UpdateDate = null;
                    oOp.UpdateUser = null;
                    // Emptying PacketDays and PacketChilds matters later. The shared loop after
                    // the branches fills the grids from oOp's lists, so with both empty, only the
                    // rows added from OrjEb below appear, with no duplicates.
                    oOp.PacketChilds = new List<PacketChild>();
                    oOp.PacketDays = new List<PacketDay>();
                    oOp.PacketFreeDays = new List<PacketFreeDay>();
                    oOp.PacketMarkets = new List<PacketMarket>();
                    oOp.PacketOperatorGroups = new List<PacketOperatorGroup>();
                    oOp.PacketOperators = new List<PacketOperator>();
                    oOp.PacketsOrders = new List<PacketsOrder>();
                    oOp.PacketsCombinations = new List<PacketsCombination>();
                    oOp.PacketSpoRoomTypes = new List<PacketSpoRoomType>();
                    oOp.PacketRoomTypes = new List<PacketRoomType>();
                    oOp.PacketOperatorLists = new List<PacketOperatorList>();
                    oOp.PacketOperatorLists = new List<PacketOperatorList>();
                    oOp.PackettOperatorDifs = new List<PackettOperatorDif>();
                    oOp.PacketBoardCosts = new List<PacketBoardCost>();
                    oOp.PacketAccAdultPrices = new List<PacketAccAdultPrice>();
                    oOp.PacketCancelOperators = new List<PacketCancelOperator>();
                    oOp.PacketIntegrationStatus = new List<PacketIntegrationStatu>();
                    // ContractId is replaced by the contractId argument, so copying with
                    // contractId 0 yields a packet with ContractId 0 whatever the source had.
                    oOp.GroupRemark = OrjEb.GroupRemark;
                    oOp.OperatorRemark = OrjEb.OperatorRemark;
                    oOp.ContractId = contractId;
                    // When opened with formtype 1 on a source whose BuySale is 0, the copy records
                    // the source id in BuyPacktetId; otherwise that field keeps what the source
                    // held.
                    if (formtype == 1 && oOp.BuySale == 0)
                    {
                        oOp.BuyPacktetId = recId;
                    }

                    // Each rebuilt child keeps only its id field (OperatorId, OperatorGroupId or
                    // MarketId), starts with RecId 0 and State.Insert, and points back to oOp
                    // through Packet.
                    foreach (var item in OrjEb.PackettOperatorDifs)
                    {
                        var nPackettOperatorDif = new PackettOperatorDif();
                        nPackettOperatorDif.RecId = 0;
                        nPackettOperatorDif.State = State.Insert;
                        nPackettOperatorDif.OperatorId = item.OperatorId;
                        nPackettOperatorDif.Packet = oOp;
                        oOp.PackettOperatorDifs.Add(nPackettOperatorDif);
                    }

                    foreach (var item in OrjEb.PacketOperators)
                    {
                        var nPacketOperator = new PacketOperator();
                        nPacketOperator.RecId = 0;
                        nPacketOperator.State = State.Insert;
                        nPacketOperator.OperatorId = item.OperatorId;
                        nPacketOperator.Packet = oOp;
                        oOp.PacketOperators.Add(nPacketOperator);
                    }

                    foreach (var item in OrjEb.PacketOperatorGroups)
                    {
                        var nPacketOperatorGroup = new PacketOperatorGroup();
                        nPacketOperatorGroup.RecId = 0;
                        nPacketOperatorGroup.State = State.Insert;
                        nPacketOperatorGroup.OperatorGroupId = item.OperatorGroupId;
                        nPacketOperatorGroup.Packet = oOp;
                        oOp.PacketOperatorGroups.Add(nPacketOperatorGroup);
                    }

                    foreach (var item in OrjEb.PacketMarkets)
                    {
                        var nPacketMarket = new PacketMarket();
                        nPacketMarket.RecId = 0;
                        nPacketMarket.State = State.Insert;
                        // Only MarketId is carried over; the navigation property is left null so
                        // the market is identified by id alone.
                        nPacketMarket.Market = null;
                        nPacketMarket.MarketId = item.MarketId;
                        nPacketMarket.Packet = oOp;
                        oOp.PacketMarkets.Add(nPacketMarket);
                    }

                    // Accounting adult prices are the one copied child type that keeps data beyond
                    // an id: Price, Adult and Percent.
                    foreach (var item in OrjEb.PacketAccAdultPrices)
                    {

                        var nPaketAccounting = new PacketAccAdultPrice();
                        nPaketAccounting.RecId = 0;
                        nPaketAccounting.State = State.Insert;
                        nPaketAccounting.Packet = oOp;
                        nPaketAccounting.Price = item.Price;
                        nPaketAccounting.Adult = item.Adult;
                        nPaketAccounting.Percent = item.Percent;
                        oOp.PacketAccAdultPrices.Add(nPaketAccounting);
                    }

                    // PacketId is read from oOp.RecId, which was set to 0 above, so every copied
                    // room type starts with PacketId 0. Unlike the other children, no Packet
                    // reference is set here.
                    foreach (var item in OrjEb.PacketRoomTypes)
                    {
                        var nPaketRoomType = new PacketRoomType();
                        nPaketRoomType.State = State.Insert;
                        nPaketRoomType.RecId = 0;
                        nPaketRoomType.PacketId = oOp.RecId;
                        nPaketRoomType.HotelRoomTypeId = item.HotelRoomTypeId;
                        oOp.PacketRoomTypes.Add(nPaketRoomType);
                    }


                    // The source days go straight into the grid table, not into oOp, with RecId 0
                    // so they count as new rows.
                    foreach (var item in OrjEb.PacketDays)
                    {
                        var newRow = dt_chouseDay.NewRow();
                        newRow["RecId"] = 0;
                        newRow["BeginDay"] = item.BeginDay;
                        newRow["EndDay"] = item.EndDay;
                        newRow["DayNumber"] = item.DayNumber;

                        dt_chouseDay.Rows.Add(newRow);

                    }
                    // Child price rows are copied the same way, with RecId 0. Price and Child1 to
                    // Child6 are written without the GetValueOrDefault used by the shared loop
                    // near the end.
                    foreach (var item in OrjEb.PacketChilds)
                    {
                        var newRow = dt_ChildPrice.NewRow();
                        newRow["RecId"] = 0;
                        newRow["ChildAgeBegin"] = item.ChildAgeBegin;
                        newRow["ChildAgeEnd"] = item.ChildAgeEnd;
                        newRow["Price"] = item.Price;
                        newRow["Child1"] = item.Child1;
                        newRow["Child2"] = item.Child2;
                        newRow["Child3"] = item.Child3;
                        newRow["Child4"] = item.Child4;
                        newRow["Child5"] = item.Child5;
                        newRow["Child6"] = item.Child6;
                        dt_ChildPrice.Rows.Add(newRow);
                    }

                    // HotelId falls back to 0 when the copied packet has none.
                    PansiyonBilgisi(oOp.HotelId ?? 0, (byte)formtype);

                    // The fixed sentinel dates are replaced with null before oOp is bound, so the
                    // bound editors show these fields empty. MaxCheckOutDate is tested only
                    // against the end-side value.
                    if (oOp.StayDateEnd == new DateTime(2099, 12, 31))
                        oOp.StayDateEnd = null;
                    if (oOp.StayDateBegin == new DateTime(1900, 1, 1))
                        oOp.StayDateBegin = null;
                    if (oOp.CheckinDateEnd == new DateTime(2099, 12, 31))
                        oOp.CheckinDateEnd = null;
                    if (oOp.CheckinDateBegin == new DateTime(1900, 1, 1))
                        oOp.CheckinDateBegin = null;
                    if (oOp.SalesDateEnd == new DateTime(2099, 12, 31))
                        oOp.SalesDateEnd = null;
                    if (oOp.MaxCheckOutDate == new DateTime(2099, 12, 31))
                        oOp.MaxCheckOutDate = null;
                    if (oOp.SalesDateBegin == new DateTime(1900, 1, 1))
                        oOp.SalesDateBegin = null;
                }
                else
                {

                    #region new Packet properties
                    // Every option the form reads later gets a concrete value here. radioGroup1
                    // and radioGroup2 read CalcType.Value and AddDiscount.Value just below, which
                    // would throw if those were left null. The hotel collections are created so
                    // the Any() checks in the main-packet block never meet null.
                    oOp = new Packet();
                    oOp.Extra = 0;
                    oOp.HotelId = hotelId;
                    // IsApplyForWeb is false when the parameter is unset, because
                    // GetValueOrDefault returns false for a null bool.
                    oOp.IsApplyForWeb = BelteTixMain.RenlatorParamater.UseDefaultSelectionForWeb.GetValueOrDefault();
                    oOp.PacketMarkets = new List<PacketMarket>();
                    oOp.PacketRoomTypes = new List<PacketRoomType>();
                    oOp.PacketDays = new List<PacketDay>();
                    oOp.PacketChilds = new List<PacketChild>();
                    oOp.PacketOperatorGroups = new List<PacketOperatorGroup>();
                    oOp.PacketOperators = new List<PacketOperator>();
                    oOp.PacketOperatorLists = new List<PacketOperatorList>();
                    oOp.PackettOperatorDifs = new List<PackettOperatorDif>();
                    oOp.PacketBoardCosts = new List<PacketBoardCost>();
                    oOp.PacketHotelFormGroups = new List<PacketHotelFormGroup>();
                    oOp.PacketHotelLists = new List<PacketHotelList>();
                    oOp.PacketHotelRegions = new List<PacketHotelRegion>();
                    oOp.PacketHotels = new List<PacketHotel>();

                    // Authority takes the RecId of the first yetki entry; with an empty list it
                    // stays unset.
                    if (yetki.Count > 0)
                        oOp.Authority = yetki[0].RecId;

                    // SaveDate is today's date with the time part dropped.
                    oOp.SaveDate = DateTime.Now.Date;
                    oOp.PacketAccAdultPrices = new List<PacketAccAdultPrice>();

                    oOp.StayDaysBegin = 0;
                    oOp.rollingDay = 0;
                    oOp.StayDaysEnd = 0;
                    oOp.CalcType = 0;
                    oOp.DayType = 0;
                    oOp.AddDiscount = 0;
                    oOp.RoomPax = 0;
                    oOp.CalcStyle = 0;
                    oOp.Selected = 1;
                    oOp.GrossTotal = 0;
                    oOp.BoardSelect = 0;
                    oOp.AdultAge = 0;
                    oOp.OptionDay = 0;
                    oOp.QuotaType = 1;
                    oOp.AdultAgeEnd = 99;
                    oOp.ContractId = contractId;
                    oOp.WithContract = 0;
                    // CalcType, AddDiscount and RoomPax were all just set to 0, so the first item
                    // of each of the three groups is selected.
                    radioGroup1.SelectedIndex = oOp.CalcType.Value;
                    radioGroup2.SelectedIndex = oOp.AddDiscount.Value;
                    radioGroup3.SelectedIndex = oOp.RoomPax ?? 0;
                    // All seven weekday flags start at 0; chkWeek is only set from these flags in
                    // the load branch.
                    oOp.Monday = 0;
                    oOp.Tuesday = 0;
                    oOp.Wednesday = 0;
                    oOp.Thursday = 0;
                    oOp.Friday = 0;
                    oOp.Saturday = 0;
                    oOp.Sunday = 0;
                    oOp.WithChild = 0;
                    oOp.RoomPaxPrice = 0;

                    oOp.RoomPaxPercent = 0;
                    #endregion

                    // With a contract, the new packet starts with the contract's markets, operator
                    // groups, operators and operator differences, each added as a new child linked
                    // to oOp. Without one, these lists stay empty and PansiyonBilgisi is not
                    // called here.
                    if (contractId > 0)
                    {

                        var mList = BelteTixMain.rClient.GetContractMarketList(contractId);

                        foreach (var item in mList)
                        {
                            PacketMarket newPacketMarket = new PacketMarket();
                            newPacketMarket.RecId = 0;
                            newPacketMarket.State = State.Insert;
                            newPacketMarket.Market = null;
                            newPacketMarket.MarketId = item.MarketId;
                            newPacketMarket.Packet = oOp;
                            oOp.PacketMarkets.Add(newPacketMarket);
                        }

                        var opGrouList = BelteTixMain.rClient.GetContractOpGroup(contractId);

                        foreach (var item in opGrouList)
                        {
                            var newOperatorGroup = new PacketOperatorGroup();
                            newOperatorGroup.RecId = 0;
                            newOperatorGroup.State = State.Insert;
                            newOperatorGroup.OperatorGroupId = item.OperatorGroupId;

                            newOperatorGroup.Packet = oOp;
                            oOp.PacketOperatorGroups.Add(newOperatorGroup);
                        }

                        var opcList = BelteTixMain.rClient.GetContractOperators(contractId);

                        foreach (var item in opcList)
                        {
                            PacketOperator newPacketOpeartor = new PacketOperator();
                            newPacketOpeartor.RecId = 0;
                            newPacketOpeartor.State = State.Insert;
                            newPacketOpeartor.OperatorId = item.OperatorId;

                            newPacketOpeartor.Packet = oOp;
                            oOp.PacketOperators.Add(newPacketOpeartor);
                        }

                        var opcDList = BelteTixMain.rClient.GetContractOperatorDif(contractId);

                        foreach (var item in opcDList)
                        {
                            PackettOperatorDif newPacketOpeartorDif = new PackettOperatorDif();
                            newPacketOpeartorDif.RecId = 0;
                            newPacketOpeartorDif.State = State.Insert;
                            newPacketOpeartorDif.OperatorId = item.OperatorId;

                            newPacketOpeartorDif.Packet = oOp;
                            oOp.PackettOperatorDifs.Add(newPacketOpeartorDif);
                        }
                        var rTyDList = BelteTixMain.rClient.GetContractRoomInfo(contractId);

                        // Rows are grouped on Code and HotelRoomTypeId, so repeats collapse: three
                        // rows with the same code and room type give one PacketRoomType. Two codes
                        // sharing one HotelRoomTypeId still give two entries with the same id.
                        var qryRoomType = rTyDList.GroupBy(rs => new { rs.Code, rs.HotelRoomTypeId }).Select(grup => new { grup.Key.Code, grup.Key.HotelRoomTypeId });

                        foreach (var item in qryRoomType)
                        {
                            var newPacketRoomType = new PacketRoomType();
                            newPacketRoomType.HotelRoomTypeId = item.HotelRoomTypeId;
                            newPacketRoomType.PacketId = 0;
                            newPacketRoomType.RecId = 0;
                            newPacketRoomType.State = State.Insert;
                            oOp.PacketRoomTypes.Add(newPacketRoomType);
                        }
                        // The copy branch and this contract branch both call PansiyonBilgisi, but
                        // a new packet with no contract does not.
                        PansiyonBilgisi(oOp.HotelId ?? 0, (byte)formtype);
                    }
                }
            }

            #endregion

            #region Load Packet
            else
            {

                // OrjEb is built from the fetched packet before the sentinel dates are nulled, so
                // it keeps the values as stored while oOp holds the editable form.
                oOp = BelteTixMain.rClient.GetOtherDiscount(recId);
                OrjEb = BelteTixMain.DataContractSerialization<Packet>(oOp);

                // AddRange appends, so oOperatorList and pAdultPrice keep any entries they already
                // had and gain the stored lists after them.
                oOperatorList.AddRange(oOp.PacketOperatorLists);

                if (oOp.StayDateEnd == new DateTime(2099, 12, 31)) oOp.StayDateEnd = null;
                if (oOp.MaxCheckOutDate == new DateTime(2099, 12, 31)) oOp.MaxCheckOutDate = null;
                if (oOp.StayDateBegin == new DateTime(1900, 1, 1)) oOp.StayDateBegin = null;
                if (oOp.CheckinDateEnd == new DateTime(2099, 12, 31)) oOp.CheckinDateEnd = null;
                if (oOp.CheckinDateBegin == new DateTime(1900, 1, 1)) oOp.CheckinDateBegin = null;
                if (oOp.SalesDateEnd == new DateTime(2099, 12, 31)) oOp.SalesDateEnd = null;
                if (oOp.SalesDateBegin == new DateTime(1900, 1, 1)) oOp.SalesDateBegin = null;

                // The create-on-close checkbox is only available for new packets.
                checkEdit1.Enabled = false;
                pAdultPrice.AddRange(oOp.PacketAccAdultPrices);
                barButtonItem3.Enabled = true;
                // An existing packet enables barButtonItem3 unless its Extra flag is 1.
                if (oOp.Extra == 1) barButtonItem3.Enabled = false;


                // Items 0 to 6 map Monday to Sunday. An item is checked only when its flag is
                // exactly 1, so a null flag, read as 0, leaves it unchecked.
                this.chkWeek.Items[0].CheckState = (oOp.Monday.GetValueOrDefault() == 1) ? CheckState.Checked : CheckState.Unchecked;
                this.chkWeek.Items[1].CheckState = (oOp.Tuesday.GetValueOrDefault() == 1) ? CheckState.Checked : CheckState.Unchecked;
                this.chkWeek.Items[2].CheckState = (oOp.Wednesday.GetValueOrDefault() == 1) ? CheckState.Checked : CheckState.Unchecked;
                this.chkWeek.Items[3].CheckState = (oOp.Thursday.GetValueOrDefault() == 1) ? CheckState.Checked : CheckState.Unchecked;
                this.chkWeek.Items[4].CheckState = (oOp.Friday.GetValueOrDefault() == 1) ? CheckState.Checked : CheckState.Unchecked;
                this.chkWeek.Items[5].CheckState = (oOp.Saturday.GetValueOrDefault() == 1) ? CheckState.Checked : CheckState.Unchecked;
                this.chkWeek.Items[6].CheckState = (oOp.Sunday.GetValueOrDefault() == 1) ? CheckState.Checked : CheckState.Unchecked;


                // Stored packets must carry CalcType and AddDiscount, since .Value throws on null;
                // a null RoomPax falls back to index 0.
                radioGroup1.SelectedIndex = oOp.CalcType.Value;
                radioGroup2.SelectedIndex = oOp.AddDiscount.Value;
                radioGroup3.SelectedIndex = (oOp.RoomPax != null) ? oOp.RoomPax.Value : (short)0;

                // A null ContractId compares false here, so PansiyonBilgisi runs only for packets
                // tied to a contract.
                if (oOp.ContractId > 0)
                {
                    PansiyonBilgisi(oOp.HotelId ?? 0, (byte)formtype);
                }
            }
            #endregion


            // Main packets show the extra main page; other packets hide it.
            if (IsMainPacket)
            {
                // isloadHotel stays false while the hotel lists and board information are filled
                // and is set back to true at the end of this block.
                isloadHotel = false;
                this.xtraTabControl1.SelectedTabPageIndex = 0;

                // grpKodDefination takes grpDate's left edge and grpBoard its top. Adding grpDate
                // and grpBoard to xMainPage then removes them from their previous parent, because
                // a WinForms control has only one parent.
                grpKodDefination.Left = grpDate.Left;
                grpBoard.Top = grpKodDefination.Top;


                xMainPage.Controls.Add(grpDate);
                xMainPage.Controls.Add(grpBoard);

                SeasonbindingSource.DataSource = BelteTixMain.SeasonList;
                currencyBindingSource.DataSource = BelteTixMain.currencyList;

                this.FormGroupList = BelteTixMain.rClient.GetFormGroupList("Otel");

                // Regions are listed in hotelInfo only when the packet has no PacketHotelLists;
                // then radioGroup4 starts at its first item.
                if (oOp.PacketHotelLists.Any() == false)
                {
                    BelteTixMain.regionList.ForEach(r => this.hotelInfo.Add(new TransferRegionInfo() { Code = r.RegionCode, Name = r.RegionName, RecId = r.RecId }));
                    this.radioGroup4.SelectedIndex = 0;
                }


                this.gridControl4.DataSource = hotelInfo;

                // The three checks are independent. A packet with several kinds of hotel selection
                // triggers several LoadHotels calls, in the order 2, 0, 1.
                if (oOp.PacketHotelFormGroups.Any()) LoadHotels(2, true);
                if (oOp.PacketHotelRegions.Any()) LoadHotels(0, true);
                if (oOp.PacketHotels.Any()) LoadHotels(1, true);

                xMainPage.Text = "Ana Sayfa";
                xtraTabPage1.Text = "Paket";

                // Called with hotel 0 and type 1 regardless of formtype or the packet's hotel.
                PansiyonBilgisi(0, 1);
                isloadHotel = true;
            }
            else
            {
                // Non-main packets keep the page but hide it.
                xMainPage.PageVisible = false;
            }

            // Subscribed only after all the setup above, so none of those assignments reach
            // oEb_PropertyChanged; only later changes that raise PropertyChanged do.
            oOp.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(oEb_PropertyChanged);
            OpBindingSource.DataSource = oOp;

            // A packet without a hotel passes 0.
            OdaBilgisi(oOp.HotelId ?? 0);

            // Shared by all branches. After a load it fills the grids with stored rows and their
            // real RecIds. After a copy both lists are empty, so nothing is added twice. Null
            // child prices become 0.
            foreach (var item in oOp.PacketDays)
            {
                var newRow = dt_chouseDay.NewRow();
                newRow["RecId"] = item.RecId;
                newRow["BeginDay"] = item.BeginDay;
                newRow["EndDay"] = item.EndDay;
                newRow["DayNumber"] = item.DayNumber;

                dt_chouseDay.Rows.Add(newRow);

            }
            foreach (var item in oOp.PacketChilds)
            {
                var newRow = dt_ChildPrice.NewRow();
                newRow["RecId"] = item.RecId;
                newRow["ChildAgeBegin"] = item.ChildAgeBegin;
                newRow["ChildAgeEnd"] = item.ChildAgeEnd;
                newRow["Price"] = item.Price;
                newRow["Child1"] = item.Child1.GetValueOrDefault();
                newRow["Child2"] = item.Child2.GetValueOrDefault();
                newRow["Child3"] = item.Child3.GetValueOrDefault();
                newRow["Child4"] = item.Child4.GetValueOrDefault();
                newRow["Child5"] = item.Child5.GetValueOrDefault();
                newRow["Child6"] = item.Child6.GetValueOrDefault();


                dt_ChildPrice.Rows.Add(newRow);
            }


            // View mode locks the editors and disables barButtonItem1 after everything is loaded,
            // so the loaded values are shown but cannot be saved.
            if (iIslem == islemTipi.Izleme)
            {
                this.readOnlyYap();


                barButtonItem1.Enabled = false;
            }
            // Each of Code1 to Code3 must have a codeCaptionList entry for this formName; a
            // missing entry makes the CodeDefaults access below throw NullReferenceException.
            var oSetting1 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code1" && cl.TableName == formName).FirstOrDefault();
            var oSetting2 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code2" && cl.TableName == formName).FirstOrDefault();
            var oSetting3 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code3" && cl.TableName == formName).FirstOrDefault();
            // With default values, the lookup editor is used and the text editor is hidden;
            // otherwise the lookup is hidden. Clearing the hidden editor's DataBindings stops it
            // from writing to the bound packet.
            if (oSetting1.CodeDefaults.Count > 0)
            {
                code1TextEdit.DataBindings.Clear();
                code1TextEdit.Visible = false;
                codeDefaultsBindingSource.DataSource = oSetting1.CodeDefaults;
            }
            else
            {
                code1LookUpEdit.DataBindings.Clear();
                code1LookUpEdit.Visible = false;
            }
            if (oSetting2.CodeDefaults.Count > 0)
            {
                code2TextEdit.DataBindings.Clear();
                code2TextEdit.Visible = false;
                codeDefaultsBindingSource1.DataSource = oSetting2.CodeDefaults;
            }
            else
            {
                code2LookUpEdit.DataBindings.Clear();
                code2LookUpEdit.Visible = false;
            }
            if (oSetting3.CodeDefaults.Count > 0)
            {
                code3TextEdit.DataBindings.Clear();
                code3TextEdit.Visible = false;
                codeDefaultsBindingSource2.DataSource = oSetting3.CodeDefaults;
            }
            else
            {
                code3LookUpEdit.DataBindings.Clear();
                code3LookUpEdit.Visible = false;
            }

            // The three labels are relabelled from the form's code caption settings.
            List<LabelControl> lst = new List<LabelControl>();
            lst.Add(labelControl1);
            lst.Add(labelControl2);
            lst.Add(labelControl3);
            oTool.UpdateLabel(lst, this.formName);
            // Modal call; it returns only when the dialog closes, so all setup above must be
            // complete before it.
            this.ShowDialog();

        }





    }
}
