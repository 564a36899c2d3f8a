/*
 * Opens a packet ("Spo") record for entry, viewing or editing, and saves it back through the
 * remote client. Show builds or loads the Packet in oSpo and sets up the form's lists, tabs and
 * code editors. It then binds oSpo and attaches oSpo_PropertyChanged, so later edits mark the
 * packet Modified, and shows the form modally. The save handler detaches that handler while it
 * resets child states and calls UpdatePacket. It may then open the combination form and refreshes
 * the opening forms. Shown ticks the operator and market grids from the lists the packet holds.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using BelteTix.Framework;
using Renlator.Library;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class SpoEdit : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Sets the form up for mode iIslem and blocks in ShowDialog until the form closes. recId
        /// is read only outside Yeni mode, and contractId only in Yeni mode when it is above zero.
        /// buysale 0 gives the " Spo Alış" title and any other value gives " Spo Satış".
        /// </summary>
        public void Show(islemTipi iIslem, int recId, int hotelID, short buysale,int contractId)
        {

            BuySale = buysale;

            checkEdit1.Text = buysale == (short)0 ? "Kapanışta Satışı da Oluştur" : "Kapanışta Alışı da Oluştur";

            // The hotel is looked up in the cached hotel list; the next line appends the buy or
            // sale suffix to its name.
            this.Text = BelteTixMain.hotelList.Where(r => r.RecId == hotelID).FirstOrDefault().HotelName;
            this.Text = this.Text + (buysale == 0 ? " Spo Alış" : " Spo Satış");

            // The rounding choices get ids 0 to 3 in this order, and RoundSource offers them as
            // the choices. A new packet starts with RoundType 0, the first entry.
            List<ContractRemarkId> liste = new List<ContractRemarkId>();
            liste.Add(new ContractRemarkId { RecId = 0, Remark = BelteTixMain.kelimeKontrol(this.Name, "Yuvarlamasın", false) });
            liste.Add(new ContractRemarkId { RecId = 1, Remark = BelteTixMain.kelimeKontrol(this.Name, "Üste Yuvarlasın", false) });
            liste.Add(new ContractRemarkId { RecId = 2, Remark = BelteTixMain.kelimeKontrol(this.Name, "Alta Yuvarlasın", false) });
            liste.Add(new ContractRemarkId { RecId = 3, Remark = BelteTixMain.kelimeKontrol(this.Name, "0,5 Alt/Üst yuvarlasın", false) });

            RoundSource.DataSource = liste;

            islem = iIslem;
            if (islem == islemTipi.Yeni)
            {
                #region Yeni Spo Girişi

                // Board ids used by the contract are gathered here, before PansiyonBilgisi runs at
                // the end of this branch, so that those boards start out checked.
                if (contractId > 0)
                {
                    List < BoardCost > mybstCost = BelteTixMain.rClient.GetBoardCostList(contractId);//sözleşme ilişkileri BoardCost almadım. çünkü combi form sırasında onun üzerinde işlem yapmıyorum.
                    // usedContractBoard is assigned only when the contract returns at least one
                    // board cost; otherwise it keeps whatever it held before.
                    if (mybstCost.Any())
                        usedContractBoard = mybstCost.Select(r => r.BoardId.Value).ToList();
                }

                // Disabled for an unsaved packet and enabled when an existing one is loaded; Shown
                // may click it when ShowCombination is set.
                barButtonItem3.Enabled = false;
                // Every child collection starts as an empty list, so PansiyonBilgisi,
                // PrepareOperators and the copy loops below can enumerate them without null
                // checks.
                oSpo = new Packet();
                oSpo.PacketMarkets = new List<PacketMarket>();
                oSpo.PacketOperatorGroups = new List<PacketOperatorGroup>();
                oSpo.PacketOperators = new List<PacketOperator>();
                oSpo.PacketOperatorLists = new List<PacketOperatorList>();
                oSpo.PacketSpoRoomTypes = new List<PacketSpoRoomType>();
                oSpo.PackettOperatorDifs = new List<PackettOperatorDif>();
                oSpo.PacketBoardCosts = new List<PacketBoardCost>();
                oSpo.PacketReleases = new List<PacketRelease>();
                oSpo.GolfPacketPeriods = new List<GolfPacketPeriod>();
                // A null parameter value counts as false.
                oSpo.IsApplyForWeb = BelteTixMain.RenlatorParamater.UseDefaultSelectionForWeb ?? false;
                oSpo.HotelId = hotelID;
                oSpo.GrossTotal = (byte)0;
                oSpo.AdultAge = (byte)0;
                oSpo.RoundType = (byte)0;
                oSpo.PacketStyle = (byte)1;
                oSpo.OptionDay = 0;
                oSpo.QuotaType = (byte)1;
                calcEdit1.Value = 0;
                calcEdit2.Value = 0;
                oSpo.SendSpoMail = true;
                // Authority is taken from the first entry of yetki only when that list has an
                // entry.
                if (yetki.Count > 0) oSpo.Authority = yetki[0].RecId;
                if (contractId > 0)
                {
                    oSpo.ContractId = contractId;

                    // Each contract market becomes a new child with RecId 0, State.New and a
                    // back-reference to oSpo. The operator groups, the operators and the
                    // GetContractOperatorDif rows below are copied the same way into their own
                    // lists.
                    List<ContractMarket> mrkList = BelteTixMain.rClient.GetContractMarketList(contractId);
                    foreach (ContractMarket red in mrkList)
                    {
                        PacketMarket opg = new PacketMarket();
                        opg.RecId = 0;
                        opg.State = State.New;
                        opg.Market = null;
                        opg.MarketId = red.MarketId;
                        opg.Packet = oSpo;
                        oSpo.PacketMarkets.Add(opg);
                    }

                    List<ContractOperatorGroup> opgList = BelteTixMain.rClient.GetContractOpGroup(contractId);
                    foreach (ContractOperatorGroup red in opgList)
                    {
                        PacketOperatorGroup opg = new PacketOperatorGroup();
                        opg.RecId = 0;
                        opg.State = State.New;
                        opg.OperatorGroupId = red.OperatorGroupId;
                        opg.Packet = oSpo;
                        oSpo.PacketOperatorGroups.Add(opg);
                    }

                    List<ContractOperator> opList = BelteTixMain.rClient.GetContractOperators(contractId);
                    foreach (ContractOperator red in opList)
                    {
                        PacketOperator opg = new PacketOperator();
                        opg.RecId = 0;
                        opg.State = State.New;
                        opg.OperatorId = red.OperatorId;
                        opg.Packet = oSpo;
                        oSpo.PacketOperators.Add(opg);
                    }

                    List<ContractOperatorDif> haricList = BelteTixMain.rClient.GetContractOperatorDif(contractId);
                    foreach (ContractOperatorDif red in haricList)
                    {
                        PackettOperatorDif opg = new PackettOperatorDif();
                        opg.RecId = 0;
                        opg.State = State.New;
                        opg.OperatorId = red.OperatorId;
                        opg.Packet = oSpo;
                        oSpo.PackettOperatorDifs.Add(opg);
                    }
                }

                // HotelId was just set to hotelID, so the ?? 0 fallback does not apply here.
                PansiyonBilgisi(oSpo.HotelId ?? 0, (byte)buysale);

                #endregion
            }
            else
            {
                #region İzleme değiştirme

                oSpo = BelteTixMain.rClient.GetSpo(recId);

                Stopwatch sw = new Stopwatch();
                sw.Start();
                // The copy is taken before the sentinel dates below are cleared, so OrjSpo keeps
                // the stored dates. The save handler compares its sales dates with oSpo's.
                OrjSpo = BelteTixMain.DataContractSerialization<Packet>(oSpo);

                barButtonItem3.Enabled = true;

                // The packet's operator-list rows are also kept in oOperatorList.
                oOperatorList.AddRange(oSpo.PacketOperatorLists);

                // A null BuyPacktetId fails this comparison, just like zero. Only a packet with a
                // positive BuyPacktetId gets the buy-side room types and round type loaded and
                // shown in gridControl2; otherwise that grid is disabled and hidden, and the
                // splitter moves to 531.
                if (oSpo.BuyPacktetId>0)
                {
                    oBuySpoRoom = BelteTixMain.rClient.GetPacketSpoRoomType(oSpo.BuyPacktetId.Value);
                    buyContractRoundType = BelteTixMain.rClient.GetPacketRoundType(oSpo.BuyPacktetId.Value);
                    SpoBinding2.DataSource = oBuySpoRoom;
                }
                else
                {
                    splitContainerControl2.SplitterPosition = 531;
                    gridControl2.Enabled = false;
                    gridControl2.Visible = false;
                }

                CRelease.AddRange(oSpo.PacketReleases);

                // The stored bounds 2099-12-31 and 1900-01-01 are turned into null, so the date
                // editors show these limits as empty.
                if (oSpo.CheckinDateEnd == new DateTime(2099, 12, 31))
                    oSpo.CheckinDateEnd = null;
                if (oSpo.CheckinDateBegin == new DateTime(1900, 1, 1))
                    oSpo.CheckinDateBegin = null;
                if (oSpo.SalesDateEnd == new DateTime(2099, 12, 31))
                    oSpo.SalesDateEnd = null;
                if (oSpo.SalesDateBegin == new DateTime(1900, 1, 1))
                    oSpo.SalesDateBegin = null;

                // The checkbox whose caption is set at the top can only be changed while a new
                // packet is being entered.
                checkEdit1.Enabled = false;
                // For an existing packet, the board checklist is filled only when the packet
                // belongs to a contract. It then uses the packet's own hotel and buy/sale value
                // instead of the arguments.
                if (oSpo.ContractId>0)
                {
                    PansiyonBilgisi(oSpo.HotelId.Value, (byte)oSpo.BuySale.Value);
                }
                // Each operator id in the list is looked up in the cached operators; ids with no
                // match are skipped, and a null group or market becomes 0.
                foreach (PacketOperatorList it in oSpo.PacketOperatorLists)
                {
                    Operator op = BelteTixMain.operatorList.Where(r => r.RecId == it.OperatorId).FirstOrDefault();
                    if (op != null)
                    {
                        usedOperator.Add(new OperatorView
                        {
                            RecId = op.RecId,
                            Code = op.OperatorCode,
                            GroupId = op.OperatorGroupId ?? 0,
                            MarketId = op.MarketId ?? 0
                        });
                    }
                }
                SpoOperatorSource.DataSource = usedOperator;

                #endregion
            }

            // View mode makes the form read-only and disables the save button.
            if (iIslem == islemTipi.Izleme)
            {
                #region İzleme
                this.readOnlyYap();
                barButtonItem1.Enabled = false;
                #endregion
            }

            // Hides the price tabs, the left panel of splitContainerControl1, gridColumn1 and both
            // bar buttons, and makes bandedGridView1 read-only.
            if (PriceLook) //fiyatlara bakma yetkisi yoksa
            {
                xtraTabPage1.PageVisible = false;
                tabOperator.PageVisible = false;
                xtraTabPage3.PageVisible = false;
                splitContainerControl1.Panel1.Visible = false;
                gridView5.Columns.ColumnByName("gridColumn1").Visible = false;
                barButtonItem3.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                barButtonItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                bandedGridView1.OptionsBehavior.Editable = false;
            }

            // Golf packets show room types with StdFam equal to 5 and the golf packet list, and
            // hide the room-type and release tabs. Other products hide tabGolf instead.
            if (ProductType == ProductType.GolfOyun)
            {
                tabRoomType.PageVisible = false;
                tabRelease.PageVisible = false;
                GolfGameSource.DataSource = BelteTixMain.RoomTypeList.Where(r => r.StdFam == 5).ToList();
                checkEdit3.Visible = true;
                golfPacketBindingSource.DataSource = BelteTixMain.rClient.GetGolfPackets();
            }
            else
            {
                checkEdit3.Visible = false;
                tabRoomType.PageVisible = true;
                tabRelease.PageVisible = true;
                tabGolf.PageVisible = false;
            }

            // The handler is attached only after all defaults and date clearing above, so those
            // assignments leave State untouched; every later property change sets Modified.
            oSpo.PropertyChanged += new PropertyChangedEventHandler(oSpo_PropertyChanged);
            spoBindingSource.DataSource = oSpo;

            // Each of the Code1 to Code3 captions for table "Spoes" decides its editor. If it has
            // default values, the free-text editor is unbound and hidden and the lookup lists the
            // defaults. Otherwise the lookup is unbound and hidden.
            CodeCaption cpCode1 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code1" && cl.TableName == "Spoes").FirstOrDefault();
            CodeCaption cpCode2 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code2" && cl.TableName == "Spoes").FirstOrDefault();
            CodeCaption cpCode3 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code3" && cl.TableName == "Spoes").FirstOrDefault();

            if (cpCode1.CodeDefaults.Count > 0)
            {
                code1TextEdit.DataBindings.Clear();
                code1TextEdit.Visible = false;
                codeDefaultsBindingSource.DataSource = cpCode1.CodeDefaults;
            }
            else
            {
                code1LookUpEdit.DataBindings.Clear();
                code1LookUpEdit.Visible = false;
            }

            if (cpCode2.CodeDefaults.Count > 0)
            {
                code2TextEdit.DataBindings.Clear();
                code2TextEdit.Visible = false;
                codeDefaultsBindingSource1.DataSource = cpCode2.CodeDefaults;
            }
            else
            {
                code2LookUpEdit.DataBindings.Clear();
                code2LookUpEdit.Visible = false;
            }

            if (cpCode3.CodeDefaults.Count > 0)
            {
                code3TextEdit.DataBindings.Clear();
                code3TextEdit.Visible = false;
                codeDefaultsBindingSource2.DataSource = cpCode3.CodeDefaults;
            }
            else
            {
                code3LookUpEdit.DataBindings.Clear();
                code3LookUpEdit.Visible = false;
            }

            List<LabelControl> lc = new List<LabelControl>();
            lc.Add(labelControl3);
            lc.Add(labelControl4);
            lc.Add(labelControl5);
            oTool.UpdateLabel(lc, formName);

            // Modal: Show returns only after the form closes, and Shown and FormClosing run during
            // this call.
            this.ShowDialog();
        }
        /// <summary>
        /// Loads the hotel's board ids for the given buy/sale value and appends one checklist item
        /// per id, with the code from BoardList as its text. An item is checked if the packet
        /// already has a PacketBoardCost for it, or, in Yeni mode, if the contract uses it.
        /// Example: boards [3,5], usedContractBoard [5] and no packet board costs give item 3
        /// unchecked and item 5 checked. Items are appended without clearing, so Show calls this at
        /// most once.
        /// </summary>
        private void PansiyonBilgisi(int hotelId,byte buySale)
        {
            #region Pansiyon Tipi Seçimi
            oBoardCost = BelteTixMain.rClient.GetHotelBoardCostList(hotelId, buySale);
            foreach (int oType in oBoardCost)
            {
                string boardCode = BelteTixMain.BoardList.Where(cl => cl.RecId == oType).Select(cl => cl.Code).FirstOrDefault();

                PacketBoardCost checkBoardCost = oSpo.PacketBoardCosts.Where(cl => cl.BoardCostId == oType).FirstOrDefault();

                if (checkBoardCost==null)
                {
                    if (islem == islemTipi.Yeni) /*sözleşme bilgisinden geldi*/
                    {
                        if (usedContractBoard.Any() && usedContractBoard.Contains(oType))
                            checkedListBoxControl1.Items.Add(oType, boardCode, CheckState.Checked, true);
                        else
                            checkedListBoxControl1.Items.Add(oType, boardCode, CheckState.Unchecked, true);
                    }
                    else
                    {
                        checkedListBoxControl1.Items.Add(oType, boardCode, CheckState.Unchecked, true);
                    }
                }
                else
                {
                    checkedListBoxControl1.Items.Add(oType, boardCode, CheckState.Checked, true);
                }
            }
            #endregion
        }
        /// <summary>
        /// Any property change on oSpo, whatever the property, marks the whole packet Modified.
        /// </summary>
        private void oSpo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            oSpo.State = State.Modified;
        }

        /// <summary>
        /// EndEdit pushes pending editor values into oSpo before the confirmation and the checks
        /// below.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            spoBindingSource.EndEdit();

            textEdit2.Focus();
            hotelSearchLookUpEdit.Focus();

            if (DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kaydı Onaylıyor Musunuz?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Detached so that the State and RecId assignments below are not turned back into
                // Modified by the handler. Every path that does not close the form attaches it
                // again.
                oSpo.PropertyChanged -= new PropertyChangedEventHandler(oSpo_PropertyChanged);

                // If ContractDataControl fails, nothing is sent and the form stays open with the
                // handler attached again.
                if (ContractDataControl())
                {
                    // RecId 0 means the packet has never been stored, so it is sent as New; a
                    // stored packet keeps the state its edits gave it.
                    if (oSpo.RecId == (int)0)
                    {
                        oSpo.State = State.New;
                    }

                    // Room types, with their accommodation types and periods, go out marked
                    // Unchanged and with empty PacketRoomPrices lists, so this call carries no
                    // room price rows.
                    if (oSpo.PacketSpoRoomTypes != null)
                    {
                        foreach (PacketSpoRoomType item in oSpo.PacketSpoRoomTypes)
                        {
                            item.State = State.Unchanged;

                            if (item.PacketAccommodationTypes != null)
                            {
                                foreach (PacketAccommodationType item2 in item.PacketAccommodationTypes)
                                {
                                    item2.State = State.Unchanged;
                                    item2.PacketRoomPrices = new List<PacketRoomPrice>();
                                }
                            }

                            if (item.PacketPeriods != null)
                            {
                                foreach (PacketPeriod item2 in item.PacketPeriods)
                                {
                                    item2.State = State.Unchanged;
                                    item2.PacketRoomPrices = new List<PacketRoomPrice>();
                                }
                            }
                        }
                    }

                    // The wait form is opened only if it is not already visible and is closed on
                    // both the success and the failure branch.
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.ShowWaitForm();
                    }
                    returnMessage rslt = BelteTixMain.rClient.UpdatePacket(oSpo);
                    // ErrorType 0 is success; the returned RecId is copied back so a new packet
                    // carries its id into the combination form and the refresh calls.
                    if (rslt.ErrorType == 0)
                    {
                        oSpo.RecId = rslt.RecId;
                        if (BelteTixMain.Splash.IsSplashFormVisible)
                        {
                            BelteTixMain.Splash.CloseWaitForm();
                        }


                        // Yeni is tested first, so the OrjSpo comparison runs only for loaded
                        // packets, where OrjSpo has been set. Example: an existing packet whose
                        // SalesDateEnd moved opens the combination form even when
                        // IsChangeCombination is false.
                        if (islem == islemTipi.Yeni || IsChangeCombination)
                        {
                            OpenCombinationForm();
                        }
                        else
                        {
                            if (oSpo.SalesDateBegin != OrjSpo.SalesDateBegin || oSpo.SalesDateEnd != OrjSpo.SalesDateEnd)
                            {
                                OpenCombinationForm();
                            }
                        }

                        // Only the first open ContractList receives the saved packet; break stops
                        // the search there.
                        foreach (Form item in Application.OpenForms)
                        {
                            if (item.GetType() == typeof(ContractList))
                            {
                                ((ContractList)item).PacketHelp(oSpo);
                                break;
                            }
                        }

                        // acanForm is matched by exact type, so a subclass of PacketList or
                        // ContractEdit is not refreshed.
                        if (acanForm.GetType() == typeof(PacketList))
                        {
                            ((PacketList)acanForm).PacketLoad(oSpo);
                        }
                        if (acanForm.GetType() == typeof(ContractEdit))
                        {
                            ((ContractEdit)acanForm).GridRowRefresh();
                        }

                        // Marked Unchanged before Close, so the FormClosing handler sees the saved
                        // state.
                        oSpo.State = State.Unchanged;
                        this.Close();
                    }
                    else
                    {
                        // On failure the server message is shown through kelimeKontrol, and the
                        // form stays open with the handler attached again, so the user can correct
                        // and retry.
                        if (BelteTixMain.Splash.IsSplashFormVisible)
                        {
                            BelteTixMain.Splash.CloseWaitForm();
                        }
                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, rslt.Message, false));
                        oSpo.PropertyChanged += new PropertyChangedEventHandler(oSpo_PropertyChanged);
                    }
                }
                else
                {
                    oSpo.PropertyChanged += new PropertyChangedEventHandler(oSpo_PropertyChanged);
                }
            }
        }

        /// <summary>
        /// Opens PacketCombineList for oSpo, owned by this form, with board and IsForceSave on and
        /// an empty hotel list. NotCombination is set only when IsChangeCombination is true.
        /// </summary>
        void OpenCombinationForm()
        {
            PacketCombineList oPacketCombineList = new PacketCombineList();
            List<int> lstHotels = new List<int>();

            oPacketCombineList.Owner = this;
            oPacketCombineList.board = true;
            oPacketCombineList.IsForceSave = true;
            oPacketCombineList.ActivePackets = ActivePackets;
            oPacketCombineList.PacketBindingStyle = PacketBindingStyle;
            if (IsChangeCombination) oPacketCombineList.NotCombination = true;
            oPacketCombineList.Show(oSpo, lstHotels);
        }
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs on every close: Escape, the close button and the close after a save. When
        /// AffectedRes is set, it stamps the user and time on oSpo, clears the flag so the stamp
        /// happens once, and sends the packet id to UpdatePacketLogUser.
        /// </summary>
        private void UserEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            spoBindingSource.EndEdit();

            if (AffectedRes)
            {
                oSpo.UpdateUser = BelteTixMain.bizimUser.UserCode;
                oSpo.UpdateDate = DateTime.Now;
                AffectedRes = false;
                BelteTixMain.rClient.UpdatePacketLogUser(oSpo.RecId);
            }
        }

        private void UserEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }


        /// <summary>
        /// The right-hand button clears the lookup to an empty string; sender is cast to
        /// GridLookUpEdit, so only such editors may use this handler.
        /// </summary>
        private void code1LookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Right)
            {
                ((DevExpress.XtraEditors.GridLookUpEdit)sender).EditValue = "";
            }
        }


        /// <summary>
        /// Translates the form's texts on load, keyed by the form name.
        /// </summary>
        private void CurrencyEdit_Load(object sender, EventArgs e)
        {
            this.localize(false, this.Name);
        }

        /// <summary>
        /// Ticks the rows of opView, haricView, marketView and operatorGroupView whose ids appear
        /// in the packet's operators, PackettOperatorDifs, markets and operator groups. Rows are
        /// only set, never cleared; for example, PacketOperators ids {4, 9} tick opView rows 4 and
        /// 9. xcheck stays false while this runs and is set true at the end.
        /// </summary>
        void PrepareOperators()
        {
            xcheck = false;
            opView.Where(r => oSpo.PacketOperators.Select(rs => rs.OperatorId.Value).Contains(r.RecId)).ToList().ForEach(r => r.Check = true);
            haricView.Where(r => oSpo.PackettOperatorDifs.Select(rs => rs.OperatorId.Value).Contains(r.RecId)).ToList().ForEach(r => r.Check = true);
            gridControl10.RefreshDataSource();
            gridControl9.RefreshDataSource();

            marketView.Where(r => oSpo.PacketMarkets.Select(rs => rs.MarketId.Value).Contains(r.MarketId)).ToList().ForEach(r => r.Check = true);
            operatorGroupView.Where(r => oSpo.PacketOperatorGroups.Select(rs => rs.OperatorGroupId.Value).Contains(r.GroupId)).ToList().ForEach(r => r.Check = true);
            gridControl17.RefreshDataSource();
            gridControl16.RefreshDataSource();
            xcheck = true;
        }

        /// <summary>
        /// Runs once the form is displayed, after Show has prepared oSpo. It ticks the grids and,
        /// when ShowCombination is set, clicks barButtonItem3 in code.
        /// </summary>
        private void ContractEdit_Shown(object sender, EventArgs e)
        {
            PrepareOperators();
            if (ShowCombination)
            {
                barButtonItem3.PerformClick();
            }
        }
    }
}
