/*
 * Part of the shop service form: it builds a shop commission report for Excel export, fills
 * computed grid cells from cached lookup lists, reloads shop data when a tab is opened, and
 * releases the form's components. The export handler reads the filter editors, turns tour and shop
 * choices (single items or whole groups) into id strings, and fetches rows through
 * BelteTixMain.rClient. It then makes refund amounts negative and projects each row into the
 * export columns. The two grid handlers resolve ids, codes or names in each row against
 * BelteTixMain's shop, hotel, operator and form group lists, which must already be loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using BelteTix.Data;

namespace BelteTix
{
    public partial class ShopService:DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Builds and exports the commission report for the first date range, the tour and shop
        /// filters and the selected type string.
        /// </summary>
        void barButtonItem8_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // An empty editor gives null, which the ?? turns into 0, and 0 means "no filter" in
            // the id checks below.
            int TourId = Convert.ToInt32(tourlookUpEdit1.EditValue ?? 0);
            int ShopId = Convert.ToInt32(ShoplookUpEdit3.EditValue ?? 0);
            int RegionId = Convert.ToInt32(RegionlookUpEdit2.EditValue ?? 0);
            int GuideId = Convert.ToInt32(GuidesearchLookUpEdit1.EditValue ?? 0);
            int HotelId = Convert.ToInt32(HotelsearchLookUpEdit2.EditValue ?? 0);
            int OperatorId = Convert.ToInt32(OperatorsearchLookUpEdit3.EditValue ?? 0);
            // A direct unboxing cast, so this works only when the editor holds null or a boxed
            // int.
            int? TypeId = (int?)typelookUpEdit1.EditValue;
            int ShopgroupId = Convert.ToInt32(ShopGrouplookUpEdit4.EditValue ?? 0);
            int RegiongroupId = Convert.ToInt32(RegionGrouplookUpEdit4.EditValue ?? 0);
            int TurgroupId = Convert.ToInt32(TurGrouplookUpEdit1.EditValue ?? 0);
            int RehbergroupId = Convert.ToInt32(RehberGrouplookUpEdit1.EditValue ?? 0);
            int OtelgroupId = Convert.ToInt32(OtelGrouplookUpEdit1.EditValue ?? 0);
            int OperatorgroupId = Convert.ToInt32(OperatorGrouplookUpEdit1.EditValue ?? 0);
            // An empty TipilookUpEdit1 is sent as an empty string.
            string TipId = Convert.ToString(TipilookUpEdit1.EditValue);
            DateTime Date1s = Convert.ToDateTime(dateEdit3.DateTime);
            DateTime Date1e = Convert.ToDateTime(dateEdit4.DateTime);
            DateTime Date2s = Convert.ToDateTime(dateEdit1.DateTime);
            DateTime Date2e = Convert.ToDateTime(dateEdit2.DateTime);
            string tourIds = "";
            string shopIds = "";
            // A tour group takes precedence over a single tour. Each FormId in the group is
            // appended with a trailing comma, so forms 4 and 7 give "4,7,". With neither chosen,
            // the string stays empty.
            if (TurgroupId > 0)
            {
                FormGroup forgrp = BelteTixMain.rClient.GetFormGroupId(TurgroupId);
                foreach (FormGroupDetail c in forgrp.FormGroupDetails)
                {
                    tourIds += c.FormId.ToString() + ",";
                }
            }
            else
            {
                if (TourId > 0)
                {
                    tourIds += TourId.ToString();
                }
            }
            // Shop ids follow the same rule: a group expands to its members, otherwise the single
            // shop is used, otherwise the string is empty.
            if (ShopgroupId > 0)
            {
                FormGroup forgrp = BelteTixMain.rClient.GetFormGroupId(ShopgroupId);
                foreach (FormGroupDetail c in forgrp.FormGroupDetails)
                {
                    shopIds += c.FormId.ToString() + ",";
                }
            }
            else
            {
                if (ShopId > 0)
                {
                    shopIds += ShopId.ToString();
                }
            }

            // Strips the trailing comma left by the group loop, so "4,7," becomes "4,7". A single
            // id or an empty string passes through unchanged.
            shopIds = shopIds.TrimEnd(new char[] { ',' });
            // Only the first date range, the tour and shop id strings and the type string are
            // sent. The service decides what the ids filter.
            List<ShopComRep> loadData=BelteTixMain.rClient.ShopComExcel(Date1s, Date1e, tourIds, shopIds,TipId);
            // Makes every positive refund negative so that refunds are always zero or below. The
            // SatisTutar projection that follows relies on this sign.
            loadData.Where(p => p.IadeTutar > 0).ToList().ForEach(c => c.IadeTutar=c.IadeTutar *-1);
            // SatisTutar is reported net of refunds. A sale of 500 with a refund stored as 120
            // becomes -120 on the line above, giving 380. With no refund, the sale is kept as is.
            // KrediTutar1, IadeTutar and TurneTutar1 repeat amounts as extra columns, and odemegun
            // is always an empty column.
            var list= (from c in loadData
                             select new
                             {
                                 // Each row takes the name of the first operator whose RecId
                                 // matches. If none matches, the name is left null.
                                 Operator=BelteTixMain.operatorList.Where(p=>p.RecId==c.OperatorId).Select(p=>p.OperatorName).FirstOrDefault(),
                                 c.TourName,
                                 c.Bolge,
                                 c.TourDate,
                                 c.ShopName,
                                 c.ProductCode,
                                 c.TourTypeName,
                                 c.Adult,
                                 c.TourGuideCode,
                                 c.TourGuideName,
                                 c.OGuideCode,
                                 c.OGuideName,
                                 c.HotelCode,
                                 c.HotelName,
                                 c.KomisyonMatrah,
                                 c.DeliveryDate,
                                 c.CollectDate, 
                                 c.KrediTutar,
                                 c.TurneTarih,
                                 c.TurneTutar, 
                                 c.TourGuideHakEdis,
                                 c.HotelRehberHakEdis,
                                 c.SefKodu,
                                 c.SefAdi,
                                 c.SefRehberHakEdis,
                                 c.World,
                                 c.Acenta,
                                 c.Ofis,
                                 c.sofor ,
                                 odemegun="",
                                 c.BonusTutar,
                                 SatisTutar=((c.IadeTutar < 0 ? (c.SatisTutar + c.IadeTutar) : c.SatisTutar)),
                                 KrediTutar1=c.KrediTutar,
                                 IadeTutar=c.IadeTutar,
                                 TurneTutar1=c.TurneTutar
                                 
                             }).ToList();
            // The single projected table is wrapped in a DataSet because
            // ExportExcelTool.ExportToExcel takes a DataSet.
            var ds = new DataSet();
            ds.Tables.Add(list.CopyToDataTable());
            ExportExcelTool.ExportToExcel(ds);
        }
   
        /// <summary>
        /// Fills the unbound shop code and operator name cells of gridView6 from the cached lists,
        /// keyed by the row's ShopId or OperatorId. A zero or empty id leaves the cell empty. A shop
        /// id missing from the cache throws at FirstOrDefault; a missing operator id leaves the name
        /// empty.
        /// </summary>
        private void gridView6_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column == gridColumn7)
            {
                // GetListSourceRowCellValue reads from the underlying data source row, so the
                // lookup stays correct when the view is sorted or filtered.
                int ID = Convert.ToInt32(gridView6.GetListSourceRowCellValue(e.ListSourceRowIndex, colShopId));
                if (ID > 0)
                {
                    try
                    {
                        e.Value = BelteTixMain.ShopListAll.Where(c => c.RecId == ID).FirstOrDefault().Code1;
                    }
                   catch (Exception ) { throw;}
                }
            }
            if (e.Column == gridColumn8)
            {
                int ID = Convert.ToInt32(gridView6.GetListSourceRowCellValue(e.ListSourceRowIndex, colShopId));
                if (ID > 0)
                {
                    e.Value = BelteTixMain.ShopListAll.Where(c => c.RecId == ID).FirstOrDefault().Code2;
                }
            }
            if (e.Column == gridColumn9)
            {
                int ID = Convert.ToInt32(gridView6.GetListSourceRowCellValue(e.ListSourceRowIndex, colShopId));
                if (ID > 0)
                {
                    e.Value = BelteTixMain.ShopListAll.Where(c => c.RecId == ID).FirstOrDefault().Code3;
                }
            }
            if (e.Column == gridColumn13)
            {
                int ID = Convert.ToInt32(gridView6.GetListSourceRowCellValue(e.ListSourceRowIndex, colOperatorId));
                if (ID > 0)
                {
                    // The Select comes before FirstOrDefault, so an unknown operator id yields
                    // null instead of a dereference.
                    e.Value = BelteTixMain.operatorList.Where(c => c.RecId == ID).Select(c => c.OperatorName).FirstOrDefault();
                }
            }
        }

        /// <summary>
        /// Fills the unbound columns of gridView7. The three shop codes are looked up by the row's
        /// shop code string, and the hotel code by hotel name. The operator name and the operator's
        /// group code come from the operator id. Empty strings and ids of zero or below leave the
        /// cell unset. A shop code or hotel name missing from its cache throws when
        /// FirstOrDefault's null result is dereferenced, but an unknown operator leaves the cell
        /// null.
        /// </summary>
        private void gridView7_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column == gridColumn10)
            {
                // Convert.ToString turns a null cell into an empty string, which the IsNullOrEmpty
                // check then skips.
                string ID =Convert.ToString( gridView7.GetListSourceRowCellValue(e.ListSourceRowIndex, colShopCode1));
                if (!string.IsNullOrEmpty(ID))
                {
                    e.Value =  BelteTixMain.ShopListAll.Where(c =>c.ShopCode== ID).FirstOrDefault().Code1; 
                }
            }
            if (e.Column == gridColumn11)
            {
                string ID = Convert.ToString(gridView7.GetListSourceRowCellValue(e.ListSourceRowIndex, colShopCode1));
                if (!string.IsNullOrEmpty(ID))
                {
                    e.Value = BelteTixMain.ShopListAll.Where(c => c.ShopCode == ID).FirstOrDefault().Code2;
                }

            }
            if (e.Column == gridColumn12)
            {
                string ID = Convert.ToString(gridView7.GetListSourceRowCellValue(e.ListSourceRowIndex, colShopCode1));
                if (!string.IsNullOrEmpty(ID))
                {
                    e.Value = BelteTixMain.ShopListAll.Where(c => c.ShopCode == ID).FirstOrDefault().Code3;
                }
            }
            if (e.Column == gridColumn14)
            {
                // The match is by exact hotel name, so two hotels with the same name resolve to
                // the first one in hotelList.
                string ID =Convert.ToString( gridView7.GetListSourceRowCellValue(e.ListSourceRowIndex, colHotelName2));
                if (!string.IsNullOrEmpty(ID))
                {
                    e.Value =  BelteTixMain.hotelList.Where(c => c.HotelName == ID).FirstOrDefault().HotelCode;
                }
            }
            if (e.Column == gridColumn15)
            {
                int ID = Convert.ToInt32(gridView7.GetListSourceRowCellValue(e.ListSourceRowIndex, colOperatorId1));
                if (ID > 0)
                {
                    e.Value = BelteTixMain.operatorList.Where(c => c.RecId == ID).Select(c => c.OperatorName).FirstOrDefault();
                }
            }
            if (e.Column == gridColumn16)
            {
                int ID = Convert.ToInt32(gridView7.GetListSourceRowCellValue(e.ListSourceRowIndex, colOperatorId1));
                if (ID > 0)
                {
                    // Two-step lookup: the operator's FormGroupId, then that group's GroupCode. An
                    // unknown operator gives a default id of 0, and a group id matching no
                    // FormGroup entry leaves the cell null.
                    int groupid =Convert.ToInt32(BelteTixMain.operatorList.Where(a=>a.RecId==ID).Select(a=>a.FormGroupId).FirstOrDefault());
                    e.Value = BelteTixMain.FormGroup.Where(c => c.RecId == groupid).Select(c => c.GroupCode).FirstOrDefault();
                }
            }
        }
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Shop data is reloaded every time the second tab page becomes selected, not only the
            // first time.
            if (xtraTabControl1.SelectedTabPage == xtraTabPage2)
            {
                RefreshShop();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on the explicit disposing path, never from a finalizer.
            // The base form is always disposed afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
