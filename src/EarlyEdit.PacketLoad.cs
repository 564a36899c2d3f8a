/*
 * Prepares and opens this modal editor for an early-booking packet, used both for purchase and
 * sale packets. The Show method first fills the option groups with translated items and sets
 * captions from the form type. It then builds the bound Packet in one of three ways: a copy of an
 * existing packet, a fresh packet seeded from a contract, or a loaded packet for editing or
 * viewing. The shared fields oEb (the edited packet), OrjEb (its counterpart), usedOperator and
 * usedContractBoard are filled along the way. After that it hooks change tracking, binds the form,
 * sets up the code fields and blocks in ShowDialog.
 */
#region Using directives

using DevExpress.XtraEditors;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using BelteTix.Properties;

#endregion

namespace BelteTix
{
    public partial class EarlyEdit : XtraForm
    {
        /// <summary>
        /// iIslem picks the mode, and recId is the packet to copy (new mode) or to load (other
        /// modes). A formtype of 0 means the purchase side. contractId, when above zero, seeds
        /// markets, operators, rooms and board ids from that contract. The method returns only
        /// after the dialog closes.
        /// </summary>
        public void Show(islemTipi iIslem, int recId, int hotelID, short formtype, int contractId)
        {
            // islem is stored first because the branches below test it rather than the parameter.
            islem = iIslem;

            #region:Comboolari hazirla...
            // Each group is cleared before items are added, so a second call on the same form does
            // not duplicate the options. The item values are boxed bytes, so an edit value must be
            // a byte to select one.
            radioGroup5.Properties.Items.Clear();
            radioGroup5.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem() { Description = BelteTixMain.kelimeKontrol(this.Name, "Net"), Value = (byte)0 });
            radioGroup5.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem() { Description = BelteTixMain.kelimeKontrol(this.Name, "Bürüt"), Value = (byte)1 });

