/*
 * Reacts to edits in the focused row of a DevExpress grid whose rows are InvoiceCalcControl
 * objects. A currency change fills CurrencyAmount from the cached oExchangeRate list. The rate is
 * the buying or selling rate, chosen by BuySale, for the reservation's buy or sale check-in date.
 * A service type change refilters the ExtraSource lookup and sets which columns may be edited, and
 * the PrivatePrice flag locks or unlocks most of the row. Editing the local amount or payment type
 * can clear DailyPrice, and a check-box handler posts its value at once so this logic runs.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class ResSpecialPrice : XtraForm
    {
        /// <summary>
        /// The handler reads the focused row rather than e.RowHandle. Each column test is a
        /// separate if against e.Column, so at most one branch runs per change.
        /// </summary>
        private void gridView3_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // A null focused row skips all logic. A focused row of any other type makes this
            // direct cast throw InvalidCastException.
            InvoiceCalcControl oCon = (InvoiceCalcControl)gridView3.GetFocusedRow();

            if (oCon != null)
            {
                if (e.Column == this.colCurrencyId)
                {
                    var currExchangeRate = new ExchangeRate();

                    DateTime currencyDate = DateTime.Today;
                    // BuySale 0 uses the buy-side check-in date and any other value uses the sale
                    // side; .Value throws if that date is null, so the Today default is always
                    // replaced.
                    if(oCon.BuySale ==0)
                    {
                        currencyDate = ReservationDetail.BuyCheckinDate.Value;
                    }
                    else
                    {
                        currencyDate = this.ReservationDetail.SaleCheckinDate.Value;
                    }
                    // The first try needs an exact DateTime match, time included. A null
                    // CurrencyId is compared as 0 through GetValueOrDefault.
                    currExchangeRate = oExchangeRate.Where(rs => rs.ExchangeDate == currencyDate &&
                      rs.CurrId == oCon.CurrencyId.GetValueOrDefault()).OrderByDescending(rs => rs.ExchangeDate).FirstOrDefault();

                    // The fallback looks up the newest rate on or before the stay date.
                    // For example, with a stay on the 20th and rates on
                    // the 5th and 8th, the rate from the 8th is used.
                    if (currExchangeRate == null)
                    {
                        currExchangeRate = oExchangeRate.Where(rs => rs.ExchangeDate <= currencyDate &&
                             rs.CurrId == oCon.CurrencyId.GetValueOrDefault()).OrderByDescending(rs => rs.ExchangeDate).FirstOrDefault();
                    }

                    // When no rate exists on or before the date, CurrencyAmount keeps whatever
                    // value it had.
                    if (currExchangeRate != null)
                    {
                        if (oCon.BuySale == 0)
                        {
                            // The buy side takes the Buying rate and every other BuySale value
                            // takes Selling.
                            oCon.CurrencyAmount = currExchangeRate.Buying;
                        }
                        else
                        {
                            oCon.CurrencyAmount = currExchangeRate.Selling;
                        }
                    }

                   
                }
                // Only types 4, 5, 6, 7 and 9 are handled; any other value leaves column
                // editability and ExtraSource as they were. Type 5 locks the extra column but
                // keeps the current ExtraSource list.
                if (e.Column == this.colServiceType)
                {
                    if (oCon.ServiceType == 5)
                    {
                        gridView3.Columns.ColumnByName("colExtraPriceId").OptionsColumn.AllowEdit = false;
                        oCon.ExtraPriceId = 0;
                    }

                    if (oCon.ServiceType == 4)
                    {
                        gridView3.Columns.ColumnByName("colBuySale").OptionsColumn.AllowEdit = true;
                        gridView3.Columns.ColumnByName("colExtraPriceId").OptionsColumn.AllowEdit = true;
                        gridView3.Columns.ColumnByName("colServiceType").OptionsColumn.AllowEdit = true;
                        // Service type maps to extra type as 4→0, 6→1, 7→2 and 9→5. ToList builds
                        // a fresh list for the lookup.
                        ExtraSource.DataSource = extraPrices.Where(r => r.ExtraType == 0).ToList();
                    }

                    if (oCon.ServiceType == 6)
                    {
                        ExtraSource.DataSource = extraPrices.Where(r => r.ExtraType == 1).ToList();
                        gridView3.Columns.ColumnByName("colBuySale").OptionsColumn.AllowEdit = true;
                        gridView3.Columns.ColumnByName("colExtraPriceId").OptionsColumn.AllowEdit = true;
                        gridView3.Columns.ColumnByName("colServiceType").OptionsColumn.AllowEdit = true;
                    }

                    if (oCon.ServiceType == 7)
                    {
                        ExtraSource.DataSource = extraPrices.Where(r => r.ExtraType == 2).ToList();
                        gridView3.Columns.ColumnByName("colBuySale").OptionsColumn.AllowEdit = true;
                        gridView3.Columns.ColumnByName("colExtraPriceId").OptionsColumn.AllowEdit = true;
                        gridView3.Columns.ColumnByName("colServiceType").OptionsColumn.AllowEdit = true;
                    }

                    if (oCon.ServiceType == 9)
                    {
                        ExtraSource.DataSource = extraPrices.Where(r => r.ExtraType == 5).ToList();
                        // Type 9 forces the row onto the sale side and locks BuySale and the
                        // extra, so a later currency change uses the Selling rate.
                        oCon.ExtraPriceId = 0;
                        oCon.BuySale = 1;
                        gridView3.Columns.ColumnByName("colBuySale").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colExtraPriceId").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colServiceType").OptionsColumn.AllowEdit = true;
                    }

                }
                if (e.Column == this.colLocalAmount)
                {
                    // Typing a local amount by hand clears a DailyPrice flag of 1; other values
                    // are left alone.
                    if (oCon.DailyPrice == 1)
                        oCon.DailyPrice = 0;
                }
                if (e.Column == this.colPaymentType)
                {
                    // Payment type 2 always clears DailyPrice, whatever its previous value.
                    if (oCon.PaymentType == 2)
                        oCon.DailyPrice = 0;
                }
                if (e.Column == this.colPrivatePrice)
                {
                    // PrivatePrice 0 locks eight columns. BuySale is not among them and keeps its
                    // current setting.
                    if (oCon.PrivatePrice == 0)
                    {
                        gridView3.Columns.ColumnByName("colLocalAmount").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colPaymentType").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colServiceType").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colExtraPriceId").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colCurrencyId").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colRemark").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colCurrencyAmount").OptionsColumn.AllowEdit = false;
                        gridView3.Columns.ColumnByName("colDiscountPercent").OptionsColumn.AllowEdit = false;
                    }
                    else
                    {
                        // A nonzero flag always reopens currency, amount, remark, local amount and
                        // payment type. The other columns depend on ServiceType. For example, type
                        // 1 opens the discount and, since it is also below 4, locks the extra and
                        // service type columns. Types 6, 7 and 9 leave those two columns as they
                        // were.
                        gridView3.Columns.ColumnByName("colCurrencyId").OptionsColumn.AllowEdit = true;
                        gridView3.Columns.ColumnByName("colCurrencyAmount").OptionsColumn.AllowEdit = true;
                        gridView3.Columns.ColumnByName("colRemark").OptionsColumn.AllowEdit = true;
                        if (oCon.ServiceType == 1)
                        {
                            gridView3.Columns.ColumnByName("colDiscountPercent").OptionsColumn.AllowEdit = true;
                        }
                        if (oCon.ServiceType == 4)
                        {
                            gridView3.Columns.ColumnByName("colBuySale").OptionsColumn.AllowEdit = true;
                            gridView3.Columns.ColumnByName("colExtraPriceId").OptionsColumn.AllowEdit = true;
                            gridView3.Columns.ColumnByName("colServiceType").OptionsColumn.AllowEdit = true;
                        }
                        if (oCon.ServiceType == 5)
                        {
                            gridView3.Columns.ColumnByName("colServiceType").OptionsColumn.AllowEdit = true;
                            gridView3.Columns.ColumnByName("colBuySale").OptionsColumn.AllowEdit = true;
                            gridView3.Columns.ColumnByName("colExtraPriceId").OptionsColumn.AllowEdit = false;
                        }

                        if (oCon.ServiceType < 4)
                        {
                            gridView3.Columns.ColumnByName("colExtraPriceId").OptionsColumn.AllowEdit = false;
                            gridView3.Columns.ColumnByName("colServiceType").OptionsColumn.AllowEdit = false;
                        }
                        gridView3.Columns.ColumnByName("colLocalAmount").OptionsColumn.AllowEdit = true;
                        gridView3.Columns.ColumnByName("colPaymentType").OptionsColumn.AllowEdit = true;
                    }
                }

            }
        }
        private void repositoryItemCheckEdit1_CheckStateChanged(object sender, EventArgs e)
        {
            // CloseEditor posts the check box value to the row straight away, so CellValueChanged
            // fires without the user leaving the cell.
            gridView3.CloseEditor();
        }
    }
}
