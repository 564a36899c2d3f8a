/*
 * Lists the over-quota room requests for a period, hotel and region through the Web API, and adds
 * a confirm button to the inherited report bar. Confirm takes the focused grid row, asks for a
 * yes, sends the row to the server, shows any returned error and lists again so the grid shows the
 * result.
 */
using System.Collections;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace BelteTix.Reports
{
    /// <summary>Kontenjan Onay: the requests for rooms beyond a hotel's quota that the over-quota sales
    /// need (waiting ones, or all), and their confirmation.</summary>
    public class QuotaTempList : ReportFilterForm
    {
        internal readonly DateEdit dateBegin, dateEnd;
        internal readonly LookUpEdit hotelLookUp, regionLookUp;
        internal readonly CheckEdit waitingCheck;
        protected internal readonly BarButtonItem confirmItem = new BarButtonItem { Caption = "Onayla" };

        public QuotaTempList() : base("Kontenjan Onay")
        {
            (dateBegin, dateEnd) = PeriodFilter("date", "Tarih");
            hotelLookUp = LookupFilter("hotelLookUp", "Otel", BelteTixMain.hotelList, "HotelName");
            regionLookUp = LookupFilter("regionLookUp", "Bölge", BelteTixMain.regionList, "RegionName");
            waitingCheck = CheckFilter("waitingCheck", "Yalnız Bekleyenler");
            waitingCheck.Checked = true;
            // Begin stays today and end moves a month ahead, so the inherited begin-after-end
            // check passes by default.
            dateEnd.EditValue = System.DateTime.Today.AddMonths(1);
            barManager1.Items.Add(confirmItem);
            // The base constructor has already added Listele, Yazdır, Excel, Kapat in that order,
            // so index 1 puts Onayla right after Listele.
            bar1.LinksPersistInfo.Insert(1, new LinkPersistInfo(confirmItem));
            confirmItem.ItemClick += (s, e) => Confirm();
            Column("HotelName", "Otel");
            Column("RoomTypes", "Oda Tipleri");
            Column("BeginDate", "Başlangıç");
            Column("EndDate", "Bitiş");
            Column("Quota", "Kontenjan");
            Column("Sold", "Satılan");
            Column("Extra", "Talep");
            Column("Confirmed", "Onaylı");
            Column("ConfirmUser", "Onaylayan");
        }

        protected override IList LoadRows() => BelteTixMain.rClient.GetTempQuotaRequests(new TempQuotaRequest
        {
            QuotaDateBegin = Day(dateBegin), QuotaDateEnd = Day(dateEnd), HotelId = Id(hotelLookUp), RegionId = Id(regionLookUp), OnlyWaiting = waitingCheck.Checked,
        });

        /// <summary>Confirms the focused request after the user's yes and lists again.</summary>
        public void Confirm()
        {
            // An empty grid, or a focused row that is not a TempQuota, leaves nothing to confirm.
            if (!(gridView1.GetFocusedRow() is TempQuota request)) return;
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kontenjan talebi onaylansın mı?", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            var answer = BelteTixMain.rClient.ConfirmTempQuota(request);
            // A nonzero ErrorType shows the server's message, but the list is still refreshed
            // below.
            if (answer.ErrorType != 0)
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, answer.Message, false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // List runs Check again; if the filter is no longer valid, it warns and the grid keeps
            // its old rows.
            List();
        }
    }
}
