/*
 * Nests a record pairing a byte Id with a Remark string.
 */
namespace BelteTix
{
    public partial class ParameterEdit : DevExpress.XtraEditors.XtraForm
    {
        class softwares
        {
            /// <summary>
            /// Id can hold only 0 to 255.
            /// </summary>
            public byte Id { get; set; }
            public string Remark { get; set; }
        }

    }
}
