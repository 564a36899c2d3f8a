/*
 * Edits one FreeRoomInfo record in a form whose labels and editors are built and stacked in code.
 * The constructor lays out each caption and editor pair and wires the buttons. Show must run
 * before Save, because it sets the islem mode, the owning list and the freeRoom record that Save
 * writes into. Save checks the entries in order, copies the editor values onto that record, stamps
 * the record or update user and time, and sends it to the server. On success it refreshes the
 * owning list and closes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>A free room of a hotel (the rooms the hotel gives free over a period): hotel, dates,
    /// authority, the free amounts on the buy and sale side and a remark. Save stores it and lists the
    /// free rooms again on the list that opened it.</summary>
    public class FreeRoomEdit : XtraForm
    {
        protected internal readonly LookUpEdit hotelLookUpEdit = new LookUpEdit { Name = "hotelLookUpEdit", Width = 250 };
        protected internal readonly LookUpEdit authorityLookUpEdit = new LookUpEdit { Name = "authorityLookUpEdit", Width = 250 };
        protected internal readonly DateEdit beginDateEdit = new DateEdit { Name = "beginDateEdit", Width = 120 };
        protected internal readonly DateEdit endDateEdit = new DateEdit { Name = "endDateEdit", Width = 120 };
        protected internal readonly CalcEdit amountCalcEdit = new CalcEdit { Name = "amountCalcEdit", Width = 120 };
        protected internal readonly CalcEdit saleAmountCalcEdit = new CalcEdit { Name = "saleAmountCalcEdit", Width = 120 };
        protected internal readonly MemoEdit remarkMemoEdit = new MemoEdit { Name = "remarkMemoEdit", Width = 250, Height = 60 };
        protected internal readonly SimpleButton saveButton = new SimpleButton { Name = "saveButton", Text = "Kaydet", Width = 90 };
        protected internal readonly SimpleButton cancelButton = new SimpleButton { Name = "cancelButton", Text = "Vazgeç", Width = 90 };

        private const string formName = "FreeRooms";
        private islemTipi islem;
        private FreeRoomInfo freeRoom;
        private FreeRoomList owner;

        public FreeRoomEdit()
        {
            Name = "FreeRoomEdit";
            Text = "Free Room";
            Size = new Size(420, 380);
            // Each row starts below the previous editor. With y at 10 and an editor 20 pixels
            // high, the next label and editor go at 38, and the memo's set height of 60 pushes the
            // buttons further down.
            int y = 10;
            foreach (var (caption, editor) in new (string, Control)[] { ("Otel", hotelLookUpEdit), ("Yetki", authorityLookUpEdit), ("Başlangıç", beginDateEdit), ("Bitiş", endDateEdit),
                                                                         ("Alış", amountCalcEdit), ("Satış", saleAmountCalcEdit), ("Açıklama", remarkMemoEdit) })
            {
                Controls.Add(new LabelControl { Text = caption, Location = new Point(10, y + 3) });
                editor.Location = new Point(120, y);
                Controls.Add(editor);
                y += editor.Height + 8;
            }
            saveButton.Location = new Point(120, y + 5);
            cancelButton.Location = new Point(220, y + 5);
            Controls.Add(saveButton);
            Controls.Add(cancelButton);
            // The lookups hold RecId values and only show HotelName or Code, so EditValue is the
            // id that Save converts with Convert.ToInt32.
            hotelLookUpEdit.Properties.ValueMember = "RecId";
            hotelLookUpEdit.Properties.DisplayMember = "HotelName";
            authorityLookUpEdit.Properties.ValueMember = "RecId";
            authorityLookUpEdit.Properties.DisplayMember = "Code";
            saveButton.Click += (s, e) => Save();
            cancelButton.Click += (s, e) => Close();
            Load += (s, e) => this.localize(false, Name);
        }

        /// <summary>Opens a new free room (islemTipi.Yeni) or the stored one to change or view.</summary>
        public void Show(islemTipi iIslem, int recId, FreeRoomList list)
        {
            islem = iIslem;
            owner = list;
            hotelLookUpEdit.Properties.DataSource = BelteTixMain.hotelList;
            authorityLookUpEdit.Properties.DataSource = BelteTixMain.yetki(formName);
            // For islemTipi.Yeni the recId argument is ignored and a fresh FreeRoomInfo is made.
            // In every other mode the stored record is fetched by recId.
            freeRoom = islem == islemTipi.Yeni ? new FreeRoomInfo() : BelteTixMain.rClient.GetFreeRoom(recId);
            hotelLookUpEdit.EditValue = freeRoom.HotelId;
            authorityLookUpEdit.EditValue = freeRoom.Authority;
            beginDateEdit.EditValue = freeRoom.BeginDate;
            endDateEdit.EditValue = freeRoom.EndDate;
            amountCalcEdit.EditValue = freeRoom.Amount;
            saleAmountCalcEdit.EditValue = freeRoom.SaleAmount;
            remarkMemoEdit.Text = freeRoom.Remark;
            // Save is disabled only in Izleme mode. Cancel stays enabled in every mode.
            saveButton.Enabled = islem != islemTipi.Izleme;
            // With a list, the form opens under the list's MdiParent. With a null list no
            // MdiParent is set, and Save later skips the refresh.
            if (list != null) MdiParent = list.MdiParent;
            // The call has no arguments, so it runs the base Form.Show, not this overload.
            Show();
        }

        /// <summary>Checks the entries, stores the free room and lists the free rooms again.</summary>
        public void Save()
        {
            // The checks run in order and the first failure sets the message. An empty string
            // means every check passed. Dates are compared by day only, so a begin and end on the
            // same day pass.
            string error = hotelLookUpEdit.EditValue == null ? "Otel seçiniz"
                : authorityLookUpEdit.EditValue == null ? "Yetki kodunu Seçiniz"
                : beginDateEdit.EditValue == null || endDateEdit.EditValue == null ? "Tarih giriniz"
                : beginDateEdit.DateTime.Date > endDateEdit.DateTime.Date ? "Başlangıc Tarihi Bitiş Tarihinden büyük olamaz" : "";
            if (error.Length > 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, error), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            freeRoom.HotelId = Convert.ToInt32(hotelLookUpEdit.EditValue);
            freeRoom.Authority = Convert.ToInt32(authorityLookUpEdit.EditValue);
            freeRoom.BeginDate = beginDateEdit.DateTime.Date;
            freeRoom.EndDate = endDateEdit.DateTime.Date;
            // An empty calc editor gives null, which is stored as 0.
            freeRoom.Amount = Convert.ToDouble(amountCalcEdit.EditValue ?? 0);
            freeRoom.SaleAmount = Convert.ToDouble(saleAmountCalcEdit.EditValue ?? 0);
            freeRoom.Remark = remarkMemoEdit.Text;
            // RecId 0 marks a record not yet stored, so it gets the record user and time. A stored
            // record gets the update user and time instead.
            if (freeRoom.RecId == 0)
            {
                freeRoom.RecordUser = BelteTixMain.bizimUser.UserCode;
                freeRoom.RecordDate = DateTime.Now;
            }
            else
            {
                freeRoom.UpdateUser = BelteTixMain.bizimUser.UserCode;
                freeRoom.UpdateDate = DateTime.Now;
            }
            returnMessage result = BelteTixMain.rClient.UpdateFreeRoom(freeRoom);
            // Any nonzero ErrorType counts as failure. The form then stays open with the entries
            // intact so they can be corrected.
            if (result.ErrorType != 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, result.Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Yenile(false) lists the owner's free rooms again. When owner is null, the form only
            // closes.
            owner?.Yenile(false);
            Close();
        }
    }
}
