/*
 * Gathers one set of changes for the selected transfers and passes them in a single
 * ChangeTransferFields call on the open TransferOperationList. Each value goes along with the
 * state of its check box: the date with its kind from dateTypeGroup, the times with the mode from
 * timeChangeGroup and the keys of the ticked time boxes, and the chosen flight. Show(direction)
 * records the direction and sets the title; Apply reads every control and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace BelteTix
{
    /// <summary>Change of the selected transfers (Transfer Değişikliği) of the transfer operation: a new
    /// date (of the flight, the pick-up or the transfer itself), new times (flight, pick-up, meeting,
    /// landing) set or moved forward or back, or another flight; Uygula hands them to the operation
    /// list's ChangeTransferFields. Opened for arrivals (0) or departures (1).</summary>
    public class TransferChangeEdit : XtraForm
    {
        internal readonly CheckEdit dateCheck = new CheckEdit { Name = "dateCheck", Text = "Tarih", Location = new Point(10, 10), Width = 90 };
        internal readonly DateEdit dateEdit = new DateEdit { Name = "dateEdit", Location = new Point(110, 10), Width = 120 };
        internal readonly RadioGroup dateTypeGroup = new RadioGroup { Name = "dateTypeGroup", Location = new Point(240, 6), Size = new Size(260, 28) };
        internal readonly CheckEdit timeCheck = new CheckEdit { Name = "timeCheck", Text = "Saat", Location = new Point(10, 44), Width = 90 };
        internal readonly RadioGroup timeChangeGroup = new RadioGroup { Name = "timeChangeGroup", Location = new Point(110, 40), Size = new Size(260, 28) };
        internal readonly CheckEdit flightTimeCheck = new CheckEdit { Name = "flightTimeCheck", Text = "Uçuş", Location = new Point(10, 78), Width = 90 };
        internal readonly TimeEdit flightTimeEdit = new TimeEdit { Name = "flightTimeEdit", Location = new Point(110, 78), Width = 90 };
        internal readonly CheckEdit deparTimeCheck = new CheckEdit { Name = "deparTimeCheck", Text = "Alınış", Location = new Point(10, 106), Width = 90 };
        internal readonly TimeEdit deparTimeEdit = new TimeEdit { Name = "deparTimeEdit", Location = new Point(110, 106), Width = 90 };
        internal readonly CheckEdit meetingTimeCheck = new CheckEdit { Name = "meetingTimeCheck", Text = "Buluşma", Location = new Point(10, 134), Width = 90 };
        internal readonly TimeEdit meetingTimeEdit = new TimeEdit { Name = "meetingTimeEdit", Location = new Point(110, 134), Width = 90 };
        internal readonly CheckEdit varisTimeCheck = new CheckEdit { Name = "varisTimeCheck", Text = "Varış", Location = new Point(10, 162), Width = 90 };
        internal readonly TimeEdit varisTimeEdit = new TimeEdit { Name = "varisTimeEdit", Location = new Point(110, 162), Width = 90 };
        internal readonly LookUpEdit flightEdit = new LookUpEdit { Name = "flightEdit", Location = new Point(110, 196), Width = 150 };
        internal readonly SimpleButton applyButton = new SimpleButton { Name = "applyButton", Text = "Uygula", Location = new Point(300, 230), Width = 90 };

        /// <summary>0 arrivals, 1 departures.</summary>
        public int Direction { get; private set; }

        public TransferChangeEdit()
        {
            Name = "TransferChangeEdit";
            Text = "Transfer Değişikliği";
            ClientSize = new Size(520, 266);
            dateEdit.DateTime = DateTime.Today;
            // The item values Flight, Depar and Transfer are the strings passed on as the date
            // kind; the Turkish texts are only captions.
            dateTypeGroup.Properties.Items.AddRange(new[] { new RadioGroupItem("Flight", "Uçuş"), new RadioGroupItem("Depar", "Alınış"), new RadioGroupItem("Transfer", "Transfer") });
            dateTypeGroup.EditValue = "Flight";
            // The mode values are the ints 0, 1 and 2, which Apply reads with Convert.ToInt32; the
            // default 0 is the first item.
            timeChangeGroup.Properties.Items.AddRange(new[] { new RadioGroupItem(0, "Değiştir"), new RadioGroupItem(1, "İleri"), new RadioGroupItem(2, "Geri") });
            timeChangeGroup.EditValue = 0;
            // The lookup's value is the flight's RecId, shown by FlightCode, taken from the
            // FlightList held when the form is built.
            flightEdit.Properties.DataSource = BelteTixMain.FlightList;
            flightEdit.Properties.ValueMember = "RecId";
            flightEdit.Properties.DisplayMember = "FlightCode";
            Controls.Add(new LabelControl { Text = "Uçuş Kodu", Location = new Point(10, 199) });
            Controls.AddRange(new Control[] { dateCheck, dateEdit, dateTypeGroup, timeCheck, timeChangeGroup, flightTimeCheck, flightTimeEdit, deparTimeCheck, deparTimeEdit,
                meetingTimeCheck, meetingTimeEdit, varisTimeCheck, varisTimeEdit, flightEdit, applyButton });
            applyButton.Click += (s, e) => Apply();
            Load += (s, e) => this.localize(false, Name);
        }

        public void Show(int direction)
        {
            Direction = direction;
            // The title goes through kelimeKontrol under the form's name. Only direction 0 gives
            // the arrival title; any other value gives the departure title.
            Text = BelteTixMain.kelimeKontrol(Name, direction == 0 ? "Geliş Transfer Değişikliği" : "Dönüş Transfer Değişikliği", false);
            Show();
        }

        public void Apply()
        {
            // When the operation list is not open, Apply returns and the form stays open.
            var list = Application.OpenForms["TransferOperationList"] as TransferOperationList;
            if (list == null)
                return;
            // The ticked time boxes add their keys in a fixed order: Flight, Depar, Meeting,
            // Varış. When none is ticked, an empty list is passed.
            var types = new List<string>();
            if (flightTimeCheck.Checked) types.Add("Flight");
            if (deparTimeCheck.Checked) types.Add("Depar");
            if (meetingTimeCheck.Checked) types.Add("Meeting");
            if (varisTimeCheck.Checked) types.Add("Varış");
            // Every value is sent whatever its check box says, with the check states alongside,
            // and an empty flight lookup becomes 0. For example, ticking Saat with İleri and only
            // Uçuş sends types [Flight], mode 1, timeCheck true and the flight time.
            list.ChangeTransferFields(dateEdit.DateTime.Date, Convert.ToString(dateTypeGroup.EditValue), dateCheck.Checked, flightTimeEdit.Time, deparTimeEdit.Time, meetingTimeEdit.Time, varisTimeEdit.Time,
                types, Convert.ToInt32(timeChangeGroup.EditValue), timeCheck.Checked, Convert.ToInt32(flightEdit.EditValue ?? 0));
            // The form closes after one apply.
            Close();
        }
    }
}
