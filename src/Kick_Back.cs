/*
 * Prepares and opens the kick back edit dialog for a Packet record in one of three ways: a blank
 * new record seeded from a contract, a new record copied from an existing packet, or an existing
 * record loaded for editing or viewing. Show fills oKb (and OrjKB where a source packet is
 * loaded), turns the 2099-12-31 and 1900-01-01 date bounds into null, binds oKb to
 * kbBindingSource, then adapts the extra code fields and labels to formName before blocking in
 * ShowDialog. oKb_PropertyChanged marks the bound record Changed. It is attached only after setup,
 * so the initial assignments do not trigger it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;

// ReSharper disable InconsistentNaming
// ReSharper disable LocalizableElement

namespace BelteTix
{
    public partial class KıckBackEdit : XtraForm
    {
        /// <summary>
        /// formtype 0 selects the purchase captions, and any other value selects the sale captions.
        /// The copy branch, however, tests for exactly 1 when linking BuyPacktetId. recId is read
        /// as the source packet when iIslem is Yeni, and as the record to load in every other mode.
        /// </summary>
        public void Show(islemTipi iIslem, int recId, int hotelId, short formtype, int contractId)
        {
            islem = iIslem;
            // Fixed remark choices with RecId 12 to 18 become the data source of bindingSource1 in
            // every mode, before any record is loaded.
            var rs = new List<ContractRemarkId>();
            rs.Add(new ContractRemarkId {RecId = 12, Remark = "Katalog katkı payı"});
            rs.Add(new ContractRemarkId {RecId = 13, Remark = "Reklam katkı payı"});
            rs.Add(new ContractRemarkId {RecId = 14, Remark = "Operasyon katkı payı"});
            rs.Add(new ContractRemarkId {RecId = 15, Remark = "Özel oda katkı payı"});
            rs.Add(new ContractRemarkId {RecId = 16, Remark = "Kick Back"});
            rs.Add(new ContractRemarkId {RecId = 17, Remark = "Marketing Katkı Payı"});
            rs.Add(new ContractRemarkId {RecId = 18, Remark = "Rehberlik Katkı Payı"});
            bindingSource1.DataSource = rs;
            

            FrmType = formtype;
            Text = formtype == 0 ? "Kick back Alış" : "Kick back Satış";
            checkEdit1.Text = formtype == 0 ? "Kapanışta Satışı da Oluştur" : "Kapanışta Alışı da Oluştur";
            if (islem == islemTipi.Yeni)
            {
                if (contractId > 0)
                {
                    // usedContractBoard is set only when the contract has board costs; otherwise
                    // it keeps its prior value. Each BoardId must have a value, because
                    // Nullable.Value throws InvalidOperationException on null.
                    var bcost = BelteTixMain.rClient.GetBoardCostList(contractId);
                    if (bcost.Any())
                        usedContractBoard = bcost.Select(r => r.BoardId.Value).ToList();
                }

                // A new record starts with barButtonItem3 disabled. The edit and view branch
                // enables it again.
                barButtonItem3.Enabled = false;
                if (recId > 0)
                {
                    // Copy mode: OrjKB keeps the loaded source, and oKb is reset to an unsaved
                    // record (RecId 0, State Added, current user and time, no update stamp). Every
                    // child collection is replaced by an empty list. Only operator difs,
                    // operators, operator groups, markets and room types are rebuilt below, so
                    // days, children, board costs, orders and the other collections start empty.
                    OrjKB = BelteTixMain.rClient.GetPacket(recId);
                    oKb = BelteTixMain.DataContractSerialization(OrjKB);
                    oKb.RecId = 0;
                    oKb.State = State.Added;
                    oKb.RecordDate = DateTime.Now;
                    oKb.RecordUser = BelteTixMain.bizimUser.UserCode;
                    oKb.UpdateDate = null;
                    oKb.UpdateUser = null;
                    oKb.PacketChilds = new List<PacketChild>();
                    oKb.PacketDays = new List<PacketDay>();
                    oKb.PacketFreeDays = new List<PacketFreeDay>();
                    oKb.PacketMarkets = new List<PacketMarket>();
                    oKb.PacketOperatorGroups = new List<PacketOperatorGroup>();
                    oKb.PacketOperators = new List<PacketOperator>();
                    oKb.PacketsOrders = new List<PacketsOrder>();
                    oKb.PacketsCombinations = new List<PacketsCombination>();
                    oKb.PacketSpoRoomTypes = new List<PacketSpoRoomType>();
                    oKb.PacketRoomTypes = new List<PacketRoomType>();
                    oKb.PacketOperatorLists = new List<PacketOperatorList>();
                    oKb.PacketSpecialOrders = new List<PacketSpecialOrder>();
                    oKb.PackettOperatorDifs = new List<PackettOperatorDif>();
                    oKb.PacketBoardCosts = new List<PacketBoardCost>();
                    oKb.PacketCancelOperators = new List<PacketCancelOperator>();
                    oKb.PacketIntegrationStatus = new List<PacketIntegrationStatu>();
                    oKb.ContractId = contractId;
                    oKb.ContractId = contractId;

                    // When a sale form is built from a source whose BuySale is 0, the source id is
                    // stored in BuyPacktetId. Any other combination leaves that field as it came
                    // from the source.
                    if (formtype == 1 && oKb.BuySale == 0)
                    {
                        oKb.BuyPacktetId = recId;
                    }

                    oKb.GroupRemark = OrjKB.GroupRemark;
                    oKb.OperatorRemark = OrjKB.OperatorRemark;


                    // Each copied child carries only its key id over from the source, with RecId 0
                    // and State Added, and points back to the new oKb.
                    foreach (var orjitem in OrjKB.PackettOperatorDifs)
                    {
                        var olusturulanitem = new PackettOperatorDif();
                        olusturulanitem.RecId = 0;
                        olusturulanitem.State = State.Added;
                        olusturulanitem.OperatorId = orjitem.OperatorId;
                        olusturulanitem.Packet = oKb;
                        oKb.PackettOperatorDifs.Add(olusturulanitem);
                    }

                    foreach (var orjitem in OrjKB.PacketOperators)
                    {
                        var olusturulanitem = new PacketOperator();
                        olusturulanitem.RecId = 0;
                        olusturulanitem.State = State.Added;
                        olusturulanitem.OperatorId = orjitem.OperatorId;
                        olusturulanitem.Packet = oKb;
                        oKb.PacketOperators.Add(olusturulanitem);
                    }

                    foreach (var orjitem in OrjKB.PacketOperatorGroups)
                    {
                        var olusturulanitem = new PacketOperatorGroup();
                        olusturulanitem.RecId = 0;
                        olusturulanitem.State = State.Added;
                        olusturulanitem.OperatorGroupId = orjitem.OperatorGroupId;
                        olusturulanitem.Packet = oKb;
                        oKb.PacketOperatorGroups.Add(olusturulanitem);
                    }

                    foreach (var orjitem in OrjKB.PacketMarkets)
                    {
                        var olusturulanitem = new PacketMarket();
                        olusturulanitem.RecId = 0;
                        olusturulanitem.State = State.Added;
                        // Only MarketId is copied. The Market navigation is left null.
                        olusturulanitem.Market = null;
                        olusturulanitem.MarketId = orjitem.MarketId;
                        olusturulanitem.Packet = oKb;
                        oKb.PacketMarkets.Add(olusturulanitem);
                    }

                    // Unlike the other copied children, room types set Packet to null and set
                    // PacketId to oKb.RecId, which is already 0 at this point because of the reset
                    // above.
                    foreach (var orjitem in OrjKB.PacketRoomTypes)
                    {
                        var olusturulanitem = new PacketRoomType();
                        olusturulanitem.HotelRoomTypeId = orjitem.HotelRoomTypeId;
                        olusturulanitem.State = State.Added;
                        olusturulanitem.RecId = 0;
                        olusturulanitem.Packet = null;
                        olusturulanitem.PacketId = oKb.RecId;
                        oKb.PacketRoomTypes.Add(olusturulanitem);
                    }

                    // An end date of 2099-12-31 or a begin date of 1900-01-01 is cleared to null
                    // before binding, so the editor shows it empty. Any other date, including
                    // other far-off values, is kept.
                    if (oKb.StayDateEnd == new DateTime(2099, 12, 31)) oKb.StayDateEnd = null;
                    if (oKb.StayDateBegin == new DateTime(1900, 1, 1)) oKb.StayDateBegin = null;
                    if (oKb.CheckinDateEnd == new DateTime(2099, 12, 31)) oKb.CheckinDateEnd = null;
                    if (oKb.CheckinDateBegin == new DateTime(1900, 1, 1)) oKb.CheckinDateBegin = null;
                    if (oKb.SalesDateEnd == new DateTime(2099, 12, 31)) oKb.SalesDateEnd = null;
                    if (oKb.SalesDateBegin == new DateTime(1900, 1, 1)) oKb.SalesDateBegin = null;
                    if (oKb.MaxCheckOutDate == new DateTime(2099, 12, 31)) oKb.MaxCheckOutDate = null;

                    // PansiyonBilgisi receives 0 when the copied packet has no HotelId.
                    PansiyonBilgisi(oKb.HotelId ?? 0, (byte) formtype);
                }
                else
                {
                    // Blank new record: the defaults are set here, before the PropertyChanged
                    // handler is attached, so none of them changes State.
                    oKb = new Packet();
                    oKb.PacketMarkets = new List<PacketMarket>();
                    oKb.PacketOperatorLists = new List<PacketOperatorList>();
                    oKb.PacketRoomTypes = new List<PacketRoomType>();
                    oKb.PackettOperatorDifs = new List<PackettOperatorDif>();
                    oKb.SaveDate = DateTime.Now.Date;
                    oKb.PacketOperatorGroups = new List<PacketOperatorGroup>();
                    oKb.PacketOperators = new List<PacketOperator>();
                    oKb.PacketBoardCosts = new List<PacketBoardCost>();
                    // IsApplyForWeb falls back to false when the parameter is not set.
                    oKb.IsApplyForWeb = BelteTixMain.RenlatorParamater.UseDefaultSelectionForWeb ?? false;
                    oKb.GrossTotal = 0;
                    oKb.QuotaType = 1;
                    oKb.HotelId = hotelId;
                    oKb.AdultAge = 0;
                    oKb.PacketPercent = 0;
                    oKb.Amount = 0;
                    oKb.BoardSelect = 0;
                    oKb.StayDaysBegin = 0;
                    oKb.StayDaysEnd = 0;
                    oKb.Selected = 1;
                    oKb.CalcStyle = 0;
                    oKb.WithChild = 0;
                    oKb.PacketStyle = 12;
                    oKb.ContractId = contractId;
                    oKb.WithContract = 0;
                    calcEdit1.Value = 0;
                    calcEdit2.Value = 0;
                    oKb.OptionDay = 0;
                    // Authority is taken from the first yetki entry only when the list is not
                    // empty; otherwise it stays unset.
                    if (yetki.Count > 0) oKb.Authority = yetki[0].RecId;
                    // With no date entered, dateEdit8 displays today's date as its null text.
                    dateEdit8.Properties.NullText = DateTime.Now.ToShortDateString();

                    // All contract-based seeding, including the PansiyonBilgisi call, happens only
                    // when contractId is positive. With no contract, the collections stay empty.
                    if (contractId > 0)
                    {
                        var cMarket = BelteTixMain.rClient.GetContractMarketList(contractId);
                        foreach (var orjitem in cMarket)
                        {
                            var olusturulanitem = new PacketMarket();
                            olusturulanitem.RecId = 0;
                            olusturulanitem.State = State.Added;
                            olusturulanitem.Market = null;
                            olusturulanitem.MarketId = orjitem.MarketId;
                            olusturulanitem.Packet = oKb;
                            oKb.PacketMarkets.Add(olusturulanitem);
                        }

                        var cOperGrop = BelteTixMain.rClient.GetContractOpGroup(contractId);
                        foreach (var orjitem in cOperGrop)
                        {
                            var olusturulanitem = new PacketOperatorGroup();
                            olusturulanitem.RecId = 0;
                            olusturulanitem.State = State.Added;
                            olusturulanitem.OperatorGroupId = orjitem.OperatorGroupId;
                            olusturulanitem.Packet = oKb;
                            oKb.PacketOperatorGroups.Add(olusturulanitem);
                        }

                        var cOpers = BelteTixMain.rClient.GetContractOperators(contractId);
                        foreach (var orjitem in cOpers)
                        {
                            var olusturulanitem = new PacketOperator();
                            olusturulanitem.RecId = 0;
                            olusturulanitem.State = State.Added;
                            olusturulanitem.OperatorId = orjitem.OperatorId;
                            olusturulanitem.Packet = oKb;
                            oKb.PacketOperators.Add(olusturulanitem);
                        }

                        var cOperDif = BelteTixMain.rClient.GetContractOperatorDif(contractId);
                        foreach (var orjitem in cOperDif)
                        {
                            var olusturulanitem = new PackettOperatorDif();
                            olusturulanitem.RecId = 0;
                            olusturulanitem.State = State.Added;
                            olusturulanitem.OperatorId = orjitem.OperatorId;
                            olusturulanitem.Packet = oKb;
                            oKb.PackettOperatorDifs.Add(olusturulanitem);
                        }

                        var cRoomInf = BelteTixMain.rClient.GetContractRoomInfo(contractId);

                        // Room info rows are grouped by the pair of Code and HotelRoomTypeId, and
                        // each distinct pair adds one PacketRoomType. For example, rows (A,5),
                        // (A,5) and (B,5) give two entries, both with HotelRoomTypeId 5.
                        var distR = from ri in cRoomInf
                            group ri by new {ri.Code, ri.HotelRoomTypeId}
                            into grup
                            select new
                            {
                                FirstName = grup.Key.Code,
                                FirstHotelRoomTypeId = grup.Key.HotelRoomTypeId
                            };
                        foreach (var item in distR)
                        {
                            var ort = new PacketRoomType();
                            ort.HotelRoomTypeId = item.FirstHotelRoomTypeId;
                            ort.PacketId = 0;
                            ort.RecId = 0;
                            ort.State = State.Added;
                            oKb.PacketRoomTypes.Add(ort);
                        }

                        PansiyonBilgisi(oKb.HotelId ?? 0, (byte) formtype);
                    }
                }
            }
            else
            {
                // Edit and view modes: OrjKB receives DataContractSerialization(oKb) before the
                // dates below are cleared, so it is built from the stored values. checkEdit1 is
                // disabled in these modes.
                oKb = BelteTixMain.rClient.GetEbDiscount(recId);
                OrjKB = BelteTixMain.DataContractSerialization(oKb);
                checkEdit1.Enabled = false;
                // The loaded operator list entries are appended to oOperatorList, and any entries
                // already in it are kept.
                oOperatorList.AddRange(oKb.PacketOperatorLists);
                barButtonItem3.Enabled = true;

                if (oKb.StayDateEnd == new DateTime(2099, 12, 31)) oKb.StayDateEnd = null;
                if (oKb.StayDateBegin == new DateTime(1900, 1, 1)) oKb.StayDateBegin = null;
                if (oKb.CheckinDateEnd == new DateTime(2099, 12, 31)) oKb.CheckinDateEnd = null;
                if (oKb.CheckinDateBegin == new DateTime(1900, 1, 1)) oKb.CheckinDateBegin = null;
                if (oKb.SalesDateEnd == new DateTime(2099, 12, 31)) oKb.SalesDateEnd = null;
                if (oKb.SalesDateBegin == new DateTime(1900, 1, 1)) oKb.SalesDateBegin = null;
                if (oKb.MaxCheckOutDate == new DateTime(2099, 12, 31)) oKb.MaxCheckOutDate = null;

                // Operators that are not found in BelteTixMain.operatorList are skipped and do not
                // appear in the operator list.
                foreach (var item in oKb.PacketOperatorLists)
                {
                    var bul =
                        BelteTixMain.operatorList.Where(r => r.RecId == item.OperatorId).FirstOrDefault();
                    if (bul != null)
                    {
                        // A missing OperatorGroupId or MarketId on the matched operator is shown
                        // as 0.
                        usedOperator.Add(new OperatorView
                        {
                            RecId = bul.RecId,
                            Code = bul.OperatorCode,
                            GroupId = bul.OperatorGroupId ?? 0,
                            MarketId = bul.MarketId ?? 0
                        });
                    }
                }

                SpoOperatorSource.DataSource = usedOperator;
                // In edit mode PansiyonBilgisi is called only for records tied to a contract, and
                // it uses the hotelId argument rather than oKb.HotelId.
                if (oKb.ContractId > 0)
                    PansiyonBilgisi(hotelId, (byte) formtype);
            }

            // Attached after every programmatic assignment above, so only later changes (user
            // edits through the binding) mark the record Changed.
            oKb.PropertyChanged += oKb_PropertyChanged;
            kbBindingSource.DataSource = oKb;
            // OdaBilgisi runs in every mode, and receives 0 when HotelId is null.
            OdaBilgisi(oKb.HotelId ?? 0);

            // View mode makes the form read-only and disables barButtonItem1.
            if (iIslem == islemTipi.Izleme)
            {
                this.readOnlyYap();

                barButtonItem1.Enabled = false;
            }

            #region Ödeme yönetimindeki ekstradan tanımlanan alanlar ilgili forma yerleştirilir.

            // Each CodeN caption entry is looked up by CodeName and by this form's formName, and
            // the first match is used.
            var _Code1 =
                BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code1" && cl.TableName == formName)
                    .FirstOrDefault();
            var _Code2 =
                BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code2" && cl.TableName == formName)
                    .FirstOrDefault();
            var _Code3 =
                BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code3" && cl.TableName == formName)
                    .FirstOrDefault();

            // When a code has predefined values, the lookup editor is shown and the free-text
            // editor is hidden. Otherwise the lookup is hidden. Clearing the hidden editor's
            // DataBindings leaves only the visible editor bound to the field.
            if (_Code1.CodeDefaults.Count > 0)
            {
                code1TextEdit.DataBindings.Clear();
                code1TextEdit.Visible = false;
                codeDefaultsBindingSource.DataSource = _Code1.CodeDefaults;
            }
            else
            {
                code1LookUpEdit.DataBindings.Clear();
                code1LookUpEdit.Visible = false;
            }

            if (_Code2.CodeDefaults.Count > 0)
            {
                code2TextEdit.DataBindings.Clear();
                code2TextEdit.Visible = false;
                codeDefaultsBindingSource1.DataSource = _Code2.CodeDefaults;
            }
            else
            {
                code2LookUpEdit.DataBindings.Clear();
                code2LookUpEdit.Visible = false;
            }

            if (_Code3.CodeDefaults.Count > 0)
            {
                code3TextEdit.DataBindings.Clear();
                code3TextEdit.Visible = false;
                codeDefaultsBindingSource2.DataSource = _Code3.CodeDefaults;
            }
            else
            {
                code3LookUpEdit.DataBindings.Clear();
                code3LookUpEdit.Visible = false;
            }

            var controls = new List<LabelControl>();
            controls.Add(labelControl1);
            controls.Add(labelControl2);
            controls.Add(labelControl3);

            // The three labels are passed with formName to oTool.UpdateLabel.
            oTool.UpdateLabel(controls, formName);

            #endregion
            // The dialog is modal, so Show returns only after the form is closed.
            ShowDialog();
        }

        /// <summary>
        /// Every property change on oKb sets State to Changed, whatever property was changed and
        /// whatever State it held before.
        /// </summary>
        private void oKb_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            oKb.State = State.Changed;
        }
    }
}