            radioGroup2.Properties.Items.Clear();
            // The values run opposite to the display order: the first item, Default, stores 1 and
            // the second, user selection, stores 0.
            radioGroup2.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem() { Description = BelteTixMain.kelimeKontrol(this.Name, "Default"), Value = (byte)1 });
            radioGroup2.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem() { Description = BelteTixMain.kelimeKontrol(this.Name, "Kullanıcı Seçimi"), Value = (byte)0 });

            radioGroup3.Properties.Items.Clear();
            // Here 0 applies to everyone, 1 to adults only and 2 to children only.
            radioGroup3.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem() { Description = BelteTixMain.kelimeKontrol(this.Name, "Tümüne uygulansın"), Value = (byte)0 });
            radioGroup3.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem() { Description = BelteTixMain.kelimeKontrol(this.Name, "Sadece Yetişkinlere uygulansın"), Value = (byte)1 });
            radioGroup3.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem() { Description = BelteTixMain.kelimeKontrol(this.Name, "Sadece Çocuklara uygulansın"), Value = (byte)2 });
            #endregion

            FrmType = formtype;

            // Only formtype 0 gets the purchase captions; every other value, not just 1, gets the
            // sale captions. The checkbox offers to create the opposite side on closing.
            this.Text = BelteTixMain.kelimeKontrol(this.Name, formtype == 0 ? "Early Alış" : "Early Satış");
            checkEdit1.Text = BelteTixMain.kelimeKontrol(this.Name, formtype == 0 ? "Kapanışta Satışı da Oluştur" : "Kapanışta Alışı da Oluştur");

            if (islem == islemTipi.Yeni)
            {
                // The board ids of the contract go into usedContractBoard only when the contract
                // returns at least one board cost row. Otherwise the field keeps whatever it held
                // before.
                if (contractId > 0)
                {
                    var bclist = BelteTixMain.rClient.GetBoardCostList(contractId);
                    if (bclist.Any()) this.usedContractBoard = bclist.Select(r => r.BoardId.Value).ToList();
                }

                // The button stays disabled for any new record and is enabled only in the
                // edit/view branch.
                barButtonItem3.Enabled = false;
                if (recId > 0) //Kopyalamasiy
                {
                    // This is the copy path. OrjEb holds the fetched source, and oEb is built from
                    // it by DataContractSerialization. The key and audit fields are then reset so
                    // the packet saves as a new record under the given contract.
                    OrjEb = BelteTixMain.rClient.GetPacket(recId);

                    oEb = BelteTixMain.DataContractSerialization<Packet>(OrjEb);
                    oEb.RecId = 0;
                    oEb.State = State.New;
                    oEb.ContractId = contractId;
                    oEb.RecordDate = DateTime.Now;
                    oEb.RecordUser = BelteTixMain.bizimUser.UserCode;
                    oEb.UpdateDate = null;
                    oEb.UpdateUser = null;
                    // Every child collection is emptied. Below, only operator exclusions,
                    // operators, operator groups, markets and room types are rebuilt from the
                    // source. Children, days, free days, orders, combinations, SPO rooms, operator
                    // lists, board costs, cancel operators and integration status start empty.
                    oEb.PacketChilds = new List<PacketChild>();
                    oEb.PacketDays = new List<PacketDay>();
                    oEb.PacketFreeDays = new List<PacketFreeDay>();
                    oEb.PacketMarkets = new List<PacketMarket>();
                    oEb.PacketOperatorGroups = new List<PacketOperatorGroup>();
                    oEb.PacketOperators = new List<PacketOperator>();
                    oEb.PacketsOrders = new List<PacketsOrder>();
                    oEb.PacketsCombinations = new List<PacketsCombination>();
                    oEb.PacketSpoRoomTypes = new List<PacketSpoRoomType>();
                    oEb.PacketRoomTypes = new List<PacketRoomType>();
                    oEb.PacketOperatorLists = new List<PacketOperatorList>();
                    oEb.PackettOperatorDifs = new List<PackettOperatorDif>();
                    oEb.PacketBoardCosts = new List<PacketBoardCost>();
                    oEb.PacketCancelOperators = new List<PacketCancelOperator>();
                    oEb.PacketIntegrationStatus = new List<PacketIntegrationStatu>();
                    oEb.PacketBoardCosts = new List<PacketBoardCost>();

                    //Alış'tan Early Satış açılıyor...
                    if (formtype == (short)1 && OrjEb.BuySale == 0)
                    {
                        // A sale packet opened from a purchase packet (source BuySale 0) keeps a
                        // link back to that purchase through its id.
                        oEb.BuyPacktetId = recId;
                    }
                    oEb.GroupRemark = OrjEb.GroupRemark;
                    oEb.OperatorRemark = OrjEb.OperatorRemark;
                    // Each copied child row keeps only its foreign id and gets RecId 0, State New
                    // and a back-reference to the new packet. The same rule holds for the loops
                    // below.
                    foreach (var odif in OrjEb.PackettOperatorDifs)
                    {
                        PackettOperatorDif yni = new PackettOperatorDif();
                        yni.RecId = 0;
                        yni.State = State.New;
                        yni.OperatorId = odif.OperatorId;
                        yni.Packet = oEb;

                        oEb.PackettOperatorDifs.Add(yni);
                    }

                    foreach (var op in OrjEb.PacketOperators)
                    {
                        PacketOperator yni = new PacketOperator();
                        yni.RecId = 0;
                        yni.State = State.New;
                        yni.OperatorId = op.OperatorId;
                        yni.Packet = oEb;

                        oEb.PacketOperators.Add(yni);
                    }

                    foreach (var gop in OrjEb.PacketOperatorGroups)
                    {
                        PacketOperatorGroup ynigrp = new PacketOperatorGroup();
                        ynigrp.RecId = 0;
                        ynigrp.State = State.New;
                        ynigrp.OperatorGroupId = gop.OperatorGroupId;
                        ynigrp.Packet = oEb;

                        oEb.PacketOperatorGroups.Add(ynigrp);
                    }

                    foreach (var marx in OrjEb.PacketMarkets)
                    {
                        PacketMarket yenmarket = new PacketMarket();
                        yenmarket.RecId = 0;
                        yenmarket.State = State.New;
                        // The Market navigation is cleared so that only MarketId travels with the
                        // new row.
                        yenmarket.Market = null;
                        yenmarket.MarketId = marx.MarketId;
                        yenmarket.Packet = oEb;

                        oEb.PacketMarkets.Add(yenmarket);
                    }

                    foreach (var ro in OrjEb.PacketRoomTypes)
                    {
                        PacketRoomType pr = new PacketRoomType();
                        pr.HotelRoomTypeId = ro.HotelRoomTypeId;
                        pr.State = State.New;
                        pr.RecId = 0;
                        // Room types differ from the other copies: the Packet reference is
                        // cleared, and PacketId takes oEb.RecId, which is already 0 from the reset
                        // above.
                        pr.Packet = null;
                        pr.PacketId = oEb.RecId;

                        oEb.PacketRoomTypes.Add(pr);
                    }

                    // The fixed far-future end and far-past begin dates built here are open-range
                    // markers. Turning them into null makes the editors show an empty range. A
                    // packet whose stay end equals that end marker thus reaches the form with no
                    // end date.
                    if (oEb.StayDateEnd != null && (oEb.StayDateEnd == new DateTime(2099, 12, 31) || oEb.StayDateEnd == null)) oEb.StayDateEnd = null;
                    if (oEb.StayDateBegin != null && (oEb.StayDateBegin == new DateTime(1900, 1, 1) || oEb.StayDateBegin == null)) oEb.StayDateBegin = null;
                    if (oEb.CheckinDateEnd != null && (oEb.CheckinDateEnd == new DateTime(2099, 12, 31) || oEb.CheckinDateEnd == null)) oEb.CheckinDateEnd = null;
                    if (oEb.CheckinDateBegin != null && (oEb.CheckinDateBegin == new DateTime(1900, 1, 1) || oEb.CheckinDateBegin == null)) oEb.CheckinDateBegin = null;
                    if (oEb.SalesDateEnd != null && (oEb.SalesDateEnd == new DateTime(2099, 12, 31) || oEb.SalesDateEnd == null)) oEb.SalesDateEnd = null;
                    if (oEb.SalesDateBegin != null && (oEb.SalesDateBegin == new DateTime(1900, 1, 1) || oEb.SalesDateBegin == null)) oEb.SalesDateBegin = null;
                    if (oEb.MaxCheckOutDate != null && (oEb.MaxCheckOutDate == new DateTime(2099, 12, 31) || oEb.MaxCheckOutDate == null)) oEb.MaxCheckOutDate = null;

                    // The board setup uses the hotelID parameter here, not the HotelId value
                    // copied from the source packet.
                    PansiyonBilgisi(hotelID, (byte)formtype);
                }
                else //Basit Yeni Fiyat
                {
                    // This is the plain new-packet path. Only the collections assigned below are
                    // created here; the others keep whatever Packet itself gives them.
                    oEb = new Packet();
                    oEb.PacketOperatorLists = new List<PacketOperatorList>();
                    oEb.PacketMarkets = new List<PacketMarket>();
                    oEb.HotelId = hotelID;
                    oEb.PacketRoomTypes = new List<PacketRoomType>();
                    oEb.PacketBoardCosts = new List<PacketBoardCost>();
                    oEb.PacketOperatorGroups = new List<PacketOperatorGroup>();
                    oEb.PacketOperators = new List<PacketOperator>();
                    oEb.PackettOperatorDifs = new List<PackettOperatorDif>();
                    oEb.PacketCancelOperators = new List<PacketCancelOperator>();
                    // The web flag follows the global parameter, and a null parameter gives false.
                    oEb.IsApplyForWeb = BelteTixMain.SednaParamater.UseDefaultSelectionForWeb.GetValueOrDefault();

                    // Only the date part is kept, so SaveDate carries no time of day.
                    oEb.SaveDate = DateTime.Now.Date;

                    oEb.StayDaysBegin = 0;
                    oEb.StayDaysEnd = 0;
                    oEb.GrossTotal = 0;
                    // QuotaType, Selected and PacketStyle start at 1, and every other numeric
                    // default here starts at 0.
                    oEb.QuotaType = 1;
                    oEb.AdultAge = 0;
                    oEb.Amount = 0;
                    oEb.PacketPercent = 0;
                    oEb.PayPercent = 0;
                    oEb.Selected = 1;
                    oEb.CalcStyle = 0;
                    oEb.WithChild = 0;
                    oEb.WithContract = 0;
                    oEb.BoardSelect = 0;
                    oEb.ContractId = contractId;
                    oEb.PacketStyle = (byte)1;
                    oEb.OptionDay = 0;
                    // The first entry of yetki, if any, becomes the packet's authority; with an
                    // empty list Authority is left unset.
                    if (yetki.Count > 0) oEb.Authority = yetki[0].RecId;
                    // While the save date is null, its editor shows today's date as placeholder
                    // text.
                    dtSave.Properties.NullText = DateTime.Now.ToShortDateString();
                    clPayAmount.Value = 0;
                    calcEdit1.Value = 0;
                    calcEdit2.Value = 0;
                    //Kontrağı referans aliyor..
                    if (contractId > 0)
                    {
                        //Kontrag Marketleri...
                        var ConMarketList = BelteTixMain.rClient.GetContractMarketList(contractId);
                        // Contract markets, operator groups, operators and exclusions are each
                        // copied as new rows that carry only the foreign id and point back to oEb.
                        foreach (var market in ConMarketList)
                        {
                            PacketMarket yenmarket = new PacketMarket();
                            yenmarket.RecId = 0;
                            yenmarket.State = State.New;
                            yenmarket.Market = null;
                            yenmarket.MarketId = market.MarketId;
                            yenmarket.Packet = oEb;

                            oEb.PacketMarkets.Add(yenmarket);
                        }
                        //Kontrağın Group Bilgileri...
                        var ConOpGrpList = BelteTixMain.rClient.GetContractOpGroup(contractId);
                        foreach (var gop in ConOpGrpList)
                        {
                            PacketOperatorGroup ynigrp = new PacketOperatorGroup();
                            ynigrp.RecId = 0;
                            ynigrp.State = State.New;
                            ynigrp.OperatorGroupId = gop.OperatorGroupId;
                            ynigrp.Packet = oEb;

                            oEb.PacketOperatorGroups.Add(ynigrp);
                        }

                        //Kontrağın operator Listesi
                        var ConOpList = BelteTixMain.rClient.GetContractOperators(contractId);
                        foreach (var op in ConOpList)
                        {
                            PacketOperator yeni = new PacketOperator();
                            yeni.RecId = 0;
                            yeni.State = State.New;
                            yeni.OperatorId = op.OperatorId;
                            yeni.Packet = oEb;

                            oEb.PacketOperators.Add(yeni);
                        }

                        //Kontrağın Hariç tutulan Listesi
                        var ConOpDifList = BelteTixMain.rClient.GetContractOperatorDif(contractId);
                        foreach (var odif in ConOpDifList)
                        {
                            PackettOperatorDif yni = new PackettOperatorDif();
                            yni.RecId = 0;
                            yni.State = State.New;
                            yni.OperatorId = odif.OperatorId;
                            yni.Packet = oEb;

                            oEb.PackettOperatorDifs.Add(yni);
                        }
                        //Kontrağı anamalzeme odaları....
                        var ConRmList = BelteTixMain.rClient.GetContractRoomInfo(contractId);
                        // Grouping by Code and HotelRoomTypeId collapses repeated contract rows,
                        // giving one packet room per distinct pair. For example, rows (A,5), (A,5)
                        // and (B,5) form two groups and so add two rows, both with room type 5.
                        var OdaList = ConRmList.GroupBy(rs => new { rs.Code, rs.HotelRoomTypeId }).Select(grup => new { Code = grup.Key.Code, HotelRoomTypeId = grup.Key.HotelRoomTypeId });
                        foreach (var oda in OdaList)
                        {
                            PacketRoomType rm = new PacketRoomType();
                            rm.HotelRoomTypeId = oda.HotelRoomTypeId;
                            // PacketId 0 matches the unsaved packet, and no Packet back-reference
                            // is set on these rooms.
                            rm.PacketId = 0;
                            rm.RecId = 0;
                            rm.State = State.New;

                            oEb.PacketRoomTypes.Add(rm);
                        }
                        // HotelId was set from hotelID above, so this passes the same hotel. On
                        // the fresh path, board info is loaded only when a contract is given.
                        int pnsID = oEb.HotelId.GetValueOrDefault(0);
                        this.PansiyonBilgisi(pnsID, (byte)formtype);
                    }
                }
            }

            else
            {
                #region:Duzenleme
                // This is the edit/view path. The packet is loaded with GetEbDiscount, and OrjEb
                // is built from it, the reverse of the copy path, so OrjEb holds the packet as
                // loaded.
                oEb = BelteTixMain.rClient.GetEbDiscount(recId);
                OrjEb = BelteTixMain.DataContractSerialization<Packet>(oEb);
                //Seçili Operatorler
                barButtonItem3.Enabled = true;

                // The loaded operator list entries are appended to oOperatorList, not replaced, so
                // any earlier contents remain.
                oOperatorList.AddRange(oEb.PacketOperatorLists);

                // The same open-range markers as on the copy path are turned into nulls for
                // display.
                if (oEb.StayDateEnd != null && (oEb.StayDateEnd == new DateTime(2099, 12, 31) || oEb.StayDateEnd == null)) oEb.StayDateEnd = null;
                if (oEb.StayDateBegin != null && (oEb.StayDateBegin == new DateTime(1900, 1, 1) || oEb.StayDateBegin == null)) oEb.StayDateBegin = null;
                if (oEb.CheckinDateEnd != null && (oEb.CheckinDateEnd == new DateTime(2099, 12, 31) || oEb.CheckinDateEnd == null)) oEb.CheckinDateEnd = null;
                if (oEb.CheckinDateBegin != null && (oEb.CheckinDateBegin == new DateTime(1900, 1, 1) || oEb.CheckinDateBegin == null)) oEb.CheckinDateBegin = null;
                if (oEb.SalesDateEnd != null && (oEb.SalesDateEnd == new DateTime(2099, 12, 31) || oEb.SalesDateEnd == null)) oEb.SalesDateEnd = null;
                if (oEb.SalesDateBegin != null && (oEb.SalesDateBegin == new DateTime(1900, 1, 1) || oEb.SalesDateBegin == null)) oEb.SalesDateBegin = null;
                if (oEb.MaxCheckOutDate != null && (oEb.MaxCheckOutDate == new DateTime(2099, 12, 31) || oEb.MaxCheckOutDate == null)) oEb.MaxCheckOutDate = null;

                // The create-opposite-side option is offered only for new packets.
                checkEdit1.Enabled = false;

                foreach (var it in oEb.PacketOperatorLists)
                {
                    // Each selected operator is looked up by RecId in the global operator list.
                    // Entries with no match are skipped, so usedOperator can hold fewer rows than
                    // PacketOperatorLists. A null group or market becomes 0.
                    var opItem = BelteTixMain.operatorList.Where(r => r.RecId == it.OperatorId).FirstOrDefault();


                    if (opItem != null)
                    {
                        usedOperator.Add(new OperatorView() { RecId = opItem.RecId, Code = opItem.OperatorCode, GroupId = opItem.OperatorGroupId.GetValueOrDefault(), MarketId = opItem.MarketId.GetValueOrDefault() });
                    }
                }
                SpoOperatorSource.DataSource = usedOperator;

                // Board info is loaded only for packets tied to a contract, and it reads
                // HotelId.Value, which expects the packet to carry a hotel.
                if (oEb.ContractId > 0)
                {
                    PansiyonBilgisi(oEb.HotelId.Value, (byte)formtype);
                }
                #endregion
            }
            // The handler is attached only after all the setup above, so those assignments do not
            // change State. Any later property change goes through the handler.
            oEb.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(oEb_PropertyChanged);
            // Binding happens after the packet is complete, so the editors read its final values.
            ebBindingSource.DataSource = oEb;
            #region:Comboları doldur
            // Room data is loaded for the packet's hotel, or for hotel 0 when HotelId is null.
            OdaBilgisi(oEb.HotelId.GetValueOrDefault(0));
            #endregion

            // In view mode the whole form becomes read-only and barButtonItem1 is disabled.
            if (iIslem == islemTipi.Izleme)
            {
                this.readOnlyYap();
                barButtonItem1.Enabled = false;
            }

            // The caption entry for each of Code1 to Code3 on this form is taken from the global
            // list. Each entry is dereferenced below, so all three must exist for formName.
            var codec1 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code1" && cl.TableName == formName).FirstOrDefault();
            var codec2 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code2" && cl.TableName == formName).FirstOrDefault();
            var codec3 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code3" && cl.TableName == formName).FirstOrDefault();

            // When a code has preset values, the free-text editor is unbound and hidden and the
            // lookup lists the presets; otherwise the lookup is unbound and hidden. Clearing the
            // bindings of the hidden editor stops it from also writing the same field. The same
            // applies to Code2 and Code3.
            if (codec1.CodeDefaults.Count > 0)
            {
                code1TextEdit.DataBindings.Clear();
                code1TextEdit.Visible = false;
                codeDefaultsBindingSource.DataSource = codec1.CodeDefaults;
            }
            else
            {
                code1LookUpEdit.DataBindings.Clear();
                code1LookUpEdit.Visible = false;
            }

            if (codec2.CodeDefaults.Count > 0)
            {
                code2TextEdit.DataBindings.Clear();
                code2TextEdit.Visible = false;
                codeDefaultsBindingSource1.DataSource = codec2.CodeDefaults;
            }
            else
            {
                code2LookUpEdit.DataBindings.Clear();
                code2LookUpEdit.Visible = false;
            }

            if (codec3.CodeDefaults.Count > 0)
            {
                code3TextEdit.DataBindings.Clear();
                code3TextEdit.Visible = false;
                codeDefaultsBindingSource2.DataSource = codec3.CodeDefaults;
            }
            else
            {
                code3LookUpEdit.DataBindings.Clear();
                code3LookUpEdit.Visible = false;
            }

            // The three labels receive their captions from oTool for this form name.
            var list = new List<LabelControl>();
            list.Add(labelControl1);
            list.Add(labelControl2);
            list.Add(labelControl3);
            oTool.UpdateLabel(list, formName);

            // The dialog is modal, so Show returns only after the user closes the form.
            this.ShowDialog();
        }

        /// <summary>
        /// Sets State to Update on every property change of the packet, whatever its state was
        /// before, so the save step receives the packet marked as updated.
        /// </summary>
        private void oEb_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            oEb.State = State.Update;
        }
    }
}
