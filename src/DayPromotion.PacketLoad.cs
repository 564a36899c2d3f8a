/*
 * Sets up and opens a modal editor for a day-based packet record, in one of three modes: a new
 * record copied from an existing packet, a new record seeded from a contract, or an existing
 * record loaded for editing or viewing. Show fills the radio groups with captions, builds the
 * free-day table behind the grid and prepares the Packet held in oDo. Where it applies, it also
 * keeps a serialized copy in OrjEb. It then binds oDo to the form and blocks in ShowDialog. A
 * PropertyChanged handler marks oDo as Modified, and it is subscribed only after the loading
 * assignments, so those assignments do not trigger it.
 */
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;

namespace BelteTix
{
    public partial class DayPromotion : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Mode comes from iIslem. In new mode, a positive recId names the packet to copy. A
        /// positive contractId pulls board, market, operator and room data from that contract. A
        /// formtype of 0 picks purchase captions, and any other value picks sale captions.
        /// </summary>
        public void Show(islemTipi iIslem, int recId, int hotelId, short formtype, int contractId)
        {
            islem = iIslem;
            // Each caption comes from BelteTixMain.kelimeKontrol with the form name and a source
            // phrase. The bound value is matched by item Value, so the byte values here must match
            // the packet field's stored values.
            this.radioGroup5.Properties.Items.Clear();
            this.radioGroup5.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem() { Description = BelteTixMain.kelimeKontrol(this.Name, "Net", false), Value = (byte)0 });
            this.radioGroup5.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem() { Description = BelteTixMain.kelimeKontrol(this.Name, "Bürüt", false), Value = (byte)1 });

            // The item order here is the reverse of the value order: the first item carries 1 and
            // the second carries 0.
            radioGroup3.Properties.Items.Clear();
            radioGroup3.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem() { Description = BelteTixMain.kelimeKontrol(this.Name, "Default", false), Value = (byte)1 });
            radioGroup3.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem() { Description = BelteTixMain.kelimeKontrol(this.Name, "Kullanıcı Seçimi", false), Value = (byte)0 });

            // Values 1 to 4 are shorts in item order, which lets new-record setup pick an item by
            // CalcType - 1.
            this.radioGroup1.Properties.Items.Clear();
            this.radioGroup1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem() { Description = BelteTixMain.kelimeKontrol(this.Name, "İlk Günden", false), Value = (short)1 });
            this.radioGroup1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem() { Description = BelteTixMain.kelimeKontrol(this.Name, "Son Günden", false), Value = (short)2 });
            this.radioGroup1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem() { Description = BelteTixMain.kelimeKontrol(this.Name, "Ortalamadan", false), Value = (short)3 });
            this.radioGroup1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem() { Description = BelteTixMain.kelimeKontrol(this.Name, "En Düşük Fiyat", false), Value = (short)4 });

            this.radioGroup4.Properties.Items.Clear();
            this.radioGroup4.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem() { Description = BelteTixMain.kelimeKontrol(this.Name, "Tümüne uygulansın", false), Value = (byte)0 });
            this.radioGroup4.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem() { Description = BelteTixMain.kelimeKontrol(this.Name, "Sadece Yetişkinlere uygulansın", false), Value = (byte)1 });
            this.radioGroup4.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem() { Description = BelteTixMain.kelimeKontrol(this.Name, "Sadece Çocuklara uygulansın", false), Value = (byte)2 });




            // The grid edits these rows rather than oDo.PacketFreeDays directly. The columns
            // mirror the PacketFreeDay fields copied in below.
            dt_FreDay.Columns.Add("RecId", typeof(int));
            dt_FreDay.Columns.Add("BeginDay", typeof(short));
            dt_FreDay.Columns.Add("EndDay", typeof(short));
            dt_FreDay.Columns.Add("FreeDay", typeof(short));
            gridControl1.DataSource = dt_FreDay;

            FrmType = formtype;

            // The checkbox offers to create the opposite side on close: a sale for a purchase
            // form, or a purchase for a sale form.
            this.Text = BelteTixMain.kelimeKontrol(this.Name, formtype == 0 ? "Day Alış" : "Day Satış",false);
            this.checkEdit1.Text= BelteTixMain.kelimeKontrol(this.Name, formtype == 0 ? "Kapanışta Satışı da Oluştur" : "Kapanışta Alışı da Oluştur", false);


            if (islem == islemTipi.Yeni)
            {
                if (contractId > 0)
                {
                    // usedContractBoard keeps the board ids of the contract. Every BoardId is read
                    // through .Value, so each one must be non-null.
                    var l = BelteTixMain.rClient.GetBoardCostList(contractId);
                    if (l.Any())
                        usedContractBoard = l.Select(r => r.BoardId.Value).ToList();
                }

                // Disabled for any new record. The edit path turns it back on once a stored record
                // is loaded.
                this.barButtonItem3.Enabled = false;
                if (recId > 0)
                {
                    // Copy path: the source is fetched and deep-copied through data-contract
                    // serialization. Its identity and audit fields are then reset so that saving
                    // creates a new row instead of updating the source.
                    OrjEb = BelteTixMain.rClient.GetPacket(recId);
                    oDo = BelteTixMain.DataContractSerialization<Packet>(OrjEb);
                    oDo.RecId = 0;
                    oDo.State = State.Added;
                    oDo.RecordDate = DateTime.Now;
                    oDo.RecordUser = BelteTixMain.bizimUser.UserCode;
                    oDo.UpdateDate = null;
                    oDo.UpdateUser = null;


                    // Every child collection is replaced with an empty list, so no child keeps the
                    // source's RecIds. Only operator differences, operators, operator groups,
                    // markets and room types are rebuilt below, as new Added rows. Days, orders,
                    // combinations and the other lists start empty.
                    oDo.PacketChilds = new List<PacketChild>();
                    oDo.PacketDays = new List<PacketDay>();
                    oDo.PacketFreeDays = new List<PacketFreeDay>();
                    oDo.PacketMarkets = new List<PacketMarket>();
                    oDo.PacketOperatorGroups = new List<PacketOperatorGroup>();
                    oDo.PacketOperators = new List<PacketOperator>();
                    oDo.PacketsOrders = new List<PacketsOrder>();
                    oDo.PacketsCombinations = new List<PacketsCombination>();
                    oDo.PacketSpoRoomTypes = new List<PacketSpoRoomType>();
                    oDo.PacketRoomTypes = new List<PacketRoomType>();
                    oDo.PacketOperatorLists = new List<PacketOperatorList>();
                    oDo.PackettOperatorDifs = new List<PackettOperatorDif>();
                    oDo.PacketCancelOperators= new List<PacketCancelOperator>();
                    oDo.PacketIntegrationStatus = new List<PacketIntegrationStatu>();
                    oDo.PacketBoardCosts = new List<PacketBoardCost>();
                    oDo.GroupRemark = OrjEb.GroupRemark;
                    oDo.OperatorRemark = OrjEb.OperatorRemark;
                    oDo.ContractId = contractId;

                    // Opening the sale form from a purchase packet (BuySale 0) links the copy back
                    // to that purchase through BuyPacktetId = recId.
                    if (formtype == 1 && oDo.BuySale == 0)
                    {
                        oDo.BuyPacktetId = recId;
                    }

                    // Each copied child keeps only its key reference (here OperatorId) and points
                    // at oDo through the Packet navigation property.
                    foreach (PackettOperatorDif dof in OrjEb.PackettOperatorDifs)
                    {
                        var don = new PackettOperatorDif();
                        don.RecId = 0;
                        don.State = State.Added;
                        don.OperatorId = dof.OperatorId;
                        don.Packet = oDo;
                        oDo.PackettOperatorDifs.Add(don);
                    }

                    foreach (PacketOperator dof in OrjEb.PacketOperators)
                    {
                        var don = new PacketOperator();
                        don.RecId = 0;
                        don.State = State.Added;
                        don.OperatorId = dof.OperatorId;
                        don.Packet = oDo;
                        oDo.PacketOperators.Add(don);
                    }
                    foreach (PacketOperatorGroup dof in OrjEb.PacketOperatorGroups)
                    {
                        var don = new PacketOperatorGroup();
                        don.RecId = 0;
                        don.State = State.Added;
                        don.OperatorGroupId = dof.OperatorGroupId;
                        don.Packet = oDo;
                        oDo.PacketOperatorGroups.Add(don);
                    }
                    foreach (PacketMarket dof in OrjEb.PacketMarkets)
                    {
                        var don = new PacketMarket();
                        don.RecId = 0;
                        don.State = State.Added;
                        don.Market = null;
                        don.MarketId = dof.MarketId;
                        don.Packet = oDo;
                        oDo.PacketMarkets.Add(don);
                    }
                    // Unlike the other children, room types are linked by PacketId, which is still
                    // 0 at this point, while Packet is left null.
                    foreach (PacketRoomType dof in OrjEb.PacketRoomTypes)
                    {
                        var don = new PacketRoomType();
                        don.HotelRoomTypeId = dof.HotelRoomTypeId;
                        don.State = State.Added;
                        don.RecId = 0;
                        don.Packet = null;
                        don.PacketId = oDo.RecId;
                        oDo.PacketRoomTypes.Add(don);
                    }
                    // Free days go straight into dt_FreDay with RecId 0, because
                    // oDo.PacketFreeDays is now empty. The loop after binding therefore adds
                    // nothing for a copy.
                    foreach (PacketFreeDay dof in OrjEb.PacketFreeDays)
                    {
                        var don = dt_FreDay.NewRow();
                        don["RecId"] = 0;
                        don["BeginDay"] = dof.BeginDay;
                        don["EndDay"] = dof.EndDay;
                        don["FreeDay"] = dof.FreeDay;
                        dt_FreDay.Rows.Add(don);
                    }




                    // Stored far-end and far-start boundary dates are turned into null, so the
                    // date editors show an empty value instead of the boundary.
                    if (oDo.StayDateEnd == new DateTime(2099, 12, 31)) oDo.StayDateEnd = null;

                    if (oDo.StayDateBegin == new DateTime(1900, 1, 1)) oDo.StayDateBegin = null;

                    if (oDo.CheckinDateEnd == new DateTime(2099, 12, 31)) oDo.CheckinDateEnd = null;

                    if (oDo.CheckinDateBegin == new DateTime(1900, 1, 1)) oDo.CheckinDateBegin = null;

                    if (oDo.SalesDateEnd == new DateTime(2099, 12, 31)) oDo.SalesDateEnd = null;

                    if (oDo.SalesDateBegin == new DateTime(1900, 1, 1)) oDo.SalesDateBegin = null;

                    if (oDo.MaxCheckOutDate == new DateTime(2099, 12, 31)) oDo.MaxCheckOutDate = null;



                    // Board data is loaded for the copied record's hotel. A null HotelId is passed
                    // as 0.
                    PansiyonBilgisi(oDo.HotelId ?? 0, (byte)formtype);



                }
                else
                {
                    // Fresh record: the collections the form binds to are created empty, and
                    // numeric flags get their starting values. A null web-default parameter yields
                    // false.
                    oDo = new Packet();
                    oDo.PacketMarkets = new List<PacketMarket>();
                    oDo.PacketRoomTypes = new List<PacketRoomType>();
                    oDo.PacketFreeDays = new List<PacketFreeDay>();
                    oDo.IsApplyForWeb = BelteTixMain.RenlatorParamater.UseDefaultSelectionForWeb.GetValueOrDefault();
                    oDo.GrossTotal = 0;
                    oDo.QuotaType = 1;
                    oDo.HotelId = hotelId;
                    oDo.AdultAge = 0;
                    oDo.BoardSelect = 0;
                    oDo.PacketOperatorGroups = new List<PacketOperatorGroup>();
                    oDo.PacketOperators = new List<PacketOperator>();
                    oDo.PacketOperatorLists = new List<PacketOperatorList>();
                    oDo.PacketBoardCosts = new List<PacketBoardCost>();
                    oDo.SaveDate = DateTime.Now.Date;
                    oDo.StayDaysBegin = 0;
                    oDo.StayDaysEnd = 0;
                    oDo.CalcType = 3;
                    oDo.Selected = 1;
                    oDo.ContractId = contractId;
                    oDo.PackettOperatorDifs = new List<PackettOperatorDif>();

                    oDo.GrossTotal = 0;
                    oDo.AdultAge = 0;
                    oDo.WithChild = 0;
                    oDo.CalcStyle = 0;
                    oDo.PacketStyle = 1;
                    oDo.OptionDay = 0;
                    oDo.WithContract = 0;
                    // CalcType 3 gives SelectedIndex 2, which is the third item, whose value is
                    // also 3.
                    radioGroup1.SelectedIndex = oDo.CalcType.Value - 1;

                    // Authority is taken from the first entry of yetki when there is one.
                    // Otherwise it stays unset.
                    if (yetki.Count > 0)
                        oDo.Authority = yetki[0].RecId;

                    // Markets, operator groups, operators and operator differences are all seeded
                    // from the contract as new Added children of oDo.
                    if (contractId > 0)
                    {
                        foreach (ContractMarket dof in BelteTixMain.rClient.GetContractMarketList(contractId))
                        {
                            var don = new PacketMarket();
                            don.RecId = 0;
                            don.State = State.Added;
                            don.Market = null;
                            don.MarketId = dof.MarketId;
                            don.Packet = oDo;
                            oDo.PacketMarkets.Add(don);
                        }
                        foreach (ContractOperatorGroup dof in BelteTixMain.rClient.GetContractOpGroup(contractId))
                        {
                            var don = new PacketOperatorGroup();
                            don.RecId = 0;
                            don.State = State.Added;
                            don.OperatorGroupId = dof.OperatorGroupId;
                            don.Packet = oDo;
                            oDo.PacketOperatorGroups.Add(don);
                        }
                        foreach (ContractOperator dof in BelteTixMain.rClient.GetContractOperators(contractId))
                        {
                            var don = new PacketOperator();
                            don.RecId = 0;
                            don.State = State.Added;
                            don.OperatorId = dof.OperatorId;
                            don.Packet = oDo;
                            oDo.PacketOperators.Add(don);
                        }
                        foreach (ContractOperatorDif dof in BelteTixMain.rClient.GetContractOperatorDif(contractId))
                        {
                            var don = new PackettOperatorDif();
                            don.RecId = 0;
                            don.State = State.Added;
                            don.OperatorId = dof.OperatorId;
                            don.Packet = oDo;
                            oDo.PackettOperatorDifs.Add(don);
                        }


                        var roomInfos = BelteTixMain.rClient.GetContractRoomInfo(contractId);

                        // Room infos are grouped by Code and HotelRoomTypeId, giving one room-type
                        // row per distinct pair. For example, (A,5), (A,5), (B,5) produce the
                        // pairs (A,5) and (B,5), which adds two rows that both carry
                        // HotelRoomTypeId 5.
                        var b = roomInfos.GroupBy(rs => new { rs.Code ,rs.HotelRoomTypeId}).Select(grup => new { grup.Key.Code, grup.Key.HotelRoomTypeId }); 

                        foreach (var dof in b)
                        {
                            var don = new PacketRoomType();
                            don.HotelRoomTypeId = dof.HotelRoomTypeId;
                            don.PacketId = 0;
                            don.RecId = 0;
                            don.State = State.Added;
                            oDo.PacketRoomTypes.Add(don);
                        }


                        // On this path, board data is loaded only when a contract was given.
                        PansiyonBilgisi(oDo.HotelId ?? 0, (byte)formtype);
                    }
                }



            }
            else
            {
                // Edit or view path: OrjEb is serialized before the boundary dates below are
                // cleared, so it keeps the stored values as they were loaded.
                oDo = BelteTixMain.rClient.GetDayDiscount(recId);
                OrjEb = BelteTixMain.DataContractSerialization<Packet>(oDo);
                this.barButtonItem3.Enabled = true;

                if (oDo.StayDateEnd == new DateTime(2099, 12, 31)) oDo.StayDateEnd = null;

                if (oDo.StayDateBegin == new DateTime(1900, 1, 1)) oDo.StayDateBegin = null;

                if (oDo.CheckinDateEnd == new DateTime(2099, 12, 31)) oDo.CheckinDateEnd = null;

                if (oDo.CheckinDateBegin == new DateTime(1900, 1, 1)) oDo.CheckinDateBegin = null;

                if (oDo.SalesDateEnd == new DateTime(2099, 12, 31)) oDo.SalesDateEnd = null;

                if (oDo.SalesDateBegin == new DateTime(1900, 1, 1)) oDo.SalesDateBegin = null;

                if (oDo.MaxCheckOutDate == new DateTime(2099, 12, 31)) oDo.MaxCheckOutDate = null;
                // The checkbox is disabled for existing records.
                checkEdit1.Enabled = false;

                // This uses the hotelId argument instead of oDo.HotelId. It runs only when
                // ContractId is positive, and a null ContractId compares false.
                if(oDo.ContractId>0) PansiyonBilgisi(hotelId, (byte)formtype);

            }


            // Subscribing here means the setup assignments above leave State as it was set during
            // loading.
            oDo.PropertyChanged += oEb_PropertyChanged;
            doBindingSource.DataSource = oDo;
            OdaBilgisi(oDo.HotelId ?? 0);
            // For an edited record, the stored free days enter the table with their own RecIds. In
            // both new paths this list is empty at this point.
            foreach (PacketFreeDay dof in oDo.PacketFreeDays)
            {
                var don = dt_FreDay.NewRow();
                don["RecId"] = dof.RecId;
                don["BeginDay"] = dof.BeginDay;
                don["EndDay"] = dof.EndDay;
                don["FreeDay"] = dof.FreeDay;
                dt_FreDay.Rows.Add(don);
            }
            // View mode locks the form controls and disables barButtonItem1.
            if (iIslem == islemTipi.Izleme)
            {
                this.readOnlyYap();
                this.barButtonItem1.Enabled = false;
            }
            // Each Code1–Code3 caption entry must exist for formName, because CodeDefaults is read
            // below without a null check.
            var cap1 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code1" && cl.TableName == formName).FirstOrDefault();
            var cap2 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code2" && cl.TableName == formName).FirstOrDefault();
            var cap3 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code3" && cl.TableName == formName).FirstOrDefault();
            // When defaults exist, the lookup editor is used. The text editor loses its bindings
            // as well as its visibility, so only one control writes the field back to oDo.
            // Otherwise the lookup is unbound and hidden instead.
            if (cap1.CodeDefaults.Count > 0)
            {
                code1TextEdit.DataBindings.Clear();
                code1TextEdit.Visible = false;
                codeDefaultsBindingSource.DataSource = cap1.CodeDefaults;
            }
            else
            {
                code1LookUpEdit.DataBindings.Clear();
                code1LookUpEdit.Visible = false;
            }

            if (cap2.CodeDefaults.Count > 0)
            {
                code2TextEdit.DataBindings.Clear();
                code2TextEdit.Visible = false;
                codeDefaultsBindingSource1.DataSource = cap2.CodeDefaults;
            }
            else
            {
                code2LookUpEdit.DataBindings.Clear();
                code2LookUpEdit.Visible = false;
            }

            if (cap3.CodeDefaults.Count > 0)
            {
                code3TextEdit.DataBindings.Clear();
                code3TextEdit.Visible = false;
                codeDefaultsBindingSource2.DataSource = cap3.CodeDefaults;
            }
            else
            {
                code3LookUpEdit.DataBindings.Clear();
                code3LookUpEdit.Visible = false;
            }

            // Labels 1 to 3 are handed to oTool.UpdateLabel with the form name. These are the
            // labels for the three code fields handled above.
            var lbls = new List<LabelControl>();
            lbls.Add(this.labelControl1);
            lbls.Add(this.labelControl2);
            lbls.Add(this.labelControl3);
            oTool.UpdateLabel(lbls, formName);


            // ShowDialog blocks until the form closes, so Show returns only after the user
            // finishes.
            this.ShowDialog();
        }

        /// <summary>
        /// Every property change sets State to Modified, replacing whatever state oDo held after
        /// loading.
        /// </summary>
        void oEb_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            oDo.State = State.Modified;
        }
    }
}
