using System.Collections.Generic;
using System.Data;
using BelteTix.Data;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace BelteTix
{
    public partial class CopyContractPrices
    {
        /// <summary>
        /// Starts dt_RoomInfo afresh with the room columns and, for each price period (one when the
        /// prices are not copied by period), its period id and counter and the percent, adult and
        /// child amounts typed for it.
        /// </summary>
        private void CreateDataTable()
        {
            dt_RoomInfo = new DataTable();
            dt_RoomInfo.Columns.Add("Check", typeof(bool));
            dt_RoomInfo.Columns.Add("RoomTypeId", typeof(int));
            dt_RoomInfo.Columns.Add("HotelId", typeof(int));
            dt_RoomInfo.Columns.Add("hotelRoomTypeId", typeof(int));
            dt_RoomInfo.Columns.Add("ContractRoomTypeId", typeof(int));
            int count = chkPeriodPrice.Checked ? oPeriod.Count : 1;
            for (int i = 1; i <= count; i++)
            {
                dt_RoomInfo.Columns.Add("ColPerRecId" + i, typeof(int));
                dt_RoomInfo.Columns.Add("ColCount" + i, typeof(int));
                dt_RoomInfo.Columns.Add("ColPeriodPercent" + i, typeof(double));
                dt_RoomInfo.Columns.Add("ColPeriodAdult" + i, typeof(double));
                dt_RoomInfo.Columns.Add("ColPeriodChild" + i, typeof(double));
            }
        }

        /// <summary>
        /// Puts one band of percent, adult and child columns into the room grid for each period (one
        /// band when the prices are not copied by period); each column's Tag is its period number.
        /// </summary>
        private void NewBandedColumn(List<ContractPeriod> periods)
        {
            foreach (var old in new List<GridBand>(bandedGridView1.Bands))
                if (old.Name.StartsWith("bandPeriod")) bandedGridView1.Bands.Remove(old);
            for (int i = bandedGridView1.Columns.Count - 1; i >= 0; i--)
                if (bandedGridView1.Columns[i].Name.StartsWith("ColPeriod")) bandedGridView1.Columns.RemoveAt(i);
            int count = chkPeriodPrice.Checked ? periods.Count : 1;
            for (int i = 1; i <= count; i++)
            {
                var band = new GridBand { Name = "bandPeriod" + i };
                band.Caption = chkPeriodPrice.Checked ? $"{periods[i - 1].BeginDate:d} - {periods[i - 1].EndDate:d}" : BelteTixMain.kelimeKontrol(this.Name, "Fiyat");
                bandedGridView1.Bands.Add(band);
                foreach (var kind in new[] { "ColPeriodPercent", "ColPeriodAdult", "ColPeriodChild" })
                {
                    var col = new BandedGridColumn { Name = kind + i, FieldName = kind + i, Tag = i, Caption = kind.Substring("ColPeriod".Length) };
                    bandedGridView1.Columns.Add(col);
                    band.Columns.Add(col);
                    col.Visible = true;
                }
            }
        }
    }
}
