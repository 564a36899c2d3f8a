/*
 * Loads and summarises shop calculation control rows for the chosen filters when the button is
 * clicked. The handler sets grid column filters, checks that a shop or shop group and both tour
 * dates are set, and reads every filter editor into ids and dates. It then fetches the rows
 * through the web API client into ShopCalcControlList, tags each row with its operator group, and
 * optionally keeps only in-shop rows. Two pivot grids follow: toplamal fetches commission
 * summaries in batches of customer ids, and toplamalSelected groups product sales and shop-visit
 * amounts from the loaded list. Both summaries read ShopCalcControlList, so it must be loaded
 * before either runs.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPivotGrid;
using Newtonsoft.Json;
using BelteTix.Data;
using BelteTix.WebApiClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class ShopCalControlEdit : DevExpress.XtraEditors.XtraForm
    {
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Starts from no column filters, so filters from an earlier click do not pile up on
            // the ones added below.
            bandedGridView1.ClearColumnsFilter();
            // With checkEdit1 ticked, rows need a shop customer and also a nonzero Amount or a
            // positive ProductAmount; otherwise only the shop customer filter is applied.
            if (checkEdit1.Checked )
            {
                ColumnFilterInfo priceFilter = new ColumnFilterInfo(ColumnFilterType.AutoFilter, "TicketShopCustomerId <> 0");


                bandedGridView1.ActiveFilter.Add(bandedGridView1.Columns["colTicketShopCustomerId"], priceFilter);

                // In this criteria language "and" binds tighter than "or", so a row passes if
                // Amount is set and nonzero, or if ProductAmount is above zero.
                ColumnFilterInfo @Price = new ColumnFilterInfo(ColumnFilterType.AutoFilter, "  Amount <> 0 and Amount is not null or ProductAmount >0");


                bandedGridView1.ActiveFilter.Add(bandedGridView1.Columns["colAmount"], Price);
            }
            else
            {
                bandedGridView1.ClearColumnsFilter();
                ColumnFilterInfo @TicketShopCustomerId = new ColumnFilterInfo(ColumnFilterType.AutoFilter, "TicketShopCustomerId <> 0");


                bandedGridView1.ActiveFilter.Add(bandedGridView1.Columns["colTicketShopCustomerId"], TicketShopCustomerId);
            }
           
            // A null EditValue counts as 0, so the warning shows only when neither a shop nor a
            // shop group is picked.
            if ( System.Convert.ToInt32(ShoplookUpEdit3.EditValue ?? 0) == 0 && System.Convert.ToInt32(ShopGrouplookUpEdit4.EditValue ?? 0) == 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Mağaza ya da Mağaza Grubu seçiniz!"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            int tourId = 0;
            int tourGroupId = 0;
            int shopId = 0;
            int shopGroupId = 0;
            int regnId = 0;
            int regnGrupId = 0;
            Int32 OperatorId = 0;
            int GuideId = 0;
            int HotelId = 0;
            string camp = "";
            int Opgroup = 0;
            int TGId = 0;
            DateTime startDate;
            DateTime endDate;
            // The date editors are read as plain DateTime values; an editor with no date yields
            // DateTime.MinValue (1/1/0001), which the check below treats as missing.
            DateTime SelldateStart = new DateTime();
            DateTime SelldateEnd;
            DateTime ChbeginDate;
            DateTime chendDate;

            tourId = System.Convert.ToInt32(tourlookUpEdit1.EditValue ?? 0);
            tourGroupId = System.Convert.ToInt32(TurGrouplookUpEdit1.EditValue ?? 0);
            shopId = System.Convert.ToInt32(ShoplookUpEdit3.EditValue ?? 0);
            shopGroupId = System.Convert.ToInt32(ShopGrouplookUpEdit4.EditValue ?? 0);
            regnId = System.Convert.ToInt32(RegionlookUpEdit2.EditValue ?? 0);
            regnGrupId = System.Convert.ToInt32(RegionGrouplookUpEdit4.EditValue ?? 0);
            GuideId = System.Convert.ToInt32(GuidesearchLookUpEdit1.EditValue ?? 0);
            HotelId = System.Convert.ToInt32(HotelsearchLookUpEdit2.EditValue ?? 0);
            camp = (TipilookUpEdit1.EditValue ?? "").ToString();
            OperatorId = System.Convert.ToInt32(OperatorsearchLookUpEdit3.EditValue ?? 0);
            TGId = System.Convert.ToInt32(TGsearchLookUpEdit1.EditValue ?? 0);
            // Convert.ToDateTime on a DateTime returns it unchanged, so these only copy the editor
            // values.
            startDate = System.Convert.ToDateTime(dateEdit3.DateTime);
            endDate = System.Convert.ToDateTime(TourEnddateEdit4.DateTime);
            SelldateStart = System.Convert.ToDateTime(SellBegindateEdit5.DateTime);
            SelldateEnd = System.Convert.ToDateTime(SellEnddateEdit4.DateTime);
            ChbeginDate = System.Convert.ToDateTime(dateEdit1.DateTime);
            chendDate = System.Convert.ToDateTime(dateEdit2.DateTime);
            Opgroup = System.Convert.ToInt32(opgrouplookupedit.EditValue ?? 0);


            int tourtype = System.Convert.ToInt32(tourTypesearchLookUp.EditValue ?? 0);
            // Both tour dates are required; the change and sell dates are passed on as read, even
            // when left empty.
            if (startDate == new System.DateTime(1, 1, 1) || endDate == new System.DateTime(1, 1, 1))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Tur Tarihi Giriniz"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            try
            {
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }
                // The old rows are cleared from both the list and the binding source before the
                // new list replaces them.
                ShopCalcControlList.Clear();

                shopCalcControlBindingSource.Clear();
                // Two date arguments are always sent as DateTime.MinValue. ShopRegion has no null
                // fallback, but Convert.ToInt32 turns a null object into 0, so an empty shop
                // region also sends 0.
                ShopCalcControlList = BelteTixMain.rClient.GetShopCalcControlList(tourId, shopId, regnId, ChbeginDate, chendDate, startDate, endDate, GuideId, OperatorId, HotelId, tourGroupId, shopGroupId, regnGrupId, TGId, SelldateStart, SelldateEnd, Opgroup, new DateTime(1, 1, 1), new DateTime(1, 1, 1), camp, tourtype, System.Convert.ToInt32(ShopRegionsearchLookUpEdit1.EditValue));

                // Each row gets the name of the first form group whose details list its operatorId
                // as FormId; rows whose operator is in no group get null.
                ShopCalcControlList.ForEach(p => p.OperatorGroup = formGroups.Where(s => s.FormGroupDetails.Any(y => y.FormId == p.operatorId)).Select(x => x.GroupName).FirstOrDefault());

                getold();
                // With checkEdit2 ticked, only rows whose InShop is 1 are kept for the totals that
                // follow.
                if (checkEdit2.Checked == true)
                {
                    ShopCalcControlList = ShopCalcControlList.Where(c => c.InShop == 1).ToList();
                }
                // Distinct positive customer ids from the rows; for example ids 5, 5, 7 and 0 give
                // [5, 7].
                List<int?> Ids = ShopCalcControlList.Where(f => f.TicketShopCustomerId > 0).GroupBy(c => (int?)c.TicketShopCustomerId).Select(t => t.Key).ToList();
                toplamal(Ids);
                toplamalSelected();
                ToplamPax();
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }
                toplamal();
                bandedGridView1.UpdateTotalSummary();
                
                // The wait form is closed on both the normal path and the exception path, so it
                // does not stay open after an error.
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }


            }
            catch (Exception ex)
            {
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                // An exception shows its message and returns, so the summary view and the column
                // edit settings below run only after a full load.
                MessageBox.Show(ex.Message);
                return;
            }
            gettotal();

            ShopSummaryView();
            // After a full load, the shop pax and code columns are made editable.
            colShopInfant.OptionsColumn.AllowEdit = true;
            colShopAdult.OptionsColumn.AllowEdit = true;
            colShopChild.OptionsColumn.AllowEdit = true;
            colShopTeen.OptionsColumn.AllowEdit = true;
            colCode1.OptionsColumn.AllowEdit = true;
            colCode2.OptionsColumn.AllowEdit = true;
            colCode3.OptionsColumn.AllowEdit = true;
        }
        /// <summary>
        /// Fetches commission summaries for the given customer ids and shows them in
        /// pivotGridControl1, totalled by commission, sell type and currency.
        /// </summary>
        void toplamal(List<int?> Ids)
        {
            List<ShopCom> allList = new List<ShopCom>();
            int count = 0;
            List<int?> temp = new List<int?>();
            // Ids are sent in batches of 500. For example, 1,203 ids make three calls, with 500,
            // 500 and 203 ids.
            for (int i = 0; i < Ids.Count(); i++)
            {
                temp.Add(Ids[i]);
                count++;
                if (count == 500)
                {
                    count = 0;
                    List<ShopCom> tempList = BelteTixMain.rClient.GetShopCommissionSummary(temp);
                    if (tempList.Count > 0)
                        allList.AddRange(tempList);
                    temp.Clear();
                }
            }

            // Sends any ids left over after the last full batch. An empty list makes no call and
            // binds the pivot to empty data.
            if (temp.Count > 0)
            {
                count = 0;
                List<ShopCom> tempList = BelteTixMain.rClient.GetShopCommissionSummary(temp);
                if (tempList.Count > 0)
                    allList.AddRange(tempList);
                temp.Clear();
            }
            // Rows with the same Remark, SellType and CurencyCode become one cell, with Amount and
            // BonusAmount each summed.
            var dataSource = allList.GroupBy(cl => new { cl.Remark, cl.SellType, cl.CurencyCode }).Select(g =>
            {
                string Type;
                // SellType 0 to 3 map to the sale, waiting, refund and cancel labels; any other
                // value gets an empty label.
                switch (g.Key.SellType)
                {
                    case 0:
                        Type = "Satış";
                        break;
                    case 1:
                        Type = "Bekleme";
                        break;
                    case 2:
                        Type = "İade";
                        break;
                    case 3:
                        Type = "İptal";
                        break;
                    default:
                        Type = "";
                        break;
                }
                return new { Komisyon = g.Key.Remark, Tipi = Type, Doviz = g.Key.CurencyCode, Tutar = g.Sum(c => c.Amount), Bonus = g.Sum(c => c.BonusAmount) };
            }).ToList();




            // BeginInit and EndInit bracket the field rebuild, so the pivot is laid out once with
            // the new fields and data.
            pivotGridControl1.BeginInit();
            pivotGridControl1.Fields.Clear();
            PivotGridField fName = new PivotGridField("Komisyon", PivotArea.RowArea);
            fName.Caption = "Komisyon";
            fName.AreaIndex = 2;
            fName.Width = 5;
            pivotGridControl1.Fields.Add(fName);

            PivotGridField fBio = new PivotGridField("Tipi", PivotArea.ColumnArea);
            fBio.Caption = "Tipi";
            fBio.AreaIndex = 1;
            fBio.Width = 5;
            pivotGridControl1.Fields.Add(fBio);
            // Doviz has row AreaIndex 0 and Komisyon has 2, so currency is the outer row group and
            // commission the inner one.
            PivotGridField fCity = new PivotGridField("Doviz", PivotArea.RowArea);
            fCity.Caption = "Döviz";
            fCity.AreaIndex = 0;
            fCity.Width = 5;
            pivotGridControl1.Fields.Add(fCity);

            PivotGridField fAmount = new PivotGridField("Tutar", PivotArea.DataArea);
            fAmount.Caption = "Tutar";
            fAmount.AreaIndex = 1;
            fAmount.Width = 5;
            fAmount.CellFormat.FormatString = "n2";
            fAmount.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            pivotGridControl1.Fields.Add(fAmount);
            PivotGridField fAmount2 = new PivotGridField("Bonus", PivotArea.DataArea);
            fAmount2.Caption = "Bonus";
            fAmount2.AreaIndex = 1;
            fAmount2.Width = 5;
            fAmount2.CellFormat.FormatString = "n2";
            fAmount2.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            pivotGridControl1.Fields.Add(fAmount2);
            pivotGridControl1.DataSource = dataSource;

            pivotGridControl1.EndInit();
            pivotGridControl1.BestFit();
        }

        /// <summary>
        /// Builds pivotGridControl2 from the loaded rows, combining product sales with one "Ayak
        /// Bastı" amount per shop visit group.
        /// </summary>
        void toplamalSelected()
        {
            // Only rows with a ProductAmount and a positive ProductId count; rows with the same
            // product, sell type and product currency form one entry with ProductAmount summed.
            var dataSource = ShopCalcControlList.Where(cl => cl.ProductAmount != null && cl.ProductId > 0).GroupBy(cl => new { cl.ProductId, cl.SellType, cl.CsCurrencyId }).Select(g =>
            {
                string Type;
                // A null SellType becomes 5, which falls to the default case and gets an empty
                // label.
                int Ideger = g.Key.SellType ?? 5;
                string tip = "Ürün Satış";
                // The product name is the Remark of the first entry in ProductList whose RecId
                // matches the product id.
                string Urun = BelteTixMain.ProductList.FirstOrDefault(c => c.RecId == g.Key.ProductId).Remark;
                switch (Ideger)
                {
                    case 0:
                        Type = "Satış";
                        break;
                    case 1:
                        Type = "Bekleme";
                        break;
                    case 2:
                        Type = "İade";
                        break;
                    case 3:
                        Type = "İptal";
                        break;
                    default:
                        Type = "";
                        break;
                }
                return new
                {
                    Type = tip,
                    Urun = Urun,
                    Tipi = Type,
                    Doviz = g.Key.CsCurrencyId > 0 ? BelteTixMain.currencyList.FirstOrDefault(c => c.RecId == g.Key.CsCurrencyId).CurencyCode : "",
                    Tutar = g.Sum(c => c.ProductAmount),

                };
            }).ToList();


            // Rows with a shop customer and a customer currency are grouped by customer, currency,
            // shop and Amount. Each group adds Amount once rather than summing it. For example,
            // three rows for customer 12 with Amount 40 give one entry of 40, while amounts 40 and
            // 60 give two entries.
            var groupssales = ShopCalcControlList.Where(cl => cl.TicketShopCustomerId > 0 && cl.TscCurrencyId > 0).
                GroupBy(cl => new { cl.TicketShopCustomerId, cl.TscCurrencyId, cl.ShopId, cl.Amount }).Select(g =>
                {
                    string amah = "Ayak Bastı";

                    // The shop name is taken from the first entry in ShopList whose RecId matches
                    // the row's ShopId.
                    string bam = BelteTixMain.ShopList.FirstOrDefault(c => c.RecId == g.Key.ShopId).ShopName;
                    string clm = "Ayak Bastı";
                    return new
                    {
                        Type = amah,

                        Urun = bam,

                        Tipi = clm,


                        Doviz = g.Key.TscCurrencyId > 0 ? BelteTixMain.currencyList.FirstOrDefault(c => c.RecId == g.Key.TscCurrencyId).CurencyCode : "",
                        Tutar = g.Key.Amount

                    };
                }).ToList();



            // AddRange compiles because both anonymous objects have the same property names, order
            // and types, so the compiler makes them one type.
            if (groupssales.Count > 0)
            {
                dataSource.AddRange(groupssales);
            }

            pivotGridControl2.BeginInit();
            pivotGridControl2.Fields.Clear();


            // Type and Tipi are both column fields, so product-sale and shop-visit entries sit in
            // separate column groups, each split by its label.
            PivotGridField fIsi = new PivotGridField("Type", PivotArea.ColumnArea);
            fIsi.Caption = "Tipi";
            fIsi.AreaIndex = 0;
            fIsi.Width = 5;
            pivotGridControl2.Fields.Add(fIsi);

            PivotGridField fName = new PivotGridField("Urun", PivotArea.RowArea);
            fName.Caption = "Açıklama";
            fName.AreaIndex = 1;
            fName.Width = 5;
            pivotGridControl2.Fields.Add(fName);

            PivotGridField fBio = new PivotGridField("Tipi", PivotArea.ColumnArea);
            fBio.Caption = "Tanım";
            fBio.AreaIndex = 2;
            fBio.Width = 5;
            pivotGridControl2.Fields.Add(fBio);
            PivotGridField fCity = new PivotGridField("Doviz", PivotArea.RowArea);
            fCity.Caption = "Döviz";
            fCity.AreaIndex = 3;
            fCity.Width = 5;
            pivotGridControl2.Fields.Add(fCity);

            // Only Tutar is a data field here; there is no bonus column, unlike pivotGridControl1.
            PivotGridField fAmount = new PivotGridField("Tutar", PivotArea.DataArea);
            fAmount.Caption = "Tutar";
            fAmount.AreaIndex = 0;
            fAmount.Width = 5;
            fAmount.CellFormat.FormatString = "n2";
            fAmount.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;

            pivotGridControl2.Fields.Add(fAmount);


            pivotGridControl2.DataSource = dataSource;

            pivotGridControl2.EndInit();
            pivotGridControl2.BestFit();
        }
    }
}
