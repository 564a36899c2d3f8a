/*
 * Loads ticket rows into gridControl1 for import, either from a CSV file or through
 * XLStoDTusingInterOp. Before loading, both paths fetch the selected operator's WebTicketCross
 * records and rebind six code-mapping lists to their binding sources. The two button handlers
 * reset the Arr and depp flags, set one of them, and then call aktar. aktar reads only depp, which
 * decides which departure hotel column is cleared. The bar-button path loads without aktar and can
 * filter the grid to a single ticket number; DATA and the mapping lists are form state shared by
 * every path.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class TicketIntegration : System.Windows.Forms.Form
    {
        void aktar()
        {
            // These four column editors are cleared before the operator check, so they are
            // detached even when the method stops at the message below.
            gridColumn11.ColumnEdit = null;
            gridColumn27.ColumnEdit = null;
            gridColumn19.ColumnEdit = null;
            gridColumn15.ColumnEdit = null;
            // An operator must be selected; otherwise only a message, routed through
            // BelteTixMain.kelimeKontrol with the form name, is shown, and no data or bindings
            // change.
            if (lookUpEdit1.EditValue == null)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen Operatör seçiniz"));
            }
            else
            {
                List<WebTicketCross> WebTicketCross = new List<WebTicketCross>();
                WebTicketCross = BelteTixMain.rClient.GetWebTicketCross(0, Convert.ToInt32(lookUpEdit1.EditValue ?? 0));
                // Each list keeps only the records whose matching code is neither null nor empty,
                // so one record with both a TourCode and a HotelCode yields an entry in both lists
                // with the same RecId, each marked MoveCodeAuto.
                TourDefination = WebTicketCross.Where(cl => (cl.TourCode ?? "") != "").Select(cl => new Deffination { State = State.MoveCodeAuto, Code = cl.TourCode, RecId = cl.RecId, CrossCode = cl.TourCrossCode, OperatorId = cl.OperatorId }).ToList();
                RegionDefination = WebTicketCross.Where(cl => (cl.RegionCode ?? "") != "").Select(cl => new Deffination { State = State.MoveCodeAuto, Code = cl.RegionCode, RecId = cl.RecId, CrossCode = cl.RegionCrossCode, OperatorId = cl.OperatorId }).ToList();
                HotelDefination = WebTicketCross.Where(cl => (cl.HotelCode ?? "") != "").Select(cl => new Deffination { State = State.MoveCodeAuto, Code = cl.HotelCode, RecId = cl.RecId, CrossCode = cl.HotelCrossCode, OperatorId = cl.OperatorId }).ToList();
                OperatorDefination = WebTicketCross.Where(cl => (cl.OperatorCode ?? "") != "").Select(cl => new Deffination { State = State.MoveCodeAuto, Code = cl.OperatorCode, RecId = cl.RecId, CrossCode = cl.OperatorCrossCode, OperatorId = cl.OperatorId }).ToList();
                FlightDefination = WebTicketCross.Where(cl => (cl.FlightCode ?? "") != "").Select(cl => new Deffination { State = State.MoveCodeAuto, Code = cl.FlightCode, RecId = cl.RecId, CrossCode = cl.FlightCrossCode, OperatorId = cl.OperatorId }).ToList();
                ServiceTypeDefination = WebTicketCross.Where(cl => (cl.ServiceCode ?? "") != "").Select(cl => new Deffination { State = State.MoveCodeAuto, Code = cl.ServiceCode, RecId = cl.RecId, CrossCode = cl.ServiceCrossCode, OperatorId = cl.OperatorId }).ToList();
                // The hotel list feeds OtelCrossbindingSource and the region list feeds
                // TransferCrossbindingSource; the names differ from the lists they carry.
                OtelCrossbindingSource.DataSource = HotelDefination;
                TourCrossbindingSource.DataSource = TourDefination;
                TransferCrossbindingSource.DataSource = RegionDefination;
                OperatorCrossbindingSource.DataSource = OperatorDefination;
                ServicetypeCrossbindingSource.DataSource = ServiceTypeDefination;
                FlightCrossbindingSource.DataSource = FlightDefination;
                string SelectedFilePath = "";
                // Cancelling the dialog returns before DATA or the grid change, but the six
                // binding sources above have already been replaced.
                using (var dialog = new OpenFileDialog() { Filter = "Csv dosyaları|*.csv|Tüm dosyalar|*.*", FilterIndex = 1, Title = "Lütfen Aktarım Yapılacak Dosyayı Seçiniz" })
                    if (dialog.ShowDialog() == DialogResult.OK)
                        SelectedFilePath = dialog.FileName;
                    else
                        return;
                DATA = GetDataTableFromCsv(SelectedFilePath, true);
                // The named columns must exist in the loaded table, since the column indexer
                // returns null for a missing name and the property access would throw; ReadOnly is
                // cleared so the loop can write to them.
                DATA.Columns["toArrHotel"].ReadOnly = false;
                DATA.Columns["toDepHotel"].ReadOnly = false;
                DATA.Columns["GelısYon"].ReadOnly = false;
                DATA.Columns["DonusYon"].ReadOnly = false;
                DATA.Columns["ArrService"].ReadOnly = false;
                DATA.Columns["DepService"].ReadOnly = false;
                // A 300-character limit lets the copied hotel text fit into the to-columns.
                DATA.Columns["toArrHotel"].MaxLength = 300;
                DATA.Columns["toDepHotel"].MaxLength = 300;
                // Example with depp false: ArrHotel "X", DepHotel "Y" and an empty ArrService
                // become toArrHotel "X", toDepHotel "Y", ArrService and DepService "Grp", and
                // ArrHotel, DepHotel and DepRegion "".
                for (int i = 0; i < DATA.Rows.Count; i++)
                {
                    DATA.Rows[i]["toArrHotel"] = DATA.Rows[i]["ArrHotel"];
                    DATA.Rows[i]["toDepHotel"] = DATA.Rows[i]["DepHotel"];
                    // Only ArrService is tested, and when it is empty, DepService is also set to
                    // "Grp" whatever it held.
                    if (string.IsNullOrEmpty(Convert.ToString(DATA.Rows[i]["ArrService"])))
                    {
                        DATA.Rows[i]["ArrService"] = "Grp";
                        DATA.Rows[i]["DepService"] = "Grp";
                    }
                    // A DBNull cell converts to an empty string, so null and blank directions both
                    // become "???".
                    if (string.IsNullOrEmpty(DATA.Rows[i]["GelısYon"].ToString()))
                        DATA.Rows[i]["GelısYon"] = "???";
                    if (string.IsNullOrEmpty(DATA.Rows[i]["DonusYon"].ToString()))
                        DATA.Rows[i]["DonusYon"] = "???";
                    DATA.Rows[i]["ArrHotel"] = "";
                    // With depp false the source DepHotel is cleared and the copy in toDepHotel is
                    // kept; with depp true the reverse happens.
                    if (!depp)
                        DATA.Rows[i]["DepHotel"] = "";
                    if (depp)
                        DATA.Rows[i]["toDepHotel"] = "";
                    DATA.Rows[i]["DepRegion"] = "";
                }
                gridControl1.DataSource = DATA;
            }
        }
        private void simpleButton8_Click_1(object sender, EventArgs e)
        {
            // The net state is Arr true and depp false, so aktar clears DepHotel.
            Arr = false;
            depp = false;
            Arr = true;
            aktar();
        }
        private void simpleButton10_Click(object sender, EventArgs e)
        {
            // The net state is depp true, so aktar keeps DepHotel and empties toDepHotel.
            Arr = false;
            depp = false;
            depp = true;
            aktar();
        }
        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Both flags are reset because this path does not call aktar, and the flags still hold
            // whatever the last button set.
            Arr = false;
            depp = false;
            gridColumn11.ColumnEdit = null;
            gridColumn27.ColumnEdit = null;
            gridColumn19.ColumnEdit = null;
            gridColumn15.ColumnEdit = null;
            if (lookUpEdit1.EditValue == null)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen Operatör seçiniz"));
            }
            else
            {
                List<WebTicketCross> WebTicketCross = new List<WebTicketCross>();
                WebTicketCross = BelteTixMain.rClient.GetWebTicketCross(0, Convert.ToInt32(lookUpEdit1.EditValue ?? 0));
                TourDefination = WebTicketCross.Where(cl => (cl.TourCode ?? "") != "").Select(cl => new Deffination { State = State.MoveCodeAuto, Code = cl.TourCode, RecId = cl.RecId, CrossCode = cl.TourCrossCode, OperatorId = cl.OperatorId }).ToList();
                RegionDefination = WebTicketCross.Where(cl => (cl.RegionCode ?? "") != "").Select(cl => new Deffination { State = State.MoveCodeAuto, Code = cl.RegionCode, RecId = cl.RecId, CrossCode = cl.RegionCrossCode, OperatorId = cl.OperatorId }).ToList();
                HotelDefination = WebTicketCross.Where(cl => (cl.HotelCode ?? "") != "").Select(cl => new Deffination { State = State.MoveCodeAuto, Code = cl.HotelCode, RecId = cl.RecId, CrossCode = cl.HotelCrossCode, OperatorId = cl.OperatorId }).ToList();
                OperatorDefination = WebTicketCross.Where(cl => (cl.OperatorCode ?? "") != "").Select(cl => new Deffination { State = State.MoveCodeAuto, Code = cl.OperatorCode, RecId = cl.RecId, CrossCode = cl.OperatorCrossCode, OperatorId = cl.OperatorId }).ToList();
                FlightDefination = WebTicketCross.Where(cl => (cl.FlightCode ?? "") != "").Select(cl => new Deffination { State = State.MoveCodeAuto, Code = cl.FlightCode, RecId = cl.RecId, CrossCode = cl.FlightCrossCode, OperatorId = cl.OperatorId }).ToList();
                ServiceTypeDefination = WebTicketCross.Where(cl => (cl.ServiceCode ?? "") != "").Select(cl => new Deffination { State = State.MoveCodeAuto, Code = cl.ServiceCode, RecId = cl.RecId, CrossCode = cl.ServiceCrossCode, OperatorId = cl.OperatorId }).ToList();
                OtelCrossbindingSource.DataSource = HotelDefination;
                TourCrossbindingSource.DataSource = TourDefination;
                TransferCrossbindingSource.DataSource = RegionDefination;
                OperatorCrossbindingSource.DataSource = OperatorDefination;
                ServicetypeCrossbindingSource.DataSource = ServiceTypeDefination;
                FlightCrossbindingSource.DataSource = FlightDefination;
                // Unlike aktar, this path applies none of the column changes or default values to
                // the loaded rows.
                DATA = XLStoDTusingInterOp();
                // Wrapping DATA in a BindingSource lets the grid show a filtered view while DATA
                // itself keeps every row.
                BindingSource bs = new BindingSource();
                bs.DataSource = DATA;
                // A spinEdit1 value of 1234 gives the filter "TicketNo =1234"; zero or a negative
                // value leaves the view unfiltered.
                if (Convert.ToInt32(spinEdit1.EditValue) > 0)
                {
                    bs.Filter = "TicketNo =" + Convert.ToInt32(spinEdit1.EditValue) + "";
                }
                gridControl1.DataSource = bs;
            }
        }
        /// <summary>
        /// The components container is disposed only on an explicit dispose, not on finalization,
        /// and the base form is always disposed afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
