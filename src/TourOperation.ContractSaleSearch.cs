/*
 * Looks up contract stay prices through a filter form. The constructor binds the hotel, room type
 * and board lookups to the main lists by RecId and sets default values: 2 adults, 0 children and
 * an end date seven days from today. It then adds the filters. Query reads every editor as an
 * integer, with empty ones as 0, and requires a hotel. It then passes the choices, the base form's
 * date range and a buy/sale flag to GetContractStayPrices.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace BelteTix
{
    public partial class TourOperation
    {
        /// <summary>Contract price search (Kontrat Fiyat Arama): the contracts' sale (or buy) prices of a
        /// stay in a hotel for the room type, board, adults and children, one row per contract room
        /// that has a price every night.</summary>
        public class ContractSaleSearch : FilterGridForm
        {
            internal readonly LookUpEdit hotelEdit = new LookUpEdit { Name = "hotelEdit" };
            internal readonly LookUpEdit roomTypeEdit = new LookUpEdit { Name = "roomTypeEdit" };
            internal readonly LookUpEdit boardEdit = new LookUpEdit { Name = "boardEdit" };
            internal readonly SpinEdit adultEdit = new SpinEdit { Name = "adultEdit" };
            internal readonly SpinEdit childEdit = new SpinEdit { Name = "childEdit" };
            internal readonly CheckEdit buyEdit = new CheckEdit { Name = "buyEdit", Text = "Alış" };

            public ContractSaleSearch() : base("ContractSaleSearch", "Kontrat Fiyat Arama", "Giriş - Çıkış")
            {
                endDateEdit.DateTime = DateTime.Today.AddDays(7);
                Lookup(hotelEdit, BelteTixMain.hotelList, "HotelName");
                Lookup(roomTypeEdit, BelteTixMain.RoomTypeList, "Remark");
                Lookup(boardEdit, BelteTixMain.BoardList, "Remark");
                adultEdit.EditValue = 2;
                childEdit.EditValue = 0;
                AddFilter("Otel", hotelEdit, 160);
                AddFilter("Oda", roomTypeEdit, 90);
                AddFilter("Pansiyon", boardEdit, 70);
                AddFilter("Yetişkin", adultEdit, 40);
                AddFilter("Çocuk", childEdit, 40);
                AddFilter("", buyEdit, 60);
                // The form width follows the right edge of buyEdit, the last filter added, plus a
                // 40 pixel margin.
                Width = buyEdit.Right + 40;
            }

            /// <summary>
            /// Each lookup stores the record's RecId as its value and shows the given field as its
            /// text.
            /// </summary>
            static void Lookup(LookUpEdit edit, object source, string display)
            {
                edit.Properties.DataSource = source;
                edit.Properties.ValueMember = "RecId";
                edit.Properties.DisplayMember = display;
            }

            /// <summary>
            /// A null EditValue counts as 0, so an empty lookup yields 0. A SpinEdit value of 2
            /// converts to the integer 2.
            /// </summary>
            static int Int(BaseEdit edit) => Convert.ToInt32(edit.EditValue ?? 0);

            protected override System.Collections.IList Query()
            {
                // Without a hotel the user is told to choose one, and null is returned instead of
                // a list.
                if (Int(hotelEdit) == 0)
                {
                    Tell("Otel Seçiniz");
                    return null;
                }
                // The last argument is 0 when Alış is checked and 1 otherwise. An empty room type
                // or board lookup is sent as 0.
                return BelteTixMain.rClient.GetContractStayPrices(Int(hotelEdit), Int(roomTypeEdit), Int(boardEdit), Int(adultEdit), Int(childEdit), BeginDate, EndDate, buyEdit.Checked ? 0 : 1);
            }
        }
    }
}
