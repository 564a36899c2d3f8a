/*
 * Declares a private row type, nested in the PayRecControlList form, that holds one spreadsheet
 * row's values as typed auto-properties with no logic.
 */
using System;

namespace BelteTix
{

    public partial class PayRecControlList : DevExpress.XtraEditors.XtraForm
    {
        #region Excel Bayraları
        private class ExcelRow
        {
            // Excel dosyasındaki tüm kolonlar
            public int DetailId { get; set; }
            public string PayType { get; set; }
            public string PayStyle { get; set; }
            public string Currency { get; set; }
            public string DocumentNo { get; set; }
            /// <summary>
            /// Non-nullable, so a row whose date is never set keeps DateTime.MinValue.
            /// </summary>
            public DateTime PayDate { get; set; }
            public double Amount { get; set; }
            /// <summary>
            /// Null until assigned.
            /// </summary>
            public string ErrorText { get; set; }
            public int RowId { get; set; }
            public string ValueText { get; set; }
            public string Remark { get; set; }
        }

        #endregion
    }
}
