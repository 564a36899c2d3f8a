using BelteTix.Data;

namespace BelteTix.Reports
{
    /// <summary>The values the contract analysis sheet (CreateExcel) reads off its rows: the room type and
    /// board captions, and a day's quota, rooms sold and rooms left.</summary>
    public partial class ContractAnalyseReport
    {
        private static string GetRoomTypeName(HotelRoomType p) => p.Remark;
        private static string GetBoardName(Board p) => p.Remark;
        private static int GetQuotaTotal(ContractAnalyseQuota w) => w.QuotaRoom;
        private static int GetSoldCount(ContractAnalyseSold w) => w.SoldRoom;
        private static int GetQuotaFree(ContractAnalyseQuota w) => w.LeftRoom;
    }
}
