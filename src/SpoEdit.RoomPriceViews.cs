/*
 * Builds and runs the room-price part of the form, in which master grid gridView5 lists the
 * PacketSpoRoomType rows of oSpo and each row expands into a banded detail view.
 * MasterRowGetLevelDefaultView serves that detail view from the viewList cache, which is keyed by
 * RecId, and builds it with viewOlustur when it is missing. The detail view has formula columns
 * plus one unbound column per period, and oView_CustomUnboundColumnData fills these either from a
 * stored PacketRoomPrice or from a rounded formula. When a room type changes, viewYenile drops its
 * cached view, and viewKapatAc collapses and re-expands the row so a fresh view is built from
 * current data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Layout;

using BelteTix.Data;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Views.BandedGrid;
using Renlator.Library;
using DevExpress.XtraGrid.Columns;
using BelteTix.Integrations;
using System.Windows;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Xml.Linq;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace BelteTix
{
    public partial class SpoEdit : DevExpress.XtraEditors.XtraForm
    {
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // The dialog gets the contract and hotel ids, the SPO object, the BuySale mode and
            // this form as AcanForm, then opens modally.
            SpoCreateRoom frm = new SpoCreateRoom();
            frm.ContractId = Convert.ToInt32(oSpo.ContractId);
            frm.HotelId = Convert.ToInt32(oSpo.HotelId);
            frm.OSpo = oSpo;
            frm.FrmType = BuySale;
            frm.AcanForm = this;

            frm.ShowDialog();
        }


        /// <summary>
        /// Dsiptaki add roomların geri dönüşü
        /// </summary>
        /// <param name="oList"></param>
        public void refreshContractRoomType(List<PacketSpoRoomType> oList)
        {
            // Each new row gets its Packet back-reference set before the list is appended, so the
            // added room types point at the SPO they now belong to.
            foreach (PacketSpoRoomType oItem in oList)
            {
                oItem.Packet = (oSpo);
            };
            oSpo.PacketSpoRoomTypes.AddRange(oList);
            // The data source is refreshed after the list grows so gridView5 shows the added rows;
            // the wait form is then closed only if it is showing.
            gridControl1.RefreshDataSource();
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
        }

        /// <summary>
        /// Hangi sezon seçili ise onun koy bandı oluşturacak
        /// </summary>
        /// <param name="oType"></param>
        /// <returns></returns>
        private BandedGridView viewOlustur(PacketSpoRoomType oType)
        {
            // The view is created against gridControl1 and holds no data yet; the grid supplies
            // rows when it is used as a detail view for an expanded master row.
            BandedGridView oView = new BandedGridView(gridControl1);
            oView.OptionsView.ShowGroupPanel = false;
            oView.OptionsView.ColumnAutoWidth = false;
            oView.OptionsView.AllowHtmlDrawHeaders = true;

            // Bands stay hidden, so the two bands only group the columns, and moving is disabled
            // so the formula columns stay ahead of the period columns.
            oView.OptionsView.ShowBands = false;
            oView.OptionsCustomization.AllowBandMoving = false;
            oView.OptionsCustomization.AllowColumnMoving = false;
            oView.OptionsDetail.EnableMasterViewMode = false;
            // The name carries the room type's RecId, so each room type's detail view has its own
            // name.
            oView.Name = string.Format("RowDetail{0}", oType.RecId);

            oView.OptionsBehavior.Editable = true;

            GridBand band0 = new GridBand();
            band0.Caption = "Formüller";
            oView.Bands.Add(band0);

            ///Type of accommondation
            BandedGridColumn coltype = new BandedGridColumn();
            // This column has no FieldName, so it shows no bound value; it is read-only and fixed
            // at 200 pixels.
            coltype.Caption = "Konaklama Tipi";
            coltype.Name = "bandedGridColumn1";
            coltype.Visible = true;
            coltype.OptionsColumn.AllowEdit = false;
            coltype.Width = 200;
            band0.Columns.Add(coltype);

            BandedGridColumn colMulti = new BandedGridColumn();
            colMulti.Caption = "*";
            // Multiplier and Value are editable and bound to the row's fields, and they feed the
            // formula used for period cells that have no stored price; edits to them are tracked
            // in oView_CellValueChanged.
            colMulti.FieldName = "Multiplier";
            colMulti.Name = "colMultiplier";
            colMulti.Visible = true;
            colMulti.Width = 40;
            colMulti.AppearanceHeader.Options.UseTextOptions = true;
            colMulti.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            band0.Columns.Add(colMulti);

            BandedGridColumn colVal = new BandedGridColumn();
            colVal.Caption = "±";
            colVal.FieldName = "Value";
            colVal.Name = "colValue";
            colVal.Visible = true;
            colVal.Width = 40;
            colVal.AppearanceHeader.Options.UseTextOptions = true;
            colVal.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            band0.Columns.Add(colVal);

            GridBand band = new GridBand();
            band.Caption = "Periodlar";
            oView.Bands.Add(band);

            if (oType != null)
            {
                int n = 0;
                // Periods are added in BeginDate order, so n numbers the columns left to right
                // chronologically, and the period itself is found again through the column Tag
                // rather than through n.
                foreach (PacketPeriod oPrice in oType.PacketPeriods.OrderBy(cl => cl.BeginDate))
                {
                    #region Colon Eklenen kısım
                    BandedGridColumn col = new BandedGridColumn();
                    // Name and FieldName must keep the "ColRenlator" prefix, because the
                    // double-click and unbound-data handlers pick period columns by it.
                    col.Name = "ColRenlator" + n.ToString();
                    col.FieldName = "ColRenlator" + n.ToString();
                    n += 1;
                    col.Visible = true;
                    col.AppearanceHeader.Options.UseTextOptions = true;
                    col.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                    col.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
                    // The header is HTML (AllowHtmlDrawHeaders is on): begin date, end date and a
                    // colored label with the period's BasicRoomPrice. The label is red when
                    // AccommodationType is 1 and blue otherwise. BeginDate and EndDate must both
                    // have values, or .Value throws.
                    col.Caption =
                        oPrice.BeginDate.Value.ToShortDateString() + "<br>" +
                        oPrice.EndDate.Value.ToShortDateString() + "<br>" +
                        (oPrice.AccommodationType != null && oPrice.AccommodationType == 1 ? "<color=red>Grş." : "<color=blue>Kon.") + " (" + oPrice.BasicRoomPrice.ToString() + ")" + "</color>";
                    // The column has no backing field, so its cells come only from the
                    // CustomUnboundColumnData handler; editing is off, and prices change through
                    // the double-click dialog.
                    col.UnboundType = UnboundColumnType.Decimal;
                    col.OptionsColumn.AllowEdit = false;

                    col.DisplayFormat.FormatType = FormatType.Numeric;
                    col.DisplayFormat.FormatString = "0.##";
                    // The Tag stores the period RecId as a string; the double-click and
                    // unbound-data handlers convert it back with Convert.ToInt32 to find the
                    // period.
                    col.Tag = oPrice.RecId.ToString().Trim();

                    band.Columns.Add(col);
                    #endregion

                }

            }
            // Columns are best-fitted before the hidden Adult and Child columns are added, so
            // those two take no part in the fit.
            oView.BestFitColumns();

            // The handlers are attached here, once per built view, so a cached view keeps them and
            // a rebuilt view gets its own set.
            oView.CustomDrawCell += new RowCellCustomDrawEventHandler(oView_CustomDrawCell2);
            oView.CustomUnboundColumnData += new CustomColumnDataEventHandler(oView_CustomUnboundColumnData);
            oView.DoubleClick += new EventHandler(oView_DoubleClick);
            oView.CellValueChanged += new CellValueChangedEventHandler(oView_CellValueChanged);
            #region ADULT EKLENEN KISIM
            BandedGridColumn colAdult = new BandedGridColumn();
            colAdult.FieldName = "Adult";
            colAdult.Name = "colAdult";
            colAdult.Visible = false;
            band0.Columns.Add(colAdult);
            #endregion
            #region CHİLD EKLENEN KISIM
            BandedGridColumn colChild = new BandedGridColumn();
            colChild.FieldName = "Child";
            colChild.Name = "colChild";
            colChild.Visible = false;
            band0.Columns.Add(colChild);

            #endregion

            // Rows are ordered by Adult, then Child, ascending, using the hidden columns, so
            // occupancies list from fewest guests upward.
            oView.SortInfo.AddRange(new GridColumnSortInfo[] {
        new GridColumnSortInfo(colAdult, DevExpress.Data.ColumnSortOrder.Ascending),
        new GridColumnSortInfo(colChild, DevExpress.Data.ColumnSortOrder.Ascending) });
            return oView;
        }

        /// <summary>
        /// Pazarla Sayfasındaki Gösterim Formülleri değiştiği zaamn
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void oView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Only the two formula columns mark the row as updated, and the change is recorded on
            // the PacketAccommodationType object through State.
            if (e.Column.Name == "colMultiplier" || e.Column.Name == "colValue")
            {
                BandedGridView view = sender as BandedGridView;
                PacketAccommodationType oAcc = view.GetRow(e.RowHandle) as PacketAccommodationType;
                if (oAcc != null)
                    oAcc.State = State.Updated;
            }
        }

        private void oView_DoubleClick(object sender, EventArgs e)
        {

            BandedGridView oView = sender as BandedGridView;
            // Nothing opens when PriceLook is set, when no data row is focused (negative handle)
            // or when the focused column is not a period column.
            if (oView != null && !this.PriceLook)
            {
                if (oView.FocusedRowHandle >= 0)
                {
                    if (oView.FocusedColumn.Name.StartsWith("ColRenlator"))
                    {
                        // The room type comes from the master grid's focused row, not from the
                        // detail view, so it relies on gridView5 focusing the row whose detail was
                        // double-clicked.
                        PacketSpoRoomType oType = gridView5.GetFocusedRow() as PacketSpoRoomType;
                        if (oType != null)
                        {
                            int periodId = Convert.ToInt32(oView.FocusedColumn.Tag);

                            PacketPeriod oPeriod = oType.PacketPeriods.Where(cl => cl.RecId == periodId).FirstOrDefault();

                            if (oPeriod != null)
                            {
                                // The editor gets the period found by the Tag's RecId and the
                                // whole room type, and opens modally.
                                SpoPricesEdit frm = new SpoPricesEdit(oPeriod, oType);
                                frm.ShowDialog();
                            }
                        }

                    }
                }
            }
        }

        private void oView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            BandedGridView oView = sender as BandedGridView;

            if (e.Column.Name.StartsWith("ColRenlator"))
            {


                // Rows of any other exact type are skipped, and the cell stays empty.
                if (e.Row.GetType() != typeof(PacketAccommodationType))
                { return; }

                PacketAccommodationType oType = e.Row as PacketAccommodationType;
                
                int periodId = Convert.ToInt32(e.Column.Tag);
           
                if (oType.PacketRoomPrices != null)
                {
                    // A stored price for this period and accommodation type wins over the formula:
                    // its RoomPrice plus its Value, with a null Value counted as 0.
                    PacketRoomPrice oPrice = oType.PacketRoomPrices.Where(cl => cl.PacketPeriodId == periodId && cl.PacketAccommodationTypeId == oType.RecId).FirstOrDefault();

                    if (oPrice != null)
                    {
                        e.Value = oPrice.RoomPrice + (oPrice.Value ?? 0);
                    }
                    else
                    {
                        if (oType.PacketSpoRoomType != null)
                        {
                            PacketPeriod oPeriod = oType.PacketSpoRoomType.PacketPeriods.Where(cl => cl.RecId == periodId).FirstOrDefault();
                            if (oPeriod != null)
                            {
                                double fiyat = 0;

                                //01
                                if (oSpo.RoundType == 0)
                                {
                                    double? tutar = (oPeriod.BasicRoomPrice * oType.Multiplier) + (oType.Value ?? 0);
                                    fiyat = Convert.ToDouble(tutar);
                                }


                                //02
                                if (oSpo.RoundType == 1)
                                {
                                    double? tutar = (oPeriod.BasicRoomPrice * oType.Multiplier) + (oType.Value ?? 0);
                                    fiyat = Math.Ceiling(Convert.ToDouble(tutar));
                                }

                                //03
                                if (oSpo.RoundType == 2)
                                {
                                    double? tutar = (oPeriod.BasicRoomPrice * oType.Multiplier) + (oType.Value ?? 0);
                                    fiyat = Math.Floor(Convert.ToDouble(tutar));
                                }

                                //04
                                if (oSpo.RoundType == 3)
                                {
                                    double? tutar = (oPeriod.BasicRoomPrice * oType.Multiplier) + (oType.Value ?? 0);
                                    fiyat = Math.Round(Convert.ToDouble(tutar), 0, MidpointRounding.AwayFromZero);
                                }
                                e.Value = fiyat;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Computes the same cell values as oView_CustomUnboundColumnData, except that formula
        /// cells are rounded by buyContractRoundType instead of oSpo.RoundType.
        /// </summary>
        private void oView2_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            BandedGridView oView = sender as BandedGridView;

            if (e.Column.Name.StartsWith("ColRenlator"))
            {
                if (e.Row.GetType() != typeof(PacketAccommodationType))
                { return; }

                PacketAccommodationType oType = e.Row as PacketAccommodationType;
                int periodId = Convert.ToInt32(e.Column.Tag);
                if (oType.PacketRoomPrices != null)
                {
                    PacketRoomPrice oPrice = oType.PacketRoomPrices.Where(cl => cl.PacketPeriodId == periodId && cl.PacketAccommodationTypeId == oType.RecId).FirstOrDefault();
                    if (oPrice != null)
                    {
                        e.Value = oPrice.RoomPrice + (oPrice.Value ?? 0);
                    }
                    else
                    {
                        if (oType.PacketSpoRoomType != null)
                        {
                            PacketPeriod oPeriod = oType.PacketSpoRoomType.PacketPeriods.Where(cl => cl.RecId == periodId).FirstOrDefault();
                            if (oPeriod != null)
                            {
                                double fiyat = 0;

                                if (buyContractRoundType == 0)
                                {
                                    double? tutar = (oPeriod.BasicRoomPrice * oType.Multiplier) + (oType.Value ?? 0);
                                    fiyat = Convert.ToDouble(tutar);
                                }

                                if (buyContractRoundType == 1)
                                {
                                    double? tutar = (oPeriod.BasicRoomPrice * oType.Multiplier) + (oType.Value ?? 0);
                                    fiyat = Math.Ceiling(Convert.ToDouble(tutar));
                                }

                                if (buyContractRoundType == 2)
                                {
                                    double? tutar = (oPeriod.BasicRoomPrice * oType.Multiplier) + (oType.Value ?? 0);
                                    fiyat = Math.Floor(Convert.ToDouble(tutar));
                                }

                                if (buyContractRoundType == 3)
                                {
                                    double? tutar = (oPeriod.BasicRoomPrice * oType.Multiplier) + (oType.Value ?? 0);
                                    fiyat = Math.Round(Convert.ToDouble(tutar), 0, MidpointRounding.AwayFromZero);
                                }

                                e.Value = fiyat;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Koy Fiyatlarındaki " Fiyatlar" buttonu uğraşılan kısım
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // The price dialog opens only when a room type row is focused. It receives the hotel
            // id, the full room type list, this form as AcanForm and the focused room type;
            // oSpo.HotelId must have a value, or .Value throws.
            PacketSpoRoomType oType = gridView5.GetFocusedRow() as PacketSpoRoomType;
            if (oType != null)
            {
                SpoPrices frm = new SpoPrices();
                frm.HotelId = oSpo.HotelId.Value;
                frm.rooms = this.oSpo.PacketSpoRoomTypes;
                frm.AcanForm = this;
                frm.ORoomType = oType;
                frm.ShowDialog();
            }
        }

        private void bandedGridView1_MasterRowGetLevelDefaultView(object sender, MasterRowGetLevelDefaultViewEventArgs e)
        {
            try
            {
                // The grid asks for the detail view of a master row, and this returns the cached
                // view for that room type's RecId or builds and caches one. A view is therefore
                // built once per room type until viewYenile removes it.
                PacketSpoRoomType oType = (gridView5.GetRow(e.RowHandle) as PacketSpoRoomType);

                if (oType != null)
                {
                    BandedGridView oView;

                    if (!viewList.TryGetValue(oType.RecId, out oView))
                    {
                        oView = viewOlustur(oType);
                        viewList.Add(oType.RecId, oView);
                    }

                    e.DefaultView = oView;
                }
            }
            catch (Exception hata)
            {
                // Any exception while building the view is shown as a message box, and the grid is
                // left without a DefaultView for that row.
                System.Windows.Forms.MessageBox.Show(hata.Message);
            }
        }


        public void tabloYarat()
        {
            // Each call replaces tblFiyatlar with a new, empty table that has four columns: room
            // type id, a text label, multiplier and value.
            tblFiyatlar = new DataTable();
            tblFiyatlar.Columns.Add("RoomTypeId", typeof(int));
            tblFiyatlar.Columns.Add("KonaklamaTipi", typeof(string));
            tblFiyatlar.Columns.Add("Multiplier", typeof(double));
            tblFiyatlar.Columns.Add("Value", typeof(double));
        }


        public void viewYenile(PacketSpoRoomType oType, bool kapatac)
        {
            // The cache entry is removed first, so the next expansion of this room type builds a
            // new view with viewOlustur that reflects changed periods; the data source and master
            // editor are refreshed afterwards.
            viewList.Remove(oType.RecId);
            gridControl1.RefreshDataSource();
            gridView5.RefreshEditor(true);

            // With kapatac set, the row is collapsed and re-expanded at once, so the new view
            // appears immediately; AffectedRes is then set in both cases.
            if (kapatac)
                viewKapatAc(oType.RecId);

            AffectedRes = true;
        }

        public void BandRefresh(int recId)
        {
            // The room type's position in oSpo.PacketSpoRoomTypes is taken as a data source index
            // and converted to a row handle, so the two orders may differ when the grid is sorted.
            int viewId = oSpo.PacketSpoRoomTypes.FindIndex(p => p.RecId == recId);
            int rowHandle = gridView5.GetRowHandle(Convert.ToInt32(viewId));
            // Level 0 is the only detail relation used here; GetDetailView returns null when the
            // row is not expanded, and then nothing is refreshed.
            BandedGridView oView = (BandedGridView)gridView5.GetDetailView(rowHandle, 0);

            if (oView != null)
            {
                // The current row is committed, then the editor, layout and data are refreshed, so
                // unbound period cells are recomputed from the current prices.
                oView.UpdateCurrentRow();
                oView.RefreshEditor(true);
                oView.LayoutChanged();
                oView.RefreshData();
            }
        }

        public void viewKapatAc(int recId)
        {
            // All details are collapsed first, so only the target row is open afterwards and it
            // becomes the focused row.
            gridView5.CollapseAllDetails();

            int? viewId = oSpo.PacketSpoRoomTypes.FindIndex(p => p.RecId == recId);
            int focusedRowHandle = gridView5.GetRowHandle(Convert.ToInt32(viewId));
            gridView5.FocusedRowHandle = focusedRowHandle;

            if (viewId != null)
            {
                // Collapsing and then expanding makes the grid request a detail view again through
                // MasterRowGetLevelDefaultView, which builds a new one if viewYenile removed the
                // cached entry.
                gridView5.CollapseMasterRow(focusedRowHandle);
                gridView5.ExpandMasterRow(focusedRowHandle);
            }
        }

        private void bandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
        }



    }

}
