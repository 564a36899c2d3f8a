/*
 * Builds a per-shop passenger summary from ShopCalcControlList and shows it in pivotGridControl3.
 * ToplamPax groups the list rows by RecId and ShopId and counts each age category once per ticket,
 * both for arriving passengers and for those in the shop. It then clears and rebuilds the pivot
 * grid's fields and binds the finished list. The shop name is the only row field, so groups that
 * share a name are combined in one grid row.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using System.Linq;

namespace BelteTix
    {
    public partial class ShopCalControlEdit : XtraForm
        {

        void ToplamPax()
            {
            // Each group becomes one anonymous row. The PivotGridField constructors below bind to
            // its properties by name, so a property name and its field name must match.
            var pivotdatafind = from i in ShopCalcControlList
                                group i by new
                                    {
                                    i.RecId,
                                    i.ShopId,
                                    }
                into g
                                select new
                                    {
                                    // This is null when the shop is not in BelteTixMain.ShopList.
                                    // The pivot grid groups all such rows together.
                                    Magaza = BelteTixMain.ShopList.Where(c => c.RecId == g.Key.ShopId).Select(s => s.ShopName).FirstOrDefault(),
                                    Yet = ShopCalcControlList.Where(l => l.RecId == g.Key.RecId && l.ShopId == g.Key.ShopId && l.Adult != null).GroupBy(l => new { l.TicketId, l.Adult }).Select(p => new { p.Key.Adult }).Sum(j => j.Adult),
                                    Coc = ShopCalcControlList.Where(l => l.RecId == g.Key.RecId && l.ShopId == g.Key.ShopId && l.Teen != null).GroupBy(l => new { l.TicketId, l.Teen }).Select(p => new { Adult = p.Key.Teen }).Sum(j => j.Adult),
                                    Beb = ShopCalcControlList.Where(l => l.RecId == g.Key.RecId && l.ShopId == g.Key.ShopId && l.Child != null).GroupBy(l => new { l.TicketId, l.Child }).Select(p => new { Adult = p.Key.Child }).Sum(j => j.Adult),
                                    Bebek = ShopCalcControlList.Where(l => l.RecId == g.Key.RecId && l.ShopId == g.Key.ShopId && l.Baby != null).GroupBy(l => new { l.TicketId, l.Baby }).Select(p => new { Adult = p.Key.Baby }).Sum(j => j.Adult),
                                    ShopYet = ShopCalcControlList.Where(l => l.RecId == g.Key.RecId && l.ShopId == g.Key.ShopId && l.InShop == 1).GroupBy(l => new { l.TicketId, l.ShopAdult }).Select(p => new { Adult = p.Key.ShopAdult }).Sum(j => j.Adult),
                                    ShopCoc = ShopCalcControlList.Where(l => l.RecId == g.Key.RecId && l.ShopId == g.Key.ShopId && l.InShop == 1).GroupBy(l => new { l.TicketId, l.ShopTeen }).Select(p => new { Adult = p.Key.ShopTeen }).Sum(j => j.Adult),
                                    ShopBeb = ShopCalcControlList.Where(l => l.RecId == g.Key.RecId && l.ShopId == g.Key.ShopId && l.InShop == 1).GroupBy(l => new { l.TicketId, l.ShopChild }).Select(p => new { Adult = p.Key.ShopChild }).Sum(j => j.Adult),
                                    ShopBebSh = ShopCalcControlList.Where(l => l.RecId == g.Key.RecId && l.ShopId == g.Key.ShopId && l.InShop == 1).GroupBy(l => new { l.TicketId, l.ShopInfant }).Select(p => new { Adult = p.Key.ShopInfant }).Sum(j => j.Adult),
                                
                                };
            // ToList runs the query once here, so the grid binds to a fixed list rather than to a
            // deferred query.
            var pivotdatafin = pivotdatafind.ToList();
            
            // BeginInit and EndInit wrap the field changes so the grid applies them together.
            // Fields.Clear lets the method run again without adding a second set of fields.
            pivotGridControl3.BeginInit();
            pivotGridControl3.Fields.Clear();
            // As the only row-area field, Magaza makes the data fields aggregate (by default, sum)
            // every row with the same shop name, including rows from different RecId groups.
            var magaza = new DevExpress.XtraPivotGrid.PivotGridField("Magaza", DevExpress.XtraPivotGrid.PivotArea.RowArea);
            magaza.Caption = "Mağaza";
            magaza.AreaIndex = 0;
            magaza.Width = 5;
            
            pivotGridControl3.Fields.Add(magaza);
            // AreaIndex sets the column order in the data area: arrival counts at 0 to 2, in-shop
            // counts at 3 to 5. The format n0 shows whole numbers with group separators and no
            // decimals.
            var Yet = new DevExpress.XtraPivotGrid.PivotGridField("Yet", DevExpress.XtraPivotGrid.PivotArea.DataArea);
            Yet.Caption = "Gelen Yet";
            Yet.AreaIndex = 0;
            Yet.Width = 5;
            Yet.CellFormat.FormatString = "n0";
            Yet.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            pivotGridControl3.Fields.Add(Yet);
            var Coc = new DevExpress.XtraPivotGrid.PivotGridField("Coc", DevExpress.XtraPivotGrid.PivotArea.DataArea);
            Coc.Caption = "Gelen Coc";
            Coc.AreaIndex = 1;
            Coc.Width = 5;
            Coc.CellFormat.FormatString = "n0";
            Coc.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            pivotGridControl3.Fields.Add(Coc);
            var Beb = new DevExpress.XtraPivotGrid.PivotGridField("Beb", DevExpress.XtraPivotGrid.PivotArea.DataArea);
            Beb.Caption = "Gelen Beb";
            Beb.AreaIndex = 2;
            Beb.Width = 5;
            Beb.CellFormat.FormatString = "n0";
            Beb.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            pivotGridControl3.Fields.Add(Beb);
            var ShopYet = new DevExpress.XtraPivotGrid.PivotGridField("ShopYet", DevExpress.XtraPivotGrid.PivotArea.DataArea);
            ShopYet.Caption = "Giren Yet";
            ShopYet.AreaIndex = 3;
            ShopYet.Width = 5;
            ShopYet.CellFormat.FormatString = "n0";
            ShopYet.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            pivotGridControl3.Fields.Add(ShopYet);
            var ShopCoc = new DevExpress.XtraPivotGrid.PivotGridField("ShopCoc", DevExpress.XtraPivotGrid.PivotArea.DataArea);
            ShopCoc.Caption = "Giren Çoc";
            ShopCoc.AreaIndex = 4;
            ShopCoc.Width = 5;
            ShopCoc.CellFormat.FormatString = "n0";
            ShopCoc.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            pivotGridControl3.Fields.Add(ShopCoc);
            var ShopBeb = new DevExpress.XtraPivotGrid.PivotGridField("ShopBeb", DevExpress.XtraPivotGrid.PivotArea.DataArea);
            ShopBeb.Caption = "Giren Beb";
            ShopBeb.AreaIndex = 5;
            ShopBeb.Width = 5;
            ShopBeb.CellFormat.FormatString = "n0";
            ShopBeb.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            pivotGridControl3.Fields.Add(ShopBeb);
            



            pivotGridControl3.DataSource = pivotdatafin;
            pivotGridControl3.EndInit();
            
            // BestFit runs after EndInit, so it measures the column widths against the bound data
            // and replaces the Width of 5 set on each field.
            pivotGridControl3.BestFit();

            }

        }
    }
