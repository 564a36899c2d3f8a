/*
 * Holds two plain property classes nested in TicketIntegration: Deffination is public, while
 * TicketData is private, so only TicketIntegration code can use it.
 */
using BelteTix.Data;

namespace BelteTix
{
    public partial class TicketIntegration
    {
        public class Deffination
        {
            public int RecId { get; set; }
            public string Code { get; set; }
            public string CrossCode { get; set; }
            /// <summary>
            /// Nullable, so a row may have no operator.
            /// </summary>
            public int? OperatorId { get; set; }
            public State State { get; set; }
        }

        private class TicketData
        {
            public int KayitNo { get; set; }
            public string Seri { get; set; }
            public int BiletNo { get; set; }
            public string Mesaj { get; set; }
        }
    }
}
