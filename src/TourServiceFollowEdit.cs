using System;
using System.Collections;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>Tour service follow-up (Tur Hizmet Takibi): the services (tour charges) each tour date
    /// of the dates needs from its suppliers, with the pax; the focused service is marked arranged
    /// (or not) with a note.</summary>
    public class TourServiceFollowEdit : FilterGridForm
    {
        internal readonly LookUpEdit tourEdit = new LookUpEdit { Name = "tourEdit" };
        internal readonly TextEdit remarkEdit = new TextEdit { Name = "remarkEdit" };
        internal readonly BarButtonItem arrangedItem = new BarButtonItem { Caption = "Ayarlandı" };
        internal readonly BarButtonItem openItem = new BarButtonItem { Caption = "Ayarlanmadı" };

        public TourServiceFollowEdit() : base("TourServiceFollowEdit", "Tur Hizmet Takibi", "Tur Tarihi")
        {
            tourEdit.Properties.DataSource = BelteTixMain.tourList;
            tourEdit.Properties.ValueMember = "RecId";
            tourEdit.Properties.DisplayMember = "TourName";
            AddFilter("Tur", tourEdit);
            AddFilter("Not", remarkEdit, 200);
            AddItem(arrangedItem, () => Mark(true));
            AddItem(openItem, () => Mark(false));
        }

        protected override IList Query() => BelteTixMain.rClient.GetTourServiceFollow(BeginDate, EndDate, Convert.ToInt32(tourEdit.EditValue ?? 0));

        void Mark(bool arranged)
        {
            var row = Focused<TourServiceRow>();
            if (row == null) return;
            BelteTixMain.rClient.UpdateTourServiceFollow(row.TourDateId, row.TourChargeId, arranged, remarkEdit.Text.Trim().Length > 0 ? remarkEdit.Text.Trim() : row.Remark);
            RefreshRows();
        }
    }
}
