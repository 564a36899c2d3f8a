using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
namespace BelteTix
{
    partial class ReservationOperatorServiceEdit
    {
        private void InitializeComponentPart4()
        {
            this.dateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "FlightDate", true));
            this.dateEdit1.EditValue = null;
            this.dateEdit1.Location = new System.Drawing.Point(124, 79);
            this.dateEdit1.MenuManager = this.barManager1;
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit1.Size = new System.Drawing.Size(191, 22);
            this.dateEdit1.StyleController = this.layoutControl1;
            this.dateEdit1.TabIndex = 185;
            // 
            // searchLookUpEdit2
            // 
            this.searchLookUpEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "DepartureId", true));
            this.searchLookUpEdit2.Location = new System.Drawing.Point(416, 53);
            this.searchLookUpEdit2.MenuManager = this.barManager1;
            this.searchLookUpEdit2.Name = "searchLookUpEdit2";
            this.searchLookUpEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit2.Properties.DataSource = this.RegionSource;
            this.searchLookUpEdit2.Properties.DisplayMember = "RegionCode";
            this.searchLookUpEdit2.Properties.NullText = "";
            this.searchLookUpEdit2.Properties.ValueMember = "RecId";
            this.searchLookUpEdit2.Properties.View = this.searchLookUpEdit2View;
            this.searchLookUpEdit2.Size = new System.Drawing.Size(183, 22);
            this.searchLookUpEdit2.StyleController = this.layoutControl1;
            this.searchLookUpEdit2.TabIndex = 184;
            // 
            // searchLookUpEdit2View
            // 
            this.searchLookUpEdit2View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRegionCode1,
            this.colRegionName1});
            this.searchLookUpEdit2View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit2View.Name = "searchLookUpEdit2View";
            this.searchLookUpEdit2View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit2View.OptionsView.ShowGroupPanel = false;
            // 
            // colRegionCode1
            // 
            this.colRegionCode1.FieldName = "RegionCode";
            this.colRegionCode1.Name = "colRegionCode1";
            this.colRegionCode1.Visible = true;
            this.colRegionCode1.VisibleIndex = 0;
            // 
            // colRegionName1
            // 
            this.colRegionName1.FieldName = "RegionName";
            this.colRegionName1.Name = "colRegionName1";
            this.colRegionName1.Visible = true;
            this.colRegionName1.VisibleIndex = 1;
            // 
            // searchLookUpEdit1
            // 
            this.searchLookUpEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "ArrivalId", true));
            this.searchLookUpEdit1.Location = new System.Drawing.Point(124, 53);
            this.searchLookUpEdit1.MenuManager = this.barManager1;
            this.searchLookUpEdit1.Name = "searchLookUpEdit1";
            this.searchLookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit1.Properties.DataSource = this.RegionSource;
            this.searchLookUpEdit1.Properties.DisplayMember = "RegionCode";
            this.searchLookUpEdit1.Properties.NullText = "";
            this.searchLookUpEdit1.Properties.ValueMember = "RecId";
            this.searchLookUpEdit1.Properties.View = this.searchLookUpEdit1View;
            this.searchLookUpEdit1.Size = new System.Drawing.Size(191, 22);
            this.searchLookUpEdit1.StyleController = this.layoutControl1;
            this.searchLookUpEdit1.TabIndex = 183;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRegionCode,
            this.colRegionName});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // colRegionCode
            // 
            this.colRegionCode.FieldName = "RegionCode";
            this.colRegionCode.Name = "colRegionCode";
            this.colRegionCode.Visible = true;
            this.colRegionCode.VisibleIndex = 0;
            // 
            // colRegionName
            // 
            this.colRegionName.FieldName = "RegionName";
            this.colRegionName.Name = "colRegionName";
            this.colRegionName.Visible = true;
            this.colRegionName.VisibleIndex = 1;
            // 
            // labelControl57
            // 
            this.labelControl57.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ReservationBindingSource, "WebHotelRemark", true));
            this.labelControl57.Location = new System.Drawing.Point(124, 157);
            this.labelControl57.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl57.Name = "labelControl57";
            this.labelControl57.Size = new System.Drawing.Size(475, 16);
            this.labelControl57.StyleController = this.layoutControl1;
            this.labelControl57.TabIndex = 11;
            // 
            // textEdit3
            // 
            this.textEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "OperatorRemark", true));
            this.textEdit3.Location = new System.Drawing.Point(124, 105);
            this.textEdit3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit3.MenuManager = this.barManager1;
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.Size = new System.Drawing.Size(475, 22);
            this.textEdit3.StyleController = this.layoutControl1;
            this.textEdit3.TabIndex = 51;
            // 
            // textEdit4
            // 
            this.textEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "TransferRemark", true));
            this.textEdit4.Location = new System.Drawing.Point(124, 131);
            this.textEdit4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit4.MenuManager = this.barManager1;
            this.textEdit4.Name = "textEdit4";
            this.textEdit4.Size = new System.Drawing.Size(475, 22);
            this.textEdit4.StyleController = this.layoutControl1;
            this.textEdit4.TabIndex = 52;
            // 
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "Remark", true));
            this.textEdit1.Location = new System.Drawing.Point(124, 53);
            this.textEdit1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit1.MenuManager = this.barManager1;
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(475, 22);
            this.textEdit1.StyleController = this.layoutControl1;
            this.textEdit1.TabIndex = 49;
            // 
            // textEdit2
            // 
            this.textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "HotelRemark", true));
            this.textEdit2.Location = new System.Drawing.Point(124, 79);
            this.textEdit2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit2.MenuManager = this.barManager1;
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Size = new System.Drawing.Size(475, 22);
            this.textEdit2.StyleController = this.layoutControl1;
            this.textEdit2.TabIndex = 50;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.textEdit5;
            this.layoutControlItem6.CustomizationFormText = "Operator Konfirm Not";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 104);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(580, 26);
            this.layoutControlItem6.Text = "Operator Konfirm Not";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(122, 16);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup1,
            this.layoutControlGroup7,
            this.layoutControlGroup5,
            this.emptySpaceItem3,
            this.layoutControlGroup2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(917, 650);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.CustomizationFormText = "tabbedControlGroup1";
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup4;
            this.tabbedControlGroup1.SelectedTabPageIndex = 0;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(602, 177);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup4,
            this.layoutControlGroup6,
            this.layoutControlGroup8,
            this.layoutControlGroup9,
            this.layoutControlGroup3});
            this.tabbedControlGroup1.Text = "tabbedControlGroup1";
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "Oda Rezervasyon";
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItem10,
            this.emptySpaceItem1,
            this.emptySpaceItem4,
            this.layoutControlItem11,
            this.emptySpaceItem2,
            this.emptySpaceItem5,
            this.emptySpaceItem6});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(576, 124);
            this.layoutControlGroup4.Text = "Oda Rezervasyon";
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.hotelSearchLookUpEdit;
            this.layoutControlItem8.CustomizationFormText = "Otel";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(365, 26);
            this.layoutControlItem8.Text = "Otel";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.dtStyBeg;
            this.layoutControlItem9.CustomizationFormText = "Giriş Tarihi";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(193, 26);
            this.layoutControlItem9.Text = "Giriş Tarihi";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.srcBoard;
            this.layoutControlItem12.CustomizationFormText = "Pansiyon";
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(193, 26);
            this.layoutControlItem12.Text = "Pansiyon";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.lkpRoom;
            this.layoutControlItem13.CustomizationFormText = "Oda Tipi";
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(193, 46);
            this.layoutControlItem13.Text = "Oda Tipi";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.mRoom;
            this.layoutControlItem14.CustomizationFormText = "Oda";
            this.layoutControlItem14.Location = new System.Drawing.Point(193, 78);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(70, 26);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(172, 46);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.Text = "Oda";
            this.layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(60, 16);
            this.layoutControlItem14.TextToControlDistance = 5;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.spDay;
            this.layoutControlItem10.CustomizationFormText = "Gün";
            this.layoutControlItem10.Location = new System.Drawing.Point(193, 26);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(63, 26);
            this.layoutControlItem10.Text = "Gün";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(193, 52);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(371, 26);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(371, 26);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(371, 26);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(365, 26);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(199, 26);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(199, 26);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(199, 26);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.dtStyEnd;
            this.layoutControlItem11.CustomizationFormText = "Dönüş Tarihi";
            this.layoutControlItem11.Location = new System.Drawing.Point(256, 26);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(109, 26);
            this.layoutControlItem11.Text = "Dönüş Tarihi";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(564, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(12, 124);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(365, 0);
            this.emptySpaceItem5.MaxSize = new System.Drawing.Size(199, 26);
            this.emptySpaceItem5.MinSize = new System.Drawing.Size(199, 26);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(199, 26);
            this.emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem5.Text = "emptySpaceItem5";
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem6.Location = new System.Drawing.Point(365, 78);
            this.emptySpaceItem6.MaxSize = new System.Drawing.Size(199, 46);
            this.emptySpaceItem6.MinSize = new System.Drawing.Size(199, 46);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(199, 46);
            this.emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem6.Text = "emptySpaceItem6";
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.CustomizationFormText = "Uçak";
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem29,
            this.layoutControlItem30,
            this.layoutControlItem31,
            this.layoutControlItem32,
            this.emptySpaceItem10,
            this.layoutControlItem33});
            this.layoutControlGroup6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Size = new System.Drawing.Size(576, 124);
            this.layoutControlGroup6.Text = "Uçak";
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.searchLookUpEdit1;
            this.layoutControlItem29.CustomizationFormText = "Nerden";
            this.layoutControlItem29.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(292, 26);
            this.layoutControlItem29.Text = "Nerden";
            this.layoutControlItem29.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.searchLookUpEdit2;
            this.layoutControlItem30.CustomizationFormText = "Nereye";
            this.layoutControlItem30.Location = new System.Drawing.Point(292, 0);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(284, 26);
            this.layoutControlItem30.Text = "Nereye";
            this.layoutControlItem30.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.dateEdit1;
            this.layoutControlItem31.CustomizationFormText = "Uçuş Tarihi";
            this.layoutControlItem31.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(292, 26);
            this.layoutControlItem31.Text = "Uçuş Tarihi";
            this.layoutControlItem31.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.searchLookUpEdit3;
            this.layoutControlItem32.CustomizationFormText = "Uçak";
            this.layoutControlItem32.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Size = new System.Drawing.Size(292, 26);
            this.layoutControlItem32.Text = "Uçak";
            this.layoutControlItem32.TextSize = new System.Drawing.Size(94, 16);
            // 
            // emptySpaceItem10
            // 
            this.emptySpaceItem10.AllowHotTrack = false;
            this.emptySpaceItem10.CustomizationFormText = "emptySpaceItem10";
            this.emptySpaceItem10.Location = new System.Drawing.Point(292, 26);
            this.emptySpaceItem10.Name = "emptySpaceItem10";
            this.emptySpaceItem10.Size = new System.Drawing.Size(284, 98);
            this.emptySpaceItem10.Text = "emptySpaceItem10";
            this.emptySpaceItem10.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem33
            // 
            this.layoutControlItem33.Control = this.searchLookUpEdit4;
            this.layoutControlItem33.CustomizationFormText = "Sınıf";
            this.layoutControlItem33.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Size = new System.Drawing.Size(292, 46);
            this.layoutControlItem33.Text = "Sınıf";
            this.layoutControlItem33.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlGroup8
            // 
            this.layoutControlGroup8.CustomizationFormText = "Sigorta";
            this.layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem37,
            this.layoutControlItem38,
            this.layoutControlItem39,
            this.layoutControlItem40,
            this.emptySpaceItem9});
            this.layoutControlGroup8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup8.Name = "layoutControlGroup8";
            this.layoutControlGroup8.Size = new System.Drawing.Size(576, 124);
            this.layoutControlGroup8.Text = "Sigorta";
            // 
            // layoutControlItem37
            // 
            this.layoutControlItem37.Control = this.dateEdit2;
            this.layoutControlItem37.CustomizationFormText = "Başlangıç";
            this.layoutControlItem37.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem37.Name = "layoutControlItem37";
            this.layoutControlItem37.Size = new System.Drawing.Size(225, 72);
            this.layoutControlItem37.Text = "Başlangıç";
            this.layoutControlItem37.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem38
            // 
            this.layoutControlItem38.Control = this.dateEdit3;
            this.layoutControlItem38.CustomizationFormText = "Bitiş";
            this.layoutControlItem38.Location = new System.Drawing.Point(225, 52);
            this.layoutControlItem38.Name = "layoutControlItem38";
            this.layoutControlItem38.Size = new System.Drawing.Size(196, 72);
            this.layoutControlItem38.Text = "Bitiş";
            this.layoutControlItem38.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem39
            // 
            this.layoutControlItem39.Control = this.searchLookUpEdit5;
            this.layoutControlItem39.CustomizationFormText = "Ülke";
            this.layoutControlItem39.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem39.Name = "layoutControlItem39";
            this.layoutControlItem39.Size = new System.Drawing.Size(421, 26);
            this.layoutControlItem39.Text = "Ülke";
            this.layoutControlItem39.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem40
            // 
            this.layoutControlItem40.Control = this.searchLookUpEdit6;
            this.layoutControlItem40.CustomizationFormText = "Sigorta";
            this.layoutControlItem40.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem40.Name = "layoutControlItem40";
            this.layoutControlItem40.Size = new System.Drawing.Size(421, 26);
            this.layoutControlItem40.Text = "Sigorta";
            this.layoutControlItem40.TextSize = new System.Drawing.Size(94, 16);
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.AllowHotTrack = false;
            this.emptySpaceItem9.CustomizationFormText = "emptySpaceItem9";
            this.emptySpaceItem9.Location = new System.Drawing.Point(421, 0);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(155, 124);
            this.emptySpaceItem9.Text = "emptySpaceItem9";
            this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup9
            // 
            this.layoutControlGroup9.CustomizationFormText = "Transfer";
            this.layoutControlGroup9.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem43,
            this.layoutControlItem44,
            this.layoutControlItem45,
            this.layoutControlItem46});
            this.layoutControlGroup9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup9.Name = "layoutControlGroup9";
            this.layoutControlGroup9.Size = new System.Drawing.Size(576, 124);
            this.layoutControlGroup9.Text = "Transfer";
            // 
            // layoutControlItem43
            // 
            this.layoutControlItem43.Control = this.searchLookUpEdit7;
            this.layoutControlItem43.CustomizationFormText = "Nerden";
            this.layoutControlItem43.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem43.Name = "layoutControlItem43";
            this.layoutControlItem43.Size = new System.Drawing.Size(288, 26);
            this.layoutControlItem43.Text = "Nerden";
            this.layoutControlItem43.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem44
            // 
            this.layoutControlItem44.Control = this.searchLookUpEdit8;
            this.layoutControlItem44.CustomizationFormText = "Nereye";
            this.layoutControlItem44.Location = new System.Drawing.Point(288, 0);
            this.layoutControlItem44.Name = "layoutControlItem44";
            this.layoutControlItem44.Size = new System.Drawing.Size(288, 26);
            this.layoutControlItem44.Text = "Nereye";
            this.layoutControlItem44.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem45
            // 
            this.layoutControlItem45.Control = this.searchLookUpEdit9;
            this.layoutControlItem45.CustomizationFormText = "Transfer";
            this.layoutControlItem45.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem45.Name = "layoutControlItem45";
            this.layoutControlItem45.Size = new System.Drawing.Size(576, 26);
            this.layoutControlItem45.Text = "Transfer";
            this.layoutControlItem45.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem46
            // 
            this.layoutControlItem46.Control = this.dateEdit4;
            this.layoutControlItem46.CustomizationFormText = "Transfer Tarihi";
            this.layoutControlItem46.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem46.Name = "layoutControlItem46";
            this.layoutControlItem46.Size = new System.Drawing.Size(576, 72);
            this.layoutControlItem46.Text = "Transfer Tarihi";
            this.layoutControlItem46.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "Notlar";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem7});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(576, 124);
            this.layoutControlGroup3.Text = "Notlar";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit1;
            this.layoutControlItem2.CustomizationFormText = "Rezervasyon";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(576, 26);
            this.layoutControlItem2.Text = "Rezervasyon";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit2;
            this.layoutControlItem3.CustomizationFormText = "Otel";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(576, 26);
            this.layoutControlItem3.Text = "Otel";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit3;
            this.layoutControlItem4.CustomizationFormText = "Operator";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(576, 26);
            this.layoutControlItem4.Text = "Operator";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEdit4;
            this.layoutControlItem5.CustomizationFormText = "Transfer";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(576, 26);
            this.layoutControlItem5.Text = "Transfer";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.labelControl57;
            this.layoutControlItem7.CustomizationFormText = "Otel Konfirm Not";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 104);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(576, 20);
            this.layoutControlItem7.Text = "Otel Konfirm Not";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.CustomizationFormText = "Kişi";
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.emptySpaceItem7});
            this.layoutControlGroup7.Location = new System.Drawing.Point(0, 177);
            this.layoutControlGroup7.Name = "layoutControlGroup7";
            this.layoutControlGroup7.Size = new System.Drawing.Size(602, 96);
            this.layoutControlGroup7.Text = "Kişi";
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.spAdult;
            this.layoutControlItem15.CustomizationFormText = "Yetişkin";
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(0, 46);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(59, 46);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(104, 46);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.Text = "Yetişkin";
            this.layoutControlItem15.TextLocation = DevExpress.Utils.Locations.Bottom;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.spChild;
            this.layoutControlItem16.CustomizationFormText = "Çocuk";
            this.layoutControlItem16.Location = new System.Drawing.Point(104, 0);
            this.layoutControlItem16.MaxSize = new System.Drawing.Size(0, 46);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(50, 46);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(84, 46);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.Text = "Çocuk";
            this.layoutControlItem16.TextLocation = DevExpress.Utils.Locations.Bottom;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.spbaby;
            this.layoutControlItem17.CustomizationFormText = "Bebek";
            this.layoutControlItem17.Location = new System.Drawing.Point(188, 0);
            this.layoutControlItem17.MaxSize = new System.Drawing.Size(0, 46);
            this.layoutControlItem17.MinSize = new System.Drawing.Size(50, 46);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(50, 46);
            this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem17.Text = "Bebek";
            this.layoutControlItem17.TextLocation = DevExpress.Utils.Locations.Bottom;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.spRoom;
            this.layoutControlItem18.CustomizationFormText = "Oda Sayısı";
            this.layoutControlItem18.Location = new System.Drawing.Point(238, 0);
            this.layoutControlItem18.MaxSize = new System.Drawing.Size(0, 46);
            this.layoutControlItem18.MinSize = new System.Drawing.Size(50, 46);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(50, 46);
            this.layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem18.Text = "Oda Sayısı";
            this.layoutControlItem18.TextLocation = DevExpress.Utils.Locations.Bottom;
            this.layoutControlItem18.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.spinEdit1;
            this.layoutControlItem19.CustomizationFormText = "T.Pax";
            this.layoutControlItem19.Location = new System.Drawing.Point(288, 0);
            this.layoutControlItem19.MaxSize = new System.Drawing.Size(0, 46);
            this.layoutControlItem19.MinSize = new System.Drawing.Size(50, 46);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(52, 46);
            this.layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem19.Text = "T.Pax";
            this.layoutControlItem19.TextLocation = DevExpress.Utils.Locations.Bottom;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(94, 16);
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.CustomizationFormText = "emptySpaceItem7";
            this.emptySpaceItem7.Location = new System.Drawing.Point(340, 0);
            this.emptySpaceItem7.MaxSize = new System.Drawing.Size(236, 46);
            this.emptySpaceItem7.MinSize = new System.Drawing.Size(236, 46);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(236, 46);
            this.emptySpaceItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem7.Text = "emptySpaceItem7";
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.CustomizationFormText = "Servis";
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem22,
            this.layoutControlItem24,
            this.layoutControlItem23,
            this.layoutControlItem21,
            this.layoutControlItem20,
            this.layoutControlItem27,
            this.layoutControlItem28,
            this.layoutControlItem25,
            this.layoutControlItem26,
            this.layoutControlItem47});
            this.layoutControlGroup5.Location = new System.Drawing.Point(644, 0);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(249, 273);
            this.layoutControlGroup5.Text = "Servis";
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.simpleButton5;
            this.layoutControlItem22.CustomizationFormText = "layoutControlItem22";
            this.layoutControlItem22.Location = new System.Drawing.Point(183, 104);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(40, 119);
            this.layoutControlItem22.Text = "layoutControlItem22";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.dateEdit11;
            this.layoutControlItem24.CustomizationFormText = "Ops Tarih";
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 156);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(183, 26);
            this.layoutControlItem24.Text = "Ops Tarih";
            this.layoutControlItem24.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.lookUpEdit18;
            this.layoutControlItem23.CustomizationFormText = "Rez Status";
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 130);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(183, 26);
            this.layoutControlItem23.Text = "Rez Status";
            this.layoutControlItem23.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.lookUpEdit11;
            this.layoutControlItem21.CustomizationFormText = "Rez Tipi";
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 104);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(183, 26);
            this.layoutControlItem21.Text = "Rez Tipi";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.lookUpEdit3;
            this.layoutControlItem20.CustomizationFormText = "Kontenjan";
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(223, 26);
            this.layoutControlItem20.Text = "Kontenjan";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.dtBuySaleDate;
            this.layoutControlItem27.CustomizationFormText = "Satış Tarihi";
            this.layoutControlItem27.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(223, 26);
            this.layoutControlItem27.Text = "Satış Tarihi";
            this.layoutControlItem27.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.lookUpEdit9;
            this.layoutControlItem28.CustomizationFormText = "Kontrat";
            this.layoutControlItem28.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(223, 26);
            this.layoutControlItem28.Text = "Kontrat";
            this.layoutControlItem28.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.checkEdit3;
            this.layoutControlItem25.CustomizationFormText = "layoutControlItem25";
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 182);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(92, 41);
            this.layoutControlItem25.Text = "layoutControlItem25";
            this.layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem25.TextVisible = false;
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.checkEdit4;
            this.layoutControlItem26.CustomizationFormText = "layoutControlItem26";
            this.layoutControlItem26.Location = new System.Drawing.Point(92, 182);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(91, 41);
            this.layoutControlItem26.Text = "layoutControlItem26";
            this.layoutControlItem26.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem26.TextVisible = false;
            // 
            // layoutControlItem47
            // 
            this.layoutControlItem47.Control = this.searchLookUpEdit10;
            this.layoutControlItem47.CustomizationFormText = "Tedarikçi";
            this.layoutControlItem47.Location = new System.Drawing.Point(0, 52);
        }
    }
}
