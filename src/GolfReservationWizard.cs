using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>Adds games to a golf reservation: the course (the golf courses, hotels of IsProduct 2, as the reservation
    /// lists them), the course's game type by its code, the date, and the guests who play (ticked in the list); OK hands
    /// the game once, with the ticked guests, to the golf reservation (OpenedForm), which books it for each of them.</summary>
    public class GolfReservationWizard : XtraForm
    {
        protected internal readonly LookUpEdit courseLookUpEdit = new LookUpEdit { Name = "courseLookUpEdit", Width = 220 };
        protected internal readonly LookUpEdit gameTypeLookUpEdit = new LookUpEdit { Name = "gameTypeLookUpEdit", Width = 220 };
        protected internal readonly DateEdit gameDateEdit = new DateEdit { Name = "gameDateEdit", Width = 120 };
        protected internal readonly GridControl gridControl1;
        protected internal readonly GridView gridView1;
        protected internal readonly SimpleButton okButton = new SimpleButton { Name = "okButton", Text = "Ekle", Width = 90 };

        public List<GolfCustomerDto> Customers { get; set; } = new List<GolfCustomerDto>();
        public List<HotelRoomType> HotelRooms { get; set; } = new List<HotelRoomType>();
        public GolfReservationEdit OpenedForm { get; set; }
        public int OperatorId { get; set; }

        /// <summary>A guest as listed, ticked when playing.</summary>
        public class Player
        {
            public bool Check { get; set; }
            public int CustomerId { get; set; }
            public string Name { get; set; }
        }

        public List<Player> Players { get; private set; } = new List<Player>();

        public GolfReservationWizard()
        {
            Name = "GolfReservationWizard";
            Text = "Golf";
            Size = new Size(500, 420);
            gridControl1 = ScreenParts.Grid("gridControl1", out gridView1, new[] { ("Check", "Seç"), ("Name", "Misafir") }, "Check");
            var top = new PanelControl { Dock = DockStyle.Top, Height = 110 };
            int y = 8;
            foreach (var (caption, editor) in new (string, Control)[] { ("Saha", courseLookUpEdit), ("Oyun tipi", gameTypeLookUpEdit), ("Tarih", gameDateEdit) })
            {
                top.Controls.Add(new LabelControl { Text = caption, Location = new Point(10, y + 3) });
                editor.Location = new Point(100, y);
                top.Controls.Add(editor);
                y += 30;
            }
            okButton.Location = new Point(340, 8);
            top.Controls.Add(okButton);
            Controls.Add(gridControl1);
            Controls.Add(top);
            courseLookUpEdit.Properties.ValueMember = "RecId";
            courseLookUpEdit.Properties.DisplayMember = "HotelName";
            gameTypeLookUpEdit.Properties.ValueMember = "RecId";
            gameTypeLookUpEdit.Properties.DisplayMember = "Code";
            courseLookUpEdit.EditValueChanged += (s, e) => CourseGameTypes();
            okButton.Click += (s, e) => Add();
            Load += (s, e) =>
            {
                courseLookUpEdit.Properties.DataSource = BelteTixMain.hotelList.Where(h => h.IsProduct == 2).ToList();
                Players = Customers.Select(c => new Player { CustomerId = c.CustomerId, Name = ((c.Customer?.FirstName ?? "") + " " + (c.Customer?.LastName ?? "")).Trim() }).ToList();
                gridControl1.DataSource = Players;
                this.localize(false, Name);
            };
        }

        /// <summary>Lists the picked course's game types by their code: its hotel room types, fetched once into the
        /// reservation's HotelRooms as its course cell fetches them.</summary>
        void CourseGameTypes()
        {
            int courseId = Convert.ToInt32(courseLookUpEdit.EditValue ?? 0);
            if (courseId > 0 && !HotelRooms.Any(r => r.HotelId == courseId))
                HotelRooms.AddRange(BelteTixMain.rClient.GetHotelRoomTypelist(courseId));
            gameTypeLookUpEdit.EditValue = null;
            gameTypeLookUpEdit.Properties.DataSource = HotelRooms.Where(r => r.HotelId == courseId).Select(r => new { r.RecId, r.RoomType.Code }).ToList();
        }

        /// <summary>Hands the game and the ticked guests to the golf reservation and closes.</summary>
        public void Add()
        {
            gridView1.PostEditor();
            var playing = Players.Where(p => p.Check).ToList();
            if (courseLookUpEdit.EditValue == null || gameDateEdit.EditValue == null || !playing.Any())
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Saha, tarih ve misafir seçiniz"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int courseId = Convert.ToInt32(courseLookUpEdit.EditValue), gameType = Convert.ToInt32(gameTypeLookUpEdit.EditValue ?? 0);
            var details = new List<GolfReservationDetail> { new GolfReservationDetail { CourseId = courseId, GameTypeId = gameType, GameDate = gameDateEdit.DateTime.Date, State = State.New } };
            var guests = playing.Select(p => new ReservationDetailEdit.PCustomer { CustomerID = p.CustomerId, Name = p.Name, check = true }).ToList();
            OpenedForm.AddGolfDetail(guests, details);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
