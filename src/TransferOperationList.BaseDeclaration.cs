using DevExpress.XtraEditors;

namespace BelteTix
{
  public partial class TransferOperationList : XtraForm
  {
  }
}
