namespace BelteTix
{
    partial class VehicleManagementEdit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VehicleManagementEdit));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.SaveButton = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.tourVehicleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.VehicleLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.vehicleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lkpRoute = new DevExpress.XtraEditors.LookUpEdit();
            this.routePlanningBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.MeetingPlace = new DevExpress.XtraEditors.LookUpEdit();
            this.meetingPlaceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.Guide = new DevExpress.XtraEditors.LookUpEdit();
            this.guideBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.VehicleType = new DevExpress.XtraEditors.LookUpEdit();
            this.vehicleTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.driverBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.CostAmount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.CostCurrency = new DevExpress.XtraEditors.LookUpEdit();
            this.currencyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.LocalAmount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.ServiceType = new DevExpress.XtraEditors.LookUpEdit();
            this.serviceTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.StartPlace = new DevExpress.XtraEditors.TextEdit();
            this.ReturnPlace = new DevExpress.XtraEditors.TextEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.DutyCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.VehicleOwner = new DevExpress.XtraEditors.TextEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.TaskType = new DevExpress.XtraEditors.LookUpEdit();
            this.TaskTypebindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.SaleTypebindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.SaleType = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.checkEditSpecialPrice = new DevExpress.XtraEditors.CheckEdit();
            this.MeetingTime = new DevExpress.XtraEditors.TimeEdit();
            this.MeetingDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.RemarkEdit = new DevExpress.XtraEditors.TextEdit();
            this.Driver = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.Distance = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.VehicleCode = new DevExpress.XtraEditors.TextEdit();
            this.OperationCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.Capacity = new DevExpress.XtraEditors.TextEdit();
            this.ServiceTypeAllBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.servicetypeedit = new DevExpress.XtraEditors.LookUpEdit();
            this.endtime = new DevExpress.XtraEditors.TimeEdit();
            this.starttime = new DevExpress.XtraEditors.TimeEdit();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.textCode1 = new DevExpress.XtraEditors.TextEdit();
            this.textCode2 = new DevExpress.XtraEditors.TextEdit();
            this.textCode3 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourVehicleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VehicleLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpRoute.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.routePlanningBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeetingPlace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meetingPlaceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Guide.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.guideBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VehicleType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.driverBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CostAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CostCurrency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocalAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServiceType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serviceTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartPlace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReturnPlace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DutyCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VehicleOwner.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaskType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaskTypebindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaleTypebindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaleType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSpecialPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeetingTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeetingDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeetingDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RemarkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Driver.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Distance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VehicleCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OperationCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Capacity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServiceTypeAllBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.servicetypeedit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endtime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.starttime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCode1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCode2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCode3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.SaveButton});
            this.barManager1.MaxItemId = 1;
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.SaveButton)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // SaveButton
            // 
            this.SaveButton.Caption = "Save";
            this.SaveButton.Id = 0;
            this.SaveButton.ImageOptions.Image = global::BelteTix.Properties.Resources.accept;
            this.SaveButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SaveButton_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(634, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 447);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(634, 26);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 447);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(634, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 447);
            // 
            // tourVehicleBindingSource
            // 
            this.tourVehicleBindingSource.DataSource = typeof(BelteTix.Data.TourVehicle);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(26, 404);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(41, 13);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "Açıklama";
            // 
            // VehicleLookUpEdit
            // 
            this.VehicleLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "VehicleId", true));
            this.VehicleLookUpEdit.Location = new System.Drawing.Point(73, 308);
            this.VehicleLookUpEdit.MenuManager = this.barManager1;
            this.VehicleLookUpEdit.Name = "VehicleLookUpEdit";
            this.VehicleLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.VehicleLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Plate", "Plate"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Mark", "Mark"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code1", "Cap")});
            this.VehicleLookUpEdit.Properties.DataSource = this.vehicleBindingSource;
            this.VehicleLookUpEdit.Properties.DisplayMember = "Plate";
            this.VehicleLookUpEdit.Properties.NullText = "";
            this.VehicleLookUpEdit.Properties.ValueMember = "RecId";
            this.VehicleLookUpEdit.Size = new System.Drawing.Size(145, 20);
            this.VehicleLookUpEdit.TabIndex = 13;
            this.VehicleLookUpEdit.Leave += new System.EventHandler(this.VehicleLookUpEdit_Leave);
            // 
            // vehicleBindingSource
            // 
            this.vehicleBindingSource.DataSource = typeof(BelteTix.Data.Vehicle);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(37, 311);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(22, 13);
            this.labelControl2.TabIndex = 11;
            this.labelControl2.Text = "Araç";
            // 
            // dateEdit1
            // 
            this.dateEdit1.EditValue = null;
            this.dateEdit1.Location = new System.Drawing.Point(357, 21);
            this.dateEdit1.MenuManager = this.barManager1;
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dateEdit1.Size = new System.Drawing.Size(100, 20);
            this.dateEdit1.TabIndex = 22;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(328, 24);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(24, 13);
            this.labelControl3.TabIndex = 13;
            this.labelControl3.Text = "Tarih";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 84);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(56, 13);
            this.labelControl4.TabIndex = 19;
            this.labelControl4.Text = "Görev Yönü";
            // 
            // lkpRoute
            // 
            this.lkpRoute.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "RouteId", true));
            this.lkpRoute.Location = new System.Drawing.Point(73, 81);
            this.lkpRoute.MenuManager = this.barManager1;
            this.lkpRoute.Name = "lkpRoute";
            this.lkpRoute.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpRoute.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Name")});
            this.lkpRoute.Properties.DataSource = this.routePlanningBindingSource;
            this.lkpRoute.Properties.DisplayMember = "Remark";
            this.lkpRoute.Properties.NullText = "";
            this.lkpRoute.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
            this.lkpRoute.Properties.ValueMember = "RecId";
            this.lkpRoute.Size = new System.Drawing.Size(184, 20);
            this.lkpRoute.TabIndex = 2;
            this.lkpRoute.Leave += new System.EventHandler(this.Route_Leave);
            // 
            // routePlanningBindingSource
            // 
            this.routePlanningBindingSource.DataSource = typeof(BelteTix.Data.RoutePlanning);
            // 
            // MeetingPlace
            // 
            this.MeetingPlace.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "MeetingPlaceId", true));
            this.MeetingPlace.Location = new System.Drawing.Point(73, 107);
            this.MeetingPlace.MenuManager = this.barManager1;
            this.MeetingPlace.Name = "MeetingPlace";
            this.MeetingPlace.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.MeetingPlace.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Name")});
            this.MeetingPlace.Properties.DataSource = this.meetingPlaceBindingSource;
            this.MeetingPlace.Properties.DisplayMember = "Remark";
            this.MeetingPlace.Properties.NullText = "";
            this.MeetingPlace.Properties.ValueMember = "RecId";
            this.MeetingPlace.Size = new System.Drawing.Size(184, 20);
            this.MeetingPlace.TabIndex = 3;
            // 
            // meetingPlaceBindingSource
            // 
            this.meetingPlaceBindingSource.DataSource = typeof(BelteTix.Data.MeetingPlace);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(29, 110);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(39, 13);
            this.labelControl5.TabIndex = 22;
            this.labelControl5.Text = "Buluşma";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(29, 219);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(35, 13);
            this.labelControl6.TabIndex = 25;
            this.labelControl6.Text = "Rehber";
            // 
            // Guide
            // 
            this.Guide.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "GuideId", true));
            this.Guide.Location = new System.Drawing.Point(73, 216);
            this.Guide.MenuManager = this.barManager1;
            this.Guide.Name = "Guide";
            this.Guide.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Guide.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GuideName", "Name")});
            this.Guide.Properties.DataSource = this.guideBindingSource;
            this.Guide.Properties.DisplayMember = "GuideName";
            this.Guide.Properties.NullText = "";
            this.Guide.Properties.ValueMember = "RecId";
            this.Guide.Size = new System.Drawing.Size(184, 20);
            this.Guide.TabIndex = 8;
            // 
            // guideBindingSource
            // 
            this.guideBindingSource.DataSource = typeof(BelteTix.Data.Guide);
            // 
            // textEdit1
            // 
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "Adult", true));
            this.textEdit1.EditValue = "0";
            this.textEdit1.Location = new System.Drawing.Point(73, 247);
            this.textEdit1.MenuManager = this.barManager1;
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit1.Properties.NullText = "0";
            this.textEdit1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textEdit1.Size = new System.Drawing.Size(51, 20);
            this.textEdit1.TabIndex = 9;
            // 
            // textEdit2
            // 
            this.textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "Child", true));
            this.textEdit2.EditValue = "0";
            this.textEdit2.Location = new System.Drawing.Point(134, 247);
            this.textEdit2.MenuManager = this.barManager1;
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit2.Properties.NullText = "0";
            this.textEdit2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textEdit2.Size = new System.Drawing.Size(55, 20);
            this.textEdit2.TabIndex = 10;
            // 
            // textEdit3
            // 
            this.textEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "Baby", true));
            this.textEdit3.EditValue = "0";
            this.textEdit3.Location = new System.Drawing.Point(201, 247);
            this.textEdit3.MenuManager = this.barManager1;
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit3.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit3.Properties.NullText = "0";
            this.textEdit3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textEdit3.Size = new System.Drawing.Size(56, 20);
            this.textEdit3.TabIndex = 11;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(46, 250);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(18, 13);
            this.labelControl7.TabIndex = 29;
            this.labelControl7.Text = "Pax";
            // 
            // VehicleType
            // 
            this.VehicleType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "VehicleType", true));
            this.VehicleType.Location = new System.Drawing.Point(73, 282);
            this.VehicleType.MenuManager = this.barManager1;
            this.VehicleType.Name = "VehicleType";
            this.VehicleType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.VehicleType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("VehicleCode", "Code"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Name")});
            this.VehicleType.Properties.DataSource = this.vehicleTypeBindingSource;
            this.VehicleType.Properties.DisplayMember = "Remark";
            this.VehicleType.Properties.NullText = "";
            this.VehicleType.Properties.ValueMember = "RecId";
            this.VehicleType.Size = new System.Drawing.Size(184, 20);
            this.VehicleType.TabIndex = 12;
            this.VehicleType.Leave += new System.EventHandler(this.VehicleType_Leave);
            // 
            // vehicleTypeBindingSource
            // 
            this.vehicleTypeBindingSource.DataSource = typeof(BelteTix.Data.VehicleType);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(23, 285);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(41, 13);
            this.labelControl8.TabIndex = 31;
            this.labelControl8.Text = "Araç Tipi";
            // 
            // driverBindingSource
            // 
            this.driverBindingSource.DataSource = typeof(BelteTix.Data.Driver);
            // 
            // CostAmount
            // 
            this.CostAmount.EditValue = "0";
            this.CostAmount.Enabled = false;
            this.CostAmount.Location = new System.Drawing.Point(357, 211);
            this.CostAmount.MenuManager = this.barManager1;
            this.CostAmount.Name = "CostAmount";
            this.CostAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.CostAmount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.CostAmount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CostAmount.Size = new System.Drawing.Size(96, 20);
            this.CostAmount.TabIndex = 29;
            this.CostAmount.Leave += new System.EventHandler(this.CostAmount_Leave);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(288, 214);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(63, 13);
            this.labelControl9.TabIndex = 37;
            this.labelControl9.Text = "Maliyet Fiyatı";
            // 
            // CostCurrency
            // 
            this.CostCurrency.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "CostCurrencyId", true));
            this.CostCurrency.Enabled = false;
            this.CostCurrency.Location = new System.Drawing.Point(357, 185);
            this.CostCurrency.MenuManager = this.barManager1;
            this.CostCurrency.Name = "CostCurrency";
            this.CostCurrency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CostCurrency.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CurencyCode", "Currency")});
            this.CostCurrency.Properties.DataSource = this.currencyBindingSource;
            this.CostCurrency.Properties.DisplayMember = "CurencyCode";
            this.CostCurrency.Properties.NullText = "";
            this.CostCurrency.Properties.ValueMember = "RecId";
            this.CostCurrency.Size = new System.Drawing.Size(96, 20);
            this.CostCurrency.TabIndex = 28;
            // 
            // currencyBindingSource
            // 
            this.currencyBindingSource.DataSource = typeof(BelteTix.Data.Currency);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(300, 188);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(51, 13);
            this.labelControl11.TabIndex = 41;
            this.labelControl11.Text = "Döviz Cinsi";
            // 
            // LocalAmount
            // 
            this.LocalAmount.EditValue = "0";
            this.LocalAmount.Enabled = false;
            this.LocalAmount.Location = new System.Drawing.Point(518, 211);
            this.LocalAmount.MenuManager = this.barManager1;
            this.LocalAmount.Name = "LocalAmount";
            this.LocalAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.LocalAmount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.LocalAmount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LocalAmount.Size = new System.Drawing.Size(96, 20);
            this.LocalAmount.TabIndex = 30;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(460, 214);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(53, 13);
            this.labelControl12.TabIndex = 43;
            this.labelControl12.Text = "Yerel Tutar";
            // 
            // ServiceType
            // 
            this.ServiceType.Enabled = false;
            this.ServiceType.Location = new System.Drawing.Point(73, 21);
            this.ServiceType.MenuManager = this.barManager1;
            this.ServiceType.Name = "ServiceType";
            this.ServiceType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ServiceType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Name")});
            this.ServiceType.Properties.DataSource = this.serviceTypeBindingSource;
            this.ServiceType.Properties.DisplayMember = "Remark";
            this.ServiceType.Properties.NullText = "";
            this.ServiceType.Properties.ValueMember = "RecId";
            this.ServiceType.Size = new System.Drawing.Size(184, 20);
            this.ServiceType.TabIndex = 0;
            // 
            // serviceTypeBindingSource
            // 
            this.serviceTypeBindingSource.DataSource = typeof(BelteTix.Data.ContractRemarkId);
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(15, 24);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(53, 13);
            this.labelControl13.TabIndex = 49;
            this.labelControl13.Text = "Departman";
            // 
            // StartPlace
            // 
            this.StartPlace.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "StartPlace", true));
            this.StartPlace.Location = new System.Drawing.Point(73, 155);
            this.StartPlace.MenuManager = this.barManager1;
            this.StartPlace.Name = "StartPlace";
            this.StartPlace.Size = new System.Drawing.Size(184, 20);
            this.StartPlace.TabIndex = 6;
            // 
            // ReturnPlace
            // 
            this.ReturnPlace.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "ReturnPlace", true));
            this.ReturnPlace.Location = new System.Drawing.Point(73, 181);
            this.ReturnPlace.MenuManager = this.barManager1;
            this.ReturnPlace.Name = "ReturnPlace";
            this.ReturnPlace.Size = new System.Drawing.Size(184, 20);
            this.ReturnPlace.TabIndex = 7;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(5, 158);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(65, 13);
            this.labelControl14.TabIndex = 56;
            this.labelControl14.Text = "Başlangıç Yeri";
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(24, 184);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(40, 13);
            this.labelControl15.TabIndex = 57;
            this.labelControl15.Text = "Bitiş Yeri";
            // 
            // DutyCode
            // 
            this.DutyCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "DutyCode", true));
            this.DutyCode.Location = new System.Drawing.Point(357, 51);
            this.DutyCode.MenuManager = this.barManager1;
            this.DutyCode.Name = "DutyCode";
            this.DutyCode.Size = new System.Drawing.Size(96, 20);
            this.DutyCode.TabIndex = 23;
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(282, 54);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(59, 13);
            this.labelControl16.TabIndex = 63;
            this.labelControl16.Text = "Araç Sıra No";
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(288, 88);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(53, 13);
            this.labelControl17.TabIndex = 65;
            this.labelControl17.Text = "Araç Sahibi";
            // 
            // VehicleOwner
            // 
            this.VehicleOwner.Enabled = false;
            this.VehicleOwner.Location = new System.Drawing.Point(357, 85);
            this.VehicleOwner.MenuManager = this.barManager1;
            this.VehicleOwner.Name = "VehicleOwner";
            this.VehicleOwner.Size = new System.Drawing.Size(257, 20);
            this.VehicleOwner.TabIndex = 24;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(295, 115);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(46, 13);
            this.labelControl18.TabIndex = 80;
            this.labelControl18.Text = "Yapılan İş";
            // 
            // TaskType
            // 
            this.TaskType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "TaskType", true));
            this.TaskType.Location = new System.Drawing.Point(357, 112);
            this.TaskType.MenuManager = this.barManager1;
            this.TaskType.Name = "TaskType";
            this.TaskType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TaskType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RecId", "RecId"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Name")});
            this.TaskType.Properties.DataSource = this.TaskTypebindingSource;
            this.TaskType.Properties.DisplayMember = "Remark";
            this.TaskType.Properties.NullText = "";
            this.TaskType.Properties.ValueMember = "RecId";
            this.TaskType.Size = new System.Drawing.Size(151, 20);
            this.TaskType.TabIndex = 25;
            // 
            // TaskTypebindingSource
            // 
            this.TaskTypebindingSource.DataSource = typeof(BelteTix.Data.ContractRemarkId);
            // 
            // SaleTypebindingSource
            // 
            this.SaleTypebindingSource.DataSource = typeof(BelteTix.Data.ContractRemarkId);
            // 
            // SaleType
            // 
            this.SaleType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "SaleType", true));
            this.SaleType.Location = new System.Drawing.Point(357, 138);
            this.SaleType.MenuManager = this.barManager1;
            this.SaleType.Name = "SaleType";
            this.SaleType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.SaleType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RecId", "RecId"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Name")});
            this.SaleType.Properties.DataSource = this.SaleTypebindingSource;
            this.SaleType.Properties.DisplayMember = "Remark";
            this.SaleType.Properties.NullText = "";
            this.SaleType.Properties.ValueMember = "RecId";
            this.SaleType.Size = new System.Drawing.Size(151, 20);
            this.SaleType.TabIndex = 26;
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(299, 141);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(42, 13);
            this.labelControl19.TabIndex = 87;
            this.labelControl19.Text = "Satış Tipi";
            // 
            // checkEditSpecialPrice
            // 
            this.checkEditSpecialPrice.Location = new System.Drawing.Point(357, 164);
            this.checkEditSpecialPrice.MenuManager = this.barManager1;
            this.checkEditSpecialPrice.Name = "checkEditSpecialPrice";
            this.checkEditSpecialPrice.Properties.Caption = "Özel Fiyat";
            this.checkEditSpecialPrice.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Inactive;
            this.checkEditSpecialPrice.Size = new System.Drawing.Size(75, 20);
            this.checkEditSpecialPrice.TabIndex = 27;
            this.checkEditSpecialPrice.CheckedChanged += new System.EventHandler(this.checkEditSpecialPrice_CheckedChanged);
            // 
            // MeetingTime
            // 
            this.MeetingTime.EditValue = null;
            this.MeetingTime.Location = new System.Drawing.Point(211, 133);
            this.MeetingTime.Name = "MeetingTime";
            this.MeetingTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.MeetingTime.Properties.Mask.EditMask = "t";
            this.MeetingTime.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.MeetingTime.Properties.NullText = "00:00";
            this.MeetingTime.Size = new System.Drawing.Size(46, 20);
            this.MeetingTime.TabIndex = 5;
            // 
            // MeetingDate
            // 
            this.MeetingDate.EditValue = null;
            this.MeetingDate.Location = new System.Drawing.Point(105, 133);
            this.MeetingDate.MenuManager = this.barManager1;
            this.MeetingDate.Name = "MeetingDate";
            this.MeetingDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.MeetingDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.MeetingDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.MeetingDate.Size = new System.Drawing.Size(100, 20);
            this.MeetingDate.TabIndex = 4;
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(12, 136);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(92, 13);
            this.labelControl20.TabIndex = 103;
            this.labelControl20.Text = "Buluşma Tarih/Saat";
            // 
            // RemarkEdit
            // 
            this.RemarkEdit.Location = new System.Drawing.Point(73, 401);
            this.RemarkEdit.MenuManager = this.barManager1;
            this.RemarkEdit.Name = "RemarkEdit";
            this.RemarkEdit.Size = new System.Drawing.Size(545, 20);
            this.RemarkEdit.TabIndex = 21;
            // 
            // Driver
            // 
            this.Driver.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "DriverId", true));
            this.Driver.Location = new System.Drawing.Point(73, 334);
            this.Driver.MenuManager = this.barManager1;
            this.Driver.Name = "Driver";
            this.Driver.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Driver.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DriverCode", "DriverCode"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DriverName", "Name")});
            this.Driver.Properties.DataSource = this.driverBindingSource;
            this.Driver.Properties.DisplayMember = "DriverName";
            this.Driver.Properties.NullText = "";
            this.Driver.Properties.ValueMember = "RecId";
            this.Driver.Size = new System.Drawing.Size(184, 20);
            this.Driver.TabIndex = 16;
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(37, 337);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(26, 13);
            this.labelControl21.TabIndex = 114;
            this.labelControl21.Text = "Şöför";
            // 
            // Distance
            // 
            this.Distance.EditValue = "0";
            this.Distance.Location = new System.Drawing.Point(357, 237);
            this.Distance.MenuManager = this.barManager1;
            this.Distance.Name = "Distance";
            this.Distance.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.Distance.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.Distance.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Distance.Size = new System.Drawing.Size(96, 20);
            this.Distance.TabIndex = 31;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(289, 240);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(60, 13);
            this.labelControl10.TabIndex = 120;
            this.labelControl10.Text = "Mesafe (Km)";
            // 
            // VehicleCode
            // 
            this.VehicleCode.Location = new System.Drawing.Point(263, 308);
            this.VehicleCode.MenuManager = this.barManager1;
            this.VehicleCode.Name = "VehicleCode";
            this.VehicleCode.Size = new System.Drawing.Size(86, 20);
            this.VehicleCode.TabIndex = 15;
            this.VehicleCode.Leave += new System.EventHandler(this.VehicleCode_Leave);
            // 
            // OperationCode
            // 
            this.OperationCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "OperationCode", true));
            this.OperationCode.Location = new System.Drawing.Point(104, 51);
            this.OperationCode.MenuManager = this.barManager1;
            this.OperationCode.Name = "OperationCode";
            this.OperationCode.Size = new System.Drawing.Size(153, 20);
            this.OperationCode.TabIndex = 1;
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(12, 54);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(80, 13);
            this.labelControl22.TabIndex = 127;
            this.labelControl22.Text = "Operasyon Kodu";
            // 
            // Capacity
            // 
            this.Capacity.EditValue = "";
            this.Capacity.Enabled = false;
            this.Capacity.Location = new System.Drawing.Point(221, 308);
            this.Capacity.MenuManager = this.barManager1;
            this.Capacity.Name = "Capacity";
            this.Capacity.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.Capacity.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.Capacity.Properties.NullText = "0";
            this.Capacity.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Capacity.Size = new System.Drawing.Size(36, 20);
            this.Capacity.TabIndex = 14;
            // 
            // ServiceTypeAllBindingSource
            // 
            this.ServiceTypeAllBindingSource.DataSource = typeof(BelteTix.Data.ServiceType);
            // 
            // labelControl23
            // 
            this.labelControl23.Location = new System.Drawing.Point(301, 266);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(48, 13);
            this.labelControl23.TabIndex = 138;
            this.labelControl23.Text = "Servis Tipi";
            // 
            // servicetypeedit
            // 
            this.servicetypeedit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "TransferTypeId", true));
            this.servicetypeedit.Location = new System.Drawing.Point(357, 263);
            this.servicetypeedit.MenuManager = this.barManager1;
            this.servicetypeedit.Name = "servicetypeedit";
            this.servicetypeedit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.servicetypeedit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Name")});
            this.servicetypeedit.Properties.DataSource = this.ServiceTypeAllBindingSource;
            this.servicetypeedit.Properties.DisplayMember = "Remark";
            this.servicetypeedit.Properties.NullText = "";
            this.servicetypeedit.Properties.ValueMember = "RecId";
            this.servicetypeedit.Size = new System.Drawing.Size(184, 20);
            this.servicetypeedit.TabIndex = 32;
            // 
            // endtime
            // 
            this.endtime.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "EndTime", true));
            this.endtime.EditValue = null;
            this.endtime.Location = new System.Drawing.Point(483, 289);
            this.endtime.Name = "endtime";
            this.endtime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.endtime.Properties.Mask.EditMask = "t";
            this.endtime.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.endtime.Properties.NullText = "00:00";
            this.endtime.Size = new System.Drawing.Size(57, 20);
            this.endtime.TabIndex = 34;
            // 
            // starttime
            // 
            this.starttime.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "StartTime", true));
            this.starttime.EditValue = null;
            this.starttime.Location = new System.Drawing.Point(408, 289);
            this.starttime.Name = "starttime";
            this.starttime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.starttime.Properties.Mask.EditMask = "t";
            this.starttime.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.starttime.Properties.NullText = "00:00";
            this.starttime.Size = new System.Drawing.Size(55, 20);
            this.starttime.TabIndex = 33;
            // 
            // labelControl24
            // 
            this.labelControl24.Location = new System.Drawing.Point(294, 292);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(94, 13);
            this.labelControl24.TabIndex = 145;
            this.labelControl24.Text = "Başlangıç-Bitiş Saati";
            // 
            // checkEdit1
            // 
            this.checkEdit1.Location = new System.Drawing.Point(499, 164);
            this.checkEdit1.MenuManager = this.barManager1;
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "SMS";
            this.checkEdit1.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Inactive;
            this.checkEdit1.Properties.ValueGrayed = false;
            this.checkEdit1.Size = new System.Drawing.Size(75, 20);
            this.checkEdit1.TabIndex = 35;
            // 
            // textCode1
            // 
            this.textCode1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "Code1", true));
            this.textCode1.Location = new System.Drawing.Point(75, 360);
            this.textCode1.MenuManager = this.barManager1;
            this.textCode1.Name = "textCode1";
            this.textCode1.Size = new System.Drawing.Size(182, 20);
            this.textCode1.TabIndex = 17;
            // 
            // textCode2
            // 
            this.textCode2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "Code2", true));
            this.textCode2.Location = new System.Drawing.Point(263, 360);
            this.textCode2.MenuManager = this.barManager1;
            this.textCode2.Name = "textCode2";
            this.textCode2.Size = new System.Drawing.Size(182, 20);
            this.textCode2.TabIndex = 18;
            // 
            // textCode3
            // 
            this.textCode3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "Code3", true));
            this.textCode3.Location = new System.Drawing.Point(451, 360);
            this.textCode3.MenuManager = this.barManager1;
            this.textCode3.Name = "textCode3";
            this.textCode3.Size = new System.Drawing.Size(171, 20);
            this.textCode3.TabIndex = 19;
            // 
            // labelControl25
            // 
            this.labelControl25.Location = new System.Drawing.Point(14, 363);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(47, 13);
            this.labelControl25.TabIndex = 158;
            this.labelControl25.Text = "Kod 1-2-3";
            // 
            // checkEdit2
            // 
            this.checkEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.tourVehicleBindingSource, "UETDSDontSend", true));
            this.checkEdit2.Location = new System.Drawing.Point(282, 336);
            this.checkEdit2.MenuManager = this.barManager1;
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = "Kimlik Bildirilmesin";
            this.checkEdit2.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Inactive;
            this.checkEdit2.Size = new System.Drawing.Size(129, 20);
            this.checkEdit2.TabIndex = 20;
            // 
            // VehicleManagementEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 473);
            this.Controls.Add(this.checkEdit2);
            this.Controls.Add(this.labelControl25);
            this.Controls.Add(this.textCode3);
            this.Controls.Add(this.textCode2);
            this.Controls.Add(this.textCode1);
            this.Controls.Add(this.checkEdit1);
            this.Controls.Add(this.labelControl24);
            this.Controls.Add(this.starttime);
            this.Controls.Add(this.endtime);
            this.Controls.Add(this.labelControl23);
            this.Controls.Add(this.servicetypeedit);
            this.Controls.Add(this.Capacity);
            this.Controls.Add(this.labelControl22);
            this.Controls.Add(this.OperationCode);
            this.Controls.Add(this.VehicleCode);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.Distance);
            this.Controls.Add(this.labelControl21);
            this.Controls.Add(this.Driver);
            this.Controls.Add(this.RemarkEdit);
            this.Controls.Add(this.labelControl20);
            this.Controls.Add(this.MeetingDate);
            this.Controls.Add(this.MeetingTime);
            this.Controls.Add(this.checkEditSpecialPrice);
            this.Controls.Add(this.labelControl19);
            this.Controls.Add(this.SaleType);
            this.Controls.Add(this.TaskType);
            this.Controls.Add(this.labelControl18);
            this.Controls.Add(this.VehicleOwner);
            this.Controls.Add(this.labelControl17);
            this.Controls.Add(this.labelControl16);
            this.Controls.Add(this.DutyCode);
            this.Controls.Add(this.labelControl15);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.ReturnPlace);
            this.Controls.Add(this.StartPlace);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.ServiceType);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.LocalAmount);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.CostCurrency);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.CostAmount);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.VehicleType);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.textEdit3);
            this.Controls.Add(this.textEdit2);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.Guide);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.MeetingPlace);
            this.Controls.Add(this.lkpRoute);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.dateEdit1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.VehicleLookUpEdit);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("VehicleManagementEdit.IconOptions.Icon")));
            this.Name = "VehicleManagementEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "VehicleManagement";
            this.Load += new System.EventHandler(this.VehicleManagementEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourVehicleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VehicleLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpRoute.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.routePlanningBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeetingPlace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meetingPlaceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Guide.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.guideBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VehicleType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.driverBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CostAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CostCurrency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocalAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServiceType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.serviceTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartPlace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReturnPlace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DutyCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VehicleOwner.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaskType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaskTypebindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaleTypebindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaleType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSpecialPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeetingTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeetingDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeetingDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RemarkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Driver.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Distance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VehicleCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OperationCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Capacity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServiceTypeAllBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.servicetypeedit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endtime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.starttime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCode1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCode2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCode3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.BindingSource tourVehicleBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LookUpEdit VehicleLookUpEdit;
        private System.Windows.Forms.BindingSource vehicleBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LookUpEdit MeetingPlace;
        private DevExpress.XtraEditors.LookUpEdit lkpRoute;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private System.Windows.Forms.BindingSource meetingPlaceBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LookUpEdit Guide;
        private System.Windows.Forms.BindingSource guideBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LookUpEdit VehicleType;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private System.Windows.Forms.BindingSource vehicleTypeBindingSource;
        private System.Windows.Forms.BindingSource driverBindingSource;
        private DevExpress.XtraEditors.LookUpEdit CostCurrency;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit CostAmount;
        private System.Windows.Forms.BindingSource currencyBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit LocalAmount;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LookUpEdit ServiceType;
        private System.Windows.Forms.BindingSource routePlanningBindingSource;
        private DevExpress.XtraBars.BarButtonItem SaveButton;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit ReturnPlace;
        private DevExpress.XtraEditors.TextEdit StartPlace;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit DutyCode;
        private DevExpress.XtraEditors.TextEdit VehicleOwner;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LookUpEdit TaskType;
        private System.Windows.Forms.BindingSource TaskTypebindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LookUpEdit SaleType;
        private System.Windows.Forms.BindingSource SaleTypebindingSource;
        private DevExpress.XtraEditors.CheckEdit checkEditSpecialPrice;
        private DevExpress.XtraEditors.TimeEdit MeetingTime;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.DateEdit MeetingDate;
        private DevExpress.XtraEditors.TextEdit RemarkEdit;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LookUpEdit Driver;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit Distance;
        private DevExpress.XtraEditors.TextEdit OperationCode;
        private DevExpress.XtraEditors.TextEdit VehicleCode;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.TextEdit Capacity;
        private System.Windows.Forms.BindingSource ServiceTypeAllBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.LookUpEdit servicetypeedit;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.TimeEdit starttime;
        private DevExpress.XtraEditors.TimeEdit endtime;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private System.Windows.Forms.BindingSource serviceTypeBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.TextEdit textCode3;
        private DevExpress.XtraEditors.TextEdit textCode2;
        private DevExpress.XtraEditors.TextEdit textCode1;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
    }
}
