namespace BelteTix
{
    partial class ReservationOperatorServiceEdit
    {
        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.layoutControl1.Controls.Add(this.lookUpEdit18);
            this.layoutControl1.Controls.Add(this.simpleButton5);
            this.layoutControl1.Controls.Add(this.spRoom);
            this.layoutControl1.Controls.Add(this.textEdit5);
            this.layoutControl1.Controls.Add(this.lookUpEdit11);
            this.layoutControl1.Controls.Add(this.grdCustomer);
            this.layoutControl1.Controls.Add(this.lookUpEdit3);
            this.layoutControl1.Controls.Add(this.spbaby);
            this.layoutControl1.Controls.Add(this.spChild);
            this.layoutControl1.Controls.Add(this.spAdult);
            this.layoutControl1.Controls.Add(this.srcBoard);
            this.layoutControl1.Controls.Add(this.dtStyEnd);
            this.layoutControl1.Controls.Add(this.spDay);
            this.layoutControl1.Controls.Add(this.dtStyBeg);
            this.layoutControl1.Controls.Add(this.hotelSearchLookUpEdit);
            this.layoutControl1.Controls.Add(this.mRoom);
            this.layoutControl1.Controls.Add(this.lkpRoom);
            this.layoutControl1.Controls.Add(this.searchLookUpEdit6);
            this.layoutControl1.Controls.Add(this.searchLookUpEdit5);
            this.layoutControl1.Controls.Add(this.dateEdit3);
            this.layoutControl1.Controls.Add(this.dateEdit2);
            this.layoutControl1.Controls.Add(this.dateEdit4);
            this.layoutControl1.Controls.Add(this.searchLookUpEdit9);
            this.layoutControl1.Controls.Add(this.searchLookUpEdit8);
            this.layoutControl1.Controls.Add(this.searchLookUpEdit7);
            this.layoutControl1.Controls.Add(this.searchLookUpEdit4);
            this.layoutControl1.Controls.Add(this.searchLookUpEdit3);
            this.layoutControl1.Controls.Add(this.dateEdit1);
            this.layoutControl1.Controls.Add(this.searchLookUpEdit2);
            this.layoutControl1.Controls.Add(this.searchLookUpEdit1);
            this.layoutControl1.Controls.Add(this.labelControl57);
            this.layoutControl1.Controls.Add(this.textEdit3);
            this.layoutControl1.Controls.Add(this.textEdit4);
            this.layoutControl1.Controls.Add(this.textEdit1);
            this.layoutControl1.Controls.Add(this.textEdit2);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6});
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(863, 212, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(917, 650);
            this.layoutControl1.TabIndex = 7;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // searchLookUpEdit10
            // 
            this.searchLookUpEdit10.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "SupplierId", true));
            this.searchLookUpEdit10.Location = new System.Drawing.Point(768, 102);
            this.searchLookUpEdit10.MenuManager = this.barManager1;
            this.searchLookUpEdit10.Name = "searchLookUpEdit10";
            this.searchLookUpEdit10.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit10.Properties.DataSource = this.supplierBindingSource;
            this.searchLookUpEdit10.Properties.DisplayMember = "SuplierCode";
            this.searchLookUpEdit10.Properties.NullText = "";
            this.searchLookUpEdit10.Properties.ValueMember = "RecId";
            this.searchLookUpEdit10.Properties.View = this.searchLookUpEdit10View;
            this.searchLookUpEdit10.Size = new System.Drawing.Size(122, 22);
            this.searchLookUpEdit10.StyleController = this.layoutControl1;
            this.searchLookUpEdit10.TabIndex = 196;
            // 
            // supplierBindingSource
            // 
            this.supplierBindingSource.DataSource = typeof(global::BelteTix.Data.Supplier);
            // 
            // searchLookUpEdit10View
            // 
            this.searchLookUpEdit10View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSuplierCode,
            this.colTitle1});
            this.searchLookUpEdit10View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit10View.Name = "searchLookUpEdit10View";
            this.searchLookUpEdit10View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit10View.OptionsView.ShowGroupPanel = false;
            // 
            // colSuplierCode
            // 
            this.colSuplierCode.FieldName = "SuplierCode";
            this.colSuplierCode.Name = "colSuplierCode";
            this.colSuplierCode.Visible = true;
            this.colSuplierCode.VisibleIndex = 0;
            // 
            // colTitle1
            // 
            this.colTitle1.FieldName = "Title1";
            this.colTitle1.Name = "colTitle1";
            this.colTitle1.Visible = true;
            this.colTitle1.VisibleIndex = 1;
            // 
            // lookUpEdit9
            // 
            this.lookUpEdit9.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "ContractId", true));
            this.lookUpEdit9.EditValue = 0;
            this.lookUpEdit9.Location = new System.Drawing.Point(768, 76);
            this.lookUpEdit9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lookUpEdit9.MenuManager = this.barManager1;
            this.lookUpEdit9.Name = "lookUpEdit9";
            this.lookUpEdit9.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit9.Properties.DataSource = this.ContractBuySource;
            this.lookUpEdit9.Properties.DisplayMember = "Remark";
            this.lookUpEdit9.Properties.NullText = "";
            this.lookUpEdit9.Properties.ValueMember = "RecId";
            this.lookUpEdit9.Properties.View = this.gridView5;
            this.lookUpEdit9.Size = new System.Drawing.Size(122, 22);
            this.lookUpEdit9.StyleController = this.layoutControl1;
            this.lookUpEdit9.TabIndex = 23;
            this.lookUpEdit9.EditValueChanged += new System.EventHandler(this.lookUpEdit9_EditValueChanged);
            // 
            // ContractBuySource
            // 
            this.ContractBuySource.DataSource = typeof(global::BelteTix.Data.ContractRemarkId);
            // 
            // gridView5
            // 
            this.gridView5.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRecId,
            this.colRemark6});
            this.gridView5.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView5.OptionsView.ShowGroupPanel = false;
            // 
            // colRecId
            // 
            this.colRecId.Caption = "Kod";
            this.colRecId.FieldName = "RecId";
            this.colRecId.Name = "colRecId";
            this.colRecId.Visible = true;
            this.colRecId.VisibleIndex = 0;
            // 
            // colRemark6
            // 
            this.colRemark6.Caption = "Açıklama";
            this.colRemark6.FieldName = "Remark";
            this.colRemark6.Name = "colRemark6";
            this.colRemark6.Visible = true;
            this.colRemark6.VisibleIndex = 1;
            // 
            // dateEdit11
            // 
            this.dateEdit11.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "OptionDate", true));
            this.dateEdit11.EditValue = null;
            this.dateEdit11.Enabled = false;
            this.dateEdit11.Location = new System.Drawing.Point(768, 206);
            this.dateEdit11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dateEdit11.MenuManager = this.barManager1;
            this.dateEdit11.Name = "dateEdit11";
            this.dateEdit11.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit11.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit11.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this.dateEdit11.Size = new System.Drawing.Size(82, 22);
            this.dateEdit11.StyleController = this.layoutControl1;
            this.dateEdit11.TabIndex = 182;
            // 
            // spinEdit1
            // 
            this.spinEdit1.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit1.Enabled = false;
            this.spinEdit1.Location = new System.Drawing.Point(315, 246);
            this.spinEdit1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.spinEdit1.MenuManager = this.barManager1;
            this.spinEdit1.Name = "spinEdit1";
            this.spinEdit1.Properties.Mask.EditMask = "n0";
            this.spinEdit1.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.spinEdit1.Properties.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.spinEdit1.Size = new System.Drawing.Size(48, 22);
            this.spinEdit1.StyleController = this.layoutControl1;
            this.spinEdit1.TabIndex = 165;
            // 
            // checkEdit4
            // 
            this.checkEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "HoneyMoon", true));
            this.checkEdit4.Location = new System.Drawing.Point(763, 232);
            this.checkEdit4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEdit4.MenuManager = this.barManager1;
            this.checkEdit4.Name = "checkEdit4";
            this.checkEdit4.Properties.Caption = "Balayı";
            this.checkEdit4.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit4.Properties.ValueChecked = ((byte)(1));
            this.checkEdit4.Properties.ValueGrayed = ((byte)(0));
            this.checkEdit4.Properties.ValueUnchecked = ((byte)(0));
            this.checkEdit4.Size = new System.Drawing.Size(87, 20);
            this.checkEdit4.StyleController = this.layoutControl1;
            this.checkEdit4.TabIndex = 178;
            // 
            // checkEdit3
            // 
            this.checkEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "Balloon", true));
            this.checkEdit3.Location = new System.Drawing.Point(671, 232);
            this.checkEdit3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEdit3.MenuManager = this.barManager1;
            this.checkEdit3.Name = "checkEdit3";
            this.checkEdit3.Properties.Caption = "Balon";
            this.checkEdit3.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit3.Properties.ValueChecked = ((byte)(1));
            this.checkEdit3.Properties.ValueGrayed = ((byte)(0));
            this.checkEdit3.Properties.ValueUnchecked = ((byte)(0));
            this.checkEdit3.Size = new System.Drawing.Size(88, 20);
            this.checkEdit3.StyleController = this.layoutControl1;
            this.checkEdit3.TabIndex = 179;
            // 
            // lookUpEdit18
            // 
            this.lookUpEdit18.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "ReservationStatus", true));
            this.lookUpEdit18.Location = new System.Drawing.Point(768, 180);
            this.lookUpEdit18.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lookUpEdit18.MenuManager = this.barManager1;
            this.lookUpEdit18.Name = "lookUpEdit18";
            this.lookUpEdit18.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit18.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Açıklama", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.lookUpEdit18.Properties.DataSource = this.ResStSource;
            this.lookUpEdit18.Properties.DisplayMember = "Remark";
            this.lookUpEdit18.Properties.NullText = "";
            this.lookUpEdit18.Properties.ValueMember = "RecId";
            this.lookUpEdit18.Size = new System.Drawing.Size(82, 22);
            this.lookUpEdit18.StyleController = this.layoutControl1;
            this.lookUpEdit18.TabIndex = 181;
            // 
            // ResStSource
            // 
            this.ResStSource.DataSource = typeof(global::BelteTix.Data.ContractRemarkId);
            // 
            // simpleButton5
            // 
            this.simpleButton5.Image = global::BelteTix.Properties.Resources.report;
            this.simpleButton5.Location = new System.Drawing.Point(854, 154);
            this.simpleButton5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(36, 22);
            this.simpleButton5.StyleController = this.layoutControl1;
            this.simpleButton5.TabIndex = 151;
            this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
            // 
            // spRoom
            // 
            this.spRoom.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "RoomNumber", true));
            this.spRoom.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spRoom.Location = new System.Drawing.Point(265, 246);
            this.spRoom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.spRoom.MenuManager = this.barManager1;
            this.spRoom.Name = "spRoom";
            this.spRoom.Properties.Mask.EditMask = "n0";
            this.spRoom.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.spRoom.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spRoom.Size = new System.Drawing.Size(46, 22);
            this.spRoom.StyleController = this.layoutControl1;
            this.spRoom.TabIndex = 10;
            this.spRoom.EditValueChanged += new System.EventHandler(this.spRoom_EditValueChanged);
            // 
            // textEdit5
            // 
            this.textEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "OperatorConfirmeMessage", true));
            this.textEdit5.Location = new System.Drawing.Point(149, 153);
            this.textEdit5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit5.MenuManager = this.barManager1;
            this.textEdit5.Name = "textEdit5";
            this.textEdit5.Size = new System.Drawing.Size(451, 22);
            this.textEdit5.StyleController = this.layoutControl1;
            this.textEdit5.TabIndex = 54;
            // 
            // lookUpEdit11
            // 
            this.lookUpEdit11.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "ReservationType", true));
            this.lookUpEdit11.Location = new System.Drawing.Point(768, 154);
            this.lookUpEdit11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lookUpEdit11.MenuManager = this.barManager1;
            this.lookUpEdit11.Name = "lookUpEdit11";
            this.lookUpEdit11.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit11.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Açıklama", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.lookUpEdit11.Properties.DataSource = this.ResTypeSource;
            this.lookUpEdit11.Properties.DisplayMember = "Remark";
            this.lookUpEdit11.Properties.NullText = "";
            this.lookUpEdit11.Properties.ValueMember = "RecId";
            this.lookUpEdit11.Size = new System.Drawing.Size(82, 22);
            this.lookUpEdit11.StyleController = this.layoutControl1;
            this.lookUpEdit11.TabIndex = 15;
            // 
            // ResTypeSource
            // 
            this.ResTypeSource.DataSource = typeof(global::BelteTix.Data.ContractRemarkId);
            // 
            // grdCustomer
            // 
            this.grdCustomer.AllowDrop = true;
            this.grdCustomer.DataSource = this.pCustomerBindingSource;
            this.grdCustomer.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdCustomer.Location = new System.Drawing.Point(27, 323);
            this.grdCustomer.MainView = this.gridView17;
            this.grdCustomer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdCustomer.MenuManager = this.barManager1;
            this.grdCustomer.Name = "grdCustomer";
            this.grdCustomer.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit13,
            this.repositoryItemDateEdit13,
            this.repositoryItemCheckEdit1,
            this.repositoryItemSearchLookUpEdit1,
            this.repositoryItemSearchLookUpEdit2,
            this.repositoryItemLookUpEdit1,
            this.repositoryItemLookUpEdit2,
            this.repositoryItemCheckEdit2,
            this.repositoryItemCheckEdit3,
            this.repositoryItemSearchLookUpEdit3,
            this.repositoryItemSearchLookUpEdit4,
            this.repositoryItemDateEdit1,
            this.repositoryItemDateEdit2,
            this.repositoryItemGridLookUpEdit1,
            this.repositoryItemGridLookUpEdit2});
            this.grdCustomer.Size = new System.Drawing.Size(863, 299);
            this.grdCustomer.TabIndex = 48;
            this.grdCustomer.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView17});
            // 
            // gridView17
            // 
            this.gridView17.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand2,
            this.gridBand1,
            this.gridBand3,
            this.gridBand4});
            this.gridView17.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.gridColumn1,
            this.gridColumn149,
            this.gridColumn150,
            this.gridColumn151,
            this.gridColumn152,
            this.colcheck,
            this.colSrc1ID,
            this.colTrg1ID,
            this.colTrg2ID,
            this.colTrg3ID,
            this.colDepTransfer,
            this.colArrTransfer,
            this.colSrc4ID,
            this.colTrg4ID,
            this.colTrgTo,
            this.colTrgFrom,
            this.colSrcTo,
            this.colSrcFrom,
            this.colSrc5ID,
            this.colTrg5ID,
            this.colSrc2ID,
            this.bandedGridColumn1});
            this.gridView17.GridControl = this.grdCustomer;
            this.gridView17.Name = "gridView17";
            this.gridView17.OptionsCustomization.AllowSort = false;
            this.gridView17.OptionsDetail.EnableMasterViewMode = false;
            this.gridView17.OptionsFilter.AllowFilterEditor = false;
            this.gridView17.OptionsView.ColumnAutoWidth = false;
            this.gridView17.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView17.OptionsView.ShowGroupPanel = false;
            this.gridView17.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView17_CustomDrawCell);
            this.gridView17.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView17_FocusedRowChanged);
            this.gridView17.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView17_CellValueChanged);
            this.gridView17.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.gridView17_InvalidRowException);
            this.gridView17.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gridView17_ValidateRow);
            this.gridView17.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView17_CustomUnboundColumnData);
            // 
            // gridBand2
            // 
            this.gridBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand2.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridBand2.Caption = "Kişiler";
            this.gridBand2.Columns.Add(this.bandedGridColumn1);
            this.gridBand2.Columns.Add(this.colcheck);
            this.gridBand2.Columns.Add(this.gridColumn1);
            this.gridBand2.Columns.Add(this.gridColumn151);
            this.gridBand2.Columns.Add(this.gridColumn149);
            this.gridBand2.Columns.Add(this.gridColumn150);
            this.gridBand2.Columns.Add(this.gridColumn152);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.VisibleIndex = 0;
            this.gridBand2.Width = 288;
            // 
            // bandedGridColumn1
            // 
            this.bandedGridColumn1.Caption = "Sıra";
            this.bandedGridColumn1.FieldName = "OrderNumber";
            this.bandedGridColumn1.Name = "bandedGridColumn1";
            this.bandedGridColumn1.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn1.Visible = true;
            this.bandedGridColumn1.Width = 30;
            // 
            // colcheck
            // 
            this.colcheck.Caption = " ";
            this.colcheck.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colcheck.FieldName = "check";
            this.colcheck.Name = "colcheck";
            this.colcheck.Visible = true;
            this.colcheck.Width = 28;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit1_CheckedChanged);
            this.repositoryItemCheckEdit1.CheckStateChanged += new System.EventHandler(this.repositoryItemCheckEdit1_CheckStateChanged);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Mr/s";
            this.gridColumn1.FieldName = "Titler";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.Width = 30;
            // 
            // gridColumn151
            // 
            this.gridColumn151.Caption = "Ad Soyad";
            this.gridColumn151.FieldName = "Name";
            this.gridColumn151.Name = "gridColumn151";
            this.gridColumn151.OptionsColumn.AllowEdit = false;
            this.gridColumn151.Visible = true;
            // 
            // gridColumn149
            // 
            this.gridColumn149.Caption = "Doğum tarih";
            this.gridColumn149.FieldName = "DogumTarih";
            this.gridColumn149.Name = "gridColumn149";
            this.gridColumn149.OptionsColumn.AllowEdit = false;
            this.gridColumn149.Visible = true;
            // 
            // gridColumn150
            // 
            this.gridColumn150.Caption = "Yaş";
            this.gridColumn150.FieldName = "Yas";
            this.gridColumn150.Name = "gridColumn150";
            this.gridColumn150.OptionsColumn.AllowEdit = false;
            this.gridColumn150.Visible = true;
            this.gridColumn150.Width = 50;
            // 
            // gridColumn152
            // 
            this.gridColumn152.FieldName = "RecID";
            this.gridColumn152.Name = "gridColumn152";
            this.gridColumn152.OptionsColumn.AllowEdit = false;
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "gridBand1";
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.Visible = false;
            this.gridBand1.VisibleIndex = -1;
            this.gridBand1.Width = 405;
            // 
            // gridBand3
            // 
            this.gridBand3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand3.Caption = "Geliş";
            this.gridBand3.Columns.Add(this.colSrc1ID);
            this.gridBand3.Columns.Add(this.colSrcFrom);
            this.gridBand3.Columns.Add(this.colSrcTo);
            this.gridBand3.Columns.Add(this.colSrc2ID);
            this.gridBand3.Columns.Add(this.colSrc4ID);
            this.gridBand3.Columns.Add(this.colSrc5ID);
            this.gridBand3.Columns.Add(this.colArrTransfer);
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.VisibleIndex = 1;
            this.gridBand3.Width = 468;
            // 
            // colSrc1ID
            // 
            this.colSrc1ID.Caption = "Uçak";
            this.colSrc1ID.ColumnEdit = this.repositoryItemSearchLookUpEdit3;
            this.colSrc1ID.FieldName = "SrcFlightId";
            this.colSrc1ID.Name = "colSrc1ID";
            this.colSrc1ID.Visible = true;
            this.colSrc1ID.Width = 73;
            // 
            // repositoryItemSearchLookUpEdit3
            // 
            this.repositoryItemSearchLookUpEdit3.AutoHeight = false;
            this.repositoryItemSearchLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.repositoryItemSearchLookUpEdit3.DataSource = this.FlightArrSource;
            this.repositoryItemSearchLookUpEdit3.DisplayMember = "FlightCode";
            this.repositoryItemSearchLookUpEdit3.Name = "repositoryItemSearchLookUpEdit3";
            this.repositoryItemSearchLookUpEdit3.NullText = "";
            this.repositoryItemSearchLookUpEdit3.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            this.repositoryItemSearchLookUpEdit3.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit3,
            this.repositoryItemLookUpEdit4});
            this.repositoryItemSearchLookUpEdit3.ShowClearButton = false;
            this.repositoryItemSearchLookUpEdit3.ValueMember = "RecId";
            this.repositoryItemSearchLookUpEdit3.View = this.gridView19;
            this.repositoryItemSearchLookUpEdit3.ViewType = DevExpress.XtraEditors.Repository.GridLookUpViewType.GridView;
            this.repositoryItemSearchLookUpEdit3.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemSearchLookUpEdit3_ButtonClick);
            // 
            // FlightArrSource
            // 
            this.FlightArrSource.DataSource = typeof(global::BelteTix.Data.Flight);
            // 
            // repositoryItemLookUpEdit3
            // 
            this.repositoryItemLookUpEdit3.AutoHeight = false;
            this.repositoryItemLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit3.DataSource = this.RegionSource;
            this.repositoryItemLookUpEdit3.DisplayMember = "RegionCode";
            this.repositoryItemLookUpEdit3.Name = "repositoryItemLookUpEdit3";
            this.repositoryItemLookUpEdit3.NullText = "";
            this.repositoryItemLookUpEdit3.ValueMember = "RecId";
            // 
            // RegionSource
            // 
            this.RegionSource.DataSource = typeof(global::BelteTix.Data.Region);
            // 
            // repositoryItemLookUpEdit4
            // 
            this.repositoryItemLookUpEdit4.AutoHeight = false;
            this.repositoryItemLookUpEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit4.DataSource = this.RegionSource;
            this.repositoryItemLookUpEdit4.DisplayMember = "RegionCode";
            this.repositoryItemLookUpEdit4.Name = "repositoryItemLookUpEdit4";
            this.repositoryItemLookUpEdit4.NullText = "";
            this.repositoryItemLookUpEdit4.ValueMember = "RecId";
            // 
            // gridView19
            // 
            this.gridView19.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFlightCode,
            this.colRemark4,
            this.colFromId,
            this.colToId});
            this.gridView19.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView19.Name = "gridView19";
            this.gridView19.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView19.OptionsView.ShowGroupPanel = false;
            // 
            // colFlightCode
            // 
            this.colFlightCode.Caption = "Code";
            this.colFlightCode.FieldName = "FlightCode";
            this.colFlightCode.Name = "colFlightCode";
            this.colFlightCode.Visible = true;
            this.colFlightCode.VisibleIndex = 0;
            // 
            // colRemark4
            // 
            this.colRemark4.Caption = "Remark";
            this.colRemark4.FieldName = "Remark";
            this.colRemark4.Name = "colRemark4";
            this.colRemark4.Visible = true;
            this.colRemark4.VisibleIndex = 1;
            // 
            // colFromId
            // 
            this.colFromId.Caption = "From";
            this.colFromId.ColumnEdit = this.repositoryItemLookUpEdit3;
            this.colFromId.FieldName = "FromId";
            this.colFromId.Name = "colFromId";
            this.colFromId.Visible = true;
            this.colFromId.VisibleIndex = 2;
            // 
            // colToId
            // 
            this.colToId.Caption = "To";
            this.colToId.ColumnEdit = this.repositoryItemLookUpEdit4;
            this.colToId.FieldName = "ToId";
            this.colToId.Name = "colToId";
            this.colToId.Visible = true;
            this.colToId.VisibleIndex = 3;
            // 
            // colSrcFrom
            // 
            this.colSrcFrom.Caption = "From";
            this.colSrcFrom.FieldName = "colSrcFrom";
            this.colSrcFrom.Name = "colSrcFrom";
            this.colSrcFrom.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colSrcFrom.Visible = true;
            // 
            // colSrcTo
            // 
            this.colSrcTo.Caption = "To";
            this.colSrcTo.FieldName = "colSrcTo";
            this.colSrcTo.Name = "colSrcTo";
            this.colSrcTo.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colSrcTo.Visible = true;
            // 
            // colSrc2ID
            // 
            this.colSrc2ID.Caption = "Otel";
            this.colSrc2ID.ColumnEdit = this.repositoryItemSearchLookUpEdit1;
            this.colSrc2ID.FieldName = "SrcHotelId";
            this.colSrc2ID.Name = "colSrc2ID";
            this.colSrc2ID.Visible = true;
            // 
            // repositoryItemSearchLookUpEdit1
            // 
            this.repositoryItemSearchLookUpEdit1.AutoHeight = false;
            this.repositoryItemSearchLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.repositoryItemSearchLookUpEdit1.DataSource = this.hotelBindingSource;
            this.repositoryItemSearchLookUpEdit1.DisplayMember = "HotelCode";
            this.repositoryItemSearchLookUpEdit1.Name = "repositoryItemSearchLookUpEdit1";
            this.repositoryItemSearchLookUpEdit1.NullText = "";
            this.repositoryItemSearchLookUpEdit1.ValueMember = "RecId";
            this.repositoryItemSearchLookUpEdit1.View = this.repositoryItemSearchLookUpEdit1View;
            this.repositoryItemSearchLookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemSearchLookUpEdit3_ButtonClick);
            // 
            // hotelBindingSource
            // 
            this.hotelBindingSource.DataSource = typeof(global::BelteTix.Data.Hotel);
            // 
            // repositoryItemSearchLookUpEdit1View
            // 
            this.repositoryItemSearchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colHotelCode1,
            this.colHotelName1});
            this.repositoryItemSearchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemSearchLookUpEdit1View.Name = "repositoryItemSearchLookUpEdit1View";
            this.repositoryItemSearchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemSearchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // colHotelCode1
            // 
            this.colHotelCode1.Caption = "Kod";
            this.colHotelCode1.FieldName = "HotelCode";
            this.colHotelCode1.Name = "colHotelCode1";
            this.colHotelCode1.Visible = true;
            this.colHotelCode1.VisibleIndex = 0;
            // 
            // colHotelName1
            // 
            this.colHotelName1.Caption = "Ad";
            this.colHotelName1.FieldName = "HotelName";
            this.colHotelName1.Name = "colHotelName1";
            this.colHotelName1.Visible = true;
            this.colHotelName1.VisibleIndex = 1;
            // 
            // colSrc4ID
            // 
            this.colSrc4ID.Caption = "Tarih";
            this.colSrc4ID.ColumnEdit = this.repositoryItemDateEdit1;
            this.colSrc4ID.FieldName = "SrcTransferDate";
            this.colSrc4ID.Name = "colSrc4ID";
            this.colSrc4ID.Visible = true;
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemDateEdit1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this.repositoryItemDateEdit1.MaxValue = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.repositoryItemDateEdit1.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            // 
            // colSrc5ID
            // 
            this.colSrc5ID.Caption = "Transfer Tür";
            this.colSrc5ID.ColumnEdit = this.repositoryItemGridLookUpEdit1;
            this.colSrc5ID.FieldName = "SrcTransferType";
            this.colSrc5ID.Name = "colSrc5ID";
            this.colSrc5ID.Visible = true;
            // 
            // repositoryItemGridLookUpEdit1
            // 
            this.repositoryItemGridLookUpEdit1.AutoHeight = false;
            this.repositoryItemGridLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemGridLookUpEdit1.DataSource = this.ServiceSource;
            this.repositoryItemGridLookUpEdit1.DisplayMember = "Remark";
            this.repositoryItemGridLookUpEdit1.Name = "repositoryItemGridLookUpEdit1";
            this.repositoryItemGridLookUpEdit1.NullText = "";
            this.repositoryItemGridLookUpEdit1.ValueMember = "RecId";
            this.repositoryItemGridLookUpEdit1.View = this.repositoryItemGridLookUpEdit1View;
            // 
            // ServiceSource
            // 
            this.ServiceSource.DataSource = typeof(global::BelteTix.Data.ServiceType);
            // 
            // repositoryItemGridLookUpEdit1View
            // 
            this.repositoryItemGridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCode3,
            this.colRemark7});
            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // colCode3
            // 
            this.colCode3.Caption = "Code";
            this.colCode3.FieldName = "Code";
            this.colCode3.Name = "colCode3";
            this.colCode3.Visible = true;
            this.colCode3.VisibleIndex = 0;
            // 
            // colRemark7
            // 
            this.colRemark7.Caption = "Remark";
            this.colRemark7.FieldName = "Remark";
            this.colRemark7.Name = "colRemark7";
            this.colRemark7.Visible = true;
            this.colRemark7.VisibleIndex = 1;
            // 
            // colArrTransfer
            // 
            this.colArrTransfer.Caption = "T";
            this.colArrTransfer.ColumnEdit = this.repositoryItemCheckEdit3;
            this.colArrTransfer.FieldName = "SrcTransfer";
            this.colArrTransfer.Name = "colArrTransfer";
            this.colArrTransfer.Visible = true;
            this.colArrTransfer.Width = 20;
            // 
            // repositoryItemCheckEdit3
            // 
            this.repositoryItemCheckEdit3.AutoHeight = false;
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            this.repositoryItemCheckEdit3.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.repositoryItemCheckEdit3.ValueChecked = ((byte)(1));
            this.repositoryItemCheckEdit3.ValueGrayed = ((byte)(0));
            this.repositoryItemCheckEdit3.ValueUnchecked = ((byte)(0));
            this.repositoryItemCheckEdit3.CheckStateChanged += new System.EventHandler(this.repositoryItemCheckEdit1_CheckStateChanged);
            // 
            // gridBand4
            // 
            this.gridBand4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand4.Caption = "Dönüş";
            this.gridBand4.Columns.Add(this.colTrg1ID);
            this.gridBand4.Columns.Add(this.colTrgFrom);
            this.gridBand4.Columns.Add(this.colTrgTo);
            this.gridBand4.Columns.Add(this.colTrg2ID);
            this.gridBand4.Columns.Add(this.colTrg3ID);
            this.gridBand4.Columns.Add(this.colTrg4ID);
            this.gridBand4.Columns.Add(this.colTrg5ID);
            this.gridBand4.Columns.Add(this.colDepTransfer);
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.VisibleIndex = 2;
            this.gridBand4.Width = 548;
            // 
            // colTrg1ID
            // 
            this.colTrg1ID.Caption = "Uçak";
            this.colTrg1ID.ColumnEdit = this.repositoryItemSearchLookUpEdit4;
            this.colTrg1ID.FieldName = "TrgFlightId";
            this.colTrg1ID.Name = "colTrg1ID";
            this.colTrg1ID.Visible = true;
            // 
            // repositoryItemSearchLookUpEdit4
            // 
            this.repositoryItemSearchLookUpEdit4.AutoHeight = false;
            this.repositoryItemSearchLookUpEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.repositoryItemSearchLookUpEdit4.DataSource = this.FlightDepSource;
            this.repositoryItemSearchLookUpEdit4.DisplayMember = "FlightCode";
            this.repositoryItemSearchLookUpEdit4.Name = "repositoryItemSearchLookUpEdit4";
            this.repositoryItemSearchLookUpEdit4.NullText = "";
            this.repositoryItemSearchLookUpEdit4.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            this.repositoryItemSearchLookUpEdit4.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit5,
            this.repositoryItemLookUpEdit6});
            this.repositoryItemSearchLookUpEdit4.ShowClearButton = false;
            this.repositoryItemSearchLookUpEdit4.ValueMember = "RecId";
            this.repositoryItemSearchLookUpEdit4.View = this.repositoryItemSearchLookUpEdit4View;
            this.repositoryItemSearchLookUpEdit4.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemSearchLookUpEdit3_ButtonClick);
            // 
            // FlightDepSource
            // 
            this.FlightDepSource.DataSource = typeof(global::BelteTix.Data.Flight);
            // 
            // repositoryItemLookUpEdit5
            // 
            this.repositoryItemLookUpEdit5.AutoHeight = false;
            this.repositoryItemLookUpEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit5.DataSource = this.RegionSource;
            this.repositoryItemLookUpEdit5.DisplayMember = "RegionCode";
            this.repositoryItemLookUpEdit5.Name = "repositoryItemLookUpEdit5";
            this.repositoryItemLookUpEdit5.NullText = "";
            this.repositoryItemLookUpEdit5.ValueMember = "RecId";
            // 
            // repositoryItemLookUpEdit6
            // 
            this.repositoryItemLookUpEdit6.AutoHeight = false;
            this.repositoryItemLookUpEdit6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit6.DataSource = this.RegionSource;
            this.repositoryItemLookUpEdit6.DisplayMember = "RegionCode";
            this.repositoryItemLookUpEdit6.Name = "repositoryItemLookUpEdit6";
            this.repositoryItemLookUpEdit6.NullText = "";
            this.repositoryItemLookUpEdit6.ValueMember = "RecId";
            // 
            // repositoryItemSearchLookUpEdit4View
            // 
            this.repositoryItemSearchLookUpEdit4View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFlightCode1,
            this.colRemark5,
            this.colFromId1,
            this.colToId1});
            this.repositoryItemSearchLookUpEdit4View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemSearchLookUpEdit4View.Name = "repositoryItemSearchLookUpEdit4View";
            this.repositoryItemSearchLookUpEdit4View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemSearchLookUpEdit4View.OptionsView.ShowGroupPanel = false;
            // 
            // colFlightCode1
            // 
            this.colFlightCode1.Caption = "Kod";
            this.colFlightCode1.FieldName = "FlightCode";
            this.colFlightCode1.Name = "colFlightCode1";
            this.colFlightCode1.Visible = true;
            this.colFlightCode1.VisibleIndex = 0;
            // 
            // colRemark5
            // 
            this.colRemark5.Caption = "Acıklama";
            this.colRemark5.FieldName = "Remark";
            this.colRemark5.Name = "colRemark5";
            this.colRemark5.Visible = true;
            this.colRemark5.VisibleIndex = 1;
            // 
            // colFromId1
            // 
            this.colFromId1.Caption = "From";
            this.colFromId1.ColumnEdit = this.repositoryItemLookUpEdit5;
            this.colFromId1.FieldName = "FromId";
            this.colFromId1.Name = "colFromId1";
            this.colFromId1.Visible = true;
            this.colFromId1.VisibleIndex = 2;
            // 
            // colToId1
            // 
            this.colToId1.Caption = "To";
            this.colToId1.ColumnEdit = this.repositoryItemLookUpEdit6;
            this.colToId1.FieldName = "ToId";
            this.colToId1.Name = "colToId1";
            this.colToId1.Visible = true;
            this.colToId1.VisibleIndex = 3;
            // 
            // colTrgFrom
            // 
            this.colTrgFrom.Caption = "From";
            this.colTrgFrom.FieldName = "colTrgFrom";
            this.colTrgFrom.Name = "colTrgFrom";
            this.colTrgFrom.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colTrgFrom.Visible = true;
            // 
            // colTrgTo
            // 
            this.colTrgTo.Caption = "To";
            this.colTrgTo.FieldName = "colTrgTo";
            this.colTrgTo.Name = "colTrgTo";
            this.colTrgTo.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colTrgTo.Visible = true;
            // 
            // colTrg2ID
            // 
            this.colTrg2ID.Caption = "Otel";
            this.colTrg2ID.ColumnEdit = this.repositoryItemSearchLookUpEdit2;
            this.colTrg2ID.FieldName = "TrgHotelId";
            this.colTrg2ID.Name = "colTrg2ID";
            this.colTrg2ID.Visible = true;
            this.colTrg2ID.Width = 78;
            // 
            // repositoryItemSearchLookUpEdit2
            // 
            this.repositoryItemSearchLookUpEdit2.AutoHeight = false;
            this.repositoryItemSearchLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.repositoryItemSearchLookUpEdit2.DataSource = this.hotelBindingSource;
            this.repositoryItemSearchLookUpEdit2.DisplayMember = "HotelCode";
            this.repositoryItemSearchLookUpEdit2.Name = "repositoryItemSearchLookUpEdit2";
            this.repositoryItemSearchLookUpEdit2.NullText = "";
        }

        #endregion
    }
}
