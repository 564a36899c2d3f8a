/*
 * Declares two private holder classes nested in the form, with only properties and no logic, so
 * only code inside TransferOperationList can use them.
 */
using Dll_Modul_RenlatorTask;

namespace BelteTix
{
    public partial class TransferOperationList : DevExpress.XtraEditors.XtraForm
    {
        private class Totals
        {
            public string flightTime { get; set; }
            /// <summary>
            /// Nullable, so a missing Pax value stays distinct from zero.
            /// </summary>
            public int? Pax { get; set; }
            public string Terminal { get; set; }
            public string TrType { get; set; }
            public string Ucak { get; set; }
        }

        private class TransferPriceErrorLog
        {
            public string Vehicle { get; set; }
            public string Message { get; set; }
        }
    }
}
