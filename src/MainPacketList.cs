/*
 * Shows main packets in a read-only grid and lets the user refresh, create, edit or delete them
 * through BelteTixMain.rClient. PacketLoad fetches the list for the radioGroup5 selection and
 * rebinds PacketBindingSource, which also reloads the grid after a successful delete. Create and
 * edit open an OtherPromotion form, passing the same radioGroup5 index. Delete checks
 * reservations, then reads the inner packet ids into the packets field. If there are any, bgWorker
 * deletes them off the UI thread and records failures in messages, and the completion handler
 * deletes the main packet last. The packets field must be filled before RunWorkerAsync, and the
 * IsBusy check keeps a second delete from replacing it during a run.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renlator.Library.Extensions;
using System.Linq;

namespace BelteTix
{
    public class MainPacketList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Inner packet ids of the main packet being deleted. Replaced on each delete attempt
        /// before the worker starts, then read by bgWorker_DoWork on the worker thread.
        /// </summary>
        List<int> packets = new List<int>();
        /// <summary>
        /// Inner packet ids whose DeletePacket did not return ErrorTypes.Normal. Cleared at the
        /// start of each worker run and read in bgWorker_RunWorkerCompleted.
        /// </summary>
        List<int> messages = new List<int>();

        /// <summary>
        /// Binds the lookup sources only; the packet grid stays empty until PacketLoad runs.
        /// </summary>
        public MainPacketList()
        {
            InitializeComponent();
            // Feeds repositoryItemLookUpEdit2, so the Authority column shows Code for each RecId.
            // The currency and season sources each feed a filter lookup and a grid column lookup.
            OpAuthoritybindingSource.DataSource = BelteTixMain.yetki("OP");
            currencyBindingSource.DataSource = BelteTixMain.currencyList;
            SeasonbindingSource.DataSource = BelteTixMain.SeasonList;

            // Replaces each radioGroup5 caption with the kelimeKontrol result for this form's
            // Name. Item values 0 and 1 and their order stay unchanged, so SelectedIndex keeps its
            // meaning.
            for (int i = 0; i < radioGroup5.Properties.Items.Count; i++)
            {
                radioGroup5.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(Name, radioGroup5.Properties.Items[i].Description, false);
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            PacketLoad();
        }

        private void MainPacketList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Opens OtherPromotion in islemTipi.Duzeltme mode for the focused row's RecId. With no
        /// focused row it returns without opening anything.
        /// </summary>
        private void Edit()
        {
            BuyPacketInfo item = (BuyPacketInfo)gridView3.GetFocusedRow();
            if (item == null)
                return;

            using (OtherPromotion oToplu = new OtherPromotion())
            {
                // Keep these four settings in step with barButtonItem1_ItemClick, which opens the
                // same form for a new packet.
                oToplu.PacketBindingStyle = PacketType.Genel;
                oToplu.ActivePackets = true;
                oToplu.acanForm = this;
                oToplu.IsMainPacket = true;

                // radioGroup5.SelectedIndex is cast to short: 0 for the first item, 1 for the
                // second. The designer sets EditValue 1, so the default is 1. The form is disposed
                // when the using block exits, right after Show returns.
                oToplu.Show(islemTipi.Duzeltme, item.RecId, 0, (short)radioGroup5.SelectedIndex, 0);
            }
        }

        /// <summary>
        /// Handler for the F3 item. Opens OtherPromotion in islemTipi.Yeni mode with record id 0.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (OtherPromotion oToplu = new OtherPromotion())
            {
                oToplu.PacketBindingStyle = PacketType.Genel;
                oToplu.ActivePackets = true;
                oToplu.acanForm = this;
                oToplu.IsMainPacket = true;

                oToplu.Show(islemTipi.Yeni, 0, 0, (short)radioGroup5.SelectedIndex, 0);
            }
        }

        /// <summary>
        /// currencyId and seasonId stay 0 and both id lists are empty, so radioGroup5.SelectedIndex
        /// is the only value taken from the screen.
        /// </summary>
        internal void PacketLoad()
        {
            int currencyId = 0;
            int seasonId = 0;

            List<BuyPacketInfo> Packets = BelteTixMain.rClient.GetMainPackets(new List<int>(), new List<int>(), currencyId, seasonId, radioGroup5.SelectedIndex);
            // The new list replaces the binding source content; RefreshDataSource then redraws
            // grdEb0.
            PacketBindingSource.DataSource = Packets;
            grdEb0.RefreshDataSource();
        }

        private void gridView3_DoubleClick(object sender, EventArgs e)
        {
            Edit();
        }

        /// <summary>
        /// Deletes the focused packet after a Yes confirmation. A packet used in a reservation is
        /// never deleted, and neither are its inner packets.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "İptali Onaylıyor Musunuz?", false),
                                 BelteTixMain.kelimeKontrol(Name, "Dikkat", false),
                                  MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                BuyPacketInfo item = (BuyPacketInfo)gridView3.GetFocusedRow();

                // The IsBusy check matters because the packets field is shared with a running
                // worker. Without it, a new GetMainPacketItems result would replace the list while
                // DoWork is iterating over it.
                if (item != null && !bgWorker.IsBusy)
                {
                    bool useResrs = BelteTixMain.rClient.IsPacketUseReservation(item.RecId);

                    if (useResrs)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Rezervasyonda kullanılmış paetler var", false),
                                 BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else
                    {
                        // paketi içerisindeki iç paketleri buldu
                        packets = BelteTixMain.rClient.GetMainPacketItems(item.RecId);
                        // With inner packets, deletion moves to bgWorker; with none, the main
                        // packet is deleted directly below on the UI thread.
                        if (packets.Any())
                        {
                            //sil alanı
                            if (!BelteTixMain.Splash.IsSplashFormVisible)
                            {
                                BelteTixMain.Splash.ShowWaitForm();
                            }
                            // Turns off DevExpress cross-thread access detection before the worker
                            // starts.
                            DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
                            // One ReportProgress per inner packet and one PerformStep per report.
                            // For example, 4 inner ids give a maximum of 4 and 4 steps.
                            BelteTixMain.oProgressBar.Maximum = packets.Count;
                            BelteTixMain.oProgressBar.Step = 1;
                            // The main packet is deleted when the worker completes.
                            bgWorker.RunWorkerAsync(item.RecId);
                            // Returning here skips the direct DeletePacket below, so the main
                            // packet is not deleted before its inner packets.
                            return;
                        }

                        // Reached only when the main packet has no inner packets.
                        returnMessage processSonuc = BelteTixMain.rClient.DeletePacket(item.RecId);
                        if (processSonuc.ErrorType != ErrorTypes.Normal)
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, processSonuc.Message, false),
                                 BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        else
                        {
                            PacketLoad();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread. Deletes inner ids in list order and continues past failed
        /// results. For example, [11, 12, 13] with 12 failing leaves messages as [12] and reports
        /// 1, 2, 3. An exception from DeletePacket ends the loop and arrives as e.Error.
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            messages.Clear();
            for (int i = 0; i < packets.Count; i++)
            {
                returnMessage processSonuc = BelteTixMain.rClient.DeletePacket(packets[i]);
                if (processSonuc.ErrorType != ErrorTypes.Normal) messages.Add(packets[i]);

                bgWorker.ReportProgress(i + 1);
            }
            // Passes the main packet RecId, given to RunWorkerAsync, on to the completion handler.
            e.Result = e.Argument;
        }

        /// <summary>
        /// Runs on the UI thread. The reported percentage is ignored; each report advances the bar
        /// by Step, which is 1.
        /// </summary>
        private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            BelteTixMain.oProgressBar.PerformStep();
        }

        /// <summary>
        /// Runs on the UI thread after DoWork. The wait form is closed before any message box is
        /// shown.
        /// </summary>
        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
            // A worker error is shown and the main packet is kept. Otherwise the message is shown
            // only when at least one inner packet failed. Ids are joined with ',' after the text.
            if (e.Error != null)
            {
                XtraMessageBox.Show(e.Error.Message,
                                 BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // Failed inner packets do not stop the main delete. The main packet is still deleted
            // after this message.
            if (messages.Any())
            {
                string gelen = messages.ListToString(',');
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Silinirken hata oldu paket kayıt no:\n" + gelen , false),
                                 BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            // Safe to read e.Result here because e.Error is null. Reading Result after a worker
            // exception would rethrow it.
            returnMessage processSonuc = BelteTixMain.rClient.DeletePacket((int)e.Result);
            if (processSonuc.ErrorType != ErrorTypes.Normal)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, processSonuc.Message, false),
                     BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                PacketLoad();
            }
        }

        /// <summary>
        /// Localizes the form through FormExtensions.localize, using its Name.
        /// </summary>
        private void MainPacketList_Load(object sender, EventArgs e)
        {
            FormExtensions.localize(this, false, Name);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The components container holds barManager1 and the four binding sources, since they were
        /// created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers. barButtonItem1 has the F3 shortcut. gridView3
        /// is the read-only main view. gridView13 is registered, but master-detail is off on
        /// gridView3. bgWorker reports progress.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.radioGroup5 = new DevExpress.XtraEditors.RadioGroup();
            this.searchLookUpEdit4 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.currencyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView8 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCurencyCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrencyName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRecId7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.searchLookUpEdit3 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.SeasonbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView7 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCode4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRecId6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.PacketBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.grdEb0 = new DevExpress.XtraGrid.GridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colEbName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStayDateBegin2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStayDateEnd2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAuthority2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.OpAuthoritybindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colCode12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode32 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRecordDate2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRecordUser2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUpdateUser2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUpdateDate2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colRecId2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEbAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCheckinDateBegin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCheckinDateEnd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContractId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEbPercent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPayDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPayPercent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalesDateBegin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalesDateEnd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGroupRemark4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperatorRemark4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMarketRemark5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCombination1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSeasonId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit11 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colCurrencyId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridView13 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPacketName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStayDateBegin7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStayDateEnd7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAuthority7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode27 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode37 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRecId11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRecordDate7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRecordUser7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUpdateDate6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUpdateUser6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContractId2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGroupRemark9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMarketRemark9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperatorRemark9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPacketPercent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBuyPacktetId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeasonbindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PacketBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdEb0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpAuthoritybindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit6.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView13)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barButtonItem2});
            this.barManager1.MaxItemId = 3;
            this.barManager1.StatusBar = this.bar1;
            // 
            // bar1
            // 
            this.bar1.BarName = "Status bar";
            this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Status bar";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Kaydet";
            this.barButtonItem1.Glyph = global::BelteTix.Properties.Resources.accept;
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3);
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Vazgeç";
            this.barButtonItem2.Glyph = global::BelteTix.Properties.Resources.delete;
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlTop.Size = new System.Drawing.Size(1137, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 454);
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlBottom.Size = new System.Drawing.Size(1137, 31);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 454);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1137, 0);
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 454);
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.radioGroup5);
            this.panelControl3.Controls.Add(this.searchLookUpEdit4);
            this.panelControl3.Controls.Add(this.labelControl2);
            this.panelControl3.Controls.Add(this.searchLookUpEdit3);
            this.panelControl3.Controls.Add(this.labelControl4);
            this.panelControl3.Controls.Add(this.simpleButton1);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1137, 71);
            this.panelControl3.TabIndex = 12;
            // 
            // radioGroup5
            // 
            this.radioGroup5.EditValue = ((byte)(1));
            this.radioGroup5.Location = new System.Drawing.Point(174, 37);
            this.radioGroup5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioGroup5.MenuManager = this.barManager1;
            this.radioGroup5.Name = "radioGroup5";
            this.radioGroup5.Properties.Columns = 2;
            this.radioGroup5.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((byte)(0)), "Alış"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((byte)(1)), "Satış")});
            this.radioGroup5.Size = new System.Drawing.Size(162, 26);
            this.radioGroup5.TabIndex = 138;
            // 
            // searchLookUpEdit4
            // 
            this.searchLookUpEdit4.Location = new System.Drawing.Point(104, 39);
            this.searchLookUpEdit4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.searchLookUpEdit4.MenuManager = this.barManager1;
            this.searchLookUpEdit4.Name = "searchLookUpEdit4";
            this.searchLookUpEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit4.Properties.DataSource = this.currencyBindingSource;
            this.searchLookUpEdit4.Properties.DisplayMember = "CurencyCode";
            this.searchLookUpEdit4.Properties.NullText = "";
            this.searchLookUpEdit4.Properties.ValueMember = "RecId";
            this.searchLookUpEdit4.Properties.View = this.gridView8;
            this.searchLookUpEdit4.Size = new System.Drawing.Size(64, 22);
            this.searchLookUpEdit4.TabIndex = 13;
            // 
            // currencyBindingSource
            // 
            this.currencyBindingSource.DataSource = typeof(BelteTix.Data.Currency);
            // 
            // gridView8
            // 
            this.gridView8.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCurencyCode,
            this.colCurrencyName,
            this.colRecId7});
            this.gridView8.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView8.Name = "gridView8";
            this.gridView8.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView8.OptionsView.ShowAutoFilterRow = true;
            this.gridView8.OptionsView.ShowGroupPanel = false;
            // 
            // colCurencyCode
            // 
            this.colCurencyCode.Caption = "Kodu";
            this.colCurencyCode.FieldName = "CurencyCode";
            this.colCurencyCode.Name = "colCurencyCode";
            this.colCurencyCode.Visible = true;
            this.colCurencyCode.VisibleIndex = 0;
            // 
            // colCurrencyName
            // 
            this.colCurrencyName.Caption = "Açıklama";
            this.colCurrencyName.FieldName = "CurrencyName";
            this.colCurrencyName.Name = "colCurrencyName";
            this.colCurrencyName.Visible = true;
            this.colCurrencyName.VisibleIndex = 1;
            // 
            // colRecId7
            // 
            this.colRecId7.FieldName = "RecId";
            this.colRecId7.Name = "colRecId7";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(30, 16);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(44, 16);
            this.labelControl2.TabIndex = 10;
            this.labelControl2.Text = "Sezon :";
            // 
            // searchLookUpEdit3
            // 
            this.searchLookUpEdit3.EditValue = 0;
            this.searchLookUpEdit3.Location = new System.Drawing.Point(22, 39);
            this.searchLookUpEdit3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.searchLookUpEdit3.MenuManager = this.barManager1;
            this.searchLookUpEdit3.Name = "searchLookUpEdit3";
            this.searchLookUpEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit3.Properties.DataSource = this.SeasonbindingSource;
            this.searchLookUpEdit3.Properties.DisplayMember = "Code";
            this.searchLookUpEdit3.Properties.NullText = "";
            this.searchLookUpEdit3.Properties.ValueMember = "RecId";
            this.searchLookUpEdit3.Properties.View = this.gridView7;
            this.searchLookUpEdit3.Size = new System.Drawing.Size(71, 22);
            this.searchLookUpEdit3.TabIndex = 11;
            // 
            // SeasonbindingSource
            // 
            this.SeasonbindingSource.DataSource = typeof(BelteTix.Data.Season);
            // 
            // gridView7
            // 
            this.gridView7.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCode4,
            this.colRemark6,
            this.colRecId6});
            this.gridView7.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView7.Name = "gridView7";
            this.gridView7.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView7.OptionsView.ShowAutoFilterRow = true;
            this.gridView7.OptionsView.ShowGroupPanel = false;
            // 
            // colCode4
            // 
            this.colCode4.Caption = "Kodu";
            this.colCode4.FieldName = "Code";
            this.colCode4.Name = "colCode4";
            this.colCode4.Visible = true;
            this.colCode4.VisibleIndex = 0;
            // 
            // colRemark6
            // 
            this.colRemark6.Caption = "Açıklama";
            this.colRemark6.FieldName = "Remark";
            this.colRemark6.Name = "colRemark6";
            this.colRemark6.Visible = true;
            this.colRemark6.VisibleIndex = 1;
            // 
            // colRecId6
            // 
            this.colRecId6.FieldName = "RecId";
            this.colRecId6.Name = "colRecId6";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(104, 16);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(66, 16);
            this.labelControl4.TabIndex = 12;
            this.labelControl4.Text = "Döviz Cinsi:";
            // 
            // simpleButton1
            // 
            this.simpleButton1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton1.Location = new System.Drawing.Point(351, 36);
            this.simpleButton1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(68, 25);
            this.simpleButton1.TabIndex = 2;
            this.simpleButton1.Text = "Yenile";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // PacketBindingSource
            // 
            this.PacketBindingSource.DataSource = typeof(BelteTix.Data.BuyPacketInfo);
            this.PacketBindingSource.Filter = "";
            // 
            // grdEb0
            // 
            this.grdEb0.DataSource = this.PacketBindingSource;
            this.grdEb0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdEb0.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdEb0.Location = new System.Drawing.Point(0, 71);
            this.grdEb0.MainView = this.gridView3;
            this.grdEb0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdEb0.MenuManager = this.barManager1;
            this.grdEb0.Name = "grdEb0";
            this.grdEb0.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit2,
            this.repositoryItemDateEdit6,
            this.repositoryItemLookUpEdit11,
            this.repositoryItemLookUpEdit1});
            this.grdEb0.Size = new System.Drawing.Size(1137, 383);
            this.grdEb0.TabIndex = 13;
            this.grdEb0.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3,
            this.gridView13});
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colEbName,
            this.colRemark2,
            this.colStayDateBegin2,
            this.colStayDateEnd2,
            this.colAuthority2,
            this.colCode12,
            this.colCode22,
            this.colCode32,
            this.colRecordDate2,
            this.colRecordUser2,
            this.colUpdateUser2,
            this.colUpdateDate2,
            this.colRecId2,
            this.colEbAmount,
            this.colCheckinDateBegin,
            this.colCheckinDateEnd,
            this.colContractId1,
            this.colEbPercent,
            this.colPayDate,
            this.colPayPercent,
            this.colSalesDateBegin,
            this.colSalesDateEnd,
            this.colGroupRemark4,
            this.colOperatorRemark4,
            this.colMarketRemark5,
            this.colCombination1,
            this.colSeasonId1,
            this.colCurrencyId});
            this.gridView3.GridControl = this.grdEb0;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsBehavior.Editable = false;
            this.gridView3.OptionsCustomization.AllowGroup = false;
            this.gridView3.OptionsDetail.EnableMasterViewMode = false;
            this.gridView3.OptionsDetail.ShowDetailTabs = false;
            this.gridView3.OptionsFilter.AllowFilterEditor = false;
            this.gridView3.OptionsView.ColumnAutoWidth = false;
            this.gridView3.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            this.gridView3.DoubleClick += new System.EventHandler(this.gridView3_DoubleClick);
            // 
            // colEbName
            // 
            this.colEbName.Caption = "Adı";
            this.colEbName.FieldName = "PacketName";
            this.colEbName.Name = "colEbName";
            this.colEbName.Visible = true;
            this.colEbName.VisibleIndex = 3;
            this.colEbName.Width = 100;
            // 
            // colRemark2
            // 
            this.colRemark2.Caption = "Açıklama";
            this.colRemark2.FieldName = "Remark";
            this.colRemark2.Name = "colRemark2";
            this.colRemark2.Visible = true;
            this.colRemark2.VisibleIndex = 4;
            // 
            // colStayDateBegin2
            // 
            this.colStayDateBegin2.Caption = "Başlangıç";
            this.colStayDateBegin2.FieldName = "StayDateBegin";
            this.colStayDateBegin2.Name = "colStayDateBegin2";
            this.colStayDateBegin2.Visible = true;
            this.colStayDateBegin2.VisibleIndex = 5;
            // 
            // colStayDateEnd2
            // 
            this.colStayDateEnd2.Caption = "Bitiş";
            this.colStayDateEnd2.FieldName = "StayDateEnd";
            this.colStayDateEnd2.Name = "colStayDateEnd2";
            this.colStayDateEnd2.Visible = true;
            this.colStayDateEnd2.VisibleIndex = 6;
            // 
            // colAuthority2
            // 
            this.colAuthority2.Caption = "Yetki Kodu";
            this.colAuthority2.ColumnEdit = this.repositoryItemLookUpEdit2;
            this.colAuthority2.FieldName = "Authority";
            this.colAuthority2.Name = "colAuthority2";
            this.colAuthority2.Visible = true;
            this.colAuthority2.VisibleIndex = 7;
            // 
            // repositoryItemLookUpEdit2
            // 
            this.repositoryItemLookUpEdit2.AutoHeight = false;
            this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Kod", 48, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Açıklama", 48, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.repositoryItemLookUpEdit2.DataSource = this.OpAuthoritybindingSource;
            this.repositoryItemLookUpEdit2.DisplayMember = "Code";
            this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            this.repositoryItemLookUpEdit2.NullText = "";
            this.repositoryItemLookUpEdit2.ValueMember = "RecId";
            // 
            // OpAuthoritybindingSource
            // 
            this.OpAuthoritybindingSource.DataSource = typeof(BelteTix.Data.Authority);
            // 
            // colCode12
            // 
            this.colCode12.Caption = "Kod1";
            this.colCode12.FieldName = "Code1";
            this.colCode12.Name = "colCode12";
            this.colCode12.Visible = true;
            this.colCode12.VisibleIndex = 8;
            // 
            // colCode22
            // 
            this.colCode22.Caption = "Kod2";
            this.colCode22.FieldName = "Code2";
            this.colCode22.Name = "colCode22";
            this.colCode22.Visible = true;
            this.colCode22.VisibleIndex = 9;
            // 
            // colCode32
            // 
            this.colCode32.Caption = "Kod3";
            this.colCode32.FieldName = "Code3";
            this.colCode32.Name = "colCode32";
            this.colCode32.Visible = true;
            this.colCode32.VisibleIndex = 10;
            // 
            // colRecordDate2
            // 
            this.colRecordDate2.Caption = "Kayıt Tarihi";
            this.colRecordDate2.FieldName = "RecordDate";
            this.colRecordDate2.Name = "colRecordDate2";
            this.colRecordDate2.Visible = true;
            this.colRecordDate2.VisibleIndex = 11;
            // 
            // colRecordUser2
            // 
            this.colRecordUser2.Caption = "Kaydeden";
            this.colRecordUser2.FieldName = "RecordUser";
            this.colRecordUser2.Name = "colRecordUser2";
            this.colRecordUser2.Visible = true;
            this.colRecordUser2.VisibleIndex = 12;
            // 
            // colUpdateUser2
            // 
            this.colUpdateUser2.Caption = "Güncelleyen";
            this.colUpdateUser2.FieldName = "UpdateUser";
            this.colUpdateUser2.Name = "colUpdateUser2";
            this.colUpdateUser2.Visible = true;
            this.colUpdateUser2.VisibleIndex = 13;
            // 
            // colUpdateDate2
            // 
            this.colUpdateDate2.Caption = "Güncelleme Tarihi";
            this.colUpdateDate2.ColumnEdit = this.repositoryItemDateEdit6;
            this.colUpdateDate2.FieldName = "UpdateDate";
            this.colUpdateDate2.Name = "colUpdateDate2";
            this.colUpdateDate2.Visible = true;
            this.colUpdateDate2.VisibleIndex = 14;
            // 
            // repositoryItemDateEdit6
            // 
            this.repositoryItemDateEdit6.AutoHeight = false;
            this.repositoryItemDateEdit6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit6.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemDateEdit6.DisplayFormat.FormatString = "G";
            this.repositoryItemDateEdit6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit6.EditFormat.FormatString = "G";
            this.repositoryItemDateEdit6.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit6.Mask.EditMask = "G";
            this.repositoryItemDateEdit6.Name = "repositoryItemDateEdit6";
            // 
            // colRecId2
            // 
            this.colRecId2.Caption = "Kayıt No";
            this.colRecId2.FieldName = "RecId";
            this.colRecId2.Name = "colRecId2";
            this.colRecId2.Visible = true;
            this.colRecId2.VisibleIndex = 0;
            this.colRecId2.Width = 50;
            // 
            // colEbAmount
            // 
            this.colEbAmount.Caption = "İndirim Tutar";
            this.colEbAmount.FieldName = "Amount";
            this.colEbAmount.Name = "colEbAmount";
            // 
            // colCheckinDateBegin
            // 
            this.colCheckinDateBegin.Caption = "Giriş tarihi";
            this.colCheckinDateBegin.FieldName = "CheckinDateBegin";
            this.colCheckinDateBegin.Name = "colCheckinDateBegin";
            // 
            // colCheckinDateEnd
            // 
            this.colCheckinDateEnd.Caption = "Çıkış Tarihi";
            this.colCheckinDateEnd.FieldName = "CheckinDateEnd";
            this.colCheckinDateEnd.Name = "colCheckinDateEnd";
            // 
            // colContractId1
            // 
            this.colContractId1.FieldName = "ContractId";
            this.colContractId1.Name = "colContractId1";
            // 
            // colEbPercent
            // 
            this.colEbPercent.Caption = "İndirim Yüzde";
            this.colEbPercent.FieldName = "PacketPercent";
            this.colEbPercent.Name = "colEbPercent";
            // 
            // colPayDate
            // 
            this.colPayDate.Caption = "Ödeme tarihi";
            this.colPayDate.FieldName = "PayDate";
            this.colPayDate.Name = "colPayDate";
            // 
            // colPayPercent
            // 
            this.colPayPercent.Caption = "Ödeme Yüzdesi";
            this.colPayPercent.FieldName = "PayPercent";
            this.colPayPercent.Name = "colPayPercent";
            // 
            // colSalesDateBegin
            // 
            this.colSalesDateBegin.Caption = "Satış Tarihi Baş.";
            this.colSalesDateBegin.FieldName = "SalesDateBegin";
            this.colSalesDateBegin.Name = "colSalesDateBegin";
            // 
            // colSalesDateEnd
            // 
            this.colSalesDateEnd.Caption = "Satış Tarihi bit.";
            this.colSalesDateEnd.FieldName = "SalesDateEnd";
            this.colSalesDateEnd.Name = "colSalesDateEnd";
            // 
            // colGroupRemark4
            // 
            this.colGroupRemark4.Caption = "Operator Grub";
            this.colGroupRemark4.FieldName = "GroupRemark";
            this.colGroupRemark4.Name = "colGroupRemark4";
            this.colGroupRemark4.Visible = true;
            this.colGroupRemark4.VisibleIndex = 15;
            // 
            // colOperatorRemark4
            // 
            this.colOperatorRemark4.Caption = "Operator";
            this.colOperatorRemark4.FieldName = "OperatorRemark";
            this.colOperatorRemark4.Name = "colOperatorRemark4";
            this.colOperatorRemark4.Visible = true;
            this.colOperatorRemark4.VisibleIndex = 16;
            // 
            // colMarketRemark5
            // 
            this.colMarketRemark5.Caption = "Market";
            this.colMarketRemark5.FieldName = "MarketRemark";
            this.colMarketRemark5.Name = "colMarketRemark5";
            this.colMarketRemark5.Visible = true;
            this.colMarketRemark5.VisibleIndex = 17;
            // 
            // colCombination1
            // 
            this.colCombination1.Caption = "Kombine";
            this.colCombination1.FieldName = "Combination";
            this.colCombination1.Name = "colCombination1";
            this.colCombination1.Visible = true;
            this.colCombination1.VisibleIndex = 18;
            // 
            // colSeasonId1
            // 
            this.colSeasonId1.Caption = "Sezon";
            this.colSeasonId1.ColumnEdit = this.repositoryItemLookUpEdit11;
            this.colSeasonId1.FieldName = "ContractSeasonId";
            this.colSeasonId1.Name = "colSeasonId1";
            this.colSeasonId1.Visible = true;
            this.colSeasonId1.VisibleIndex = 1;
            this.colSeasonId1.Width = 50;
            // 
            // repositoryItemLookUpEdit11
            // 
            this.repositoryItemLookUpEdit11.AutoHeight = false;
            this.repositoryItemLookUpEdit11.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit11.DataSource = this.SeasonbindingSource;
            this.repositoryItemLookUpEdit11.DisplayMember = "Code";
            this.repositoryItemLookUpEdit11.Name = "repositoryItemLookUpEdit11";
            this.repositoryItemLookUpEdit11.NullText = "";
            this.repositoryItemLookUpEdit11.ValueMember = "RecId";
            // 
            // colCurrencyId
            // 
            this.colCurrencyId.Caption = "Doviz";
            this.colCurrencyId.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.colCurrencyId.FieldName = "CurrencyId";
            this.colCurrencyId.Name = "colCurrencyId";
            this.colCurrencyId.Visible = true;
            this.colCurrencyId.VisibleIndex = 2;
            this.colCurrencyId.Width = 50;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.DataSource = this.currencyBindingSource;
            this.repositoryItemLookUpEdit1.DisplayMember = "CurencyCode";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.NullText = "";
            this.repositoryItemLookUpEdit1.ValueMember = "RecId";
            // 
            // gridView13
            // 
            this.gridView13.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPacketName,
            this.colRemark10,
            this.colStayDateBegin7,
            this.colStayDateEnd7,
            this.colAuthority7,
            this.colCode17,
            this.colCode27,
            this.colCode37,
            this.colRecId11,
            this.colRecordDate7,
            this.colRecordUser7,
            this.colUpdateDate6,
            this.colUpdateUser6,
            this.colContractId2,
            this.colGroupRemark9,
            this.colMarketRemark9,
            this.colOperatorRemark9,
            this.colAmount,
            this.colPacketPercent,
            this.colBuyPacktetId});
            this.gridView13.GridControl = this.grdEb0;
            this.gridView13.Name = "gridView13";
            this.gridView13.OptionsBehavior.Editable = false;
            this.gridView13.OptionsView.ColumnAutoWidth = false;
            this.gridView13.OptionsView.ShowDetailButtons = false;
            this.gridView13.OptionsView.ShowGroupPanel = false;
            // 
            // colPacketName
            // 
            this.colPacketName.Caption = "Adı";
            this.colPacketName.FieldName = "PacketName";
            this.colPacketName.Name = "colPacketName";
            this.colPacketName.Visible = true;
            this.colPacketName.VisibleIndex = 0;
            // 
            // colRemark10
            // 
            this.colRemark10.Caption = "Açıklama";
            this.colRemark10.FieldName = "Remark";
            this.colRemark10.Name = "colRemark10";
            this.colRemark10.Visible = true;
            this.colRemark10.VisibleIndex = 1;
            // 
            // colStayDateBegin7
            // 
            this.colStayDateBegin7.Caption = "Başlangıç";
            this.colStayDateBegin7.FieldName = "StayDateBegin";
            this.colStayDateBegin7.Name = "colStayDateBegin7";
            this.colStayDateBegin7.Visible = true;
            this.colStayDateBegin7.VisibleIndex = 2;
            // 
            // colStayDateEnd7
            // 
            this.colStayDateEnd7.Caption = "Bitiş";
            this.colStayDateEnd7.FieldName = "StayDateEnd";
            this.colStayDateEnd7.Name = "colStayDateEnd7";
            this.colStayDateEnd7.Visible = true;
            this.colStayDateEnd7.VisibleIndex = 3;
            // 
            // colAuthority7
            // 
            this.colAuthority7.Caption = "Yetki Kodu";
            this.colAuthority7.FieldName = "Authority";
            this.colAuthority7.Name = "colAuthority7";
            this.colAuthority7.Visible = true;
            this.colAuthority7.VisibleIndex = 4;
            // 
            // colCode17
            // 
            this.colCode17.Caption = "Kod 1";
            this.colCode17.FieldName = "Code1";
            this.colCode17.Name = "colCode17";
            this.colCode17.Visible = true;
            this.colCode17.VisibleIndex = 5;
            // 
            // colCode27
            // 
            this.colCode27.Caption = "Kod 2";
            this.colCode27.FieldName = "Code2";
            this.colCode27.Name = "colCode27";
            this.colCode27.Visible = true;
            this.colCode27.VisibleIndex = 6;
            // 
            // colCode37
            // 
            this.colCode37.Caption = "Kod 3";
            this.colCode37.FieldName = "Code3";
            this.colCode37.Name = "colCode37";
            this.colCode37.Visible = true;
            this.colCode37.VisibleIndex = 7;
            // 
            // colRecId11
            // 
            this.colRecId11.Caption = "Kayıt No";
            this.colRecId11.FieldName = "RecId";
            this.colRecId11.Name = "colRecId11";
            this.colRecId11.Visible = true;
            this.colRecId11.VisibleIndex = 8;
            // 
            // colRecordDate7
            // 
            this.colRecordDate7.Caption = "Kayıt tarihi";
            this.colRecordDate7.FieldName = "RecordDate";
            this.colRecordDate7.Name = "colRecordDate7";
            this.colRecordDate7.Visible = true;
            this.colRecordDate7.VisibleIndex = 9;
            // 
            // colRecordUser7
            // 
            this.colRecordUser7.Caption = "Kaydeden";
            this.colRecordUser7.FieldName = "RecordUser";
            this.colRecordUser7.Name = "colRecordUser7";
            this.colRecordUser7.Visible = true;
            this.colRecordUser7.VisibleIndex = 10;
            // 
            // colUpdateDate6
            // 
            this.colUpdateDate6.Caption = "Güncelleme Tarihi";
            this.colUpdateDate6.FieldName = "UpdateDate";
            this.colUpdateDate6.Name = "colUpdateDate6";
            this.colUpdateDate6.Visible = true;
            this.colUpdateDate6.VisibleIndex = 11;
            // 
            // colUpdateUser6
            // 
            this.colUpdateUser6.Caption = "Güncelleyen";
            this.colUpdateUser6.FieldName = "UpdateUser";
            this.colUpdateUser6.Name = "colUpdateUser6";
            this.colUpdateUser6.Visible = true;
            this.colUpdateUser6.VisibleIndex = 12;
            // 
            // colContractId2
            // 
            this.colContractId2.Caption = "Kontrat No";
            this.colContractId2.FieldName = "ContractId";
            this.colContractId2.Name = "colContractId2";
            this.colContractId2.Visible = true;
            this.colContractId2.VisibleIndex = 13;
            // 
            // colGroupRemark9
            // 
            this.colGroupRemark9.Caption = "Operator Group";
            this.colGroupRemark9.FieldName = "GroupRemark";
            this.colGroupRemark9.Name = "colGroupRemark9";
            this.colGroupRemark9.Visible = true;
            this.colGroupRemark9.VisibleIndex = 14;
            // 
            // colMarketRemark9
            // 
            this.colMarketRemark9.Caption = "Market";
            this.colMarketRemark9.FieldName = "MarketRemark";
            this.colMarketRemark9.Name = "colMarketRemark9";
            this.colMarketRemark9.Visible = true;
            this.colMarketRemark9.VisibleIndex = 15;
            // 
            // colOperatorRemark9
            // 
            this.colOperatorRemark9.Caption = "Operator";
            this.colOperatorRemark9.FieldName = "OperatorRemark";
            this.colOperatorRemark9.Name = "colOperatorRemark9";
            this.colOperatorRemark9.Visible = true;
            this.colOperatorRemark9.VisibleIndex = 16;
            // 
            // colAmount
            // 
            this.colAmount.Caption = "İndirim tutarı";
            this.colAmount.FieldName = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 17;
            // 
            // colPacketPercent
            // 
            this.colPacketPercent.Caption = "İndirim yüzde";
            this.colPacketPercent.FieldName = "PacketPercent";
            this.colPacketPercent.Name = "colPacketPercent";
            this.colPacketPercent.Visible = true;
            this.colPacketPercent.VisibleIndex = 18;
            // 
            // colBuyPacktetId
            // 
            this.colBuyPacktetId.Caption = "Alış Paket No";
            this.colBuyPacktetId.FieldName = "BuyPacktetId";
            this.colBuyPacktetId.Name = "colBuyPacktetId";
            this.colBuyPacktetId.Visible = true;
            this.colBuyPacktetId.VisibleIndex = 19;
            // 
            // bgWorker
            // 
            this.bgWorker.WorkerReportsProgress = true;
            this.bgWorker.WorkerSupportsCancellation = true;
            this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
            this.bgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgWorker_ProgressChanged);
            this.bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
            // 
            // MainPacketList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1137, 485);
            this.Controls.Add(this.grdEb0);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainPacketList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MainPacketEdit";
            this.Load += new System.EventHandler(this.MainPacketList_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainPacketList_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeasonbindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PacketBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdEb0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpAuthoritybindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit6.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView13)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private System.Windows.Forms.BindingSource PacketBindingSource;
        /// <summary>
        /// Bound to PacketBindingSource, whose list PacketLoad replaces.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdEb0;
        /// <summary>
        /// Its focused row is the packet that Edit and the delete handler act on.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colEbName;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark2;
        private DevExpress.XtraGrid.Columns.GridColumn colStayDateBegin2;
        private DevExpress.XtraGrid.Columns.GridColumn colStayDateEnd2;
        private DevExpress.XtraGrid.Columns.GridColumn colAuthority2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn colCode12;
        private DevExpress.XtraGrid.Columns.GridColumn colCode22;
        private DevExpress.XtraGrid.Columns.GridColumn colCode32;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordDate2;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordUser2;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateUser2;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateDate2;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit6;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId2;
        private DevExpress.XtraGrid.Columns.GridColumn colEbAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckinDateBegin;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckinDateEnd;
        private DevExpress.XtraGrid.Columns.GridColumn colContractId1;
        private DevExpress.XtraGrid.Columns.GridColumn colEbPercent;
        private DevExpress.XtraGrid.Columns.GridColumn colPayDate;
        private DevExpress.XtraGrid.Columns.GridColumn colPayPercent;
        private DevExpress.XtraGrid.Columns.GridColumn colSalesDateBegin;
        private DevExpress.XtraGrid.Columns.GridColumn colSalesDateEnd;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupRemark4;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorRemark4;
        private DevExpress.XtraGrid.Columns.GridColumn colMarketRemark5;
        private DevExpress.XtraGrid.Columns.GridColumn colCombination1;
        private DevExpress.XtraGrid.Columns.GridColumn colSeasonId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView13;
        private DevExpress.XtraGrid.Columns.GridColumn colPacketName;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark10;
        private DevExpress.XtraGrid.Columns.GridColumn colStayDateBegin7;
        private DevExpress.XtraGrid.Columns.GridColumn colStayDateEnd7;
        private DevExpress.XtraGrid.Columns.GridColumn colAuthority7;
        private DevExpress.XtraGrid.Columns.GridColumn colCode17;
        private DevExpress.XtraGrid.Columns.GridColumn colCode27;
        private DevExpress.XtraGrid.Columns.GridColumn colCode37;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId11;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordDate7;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordUser7;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateDate6;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateUser6;
        private DevExpress.XtraGrid.Columns.GridColumn colContractId2;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupRemark9;
        private DevExpress.XtraGrid.Columns.GridColumn colMarketRemark9;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorRemark9;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colPacketPercent;
        private DevExpress.XtraGrid.Columns.GridColumn colBuyPacktetId;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.BindingSource OpAuthoritybindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrencyId;
        private System.Windows.Forms.BindingSource currencyBindingSource;
        private System.Windows.Forms.BindingSource SeasonbindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private DevExpress.XtraGrid.Columns.GridColumn colCurencyCode;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrencyName;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId7;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraGrid.Columns.GridColumn colCode4;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark6;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId6;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        /// <summary>
        /// Shared by every delete run; IsBusy gates starting a new one.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgWorker;
        /// <summary>
        /// Its SelectedIndex filters PacketLoad and is passed to OtherPromotion.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup5;
    }
}
