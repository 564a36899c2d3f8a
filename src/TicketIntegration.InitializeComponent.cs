/*
 * Builds the form: status-bar actions, date and operator filters, and grids that pair each code
 * with a cross code.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    public partial class TicketIntegration : Form
    {

        /// <summary>
        /// The hotel and transfer grids on both definition tabs each share one binding source, so
        /// both tabs show the same rows.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            bar3 = new DevExpress.XtraBars.Bar();
            barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            simpleButton10 = new DevExpress.XtraEditors.SimpleButton();
            simpleButton8 = new DevExpress.XtraEditors.SimpleButton();
            panelControl2 = new DevExpress.XtraEditors.PanelControl();
            spinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            xtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            dateEdit2 = new DevExpress.XtraEditors.DateEdit();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            dateEdit5 = new DevExpress.XtraEditors.DateEdit();
            dateEdit6 = new DevExpress.XtraEditors.DateEdit();
            dateEdit3 = new DevExpress.XtraEditors.DateEdit();
            dateEdit4 = new DevExpress.XtraEditors.DateEdit();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            lookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            AktarimPage = new DevExpress.XtraTab.XtraTabPage();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            TicketPage = new DevExpress.XtraTab.XtraTabPage();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            groupControl2 = new DevExpress.XtraEditors.GroupControl();
            simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            gridControl3 = new DevExpress.XtraGrid.GridControl();
            TourCrossbindingSource = new System.Windows.Forms.BindingSource(components);
            gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            TourbindingSource1 = new System.Windows.Forms.BindingSource(components);
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            TourbindingSource2 = new System.Windows.Forms.BindingSource(components);
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            gridControl2 = new DevExpress.XtraGrid.GridControl();
            OtelCrossbindingSource = new System.Windows.Forms.BindingSource(components);
            gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            colRecId = new DevExpress.XtraGrid.Columns.GridColumn();
            colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            HotelbindingSource1 = new System.Windows.Forms.BindingSource(components);
            colCrossCode = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            HotelbindingSource2 = new System.Windows.Forms.BindingSource(components);
            colState = new DevExpress.XtraGrid.Columns.GridColumn();
            groupControl3 = new DevExpress.XtraEditors.GroupControl();
            simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            gridControl4 = new DevExpress.XtraGrid.GridControl();
            TransferCrossbindingSource = new System.Windows.Forms.BindingSource(components);
            gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemLookUpEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            RegionbindingSource1 = new System.Windows.Forms.BindingSource(components);
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemLookUpEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            RegionbindingSource2 = new System.Windows.Forms.BindingSource(components);
            gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            OnlyPage = new DevExpress.XtraTab.XtraTabPage();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            groupControl8 = new DevExpress.XtraEditors.GroupControl();
            simpleButton9 = new DevExpress.XtraEditors.SimpleButton();
            gridControl9 = new DevExpress.XtraGrid.GridControl();
            ServicetypeCrossbindingSource = new System.Windows.Forms.BindingSource(components);
            gridView9 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemLookUpEdit15 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            ServicetypebindingSource = new System.Windows.Forms.BindingSource(components);
            gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemLookUpEdit16 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            ServiceTypebindingSource2 = new System.Windows.Forms.BindingSource(components);
            gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
            groupControl4 = new DevExpress.XtraEditors.GroupControl();
            simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            gridControl5 = new DevExpress.XtraGrid.GridControl();
            OperatorCrossbindingSource = new System.Windows.Forms.BindingSource(components);
            gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemLookUpEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            OperatorbindingSource = new System.Windows.Forms.BindingSource(components);
            gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemLookUpEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            OperatorbindingSource2 = new System.Windows.Forms.BindingSource(components);
            gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            groupControl5 = new DevExpress.XtraEditors.GroupControl();
            simpleButton6 = new DevExpress.XtraEditors.SimpleButton();
            gridControl6 = new DevExpress.XtraGrid.GridControl();
            gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemLookUpEdit9 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemLookUpEdit10 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            groupControl6 = new DevExpress.XtraEditors.GroupControl();
            simpleButton7 = new DevExpress.XtraEditors.SimpleButton();
            gridControl7 = new DevExpress.XtraGrid.GridControl();
            gridView7 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemLookUpEdit11 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemLookUpEdit12 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            FlightCrossbindingSource = new System.Windows.Forms.BindingSource(components);
            FlightbindingSource = new System.Windows.Forms.BindingSource(components);
            FligtbindingSource2 = new System.Windows.Forms.BindingSource(components);
            deffinationBindingSource = new System.Windows.Forms.BindingSource(components);
            ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)progressBarControl1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl2).BeginInit();
            panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)spinEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl2).BeginInit();
            xtraTabControl2.SuspendLayout();
            xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dateEdit1.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit2.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit2.Properties).BeginInit();
            xtraTabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dateEdit5.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit5.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit6.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit6.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit3.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit4.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit4.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lookUpEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).BeginInit();
            xtraTabControl1.SuspendLayout();
            AktarimPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            TicketPage.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl2).BeginInit();
            groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TourCrossbindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TourbindingSource1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TourbindingSource2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)OtelCrossbindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)HotelbindingSource1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)HotelbindingSource2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl3).BeginInit();
            groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TransferCrossbindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RegionbindingSource1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RegionbindingSource2).BeginInit();
            OnlyPage.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl8).BeginInit();
            groupControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ServicetypeCrossbindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit15).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ServicetypebindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit16).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ServiceTypebindingSource2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl4).BeginInit();
            groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)OperatorCrossbindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)OperatorbindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)OperatorbindingSource2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl5).BeginInit();
            groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl6).BeginInit();
            groupControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)FlightCrossbindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)FlightbindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)FligtbindingSource2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)deffinationBindingSource).BeginInit();
            SuspendLayout();
            // 
            // barManager1
            // 
            barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar3 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { barButtonItem1, barButtonItem2, barButtonItem3, barButtonItem4 });
            barManager1.MaxItemId = 4;
            barManager1.StatusBar = bar3;
            // 
            // bar3
            // 
            bar3.BarName = "Status bar";
            bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            bar3.DockCol = 0;
            bar3.DockRow = 0;
            bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barButtonItem1), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem4, true), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem3, true) });
            bar3.OptionsBar.AllowQuickCustomization = false;
            bar3.OptionsBar.DrawDragBorder = false;
            bar3.OptionsBar.UseWholeRow = true;
            bar3.Text = "Status bar";
            // 
            // barButtonItem1
            // 
            barButtonItem1.Caption = "Aktar";
            barButtonItem1.Id = 0;
            barButtonItem1.Name = "barButtonItem1";
            barButtonItem1.ItemClick += barButtonItem1_ItemClick;
            // 
            // barButtonItem4
            // 
            barButtonItem4.Caption = "Geri Al";
            barButtonItem4.Id = 3;
            barButtonItem4.Name = "barButtonItem4";
            barButtonItem4.ItemClick += barButtonItem4_ItemClick;
            // 
            // barButtonItem3
            // 
            barButtonItem3.Caption = "Import Excel";
            barButtonItem3.Id = 2;
            barButtonItem3.Name = "barButtonItem3";
            barButtonItem3.ItemClick += barButtonItem3_ItemClick;
            //
            // barDockControlTop
            //
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Size = new System.Drawing.Size(1043, 0);
            //
            // barDockControlBottom
            //
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 471);
            barDockControlBottom.Size = new System.Drawing.Size(1043, 25);
            //
            // barDockControlLeft
            //
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Size = new System.Drawing.Size(0, 471);
            //
            // barDockControlRight
            //
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(1043, 0);
            barDockControlRight.Size = new System.Drawing.Size(0, 471);
            //
            // barButtonItem2
            //
            barButtonItem2.Caption = "Tanımlamalar";
            barButtonItem2.Id = 1;
            barButtonItem2.Name = "barButtonItem2";
            //
            // progressBarControl1
            //
            progressBarControl1.Dock = System.Windows.Forms.DockStyle.Top;
            progressBarControl1.Location = new System.Drawing.Point(0, 92);
            progressBarControl1.MenuManager = barManager1;
            progressBarControl1.Name = "progressBarControl1";
            progressBarControl1.Properties.ShowTitle = true;
            progressBarControl1.Size = new System.Drawing.Size(1043, 22);
            progressBarControl1.TabIndex = 6;
            //
            // panelControl1
            //
            panelControl1.Controls.Add(simpleButton10);
            panelControl1.Controls.Add(simpleButton8);
            panelControl1.Controls.Add(panelControl2);
            panelControl1.Controls.Add(labelControl3);
            panelControl1.Controls.Add(simpleButton1);
            panelControl1.Controls.Add(xtraTabControl2);
            panelControl1.Controls.Add(lookUpEdit1);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl1.Location = new System.Drawing.Point(0, 0);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(1043, 92);
            panelControl1.TabIndex = 7;
            //
            // simpleButton10
            //
            simpleButton10.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            simpleButton10.Location = new System.Drawing.Point(351, 43);
            simpleButton10.Name = "simpleButton10";
            simpleButton10.Size = new System.Drawing.Size(83, 39);
            simpleButton10.TabIndex = 15;
            simpleButton10.Text = "Departure Aktar";
            simpleButton10.Visible = false;
            simpleButton10.Click += simpleButton10_Click;
            //
            // simpleButton8
            //
            simpleButton8.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            simpleButton8.Location = new System.Drawing.Point(351, 4);
            simpleButton8.Name = "simpleButton8";
            simpleButton8.Size = new System.Drawing.Size(83, 39);
            simpleButton8.TabIndex = 14;
            simpleButton8.Text = "Arrival Aktar";
            simpleButton8.Visible = false;
            simpleButton8.Click += simpleButton8_Click_1;
            //
            // panelControl2
            //
            panelControl2.Controls.Add(spinEdit1);
            panelControl2.Controls.Add(labelControl6);
            panelControl2.Location = new System.Drawing.Point(520, 12);
            panelControl2.Name = "panelControl2";
            panelControl2.Size = new System.Drawing.Size(174, 31);
            panelControl2.TabIndex = 13;
            //
            // spinEdit1
            //
            spinEdit1.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEdit1.Location = new System.Drawing.Point(65, 4);
            spinEdit1.MenuManager = barManager1;
            spinEdit1.Name = "spinEdit1";
            spinEdit1.Properties.Mask.EditMask = "n0";
            spinEdit1.Size = new System.Drawing.Size(100, 20);
            spinEdit1.TabIndex = 12;
            //
            // labelControl6
            //
            labelControl6.Location = new System.Drawing.Point(21, 7);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(40, 13);
            labelControl6.TabIndex = 11;
            labelControl6.Text = "Bilet No:";
            //
            // labelControl3
            //
            labelControl3.Location = new System.Drawing.Point(39, 69);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(48, 13);
            labelControl3.TabIndex = 6;
            labelControl3.Text = "Operatör:";
            //
            // simpleButton1
            //
            simpleButton1.Image = global::BelteTix.Properties.Resources.action_refresh_blue;
            simpleButton1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            simpleButton1.Location = new System.Drawing.Point(302, 4);
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new System.Drawing.Size(43, 78);
            simpleButton1.TabIndex = 4;
            simpleButton1.Click += simpleButton1_Click_1;
            //
            // xtraTabControl2
            //
            xtraTabControl2.Location = new System.Drawing.Point(6, 4);
            xtraTabControl2.Name = "xtraTabControl2";
            xtraTabControl2.SelectedTabPage = xtraTabPage3;
            xtraTabControl2.Size = new System.Drawing.Size(299, 59);
            xtraTabControl2.TabIndex = 8;
            xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage3, xtraTabPage4 });
            //
            // xtraTabPage3
            //
            xtraTabPage3.Controls.Add(dateEdit1);
            xtraTabPage3.Controls.Add(dateEdit2);
            xtraTabPage3.Controls.Add(labelControl2);
            xtraTabPage3.Controls.Add(labelControl1);
            xtraTabPage3.Name = "xtraTabPage3";
            xtraTabPage3.Size = new System.Drawing.Size(293, 31);
            xtraTabPage3.Text = "xtraTabPage3";
            //
            // dateEdit1
            //
            dateEdit1.EditValue = null;
            dateEdit1.Location = new System.Drawing.Point(86, 2);
            dateEdit1.MenuManager = barManager1;
            dateEdit1.Name = "dateEdit1";
            dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            dateEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            dateEdit1.Size = new System.Drawing.Size(100, 20);
            dateEdit1.TabIndex = 0;
            //
            // dateEdit2
            //
            dateEdit2.EditValue = null;
            dateEdit2.Location = new System.Drawing.Point(86, 24);
            dateEdit2.MenuManager = barManager1;
            dateEdit2.Name = "dateEdit2";
            dateEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            dateEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            dateEdit2.Size = new System.Drawing.Size(100, 20);
            dateEdit2.TabIndex = 1;
            //
            // labelControl2
            //
            labelControl2.Location = new System.Drawing.Point(38, 27);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(42, 13);
            labelControl2.TabIndex = 3;
            labelControl2.Text = "Tur Bitiş:";
            //
            // labelControl1
            //
            labelControl1.Location = new System.Drawing.Point(13, 5);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(67, 13);
            labelControl1.TabIndex = 2;
            labelControl1.Text = "Tur Başlangıç:";
            //
            // xtraTabPage4
            //
            xtraTabPage4.Controls.Add(dateEdit5);
            xtraTabPage4.Controls.Add(dateEdit6);
            xtraTabPage4.Controls.Add(dateEdit3);
            xtraTabPage4.Controls.Add(dateEdit4);
            xtraTabPage4.Controls.Add(labelControl4);
            xtraTabPage4.Controls.Add(labelControl5);
            xtraTabPage4.Name = "xtraTabPage4";
            xtraTabPage4.Size = new System.Drawing.Size(293, 31);
            xtraTabPage4.Text = "xtraTabPage4";
            //
            // dateEdit5
            //
            dateEdit5.EditValue = null;
            dateEdit5.Location = new System.Drawing.Point(86, 23);
            dateEdit5.MenuManager = barManager1;
            dateEdit5.Name = "dateEdit5";
            dateEdit5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit5.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            dateEdit5.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            dateEdit5.Size = new System.Drawing.Size(100, 20);
            dateEdit5.TabIndex = 8;
            //
            // dateEdit6
            //
            dateEdit6.EditValue = null;
            dateEdit6.Location = new System.Drawing.Point(189, 23);
            dateEdit6.MenuManager = barManager1;
            dateEdit6.Name = "dateEdit6";
            dateEdit6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit6.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            dateEdit6.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            dateEdit6.Size = new System.Drawing.Size(100, 20);
            dateEdit6.TabIndex = 9;
            //
            // dateEdit3
            //
            dateEdit3.EditValue = null;
            dateEdit3.Location = new System.Drawing.Point(86, 1);
            dateEdit3.MenuManager = barManager1;
            dateEdit3.Name = "dateEdit3";
            dateEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit3.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            dateEdit3.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            dateEdit3.Size = new System.Drawing.Size(100, 20);
            dateEdit3.TabIndex = 4;
            //
            // dateEdit4
            //
            dateEdit4.EditValue = null;
            dateEdit4.Location = new System.Drawing.Point(189, 1);
            dateEdit4.MenuManager = barManager1;
            dateEdit4.Name = "dateEdit4";
            dateEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit4.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            dateEdit4.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            dateEdit4.Size = new System.Drawing.Size(100, 20);
            dateEdit4.TabIndex = 5;
            //
            // labelControl4
            //
            labelControl4.Location = new System.Drawing.Point(46, 25);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(34, 13);
            labelControl4.TabIndex = 7;
            labelControl4.Text = "Dönüş:";
            //
            // labelControl5
            //
            labelControl5.Location = new System.Drawing.Point(54, 4);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(26, 13);
            labelControl5.TabIndex = 6;
            labelControl5.Text = "Geliş:";
            //
            // lookUpEdit1
            //
            lookUpEdit1.Location = new System.Drawing.Point(93, 66);
            lookUpEdit1.MenuManager = barManager1;
            lookUpEdit1.Name = "lookUpEdit1";
            lookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("OperatorCode", "Kodu"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("OperatorName", "Adı") });
            lookUpEdit1.Size = new System.Drawing.Size(100, 20);
            lookUpEdit1.TabIndex = 5;
            lookUpEdit1.EditValueChanged += lookUpEdit1_EditValueChanged;
            //
            // xtraTabControl1
            //
            xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraTabControl1.Location = new System.Drawing.Point(0, 114);
            xtraTabControl1.Name = "xtraTabControl1";
            xtraTabControl1.SelectedTabPage = AktarimPage;
            xtraTabControl1.Size = new System.Drawing.Size(1043, 357);
            xtraTabControl1.TabIndex = 12;
            xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { AktarimPage, TicketPage, OnlyPage });
            xtraTabControl1.SelectedPageChanged += xtraTabControl1_SelectedPageChanged;
            //
            // AktarimPage
            //
            AktarimPage.Controls.Add(gridControl1);
            AktarimPage.Name = "AktarimPage";
            AktarimPage.Size = new System.Drawing.Size(1037, 329);
            AktarimPage.Text = "Aktarım";
            //
            // gridControl1
            //
            gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl1.Location = new System.Drawing.Point(0, 0);
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.Size = new System.Drawing.Size(1037, 329);
            gridControl1.TabIndex = 1;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            //
            // gridView1
            //
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsView.ColumnAutoWidth = false;
            gridView1.OptionsView.ShowAutoFilterRow = true;
            gridView1.OptionsView.ShowFooter = true;
            gridView1.OptionsView.ShowGroupPanel = false;
            //
            // TicketPage
            //
            TicketPage.Controls.Add(tableLayoutPanel1);
            TicketPage.Name = "TicketPage";
            TicketPage.Size = new System.Drawing.Size(1037, 329);
            TicketPage.Text = "Tanımlamalar";
            //
            // tableLayoutPanel1
            //
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333f));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333f));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333f));
            tableLayoutPanel1.Controls.Add(groupControl2, 0, 0);
            tableLayoutPanel1.Controls.Add(groupControl1, 2, 0);
            tableLayoutPanel1.Controls.Add(groupControl3, 1, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            tableLayoutPanel1.Size = new System.Drawing.Size(1037, 329);
            tableLayoutPanel1.TabIndex = 6;
            //
            // groupControl2
            //
            groupControl2.Controls.Add(simpleButton3);
            groupControl2.Controls.Add(gridControl3);
            groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            groupControl2.Location = new System.Drawing.Point(3, 3);
            groupControl2.Name = "groupControl2";
            groupControl2.Size = new System.Drawing.Size(339, 323);
            groupControl2.TabIndex = 4;
            groupControl2.Text = "Tur";
            //
            // simpleButton3
            //
            simpleButton3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            simpleButton3.Location = new System.Drawing.Point(4, 301);
            simpleButton3.Name = "simpleButton3";
            simpleButton3.Size = new System.Drawing.Size(75, 20);
            simpleButton3.TabIndex = 5;
            simpleButton3.Text = "Sil";
            simpleButton3.Click += simpleButton3_Click;
            //
            // gridControl3
            //
            gridControl3.DataSource = TourCrossbindingSource;
            gridControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl3.Location = new System.Drawing.Point(2, 21);
            gridControl3.MainView = gridView3;
            gridControl3.Name = "gridControl3";
            gridControl3.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemLookUpEdit3, repositoryItemLookUpEdit4 });
            gridControl3.Size = new System.Drawing.Size(335, 300);
            gridControl3.TabIndex = 3;
            gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView3 });
            //
            // TourCrossbindingSource
            //
            TourCrossbindingSource.DataSource = typeof(Deffination);
            //
            // gridView3
            //
            gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn4 });
            gridView3.GridControl = gridControl3;
            gridView3.Name = "gridView3";
            gridView3.OptionsView.ColumnAutoWidth = false;
            gridView3.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            gridView3.OptionsView.ShowAutoFilterRow = true;
            gridView3.OptionsView.ShowFooter = true;
            gridView3.OptionsView.ShowGroupPanel = false;
            gridView3.InitNewRow += gridView3_InitNewRow;
            gridView3.FocusedRowChanged += gridView3_FocusedRowChanged;
            gridView3.CellValueChanged += gridView3_CellValueChanged;
            gridView3.InvalidRowException += gridView3_InvalidRowException;
            gridView3.ValidateRow += gridView3_ValidateRow;
            //
            // gridColumn1
            //
            gridColumn1.FieldName = "RecId";
            gridColumn1.Name = "gridColumn1";
            //
            // gridColumn2
            //
            gridColumn2.Caption = "Kod";
            gridColumn2.ColumnEdit = repositoryItemLookUpEdit3;
            gridColumn2.FieldName = "Code";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 0;
            gridColumn2.Width = 123;
            //
            // repositoryItemLookUpEdit3
            //
            repositoryItemLookUpEdit3.AutoHeight = false;
            repositoryItemLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEdit3.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TourCode", "Kod"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TourName", "Adı") });
            repositoryItemLookUpEdit3.DataSource = TourbindingSource1;
            repositoryItemLookUpEdit3.DisplayMember = "TourCode";
            repositoryItemLookUpEdit3.Name = "repositoryItemLookUpEdit3";
            repositoryItemLookUpEdit3.NullText = "";
            repositoryItemLookUpEdit3.ValueMember = "TourCode";
            //
            // TourbindingSource1
            //
            TourbindingSource1.DataSource = typeof(Tour);
            //
            // gridColumn3
            //
            gridColumn3.Caption = "Çaprazlama Kodu";
            gridColumn3.ColumnEdit = repositoryItemLookUpEdit4;
            gridColumn3.FieldName = "CrossCode";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 1;
            gridColumn3.Width = 124;
            //
            // repositoryItemLookUpEdit4
            //
            repositoryItemLookUpEdit4.AutoHeight = false;
            repositoryItemLookUpEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEdit4.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TourCode", "Kod"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TourName", "Adı") });
            repositoryItemLookUpEdit4.DataSource = TourbindingSource2;
            repositoryItemLookUpEdit4.DisplayMember = "TourCode";
            repositoryItemLookUpEdit4.Name = "repositoryItemLookUpEdit4";
            repositoryItemLookUpEdit4.NullText = "";
            repositoryItemLookUpEdit4.ValueMember = "TourCode";
            //
            // TourbindingSource2
            //
            TourbindingSource2.DataSource = typeof(Tour);
            //
            // gridColumn4
            //
            gridColumn4.FieldName = "State";
            gridColumn4.Name = "gridColumn4";
            //
            // groupControl1
            //
            groupControl1.Controls.Add(simpleButton2);
            groupControl1.Controls.Add(gridControl2);
            groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            groupControl1.Location = new System.Drawing.Point(693, 3);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(341, 323);
            groupControl1.TabIndex = 3;
            groupControl1.Text = "Otel";
            //
            // simpleButton2
            //
            simpleButton2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            simpleButton2.Location = new System.Drawing.Point(4, 301);
            simpleButton2.Name = "simpleButton2";
            simpleButton2.Size = new System.Drawing.Size(75, 20);
            simpleButton2.TabIndex = 4;
            simpleButton2.Text = "Sil";
            simpleButton2.Click += simpleButton2_Click_1;
            //
            // gridControl2
            //
            gridControl2.DataSource = OtelCrossbindingSource;
            gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl2.Location = new System.Drawing.Point(2, 21);
            gridControl2.MainView = gridView2;
            gridControl2.Name = "gridControl2";
            gridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemLookUpEdit1, repositoryItemLookUpEdit2 });
            gridControl2.Size = new System.Drawing.Size(337, 300);
            gridControl2.TabIndex = 2;
            gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView2 });
            //
            // OtelCrossbindingSource
            //
            OtelCrossbindingSource.DataSource = typeof(Deffination);
            //
            // gridView2
            //
            gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colRecId, colCode, colCrossCode, colState });
            gridView2.GridControl = gridControl2;
            gridView2.Name = "gridView2";
            gridView2.OptionsView.ColumnAutoWidth = false;
            gridView2.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            gridView2.OptionsView.ShowAutoFilterRow = true;
            gridView2.OptionsView.ShowFooter = true;
            gridView2.OptionsView.ShowGroupPanel = false;
            gridView2.InitNewRow += gridView2_InitNewRow;
            gridView2.FocusedRowChanged += gridView2_FocusedRowChanged;
            gridView2.CellValueChanged += gridView2_CellValueChanged;
            gridView2.InvalidRowException += gridView3_InvalidRowException;
            gridView2.ValidateRow += gridView2_ValidateRow;
            //
            // colRecId
            //
            colRecId.FieldName = "RecId";
            colRecId.Name = "colRecId";
            //
            // colCode
            //
            colCode.Caption = "Kod";
            colCode.ColumnEdit = repositoryItemLookUpEdit1;
            colCode.FieldName = "Code";
            colCode.Name = "colCode";
            colCode.Visible = true;
            colCode.VisibleIndex = 0;
            colCode.Width = 123;
            //
            // repositoryItemLookUpEdit1
            //
            repositoryItemLookUpEdit1.AutoHeight = false;
            repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("HotelCode", "Kod"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("HotelName", "Adı") });
            repositoryItemLookUpEdit1.DataSource = HotelbindingSource1;
            repositoryItemLookUpEdit1.DisplayMember = "HotelCode";
            repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            repositoryItemLookUpEdit1.NullText = "";
            repositoryItemLookUpEdit1.ValueMember = "HotelCode";
            //
            // HotelbindingSource1
            //
            HotelbindingSource1.DataSource = typeof(Hotel);
            //
            // colCrossCode
            //
            colCrossCode.Caption = "Çaprazlama Kodu";
            colCrossCode.ColumnEdit = repositoryItemLookUpEdit2;
            colCrossCode.FieldName = "CrossCode";
            colCrossCode.Name = "colCrossCode";
            colCrossCode.Visible = true;
            colCrossCode.VisibleIndex = 1;
            colCrossCode.Width = 124;
            //
            // repositoryItemLookUpEdit2
            //
            repositoryItemLookUpEdit2.AutoHeight = false;
            repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEdit2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("HotelCode", "Kod"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("HotelName", "Adı") });
            repositoryItemLookUpEdit2.DataSource = HotelbindingSource2;
            repositoryItemLookUpEdit2.DisplayMember = "HotelCode";
            repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            repositoryItemLookUpEdit2.NullText = "";
            repositoryItemLookUpEdit2.ValueMember = "HotelCode";
            //
            // HotelbindingSource2
            //
            HotelbindingSource2.DataSource = typeof(Hotel);
            //
            // colState
            //
            colState.FieldName = "State";
            colState.Name = "colState";
            //
            // groupControl3
            //
            groupControl3.Controls.Add(simpleButton4);
            groupControl3.Controls.Add(gridControl4);
            groupControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            groupControl3.Location = new System.Drawing.Point(348, 3);
            groupControl3.Name = "groupControl3";
            groupControl3.Size = new System.Drawing.Size(339, 323);
            groupControl3.TabIndex = 5;
            groupControl3.Text = "Transfer Bölge";
            //
            // simpleButton4
            //
            simpleButton4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            simpleButton4.Location = new System.Drawing.Point(4, 301);
            simpleButton4.Name = "simpleButton4";
            simpleButton4.Size = new System.Drawing.Size(75, 20);
            simpleButton4.TabIndex = 6;
            simpleButton4.Text = "Sil";
            simpleButton4.Click += simpleButton4_Click;
            //
            // gridControl4
            //
            gridControl4.DataSource = TransferCrossbindingSource;
            gridControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl4.Location = new System.Drawing.Point(2, 21);
            gridControl4.MainView = gridView4;
            gridControl4.Name = "gridControl4";
            gridControl4.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemLookUpEdit5, repositoryItemLookUpEdit6 });
            gridControl4.Size = new System.Drawing.Size(335, 300);
            gridControl4.TabIndex = 3;
            gridControl4.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView4 });
            //
            // TransferCrossbindingSource
            //
            TransferCrossbindingSource.DataSource = typeof(Deffination);
            //
            // gridView4
            //
            gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn5, gridColumn6, gridColumn7, gridColumn8 });
            gridView4.GridControl = gridControl4;
            gridView4.Name = "gridView4";
            gridView4.OptionsView.ColumnAutoWidth = false;
            gridView4.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            gridView4.OptionsView.ShowAutoFilterRow = true;
            gridView4.OptionsView.ShowFooter = true;
            gridView4.OptionsView.ShowGroupPanel = false;
            gridView4.InitNewRow += gridView4_InitNewRow;
            gridView4.FocusedRowChanged += gridView4_FocusedRowChanged;
            gridView4.CellValueChanged += gridView4_CellValueChanged;
            gridView4.InvalidRowException += gridView3_InvalidRowException;
            gridView4.ValidateRow += gridView4_ValidateRow;
            //
            // gridColumn5
            //
            gridColumn5.FieldName = "RecId";
            gridColumn5.Name = "gridColumn5";
            //
            // gridColumn6
            //
            gridColumn6.Caption = "Kod";
            gridColumn6.ColumnEdit = repositoryItemLookUpEdit5;
            gridColumn6.FieldName = "Code";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 0;
            gridColumn6.Width = 123;
            //
            // repositoryItemLookUpEdit5
            //
            repositoryItemLookUpEdit5.AutoHeight = false;
            repositoryItemLookUpEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEdit5.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RegionCode", "Kod"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RegionName", "Adı") });
            repositoryItemLookUpEdit5.DataSource = RegionbindingSource1;
            repositoryItemLookUpEdit5.DisplayMember = "RegionCode";
            repositoryItemLookUpEdit5.Name = "repositoryItemLookUpEdit5";
            repositoryItemLookUpEdit5.NullText = "";
            repositoryItemLookUpEdit5.ValueMember = "RegionCode";
            //
            // RegionbindingSource1
            //
            RegionbindingSource1.DataSource = typeof(Region);
            //
            // gridColumn7
            //
            gridColumn7.Caption = "Çaprazlama Kodu";
            gridColumn7.ColumnEdit = repositoryItemLookUpEdit6;
            gridColumn7.FieldName = "CrossCode";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 1;
            gridColumn7.Width = 124;
            //
            // repositoryItemLookUpEdit6
            //
            repositoryItemLookUpEdit6.AutoHeight = false;
            repositoryItemLookUpEdit6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEdit6.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RegionCode", "Kod"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RegionName", "Adı") });
            repositoryItemLookUpEdit6.DataSource = RegionbindingSource2;
            repositoryItemLookUpEdit6.DisplayMember = "RegionCode";
            repositoryItemLookUpEdit6.Name = "repositoryItemLookUpEdit6";
            repositoryItemLookUpEdit6.NullText = "";
            repositoryItemLookUpEdit6.ValueMember = "RegionCode";
            //
            // RegionbindingSource2
            //
            RegionbindingSource2.DataSource = typeof(Region);
            //
            // gridColumn8
            //
            gridColumn8.FieldName = "State";
            gridColumn8.Name = "gridColumn8";
            //
            // OnlyPage
            //
            OnlyPage.Controls.Add(tableLayoutPanel2);
            OnlyPage.Name = "OnlyPage";
            OnlyPage.Size = new System.Drawing.Size(1037, 329);
            OnlyPage.Text = "Tanımlamalar";
            //
            // tableLayoutPanel2
            //
            tableLayoutPanel2.ColumnCount = 4;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20f));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20f));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20f));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20f));
            tableLayoutPanel2.Controls.Add(groupControl8, 0, 0);
            tableLayoutPanel2.Controls.Add(groupControl4, 0, 0);
            tableLayoutPanel2.Controls.Add(groupControl5, 0, 0);
            tableLayoutPanel2.Controls.Add(groupControl6, 0, 0);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            tableLayoutPanel2.Size = new System.Drawing.Size(1037, 329);
            tableLayoutPanel2.TabIndex = 7;
            //
            // groupControl8
            //
            groupControl8.Controls.Add(simpleButton9);
            groupControl8.Controls.Add(gridControl9);
            groupControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            groupControl8.Location = new System.Drawing.Point(521, 3);
            groupControl8.Name = "groupControl8";
            groupControl8.Size = new System.Drawing.Size(253, 323);
            groupControl8.TabIndex = 10;
            groupControl8.Text = "Servis Tipi";
            //
            // simpleButton9
            //
            simpleButton9.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            simpleButton9.Location = new System.Drawing.Point(4, 301);
            simpleButton9.Name = "simpleButton9";
            simpleButton9.Size = new System.Drawing.Size(75, 20);
            simpleButton9.TabIndex = 4;
            simpleButton9.Text = "Sil";
            simpleButton9.Click += simpleButton9_Click;
            //
            // gridControl9
            //
            gridControl9.DataSource = ServicetypeCrossbindingSource;
            gridControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl9.Location = new System.Drawing.Point(2, 21);
            gridControl9.MainView = gridView9;
            gridControl9.Name = "gridControl9";
            gridControl9.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemLookUpEdit15, repositoryItemLookUpEdit16 });
            gridControl9.Size = new System.Drawing.Size(249, 300);
            gridControl9.TabIndex = 2;
            gridControl9.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView9 });
            //
            // ServicetypeCrossbindingSource
            //
            ServicetypeCrossbindingSource.DataSource = typeof(Deffination);
            //
            // gridView9
            //
            gridView9.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn25, gridColumn26, gridColumn27, gridColumn28 });
            gridView9.GridControl = gridControl9;
            gridView9.Name = "gridView9";
            gridView9.OptionsView.ColumnAutoWidth = false;
            gridView9.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            gridView9.OptionsView.ShowAutoFilterRow = true;
            gridView9.OptionsView.ShowFooter = true;
            gridView9.OptionsView.ShowGroupPanel = false;
            gridView9.InitNewRow += InitNewRow;
            gridView9.FocusedRowChanged += gridView9_FocusedRowChanged;
            gridView9.CellValueChanged += CellValueChanged;
            gridView9.InvalidRowException += gridView3_InvalidRowException;
            gridView9.ValidateRow += gridView9_ValidateRow;
            //
            // gridColumn25
            //
            gridColumn25.FieldName = "RecId";
            gridColumn25.Name = "gridColumn25";
            //
            // gridColumn26
            //
            gridColumn26.Caption = "Kod";
            gridColumn26.ColumnEdit = repositoryItemLookUpEdit15;
            gridColumn26.FieldName = "Code";
            gridColumn26.Name = "gridColumn26";
            gridColumn26.Visible = true;
            gridColumn26.VisibleIndex = 0;
            gridColumn26.Width = 89;
            //
            // repositoryItemLookUpEdit15
            //
            repositoryItemLookUpEdit15.AutoHeight = false;
            repositoryItemLookUpEdit15.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEdit15.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Kod"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Adı") });
            repositoryItemLookUpEdit15.DataSource = ServicetypebindingSource;
            repositoryItemLookUpEdit15.DisplayMember = "Code";
            repositoryItemLookUpEdit15.Name = "repositoryItemLookUpEdit15";
            repositoryItemLookUpEdit15.NullText = "";
            repositoryItemLookUpEdit15.ValueMember = "Code";
            //
            // ServicetypebindingSource
            //
            ServicetypebindingSource.DataSource = typeof(ServiceType);
            //
            // gridColumn27
            //
            gridColumn27.Caption = "Çaprazlama Kodu";
            gridColumn27.ColumnEdit = repositoryItemLookUpEdit16;
            gridColumn27.FieldName = "CrossCode";
            gridColumn27.Name = "gridColumn27";
            gridColumn27.Visible = true;
            gridColumn27.VisibleIndex = 1;
            gridColumn27.Width = 95;
            //
            // repositoryItemLookUpEdit16
            //
            repositoryItemLookUpEdit16.AutoHeight = false;
            repositoryItemLookUpEdit16.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEdit16.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Kod"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Adı") });
            repositoryItemLookUpEdit16.DataSource = ServiceTypebindingSource2;
            repositoryItemLookUpEdit16.DisplayMember = "Code";
            repositoryItemLookUpEdit16.Name = "repositoryItemLookUpEdit16";
            repositoryItemLookUpEdit16.NullText = "";
            repositoryItemLookUpEdit16.ValueMember = "Code";
            //
            // ServiceTypebindingSource2
            //
            ServiceTypebindingSource2.DataSource = typeof(ServiceType);
            //
            // gridColumn28
            //
            gridColumn28.FieldName = "State";
            gridColumn28.Name = "gridColumn28";
            //
            // groupControl4
            //
            groupControl4.Controls.Add(simpleButton5);
            groupControl4.Controls.Add(gridControl5);
            groupControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            groupControl4.Location = new System.Drawing.Point(780, 3);
            groupControl4.Name = "groupControl4";
            groupControl4.Size = new System.Drawing.Size(254, 323);
            groupControl4.TabIndex = 8;
            groupControl4.Text = "Operatör";
            //
            // simpleButton5
            //
            simpleButton5.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            simpleButton5.Location = new System.Drawing.Point(4, 301);
            simpleButton5.Name = "simpleButton5";
            simpleButton5.Size = new System.Drawing.Size(75, 20);
            simpleButton5.TabIndex = 4;
            simpleButton5.Text = "Sil";
            simpleButton5.Click += simpleButton5_Click;
            //
            // gridControl5
            //
            gridControl5.DataSource = OperatorCrossbindingSource;
            gridControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl5.Location = new System.Drawing.Point(2, 21);
            gridControl5.MainView = gridView5;
            gridControl5.Name = "gridControl5";
            gridControl5.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemLookUpEdit7, repositoryItemLookUpEdit8, repositoryItemTextEdit1 });
            gridControl5.Size = new System.Drawing.Size(250, 300);
            gridControl5.TabIndex = 2;
            gridControl5.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView5 });
            //
            // OperatorCrossbindingSource
            //
            OperatorCrossbindingSource.DataSource = typeof(Deffination);
            //
            // gridView5
            //
            gridView5.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn9, gridColumn10, gridColumn11, gridColumn12 });
            gridView5.GridControl = gridControl5;
            gridView5.Name = "gridView5";
            gridView5.OptionsView.ColumnAutoWidth = false;
            gridView5.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            gridView5.OptionsView.ShowAutoFilterRow = true;
            gridView5.OptionsView.ShowFooter = true;
            gridView5.OptionsView.ShowGroupPanel = false;
            gridView5.InitNewRow += InitNewRow;
            gridView5.FocusedRowChanged += gridView5_FocusedRowChanged;
            gridView5.CellValueChanged += CellValueChanged;
            gridView5.InvalidRowException += gridView3_InvalidRowException;
            gridView5.ValidateRow += gridView5_ValidateRow;
            //
            // gridColumn9
            //
            gridColumn9.FieldName = "RecId";
            gridColumn9.Name = "gridColumn9";
            //
            // gridColumn10
            //
            gridColumn10.Caption = "Kod";
            gridColumn10.ColumnEdit = repositoryItemLookUpEdit7;
            gridColumn10.FieldName = "Code";
            gridColumn10.Name = "gridColumn10";
            gridColumn10.Visible = true;
            gridColumn10.VisibleIndex = 0;
            gridColumn10.Width = 80;
            //
            // repositoryItemLookUpEdit7
            //
            repositoryItemLookUpEdit7.AutoHeight = false;
            repositoryItemLookUpEdit7.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEdit7.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("OperatorCode", "Kod"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("OperatorName", "Adı") });
            repositoryItemLookUpEdit7.DataSource = OperatorbindingSource;
            repositoryItemLookUpEdit7.DisplayMember = "OperatorCode";
            repositoryItemLookUpEdit7.Name = "repositoryItemLookUpEdit7";
            repositoryItemLookUpEdit7.NullText = "";
            repositoryItemLookUpEdit7.ValueMember = "OperatorCode";
            //
            // OperatorbindingSource
            //
            OperatorbindingSource.DataSource = typeof(Operator);
            //
            // gridColumn11
            //
            gridColumn11.Caption = "Çaprazlama Kodu";
            gridColumn11.ColumnEdit = repositoryItemLookUpEdit8;
            gridColumn11.FieldName = "CrossCode";
            gridColumn11.Name = "gridColumn11";
            gridColumn11.Visible = true;
            gridColumn11.VisibleIndex = 1;
            gridColumn11.Width = 91;
            //
            // repositoryItemLookUpEdit8
            //
            repositoryItemLookUpEdit8.AutoHeight = false;
            repositoryItemLookUpEdit8.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEdit8.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("OperatorCode", "Kod"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("OperatorName", "Adı") });
            repositoryItemLookUpEdit8.DataSource = OperatorbindingSource2;
            repositoryItemLookUpEdit8.DisplayMember = "OperatorCode";
            repositoryItemLookUpEdit8.Name = "repositoryItemLookUpEdit8";
            repositoryItemLookUpEdit8.NullText = "";
            repositoryItemLookUpEdit8.ValueMember = "OperatorCode";
            //
            // OperatorbindingSource2
            //
            OperatorbindingSource2.DataSource = typeof(Operator);
            //
            // gridColumn12
            //
            gridColumn12.FieldName = "State";
            gridColumn12.Name = "gridColumn12";
            //
            // repositoryItemTextEdit1
            //
            repositoryItemTextEdit1.AutoHeight = false;
            repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            //
            // groupControl5
            //
            groupControl5.Controls.Add(simpleButton6);
            groupControl5.Controls.Add(gridControl6);
            groupControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            groupControl5.Location = new System.Drawing.Point(3, 3);
            groupControl5.Name = "groupControl5";
            groupControl5.Size = new System.Drawing.Size(253, 323);
            groupControl5.TabIndex = 7;
            groupControl5.Text = "Otel";
            //
            // simpleButton6
            //
            simpleButton6.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            simpleButton6.Location = new System.Drawing.Point(4, 301);
            simpleButton6.Name = "simpleButton6";
            simpleButton6.Size = new System.Drawing.Size(75, 20);
            simpleButton6.TabIndex = 4;
            simpleButton6.Text = "Sil";
            simpleButton6.Click += simpleButton6_Click;
            //
            // gridControl6
            //
            gridControl6.DataSource = OtelCrossbindingSource;
            gridControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl6.Location = new System.Drawing.Point(2, 21);
            gridControl6.MainView = gridView6;
            gridControl6.Name = "gridControl6";
            gridControl6.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemLookUpEdit9, repositoryItemLookUpEdit10 });
            gridControl6.Size = new System.Drawing.Size(249, 300);
            gridControl6.TabIndex = 2;
            gridControl6.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView6 });
            //
            // gridView6
            //
            gridView6.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn13, gridColumn14, gridColumn15, gridColumn16 });
            gridView6.GridControl = gridControl6;
            gridView6.Name = "gridView6";
            gridView6.OptionsView.ColumnAutoWidth = false;
            gridView6.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            gridView6.OptionsView.ShowAutoFilterRow = true;
            gridView6.OptionsView.ShowFooter = true;
            gridView6.OptionsView.ShowGroupPanel = false;
            gridView6.InitNewRow += InitNewRow;
            gridView6.FocusedRowChanged += gridView6_FocusedRowChanged;
            gridView6.CellValueChanged += CellValueChanged;
            gridView6.InvalidRowException += gridView3_InvalidRowException;
            gridView6.ValidateRow += gridView6_ValidateRow;
            //
            // gridColumn13
            //
            gridColumn13.FieldName = "RecId";
            gridColumn13.Name = "gridColumn13";
            //
            // gridColumn14
            //
            gridColumn14.Caption = "Kod";
            gridColumn14.ColumnEdit = repositoryItemLookUpEdit9;
            gridColumn14.FieldName = "Code";
            gridColumn14.Name = "gridColumn14";
            gridColumn14.Visible = true;
            gridColumn14.VisibleIndex = 0;
            gridColumn14.Width = 76;
            //
            // repositoryItemLookUpEdit9
            //
            repositoryItemLookUpEdit9.AutoHeight = false;
            repositoryItemLookUpEdit9.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEdit9.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("HotelCode", "Kod"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("HotelName", "Adı") });
            repositoryItemLookUpEdit9.DataSource = HotelbindingSource1;
            repositoryItemLookUpEdit9.DisplayMember = "HotelCode";
            repositoryItemLookUpEdit9.Name = "repositoryItemLookUpEdit9";
            repositoryItemLookUpEdit9.NullText = "";
            repositoryItemLookUpEdit9.ValueMember = "HotelCode";
            //
            // gridColumn15
            //
            gridColumn15.Caption = "Çaprazlama Kodu";
            gridColumn15.ColumnEdit = repositoryItemLookUpEdit10;
            gridColumn15.FieldName = "CrossCode";
            gridColumn15.Name = "gridColumn15";
            gridColumn15.Visible = true;
            gridColumn15.VisibleIndex = 1;
            gridColumn15.Width = 92;
            //
            // repositoryItemLookUpEdit10
            //
            repositoryItemLookUpEdit10.AutoHeight = false;
            repositoryItemLookUpEdit10.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEdit10.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("HotelCode", "Kod"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("HotelName", "Adı") });
            repositoryItemLookUpEdit10.DataSource = HotelbindingSource2;
            repositoryItemLookUpEdit10.DisplayMember = "HotelCode";
            repositoryItemLookUpEdit10.Name = "repositoryItemLookUpEdit10";
            repositoryItemLookUpEdit10.NullText = "";
            repositoryItemLookUpEdit10.ValueMember = "HotelCode";
            //
            // gridColumn16
            //
            gridColumn16.FieldName = "State";
            gridColumn16.Name = "gridColumn16";
            //
            // groupControl6
            //
            groupControl6.Controls.Add(simpleButton7);
            groupControl6.Controls.Add(gridControl7);
            groupControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            groupControl6.Location = new System.Drawing.Point(262, 3);
            groupControl6.Name = "groupControl6";
            groupControl6.Size = new System.Drawing.Size(253, 323);
            groupControl6.TabIndex = 6;
            groupControl6.Text = "Transfer Bölge";
            //
            // simpleButton7
            //
            simpleButton7.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            simpleButton7.Location = new System.Drawing.Point(4, 301);
            simpleButton7.Name = "simpleButton7";
            simpleButton7.Size = new System.Drawing.Size(75, 20);
            simpleButton7.TabIndex = 6;
            simpleButton7.Text = "Sil";
            simpleButton7.Click += simpleButton7_Click;
            //
            // gridControl7
            //
            gridControl7.DataSource = TransferCrossbindingSource;
            gridControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl7.Location = new System.Drawing.Point(2, 21);
            gridControl7.MainView = gridView7;
            gridControl7.Name = "gridControl7";
            gridControl7.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemLookUpEdit11, repositoryItemLookUpEdit12 });
            gridControl7.Size = new System.Drawing.Size(249, 300);
            gridControl7.TabIndex = 3;
            gridControl7.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView7 });
            //
            // gridView7
            //
            gridView7.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn17, gridColumn18, gridColumn19, gridColumn20 });
            gridView7.GridControl = gridControl7;
            gridView7.Name = "gridView7";
            gridView7.OptionsView.ColumnAutoWidth = false;
            gridView7.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            gridView7.OptionsView.ShowAutoFilterRow = true;
            gridView7.OptionsView.ShowFooter = true;
            gridView7.OptionsView.ShowGroupPanel = false;
            gridView7.InitNewRow += InitNewRow;
            gridView7.FocusedRowChanged += gridView7_FocusedRowChanged;
            gridView7.CellValueChanged += CellValueChanged;
            gridView7.InvalidRowException += gridView3_InvalidRowException;
            gridView7.ValidateRow += gridView7_ValidateRow;
            //
            // gridColumn17
            //
            gridColumn17.FieldName = "RecId";
            gridColumn17.Name = "gridColumn17";
            //
            // gridColumn18
            //
            gridColumn18.Caption = "Kod";
            gridColumn18.ColumnEdit = repositoryItemLookUpEdit11;
            gridColumn18.FieldName = "Code";
            gridColumn18.Name = "gridColumn18";
            gridColumn18.Visible = true;
            gridColumn18.VisibleIndex = 0;
            gridColumn18.Width = 74;
            //
            // repositoryItemLookUpEdit11
            //
            repositoryItemLookUpEdit11.AutoHeight = false;
            repositoryItemLookUpEdit11.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEdit11.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RegionCode", "Kod"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RegionName", "Adı") });
            repositoryItemLookUpEdit11.DataSource = RegionbindingSource1;
            repositoryItemLookUpEdit11.DisplayMember = "RegionCode";
            repositoryItemLookUpEdit11.Name = "repositoryItemLookUpEdit11";
            repositoryItemLookUpEdit11.NullText = "";
            repositoryItemLookUpEdit11.ValueMember = "RegionCode";
            //
            // gridColumn19
            //
            gridColumn19.Caption = "Çaprazlama Kodu";
            gridColumn19.ColumnEdit = repositoryItemLookUpEdit12;
            gridColumn19.FieldName = "CrossCode";
            gridColumn19.Name = "gridColumn19";
            gridColumn19.Visible = true;
            gridColumn19.VisibleIndex = 1;
            gridColumn19.Width = 91;
            //
            // repositoryItemLookUpEdit12
            //
            repositoryItemLookUpEdit12.AutoHeight = false;
            repositoryItemLookUpEdit12.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEdit12.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RegionCode", "Kod"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RegionName", "Adı") });
            repositoryItemLookUpEdit12.DataSource = RegionbindingSource2;
            repositoryItemLookUpEdit12.DisplayMember = "RegionCode";
            repositoryItemLookUpEdit12.Name = "repositoryItemLookUpEdit12";
            repositoryItemLookUpEdit12.NullText = "";
            repositoryItemLookUpEdit12.ValueMember = "RegionCode";
            //
            // gridColumn20
            //
            gridColumn20.FieldName = "State";
            gridColumn20.Name = "gridColumn20";
            //
            // FlightCrossbindingSource
            //
            FlightCrossbindingSource.DataSource = typeof(Deffination);
            //
            // FlightbindingSource
            //
            FlightbindingSource.DataSource = typeof(Flight);
            //
            // FligtbindingSource2
            //
            FligtbindingSource2.DataSource = typeof(Flight);
            // 
            // TicketIntegration
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1043, 496);
            Controls.Add(xtraTabControl1);
            Controls.Add(progressBarControl1);
            Controls.Add(panelControl1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TicketIntegration";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Acenta Online Bilet Entegrasyonu";
            Load += TicketIntegration_Load;
            KeyDown += TicketIntegration_KeyDown;
            ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
            ((System.ComponentModel.ISupportInitialize)progressBarControl1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl2).EndInit();
            panelControl2.ResumeLayout(false);
            panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)spinEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl2).EndInit();
            xtraTabControl2.ResumeLayout(false);
            xtraTabPage3.ResumeLayout(false);
            xtraTabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dateEdit1.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit2.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit2.Properties).EndInit();
            xtraTabPage4.ResumeLayout(false);
            xtraTabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dateEdit5.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit5.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit6.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit6.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit3.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit4.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit4.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lookUpEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).EndInit();
            xtraTabControl1.ResumeLayout(false);
            AktarimPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            TicketPage.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl2).EndInit();
            groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl3).EndInit();
            ((System.ComponentModel.ISupportInitialize)TourCrossbindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView3).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit3).EndInit();
            ((System.ComponentModel.ISupportInitialize)TourbindingSource1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit4).EndInit();
            ((System.ComponentModel.ISupportInitialize)TourbindingSource2).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl2).EndInit();
            ((System.ComponentModel.ISupportInitialize)OtelCrossbindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView2).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)HotelbindingSource1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit2).EndInit();
            ((System.ComponentModel.ISupportInitialize)HotelbindingSource2).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl3).EndInit();
            groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl4).EndInit();
            ((System.ComponentModel.ISupportInitialize)TransferCrossbindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView4).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit5).EndInit();
            ((System.ComponentModel.ISupportInitialize)RegionbindingSource1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit6).EndInit();
            ((System.ComponentModel.ISupportInitialize)RegionbindingSource2).EndInit();
            OnlyPage.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl8).EndInit();
            groupControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl9).EndInit();
            ((System.ComponentModel.ISupportInitialize)ServicetypeCrossbindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView9).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit15).EndInit();
            ((System.ComponentModel.ISupportInitialize)ServicetypebindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit16).EndInit();
            ((System.ComponentModel.ISupportInitialize)ServiceTypebindingSource2).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl4).EndInit();
            groupControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl5).EndInit();
            ((System.ComponentModel.ISupportInitialize)OperatorCrossbindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView5).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit7).EndInit();
            ((System.ComponentModel.ISupportInitialize)OperatorbindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit8).EndInit();
            ((System.ComponentModel.ISupportInitialize)OperatorbindingSource2).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl5).EndInit();
            groupControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl6).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView6).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit9).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit10).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl6).EndInit();
            groupControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl7).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView7).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit11).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit12).EndInit();
            ((System.ComponentModel.ISupportInitialize)FlightCrossbindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)FlightbindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)FligtbindingSource2).EndInit();
            ((System.ComponentModel.ISupportInitialize)deffinationBindingSource).EndInit();
            ResumeLayout(false);

        }
    }
}
