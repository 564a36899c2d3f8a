using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;

namespace BelteTix
{
    /// <summary>The boards list and the change flag of the other-promotion screen, as the promotion
    /// screens beside it (DayPromotion, EarlyEdit) hold them.</summary>
    public partial class OtherPromotion
    {
        /// <summary>Lists the boards the hotel's contracts of that side price: a board already on the
        /// packet is checked; for a new packet, a board the contract uses starts checked.</summary>
        private void PansiyonBilgisi(int hotelId, byte buySale)
        {
            oBoardCost = BelteTixMain.rClient.GetHotelBoardCostList(hotelId, buySale);
            foreach (int oType in oBoardCost)
            {
                string cType = BelteTixMain.BoardList.Where(cl => cl.RecId == oType).Select(cl => cl.Code).FirstOrDefault();
                PacketBoardCost oPack = oOp.PacketBoardCosts.FirstOrDefault(cl => cl.BoardCostId == oType);
                bool check = oPack != null || (islem == islemTipi.Yeni && usedContractBoard.Contains(oType));
                checkedListBoxControl1.Items.Add(oType, cType, check ? CheckState.Checked : CheckState.Unchecked, true);
            }
        }

        /// <summary>Any change of the packet marks it Modified.</summary>
        void oEb_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            oOp.State = State.Modified;
        }
    }
}
