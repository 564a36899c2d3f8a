using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    public partial class ReservationOperatorServiceEdit : DevExpress.XtraEditors.XtraForm
    {
        private void InitializeComponentPart3()
        {
            this.repositoryItemSearchLookUpEdit2.ValueMember = "RecId";
            this.repositoryItemSearchLookUpEdit2.View = this.repositoryItemSearchLookUpEdit2View;
            this.repositoryItemSearchLookUpEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemSearchLookUpEdit3_ButtonClick);
            // 
            // repositoryItemSearchLookUpEdit2View
            // 
            this.repositoryItemSearchLookUpEdit2View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colHotelCode2,
            this.colHotelName2});
            this.repositoryItemSearchLookUpEdit2View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemSearchLookUpEdit2View.Name = "repositoryItemSearchLookUpEdit2View";
            this.repositoryItemSearchLookUpEdit2View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemSearchLookUpEdit2View.OptionsView.ShowGroupPanel = false;
            this.colHotelCode2.Caption = "Kod";
            this.colHotelCode2.FieldName = "HotelCode";
            this.colHotelCode2.Name = "colHotelCode2";
            this.colHotelCode2.Visible = true;
            this.colHotelCode2.VisibleIndex = 0;
            this.colHotelName2.Caption = "Ad";
            this.colHotelName2.FieldName = "HotelName";
            this.colHotelName2.Name = "colHotelName2";
            this.colHotelName2.Visible = true;
            this.colHotelName2.VisibleIndex = 1;

            this.colTrg3ID.Caption = "Bölge";
            this.colTrg3ID.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.colTrg3ID.FieldName = "TrgRegionId";
            this.colTrg3ID.Name = "colTrg3ID";
            this.colTrg3ID.Visible = true;

            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RegionCode", "Kod"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RegionName", "Ad")});

            this.repositoryItemLookUpEdit1.DataSource = this.RegionSource;
            this.repositoryItemLookUpEdit1.DisplayMember = "RegionCode";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.NullText = "";
            
            this.repositoryItemLookUpEdit1.ValueMember = "RecId";

            this.colTrg4ID.Caption = "Tarih";
            this.colTrg4ID.ColumnEdit = this.repositoryItemDateEdit2;
            this.colTrg4ID.FieldName = "TrgTransferDate";
            this.colTrg4ID.Name = "colTrg4ID";
            this.colTrg4ID.Visible = true;

            // 
            // repositoryItemDateEdit2
            // 
            this.repositoryItemDateEdit2.AutoHeight = false;
            this.repositoryItemDateEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit2.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemDateEdit2.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this.repositoryItemDateEdit2.MaxValue = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.repositoryItemDateEdit2.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.repositoryItemDateEdit2.Name = "repositoryItemDateEdit2";

            this.colTrg5ID.Caption = "Transfer Tür";
            this.colTrg5ID.ColumnEdit = this.repositoryItemGridLookUpEdit2;
            this.colTrg5ID.FieldName = "TrgTransferType";
            this.colTrg5ID.Name = "colTrg5ID";
            this.colTrg5ID.Visible = true;

            // 
            // repositoryItemGridLookUpEdit2
            // 
            this.repositoryItemGridLookUpEdit2.AutoHeight = false;
            this.repositoryItemGridLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});

            this.repositoryItemGridLookUpEdit2.DataSource = this.ServiceSource;
            this.repositoryItemGridLookUpEdit2.DisplayMember = "Remark";
            this.repositoryItemGridLookUpEdit2.Name = "repositoryItemGridLookUpEdit2";
            this.repositoryItemGridLookUpEdit2.NullText = "";
            this.repositoryItemGridLookUpEdit2.ValueMember = "RecId";
            this.repositoryItemGridLookUpEdit2.View = this.repositoryItemGridLookUpEdit2View;
            // 
            // repositoryItemGridLookUpEdit2View
            // 
            this.repositoryItemGridLookUpEdit2View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCode4,
            this.colRemark8});
            this.repositoryItemGridLookUpEdit2View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit2View.Name = "repositoryItemGridLookUpEdit2View";
            this.repositoryItemGridLookUpEdit2View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit2View.OptionsView.ShowGroupPanel = false;
            this.colCode4.Caption = "Code";
            this.colCode4.FieldName = "Code";
            this.colCode4.Name = "colCode4";
            this.colCode4.Visible = true;
            this.colCode4.VisibleIndex = 0;
            this.colRemark8.Caption = "Remark";
            this.colRemark8.FieldName = "Remark";
            this.colRemark8.Name = "colRemark8";
            this.colRemark8.Visible = true;
            this.colRemark8.VisibleIndex = 1;

            this.colDepTransfer.Caption = "T";
            this.colDepTransfer.ColumnEdit = this.repositoryItemCheckEdit2;
            this.colDepTransfer.FieldName = "TrgTransfer";
            this.colDepTransfer.Name = "colDepTransfer";
            this.colDepTransfer.Visible = true;
            this.colDepTransfer.Width = 20;

            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            this.repositoryItemCheckEdit2.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.repositoryItemCheckEdit2.ValueChecked = ((byte)(1));
            this.repositoryItemCheckEdit2.ValueGrayed = ((byte)(0));
            this.repositoryItemCheckEdit2.ValueUnchecked = ((byte)(0));
            this.repositoryItemCheckEdit2.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit2_CheckedChanged);
            this.repositoryItemCheckEdit2.CheckStateChanged += new System.EventHandler(this.repositoryItemCheckEdit1_CheckStateChanged);

            // 
            // repositoryItemLookUpEdit13
            // 
            this.repositoryItemLookUpEdit13.AutoHeight = false;
            this.repositoryItemLookUpEdit13.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit13.DisplayMember = "Code";
            this.repositoryItemLookUpEdit13.Name = "repositoryItemLookUpEdit13";
            this.repositoryItemLookUpEdit13.ValueMember = "RecId";

            // 
            // repositoryItemDateEdit13
            // 
            this.repositoryItemDateEdit13.AutoHeight = false;
            this.repositoryItemDateEdit13.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit13.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemDateEdit13.DisplayFormat.FormatString = "G";
            this.repositoryItemDateEdit13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit13.EditFormat.FormatString = "G";
            this.repositoryItemDateEdit13.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit13.Mask.EditMask = "G";
            this.repositoryItemDateEdit13.Name = "repositoryItemDateEdit13";
            // 
            // repositoryItemLookUpEdit2
            // 
            this.repositoryItemLookUpEdit2.AutoHeight = false;
            this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RegionCode", "Kod"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RegionName", "Ad")});
            this.repositoryItemLookUpEdit2.DataSource = this.RegionSource;
            this.repositoryItemLookUpEdit2.DisplayMember = "RegionCode";
            this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            this.repositoryItemLookUpEdit2.NullText = "";
            this.repositoryItemLookUpEdit2.ValueMember = "RecId";
            // 
            // lookUpEdit3
            // 
            this.lookUpEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "Quata", true));
            this.lookUpEdit3.Location = new System.Drawing.Point(768, 128);
            this.lookUpEdit3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lookUpEdit3.MenuManager = this.barManager1;
            this.lookUpEdit3.Name = "lookUpEdit3";
            this.lookUpEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit3.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Açıklama", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.lookUpEdit3.Properties.DataSource = this.KontenjanSource;
            this.lookUpEdit3.Properties.DisplayMember = "Remark";
            this.lookUpEdit3.Properties.NullText = "";
            this.lookUpEdit3.Properties.ValueMember = "RecId";
            this.lookUpEdit3.Size = new System.Drawing.Size(122, 22);
            this.lookUpEdit3.StyleController = this.layoutControl1;
            this.lookUpEdit3.TabIndex = 11;
            // 
            // KontenjanSource
            // 
            this.KontenjanSource.DataSource = typeof(BelteTix.Data.ContractRemarkId);
            // 
            // spbaby
            // 
            this.spbaby.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "Baby", true));
            this.spbaby.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spbaby.Location = new System.Drawing.Point(215, 246);
            this.spbaby.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.spbaby.MenuManager = this.barManager1;
            this.spbaby.Name = "spbaby";
            this.spbaby.Properties.Mask.EditMask = "n0";
            this.spbaby.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.spbaby.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spbaby.Size = new System.Drawing.Size(46, 22);
            this.spbaby.StyleController = this.layoutControl1;
            this.spbaby.TabIndex = 9;
            this.spbaby.EditValueChanged += new System.EventHandler(this.spbaby_EditValueChanged);
            // 
            // spChild
            // 
            this.spChild.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "Child", true));
            this.spChild.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spChild.Location = new System.Drawing.Point(131, 246);
            this.spChild.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.spChild.MenuManager = this.barManager1;
            this.spChild.Name = "spChild";
            this.spChild.Properties.Mask.EditMask = "n0";
            this.spChild.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.spChild.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spChild.Size = new System.Drawing.Size(80, 22);
            this.spChild.StyleController = this.layoutControl1;
            this.spChild.TabIndex = 8;
            this.spChild.EditValueChanged += new System.EventHandler(this.spChild_EditValueChanged);
            // 
            // spAdult
            // 
            this.spAdult.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "Adult", true));
            this.spAdult.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spAdult.Location = new System.Drawing.Point(27, 246);
            this.spAdult.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.spAdult.MenuManager = this.barManager1;
            this.spAdult.Name = "spAdult";
            this.spAdult.Properties.Mask.EditMask = "n0";
            this.spAdult.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.spAdult.Properties.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.spAdult.Size = new System.Drawing.Size(100, 22);
            this.spAdult.StyleController = this.layoutControl1;
            this.spAdult.TabIndex = 7;
            this.spAdult.EditValueChanged += new System.EventHandler(this.spAdult_EditValueChanged);
            // 
            // srcBoard
            // 
            this.srcBoard.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "BoardId", true));
            this.srcBoard.EditValue = 0;
            this.srcBoard.Location = new System.Drawing.Point(124, 105);
            this.srcBoard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.srcBoard.MenuManager = this.barManager1;
            this.srcBoard.Name = "srcBoard";
            this.srcBoard.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.srcBoard.Properties.DataSource = this.ContractBoardSource;
            this.srcBoard.Properties.DisplayMember = "BoardCode";
            this.srcBoard.Properties.NullText = "";
            this.srcBoard.Properties.ValueMember = "BoardId";
            this.srcBoard.Properties.View = this.gridView7;
            this.srcBoard.Size = new System.Drawing.Size(92, 22);
            this.srcBoard.StyleController = this.layoutControl1;
            this.srcBoard.TabIndex = 4;
            this.srcBoard.Leave += new System.EventHandler(this.srcBoard_Leave);
            // 
            // ContractBoardSource
            // 
            this.ContractBoardSource.DataSource = typeof(BelteTix.Data.ContractRemarkId);
            // 
            // gridView7
            // 
            this.gridView7.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colBoardCode,
            this.colRemark10});
            this.gridView7.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView7.Name = "gridView7";
            this.gridView7.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView7.OptionsView.ShowGroupPanel = false;
            // 
            // colBoardCode
            // 
            this.colBoardCode.Caption = "Code";
            this.colBoardCode.FieldName = "BoardCode";
            this.colBoardCode.Name = "colBoardCode";
            this.colBoardCode.Visible = true;
            this.colBoardCode.VisibleIndex = 0;
            // 
            // colRemark10
            // 
            this.colRemark10.Caption = "Kontrat";
            this.colRemark10.FieldName = "Remark";
            this.colRemark10.Name = "colRemark10";
            this.colRemark10.Visible = true;
            this.colRemark10.VisibleIndex = 1;
            // 
            // dtStyEnd
            // 
            this.dtStyEnd.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "CheckOutDate", true));
            this.dtStyEnd.EditValue = null;
            this.dtStyEnd.Location = new System.Drawing.Point(283, 79);
            this.dtStyEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtStyEnd.MenuManager = this.barManager1;
            this.dtStyEnd.Name = "dtStyEnd";
            this.dtStyEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtStyEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtStyEnd.Properties.Mask.EditMask = "g";
            this.dtStyEnd.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this.dtStyEnd.Properties.MaxValue = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.dtStyEnd.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtStyEnd.Size = new System.Drawing.Size(105, 22);
            this.dtStyEnd.StyleController = this.layoutControl1;
            this.dtStyEnd.TabIndex = 3;
            this.dtStyEnd.EditValueChanged += new System.EventHandler(this.dtStyEnd_EditValueChanged);
            this.dtStyEnd.Leave += new System.EventHandler(this.dtStyEnd_Leave);
            // 
            // spDay
            // 
            this.spDay.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spDay.Location = new System.Drawing.Point(220, 79);
            this.spDay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.spDay.MenuManager = this.barManager1;
            this.spDay.Name = "spDay";
            this.spDay.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spDay.Properties.Mask.EditMask = "n0";
            this.spDay.Properties.NullText = "0";
            this.spDay.Size = new System.Drawing.Size(59, 22);
            this.spDay.StyleController = this.layoutControl1;
            this.spDay.TabIndex = 2;
            this.spDay.EditValueChanged += new System.EventHandler(this.txtDay_EditValueChanged);
            // 
            // dtStyBeg
            // 
            this.dtStyBeg.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "CheckinDate", true));
            this.dtStyBeg.EditValue = null;
            this.dtStyBeg.Location = new System.Drawing.Point(124, 79);
            this.dtStyBeg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtStyBeg.MenuManager = this.barManager1;
            this.dtStyBeg.Name = "dtStyBeg";
            this.dtStyBeg.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtStyBeg.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtStyBeg.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this.dtStyBeg.Properties.MaxValue = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.dtStyBeg.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtStyBeg.Size = new System.Drawing.Size(92, 22);
            this.dtStyBeg.StyleController = this.layoutControl1;
            this.dtStyBeg.TabIndex = 1;
            this.dtStyBeg.EditValueChanged += new System.EventHandler(this.dtStyBeg_EditValueChanged);
            this.dtStyBeg.Leave += new System.EventHandler(this.dtStyBeg_Leave);
            // 
            // hotelSearchLookUpEdit
            // 
            this.hotelSearchLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "HotelId", true));
            this.hotelSearchLookUpEdit.EditValue = 0;
            this.hotelSearchLookUpEdit.Location = new System.Drawing.Point(124, 53);
            this.hotelSearchLookUpEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.hotelSearchLookUpEdit.MenuManager = this.barManager1;
            this.hotelSearchLookUpEdit.Name = "hotelSearchLookUpEdit";
            this.hotelSearchLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.hotelSearchLookUpEdit.Properties.DataSource = this.hotelBindingSource;
            this.hotelSearchLookUpEdit.Properties.DisplayMember = "HotelName";
            this.hotelSearchLookUpEdit.Properties.NullText = "";
            this.hotelSearchLookUpEdit.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            this.hotelSearchLookUpEdit.Properties.ValueMember = "RecId";
            this.hotelSearchLookUpEdit.Properties.View = this.gridView3;
            this.hotelSearchLookUpEdit.Size = new System.Drawing.Size(264, 22);
            this.hotelSearchLookUpEdit.StyleController = this.layoutControl1;
            this.hotelSearchLookUpEdit.TabIndex = 0;
            this.hotelSearchLookUpEdit.EditValueChanged += new System.EventHandler(this.hotelSearchLookUpEdit_EditValueChanged);
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colHotelCode,
            this.colHotelName});
            this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // colHotelCode
            // 
            this.colHotelCode.FieldName = "HotelCode";
            this.colHotelCode.Name = "colHotelCode";
            this.colHotelCode.Visible = true;
            this.colHotelCode.VisibleIndex = 0;
            // 
            // colHotelName
            // 
            this.colHotelName.FieldName = "HotelName";
            this.colHotelName.Name = "colHotelName";
            this.colHotelName.Visible = true;
            this.colHotelName.VisibleIndex = 1;
            // 
            // mRoom
            // 
            this.mRoom.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "AccommodationType", true));
            this.mRoom.Location = new System.Drawing.Point(285, 131);
            this.mRoom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.mRoom.MenuManager = this.barManager1;
            this.mRoom.Name = "mRoom";
            this.mRoom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mRoom.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Ad")});
            this.mRoom.Properties.DataSource = this.adultTypeBindingSource;
            this.mRoom.Properties.DisplayMember = "Remark";
            this.mRoom.Properties.NullText = "";
            this.mRoom.Properties.ValueMember = "Adults";
            this.mRoom.Size = new System.Drawing.Size(103, 22);
            this.mRoom.StyleController = this.layoutControl1;
            this.mRoom.TabIndex = 6;
            this.mRoom.EditValueChanged += new System.EventHandler(this.lookUpEdit1_EditValueChanged);
            this.mRoom.Leave += new System.EventHandler(this.lookUpEdit1_Leave);
            // 
            // lkpRoom
            // 
            this.lkpRoom.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "RoomTypeId", true));
            this.lkpRoom.Location = new System.Drawing.Point(124, 131);
            this.lkpRoom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lkpRoom.MenuManager = this.barManager1;
            this.lkpRoom.Name = "lkpRoom";
            this.lkpRoom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpRoom.Properties.DataSource = this.HotelRoomTypeSource;
            this.lkpRoom.Properties.DisplayMember = "Remark";
            this.lkpRoom.Properties.NullText = "";
            this.lkpRoom.Properties.ValueMember = "RecId";
            this.lkpRoom.Properties.View = this.gridView4;
            this.lkpRoom.Size = new System.Drawing.Size(92, 22);
            this.lkpRoom.StyleController = this.layoutControl1;
            this.lkpRoom.TabIndex = 5;
            this.lkpRoom.EditValueChanged += new System.EventHandler(this.lookUpEdit2_EditValueChanged);
            // 
            // HotelRoomTypeSource
            // 
            this.HotelRoomTypeSource.DataSource = typeof(BelteTix.Data.ContractRemarkId);
            // 
            // gridView4
            // 
            this.gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRemark3});
            this.gridView4.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            // 
            // colRemark3
            // 
            this.colRemark3.Caption = "Kod";
            this.colRemark3.FieldName = "Remark";
            this.colRemark3.Name = "colRemark3";
            this.colRemark3.Visible = true;
            this.colRemark3.VisibleIndex = 0;
            // 
            // searchLookUpEdit6
            // 
            this.searchLookUpEdit6.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "InsuranceId", true));
            this.searchLookUpEdit6.EditValue = "";
            this.searchLookUpEdit6.Location = new System.Drawing.Point(124, 79);
            this.searchLookUpEdit6.MenuManager = this.barManager1;
            this.searchLookUpEdit6.Name = "searchLookUpEdit6";
            this.searchLookUpEdit6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit6.Properties.DataSource = this.flightInsuranceBindingSource;
            this.searchLookUpEdit6.Properties.DisplayMember = "Code";
            this.searchLookUpEdit6.Properties.NullText = "";
            this.searchLookUpEdit6.Properties.ValueMember = "RecId";
            this.searchLookUpEdit6.Properties.View = this.searchLookUpEdit6View;
            this.searchLookUpEdit6.Size = new System.Drawing.Size(320, 22);
            this.searchLookUpEdit6.StyleController = this.layoutControl1;
            this.searchLookUpEdit6.TabIndex = 191;
            // 
            // flightInsuranceBindingSource
            // 
            this.flightInsuranceBindingSource.DataSource = typeof(BelteTix.Data.FlightInsurance);
            // 
            // searchLookUpEdit6View
            // 
            this.searchLookUpEdit6View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCode1,
            this.colName1});
            this.searchLookUpEdit6View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit6View.Name = "searchLookUpEdit6View";
            this.searchLookUpEdit6View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit6View.OptionsView.ShowGroupPanel = false;
            // 
            // colCode1
            // 
            this.colCode1.FieldName = "Code";
            this.colCode1.Name = "colCode1";
            this.colCode1.Visible = true;
            this.colCode1.VisibleIndex = 0;
            // 
            // colName1
            // 
            this.colName1.FieldName = "Name";
            this.colName1.Name = "colName1";
            this.colName1.Visible = true;
            this.colName1.VisibleIndex = 1;
            // 
            // searchLookUpEdit5
            // 
            this.searchLookUpEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "DepartureId", true));
            this.searchLookUpEdit5.EditValue = "";
            this.searchLookUpEdit5.Location = new System.Drawing.Point(124, 53);
            this.searchLookUpEdit5.MenuManager = this.barManager1;
            this.searchLookUpEdit5.Name = "searchLookUpEdit5";
            this.searchLookUpEdit5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit5.Properties.DataSource = this.countryBindingSource;
            this.searchLookUpEdit5.Properties.DisplayMember = "CountryCode";
            this.searchLookUpEdit5.Properties.NullText = "";
            this.searchLookUpEdit5.Properties.ValueMember = "RecId";
            this.searchLookUpEdit5.Properties.View = this.searchLookUpEdit5View;
            this.searchLookUpEdit5.Size = new System.Drawing.Size(320, 22);
            this.searchLookUpEdit5.StyleController = this.layoutControl1;
            this.searchLookUpEdit5.TabIndex = 190;
            // 
            // countryBindingSource
            // 
            this.countryBindingSource.DataSource = typeof(BelteTix.Data.Country);
            // 
            // searchLookUpEdit5View
            // 
            this.searchLookUpEdit5View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCountryCode,
            this.colCountryName});
            this.searchLookUpEdit5View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit5View.Name = "searchLookUpEdit5View";
            this.searchLookUpEdit5View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit5View.OptionsView.ShowGroupPanel = false;
            // 
            // colCountryCode
            // 
            this.colCountryCode.FieldName = "CountryCode";
            this.colCountryCode.Name = "colCountryCode";
            this.colCountryCode.Visible = true;
            this.colCountryCode.VisibleIndex = 0;
            // 
            // colCountryName
            // 
            this.colCountryName.FieldName = "CountryName";
            this.colCountryName.Name = "colCountryName";
            this.colCountryName.Visible = true;
            this.colCountryName.VisibleIndex = 1;
            // 
            // dateEdit3
            // 
            this.dateEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "CheckOutDate", true));
            this.dateEdit3.EditValue = null;
            this.dateEdit3.Location = new System.Drawing.Point(349, 105);
            this.dateEdit3.MenuManager = this.barManager1;
            this.dateEdit3.Name = "dateEdit3";
            this.dateEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit3.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit3.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this.dateEdit3.Size = new System.Drawing.Size(95, 22);
            this.dateEdit3.StyleController = this.layoutControl1;
            this.dateEdit3.TabIndex = 189;
            // 
            // dateEdit2
            // 
            this.dateEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "CheckinDate", true));
            this.dateEdit2.EditValue = null;
            this.dateEdit2.Location = new System.Drawing.Point(124, 105);
            this.dateEdit2.MenuManager = this.barManager1;
            this.dateEdit2.Name = "dateEdit2";
            this.dateEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this.dateEdit2.Size = new System.Drawing.Size(124, 22);
            this.dateEdit2.StyleController = this.layoutControl1;
            this.dateEdit2.TabIndex = 188;
            // 
            // dateEdit4
            // 
            this.dateEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "CheckinDate", true));
            this.dateEdit4.EditValue = null;
            this.dateEdit4.Location = new System.Drawing.Point(124, 105);
            this.dateEdit4.MenuManager = this.barManager1;
            this.dateEdit4.Name = "dateEdit4";
            this.dateEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit4.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit4.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this.dateEdit4.Size = new System.Drawing.Size(475, 22);
            this.dateEdit4.StyleController = this.layoutControl1;
            this.dateEdit4.TabIndex = 195;
            // 
            // searchLookUpEdit9
            // 
            this.searchLookUpEdit9.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "TransferTypeId", true));
            this.searchLookUpEdit9.Location = new System.Drawing.Point(124, 79);
            this.searchLookUpEdit9.MenuManager = this.barManager1;
            this.searchLookUpEdit9.Name = "searchLookUpEdit9";
            this.searchLookUpEdit9.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit9.Properties.DataSource = this.ServiceSource;
            this.searchLookUpEdit9.Properties.DisplayMember = "Code";
            this.searchLookUpEdit9.Properties.NullText = "";
            this.searchLookUpEdit9.Properties.ValueMember = "RecId";
            this.searchLookUpEdit9.Properties.View = this.searchLookUpEdit9View;
            this.searchLookUpEdit9.Size = new System.Drawing.Size(475, 22);
            this.searchLookUpEdit9.StyleController = this.layoutControl1;
            this.searchLookUpEdit9.TabIndex = 194;
            // 
            // searchLookUpEdit9View
            // 
            this.searchLookUpEdit9View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCode2,
            this.colRemark});
            this.searchLookUpEdit9View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit9View.Name = "searchLookUpEdit9View";
            this.searchLookUpEdit9View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit9View.OptionsView.ShowGroupPanel = false;
            // 
            // colCode2
            // 
            this.colCode2.FieldName = "Code";
            this.colCode2.Name = "colCode2";
            this.colCode2.Visible = true;
            this.colCode2.VisibleIndex = 0;
            // 
            // colRemark
            // 
            this.colRemark.FieldName = "Remark";
            this.colRemark.Name = "colRemark";
            this.colRemark.Visible = true;
            this.colRemark.VisibleIndex = 1;
            // 
            // searchLookUpEdit8
            // 
            this.searchLookUpEdit8.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "DepartureId", true));
            this.searchLookUpEdit8.Location = new System.Drawing.Point(412, 53);
            this.searchLookUpEdit8.MenuManager = this.barManager1;
            this.searchLookUpEdit8.Name = "searchLookUpEdit8";
            this.searchLookUpEdit8.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit8.Properties.DataSource = this.RegionSource;
            this.searchLookUpEdit8.Properties.DisplayMember = "RegionCode";
            this.searchLookUpEdit8.Properties.NullText = "";
            this.searchLookUpEdit8.Properties.ValueMember = "RecId";
            this.searchLookUpEdit8.Properties.View = this.searchLookUpEdit8View;
            this.searchLookUpEdit8.Size = new System.Drawing.Size(187, 22);
            this.searchLookUpEdit8.StyleController = this.layoutControl1;
            this.searchLookUpEdit8.TabIndex = 193;
            // 
            // searchLookUpEdit8View
            // 
            this.searchLookUpEdit8View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRegionCode3,
            this.colRegionName3});
            this.searchLookUpEdit8View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit8View.Name = "searchLookUpEdit8View";
            this.searchLookUpEdit8View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit8View.OptionsView.ShowGroupPanel = false;
            // 
            // colRegionCode3
            // 
            this.colRegionCode3.FieldName = "RegionCode";
            this.colRegionCode3.Name = "colRegionCode3";
            this.colRegionCode3.Visible = true;
            this.colRegionCode3.VisibleIndex = 0;
            // 
            // colRegionName3
            // 
            this.colRegionName3.FieldName = "RegionName";
            this.colRegionName3.Name = "colRegionName3";
            this.colRegionName3.Visible = true;
            this.colRegionName3.VisibleIndex = 1;
            // 
            // searchLookUpEdit7
            // 
            this.searchLookUpEdit7.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "ArrivalId", true));
            this.searchLookUpEdit7.Location = new System.Drawing.Point(124, 53);
            this.searchLookUpEdit7.MenuManager = this.barManager1;
            this.searchLookUpEdit7.Name = "searchLookUpEdit7";
            this.searchLookUpEdit7.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit7.Properties.DataSource = this.RegionSource;
            this.searchLookUpEdit7.Properties.DisplayMember = "RegionCode";
            this.searchLookUpEdit7.Properties.NullText = "";
            this.searchLookUpEdit7.Properties.ValueMember = "RecId";
            this.searchLookUpEdit7.Properties.View = this.searchLookUpEdit7View;
            this.searchLookUpEdit7.Size = new System.Drawing.Size(187, 22);
            this.searchLookUpEdit7.StyleController = this.layoutControl1;
            this.searchLookUpEdit7.TabIndex = 192;
            // 
            // searchLookUpEdit7View
            // 
            this.searchLookUpEdit7View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRegionCode2,
            this.colRegionName2});
            this.searchLookUpEdit7View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit7View.Name = "searchLookUpEdit7View";
            this.searchLookUpEdit7View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit7View.OptionsView.ShowGroupPanel = false;
            // 
            // colRegionCode2
            // 
            this.colRegionCode2.FieldName = "RegionCode";
            this.colRegionCode2.Name = "colRegionCode2";
            this.colRegionCode2.Visible = true;
            this.colRegionCode2.VisibleIndex = 0;
            // 
            // colRegionName2
            // 
            this.colRegionName2.FieldName = "RegionName";
            this.colRegionName2.Name = "colRegionName2";
            this.colRegionName2.Visible = true;
            this.colRegionName2.VisibleIndex = 1;
            // 
            // searchLookUpEdit4
            // 
            this.searchLookUpEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "MainClassId", true));
            this.searchLookUpEdit4.Location = new System.Drawing.Point(124, 131);
            this.searchLookUpEdit4.MenuManager = this.barManager1;
            this.searchLookUpEdit4.Name = "searchLookUpEdit4";
            this.searchLookUpEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit4.Properties.DataSource = this.mainClassBindingSource;
            this.searchLookUpEdit4.Properties.DisplayMember = "Code";
            this.searchLookUpEdit4.Properties.NullText = "";
            this.searchLookUpEdit4.Properties.ValueMember = "RecId";
            this.searchLookUpEdit4.Properties.View = this.searchLookUpEdit4View;
            this.searchLookUpEdit4.Size = new System.Drawing.Size(191, 22);
            this.searchLookUpEdit4.StyleController = this.layoutControl1;
            this.searchLookUpEdit4.TabIndex = 187;
            // 
            // mainClassBindingSource
            // 
            this.mainClassBindingSource.DataSource = typeof(BelteTix.Data.MainClass);
            // 
            // searchLookUpEdit4View
            // 
            this.searchLookUpEdit4View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCode,
            this.colName});
            this.searchLookUpEdit4View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit4View.Name = "searchLookUpEdit4View";
            this.searchLookUpEdit4View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit4View.OptionsView.ShowGroupPanel = false;
            // 
            // colCode
            // 
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            this.colCode.Visible = true;
            this.colCode.VisibleIndex = 0;
            // 
            // colName
            // 
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            // 
            // searchLookUpEdit3
            // 
            this.searchLookUpEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ReservationBindingSource, "FlightId", true));
            this.searchLookUpEdit3.Location = new System.Drawing.Point(124, 105);
            this.searchLookUpEdit3.MenuManager = this.barManager1;
            this.searchLookUpEdit3.Name = "searchLookUpEdit3";
            this.searchLookUpEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit3.Properties.DataSource = this.FlightSource;
            this.searchLookUpEdit3.Properties.DisplayMember = "FlightCode";
            this.searchLookUpEdit3.Properties.NullText = "";
            this.searchLookUpEdit3.Properties.ValueMember = "RecId";
            this.searchLookUpEdit3.Properties.View = this.searchLookUpEdit3View;
            this.searchLookUpEdit3.Size = new System.Drawing.Size(191, 22);
            this.searchLookUpEdit3.StyleController = this.layoutControl1;
            this.searchLookUpEdit3.TabIndex = 186;
            // 
            // FlightSource
            // 
            this.FlightSource.DataSource = typeof(BelteTix.Data.Flight);
            // 
            // searchLookUpEdit3View
            // 
            this.searchLookUpEdit3View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFlightCode2,
            this.colBeginDate,
            this.colEndDate});
            this.searchLookUpEdit3View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit3View.Name = "searchLookUpEdit3View";
            this.searchLookUpEdit3View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit3View.OptionsView.ShowGroupPanel = false;
            // 
            // colFlightCode2
            // 
            this.colFlightCode2.FieldName = "FlightCode";
            this.colFlightCode2.Name = "colFlightCode2";
            this.colFlightCode2.Visible = true;
            this.colFlightCode2.VisibleIndex = 0;
            // 
            // colBeginDate
            // 
            this.colBeginDate.FieldName = "BeginDate";
            this.colBeginDate.Name = "colBeginDate";
            this.colBeginDate.Visible = true;
            this.colBeginDate.VisibleIndex = 1;
            // 
            // colEndDate
            // 
            this.colEndDate.FieldName = "EndDate";
            this.colEndDate.Name = "colEndDate";
            this.colEndDate.Visible = true;
            this.colEndDate.VisibleIndex = 2;
        }
    }
}
