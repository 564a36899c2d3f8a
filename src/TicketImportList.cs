using System.Linq;
using BelteTix.Data;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>The operator's online tickets to import (the ticket integration on its ticket page), opened
    /// from the import list for an import definition of that kind with its operator chosen.</summary>
    public class TicketImportList : TicketIntegration
    {
        /// <summary>The operator of the import definition; chosen on the screen as it opens.</summary>
        public Operator Operator { get; set; }

        public TicketImportList() : this(0) { }

        protected TicketImportList(int importType)
        {
            ImportType = importType;
            Load += (s, e) =>
            {
                if (Operator != null && Controls.Find("lookUpEdit1", true).FirstOrDefault() is LookUpEdit operatorEdit)
                    operatorEdit.EditValue = Operator.RecId;
            };
        }
    }

    /// <summary>The operator's only-transfer bookings to import (the ticket integration on its transfer
    /// page), opened from the import list for an import definition of that kind.</summary>
    public class OnlyTransfersImport : TicketImportList
    {
        public OnlyTransfersImport() : base(1) { }
    }
}
