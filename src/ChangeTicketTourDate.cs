using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>Moves the focused ticket of the ticket list (AcanForm) to another day (or tour): the tour (tur) and
    /// day of its tour date (ODate) are offered; OK looks up the tour's date on the chosen day in the same
    /// sub-region and hands it to the list's ChangeTourDate, which reprices and saves the ticket.</summary>
    public class ChangeTicketTourDate : XtraForm
    {
        protected internal readonly LookUpEdit tourLookUpEdit = new LookUpEdit { Name = "tourLookUpEdit", Location = new Point(100, 10), Width = 250 };
        protected internal readonly DateEdit tourDateEdit = new DateEdit { Name = "tourDateEdit", Location = new Point(100, 40), Width = 150 };
        protected internal readonly SimpleButton okButton = new SimpleButton { Name = "okButton", Text = "Tamam", Location = new Point(100, 75), Width = 80 };

        /// <summary>The ticket list that opened the dialog.</summary>
        public TicketList AcanForm { get; set; }
        /// <summary>The ticket's tour.</summary>
        public Tour tur { get; set; }
        /// <summary>The ticket's tour date.</summary>
        public TourDate ODate { get; set; }

        public ChangeTicketTourDate()
        {
            Name = "ChangeTicketTourDate";
            Text = "Tur Tarihi Değiştir";
            Size = new Size(400, 150);
            Controls.Add(new LabelControl { Text = "Tur", Location = new Point(10, 13) });
            Controls.Add(new LabelControl { Text = "Tarih", Location = new Point(10, 43) });
            Controls.Add(tourLookUpEdit);
            Controls.Add(tourDateEdit);
            Controls.Add(okButton);
            tourLookUpEdit.Properties.DataSource = BelteTixMain.tourList;
            tourLookUpEdit.Properties.ValueMember = "RecId";
            tourLookUpEdit.Properties.DisplayMember = "TourName";
            okButton.Click += (s, e) => Choose();
            Load += (s, e) =>
            {
                tourLookUpEdit.EditValue = tur?.RecId;
                tourDateEdit.DateTime = ODate?.TourDate1 ?? DateTime.Today;
                this.localize(false, Name);
            };
        }

        /// <summary>Hands the tour's date on the chosen day to the ticket list and closes; says so when there is none.</summary>
        public void Choose()
        {
            int tourId = Convert.ToInt32(tourLookUpEdit.EditValue ?? 0);
            DateTime day = tourDateEdit.DateTime.Date;
            TourDate found = BelteTixMain.rClient.getTourDateList(day, day, ODate?.SubRegionId ?? 0, 0, tourId, 0).FirstOrDefault(d => d.TourId == tourId);
            if (found == null)
            {
                XtraMessageBox.Show(this, BelteTixMain.kelimeKontrol(Name, "Seçilen Tarihte Tur Yoktur..."));
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
            AcanForm.ChangeTourDate(found);
        }
    }
}
