namespace BelteTix.Reports
{
    partial class _002_TourGeneralReport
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
            components = new System.ComponentModel.Container();
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary3 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary4 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary5 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary6 = new DevExpress.XtraReports.UI.XRSummary();
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell15 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell32 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell16 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell19 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell17 = new DevExpress.XtraReports.UI.XRTableCell();
            this.Title = new DevExpress.XtraReports.UI.XRControlStyle();
            FieldCaption = new DevExpress.XtraReports.UI.XRControlStyle();
            PageInfo = new DevExpress.XtraReports.UI.XRControlStyle();
            DataField = new DevExpress.XtraReports.UI.XRControlStyle();
            pageHeaderBand1 = new DevExpress.XtraReports.UI.PageHeaderBand();
            xrTable3 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell20 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell24 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell23 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell25 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell21 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell28 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell26 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell27 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell22 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell31 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell29 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell30 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            reportHeaderBand1 = new DevExpress.XtraReports.UI.ReportHeaderBand();
            xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            CalcAdult = new DevExpress.XtraReports.UI.CalculatedField();
            bindingSource1 = new System.Windows.Forms.BindingSource(components);
            CalcChild = new DevExpress.XtraReports.UI.CalculatedField();
            CalcBaby = new DevExpress.XtraReports.UI.CalculatedField();
            FreeSpace = new DevExpress.XtraReports.UI.CalculatedField();
            PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            xrPageInfo2 = new DevExpress.XtraReports.UI.XRPageInfo();
            ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            xrPanel1 = new DevExpress.XtraReports.UI.XRPanel();
            xrTable13 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow15 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell68 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell70 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell71 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell72 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell73 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTable15 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow17 = new DevExpress.XtraReports.UI.XRTableRow();
            KEMYT = new DevExpress.XtraReports.UI.XRTableCell();
            KEMCT = new DevExpress.XtraReports.UI.XRTableCell();
            KEMBT = new DevExpress.XtraReports.UI.XRTableCell();
            KEMTT = new DevExpress.XtraReports.UI.XRTableCell();
            ALYYT = new DevExpress.XtraReports.UI.XRTableCell();
            ALYCT = new DevExpress.XtraReports.UI.XRTableCell();
            ALYBT = new DevExpress.XtraReports.UI.XRTableCell();
            ALYTT = new DevExpress.XtraReports.UI.XRTableCell();
            SIDYT = new DevExpress.XtraReports.UI.XRTableCell();
            SIDCT = new DevExpress.XtraReports.UI.XRTableCell();
            SIDBT = new DevExpress.XtraReports.UI.XRTableCell();
            SIDTT = new DevExpress.XtraReports.UI.XRTableCell();
            BELYT = new DevExpress.XtraReports.UI.XRTableCell();
            BELCT = new DevExpress.XtraReports.UI.XRTableCell();
            BELBT = new DevExpress.XtraReports.UI.XRTableCell();
            BELTT = new DevExpress.XtraReports.UI.XRTableCell();
            KUNYT = new DevExpress.XtraReports.UI.XRTableCell();
            KUNCT = new DevExpress.XtraReports.UI.XRTableCell();
            KUNBT = new DevExpress.XtraReports.UI.XRTableCell();
            KUNTT = new DevExpress.XtraReports.UI.XRTableCell();
            xrTable14 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow16 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell74 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell75 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell76 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell77 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell78 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell79 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell80 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell81 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell82 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell83 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell84 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell85 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell86 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell87 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell88 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell89 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell90 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell91 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell92 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell93 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTable16 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow18 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell114 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTable12 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow14 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell69 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTable10 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow12 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell53 = new DevExpress.XtraReports.UI.XRTableCell();
            KEMER = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell54 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell55 = new DevExpress.XtraReports.UI.XRTableCell();
            ALANYA = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell57 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell52 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell58 = new DevExpress.XtraReports.UI.XRTableCell();
            SIDE = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell60 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell59 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell61 = new DevExpress.XtraReports.UI.XRTableCell();
            BELEK = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell64 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell62 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell63 = new DevExpress.XtraReports.UI.XRTableCell();
            KUNDU = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell66 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell65 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell67 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTable11 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow13 = new DevExpress.XtraReports.UI.XRTableRow();
            KemA = new DevExpress.XtraReports.UI.XRTableCell();
            KemC = new DevExpress.XtraReports.UI.XRTableCell();
            KemB = new DevExpress.XtraReports.UI.XRTableCell();
            KemT = new DevExpress.XtraReports.UI.XRTableCell();
            ALY = new DevExpress.XtraReports.UI.XRTableCell();
            ALC = new DevExpress.XtraReports.UI.XRTableCell();
            ALB = new DevExpress.XtraReports.UI.XRTableCell();
            ALT = new DevExpress.XtraReports.UI.XRTableCell();
            SIDY = new DevExpress.XtraReports.UI.XRTableCell();
            SIDC = new DevExpress.XtraReports.UI.XRTableCell();
            SIDB = new DevExpress.XtraReports.UI.XRTableCell();
            SIDT = new DevExpress.XtraReports.UI.XRTableCell();
            BELY = new DevExpress.XtraReports.UI.XRTableCell();
            BELC = new DevExpress.XtraReports.UI.XRTableCell();
            BELB = new DevExpress.XtraReports.UI.XRTableCell();
            BELT = new DevExpress.XtraReports.UI.XRTableCell();
            KUNY = new DevExpress.XtraReports.UI.XRTableCell();
            KUNC = new DevExpress.XtraReports.UI.XRTableCell();
            KUNB = new DevExpress.XtraReports.UI.XRTableCell();
            KUNT = new DevExpress.XtraReports.UI.XRTableCell();
            xrTable9 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow11 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell48 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell49 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell50 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell51 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell56 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTable4 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell35 = new DevExpress.XtraReports.UI.XRTableCell();
            yetxrTableCell37 = new DevExpress.XtraReports.UI.XRTableCell();
            cocxrTableCell36 = new DevExpress.XtraReports.UI.XRTableCell();
            bebxrTableCell38 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTable7 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow9 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell43 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell44 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell45 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell46 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTable5 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow7 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell39 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell40 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell41 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell42 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTable6 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow8 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell18 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell33 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell34 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell13 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell12 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell14 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell11 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell10 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell9 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            xrTable8 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow10 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell47 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell36 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell37 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell38 = new DevExpress.XtraReports.UI.XRTableCell();
            xrLabel48 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel49 = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(xrTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTable2 });
            Detail.HeightF = 19.79167F;
            Detail.Name = "Detail";
            Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Detail.SortFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] { new DevExpress.XtraReports.UI.GroupField("OperationCode", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending) });
            Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTable2
            // 
            xrTable2.Font = new System.Drawing.Font("Tahoma", 8F);
            xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(453.5623F, 0F);
            xrTable2.Name = "xrTable2";
            xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow4 });
            xrTable2.SizeF = new System.Drawing.SizeF(313.4377F, 19.79167F);
            xrTable2.StylePriority.UseFont = false;
            xrTable2.StylePriority.UseTextAlignment = false;
            xrTable2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // xrTableRow4
            // 
            xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell15, xrTableCell32, xrTableCell16, xrTableCell19, xrTableCell17 });
            xrTableRow4.Name = "xrTableRow4";
            xrTableRow4.Weight = 1D;
            // 
            // xrTableCell15
            // 
            xrTableCell15.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "OperationCode") });
            xrTableCell15.Font = new System.Drawing.Font("Tahoma", 7F);
            xrTableCell15.Name = "xrTableCell15";
            xrTableCell15.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
            xrTableCell15.StylePriority.UseFont = false;
            xrTableCell15.Text = "xrTableCell15";
            xrTableCell15.Weight = 0.49650312171650246D;
            // 
            // xrTableCell32
            // 
            xrTableCell32.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "TAdult") });
            xrTableCell32.Font = new System.Drawing.Font("Tahoma", 7F);
            xrTableCell32.Name = "xrTableCell32";
            xrTableCell32.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
            xrTableCell32.StylePriority.UseFont = false;
            xrTableCell32.Text = "xrTableCell32";
            xrTableCell32.Weight = 0.15919812973176242D;
            // 
            // xrTableCell16
            // 
            xrTableCell16.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "TChild") });
            xrTableCell16.Font = new System.Drawing.Font("Tahoma", 7F);
            xrTableCell16.Name = "xrTableCell16";
            xrTableCell16.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
            xrTableCell16.StylePriority.UseFont = false;
            xrTableCell16.Text = "xrTableCell16";
            xrTableCell16.Weight = 0.17979437601606618D;
            // 
            // xrTableCell19
            // 
            xrTableCell19.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "TBaby") });
            xrTableCell19.Font = new System.Drawing.Font("Tahoma", 7F);
            xrTableCell19.Name = "xrTableCell19";
            xrTableCell19.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
            xrTableCell19.StylePriority.UseFont = false;
            xrTableCell19.Text = "xrTableCell19";
            xrTableCell19.Weight = 0.16542439655528954D;
            // 
            // xrTableCell17
            // 
            xrTableCell17.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "GuideName") });
            xrTableCell17.Font = new System.Drawing.Font("Tahoma", 7F);
            xrTableCell17.Name = "xrTableCell17";
            xrTableCell17.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
            xrTableCell17.StylePriority.UseFont = false;
            xrTableCell17.Text = "xrTableCell17";
            xrTableCell17.Weight = 0.7732556852096625D;
            // 
            // Title
            // 
            this.Title.BackColor = System.Drawing.Color.White;
            this.Title.BorderColor = System.Drawing.SystemColors.ControlText;
            this.Title.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.Title.BorderWidth = 1F;
            this.Title.Font = new System.Drawing.Font("Times New Roman", 24F);
            this.Title.ForeColor = System.Drawing.Color.Black;
            this.Title.Name = "Title";
            // 
            // FieldCaption
            // 
            FieldCaption.BackColor = System.Drawing.Color.White;
            FieldCaption.BorderColor = System.Drawing.SystemColors.ControlText;
            FieldCaption.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            FieldCaption.BorderWidth = 1F;
            FieldCaption.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold);
            FieldCaption.ForeColor = System.Drawing.Color.Black;
            FieldCaption.Name = "FieldCaption";
            // 
            // PageInfo
            // 
            PageInfo.BackColor = System.Drawing.Color.White;
            PageInfo.BorderColor = System.Drawing.SystemColors.ControlText;
            PageInfo.Borders = DevExpress.XtraPrinting.BorderSide.None;
            PageInfo.BorderWidth = 1F;
            PageInfo.Font = new System.Drawing.Font("Times New Roman", 8F);
            PageInfo.ForeColor = System.Drawing.Color.Black;
            PageInfo.Name = "PageInfo";
            // 
            // DataField
            // 
            DataField.BackColor = System.Drawing.Color.White;
            DataField.BorderColor = System.Drawing.SystemColors.ControlText;
            DataField.Borders = DevExpress.XtraPrinting.BorderSide.None;
            DataField.BorderWidth = 1F;
            DataField.Font = new System.Drawing.Font("Times New Roman", 8F);
            DataField.ForeColor = System.Drawing.SystemColors.ControlText;
            DataField.Name = "DataField";
            DataField.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // pageHeaderBand1
            // 
            pageHeaderBand1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTable3 });
            pageHeaderBand1.HeightF = 42F;
            pageHeaderBand1.Name = "pageHeaderBand1";
            // 
            // xrTable3
            // 
            xrTable3.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTable3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 24.29167F);
            xrTable3.Name = "xrTable3";
            xrTable3.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow5 });
            xrTable3.SizeF = new System.Drawing.SizeF(767F, 17.70833F);
            xrTable3.StylePriority.UseBorders = false;
            xrTable3.StylePriority.UseFont = false;
            xrTable3.StylePriority.UseTextAlignment = false;
            xrTable3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // xrTableRow5
            // 
            xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell20, xrTableCell24, xrTableCell23, xrTableCell25, xrTableCell21, xrTableCell28, xrTableCell26, xrTableCell27, xrTableCell22, xrTableCell31, xrTableCell29, xrTableCell30 });
            xrTableRow5.Name = "xrTableRow5";
            xrTableRow5.Weight = 1D;
            // 
            // xrTableCell20
            // 
            xrTableCell20.Name = "xrTableCell20";
            xrTableCell20.Text = "Tur Kodu";
            xrTableCell20.Weight = 0.18130902500463253D;
            // 
            // xrTableCell24
            // 
            xrTableCell24.Name = "xrTableCell24";
            xrTableCell24.Text = "Tur Adı";
            xrTableCell24.Weight = 0.45703339712874086D;
            // 
            // xrTableCell23
            // 
            xrTableCell23.Name = "xrTableCell23";
            xrTableCell23.Text = "Tarih";
            xrTableCell23.Weight = 0.1699668650901966D;
            // 
            // xrTableCell25
            // 
            xrTableCell25.Name = "xrTableCell25";
            xrTableCell25.Text = "Bölge";
            xrTableCell25.Weight = 0.21183739306037916D;
            // 
            // xrTableCell21
            // 
            xrTableCell21.Name = "xrTableCell21";
            xrTableCell21.Text = "Yet";
            xrTableCell21.Weight = 0.10099350818766954D;
            // 
            // xrTableCell28
            // 
            xrTableCell28.Name = "xrTableCell28";
            xrTableCell28.Text = "Çoc";
            xrTableCell28.Weight = 0.10028344124294497D;
            // 
            // xrTableCell26
            // 
            xrTableCell26.Name = "xrTableCell26";
            xrTableCell26.Text = "Beb";
            xrTableCell26.Weight = 0.07694169042426414D;
            // 
            // xrTableCell27
            // 
            xrTableCell27.Name = "xrTableCell27";
            xrTableCell27.Text = "Op.Kodu";
            xrTableCell27.Weight = 0.25109428964106206D;
            // 
            // xrTableCell22
            // 
            xrTableCell22.Name = "xrTableCell22";
            xrTableCell22.Text = "Yet";
            xrTableCell22.Weight = 0.08051032374616161D;
            // 
            // xrTableCell31
            // 
            xrTableCell31.Name = "xrTableCell31";
            xrTableCell31.Text = "Çoc";
            xrTableCell31.Weight = 0.09092653985556665D;
            // 
            // xrTableCell29
            // 
            xrTableCell29.Name = "xrTableCell29";
            xrTableCell29.Text = "Beb";
            xrTableCell29.Weight = 0.08365927869420939D;
            // 
            // xrTableCell30
            // 
            xrTableCell30.Name = "xrTableCell30";
            xrTableCell30.Text = "Rehber";
            xrTableCell30.Weight = 0.3910549349470733D;
            // 
            // xrTableRow1
            // 
            xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell1, xrTableCell2, xrTableCell3 });
            xrTableRow1.Name = "xrTableRow1";
            xrTableRow1.Weight = 1D;
            // 
            // xrTableCell1
            // 
            xrTableCell1.Name = "xrTableCell1";
            xrTableCell1.Text = "xrTableCell1";
            xrTableCell1.Weight = 1D;
            // 
            // xrTableCell2
            // 
            xrTableCell2.Name = "xrTableCell2";
            xrTableCell2.Text = "xrTableCell2";
            xrTableCell2.Weight = 1D;
            // 
            // xrTableCell3
            // 
            xrTableCell3.Name = "xrTableCell3";
            xrTableCell3.Text = "xrTableCell3";
            xrTableCell3.Weight = 1D;
            // 
            // xrTableRow2
            // 
            xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell4, xrTableCell5, xrTableCell6 });
            xrTableRow2.Name = "xrTableRow2";
            xrTableRow2.Weight = 1D;
            // 
            // xrTableCell4
            // 
            xrTableCell4.Name = "xrTableCell4";
            xrTableCell4.Text = "xrTableCell4";
            xrTableCell4.Weight = 1D;
            // 
            // xrTableCell5
            // 
            xrTableCell5.Name = "xrTableCell5";
            xrTableCell5.Text = "xrTableCell5";
            xrTableCell5.Weight = 1D;
            // 
            // xrTableCell6
            // 
            xrTableCell6.Name = "xrTableCell6";
            xrTableCell6.Text = "xrTableCell6";
            xrTableCell6.Weight = 1D;
            // 
            // xrPageInfo1
            // 
            xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrPageInfo1.Name = "xrPageInfo1";
            xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            xrPageInfo1.SizeF = new System.Drawing.SizeF(174.1665F, 23F);
            xrPageInfo1.StyleName = "PageInfo";
            // 
            // reportHeaderBand1
            // 
            reportHeaderBand1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrPictureBox1, xrLabel1 });
            reportHeaderBand1.HeightF = 74.66667F;
            reportHeaderBand1.Name = "reportHeaderBand1";
            // 
            // xrPictureBox1
            // 
            xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(9.915193F, 0F);
            xrPictureBox1.Name = "xrPictureBox1";
            xrPictureBox1.SizeF = new System.Drawing.SizeF(164.2513F, 74.66667F);
            xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.Squeeze;
            // 
            // xrLabel1
            // 
            xrLabel1.Font = new System.Drawing.Font("Tahoma", 16F);
            xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(208.3333F, 21.33331F);
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel1.SizeF = new System.Drawing.SizeF(492.7917F, 25.25002F);
            xrLabel1.StyleName = "Title";
            xrLabel1.StylePriority.UseFont = false;
            xrLabel1.StylePriority.UseTextAlignment = false;
            xrLabel1.Text = "GENEL TUR LİSTESİ";
            xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // topMarginBand1
            // 
            topMarginBand1.HeightF = 32.99999F;
            topMarginBand1.Name = "topMarginBand1";
            // 
            // bottomMarginBand1
            // 
            bottomMarginBand1.HeightF = 0F;
            bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // CalcAdult
            // 
            CalcAdult.Expression = "sum([yet])";
            CalcAdult.Name = "CalcAdult";
            // 
            // bindingSource1
            // 
            bindingSource1.DataSource = typeof(BelteTix.Data.TourDateReport);
            // 
            // CalcChild
            // 
            CalcChild.Expression = "[Child]-[CancelChild]";
            CalcChild.Name = "CalcChild";
            // 
            // CalcBaby
            // 
            CalcBaby.Expression = "[Baby]-[CancelBaby]";
            CalcBaby.Name = "CalcBaby";
            // 
            // FreeSpace
            // 
            FreeSpace.DataMember = "TourVehicles";
            FreeSpace.Expression = "[Vehicle.Capacity]-([Adult]+[Baby]+[Child])";
            FreeSpace.Name = "FreeSpace";
            // 
            // PageFooter
            // 
            PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrPageInfo2, xrPageInfo1, xrLabel49, xrLabel48 });
            PageFooter.HeightF = 23F;
            PageFooter.Name = "PageFooter";
            // 
            // xrPageInfo2
            // 
            xrPageInfo2.Format = "Sayfa {0} / {1}";
            xrPageInfo2.LocationFloat = new DevExpress.Utils.PointFloat(601.6665F, 0F);
            xrPageInfo2.Name = "xrPageInfo2";
            xrPageInfo2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo2.SizeF = new System.Drawing.SizeF(138.0418F, 23F);
            xrPageInfo2.StyleName = "PageInfo";
            xrPageInfo2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // ReportFooter
            // 
            ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrPanel1, xrTable4, xrTable7, xrTable5, xrTable6 });
            ReportFooter.HeightF = 247.9167F;
            ReportFooter.Name = "ReportFooter";
            // 
            // xrPanel1
            // 
            xrPanel1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTable13, xrTable15, xrTable14, xrTable16, xrTable12, xrTable10, xrTable11, xrTable9 });
            xrPanel1.LocationFloat = new DevExpress.Utils.PointFloat(5.999938F, 53.125F);
            xrPanel1.Name = "xrPanel1";
            xrPanel1.SizeF = new System.Drawing.SizeF(796.0001F, 194.7917F);
            // 
            // xrTable13
            // 
            xrTable13.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTable13.Font = new System.Drawing.Font("Tahoma", 7F);
            xrTable13.LocationFloat = new DevExpress.Utils.PointFloat(3.91527F, 35.41667F);
            xrTable13.Name = "xrTable13";
            xrTable13.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow15 });
            xrTable13.SizeF = new System.Drawing.SizeF(792.0847F, 18.75F);
            xrTable13.StylePriority.UseBorders = false;
            xrTable13.StylePriority.UseFont = false;
            xrTable13.StylePriority.UseTextAlignment = false;
            xrTable13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrTableRow15
            // 
            xrTableRow15.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell68, xrTableCell70, xrTableCell71, xrTableCell72, xrTableCell73 });
            xrTableRow15.Name = "xrTableRow15";
            xrTableRow15.Weight = 1D;
            // 
            // xrTableCell68
            // 
            xrTableCell68.BackColor = System.Drawing.Color.PaleGoldenrod;
            xrTableCell68.Name = "xrTableCell68";
            xrTableCell68.StylePriority.UseBackColor = false;
            xrTableCell68.StylePriority.UseTextAlignment = false;
            xrTableCell68.Text = "KEMER";
            xrTableCell68.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell68.Weight = 0.8461901532385092D;
            // 
            // xrTableCell70
            // 
            xrTableCell70.BackColor = System.Drawing.Color.PaleTurquoise;
            xrTableCell70.Name = "xrTableCell70";
            xrTableCell70.StylePriority.UseBackColor = false;
            xrTableCell70.StylePriority.UseTextAlignment = false;
            xrTableCell70.Text = "ALANYA";
            xrTableCell70.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell70.Weight = 0.7989876200763216D;
            // 
            // xrTableCell71
            // 
            xrTableCell71.BackColor = System.Drawing.Color.Thistle;
            xrTableCell71.Name = "xrTableCell71";
            xrTableCell71.StylePriority.UseBackColor = false;
            xrTableCell71.StylePriority.UseTextAlignment = false;
            xrTableCell71.Text = "SİDE";
            xrTableCell71.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell71.Weight = 0.7665372055347615D;
            // 
            // xrTableCell72
            // 
            xrTableCell72.BackColor = System.Drawing.SystemColors.Info;
            xrTableCell72.Name = "xrTableCell72";
            xrTableCell72.StylePriority.UseBackColor = false;
            xrTableCell72.StylePriority.UseTextAlignment = false;
            xrTableCell72.Text = "BELEK";
            xrTableCell72.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell72.Weight = 0.7515441967507539D;
            // 
            // xrTableCell73
            // 
            xrTableCell73.BackColor = System.Drawing.Color.Silver;
            xrTableCell73.Name = "xrTableCell73";
            xrTableCell73.StylePriority.UseBackColor = false;
            xrTableCell73.StylePriority.UseTextAlignment = false;
            xrTableCell73.Text = "KUNDU";
            xrTableCell73.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell73.Weight = 0.7054230999626298D;
            // 
            // xrTable15
            // 
            xrTable15.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTable15.Font = new System.Drawing.Font("Tahoma", 7F);
            xrTable15.LocationFloat = new DevExpress.Utils.PointFloat(3.91527F, 72.91666F);
            xrTable15.Name = "xrTable15";
            xrTable15.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow17 });
            xrTable15.SizeF = new System.Drawing.SizeF(792.0846F, 18.75F);
            xrTable15.StylePriority.UseBorders = false;
            xrTable15.StylePriority.UseFont = false;
            xrTable15.StylePriority.UseTextAlignment = false;
            xrTable15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrTableRow17
            // 
            xrTableRow17.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { KEMYT, KEMCT, KEMBT, KEMTT, ALYYT, ALYCT, ALYBT, ALYTT, SIDYT, SIDCT, SIDBT, SIDTT, BELYT, BELCT, BELBT, BELTT, KUNYT, KUNCT, KUNBT, KUNTT });
            xrTableRow17.Name = "xrTableRow17";
            xrTableRow17.Weight = 1D;
            // 
            // KEMYT
            // 
            KEMYT.Name = "KEMYT";
            KEMYT.Weight = 0.0260318519615591D;
            // 
            // KEMCT
            // 
            KEMCT.Name = "KEMCT";
            KEMCT.Weight = 0.031109305826834948D;
            // 
            // KEMBT
            // 
            KEMBT.Name = "KEMBT";
            KEMBT.Weight = 0.036370115259321247D;
            // 
            // KEMTT
            // 
            KEMTT.Name = "KEMTT";
            KEMTT.Weight = 0.03024539178830251D;
            // 
            // ALYYT
            // 
            ALYYT.Name = "ALYYT";
            ALYYT.Weight = 0.023627490216397203D;
            // 
            // ALYCT
            // 
            ALYCT.Name = "ALYCT";
            ALYCT.Weight = 0.032534021023902474D;
            // 
            // ALYBT
            // 
            ALYBT.Name = "ALYBT";
            ALYBT.Weight = 0.02964033400451141D;
            // 
            // ALYTT
            // 
            ALYTT.Name = "ALYTT";
            ALYTT.Weight = 0.030437345620320414D;
            // 
            // SIDYT
            // 
            SIDYT.Name = "SIDYT";
            SIDYT.Weight = 0.027229262919926164D;
            // 
            // SIDCT
            // 
            SIDCT.Name = "SIDCT";
            SIDCT.Weight = 0.027879544772077068D;
            // 
            // SIDBT
            // 
            SIDBT.Name = "SIDBT";
            SIDBT.Weight = 0.02787964777457132D;
            // 
            // SIDTT
            // 
            SIDTT.Name = "SIDTT";
            SIDTT.Weight = 0.028529848308963605D;
            // 
            // BELYT
            // 
            BELYT.Name = "BELYT";
            BELYT.Weight = 0.02473955032686184D;
            // 
            // BELCT
            // 
            BELCT.Name = "BELCT";
            BELCT.Weight = 0.025389880969667915D;
            // 
            // BELBT
            // 
            BELBT.Name = "BELBT";
            BELBT.Weight = 0.025389853863748375D;
            // 
            // BELTT
            // 
            BELTT.Name = "BELTT";
            BELTT.Weight = 0.03316734451521388D;
            // 
            // KUNYT
            // 
            KUNYT.Name = "KUNYT";
            KUNYT.Weight = 0.0273487018118764D;
            // 
            // KUNCT
            // 
            KUNCT.Name = "KUNCT";
            KUNCT.Weight = 0.02747785609730426D;
            // 
            // KUNBT
            // 
            KUNBT.Name = "KUNBT";
            KUNBT.Weight = 0.020199417951687792D;
            // 
            // KUNTT
            // 
            KUNTT.Multiline = true;
            KUNTT.Name = "KUNTT";
            KUNTT.Weight = 0.027601155504111317D;
            // 
            // xrTable14
            // 
            xrTable14.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTable14.Font = new System.Drawing.Font("Tahoma", 7F);
            xrTable14.LocationFloat = new DevExpress.Utils.PointFloat(3.91527F, 54.16667F);
            xrTable14.Name = "xrTable14";
            xrTable14.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow16 });
            xrTable14.SizeF = new System.Drawing.SizeF(792.0846F, 18.75F);
            xrTable14.StylePriority.UseBorders = false;
            xrTable14.StylePriority.UseFont = false;
            xrTable14.StylePriority.UseTextAlignment = false;
            xrTable14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrTableRow16
            // 
            xrTableRow16.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell74, xrTableCell75, xrTableCell76, xrTableCell77, xrTableCell78, xrTableCell79, xrTableCell80, xrTableCell81, xrTableCell82, xrTableCell83, xrTableCell84, xrTableCell85, xrTableCell86, xrTableCell87, xrTableCell88, xrTableCell89, xrTableCell90, xrTableCell91, xrTableCell92, xrTableCell93 });
            xrTableRow16.Name = "xrTableRow16";
            xrTableRow16.Weight = 1D;
            // 
            // xrTableCell74
            // 
            xrTableCell74.Name = "xrTableCell74";
            xrTableCell74.Text = "Yet";
            xrTableCell74.Weight = 0.025381570109408197D;
            // 
            // xrTableCell75
            // 
            xrTableCell75.Name = "xrTableCell75";
            xrTableCell75.Text = "Çoc";
            xrTableCell75.Weight = 0.031109305826834948D;
            // 
            // xrTableCell76
            // 
            xrTableCell76.Name = "xrTableCell76";
            xrTableCell76.Text = "Beb";
            xrTableCell76.Weight = 0.03637011254872929D;
            // 
            // xrTableCell77
            // 
            xrTableCell77.Name = "xrTableCell77";
            xrTableCell77.Text = "Toplam";
            xrTableCell77.Weight = 0.03024539178830251D;
            // 
            // xrTableCell78
            // 
            xrTableCell78.Name = "xrTableCell78";
            xrTableCell78.Text = "Yet";
            xrTableCell78.Weight = 0.02427777477914006D;
            // 
            // xrTableCell79
            // 
            xrTableCell79.Name = "xrTableCell79";
            xrTableCell79.Text = "Çoc";
            xrTableCell79.Weight = 0.032534021023902474D;
            // 
            // xrTableCell80
            // 
            xrTableCell80.Name = "xrTableCell80";
            xrTableCell80.Text = "Beb";
            xrTableCell80.Weight = 0.02964033400451141D;
            // 
            // xrTableCell81
            // 
            xrTableCell81.Name = "xrTableCell81";
            xrTableCell81.Text = "Toplam";
            xrTableCell81.Weight = 0.029787085452905142D;
            // 
            // xrTableCell82
            // 
            xrTableCell82.Name = "xrTableCell82";
            xrTableCell82.Text = "Yet";
            xrTableCell82.Weight = 0.02787957187799661D;
            // 
            // xrTableCell83
            // 
            xrTableCell83.Name = "xrTableCell83";
            xrTableCell83.Text = "Çoc";
            xrTableCell83.Weight = 0.02787957187799661D;
            // 
            // xrTableCell84
            // 
            xrTableCell84.Name = "xrTableCell84";
            xrTableCell84.Text = "Beb";
            xrTableCell84.Weight = 0.02787957187799661D;
            // 
            // xrTableCell85
            // 
            xrTableCell85.Name = "xrTableCell85";
            xrTableCell85.Text = "Toplam";
            xrTableCell85.Weight = 0.02787957187799661D;
            // 
            // xrTableCell86
            // 
            xrTableCell86.Name = "xrTableCell86";
            xrTableCell86.Text = "Yet";
            xrTableCell86.Weight = 0.025389853863748375D;
            // 
            // xrTableCell87
            // 
            xrTableCell87.Name = "xrTableCell87";
            xrTableCell87.Text = "Çoc";
            xrTableCell87.Weight = 0.025389853863748375D;
            // 
            // xrTableCell88
            // 
            xrTableCell88.Name = "xrTableCell88";
            xrTableCell88.Text = "Beb";
            xrTableCell88.Weight = 0.025389853863748375D;
            // 
            // xrTableCell89
            // 
            xrTableCell89.Name = "xrTableCell89";
            xrTableCell89.Text = "Toplam";
            xrTableCell89.Weight = 0.03316734451521388D;
            // 
            // xrTableCell90
            // 
            xrTableCell90.Name = "xrTableCell90";
            xrTableCell90.Text = "Yet";
            xrTableCell90.Weight = 0.02734874518134766D;
            // 
            // xrTableCell91
            // 
            xrTableCell91.Name = "xrTableCell91";
            xrTableCell91.Text = "Çoc";
            xrTableCell91.Weight = 0.027477856097304264D;
            // 
            // xrTableCell92
            // 
            xrTableCell92.Name = "xrTableCell92";
            xrTableCell92.Text = "Beb";
            xrTableCell92.Weight = 0.020199374582216528D;
            // 
            // xrTableCell93
            // 
            xrTableCell93.Name = "xrTableCell93";
            xrTableCell93.Text = "Toplam";
            xrTableCell93.Weight = 0.027601155504111317D;
            // 
            // xrTable16
            // 
            xrTable16.LocationFloat = new DevExpress.Utils.PointFloat(3.91527F, 10.41667F);
            xrTable16.Name = "xrTable16";
            xrTable16.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow18 });
            xrTable16.SizeF = new System.Drawing.SizeF(792.0846F, 25F);
            // 
            // xrTableRow18
            // 
            xrTableRow18.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell114 });
            xrTableRow18.Name = "xrTableRow18";
            xrTableRow18.Weight = 1D;
            // 
            // xrTableCell114
            // 
            xrTableCell114.BackColor = System.Drawing.Color.LightGray;
            xrTableCell114.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            xrTableCell114.Name = "xrTableCell114";
            xrTableCell114.StylePriority.UseBackColor = false;
            xrTableCell114.StylePriority.UseFont = false;
            xrTableCell114.StylePriority.UseTextAlignment = false;
            xrTableCell114.Text = "TUR TOPLAMLARI BÖLGE BAZLI";
            xrTableCell114.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell114.Weight = 3D;
            // 
            // xrTable12
            // 
            xrTable12.LocationFloat = new DevExpress.Utils.PointFloat(3.915469F, 104.1667F);
            xrTable12.Name = "xrTable12";
            xrTable12.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow14 });
            xrTable12.SizeF = new System.Drawing.SizeF(792.0846F, 25F);
            // 
            // xrTableRow14
            // 
            xrTableRow14.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell69 });
            xrTableRow14.Name = "xrTableRow14";
            xrTableRow14.Weight = 1D;
            // 
            // xrTableCell69
            // 
            xrTableCell69.BackColor = System.Drawing.Color.LightGray;
            xrTableCell69.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            xrTableCell69.Name = "xrTableCell69";
            xrTableCell69.StylePriority.UseBackColor = false;
            xrTableCell69.StylePriority.UseFont = false;
            xrTableCell69.StylePriority.UseTextAlignment = false;
            xrTableCell69.Text = "ARAÇ TOPLAMLARI BÖLGE BAZLI";
            xrTableCell69.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell69.Weight = 3D;
            // 
            // xrTable10
            // 
            xrTable10.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTable10.Font = new System.Drawing.Font("Tahoma", 7F);
            xrTable10.LocationFloat = new DevExpress.Utils.PointFloat(3.915469F, 147.9167F);
            xrTable10.Name = "xrTable10";
            xrTable10.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow12 });
            xrTable10.SizeF = new System.Drawing.SizeF(792.0846F, 18.75F);
            xrTable10.StylePriority.UseBorders = false;
            xrTable10.StylePriority.UseFont = false;
            xrTable10.StylePriority.UseTextAlignment = false;
            xrTable10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrTableRow12
            // 
            xrTableRow12.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell53, KEMER, xrTableCell54, xrTableCell55, ALANYA, xrTableCell57, xrTableCell52, xrTableCell58, SIDE, xrTableCell60, xrTableCell59, xrTableCell61, BELEK, xrTableCell64, xrTableCell62, xrTableCell63, KUNDU, xrTableCell66, xrTableCell65, xrTableCell67 });
            xrTableRow12.Name = "xrTableRow12";
            xrTableRow12.Weight = 1D;
            // 
            // xrTableCell53
            // 
            xrTableCell53.Name = "xrTableCell53";
            xrTableCell53.Text = "Yet";
            xrTableCell53.Weight = 0.025381570109408197D;
            // 
            // KEMER
            // 
            KEMER.Name = "KEMER";
            KEMER.Text = "Çoc";
            KEMER.Weight = 0.031109305826834948D;
            // 
            // xrTableCell54
            // 
            xrTableCell54.Name = "xrTableCell54";
            xrTableCell54.Text = "Beb";
            xrTableCell54.Weight = 0.03637011254872929D;
            // 
            // xrTableCell55
            // 
            xrTableCell55.Name = "xrTableCell55";
            xrTableCell55.Text = "Toplam";
            xrTableCell55.Weight = 0.03024539178830251D;
            // 
            // ALANYA
            // 
            ALANYA.Name = "ALANYA";
            ALANYA.Text = "Yet";
            ALANYA.Weight = 0.02427777477914006D;
            // 
            // xrTableCell57
            // 
            xrTableCell57.Name = "xrTableCell57";
            xrTableCell57.Text = "Çoc";
            xrTableCell57.Weight = 0.032534021023902474D;
            // 
            // xrTableCell52
            // 
            xrTableCell52.Name = "xrTableCell52";
            xrTableCell52.Text = "Beb";
            xrTableCell52.Weight = 0.02964033400451141D;
            // 
            // xrTableCell58
            // 
            xrTableCell58.Name = "xrTableCell58";
            xrTableCell58.Text = "Toplam";
            xrTableCell58.Weight = 0.029787085452905142D;
            // 
            // SIDE
            // 
            SIDE.Name = "SIDE";
            SIDE.Text = "Yet";
            SIDE.Weight = 0.02787957187799661D;
            // 
            // xrTableCell60
            // 
            xrTableCell60.Name = "xrTableCell60";
            xrTableCell60.Text = "Çoc";
            xrTableCell60.Weight = 0.02787957187799661D;
            // 
            // xrTableCell59
            // 
            xrTableCell59.Name = "xrTableCell59";
            xrTableCell59.Text = "Beb";
            xrTableCell59.Weight = 0.02787957187799661D;
            // 
            // xrTableCell61
            // 
            xrTableCell61.Name = "xrTableCell61";
            xrTableCell61.Text = "Toplam";
            xrTableCell61.Weight = 0.02787957187799661D;
            // 
            // BELEK
            // 
            BELEK.Name = "BELEK";
            BELEK.Text = "Yet";
            BELEK.Weight = 0.025389853863748375D;
            // 
            // xrTableCell64
            // 
            xrTableCell64.Name = "xrTableCell64";
            xrTableCell64.Text = "Çoc";
            xrTableCell64.Weight = 0.025389853863748375D;
            // 
            // xrTableCell62
            // 
            xrTableCell62.Name = "xrTableCell62";
            xrTableCell62.Text = "Beb";
            xrTableCell62.Weight = 0.025389853863748375D;
            // 
            // xrTableCell63
            // 
            xrTableCell63.Name = "xrTableCell63";
            xrTableCell63.Text = "Toplam";
            xrTableCell63.Weight = 0.03316734451521388D;
            // 
            // KUNDU
            // 
            KUNDU.Name = "KUNDU";
            KUNDU.Text = "Yet";
            KUNDU.Weight = 0.02734874518134766D;
            // 
            // xrTableCell66
            // 
            xrTableCell66.Name = "xrTableCell66";
            xrTableCell66.Text = "Çoc";
            xrTableCell66.Weight = 0.027477856097304264D;
            // 
            // xrTableCell65
            // 
            xrTableCell65.Name = "xrTableCell65";
            xrTableCell65.Text = "Beb";
            xrTableCell65.Weight = 0.020199374582216528D;
            // 
            // xrTableCell67
            // 
            xrTableCell67.Name = "xrTableCell67";
            xrTableCell67.Text = "Toplam";
            xrTableCell67.Weight = 0.027601155504111317D;
            // 
            // xrTable11
            // 
            xrTable11.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTable11.Font = new System.Drawing.Font("Tahoma", 7F);
            xrTable11.LocationFloat = new DevExpress.Utils.PointFloat(3.915437F, 166.6667F);
            xrTable11.Name = "xrTable11";
            xrTable11.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow13 });
            xrTable11.SizeF = new System.Drawing.SizeF(792.0846F, 18.75F);
            xrTable11.StylePriority.UseBorders = false;
            xrTable11.StylePriority.UseFont = false;
            xrTable11.StylePriority.UseTextAlignment = false;
            xrTable11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrTableRow13
            // 
            xrTableRow13.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { KemA, KemC, KemB, KemT, ALY, ALC, ALB, ALT, SIDY, SIDC, SIDB, SIDT, BELY, BELC, BELB, BELT, KUNY, KUNC, KUNB, KUNT });
            xrTableRow13.Name = "xrTableRow13";
            xrTableRow13.Weight = 1D;
            // 
            // KemA
            // 
            KemA.Name = "KemA";
            KemA.Weight = 0.0260318519615591D;
            // 
            // KemC
            // 
            KemC.Name = "KemC";
            KemC.Weight = 0.031109305826834948D;
            // 
            // KemB
            // 
            KemB.Name = "KemB";
            KemB.Weight = 0.03571986051308988D;
            // 
            // KemT
            // 
            KemT.Name = "KemT";
            KemT.Weight = 0.030895646534533874D;
            // 
            // ALY
            // 
            ALY.Name = "ALY";
            ALY.Weight = 0.023627490216397203D;
            // 
            // ALC
            // 
            ALC.Name = "ALC";
            ALC.Weight = 0.032534021023902474D;
            // 
            // ALB
            // 
            ALB.Name = "ALB";
            ALB.Weight = 0.02964033400451141D;
            // 
            // ALT
            // 
            ALT.Name = "ALT";
            ALT.Weight = 0.030437345620320414D;
            // 
            // SIDY
            // 
            SIDY.Name = "SIDY";
            SIDY.Weight = 0.0278795664568127D;
            // 
            // SIDC
            // 
            SIDC.Name = "SIDC";
            SIDC.Weight = 0.02722932797413306D;
            // 
            // SIDB
            // 
            SIDB.Name = "SIDB";
            SIDB.Weight = 0.027879561035628792D;
            // 
            // SIDT
            // 
            SIDT.Name = "SIDT";
            SIDT.Weight = 0.027879523087341436D;
            // 
            // BELY
            // 
            BELY.Name = "BELY";
            BELY.Weight = 0.025389940602690904D;
            // 
            // BELC
            // 
            BELC.Name = "BELC";
            BELC.Weight = 0.02538981591546102D;
            // 
            // BELB
            // 
            BELB.Name = "BELB";
            BELB.Weight = 0.025389853863748375D;
            // 
            // BELT
            // 
            BELT.Name = "BELT";
            BELT.Weight = 0.03316734451521388D;
            // 
            // KUNY
            // 
            KUNY.Name = "KUNY";
            KUNY.Weight = 0.027348831920290195D;
            // 
            // KUNC
            // 
            KUNC.Name = "KUNC";
            KUNC.Weight = 0.02747776935836173D;
            // 
            // KUNB
            // 
            KUNB.Name = "KUNB";
            KUNB.Weight = 0.020199374582216528D;
            // 
            // KUNT
            // 
            KUNT.Multiline = true;
            KUNT.Name = "KUNT";
            KUNT.Weight = 0.027601155504111317D;
            // 
            // xrTable9
            // 
            xrTable9.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTable9.Font = new System.Drawing.Font("Tahoma", 7F);
            xrTable9.LocationFloat = new DevExpress.Utils.PointFloat(3.915469F, 129.1667F);
            xrTable9.Name = "xrTable9";
            xrTable9.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow11 });
            xrTable9.SizeF = new System.Drawing.SizeF(792.0847F, 18.75F);
            xrTable9.StylePriority.UseBorders = false;
            xrTable9.StylePriority.UseFont = false;
            xrTable9.StylePriority.UseTextAlignment = false;
            xrTable9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrTableRow11
            // 
            xrTableRow11.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell48, xrTableCell49, xrTableCell50, xrTableCell51, xrTableCell56 });
            xrTableRow11.Name = "xrTableRow11";
            xrTableRow11.Weight = 1D;
            // 
            // xrTableCell48
            // 
            xrTableCell48.BackColor = System.Drawing.Color.PaleGoldenrod;
            xrTableCell48.Name = "xrTableCell48";
            xrTableCell48.StylePriority.UseBackColor = false;
            xrTableCell48.StylePriority.UseTextAlignment = false;
            xrTableCell48.Text = "KEMER";
            xrTableCell48.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell48.Weight = 0.8461901532385092D;
            // 
            // xrTableCell49
            // 
            xrTableCell49.BackColor = System.Drawing.Color.PaleTurquoise;
            xrTableCell49.Name = "xrTableCell49";
            xrTableCell49.StylePriority.UseBackColor = false;
            xrTableCell49.StylePriority.UseTextAlignment = false;
            xrTableCell49.Text = "ALANYA";
            xrTableCell49.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell49.Weight = 0.7989876200763216D;
            // 
            // xrTableCell50
            // 
            xrTableCell50.BackColor = System.Drawing.Color.Thistle;
            xrTableCell50.Name = "xrTableCell50";
            xrTableCell50.StylePriority.UseBackColor = false;
            xrTableCell50.StylePriority.UseTextAlignment = false;
            xrTableCell50.Text = "SİDE";
            xrTableCell50.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell50.Weight = 0.7665372055347615D;
            // 
            // xrTableCell51
            // 
            xrTableCell51.BackColor = System.Drawing.SystemColors.Info;
            xrTableCell51.Name = "xrTableCell51";
            xrTableCell51.StylePriority.UseBackColor = false;
            xrTableCell51.StylePriority.UseTextAlignment = false;
            xrTableCell51.Text = "BELEK";
            xrTableCell51.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell51.Weight = 0.7515441967507539D;
            // 
            // xrTableCell56
            // 
            xrTableCell56.BackColor = System.Drawing.Color.Silver;
            xrTableCell56.Name = "xrTableCell56";
            xrTableCell56.StylePriority.UseBackColor = false;
            xrTableCell56.StylePriority.UseTextAlignment = false;
            xrTableCell56.Text = "KUNDU";
            xrTableCell56.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell56.Weight = 0.7054230999626298D;
            // 
            // xrTable4
            // 
            xrTable4.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTable4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            xrTable4.LocationFloat = new DevExpress.Utils.PointFloat(320.8331F, 22.91667F);
            xrTable4.Name = "xrTable4";
            xrTable4.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow6 });
            xrTable4.SizeF = new System.Drawing.SizeF(235.1563F, 18.75F);
            xrTable4.StylePriority.UseBorders = false;
            xrTable4.StylePriority.UseFont = false;
            xrTable4.StylePriority.UseTextAlignment = false;
            xrTable4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrTableRow6
            // 
            xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell35, yetxrTableCell37, cocxrTableCell36, bebxrTableCell38 });
            xrTableRow6.Name = "xrTableRow6";
            xrTableRow6.Weight = 1D;
            // 
            // xrTableCell35
            // 
            xrTableCell35.Name = "xrTableCell35";
            xrTableCell35.Text = "Toplam";
            xrTableCell35.Weight = 0.12733669709926204D;
            // 
            // yetxrTableCell37
            // 
            yetxrTableCell37.Name = "yetxrTableCell37";
            yetxrTableCell37.Weight = 0.1455048186079336D;
            // 
            // cocxrTableCell36
            // 
            cocxrTableCell36.Name = "cocxrTableCell36";
            cocxrTableCell36.Weight = 0.11605365195998377D;
            // 
            // bebxrTableCell38
            // 
            bebxrTableCell38.Name = "bebxrTableCell38";
            bebxrTableCell38.Weight = 0.17393275284997978D;
            // 
            // xrTable7
            // 
            xrTable7.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTable7.Font = new System.Drawing.Font("Tahoma", 8F);
            xrTable7.LocationFloat = new DevExpress.Utils.PointFloat(559.5731F, 4.166667F);
            xrTable7.Name = "xrTable7";
            xrTable7.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow9 });
            xrTable7.SizeF = new System.Drawing.SizeF(233.2185F, 18.75F);
            xrTable7.StylePriority.UseBorders = false;
            xrTable7.StylePriority.UseFont = false;
            xrTable7.StylePriority.UseTextAlignment = false;
            xrTable7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrTableRow9
            // 
            xrTableRow9.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell43, xrTableCell44, xrTableCell45, xrTableCell46 });
            xrTableRow9.Name = "xrTableRow9";
            xrTableRow9.Weight = 1D;
            // 
            // xrTableCell43
            // 
            xrTableCell43.Name = "xrTableCell43";
            xrTableCell43.Text = "ARAÇ";
            xrTableCell43.Weight = 0.6787334350948492D;
            // 
            // xrTableCell44
            // 
            xrTableCell44.Name = "xrTableCell44";
            xrTableCell44.Text = "YET";
            xrTableCell44.Weight = 0.7755735505537661D;
            // 
            // xrTableCell45
            // 
            xrTableCell45.Name = "xrTableCell45";
            xrTableCell45.Text = "ÇOC";
            xrTableCell45.Weight = 0.6185928723507248D;
            // 
            // xrTableCell46
            // 
            xrTableCell46.Name = "xrTableCell46";
            xrTableCell46.Text = "BEB";
            xrTableCell46.Weight = 0.902380580975026D;
            // 
            // xrTable5
            // 
            xrTable5.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTable5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            xrTable5.LocationFloat = new DevExpress.Utils.PointFloat(559.5731F, 22.91667F);
            xrTable5.Name = "xrTable5";
            xrTable5.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow7 });
            xrTable5.SizeF = new System.Drawing.SizeF(233.2186F, 18.75F);
            xrTable5.StylePriority.UseBorders = false;
            xrTable5.StylePriority.UseFont = false;
            xrTable5.StylePriority.UseTextAlignment = false;
            xrTable5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrTableRow7
            // 
            xrTableRow7.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell39, xrTableCell40, xrTableCell41, xrTableCell42 });
            xrTableRow7.Name = "xrTableRow7";
            xrTableRow7.Weight = 1D;
            // 
            // xrTableCell39
            // 
            xrTableCell39.Name = "xrTableCell39";
            xrTableCell39.Text = "Toplam:";
            xrTableCell39.Weight = 0.08062431305283789D;
            // 
            // xrTableCell40
            // 
            xrTableCell40.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "TAdult") });
            xrTableCell40.Name = "xrTableCell40";
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            xrTableCell40.Summary = xrSummary1;
            xrTableCell40.Text = "xrTableCell40";
            xrTableCell40.Weight = 0.09212754807480648D;
            // 
            // xrTableCell41
            // 
            xrTableCell41.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "TChild") });
            xrTableCell41.Name = "xrTableCell41";
            xrSummary2.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            xrTableCell41.Summary = xrSummary2;
            xrTableCell41.Text = "xrTableCell41";
            xrTableCell41.Weight = 0.07348038869613893D;
            // 
            // xrTableCell42
            // 
            xrTableCell42.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "TBaby") });
            xrTableCell42.Name = "xrTableCell42";
            xrSummary3.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            xrTableCell42.Summary = xrSummary3;
            xrTableCell42.Text = "xrTableCell42";
            xrTableCell42.Weight = 0.10719057817712892D;
            // 
            // xrTable6
            // 
            xrTable6.Borders = DevExpress.XtraPrinting.BorderSide.All;
            xrTable6.Font = new System.Drawing.Font("Tahoma", 8F);
            xrTable6.LocationFloat = new DevExpress.Utils.PointFloat(320.8331F, 4.166667F);
            xrTable6.Name = "xrTable6";
            xrTable6.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow8 });
            xrTable6.SizeF = new System.Drawing.SizeF(235.1562F, 18.75F);
            xrTable6.StylePriority.UseBorders = false;
            xrTable6.StylePriority.UseFont = false;
            xrTable6.StylePriority.UseTextAlignment = false;
            xrTable6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrTableRow8
            // 
            xrTableRow8.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell18, xrTableCell33, xrTableCell34, xrTableCell13 });
            xrTableRow8.Name = "xrTableRow8";
            xrTableRow8.Weight = 1D;
            // 
            // xrTableCell18
            // 
            xrTableCell18.Name = "xrTableCell18";
            xrTableCell18.Text = "TUR";
            xrTableCell18.Weight = 0.6787334350948492D;
            // 
            // xrTableCell33
            // 
            xrTableCell33.Name = "xrTableCell33";
            xrTableCell33.Text = "YET";
            xrTableCell33.Weight = 0.7755735505537661D;
            // 
            // xrTableCell34
            // 
            xrTableCell34.Name = "xrTableCell34";
            xrTableCell34.Text = "ÇOC";
            xrTableCell34.Weight = 0.6185928723507248D;
            // 
            // xrTableCell13
            // 
            xrTableCell13.Name = "xrTableCell13";
            xrTableCell13.Text = "BEB";
            xrTableCell13.Weight = 0.9271001420006597D;
            // 
            // xrTableCell12
            // 
            xrTableCell12.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "beb") });
            xrTableCell12.Font = new System.Drawing.Font("Tahoma", 7F);
            xrTableCell12.Name = "xrTableCell12";
            xrTableCell12.StylePriority.UseFont = false;
            xrTableCell12.Text = "xrTableCell12";
            xrTableCell12.Weight = 0.06468183996683297D;
            // 
            // xrTableCell14
            // 
            xrTableCell14.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "coc") });
            xrTableCell14.Font = new System.Drawing.Font("Tahoma", 7F);
            xrTableCell14.Name = "xrTableCell14";
            xrTableCell14.StylePriority.UseFont = false;
            xrTableCell14.Text = "xrTableCell14";
            xrTableCell14.Weight = 0.08430440398229758D;
            // 
            // xrTableCell11
            // 
            xrTableCell11.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "yet") });
            xrTableCell11.Font = new System.Drawing.Font("Tahoma", 7F);
            xrTableCell11.Name = "xrTableCell11";
            xrTableCell11.StylePriority.UseFont = false;
            xrTableCell11.Text = "xrTableCell11";
            xrTableCell11.Weight = 0.08490117228999483D;
            // 
            // xrTableCell10
            // 
            xrTableCell10.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Remark") });
            xrTableCell10.Font = new System.Drawing.Font("Tahoma", 7F);
            xrTableCell10.Name = "xrTableCell10";
            xrTableCell10.StylePriority.UseFont = false;
            xrTableCell10.Text = "xrTableCell10";
            xrTableCell10.Weight = 0.17808341287441437D;
            // 
            // xrTableCell9
            // 
            xrTableCell9.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "TourDate", "{0:dd.MM.yyyy}") });
            xrTableCell9.Font = new System.Drawing.Font("Tahoma", 7F);
            xrTableCell9.Name = "xrTableCell9";
            xrTableCell9.StylePriority.UseFont = false;
            xrTableCell9.Text = "xrTableCell9";
            xrTableCell9.Weight = 0.1428844383208192D;
            // 
            // xrTableCell8
            // 
            xrTableCell8.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "TourName") });
            xrTableCell8.Font = new System.Drawing.Font("Tahoma", 7F);
            xrTableCell8.Name = "xrTableCell8";
            xrTableCell8.StylePriority.UseFont = false;
            xrTableCell8.Text = "xrTableCell8";
            xrTableCell8.Weight = 0.3842099090186414D;
            // 
            // xrTableCell7
            // 
            xrTableCell7.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "TourCode") });
            xrTableCell7.Font = new System.Drawing.Font("Tahoma", 7F);
            xrTableCell7.Name = "xrTableCell7";
            xrTableCell7.StylePriority.UseFont = false;
            xrTableCell7.Text = "xrTableCell7";
            xrTableCell7.Weight = 0.1524193276639566D;
            // 
            // xrTableRow3
            // 
            xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell7, xrTableCell8, xrTableCell9, xrTableCell10, xrTableCell11, xrTableCell14, xrTableCell12 });
            xrTableRow3.Name = "xrTableRow3";
            xrTableRow3.Weight = 1D;
            // 
            // xrTable1
            // 
            xrTable1.Font = new System.Drawing.Font("Times New Roman", 8F);
            xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTable1.Name = "xrTable1";
            xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow3 });
            xrTable1.SizeF = new System.Drawing.SizeF(453.5623F, 18.75F);
            xrTable1.StylePriority.UseFont = false;
            xrTable1.StylePriority.UseTextAlignment = false;
            xrTable1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // GroupHeader1
            // 
            GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTable1 });
            GroupHeader1.HeightF = 18.75F;
            GroupHeader1.Name = "GroupHeader1";
            // 
            // GroupFooter1
            // 
            GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTable8 });
            GroupFooter1.HeightF = 20F;
            GroupFooter1.Name = "GroupFooter1";
            GroupFooter1.PrintAtBottom = true;
            // 
            // xrTable8
            // 
            xrTable8.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrTable8.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            xrTable8.LocationFloat = new DevExpress.Utils.PointFloat(458.3183F, 0F);
            xrTable8.Name = "xrTable8";
            xrTable8.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow10 });
            xrTable8.SizeF = new System.Drawing.SizeF(172.0732F, 20F);
            xrTable8.StylePriority.UseBorders = false;
            xrTable8.StylePriority.UseFont = false;
            xrTable8.StylePriority.UseTextAlignment = false;
            xrTable8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRow10
            // 
            xrTableRow10.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell47, xrTableCell36, xrTableCell37, xrTableCell38 });
            xrTableRow10.Name = "xrTableRow10";
            xrTableRow10.Weight = 1D;
            // 
            // xrTableCell47
            // 
            xrTableCell47.Name = "xrTableCell47";
            xrTableCell47.StylePriority.UseTextAlignment = false;
            xrTableCell47.Text = "Toplam:";
            xrTableCell47.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell47.Weight = 0.8042009842942119D;
            // 
            // xrTableCell36
            // 
            xrTableCell36.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "TAdult") });
            xrTableCell36.Name = "xrTableCell36";
            xrSummary4.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            xrTableCell36.Summary = xrSummary4;
            xrTableCell36.Text = "xrTableCell36";
            xrTableCell36.Weight = 0.27263999265279104D;
            // 
            // xrTableCell37
            // 
            xrTableCell37.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "TChild") });
            xrTableCell37.Name = "xrTableCell37";
            xrSummary5.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            xrTableCell37.Summary = xrSummary5;
            xrTableCell37.Text = "xrTableCell37";
            xrTableCell37.Weight = 0.30791286043422117D;
            // 
            // xrTableCell38
            // 
            xrTableCell38.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "TBaby") });
            xrTableCell38.Name = "xrTableCell38";
            xrSummary6.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            xrTableCell38.Summary = xrSummary6;
            xrTableCell38.Text = "xrTableCell38";
            xrTableCell38.Weight = 0.2833042462821561D;
            // 
            // xrLabel48
            // 
            xrLabel48.LocationFloat = new DevExpress.Utils.PointFloat(453.5622F, 0F);
            xrLabel48.Name = "xrLabel48";
            xrLabel48.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel48.SizeF = new System.Drawing.SizeF(139.3419F, 23F);
            xrLabel48.StylePriority.UseTextAlignment = false;
            xrLabel48.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel49
            // 
            xrLabel49.LocationFloat = new DevExpress.Utils.PointFloat(365.7379F, 0F);
            xrLabel49.Name = "xrLabel49";
            xrLabel49.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel49.SizeF = new System.Drawing.SizeF(87.8244F, 23F);
            xrLabel49.StylePriority.UseTextAlignment = false;
            xrLabel49.Text = "Raporlayan:";
            xrLabel49.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // _002_TourGeneralReport
            // 
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { Detail, pageHeaderBand1, reportHeaderBand1, topMarginBand1, bottomMarginBand1, GroupHeader1, PageFooter, ReportFooter, GroupFooter1 });
            CalculatedFields.AddRange(new DevExpress.XtraReports.UI.CalculatedField[] { CalcAdult, CalcChild, CalcBaby });
            DataSource = bindingSource1;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            Margins = new System.Drawing.Printing.Margins(14, 11, 33, 0);
            PageHeight = 1169;
            PageWidth = 827;
            PaperKind = System.Drawing.Printing.PaperKind.A4;
            StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] { this.Title, FieldCaption, PageInfo, DataField });
            Version = "14.1";
            DesignerLoaded += new DevExpress.XtraReports.UserDesigner.DesignerLoadedEventHandler(_002_TourGeneralReport_DesignerLoaded);
            BeforePrint += new System.Drawing.Printing.PrintEventHandler(_002_TourGeneralReport_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(xrTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.XRControlStyle Title;
        private DevExpress.XtraReports.UI.XRControlStyle FieldCaption;
        private DevExpress.XtraReports.UI.XRControlStyle PageInfo;
        private DevExpress.XtraReports.UI.XRControlStyle DataField;
        private DevExpress.XtraReports.UI.PageHeaderBand pageHeaderBand1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell6;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.ReportHeaderBand reportHeaderBand1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.TopMarginBand topMarginBand1;
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand1;
        private DevExpress.XtraReports.UI.XRTable xrTable3;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell20;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell24;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell23;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell25;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell21;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell28;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell26;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell27;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell22;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell31;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell29;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell30;
        private DevExpress.XtraReports.UI.CalculatedField CalcAdult;
        private DevExpress.XtraReports.UI.CalculatedField CalcChild;
        private DevExpress.XtraReports.UI.CalculatedField CalcBaby;
        private DevExpress.XtraReports.UI.CalculatedField FreeSpace;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo2;
        private DevExpress.XtraReports.UI.XRTable xrTable5;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell39;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell40;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell41;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell42;
        private DevExpress.XtraReports.UI.XRTable xrTable4;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell35;
        private DevExpress.XtraReports.UI.XRTable xrTable7;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell43;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell44;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell45;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell46;
        private DevExpress.XtraReports.UI.XRTable xrTable6;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell18;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell33;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell34;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell13;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell14;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        public DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.XRTable xrTable2;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell15;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell32;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell16;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell19;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell17;
        public DevExpress.XtraReports.UI.XRTableCell yetxrTableCell37;
        public DevExpress.XtraReports.UI.XRTableCell cocxrTableCell36;
        public DevExpress.XtraReports.UI.XRTableCell bebxrTableCell38;
        private DevExpress.XtraReports.UI.XRTable xrTable8;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell36;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell37;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell38;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell47;
        public DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        public DevExpress.XtraReports.UI.XRPanel xrPanel1;
        private DevExpress.XtraReports.UI.XRTable xrTable13;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow15;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell68;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell70;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell71;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell72;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell73;
        public DevExpress.XtraReports.UI.XRTable xrTable15;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow17;
        public DevExpress.XtraReports.UI.XRTableCell KEMYT;
        public DevExpress.XtraReports.UI.XRTableCell KEMCT;
        public DevExpress.XtraReports.UI.XRTableCell KEMBT;
        public DevExpress.XtraReports.UI.XRTableCell KEMTT;
        public DevExpress.XtraReports.UI.XRTableCell ALYYT;
        public DevExpress.XtraReports.UI.XRTableCell ALYCT;
        public DevExpress.XtraReports.UI.XRTableCell ALYBT;
        public DevExpress.XtraReports.UI.XRTableCell ALYTT;
        public DevExpress.XtraReports.UI.XRTableCell SIDYT;
        public DevExpress.XtraReports.UI.XRTableCell SIDCT;
        public DevExpress.XtraReports.UI.XRTableCell SIDBT;
        public DevExpress.XtraReports.UI.XRTableCell SIDTT;
        public DevExpress.XtraReports.UI.XRTableCell BELYT;
        public DevExpress.XtraReports.UI.XRTableCell BELCT;
        public DevExpress.XtraReports.UI.XRTableCell BELBT;
        public DevExpress.XtraReports.UI.XRTableCell BELTT;
        public DevExpress.XtraReports.UI.XRTableCell KUNYT;
        public DevExpress.XtraReports.UI.XRTableCell KUNCT;
        public DevExpress.XtraReports.UI.XRTableCell KUNBT;
        public DevExpress.XtraReports.UI.XRTableCell KUNTT;
        private DevExpress.XtraReports.UI.XRTable xrTable14;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow16;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell74;
        public DevExpress.XtraReports.UI.XRTableCell xrTableCell75;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell76;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell77;
        public DevExpress.XtraReports.UI.XRTableCell xrTableCell78;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell79;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell80;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell81;
        public DevExpress.XtraReports.UI.XRTableCell xrTableCell82;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell83;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell84;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell85;
        public DevExpress.XtraReports.UI.XRTableCell xrTableCell86;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell87;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell88;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell89;
        public DevExpress.XtraReports.UI.XRTableCell xrTableCell90;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell91;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell92;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell93;
        private DevExpress.XtraReports.UI.XRTable xrTable16;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow18;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell114;
        private DevExpress.XtraReports.UI.XRTable xrTable12;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow14;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell69;
        private DevExpress.XtraReports.UI.XRTable xrTable10;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell53;
        public DevExpress.XtraReports.UI.XRTableCell KEMER;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell54;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell55;
        public DevExpress.XtraReports.UI.XRTableCell ALANYA;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell57;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell52;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell58;
        public DevExpress.XtraReports.UI.XRTableCell SIDE;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell60;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell59;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell61;
        public DevExpress.XtraReports.UI.XRTableCell BELEK;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell64;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell62;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell63;
        public DevExpress.XtraReports.UI.XRTableCell KUNDU;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell66;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell65;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell67;
        public DevExpress.XtraReports.UI.XRTable xrTable11;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow13;
        public DevExpress.XtraReports.UI.XRTableCell KemA;
        public DevExpress.XtraReports.UI.XRTableCell KemC;
        public DevExpress.XtraReports.UI.XRTableCell KemB;
        public DevExpress.XtraReports.UI.XRTableCell KemT;
        public DevExpress.XtraReports.UI.XRTableCell ALY;
        public DevExpress.XtraReports.UI.XRTableCell ALC;
        public DevExpress.XtraReports.UI.XRTableCell ALB;
        public DevExpress.XtraReports.UI.XRTableCell ALT;
        public DevExpress.XtraReports.UI.XRTableCell SIDY;
        public DevExpress.XtraReports.UI.XRTableCell SIDC;
        public DevExpress.XtraReports.UI.XRTableCell SIDB;
        public DevExpress.XtraReports.UI.XRTableCell SIDT;
        public DevExpress.XtraReports.UI.XRTableCell BELY;
        public DevExpress.XtraReports.UI.XRTableCell BELC;
        public DevExpress.XtraReports.UI.XRTableCell BELB;
        public DevExpress.XtraReports.UI.XRTableCell BELT;
        public DevExpress.XtraReports.UI.XRTableCell KUNY;
        public DevExpress.XtraReports.UI.XRTableCell KUNC;
        public DevExpress.XtraReports.UI.XRTableCell KUNB;
        public DevExpress.XtraReports.UI.XRTableCell KUNT;
        private DevExpress.XtraReports.UI.XRTable xrTable9;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell48;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell49;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell50;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell51;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell56;
        public DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel49;
        private DevExpress.XtraReports.UI.XRLabel xrLabel48;
    }
}
