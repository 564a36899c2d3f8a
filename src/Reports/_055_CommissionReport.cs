using DevExpress.XtraPivotGrid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.PivotGrid;

namespace BelteTix.Reports
{
    /// <summary>The commission report (_055_CommissionReportFilter): each commission row with its type,
    /// currency and amount, and under them the cross table of the totals by currency and type
    /// (xrCrossTab1, filled by the filter).</summary>
    public class _055_CommissionReport : ListReport
    {
        public XRCrossTab xrCrossTab1 = new XRCrossTab { Name = "xrCrossTab1", SizeF = new System.Drawing.SizeF(650f, 60f) };

        public _055_CommissionReport() : base("Komisyon Raporu")
        {
            Column("CommTypeStr", "Komisyon Tipi", weight: 2);
            Column("CommCurrency", "Döviz");
            Column("CommAmount", "Tutar", "n2");
            xrCrossTab1.Fields.AddRange(new[]
            {
                new XRPivotGridField { Name = "fieldCurrency", FieldName = "Currency", Caption = "Döviz", Area = PivotArea.RowArea },
                new XRPivotGridField { Name = "fieldType", FieldName = "Type", Caption = "Tip", Area = PivotArea.ColumnArea },
                new XRPivotGridField { Name = "fieldAmount", FieldName = "Amount", Caption = "Tutar", Area = PivotArea.DataArea },
            });
            ReportFooter.Controls.Add(xrCrossTab1);
            xrCrossTab1.LocationFloat = new DevExpress.Utils.PointFloat(0f, 30f);
            ReportFooter.HeightF = 100f;
        }
    }
}
