/*
 * Lists the hotel's active room types that the offer lacks, lets the user tick some, and sends the
 * ticked ones to the server as new offer room types. Load builds the rows from OSpo and HotelId,
 * so those properties must be set before the dialog is shown. The Ekle click posts pending grid
 * edits, builds the new rows and starts an asynchronous update. Its completion callback passes the
 * stored rows to the opener, closes the wait form and ends the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>
    /// Adds room types to a special offer: the hotel's room types the offer does not have yet, each
    /// ticked to be added. The SPO screen sets ContractId, HotelId, OSpo, FrmType and AcanForm and
    /// shows it modally; Ekle stores the ticked rooms for the offer and hands the stored rows to the
    /// SPO screen.
    /// </summary>
    public class SpoCreateRoom : XtraForm
    {
        /// <summary>A room type of the hotel, ticked to be added.</summary>
        public class RoomRow
        {
            public bool Check { get; set; }
            public int HotelRoomTypeId { get; set; }
            public string Remark { get; set; }
            public int MaxAdult { get; set; }
            public int MaxChildren { get; set; }
            public int MaxGuest { get; set; }
        }

        /// <summary>
        /// Load replaces this list, so Rows returns the new list only after Load has run.
        /// </summary>
        private List<RoomRow> rows = new List<RoomRow>();
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private SimpleButton saveButton;
        private SimpleButton closeButton;

        public int ContractId { get; set; }
        public int HotelId { get; set; }
        /// <summary>The offer the rooms are added to.</summary>
        public Packet OSpo { get; set; }
        /// <summary>The offer's side (0 buy, 1 sale), as the SPO screen has it.</summary>
        public short FrmType { get; set; }
        /// <summary>The SPO screen that opened the dialog; it receives the stored rooms.</summary>
        public object AcanForm { get; set; }

        public SpoCreateRoom()
        {
            InitializeComponent();
            Load += SpoCreateRoom_Load;
        }

        /// <summary>The rows the dialog shows.</summary>
        public List<RoomRow> Rows => rows;

        private void SpoCreateRoom_Load(object sender, EventArgs e)
        {
            // An existing room type with no HotelRoomTypeId counts as id 0. For example, if the
            // offer has 12 and 15 and the hotel has active types 12, 14 and 15, only 14 is listed.
            var have = (OSpo?.PacketSpoRoomTypes ?? new List<PacketSpoRoomType>()).Select(r => r.HotelRoomTypeId.GetValueOrDefault()).ToList();
            rows = BelteTixMain.rClient.GetHotelRoomTypelist(HotelId).Where(r => !r.Passive && !have.Contains(r.RecId))
                .Select(r => new RoomRow { HotelRoomTypeId = r.RecId, Remark = r.Remark, MaxAdult = r.MaxAdult, MaxChildren = r.MaxChildren, MaxGuest = r.MaxGuest }).ToList();
            gridControl1.DataSource = rows;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // These two calls copy a tick still held in the cell editor into its RoomRow. Without
            // them, the last box clicked could be missing from add.
            gridView1.CloseEditor();
            gridView1.UpdateCurrentRow();
            // MaxGuest is turned into text, so 4 becomes "4".
            var add = rows.Where(r => r.Check).Select(r => new PacketSpoRoomType
            {
                PacketId = OSpo.RecId, HotelRoomTypeId = r.HotelRoomTypeId, MaxAdult = r.MaxAdult, MaxChildren = r.MaxChildren,
                MaxGuest = Convert.ToString(r.MaxGuest), PacketAccommodationTypes = new List<PacketAccommodationType>(), PacketPeriods = new List<PacketPeriod>(), State = State.Added,
            }).ToList();
            if (add.Count == 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Oda tipi seçiniz"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            var request = new updateSpoRoomTypeRequest { oListbool = add, accCreat = true, periodCreat = true, contractID = ContractId, specialPrice = false };
            // The wait form is opened only if it is not already showing, and the completion
            // callback closes it.
            if (!BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.ShowWaitForm();
            BelteTixMain.rClient.updateSpoRoomTypeAsync(request, oClient_updateSpoRoomTypeCompleted);
        }

        private void oClient_updateSpoRoomTypeCompleted(List<PacketSpoRoomType> stored)
        {
            // An opener that is not a SpoEdit gets no rows, but the dialog still closes with OK.
            if (AcanForm is SpoEdit spo)
                spo.refreshContractRoomType(stored);
            if (BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.CloseWaitForm();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Only the Check column can be edited, and the other columns are read-only.
        /// </summary>
        private void InitializeComponent()
        {
            gridControl1 = new DevExpress.XtraGrid.GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView { Name = "gridView1" };
            gridControl1.MainView = gridView1;
            gridView1.GridControl = gridControl1;
            int i = 0;
            foreach (var (field, caption, edit) in new[] { ("Check", "Seç", true), ("Remark", "Oda Tipi", false), ("MaxAdult", "Maks. Yetişkin", false), ("MaxChildren", "Maks. Çocuk", false), ("MaxGuest", "Maks. Kişi", false) })
            {
                var column = new DevExpress.XtraGrid.Columns.GridColumn { Name = "col" + field, FieldName = field, Caption = caption, Visible = true, VisibleIndex = i++ };
                column.OptionsColumn.AllowEdit = edit;
                gridView1.Columns.Add(column);
            }
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            saveButton = new SimpleButton { Name = "saveButton", Text = "Ekle", Location = new System.Drawing.Point(8, 6) };
            closeButton = new SimpleButton { Name = "closeButton", Text = "Kapat", Location = new System.Drawing.Point(96, 6) };
            saveButton.Click += saveButton_Click;
            closeButton.Click += (s, e) => Close();
            buttons.Controls.Add(saveButton);
            buttons.Controls.Add(closeButton);
            Controls.Add(gridControl1);
            Controls.Add(buttons);
            ClientSize = new System.Drawing.Size(520, 320);
            Name = "SpoCreateRoom";
            Text = "Oda Tipleri";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
