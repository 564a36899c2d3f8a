/*
 * Edits the dates and basic room price of one price period of an offer's room type. The
 * constructor either loads the stored period or builds a new one. Kaydet checks the dates against
 * BeginDate and EndDate and sends a copy to the server. On success the period takes the returned
 * RecId and is passed to every open SpoPrices form showing the same room type. BeginDate and
 * EndDate must be set before saving: an unset EndDate is year 1, so every end date fails the range
 * check.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>
    /// One price period of a special offer's room type: its dates and basic room price. The SPO
    /// prices screen opens it for the double-clicked period (its id, the room type's id and the last
    /// period end) with the offer's stay dates as BeginDate and EndDate; Kaydet stores the period and
    /// puts it back into the open prices screen.
    /// </summary>
    public class SpoPeriodEdit : XtraForm
    {
        private readonly islemTipi islem;
        private readonly int roomTypeId;
        private readonly PacketPeriod period;
        private DateEdit beginDateEdit;
        private DateEdit endDateEdit;
        private SpinEdit priceSpinEdit;
        private SimpleButton saveButton;
        private SimpleButton closeButton;

        /// <summary>The offer's first stay day: no period begins earlier.</summary>
        public DateTime BeginDate { get; set; }
        /// <summary>The offer's last stay day: no period ends later.</summary>
        public DateTime EndDate { get; set; }

        public SpoPeriodEdit(islemTipi islem, int recId, int roomTypeId, DateTime maxDate)
        {
            this.islem = islem;
            this.roomTypeId = roomTypeId;
            InitializeComponent();
            // Yeni skips the server lookup, and a null lookup result is also treated as a new
            // period.
            period = islem == islemTipi.Yeni ? null : BelteTixMain.rClient.GetSpoPeriod(recId);
            if (period == null)
                period = new PacketPeriod { PacketRoomTypeId = roomTypeId, BeginDate = maxDate.AddDays(1), EndDate = maxDate.AddDays(1), BasicRoomPrice = 0, State = State.Added };
            beginDateEdit.EditValue = period.BeginDate;
            endDateEdit.EditValue = period.EndDate;
            priceSpinEdit.EditValue = Convert.ToDecimal(period.BasicRoomPrice ?? 0);
        }

        /// <summary>The period as the dialog keeps it.</summary>
        public PacketPeriod Period => period;

        private void saveButton_Click(object sender, EventArgs e)
        {
            DateTime begin = beginDateEdit.DateTime.Date, end = endDateEdit.DateTime.Date;
            string error = "";
            if (beginDateEdit.EditValue == null || endDateEdit.EditValue == null)
                error = "Başlangıç ve bitiş tarihi giriniz...";
            else if (end < begin)
                error = "Bitiş Tarihi Başlangıç Tarihinden Küçük Olamaz...";
            else if (begin < BeginDate.Date || end > EndDate.Date)
                error = "Period tarihleri kontrat tarihleri arasında olmalı...";
            if (error.Length > 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, error), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            period.BeginDate = begin;
            period.EndDate = end;
            period.BasicRoomPrice = Convert.ToDouble(priceSpinEdit.EditValue ?? 0);
            // RecId above 0 means the server already stores the period, so it is modified rather
            // than added.
            period.State = period.RecId > 0 ? State.Modified : State.Added;
            // The server receives a separate object built from the checked values, not the
            // dialog's own period.
            var saved = new PacketPeriod { RecId = period.RecId, PacketRoomTypeId = roomTypeId, BeginDate = begin, EndDate = end, BasicRoomPrice = period.BasicRoomPrice, AccommodationType = period.AccommodationType, State = period.State };
            returnMessage rm = BelteTixMain.rClient.updateSpoPeriod(saved);
            if (rm.ErrorType != ErrorType.Success)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, rm.Message));
                return;
            }
            // A failed save leaves the period holding the new values with an Added or Modified
            // state.
            period.RecId = rm.RecId;
            period.State = State.Unchanged;
            // Only price screens whose room type has this RecId are told about the saved period.
            foreach (var prices in Application.OpenForms.OfType<SpoPrices>().Where(f => f.ORoomType != null && f.ORoomType.RecId == roomTypeId))
                prices.PeriodSaved(period);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            beginDateEdit = new DateEdit { Name = "beginDateEdit", Location = new System.Drawing.Point(120, 12), Width = 150 };
            endDateEdit = new DateEdit { Name = "endDateEdit", Location = new System.Drawing.Point(120, 40), Width = 150 };
            priceSpinEdit = new SpinEdit { Name = "priceSpinEdit", Location = new System.Drawing.Point(120, 68), Width = 150 };
            saveButton = new SimpleButton { Name = "saveButton", Text = "Kaydet", Location = new System.Drawing.Point(120, 100) };
            closeButton = new SimpleButton { Name = "closeButton", Text = "Kapat", Location = new System.Drawing.Point(200, 100) };
            saveButton.Click += saveButton_Click;
            closeButton.Click += (s, e) => Close();
            Controls.Add(new LabelControl { Text = "Başlangıç", Location = new System.Drawing.Point(12, 15) });
            Controls.Add(new LabelControl { Text = "Bitiş", Location = new System.Drawing.Point(12, 43) });
            Controls.Add(new LabelControl { Text = "Oda Fiyatı", Location = new System.Drawing.Point(12, 71) });
            Controls.AddRange(new Control[] { beginDateEdit, endDateEdit, priceSpinEdit, saveButton, closeButton });
            ClientSize = new System.Drawing.Size(300, 140);
            Name = "SpoPeriodEdit";
            Text = "Periyot";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
