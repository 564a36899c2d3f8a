/*
 * Stores a request for extra rooms on a hotel's room types over a date range. The caller sets
 * HotelId, OperatorId, RoomTypeIds and salableRoom, and the dates in the two public date editors,
 * before showing the form. Load fills the heading from the cached hotel and operator lists. Saving
 * checks the room count and the dates, then sends one temporary quota per room type, and closes
 * with OK only if every call succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;

namespace BelteTix.Reports
{
    /// <summary>The request for more rooms that QuotaControlForm opens on the chosen days of a hotel's room
    /// types: the rooms asked and a note; saving stores a waiting request (the chart then marks those days).</summary>
    public partial class QuotaControlEdit : XtraForm
    {
        public DateEdit BeginDateEditor;
        public DateEdit EndDateEditor;
        public int HotelId { get; set; }
        public int OperatorId { get; set; }
        public List<int> RoomTypeIds { get; set; } = new List<int>();
        /// <summary>The chosen days hold stops or salable-room limits: the request is for salable rooms.</summary>
        public bool salableRoom { get; set; }

        public QuotaControlEdit()
        {
            InitializeComponent();
        }

        private void QuotaControlEdit_Load(object sender, EventArgs e)
        {
            this.localize(false, Name);
            Hotel hotel = BelteTixMain.hotelList.FirstOrDefault(h => h.RecId == HotelId);
            Operator op = BelteTixMain.operatorList.FirstOrDefault(o => o.RecId == OperatorId);
            // With no matching hotel only " / operator" shows; with no matching operator no
            // separator is added.
            hotelLabel.Text = hotel?.HotelName + (op == null ? "" : " / " + op.OperatorName);
            // The heading tells which of the two request kinds this is, localized under the form's
            // name.
            kindLabel.Text = BelteTixMain.kelimeKontrol(Name, salableRoom ? "Satılabilir oda talebi" : "Kontenjan talebi");
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // The spinner's value is truncated to an int; zero or a negative count is refused.
            int rooms = Convert.ToInt32(roomSpinEdit.Value);
            if (rooms <= 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Oda sayısı giriniz"));
                return;
            }
            DateTime begin = Convert.ToDateTime(BeginDateEditor.EditValue), end = Convert.ToDateTime(EndDateEditor.EditValue);
            // Equal dates pass, giving a one-day request.
            if (end < begin)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bitiş tarihi başlangıçtan önce olamaz"));
                return;
            }
            // Each room type is saved in its own call. If one fails, the earlier calls have
            // already been sent and the form stays open with the server's message. An empty
            // RoomTypeIds list sends nothing and still closes with OK.
            foreach (int roomTypeId in RoomTypeIds)
            {
                var answer = BelteTixMain.rClient.UpdateTempQuota(new TempQuota
                {
                    HotelId = HotelId, HotelName = BelteTixMain.hotelList.Where(h => h.RecId == HotelId).Select(h => h.HotelName).FirstOrDefault(),
                    RoomTypeId = roomTypeId, BeginDate = begin, EndDate = end, Extra = rooms,
                });
                if (answer.ErrorType != 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, answer.Message));
                    return;
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Closing a modal form without setting DialogResult returns Cancel to the caller.
            Close();
        }
    }
}
