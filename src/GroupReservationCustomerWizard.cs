using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>Group guests (Grup Müşteri Sihirbazı): how many adults, children and infants to add with
    /// one name, ages, birth date and country, and their transfers: for a reservation the arrival and
    /// departure flights, dates and transfer types; for a transfer-only booking (IsOnlyTransfer) the
    /// arrival and departure transfers with their flights, hotels, regions and free flags. Tamam writes
    /// the editors into Customer and answers OK; the opener adds the guests.</summary>
    public class GroupReservationCustomerWizard : XtraForm
    {
        internal readonly SimpleButton okButton = new SimpleButton { Name = "okButton", Text = "Tamam", Width = 90 };
        internal readonly SimpleButton cancelButton = new SimpleButton { Name = "cancelButton", Text = "Vazgeç", Width = 90 };
        internal readonly Dictionary<string, BaseEdit> editors = new Dictionary<string, BaseEdit>();

        public GroupReservationCustomer Customer { get; set; } = new GroupReservationCustomer();
        public bool IsOnlyTransfer { get; set; }

        public GroupReservationCustomerWizard()
        {
            Name = "GroupReservationCustomerWizard";
            Text = "Grup Müşteri Sihirbazı";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            okButton.Click += (s, e) => { Apply(); DialogResult = DialogResult.OK; Close(); };
            cancelButton.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            Load += (s, e) => { Build(); this.localize(false, Name); };
        }

        (string caption, string field, Func<BaseEdit> editor)[] Fields()
        {
            Func<BaseEdit> number = () => new SpinEdit(), text = () => new TextEdit(), date = () => new DateEdit(), check = () => new CheckEdit { Text = "" };
            Func<BaseEdit> flights = () => Lookup(BelteTixMain.FlightList, "FlightCode"), hotels = () => Lookup(BelteTixMain.hotelList, "HotelName"), regions = () => Lookup(BelteTixMain.regionList, "RegionName");
            var common = new (string, string, Func<BaseEdit>)[]
            {
                ("Yetişkin", "PaxCount", number), ("Çocuk", "ChildCount", number), ("Bebek", "InfCount", number),
                ("Adı", "Firstname", text), ("Soyadı", "Lastname", text), ("Yaş", "Age", number), ("Çocuk Yaşı", "ChildAge", number),
                ("Doğum Tarihi", "BirthDate", date), ("Ülke", "CountryId", () => Lookup(BelteTixMain.CountryList, "CountryName")),
            };
            var reservation = new (string, string, Func<BaseEdit>)[]
            {
                ("Geliş Transferi", "IsArrivalTransfer", check), ("Geliş Uçağı", "ArrivalFlightId", flights), ("Geliş Tarihi", "ArrivalTransferDate", date), ("Geliş Transfer Tipi", "ArrivalTransferType", number),
                ("Dönüş Transferi", "IsDepartureTransfer", check), ("Dönüş Uçağı", "DepartureFlightId", flights), ("Dönüş Tarihi", "DepartureTransferDate", date), ("Dönüş Transfer Tipi", "DepartureTransferType", number),
            };
            var onlyTransfer = new (string, string, Func<BaseEdit>)[]
            {
                ("Geliş Transferi", "IsOnlyArrivalTransfer", check), ("Geliş Tarihi", "ArrivalOnlyTransferDate", date), ("Geliş Transfer Tipi", "ArrivalOnlyTransferType", number),
                ("Geliş Uçağı", "ArrivalOnlyFlightId", flights), ("Geliş Bölgesi", "ArrivalOnlyFromRegionId", regions), ("Varış Oteli", "ArrivalToHotelId", hotels), ("Varış Bölgesi", "ArrivalToRegionId", regions), ("Geliş Ücretsiz", "IsArrivalFree", check),
                ("Dönüş Transferi", "IsOnlyDepartureTransfer", check), ("Dönüş Tarihi", "DepartureOnlyTransferDate", date), ("Dönüş Transfer Tipi", "DepartureOnlyTransferType", number),
                ("Kalkış Oteli", "DepartureFromHotelId", hotels), ("Kalkış Bölgesi", "DepartureFromRegionId", regions), ("Dönüş Uçağı", "DepartureToFlightId", flights), ("Dönüş Ücretsiz", "IsDepartureFree", check),
            };
            return common.Concat(IsOnlyTransfer ? onlyTransfer : reservation).ToArray();
        }

        static BaseEdit Lookup(object source, string display)
        {
            var lookup = new LookUpEdit();
            lookup.Properties.DataSource = source;
            lookup.Properties.ValueMember = "RecId";
            lookup.Properties.DisplayMember = display;
            return lookup;
        }

        void Build()
        {
            int y = 12;
            foreach (var (caption, field, create) in Fields())
            {
                var editor = create();
                editor.Name = field + "Edit";
                editor.Location = new Point(150, y);
                editor.Width = 220;
                editor.EditValue = typeof(GroupReservationCustomer).GetProperty(field).GetValue(Customer, null);
                Controls.Add(new LabelControl { Text = caption, Location = new Point(12, y + 3) });
                Controls.Add(editor);
                editors[field] = editor;
                y += 28;
            }
            okButton.Location = new Point(180, y + 8);
            cancelButton.Location = new Point(280, y + 8);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            ClientSize = new Size(390, y + 45);
        }

        /// <summary>The editors' values into Customer, each converted to its field's type (empty is
        /// null, or 0 / false for a field that cannot be null).</summary>
        void Apply()
        {
            foreach (var pair in editors)
            {
                var property = typeof(GroupReservationCustomer).GetProperty(pair.Key);
                var target = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                var value = pair.Value.EditValue;
                bool empty = value == null || value is DBNull || Convert.ToString(value) == "";
                object converted = empty ? (property.PropertyType.IsValueType && Nullable.GetUnderlyingType(property.PropertyType) == null ? Activator.CreateInstance(target) : null)
                    : Convert.ChangeType(value, target);
                property.SetValue(Customer, converted, null);
            }
        }
    }
}
