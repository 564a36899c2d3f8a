/*
 * Edits one vehicle row's guide job on a form built entirely in code: the constructor lays out
 * four labelled editors and two buttons and binds the lookups to the shared guide and
 * meeting-place lists. The caller must set tourVehicle before the form loads, because Load copies
 * its guide, tour guide, meeting time and place into the editors. Saving copies the editors back
 * onto that same object, marks it Modified and sends it with UpdateOperationVehicle. Only on
 * success does it refresh the open guide management row and close with OK.
 */
using System;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>The guide job that the guide management opens for a vehicle row (double click or F4): its guide,
    /// tour guide, meeting time and place. Saved through the operation vehicle, and the open guide management shows
    /// the row again.</summary>
    public class GuideManagementEdit : XtraForm
    {
        /// <summary>The vehicle row being edited.</summary>
        public TourVehicle tourVehicle;

        internal readonly LookUpEdit guideLookUpEdit = new LookUpEdit { Name = "guideLookUpEdit" };
        internal readonly LookUpEdit tourGuideLookUpEdit = new LookUpEdit { Name = "tourGuideLookUpEdit" };
        internal readonly TimeEdit meetingTimeEdit = new TimeEdit { Name = "meetingTimeEdit" };
        internal readonly LookUpEdit meetingPlaceLookUpEdit = new LookUpEdit { Name = "meetingPlaceLookUpEdit" };
        internal readonly SimpleButton saveButton = new SimpleButton { Name = "saveButton", Text = "Kaydet" };
        internal readonly SimpleButton closeButton = new SimpleButton { Name = "closeButton", Text = "Kapat" };

        public GuideManagementEdit()
        {
            Name = "GuideManagementEdit";
            Text = "Rehber Görevi";
            ClientSize = new System.Drawing.Size(380, 180);
            // KeyPreview lets the form's own KeyDown handler see Escape even while an editor has
            // focus.
            KeyPreview = true;
            Add("Rehber", guideLookUpEdit, 12);
            Add("Tur Rehberi", tourGuideLookUpEdit, 44);
            Add("Buluşma Saati", meetingTimeEdit, 76);
            Add("Buluşma Yeri", meetingPlaceLookUpEdit, 108);
            // Both guide editors share one list, storing the guide's RecId and showing its
            // GuideName.
            foreach (var lookUp in new[] { guideLookUpEdit, tourGuideLookUpEdit })
            {
                lookUp.Properties.DataSource = BelteTixMain.guideList;
                lookUp.Properties.ValueMember = "RecId";
                lookUp.Properties.DisplayMember = "GuideName";
            }
            meetingPlaceLookUpEdit.Properties.DataSource = BelteTixMain.MeetingPlaceList;
            meetingPlaceLookUpEdit.Properties.ValueMember = "RecId";
            meetingPlaceLookUpEdit.Properties.DisplayMember = "MeetingPlaceCode";
            saveButton.SetBounds(190, 142, 85, 26);
            closeButton.SetBounds(283, 142, 85, 26);
            Controls.Add(saveButton);
            Controls.Add(closeButton);
            saveButton.Click += saveButton_Click;
            closeButton.Click += (s, e) => Close();
            Load += GuideManagementEdit_Load;
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
        }

        /// <summary>
        /// Puts a caption at x 12 and its editor at x 120, 248 px wide, on one row. The label sits
        /// 3 px lower to line up with the 22 px editor, and callers step the rows 32 px apart.
        /// </summary>
        void Add(string caption, Control editor, int top)
        {
            Controls.Add(new LabelControl { Text = caption, Left = 12, Top = top + 3, Width = 100 });
            editor.SetBounds(120, top, 248, 22);
            Controls.Add(editor);
        }

        void GuideManagementEdit_Load(object sender, EventArgs e)
        {
            this.localize(false, Name);
            guideLookUpEdit.EditValue = tourVehicle.GuideId;
            tourGuideLookUpEdit.EditValue = tourVehicle.TourGuideId;
            meetingTimeEdit.EditValue = tourVehicle.MeetingTime;
            meetingPlaceLookUpEdit.EditValue = tourVehicle.MeetingPlaceId;
        }

        /// <summary>
        /// Turns a lookup value into a nullable id: null, DBNull and anything whose text is empty
        /// give null, so a cleared lookup clears the id; a value such as 7 gives 7.
        /// </summary>
        static int? Id(object value) => value == null || value is DBNull || Convert.ToString(value) == "" ? (int?)null : Convert.ToInt32(value);

        void saveButton_Click(object sender, EventArgs e)
        {
            tourVehicle.GuideId = Id(guideLookUpEdit.EditValue);
            tourVehicle.TourGuideId = Id(tourGuideLookUpEdit.EditValue);
            tourVehicle.MeetingPlaceId = Id(meetingPlaceLookUpEdit.EditValue);
            // A cleared time editor leaves the stored meeting time as it was rather than clearing
            // it.
            if (meetingTimeEdit.EditValue != null)
                tourVehicle.MeetingTime = meetingTimeEdit.Time;
            tourVehicle.State = State.Modified;
            returnMessage rM = BelteTixMain.rClient.UpdateOperationVehicle(tourVehicle);
            // Any non-zero error type counts as failure: the message is shown and the form stays
            // open with the edits in place.
            if (rM.ErrorType != 0)
            {
                XtraMessageBox.Show(rM.Message);
                return;
            }
            (Application.OpenForms["GuideManagement"] as GuideManagement)?.RefreshVehicle(tourVehicle);
            // The refresh just above finds the guide management form by its Name and is skipped
            // when that form isn't open.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
