using System;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;
using DevExpress.XtraBars;
using BelteTix.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils.Menu;
using DevExpress.XtraReports.UI;
using Renlator.Library;
using BelteTix.Framework;

namespace BelteTix
{
    public partial class CrossDefination : DevExpress.XtraEditors.XtraForm
    {
        private void gridView3_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            gridView3.CloseEditor();
            CrossRoomType row = (CrossRoomType)gridView3.GetRow(e.RowHandle);
            try
            {
                // Rows still marked New keep that state, and only existing rows become Dirty.
                if (row.State != State.New)
                    row.State = State.Dirty;

                row.OperatorGroupId = row.HotelRoomType.HotelId;

                if (e.Column == this.colSourceId2 && !string.IsNullOrEmpty(row.SourceId))
                {
                    // A non-numeric SourceId throws here. The catch then skips every later
                    // step and shows the error.
                    int sourceId = Convert.ToInt32(row.SourceId);
                    if (sourceId > 0)
                    {
                        ValueObjectBase sourceRoom = SourceRooms.FirstOrDefault(r => r.Id == sourceId);

                        // If no source room has this Id, reading Name throws and is reported the
                        // same way.
                        row.OperatorRoomCode = sourceRoom.Name;
                    }
                }

                if (e.Column.FieldName == "HotelRoomType.HotelId")
                {
                    // A hotel change drops the earlier room type choice.
                    if (e.Value != null)
                        row.HotelRoomTypeRecId = 0;
                }

                int adet = CrossDeffList[0].CrossRoomTypeList.Where(cl => cl.OperatorRoomCode == row.OperatorRoomCode && cl.HotelRoomType.HotelId == row.HotelRoomType.HotelId && cl.OperatorGroupId == row.OperatorGroupId && cl.SalesBegin == row.SalesBegin && cl.SalesEnd == row.SalesEnd).Count();
                // The edited row also matches itself when it is in this list, so a count of 2 or
                // more means at least one other mapping. Clearing the code ends the duplicate.
                if (adet >= 2)
                {
                    MessageBox.Show("Aynı Oda Tipi Tannımı Mevcut");
                    row.OperatorRoomCode = "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void gridView4_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            CrossRegion row = (CrossRegion)gridView4.GetRow(e.RowHandle);

            if (row.State != State.New)
                row.State = State.Dirty;
        }

        /// <summary>
        /// Stores the listed definition with the rows marked new or changed, as the contract import
        /// stores its maps, then lists the operator's codes again so new rows get their ids.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (CrossDeffList.Count == 0)
                return;
            foreach (var view in new[] { gridView1, gridView2, gridView3, gridView4 })
            {
                view.CloseEditor();
                view.UpdateCurrentRow();
            }
            returnMessage result = BelteTixMain.rClient.UpdateCrossDefList(CrossDeffList[0]);
            if (result.ErrorType != 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, result.Message));
                return;
            }
            simpleButton1.PerformClick();
        }

        private void gridView4_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            CrossRegion row = (CrossRegion)gridView4.GetRow(e.RowHandle);

            row.State = State.New;
            row.RecId = 0;

            // A null lookup value gives OperatorRecId 0.
            row.OperatorRecId = Convert.ToInt32(OperatorlookUpEdit2.EditValue);
        }
    }
}
