/*
 * Shows charge-invoice rows in a banded grid, backed by the public list oChargeInvoiceList. The
 * constructor binds lookup lists from BelteTixMain and sets the six supplier-invoice code
 * captions. ChargeRefresh and TicketRefreshGroup reload charges through BelteTixMain.rClient and
 * splice the fresh rows back into the list at their old position, then rebind the grid to a copy
 * of the list. FindTicket looks up a ticket by number and series or by RecId, and focuses the
 * first grid row that belongs to it. CellMerge and CustomColumnDisplayText both compare the
 * colRecId2 value of neighbouring rows, so rows sharing that value read as one block.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace BelteTix
{
    public partial class SupplierCalcControl : XtraForm
    {
        private bool duzeltYetkili = false;
        private bool iptalYetkili = false;
        private bool kontrolYetkili = false;
        private bool yeniYetkli = false;
        /// <summary>
        /// Row handles recorded by CellMerge: a handle is added when it merges with the next row
        /// and removed when it is the lower row of a pair that does not merge.
        /// </summary>
        private List<int> mergedCells = new List<int>();

        private CodeCaptioner oTool = new CodeCaptioner();
        private int oldselcount = 0;
        private Dictionary<int, SupplierInvoice> oSelInvoice = new Dictionary<int, SupplierInvoice>();
        private Dictionary<int, ChargeInvoice> oSelTicket = new Dictionary<int, ChargeInvoice>();
        /// <summary>
        /// The grid is bound to a ToList copy of this list, so changes made here show only after
        /// DataSource is assigned again.
        /// </summary>
        public List<ChargeInvoice> oChargeInvoiceList = new List<ChargeInvoice>();

        private Dictionary<int, ChargeInvoice> sumObject = new Dictionary<int, ChargeInvoice>();
        private Dictionary<int, ChargeInvoice> sumObjectCharge = new Dictionary<int, ChargeInvoice>();
        private System.ComponentModel.IContainer components = null;

        public SupplierCalcControl()
        {
            InitializeComponent();
            SetStyle(ControlStyles.Opaque | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            tourBindingSource.DataSource = BelteTixMain.tourList;
            guideBindingSource.DataSource = BelteTixMain.guideList;
            subRegionBindingSource.DataSource = BelteTixMain.SubregionList;
            regionBindingSource.DataSource = BelteTixMain.regionList;
            supplierBindingSource.DataSource = BelteTixMain.supplierList;
            serviceBindingSource.DataSource = BelteTixMain.ServiceList;
            currencyBindingSource.DataSource = BelteTixMain.currencyList;
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            operatorBindingSource.DataSource = BelteTixMain.operatorList;

            // Unlike the other bindings, which take shared lists from BelteTixMain, the tour
            // packet list is fetched from the service each time the form is built.
            tourPacketBindingSource.DataSource = BelteTixMain.rClient.getTourPacketListAll();
            oTool.UpdateGrid(bandedGridView1, "Tickets", this.Name);
            BoardbindingSource.DataSource = BelteTixMain.BoardList;

            noshowtype.DataSource = BelteTixMain.TicketNoShowTypeList;
            // FirstOrDefault().Caption throws when no entry matches, so codeCaptionList must hold
            // Code1 through Code6 under the table name "SupplierCalcControl" before this form is
            // created.
            colSupplierInvoiceCode1.Caption = BelteTixMain.codeCaptionList.Where(cl => cl.TableName == "SupplierCalcControl" && cl.CodeName == "Code1").Select(cl => new { Caption = cl.Caption }).FirstOrDefault().Caption;
            colSupplierInvoiceCode2.Caption = BelteTixMain.codeCaptionList.Where(cl => cl.TableName == "SupplierCalcControl" && cl.CodeName == "Code2").Select(cl => new { Caption = cl.Caption }).FirstOrDefault().Caption;
            colSupplierInvoiceCode3.Caption = BelteTixMain.codeCaptionList.Where(cl => cl.TableName == "SupplierCalcControl" && cl.CodeName == "Code3").Select(cl => new { Caption = cl.Caption }).FirstOrDefault().Caption;
            colSupplierInvoiceCode4.Caption = BelteTixMain.codeCaptionList.Where(cl => cl.TableName == "SupplierCalcControl" && cl.CodeName == "Code4").Select(cl => new { Caption = cl.Caption }).FirstOrDefault().Caption;
            colSupplierInvoiceCode5.Caption = BelteTixMain.codeCaptionList.Where(cl => cl.TableName == "SupplierCalcControl" && cl.CodeName == "Code5").Select(cl => new { Caption = cl.Caption }).FirstOrDefault().Caption;
            colSupplierInvoiceCode6.Caption = BelteTixMain.codeCaptionList.Where(cl => cl.TableName == "SupplierCalcControl" && cl.CodeName == "Code6").Select(cl => new { Caption = cl.Caption }).FirstOrDefault().Caption;
        }

        /// <summary>
        /// A refType of 0 appends the fetched rows, focuses the last row and recomputes totals
        /// through toplamAl. Any other value replaces the charge's existing rows in place.
        /// </summary>
        public void ChargeRefresh(int ChargeId, int refType)
        {
            int rowh = bandedGridView1.FocusedRowHandle;
            var oldCharge = BelteTixMain.rClient.GetChargeInvoice(ChargeId);
            int rowhandle = -1;
            if (refType == 0)
                oChargeInvoiceList.AddRange(oldCharge);
            else
            {
                // The index is taken before RemoveAll so the fresh rows go back where the old ones
                // were: [A, B, B, C] becomes [A, C], then [A, B', C] after inserting at 1. If only
                // deleted rows matched, the index is -1 and the rows are removed without being
                // re-added.
                rowhandle = oChargeInvoiceList.FindIndex(p => p.TicketCharge.RecId == oldCharge[0].TicketCharge.RecId && p.TicketCharge.Deleted == 0);
                oChargeInvoiceList.RemoveAll(p => p.TicketCharge.RecId == oldCharge[0].TicketCharge.RecId);

                if (rowhandle >= 0)
                    oChargeInvoiceList.InsertRange(rowhandle, oldCharge);
            }
            // A new list instance is bound, so the grid picks up rows that were added or removed.
            gridControl99299.DataSource = oChargeInvoiceList.ToList();
            gridControl99299.RefreshDataSource();

            if (refType == 0)
                bandedGridView1.FocusedRowHandle = bandedGridView1.RowCount - 1;
            else
            {
                // Focus is restored to the old handle only when the rows were put back.
                if (rowhandle >= 0)
                    bandedGridView1.FocusedRowHandle = rowh;
            }
            if (refType == 0)
                toplamAl();
        }

        public void FindTicket(int lnFindType, string lcSearchText, string lcserie)
        {
            if (Convert.ToString(lcSearchText).Length > 0)
            {
                int lnSearchNo;
                // Input that is not numeric ends here, before the wait form is shown or the
                // sorting is touched.
                if (!int.TryParse(lcSearchText, out lnSearchNo))
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilet Bulunamadı", false));
                    return;
                }
                // The current sort entries are copied here and re-added at the end of the method,
                // after the lookup has run with sorting cleared.
                GridColumnSortInfoCollection collection = new GridColumnSortInfoCollection(bandedGridView1);
                foreach (GridColumnSortInfo info in bandedGridView1.SortInfo)
                {
                    collection.Add(info);
                }

                bandedGridView1.SortInfo.Clear();

                if (!BelteTixMain.Splash.IsSplashFormVisible)
                    BelteTixMain.Splash.ShowWaitForm();

                Ticket oTick = new Ticket();
                if (lnFindType == 0)
                {
                    // Type 0 searches by ticket number and series, any other type by RecId.
                    // A live match wins, and "deleted" is shown only when every match is deleted.
                    // With no match at all, oTick keeps RecId 0 and the not-found message appears.
                    var oFList = BelteTixMain.rClient.GetTicketByTicketNo(lnSearchNo, lcserie);
                    // Rows with Deleted == 1 are dropped, so any live match is taken first.
                    var oTrueList = oFList.Where(cl => cl.Deleted != 1).ToList();
                    if (oTrueList.Count() > 0)
                        oTick = oTrueList[0];
                    else
                    {
                        var oFalseList = oFList.Where(cl => cl.Deleted == 1).ToList();

                        if (oFalseList.Count() > 0)
                        {
                            if (BelteTixMain.Splash.IsSplashFormVisible)
                                BelteTixMain.Splash.CloseWaitForm();

                            XtraMessageBox.Show("Bilet Silinmiş");
                            return;
                        }
                    }
                }
                else
                {
                    // Any non-zero lnFindType treats the search number as a ticket RecId.
                    oTick = BelteTixMain.rClient.GetTicketByRecId(lnSearchNo);

                    if (oTick != null)
                    {
                        if (oTick.Deleted == 1)
                        {
                            if (BelteTixMain.Splash.IsSplashFormVisible)
                                BelteTixMain.Splash.CloseWaitForm();

                            XtraMessageBox.Show("Bilet Silinmiş");
                            return;
                        }
                    }
                    else
                    {
                        if (BelteTixMain.Splash.IsSplashFormVisible)
                            BelteTixMain.Splash.CloseWaitForm();

                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilet Bulunamadı", false));
                        return;
                    }
                }

                if (oTick != null)
                {
                    if (oTick.RecId != 0)
                    {
                        // The grid's data source is a ToList copy in the same order, so the list
                        // index from FindIndex is the data source index that GetRowHandle expects.
                        // With no match, FindIndex gives -1 and IsValidRowHandle sends the search
                        // to the not-found message.
                        int lnRowHandle = bandedGridView1.GetRowHandle(oChargeInvoiceList.FindIndex(p => p.TicketCharge.Ticket.RecId == oTick.RecId));
                        if (bandedGridView1.IsValidRowHandle(lnRowHandle))
                        {
                            // Only the previously focused row is unselected, so other rows that
                            // were already selected stay selected.
                            bandedGridView1.UnselectRow(bandedGridView1.FocusedRowHandle);
                            bandedGridView1.FocusedRowHandle = lnRowHandle;
                            bandedGridView1.SelectRow(lnRowHandle);
                        }
                        else
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilet Bulunamadı", false));
                        }
                    }
                    else
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilet Bulunamadı", false));
                    }
                }
                else
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilet Bulunamadı", false));
                }

                foreach (GridColumnSortInfo info in collection)
                {
                    bandedGridView1.SortInfo.Add(info);
                }
                // RefreshData reapplies the restored sort order to the view.
                bandedGridView1.RefreshData();

                if (BelteTixMain.Splash.IsSplashFormVisible)
                    BelteTixMain.Splash.CloseWaitForm();
            }
        }

        /// <summary>
        /// Uses the same splice as ChargeRefresh for each charge, but a charge with no live row in
        /// the list is appended instead of dropped. Totals are not recomputed, and the old focused
        /// handle is always restored.
        /// </summary>
        public void TicketRefreshGroup(List<ChargeInvoice> oRefCharge)
        {
            int rowh = bandedGridView1.FocusedRowHandle;

            foreach (var orefChrg in oRefCharge)
            {
                // oldCharge[0] is read below, so the service must return at least one row for each
                // charge.
                var oldCharge = BelteTixMain.rClient.GetChargeInvoice(orefChrg.TicketCharge.RecId);
                int rowhandle = oChargeInvoiceList.FindIndex(p => p.TicketCharge.RecId == oldCharge[0].TicketCharge.RecId && p.TicketCharge.Deleted == 0);
                oChargeInvoiceList.RemoveAll(p => p.TicketCharge.RecId == oldCharge[0].TicketCharge.RecId);
                if (rowhandle >= 0)
                {
                    oChargeInvoiceList.InsertRange(rowhandle, oldCharge);
                }
                else
                {
                    oChargeInvoiceList.AddRange(oldCharge);
                }
            }
            gridControl99299.DataSource = oChargeInvoiceList.ToList();
            bandedGridView1.FocusedRowHandle = rowh;
        }

        private void bandedGridView1_CellMerge(object sender, CellMergeEventArgs e)
        {
            // Columns whose field name has neither "TicketCharge." nor "Ticket." are marked
            // handled with Merge left unset, so only ticket and charge columns can merge.
            if (!e.Column.FieldName.Contains("TicketCharge.") && !e.Column.FieldName.Contains("Ticket."))
            {
                e.Handled = true;
            }
            else
            {
                // Values are compared as trimmed strings: two adjacent rows both showing 42 merge,
                // while 42 next to 43 do not.
                if (bandedGridView1.GetRowCellValue(e.RowHandle1, colRecId2).ToString().Trim() == bandedGridView1.GetRowCellValue(e.RowHandle2, colRecId2).ToString().Trim())
                {
                    e.Merge = true;
                    e.Handled = true;
                    if (!mergedCells.Contains(e.RowHandle1))
                        mergedCells.Add(e.RowHandle1);
                }
                else
                {
                    e.Merge = false;
                    e.Handled = true;
                    if (mergedCells.Contains(e.RowHandle2))
                        mergedCells.Remove(e.RowHandle2);
                }
            }
        }

        /// <summary>
        /// On a row whose colRecId2 value matches the row above it and is positive, the text of
        /// every column outside "SupplierInvoice" is blanked, so the ticket and charge data show
        /// once per block. The SupplierInvoice columns still show on each row.
        /// </summary>
        private void bandedGridView1_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.ListSourceRowIndex >= 0)
            {
                int recid0 = Convert.ToInt32(bandedGridView1.GetRowCellValue(bandedGridView1.GetRowHandle(e.ListSourceRowIndex), colRecId2));
                // For the top row the handle minus one yields no value, Convert.ToInt32 turns null
                // into 0, and the > 0 test keeps the text. With values 7, 7, 9 only the second row
                // is blanked.
                int recid1 = Convert.ToInt32(bandedGridView1.GetRowCellValue(bandedGridView1.GetRowHandle(e.ListSourceRowIndex) - 1, colRecId2));

                if (recid0 == recid1 && recid0 > 0 && recid1 > 0)
                {
                    if (!e.Column.FieldName.StartsWith("SupplierInvoice"))
                    {
                        e.DisplayText = "";
                    }
                }
            }
        }
    }
}
