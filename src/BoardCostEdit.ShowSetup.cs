/*
 * Prepares and opens the modal editor for one Packet record, held in BoardCost, in one of three
 * ways chosen by iIslem and recId: a new blank record, a new record built from an existing one
 * fetched by recId, or an existing record loaded for editing or viewing. Show fills the radio
 * groups and the adult type list, builds BoardCost, and binds it to boardCostSource. It then
 * narrows the board list by contract, marks room types through OdaBilgisi, and picks text or
 * lookup editors for the three code fields. Only after all of that does it call ShowDialog. Once
 * subscribed, any property change on BoardCost runs BoardCost_PropertyChanged, which sets its
 * State to Update. RefreshOperatorList rebuilds the operator grid from ReturnOperatorList and
 * BelteTixMain.operatorList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using BelteTix.Data;

namespace BelteTix
{
    public partial class BoardCostEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Sets up the form and blocks in ShowDialog until it closes. With islemTipi.Yeni and recId
        /// &gt; 0, the record fetched by recId is used as a template. With islemTipi.Yeni and recId
        /// &lt;= 0, a blank record is built for hotelId, with lists pre-filled from contractId when
        /// it is positive. Any other iIslem loads recId as it is. formtype is stored in FrmType,
        /// becomes BuySale on blank records and, when 1, can link a copy to its source through
        /// BuyPacktetId.
        /// </summary>
        public void Show(islemTipi iIslem, int recId, int hotelId, short formtype, int contractId)
        {
            islem = iIslem;
            FrmType = formtype;
            // The adult type list starts with an extra entry of id 0 ahead of the global family
            // adult types, so index 0 of the binding source is always that entry.
            List<AdultType> adultTypeList = new List<AdultType>();
            adultTypeList.Add(new AdultType(0, "Tüm kişiler"));
            foreach (AdultType adultType in BelteTixMain.FamAdultTypeList)
            {
                adultTypeList.Add(adultType);
            }

            // Items are cleared before being added, so repeated calls to Show on the same form do
            // not double the choices. The values are typed byte here and short below, which keeps
            // each value matching the type of the property its radio group is bound to.
            radioGroup4.Properties.Items.Clear();
            radioGroup4.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem() { Description = BelteTixMain.kelimeKontrol(this.Name, "Paketler Kontrat fiyatından düşsün", false), Value = (byte)0 });
            radioGroup4.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem() { Description = BelteTixMain.kelimeKontrol(this.Name, "Kontrat + Pansiyon Farkından düşsün", false), Value = (byte)1 });

            radioGroup3.Properties.Items.Clear();
            radioGroup3.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem() { Description = BelteTixMain.kelimeKontrol(this.Name, "Oda", false), Value = (short)0 });
            radioGroup3.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem() { Description = BelteTixMain.kelimeKontrol(this.Name, "Pax", false), Value = (short)1 });
            adultTypeBindingSource.DataSource = adultTypeList;

            if (islem == islemTipi.Yeni)
            {
                // barButtonItem3 stays disabled for any new record and is enabled only in the load
                // branch further down.
                barButtonItem3.Enabled = false;
                if (recId > 0)
                {
                    // In copy mode OrjBoardCost keeps the fetched record and BoardCost becomes the
                    // object returned by DataContractSerialization. The identity, state and audit
                    // fields are then reset so the result is saved as a new row owned by the
                    // current user.
                    OrjBoardCost = BelteTixMain.rClient.GetPacket(recId);
                    BoardCost = BelteTixMain.DataContractSerialization<Packet>(OrjBoardCost);
                    BoardCost.RecId = 0;
                    BoardCost.State = State.Insert;
                    BoardCost.RecordDate = DateTime.Now;
                    BoardCost.RecordUser = BelteTixMain.bizimUser.UserCode;
                    BoardCost.UpdateDate = null;
                    BoardCost.UpdateUser = null;
                    BoardCost.Extra = (byte?)0;

                    // Every child collection is replaced with an empty list. Only operators,
                    // operator groups, markets, adult prices, room types and children are refilled
                    // below. Days, operator lists, operator differences, board costs, cancel
                    // operators and integration statuses stay empty in the copy.
                    BoardCost.PacketMarkets = new List<PacketMarket>();
                    BoardCost.PacketRoomTypes = new List<PacketRoomType>();
                    BoardCost.PacketDays = new List<PacketDay>();
                    BoardCost.PacketChilds = new List<PacketChild>();
                    BoardCost.PacketOperatorGroups = new List<PacketOperatorGroup>();
                    BoardCost.PacketOperators = new List<PacketOperator>();
                    BoardCost.PacketOperatorLists = new List<PacketOperatorList>();
                    BoardCost.PackettOperatorDifs = new List<PackettOperatorDif>();
                    BoardCost.PacketBoardCosts = new List<PacketBoardCost>();
                    BoardCost.PacketAccAdultPrices = new List<PacketAccAdultPrice>();
                    BoardCost.PacketCancelOperators = new List<PacketCancelOperator>();
                    BoardCost.PacketIntegrationStatus = new List<PacketIntegrationStatu>();

                    BoardCost.GroupRemark = OrjBoardCost.GroupRemark;
                    BoardCost.OperatorRemark = OrjBoardCost.OperatorRemark;
                    BoardCost.ContractId = contractId;
                    // The source record's id is kept in BuyPacktetId only when the form runs with
                    // formtype 1 and the record's BuySale is 0. For example, copying a record
                    // whose BuySale is 0 with formtype 1 and recId 42 gives BuyPacktetId 42. Any
                    // other combination leaves the value that came with the template.
                    if (formtype == 1 && (int?)BoardCost.BuySale == 0)
                    {
                        BoardCost.BuyPacktetId = recId;
                    }

                    // Each copied child is a new entity with RecId 0 and State Insert that points
                    // back to BoardCost. Only its key id is taken from the original, so nothing in
                    // it refers to the source record's child rows.
                    foreach (PacketOperator orjOperator in OrjBoardCost.PacketOperators)
                    {
                        PacketOperator bc = new PacketOperator();
                        bc.RecId = 0;
                        bc.State = State.Insert;
                        bc.OperatorId = orjOperator.OperatorId;
                        bc.Packet = BoardCost;
                        BoardCost.PacketOperators.Add(bc);
                    }
                    foreach (PacketOperatorGroup orjOperatorGroup in OrjBoardCost.PacketOperatorGroups)
                    {
                        PacketOperatorGroup bc = new PacketOperatorGroup();
                        bc.RecId = 0;
                        bc.State = State.Insert;
                        bc.OperatorGroupId = orjOperatorGroup.OperatorGroupId;
                        bc.Packet = BoardCost;
                        BoardCost.PacketOperatorGroups.Add(bc);
                    }
                    foreach (PacketMarket orjMarket in OrjBoardCost.PacketMarkets)
                    {
                        PacketMarket bc = new PacketMarket();
                        bc.RecId = 0;
                        bc.State = State.Insert;
                        // The Market navigation property is left null and only MarketId is set, so
                        // the market is referred to by id alone.
                        bc.Market = null;
                        bc.MarketId = orjMarket.MarketId;
                        bc.Packet = BoardCost;
                        BoardCost.PacketMarkets.Add(bc);
                    }
                    foreach (PacketAccAdultPrice orjGrid in OrjBoardCost.PacketAccAdultPrices)
                    {
                        PacketAccAdultPrice bc = new PacketAccAdultPrice();
                        bc.RecId = 0;
                        bc.State = State.Insert;
                        bc.Packet = BoardCost;
                        bc.Price = orjGrid.Price;
                        bc.Adult = orjGrid.Adult;
                        BoardCost.PacketAccAdultPrices.Add(bc);
                    }

                    foreach (PacketRoomType orjContractRoom in OrjBoardCost.PacketRoomTypes)
                    {
                        PacketRoomType bc = new PacketRoomType();
                        bc.HotelRoomTypeId = orjContractRoom.HotelRoomTypeId;
                        bc.State = State.Insert;
                        bc.RecId = 0;
                        // BoardCost.RecId was reset to 0 above, so room types and children get
                        // PacketId 0 rather than a Packet reference.
                        bc.PacketId = BoardCost.RecId;
                        BoardCost.PacketRoomTypes.Add(bc);
                    }


                    foreach (PacketChild orjChild in OrjBoardCost.PacketChilds)
                    {
                        // Children are rebuilt from the DataContractSerialization result of each
                        // original, so all their other fields carry over. Only the packet link,
                        // identity and state are reset.
                        PacketChild bc = BelteTixMain.DataContractSerialization<PacketChild>(orjChild);
                        bc.Packet = null;
                        bc.State = State.Insert;
                        bc.RecId = 0;
                        bc.Packet = null;
                        bc.PacketId = BoardCost.RecId;
                        BoardCost.PacketChilds.Add(bc);
                    }


                    // Stored begin and end dates that equal the fixed far-past and far-future
                    // boundary values are turned into null, so the date editors show them as
                    // empty. The load branch below applies the same six checks.
                    if (BoardCost.StayDateEnd == new DateTime(2099, 12, 31))
                        BoardCost.StayDateEnd = null;
                    if (BoardCost.StayDateBegin == new DateTime(1900, 1, 1))
                        BoardCost.StayDateBegin = null;
                    if (BoardCost.CheckinDateEnd == new DateTime(2099, 12, 31))
                        BoardCost.CheckinDateEnd = null;
                    if (BoardCost.CheckinDateBegin == new DateTime(1900, 1, 1))
                        BoardCost.CheckinDateBegin = null;
                    if (BoardCost.SalesDateEnd == new DateTime(2099, 12, 31))
                        BoardCost.SalesDateEnd = null;
                    if (BoardCost.SalesDateBegin == new DateTime(1900, 1, 1))
                        BoardCost.SalesDateBegin = null;
                }
                else
                {
                    // A blank record starts with BuySale taken from the form type, PacketType 6,
                    // SaveDate set to today without a time part, and zero or fixed defaults for
                    // the calculation options. IsApplyForWeb is false when the parameter has no
                    // value.
                    BoardCost = new Packet();
                    BoardCost.BuySale = FrmType;
                    BoardCost.PacketType = (short)6;
                    BoardCost.Extra = 0;
                    BoardCost.IsApplyForWeb = BelteTixMain.RenlatorParamater.UseDefaultSelectionForWeb.GetValueOrDefault();
                    BoardCost.HotelId = hotelId;
                    BoardCost.PacketMarkets = new List<PacketMarket>();
                    BoardCost.PacketRoomTypes = new List<PacketRoomType>();
                    BoardCost.PacketDays = new List<PacketDay>();
                    BoardCost.PacketChilds = new List<PacketChild>();
                    BoardCost.PacketOperatorGroups = new List<PacketOperatorGroup>();
                    BoardCost.PacketOperators = new List<PacketOperator>();
                    BoardCost.PacketOperatorLists = new List<PacketOperatorList>();
                    BoardCost.PackettOperatorDifs = new List<PackettOperatorDif>();
                    BoardCost.PacketBoardCosts = new List<PacketBoardCost>();
                    BoardCost.SaveDate = DateTime.Now.Date;
                    BoardCost.PacketAccAdultPrices = new List<PacketAccAdultPrice>();
                    BoardCost.StayDaysBegin =(short) 0;
                    BoardCost.StayDaysEnd = (short)0;
                    BoardCost.CalcType = (short)0;
                    BoardCost.DayType = (short)0;
                    BoardCost.AddDiscount = (short)0;
                    BoardCost.RoomPax = (short)0;
                    BoardCost.CalcStyle = (byte)0;
                    BoardCost.Selected = (byte)1;
                    BoardCost.GrossTotal = (byte)0;
                    BoardCost.BoardSelect = (byte)0;
                    BoardCost.AdultAge = (byte)0;
                    BoardCost.ContractId = contractId;
                    BoardCost.WithContract = (byte)0;
                    BoardCost.OptionDay = 0;
                    BoardCost.QuotaType = 1;
                    // Authority is taken from the first yetki entry only when that list is not
                    // empty. Otherwise it keeps its default.
                    if(yetki.Count >0 )
                        BoardCost.Authority = yetki[0].RecId;

                    // With a positive contractId the new record inherits the contract's markets,
                    // operator groups, operators, operator differences and room types. Each one is
                    // added as a new Insert child with RecId 0.
                    if (contractId > 0)
                    {
                        List<ContractMarket> contractMarketList = BelteTixMain.rClient.GetContractMarketList(contractId);
                        foreach (ContractMarket orjMarket in contractMarketList)
                        {
                            PacketMarket bc = new PacketMarket();
                            bc.RecId = 0;
                            bc.State = State.Insert;
                            bc.Market = null;
                            bc.MarketId = orjMarket.MarketId;
                            bc.Packet = BoardCost;
                            BoardCost.PacketMarkets.Add(bc);
                        }
                        List<ContractOperatorGroup> contractGList = BelteTixMain.rClient.GetContractOpGroup(contractId);
                        foreach (ContractOperatorGroup orjOperatorGroup in contractGList)
                        {
                            PacketOperatorGroup bc = new PacketOperatorGroup();
                            bc.RecId = 0;
                            bc.State = State.Insert;
                            bc.OperatorGroupId = orjOperatorGroup.OperatorGroupId;
                            bc.Packet = BoardCost;
                            BoardCost.PacketOperatorGroups.Add(bc);
                        }

                        List<ContractOperator> contractOperatorList = BelteTixMain.rClient.GetContractOperators(contractId);
                        foreach (ContractOperator orjOperator in contractOperatorList)
                        {
                            PacketOperator bc = new PacketOperator();
                            bc.RecId = 0;
                            bc.State = State.Insert;
                            bc.OperatorId = orjOperator.OperatorId;
                            bc.Packet = BoardCost;
                            BoardCost.PacketOperators.Add(bc);
                        }

                        List<ContractOperatorDif> contractOperatorDifList = BelteTixMain.rClient.GetContractOperatorDif(contractId);
                        foreach (ContractOperatorDif orjOperatorDif in contractOperatorDifList)
                        {
                            PackettOperatorDif bc = new PackettOperatorDif();
                            bc.RecId = 0;
                            bc.State = State.Insert;
                            bc.OperatorId = orjOperatorDif.OperatorId;
                            bc.Packet = BoardCost;
                            BoardCost.PackettOperatorDifs.Add(bc);
                        }

                        List<ContractRoomInfo> contractRoomInfoList = BelteTixMain.rClient.GetContractRoomInfo(contractId);
                        // Contract room rows are reduced to distinct (Code, HotelRoomTypeId)
                        // pairs. For example, rows (A,5), (A,5) and (B,5) give two groups, so room
                        // type 5 is added twice, once for each code.
                        var contractRoomInfoGroups = contractRoomInfoList
                            .GroupBy(rs => new { rs.Code, rs.HotelRoomTypeId })
                            .Select(grup => new { grup.Key.Code, grup.Key.HotelRoomTypeId });
                        foreach (var orjContractRoom in contractRoomInfoGroups)
                        {
                            PacketRoomType bc = new PacketRoomType();
                            bc.HotelRoomTypeId = orjContractRoom.HotelRoomTypeId;
                            bc.PacketId = 0;
                            bc.RecId = 0;
                            bc.State = State.Insert;
                            BoardCost.PacketRoomTypes.Add(bc);
                        }
                    }
                }
            }
            else
            {
                // In edit or view mode BoardCost is the record as fetched. OrjBoardCost holds the
                // DataContractSerialization result taken before any of the date nulling below.
                BoardCost = BelteTixMain.rClient.GetPacket(recId);
                OrjBoardCost = BelteTixMain.DataContractSerialization<Packet>(BoardCost);

                // The record's current adult prices and children are appended to pAdultPrice and
                // pChildList. Those lists are added to, not cleared, here.
                pAdultPrice.AddRange(BoardCost.PacketAccAdultPrices);
                pChildList.AddRange(BoardCost.PacketChilds);
                if (BoardCost.StayDateEnd == new DateTime(2099, 12, 31))
                    BoardCost.StayDateEnd = null;
                if (BoardCost.StayDateBegin == new DateTime(1900, 1, 1))
                    BoardCost.StayDateBegin = null;
                if (BoardCost.CheckinDateEnd == new DateTime(2099, 12, 31))
                    BoardCost.CheckinDateEnd = null;
                if (BoardCost.CheckinDateBegin == new DateTime(1900, 1, 1))
                    BoardCost.CheckinDateBegin = null;
                if (BoardCost.SalesDateEnd == new DateTime(2099, 12, 31))
                    BoardCost.SalesDateEnd = null;
                if (BoardCost.SalesDateBegin == new DateTime(1900, 1, 1))
                    BoardCost.SalesDateBegin = null; ;
                barButtonItem3.Enabled = true;
            }
            // The handler is attached only after every setup assignment, so building the record
            // does not by itself mark it as changed.
            BoardCost.PropertyChanged += BoardCost_PropertyChanged;
            boardCostSource.DataSource = BoardCost;

            // When the record has a contract with board costs, the board list is limited to boards
            // that those costs use. With no contract, or an empty cost list, BoardbindingSource
            // keeps whatever source it already had.
            if (BoardCost.ContractId.GetValueOrDefault(0) > 0)
            {
                List<BelteTix.Data.BoardCost> brdList = BelteTixMain.rClient.GetBoardCostList(BoardCost.ContractId.Value);
                if (brdList.Any())
                {
                    List<int> bList = brdList.Select(r => r.BoardId.Value).ToList();
                    BoardbindingSource.DataSource = BelteTixMain.BoardList.Where(r => bList.Contains(r.RecId)).ToList();
                }
            }

            // Room types are loaded for the record's hotel, using 0 when HotelId has no value.
            OdaBilgisi(BoardCost.HotelId.GetValueOrDefault(0));

            // The form is made read-only only in islemTipi.Izleme mode. barButtonItem1 is disabled
            // in that mode as well.
            if (iIslem == islemTipi.Izleme)
            {
                this.readOnlyYap();
                barButtonItem1.Enabled = false;
            }
            // Each of the three code fields is configured from the caption that matches its code
            // name and this form's formName.
            CodeCaption code1 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code1" && cl.TableName == formName).FirstOrDefault();
            CodeCaption code2 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code2" && cl.TableName == formName).FirstOrDefault();
            CodeCaption code3 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code3" && cl.TableName == formName).FirstOrDefault();

            // If a caption has default values, its text editor is hidden and unbound and the
            // lookup editor lists those defaults. Otherwise the lookup editor is hidden and
            // unbound. Clearing the bindings keeps the hidden editor from writing into the record.
            if (code1.CodeDefaults.Count > 0)
            {
                code1TextEdit.DataBindings.Clear();
                code1TextEdit.Visible = false;
                codeDefaultsBindingSource.DataSource = code1.CodeDefaults;
            }
            else
            {
                code1LookUpEdit.DataBindings.Clear();
                code1LookUpEdit.Visible = false;
            }
            if (code2.CodeDefaults.Count > 0)
            {
                code2TextEdit.DataBindings.Clear();
                code2TextEdit.Visible = false;
                codeDefaultsBindingSource1.DataSource = code2.CodeDefaults;
            }
            else
            {
                code2LookUpEdit.DataBindings.Clear();
                code2LookUpEdit.Visible = false;
            }
            if (code3.CodeDefaults.Count > 0)
            {
                code3TextEdit.DataBindings.Clear();
                code3TextEdit.Visible = false;
                codeDefaultsBindingSource2.DataSource = code3.CodeDefaults;
            }
            else
            {
                code3LookUpEdit.DataBindings.Clear();
                code3LookUpEdit.Visible = false;
            }
            List<DevExpress.XtraEditors.LabelControl> labelList = new List<DevExpress.XtraEditors.LabelControl>();

            labelList.Add(labelControl3);
            labelList.Add(labelControl7);
            labelList.Add(labelControl9);

            // These three labels are passed to oTool.UpdateLabel together with formName.
            oTool.UpdateLabel(labelList, formName);
            // ShowDialog blocks, so Show returns to its caller only after the form has closed.
            this.ShowDialog();
        }

        private void BoardCost_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any property change on the bound record sets its State to Update, whatever state it
            // had before, including Insert.
            BoardCost.State = State.Update;
        }

        /// <summary>
        /// Builds the room type checklist for hotelId. Each hotel room type becomes an unchecked
        /// entry, and an entry is then checked when BoardCost.PacketRoomTypes has a row with that
        /// room type's RecId. For example, with hotel room types 3, 4 and 5 and packet rows for 4
        /// only, just entry 4 ends up checked.
        /// </summary>
        private void OdaBilgisi(int hotelId)
        {
            contractRoomTypeList = BelteTixMain.rClient.GetHotelRoomTypelist(hotelId);

            // Entries are appended to roomView without clearing it first.
            contractRoomTypeList.ForEach(r => roomView.Add(new OperatorView() { Check = false, Code = r.Remark, RecId = r.RecId }));
            
            foreach (HotelRoomType oType in contractRoomTypeList)
            {
                PacketRoomType Rt = BoardCost.PacketRoomTypes.Where(cl => cl.HotelRoomTypeId == oType.RecId).FirstOrDefault();
                if (Rt != null)
                    roomView.Where(p => p.RecId == oType.RecId).FirstOrDefault().Check = true;
            }
            // The list is bound only after the check marks are set, so the grid first shows the
            // final states.
            roomViewBS.DataSource = roomView;
        }

        private void BoardCostEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form the same way the close bar button does.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Rebuilds usedOperator from the ids returned by ReturnOperatorList. Ids that are not in
        /// BelteTixMain.operatorList are skipped. A missing group or market gives 0.
        /// </summary>
        private void RefreshOperatorList()
        {
            List<int> orList = ReturnOperatorList();
            // The list is cleared before it is refilled, so repeated calls replace the grid
            // contents rather than adding to them.
            usedOperator.Clear();
            foreach (int oOperatorId in orList)
            {
                // Each id is matched by a linear search of the global operator list. An id that
                // appears twice in orList gives two rows.
                Operator ooOperator = BelteTixMain.operatorList.Where(r => r.RecId == oOperatorId).FirstOrDefault();
                if (ooOperator != null)
                {
                    usedOperator.Add(new OperatorView()
                    {
                        Check = false,
                        Code = ooOperator.OperatorCode,
                        RecId = ooOperator.RecId,
                        Remark = ooOperator.OperatorCode,
                        GroupId = ooOperator.OperatorGroupId.GetValueOrDefault(),
                        MarketId = ooOperator.MarketId.GetValueOrDefault()
                    });
                }
            }
          
            // The grid is rebound to the rebuilt list and told to refresh, so the new rows are
            // shown.
            SpoOperatorSource.DataSource = usedOperator;
            gridControl11.RefreshDataSource();
        }
    }
}
