/*
 * Decides which grid columns the user may edit for the focused invoice line, vetoes or reverses
 * changes to the line's check editor, and computes and formats the amount and packet text shown in
 * the grid. Every handler reads an InvoiceCalcControl row together with shared form state: the
 * ReservationDetail hotel-comp flags, allowSaleContract, oInvoice, extraPrices, the buy and sale
 * packet lists, and the Day and SaleDay counts. The focus handler applies its rules in sequence,
 * so later blocks override earlier ones. The checkbox handler repeats the lock, hotel-comp and
 * sale-contract checks when a tick happens. New rows get default values and a RecId taken from the
 * basId counter.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BelteTix
{
    public partial class ResSpecialPrice : XtraForm
    {
        /// <summary>
        /// Reapplies AllowEdit on the gridView3 columns every time focus moves, and the last
        /// matching block wins. For example, take a row with PrivatePrice 1, ServiceType 6, Lock
        /// false, no hotel comp, no locked ServiceType 1 row on its side and no sale-contract
        /// freeze. That row ends with DiscountPercent read-only and the CurrencyId, CurrencyAmount,
        /// LocalAmount, PaymentType, Remark, BuySale, ServiceType, ExtraPriceId and PrivatePrice
        /// columns editable.
        /// </summary>
        private void gridView3_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // True when the row's side has hotel comp: BuySale 0 checks BuyHotelComp and BuySale 1
            // checks SaleHotelComp. Any other BuySale leaves it false.
            bool hotelCompOnSide = false;
            // On the new-item row only colPrivatePrice is switched on; every other column keeps
            // the AllowEdit left by the previously focused row.
            if (!gridView3.IsNewItemRow(e.FocusedRowHandle))
            {
                InvoiceCalcControl oCon = gridView3.GetFocusedRow() as InvoiceCalcControl;
                if (oCon != null)
                {
                    if (oCon.BuySale == 0 && ReservationDetail.BuyHotelComp == 1)
                        hotelCompOnSide = true;
                    if (oCon.BuySale == 1 && ReservationDetail.SaleHotelComp == 1)
                        hotelCompOnSide = true;

                    // With PrivatePrice 0 the price columns become read-only. colPrivatePrice is
                    // decided later by the Lock block, and the ServiceType 4, 6 and 7 blocks still
                    // turn colExtraPriceId back on.
                    if (oCon.PrivatePrice == 0)
                    {
                        gridView3.Columns.ColumnByName("colLocalAmount").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colPaymentType").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colServiceType").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colExtraPriceId").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colCurrencyId").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colRemark").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colBuySale").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colCurrencyAmount").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colDiscountPercent").OptionsColumn.AllowEdit = false;
                    }
                    else
                    {
                        gridView3.Columns.ColumnByName("colCurrencyId").OptionsColumn.AllowEdit = true;
                        gridView3.Columns.ColumnByName("colCurrencyAmount").OptionsColumn.AllowEdit = true;
                        gridView3.Columns.ColumnByName("colLocalAmount").OptionsColumn.AllowEdit = true;
                        gridView3.Columns.ColumnByName("colPaymentType").OptionsColumn.AllowEdit = true;
                        gridView3.Columns.ColumnByName("colRemark").OptionsColumn.AllowEdit = true;
                        gridView3.Columns.ColumnByName("colBuySale").OptionsColumn.AllowEdit = true;

                        // Only ServiceType 1 rows may edit the discount percent.
                        if (oCon.ServiceType == 1)
                        {
                            gridView3.Columns.ColumnByName("colDiscountPercent").OptionsColumn.AllowEdit = true;
                        }
                        else
                        {
                            gridView3.Columns.ColumnByName("colDiscountPercent").OptionsColumn.AllowEdit = false;
                        }

                        // From ServiceType 4 upward the service type becomes editable and the
                        // discount is forced off.
                        if (oCon.ServiceType < 4)
                        {
                            gridView3.Columns.ColumnByName("colExtraPriceId").OptionsColumn.AllowEdit = false;
                            gridView3.Columns.ColumnByName("colServiceType").OptionsColumn.AllowEdit = false;
                        }
                        else
                        {
                            gridView3.Columns.ColumnByName("colServiceType").OptionsColumn.AllowEdit = true;
                            gridView3.Columns.ColumnByName("colDiscountPercent").OptionsColumn.AllowEdit = false;
                        }
                    }

                    // ServiceType 4, 6 and 7 make the extra price editable and rebind ExtraSource
                    // to the extraPrices entries of ExtraType 0, 1 and 2 respectively. Other types
                    // leave ExtraSource as the last such row set it.
                    if (oCon.ServiceType == 4)
                    {
                        gridView3.Columns.ColumnByName("colExtraPriceId").OptionsColumn.AllowEdit = true;
                        ExtraSource.DataSource = extraPrices.Where(r => r.ExtraType == 0).ToList();
                    }
                    if (oCon.ServiceType == 6)
                    {
                        gridView3.Columns.ColumnByName("colExtraPriceId").OptionsColumn.AllowEdit = true;
                        ExtraSource.DataSource = extraPrices.Where(r => r.ExtraType == 1).ToList();
                    }
                    if (oCon.ServiceType == 7)
                    {
                        gridView3.Columns.ColumnByName("colExtraPriceId").OptionsColumn.AllowEdit = true;
                        ExtraSource.DataSource = extraPrices.Where(r => r.ExtraType == 2).ToList();

                    }
                    // ServiceType 9 rows cannot change the extra price, payment type or side.
                    if (oCon.ServiceType == 9)
                    {
                        gridView3.Columns.ColumnByName("colExtraPriceId").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colPaymentType").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colBuySale").OptionsColumn.AllowEdit = false;
                    }

                    // A locked row makes every listed column read-only, colPrivatePrice included;
                    // otherwise colPrivatePrice is re-enabled here even when earlier blocks froze
                    // the price columns.
                    if (oCon.Lock == true)
                    {
                        gridView3.Columns.ColumnByName("colLocalAmount").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colPaymentType").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colServiceType").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colExtraPriceId").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colPrivatePrice").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colCurrencyId").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colCurrencyAmount").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colRemark").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colBuySale").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colDiscountPercent").OptionsColumn.AllowEdit = false;
                    }
                    else
                    {
                        gridView3.Columns.ColumnByName("colPrivatePrice").OptionsColumn.AllowEdit = true;
                    }


                    // The row is also frozen when its side has hotel comp, or when it is not
                    // ServiceType 2 and oInvoice holds a locked ServiceType 1 row with the same
                    // BuySale. For example, a locked ServiceType 1 line on the buy side freezes
                    // every buy-side line except ServiceType 2 ones.
                    if (hotelCompOnSide ||
                        (oCon.ServiceType != 2 &&
                        oInvoice.Any(r => r.BuySale == oCon.BuySale && r.ServiceType == 1 && r.Lock == true)))
                    {
                        gridView3.Columns.ColumnByName("colLocalAmount").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colPaymentType").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colServiceType").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colExtraPriceId").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colPrivatePrice").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colCurrencyId").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colCurrencyAmount").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colBuySale").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colRemark").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colDiscountPercent").OptionsColumn.AllowEdit = false;
                    }
                    // With allowSaleContract set, buy-side rows are frozen except
                    // colDiscountPercent, which this block leaves as the earlier blocks set it.
                    if (allowSaleContract && oCon.BuySale == 0)
                    {
                        gridView3.Columns.ColumnByName("colLocalAmount").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colPaymentType").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colServiceType").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colExtraPriceId").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colPrivatePrice").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colCurrencyId").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colCurrencyAmount").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colBuySale").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colRemark").OptionsColumn.AllowEdit = false;
                    }
                }
            }
            else
            {
                gridView3.Columns.ColumnByName("colPrivatePrice").OptionsColumn.AllowEdit = true;
            }
        }

        /// <summary>
        /// Runs when the grid's check editor toggles and acts on the focused row, not on the
        /// editor's own row data.
        /// </summary>
        private void repositoryItemCheckEdit1_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit ch = sender as CheckEdit;
            if (ch.Checked)
            {
                InvoiceCalcControl oCon = gridView3.GetFocusedRow() as InvoiceCalcControl;
                if (oCon != null)
                {
                    // Same side rule as in the focus handler, but here hotel comp only reverses
                    // the tick for rows other than ServiceType 2.
                    bool hotelCompOnSide = false;
                    if (oCon.BuySale == 0 && ReservationDetail.BuyHotelComp == 1)
                        hotelCompOnSide = true;
                    if (oCon.BuySale == 1 && ReservationDetail.SaleHotelComp == 1)
                        hotelCompOnSide = true;

                    // A tick is undone by setting Checked back to false for locked rows, for
                    // hotel-comp rows that are not ServiceType 2, and for buy-side rows under
                    // allowSaleContract.
                    if (oCon.Lock == true) ch.Checked = false;
                    if (hotelCompOnSide && oCon.ServiceType != 2) ch.Checked = false;
                    if (allowSaleContract && oCon.BuySale == 0) ch.Checked = false;
                }
            }
            else
            {
                InvoiceCalcControl oCon = gridView3.GetFocusedRow() as InvoiceCalcControl;
                if (oCon != null)
                {
                    // Unticking a locked row ticks it again.
                    if (oCon.Lock == true) ch.Checked = true;
                    // RoundTrip 1 and 2 rows lose their Amount when unticked.
                    if (oCon.RoundTrip == 1)
                        oCon.Amount = 0;
                    if (oCon.RoundTrip == 2)
                        oCon.Amount = 0;
                    // Only rows with a positive RecId are marked State.Delete. New rows take their
                    // RecId from basId, so whether they are marked depends on that counter's
                    // value.
                    if (oCon.RecId > 0)
                    {
                        oCon.State = State.Delete;
                    }
                }
            }
        }
        private void gridView3_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            // For PaymentType 1 the amount is multiplied by Day, so Amount 50 with Day 3 gives
            // 150. A zero product leaves e.Value unset. Other payment types pass Amount through,
            // null included, and Day is used whatever the row's side.
            if (e.Column.Name == "ExtraUnboundBuyCol1")
            {
                var oCon = (e.Row as InvoiceCalcControl);
                if (oCon.PaymentType == 1)
                {
                    var value = oCon.Amount.GetValueOrDefault() * Day;
                    if (value != 0)
                    {
                        e.Value = value;
                    }
                }
                else
                {
                    e.Value = oCon.Amount;

                }

            }
            // Joins the Remark of every checked packet entry, each followed by a comma, so two
            // entries A and B give "A,B,". buyPacket serves BuySale 0 and salePacket serves
            // BuySale 1; any other side yields an empty string.
            if (e.Column.Name == "gridColumn3")
            {
                var oCon = (e.Row as InvoiceCalcControl);
                if (oCon.PacketSelected == true)
                {

                    List<string> values = new List<string>();
                    if (oCon.BuySale == 0 ) values = buyPacket.Where(r => r.Check).Select(r => r.Remark).ToList();
                    if (oCon.BuySale == 1 ) values = salePacket.Where(r => r.Check).Select(r => r.Remark).ToList();

                    string packet = string.Empty;
                    values.ForEach(r => packet += string.Format("{0},", r));
                    e.Value = packet;
                }
            }


        }

        /// <summary>
        /// Changes only the displayed text; the underlying cell values stay as they are.
        /// </summary>
        private void gridView3_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            var oCon = (InvoiceCalcControl)gridView3.GetRow(e.RowHandle);
            if (e.Column == gridColumn1 && oCon != null)
            {
                if (oCon.PaymentType == 1)
                {
                    // The day count follows the row's side: Day for BuySale 0 and SaleDay
                    // otherwise, so Amount 20 with SaleDay 4 on a sale row shows 80.
                    var dayCount = oCon.BuySale == 0 ? Day : SaleDay;

                    var value = oCon.Amount.GetValueOrDefault() * dayCount;
                    if (value != 0)
                    {
                        e.DisplayText = value.ToString();
                    }
                }
                else
                {
                    // A null Amount shows as an empty string, since Nullable ToString returns
                    // empty when no value is present.
                    e.DisplayText = oCon.Amount.ToString();

                }

            }
            // The cell value is unboxed as byte, so the column must hold a byte. Types 1 and 2 get
            // fixed captions, and any other value keeps its default text.
            if (e.Column == colServiceType && e.CellValue != null)
            {
                if ((byte)e.CellValue == 1) e.DisplayText = "Konaklama";
                if ((byte)e.CellValue == 2) e.DisplayText = "Transfer";
            }

        }


        /// <summary>
        /// Defaults for a row added through the new-item row: RoundTrip 4, PaymentType 2,
        /// State.Insert and ServiceType 4. With ServiceType 4, the focus handler offers the
        /// ExtraType 0 extra prices.
        /// </summary>
        private void gridView3_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            var oCon = (InvoiceCalcControl)gridView3.GetRow(e.RowHandle);
            if (oCon != null)
            {
                oCon.RecId = basId;
                oCon.ServiceType = 4;
                oCon.RoundTrip = 4;
                oCon.State = State.Insert;
                oCon.PaymentType = 2;

                // Advancing basId after each use gives consecutive new rows distinct RecId values.
                basId++;
            }
        }

    }
}
