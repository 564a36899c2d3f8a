using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.Settings.SednaDefinitions
{
    /// <summary>The fixed remarks (Sabit Açıklamalar) that the reservation screens offer, by the remark field
    /// they fill: the reservation's, the hotel's or the transfer's remark.</summary>
    public class DefaultRemarkList : CodeListForm<DefaultRemark>
    {
        /// <summary>A kind of remark: the RemarkType value the reservation screens read, and its caption.</summary>
        public class RemarkKind
        {
            public string Code { get; set; }
            public string Name { get; set; }
        }

        public static readonly List<RemarkKind> Kinds = new List<RemarkKind>
        {
            new RemarkKind { Code = "ReservationRemark", Name = "Rezervasyon Açıklaması" },
            new RemarkKind { Code = "ReservationHotelRemark", Name = "Otel Açıklaması" },
            new RemarkKind { Code = "ReservationTransferRemark", Name = "Transfer Açıklaması" },
        };

        public DefaultRemarkList() : base("DefaultRemarkList", "Sabit Açıklamalar", null,
            new CodeField("RemarkType", "Tip", true) { LookupSource = () => Kinds, ValueMember = "Code", DisplayMember = "Name" },
            new CodeField("Remark", "Açıklama", true))
        {
        }

        protected override List<DefaultRemark> LoadRows() => BelteTixMain.rClient.GetDefaultRemarkList();
        protected override returnMessage SaveRow(DefaultRemark row) => BelteTixMain.rClient.UpdateDefaultRemark(row);
        protected override returnMessage DeleteRow(DefaultRemark row) => BelteTixMain.rClient.DeleteDefaultRemark(row.RecId);
        protected override void Publish(List<DefaultRemark> fresh) => BelteTixMain.DefaultRemarkList = fresh;
    }
}
