/*
 * Defines a nested class that only holds integer values, each read and written through a plain
 * property with no checks, so any int value is accepted.
 */
using DevExpress.XtraEditors;
using BelteTix;


namespace BelteTix
{
    public partial class FormGroupEdit : DevExpress.XtraEditors.XtraForm
    {
        public class tanimlar
        {
            int recId;
            int groupId;
            int formId;
            int showWeb;
            int sec;
            public int RecId { get => recId; set => recId = value; }
            public int GroupId { get => groupId; set => groupId = value; }
            public int FormId { get => formId; set => formId = value; }
            public int Sec { get => sec; set => sec = value; }
            public int ShowWeb { get => showWeb; set => showWeb = value; }
            /// <summary>
            /// FormId2 has its own storage, separate from formId, so setting FormId leaves FormId2
            /// unchanged.
            /// </summary>
            public int FormId2 { get; set; }
        }

    }
}
