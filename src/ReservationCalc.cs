using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>Reservation price calculation (Hesaplama): "Listele" prices the lines checking in in
    /// the dates (of one hotel or all) again from the contracts and shows the stored and new buy and
    /// sale amounts; "Kaydet" stores the new amounts of the lines that have a price.</summary>
    public class ReservationCalc : FilterGridForm
    {
        internal readonly LookUpEdit hotelEdit = new LookUpEdit { Name = "hotelEdit" };
        internal readonly BarButtonItem saveItem = new BarButtonItem { Caption = "Kaydet" };

        public ReservationCalc() : base("ReservationCalc", "Hesaplama", "Giriş Tarihi")
        {
            hotelEdit.Properties.DataSource = BelteTixMain.hotelList;
            hotelEdit.Properties.ValueMember = "RecId";
            hotelEdit.Properties.DisplayMember = "HotelName";
            AddFilter("Otel", hotelEdit, 200);
            AddItem(saveItem, Save);
        }

        int HotelId => Convert.ToInt32(hotelEdit.EditValue ?? 0);

        protected override IList Query() => BelteTixMain.rClient.CalculateReservationPrices(BeginDate, EndDate, HotelId, false);

        void Save()
        {
            if (!Ask("Yeni fiyatlar kaydedilsin mi?")) return;
            var rows = BelteTixMain.rClient.CalculateReservationPrices(BeginDate, EndDate, HotelId, true);
            gridControl1.DataSource = rows;
            var errors = rows.Where(r => r.Message.Length > 0).Select(r => new ReservationPriceCalcError { VoucherNo = r.Voucher, HotelId = r.HotelId, Description = r.Message }).ToList();
            if (errors.Count > 0)
                new ResCalcErros { MdiParent = MdiParent }.Show(errors, BelteTixMain.kelimeKontrol(Name, "Fiyatı bulunamayan rezervasyonlar", false));
        }
    }
}
