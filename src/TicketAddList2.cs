using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The ticket books given to guides (Bilet Zimmetleme): serial, first and last number,
    /// guide, operator and date. The service refuses a book whose numbers run backwards or overlap
    /// another book of the serial.</summary>
    public class TicketAddList2 : CodeListForm<TicketAdd>
    {
        public TicketAddList2() : base("TicketAdds", "Bilet Zimmetleme", null,
            new CodeField("Serial", "Seri", true),
            new CodeField("TicketNoBegin", "İlk No", true),
            new CodeField("TicketNoEnd", "Son No", true),
            new CodeField("GuideId", "Rehber", true) { LookupSource = () => BelteTixMain.guideList, DisplayMember = "GuideName" },
            new CodeField("OperatorId", "Operatör") { LookupSource = () => BelteTixMain.operatorList, DisplayMember = "OperatorName" },
            new CodeField("AddDate", "Tarih", true))
        {
        }

        protected override List<TicketAdd> LoadRows() => BelteTixMain.rClient.GetTicketAddlist();
        protected override returnMessage SaveRow(TicketAdd row) => BelteTixMain.rClient.UpdateTicketAdd(row);
        protected override returnMessage DeleteRow(TicketAdd row) => BelteTixMain.rClient.DeleteTicketAdd(row.RecId);
    }
}
