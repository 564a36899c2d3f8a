/*
 * Shows suppliers in one grid and the price rows of the focused supplier in a banded grid, with
 * lookups bound to the shared lists held on BelteTixMain. Loading restores the saved grid and
 * layout state, then calls datayenile. That method requests the supplier list and the focused
 * supplier's prices through callbacks, and those callbacks replace the binding sources, close the
 * splash wait form and call PassiveControl. The save callback writes the returned RecId into the
 * edited or new row, or removes the row when islem is Iptal. Closing stores the grid layouts and
 * both check states.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Renlator.Library;

namespace BelteTix
{
    public partial class SupplierPriceList : DevExpress.XtraEditors.XtraForm
    {
        CodeCaptioner oTool = new CodeCaptioner();
        List<TourPacket> PacketList = new List<TourPacket>();

        /// <summary>
        /// Kind of operation in progress; oClient_UpdateSupplierPriceCompleted branches on it after
        /// a save returns.
        /// </summary>
        private islemTipi islem;
        /// <summary>
        /// Row being edited; after a successful save it is set to State.STATIC and given the RecId
        /// from the reply.
        /// </summary>
        private SupplierPrice EditedPrice;
        private SupplierPrice OldOginalPrice;
        private List<SupplierPrice> SupplierPricelist;
        private List<SupplierPrice> OldSuplierPriceList;
        private SupplierPrice orjinalSupplierPrice;
        private SupplierPrice newRow;
        private List<FormGroup> otelgrups;
        string formName = "Suppliers";

        public SupplierPriceList()
        {
            InitializeComponent();

            repositoryItemLookUpEdit7.DataSource = BelteTixMain.ServiceList;

            supplierBindingSource.DataSource = BelteTixMain.supplierList;
            repositoryItemLookUpEdit8.DataSource = BelteTixMain.supplierList;
            subRegionBindingSource.DataSource = BelteTixMain.hotelList;
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            subRegionBindingSource.DataSource = BelteTixMain.SubregionList;
            regionBindingSource.DataSource = BelteTixMain.regionList;
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            priceTypeBindingSource.DataSource = BelteTixMain.PriceTypeList;
            tourBindingSource.DataSource = BelteTixMain.tourList;
            // Fetched once per form; the price callback filters this list for each focused
            // supplier.
            PacketList = BelteTixMain.rClient.getTourPacketListAll();

            var OperatorSource = BelteTixMain.rClient.GetFormGroupList("Operatör");
            formGroupBindingSource2.DataSource = BelteTixMain.rClient.GetFormGroupList("Transfer Bölge");
            OperatorFormbindingSource.DataSource = OperatorSource;

            BoardbindingSource.DataSource = BelteTixMain.BoardList;
            ProductSource.DataSource = BelteTixMain.hotelList.Where(r => r.IsProduct == 1).ToList();


            for (int i = 0; i < radioGroup1.Properties.Items.Count; i++)
            {
                // Each radio item's caption is passed through kelimeKontrol with the form name and
                // replaced by the result.
                radioGroup1.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, radioGroup1.Properties.Items[i].Description);
            }
        }

        private void oClient_UpdateSupplierCompleted(returnMessage e)
        {
            // Any nonzero ErrorType is a failure; only a zero result refreshes the data.
            if (e.ErrorType != 0)
            {
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, e.Message), BelteTixMain.kelimeKontrol(this.Name, "Kayıt Silinemedi..."), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                datayenile();
            }
        }

        private void oClient_GetSupplierPricelistBySupplierCompleted(List<SupplierPrice> e)
        {
            SupplierPricelist = e;
            OldSuplierPriceList = e;
            supplierPriceBindingSource.DataSource = SupplierPricelist;

            tourPacketsBindingSource.Clear();

            // When no supplier row is focused the cast yields null, so the packet source is left
            // empty after the Clear above.
            Supplier osp = (Supplier)gridView5.GetFocusedRow();
            if (osp != null)
            {
                // Keeps packets owned by the focused supplier plus packets with no SupplierId, so
                // packets without an owner appear for every supplier.
                List<TourPacket> NewList = PacketList.Where(c => c.SupplierId == osp.RecId || c.SupplierId == null).ToList();
                foreach (var item in NewList)
                {
                    tourPacketsBindingSource.Add(item);
                }
            }

            // The wait form is closed only if it is showing, because this callback can run without
            // a splash having been opened.
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }

            PassiveControl();
        }

        private void oClient_GetSupplierlistCompleted(List<Supplier> e)
        {
            // Replaces the list on BelteTixMain itself, so later reads of
            // BelteTixMain.supplierList get the new list.
            BelteTixMain.supplierList = e;
            supplierBindingSource.DataSource = BelteTixMain.supplierList;
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }

            PassiveControl();
        }

        private void oClient_UpdateSupplierPriceCompleted(returnMessage e)
        {
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }

            if (e.ErrorType != 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, e.Message), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (islem != islemTipi.Iptal)
                {
                    if (EditedPrice != null)
                    {
                        EditedPrice.State = State.STATIC;
                        EditedPrice.RecId = e.RecId;
                    }

                    if (islem == islemTipi.Yeni)
                    {
                        // A new row is taken to be the last list entry; with 3 rows, index 2
                        // receives e.RecId. The Count check skips this on an empty list.
                        if (SupplierPricelist.Count > 0)
                        {
                            SupplierPricelist[SupplierPricelist.Count - 1].RecId = e.RecId;
                        }
                    }
                }
                //Listedeki Kayýtýn Olduðu Satýr numarasýný al
                else
                {
                    SupplierPrice newPrice = BelteTixMain.rClient.GetSupplierPrice(e.RecId);

                    // FindIndex returns -1 when no row has this RecId, and in that case nothing is
                    // removed.
                    int index = SupplierPricelist.FindIndex(p => p.RecId == e.RecId);
                    if (index >= 0)
                    {
                        SupplierPricelist.RemoveAt(index);
                    }

                    gridControl1.RefreshDataSource();
                }
            }

            // Hidden columns have VisibleIndex -1, so only the first visible column matches and
            // focus returns to it after every save reply.
            foreach (BandedGridColumn item in bandedGridView1.Columns)
            {
                int visibleiIndex = item.VisibleIndex;
                string columnName = item.FieldName.ToString();

                if (visibleiIndex == 0)
                {
                    bandedGridView1.FocusedColumn = bandedGridView1.Columns[columnName];
                }
            }
        }

        private void UserList_FormClosing(object sender, FormClosingEventArgs e)
        {
            BelteTixMain.saveGrid(Name, gridControl1);
            BelteTixMain.saveGrid(Name, gridControl5);
            BelteTixMain.savelayout(Name, layoutControl1);
            // The check state is stored as "True" or "False" under the form name plus the item
            // name; Convert.ToBoolean turns a null EditValue into false.
            ExportExcelTool.SetRegedit(Name + PassivebarEditItem1.Name, Convert.ToBoolean(PassivebarEditItem1.EditValue).ToString());
            ExportExcelTool.SetRegedit(Name + PassivecheckEdit1.Name, Convert.ToBoolean(PassivecheckEdit1.EditValue).ToString());
        }

        public void datayenile()
        {
            BelteTixMain.rClient.GetSupplierlistAsync(oClient_GetSupplierlistCompleted);

            // The price request runs only when the supplier grid has rows, using the RecId of the
            // focused row.
            if (gridView5.RowCount > 0)
            {
                int supplierId = Convert.ToInt32(gridView5.GetRowCellValue(gridView5.FocusedRowHandle, colRecId));
                // Radio index 0 sends 0 to the service; any other index sends 1.
                if (radioGroup1.SelectedIndex == 0)
                {
                    BelteTixMain.rClient.GetSupplierPricelistBySupplierAsync(supplierId, 0, oClient_GetSupplierPricelistBySupplierCompleted);
                }
                else
                {
                    BelteTixMain.rClient.GetSupplierPricelistBySupplierAsync(supplierId, 1, oClient_GetSupplierPricelistBySupplierCompleted);
                }
            }

            PassiveControl();
        }

        private void UserList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape closes the form only while the price grid has no column errors.
                if (bandedGridView1.HasColumnErrors == false)
                {
                    this.Close();
                }
            }
        }

        private void gridView1_Layout(object sender, EventArgs e)
        {
            //layout tasarým deðiþtiðinde
        }

        private void UserList_Load(object sender, EventArgs e)
        {
            // The key is the form name plus the item name, and the current value is passed as a
            // string along with it.
            this.PassivebarEditItem1.EditValue = Convert.ToBoolean(ExportExcelTool.LoadRegedit(this.Name + PassivebarEditItem1.Name, Convert.ToBoolean(PassivebarEditItem1.EditValue).ToString()));
            this.PassivecheckEdit1.EditValue = Convert.ToBoolean(ExportExcelTool.LoadRegedit(this.Name + PassivecheckEdit1.Name, Convert.ToBoolean(PassivecheckEdit1.EditValue).ToString()));

            otelgrups = BelteTixMain.rClient.GetFormGroupList("Otel");
            // The designer layout is saved under Name + "Default" before the user's saved layout
            // is loaded over it.
            BelteTixMain.savelayout(Name + "Default", layoutControl1);
            BelteTixMain.loadGrid(Name, gridControl1);
            BelteTixMain.loadGrid(Name, gridControl5);
            BelteTixMain.loadlayout(Name, layoutControl1);
            // Only rights whose authority belongs to the "Suppliers" form and whose ActionId is 0
            // are bound.
            authorityBindingSource.DataSource = BelteTixMain.bizimUser.UserRights.Where(cl => cl.Authority1.FormName == formName && cl.ActionId == 0).Select(cl => cl.Authority1).ToList();

            currencyBindingSource.DataSource = BelteTixMain.currencyList;
            supplierBindingSource.DataSource = BelteTixMain.supplierList;
            groupCardBindingSource.DataSource = BelteTixMain.groupCardList;
            // Set before datayenile so that the first price request uses option 0.
            radioGroup1.SelectedIndex = 0;

            oTool.UpdateGrid(gridView5, "Suppliers", "");
            datayenile();

            // With no suppliers bound at this point, the price grid is made read-only.
            if (supplierBindingSource.Count == 0)
            {
                bandedGridView1.OptionsBehavior.Editable = false;
            }

            oTool.checklayoutRight("Suppliers", layoutControl1);
            this.localize(false, Name);
        }
    }
}
