/*
 * Validates a ticket row in the banded grid before the grid commits it, then reports any failure
 * in a message box. The ValidateRow handler reads the focused Ticket, the focused TourDate of the
 * second view, and cell values of the row being validated. It runs checks in a fixed order:
 * customer ages, slip data, required suppliers and shops, required cell values, configured code
 * columns, ticket number through rClient, and price. Each failure appends to e.ErrorText, marks
 * the matching column with SetColumnError and sets e.Valid to false, and many failures return at
 * once. The InvalidRowException handler then shows the collected ErrorText in place of the grid's
 * own handling.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using BelteTix.Data;
using BelteTix.Integrations;
using BelteTix.Samo.Data;
using Renlator.Library;
using static BelteTix.BelteTixMain;
using Binding = System.Windows.Forms.Binding;

namespace BelteTix
{
    public partial class TicketList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Values come from two places: the focused Ticket object and grid cells read by
        /// e.RowHandle. The code assumes the focused row is the row being validated, and the
        /// focused tour-date row of bandedGridView2 belongs to it.
        /// </summary>
        private void bandedGridView1_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            // A focused row whose runtime type is exactly object is not a Ticket, so validation
            // stops without changing e.
            if (bandedGridView1.GetFocusedRow().GetType() == typeof(object))
                return;
            // Later branches append with +=, so the text is cleared first and messages from an
            // earlier validation pass do not carry over.
            e.ErrorText = "";
            Ticket row = (Ticket) bandedGridView1.GetFocusedRow();
            TourDate m_TourDate = (TourDate) bandedGridView2.GetFocusedRow();
            if (row.State == State.New || row.State == State.Modified)
            {
                // Only for New or Modified rows with ManuelPrice 1 and no net price yet. Example:
                // TourPrice 100, Discount 10, DiscountPlus 5, ExtraPrice null gives NetPrice 95.
                if (row.ManuelPrice==1 && row.NetPrice==0)
                    row.NetPrice = row.TourPrice -row.Discount+row.DiscountPlus+(row.ExtraPrice ?? 0);
            }
            #region alanlar
            // Convert.ToInt32 and Convert.ToDecimal turn a null cell into 0, and Convert.ToString
            // turns it into an empty string, so an unselected field is later caught by comparing
            // with 0 or by IsNullOrEmpty.
            int CurrencyId = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, this.colCurrency));
            int GuideId = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, this.colGuide));
            int HotelId = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, this.colHotel));
            int RecId = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, this.colRecId1));
            int OperatorRecId = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, this.colOperator));
            int FreeRecId = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, this.colFree));
            string TicketNo = Convert.ToString(bandedGridView1.GetRowCellValue(e.RowHandle, this.colTicketNo));
            string code1 = Convert.ToString(bandedGridView1.GetRowCellValue(e.RowHandle, this.colCode1));
            string code2 = Convert.ToString(bandedGridView1.GetRowCellValue(e.RowHandle, this.colCode2));
            string code3 = Convert.ToString(bandedGridView1.GetRowCellValue(e.RowHandle, this.colCode3));
            decimal Baby = Convert.ToDecimal(bandedGridView1.GetRowCellValue(e.RowHandle, this.colBaby1));
            decimal Child = Convert.ToDecimal(bandedGridView1.GetRowCellValue(e.RowHandle, this.colChild1));
            decimal Adult = Convert.ToDecimal(bandedGridView1.GetRowCellValue(e.RowHandle, this.colAdult1));
            decimal BabyCancel = Convert.ToDecimal(bandedGridView1.GetRowCellValue(e.RowHandle, this.colCancelBaby));
            decimal ChildCancel = Convert.ToDecimal(bandedGridView1.GetRowCellValue(e.RowHandle, this.colCancelChild));
            decimal AdultCancel = Convert.ToDecimal(bandedGridView1.GetRowCellValue(e.RowHandle, this.colCancelAdult));
            decimal TourPrice = Convert.ToDecimal(bandedGridView1.GetRowCellValue(e.RowHandle, this.colTourPrice));
            decimal netPrice = Convert.ToDecimal(bandedGridView1.GetRowCellValue(e.RowHandle, this.colNetPrice));
            // TourAge stays 0 when there is no focused tour date or when MinimumAge is DBNull, and
            // then the age check below cannot fail.
            int TourAge = m_TourDate == null || Convert.IsDBNull(m_TourDate.Tour.MinimumAge) ? 0 : Convert.ToInt32(m_TourDate.Tour.MinimumAge);
            #endregion alanlar
            #region yaşlar sınır kontrol
            // Skips customers marked deleted by either flag; with no focused tour date the filter
            // yields nothing.
            foreach (TicketCustomer cl in row.TicketCustomers.Where(cl => m_TourDate != null && cl.State != State.Deleted && cl.Deleted != 1))
            {
                // A missing birth date is replaced by 1 January 1900, which gives a large age that
                // passes any minimum.
                var dr = cl.Customer1.BirthDate == null ? new DateTime(1900, 1, 1) : cl.Customer1.BirthDate.GetValueOrDefault();
                TimeSpan ts = Convert.ToDateTime(m_TourDate.TourDate1) - dr;
                // Age in whole years is the day count divided by 365.242199 and rounded down.
                // Example: 3650 days gives about 9.99, so the age is 9.
                decimal mYas = Math.Floor(Convert.ToDecimal(ts.Days)/ Convert.ToDecimal(365.242199));

                // The first customer below the tour minimum ends validation; the error is placed
                // on the customers column.
                if (mYas < TourAge)
                {
                    e.ErrorText = e.ErrorText + "Tur İçin Yaş Sınırı :" + TourAge + "\r\n";
                    bandedGridView1.SetColumnError(colCustomers, e.ErrorText);
                    e.Valid = false;
                    return;
                }
            }
            #endregion

            #region Slip No
            // These slip checks run only when checkSlipNo is set and SaleType is 1. A missing
            // SlipNo is reported before a missing amount, and a null SlipAmount counts as 0.
            // Either failure skips the whole else branch, so no other check runs.
            if (checkSlipNo && row.SaleType == 1 && string.IsNullOrEmpty(row.SlipNo))
            {
                e.ErrorText += "K.Kartı seçiminde SlipNo zorunludur...\r\n";
                bandedGridView1.SetColumnError(colSlipNo, e.ErrorText);
                e.Valid = false;
            }
            else if (checkSlipNo && row.SaleType == 1 && (row.SlipAmount ?? 0) == 0)
            {
                e.ErrorText += "K.Kartı seçiminde Slip Tutarı zorunludur...\r\n";
                bandedGridView1.SetColumnError(colslipAmount, e.ErrorText);
                e.Valid = false;
            }
            #endregion
            else
            {
                // The supplier and shop requirements come from the tour of the focused tour date
                // and are checked only when one is focused.
                if (m_TourDate != null)
                {
                    if (m_TourDate.Tour.SupplierNecessary == 1)
                    {
                        // Counts charges that are not deleted by either flag, have Approval 1 and
                        // ChargeType 1. If there are none, validation fails and returns.
                        if (row.TicketCharges.Where(p => p.Deleted != 1 && p.State != State.Deleted && p.Approval == 1 && p.ChargeType == 1).ToList().Count() == 0)
                        {
                            e.ErrorText += "Bu tur için esnaf seçimi zorunludur...\r\n";
                            bandedGridView1.SetColumnError(colSuppliers, e.ErrorText);
                            e.Valid = false;
                            return;
                        }
                    }
                    if (m_TourDate.Tour.ShopNecessary == 1)
                    {
                        // Same rule as for suppliers, applied to shops with ShopType 1.
                        if (row.TicketShops.Where(p => p.Deleted != 1 && p.State != State.Deleted && p.Approval == 1 && p.ShopType == 1).ToList().Count() == 0)
                        {
                            e.ErrorText += "Bu tur için mağaza seçimi zorunludur...\r\n";
                            bandedGridView1.SetColumnError(colShops, e.ErrorText);
                            e.Valid = false;
                            return;
                        }
                    }
                }

                // From here an else-if chain reports only the first failing condition, in this
                // order: currency, ticket number, guide, hotel, operator, head count,
                // cancellations, tour price, net price.
                if ((string.IsNullOrEmpty(CurrencyId.ToString()) || CurrencyId == 0))
                {
                    e.ErrorText += "Döviz cinsi seçiniz...\r\n";
                    bandedGridView1.SetColumnError(colCurrency, e.ErrorText);
                    e.Valid = false;
                }
                else if (string.IsNullOrEmpty(TicketNo))
                {
                    e.ErrorText += "Bilet No Giriniz...\r\n";
                    bandedGridView1.SetColumnError(colTicketNo, e.ErrorText);
                    e.Valid = false;
                }
                else if (GuideId == 0)
                {
                    e.ErrorText += "Rehber Seçiniz...\r\n";
                    bandedGridView1.SetColumnError(colGuide, e.ErrorText);
                    e.Valid = false;
                }
                else if (HotelId == 0)
                {
                    e.ErrorText += "Hotel Seçiniz...\r\n";
                    bandedGridView1.SetColumnError(colHotel, e.ErrorText);
                    e.Valid = false;
                }
                else if (OperatorRecId == 0)
                {
                    e.ErrorText += "Operator Seçiniz...\r\n";
                    bandedGridView1.SetColumnError(colOperator, e.ErrorText);
                    e.Valid = false;
                }
                else if (Baby + Child + Adult <= 0)
                {
                    e.ErrorText += "Lütfen kişi sayısı giriniz...\r\n";
                    bandedGridView1.SetColumnError(colAdult1, e.ErrorText);
                    e.Valid = false;
                }
                else if (BabyCancel > Baby)
                {
                    e.ErrorText += "Bebek iptal sayısı bebek sayısından büyük olamaz...\r\n";
                    bandedGridView1.SetColumnError(colCancelBaby, e.ErrorText);
                    e.Valid = false;
                }
                else if (ChildCancel > Child)
                {
                    e.ErrorText += "Çocuk iptal sayısı çocuk sayısından büyük olamaz...\r\n";
                    bandedGridView1.SetColumnError(colCancelChild, e.ErrorText);
                    e.Valid = false;
                }
                else if (AdultCancel > Adult)
                {
                    e.ErrorText += "Yetişkin iptal sayısı yetişkin sayısından büyük olamaz...\r\n";
                    bandedGridView1.SetColumnError(colCancelAdult, e.ErrorText);
                    e.Valid = false;
                }
                else if (TourPrice <= 0 && FreeRecId == 0)
                {
                    e.ErrorText += "Bilet Tutarı 0...\r\n";
                    bandedGridView1.SetColumnError(colTourPrice, e.ErrorText);
                    e.Valid = false;
                }
                else if (netPrice <= 0 && FreeRecId == 0)
                {
                    e.ErrorText += "Net Tutar Hatalı...\r\n";
                    bandedGridView1.SetColumnError(colNetPrice, e.ErrorText);
                    e.Valid = false;
                }
                else
                {
                    #region zorunlu alanlar
                    // The required code fields are configured in BelteTixMain.codeCaptionList for
                    // the Tickets table. The first empty one breaks the loop.
                    List<CodeCaption> ccList =
                        BelteTixMain.codeCaptionList.Where(cl => cl.TableName == "Tickets" && cl.Forced == 1)
                            .ToList();
                    // hata records that a required code was empty. alanadi is overwritten on each
                    // pass, so after the break it holds the caption of the empty field used in
                    // both messages.
                    bool hata = false;
                    string alanadi = "";
                    foreach (CodeCaption cc in ccList)
                    {
                        var alan = cc.CodeName;
                        alanadi = cc.Caption;
                        // A configured CodeName other than Code1, Code2 or Code3 matches no branch
                        // and is not checked.
                        if (alan == "Code1")
                        {
                            if (String.IsNullOrEmpty(code1))
                            {
                                hata = true;
                                // The column error carries the message that is appended to
                                // e.ErrorText after the loop.
                                bandedGridView1.SetColumnError(colCode1, e.ErrorText + "Lütfen " + alanadi + " Seçiniz...");
                                break;
                            }
                        }
                        if (alan == "Code2")
                        {
                            if (String.IsNullOrEmpty(code2))
                            {
                                hata = true;
                                bandedGridView1.SetColumnError(colCode2, e.ErrorText + "Lütfen " + alanadi + " Seçiniz...");
                                break;
                            }
                        }
                        if (alan == "Code3")
                        {
                            if (String.IsNullOrEmpty(code3))
                            {
                                hata = true;
                                bandedGridView1.SetColumnError(colCode3, e.ErrorText + "Lütfen " + alanadi + " Seçiniz...");
                                break;
                            }
                        }
                    }
                    // The column error set inside the loop already carries this same message, so
                    // the message box and the column show the same text.
                    if (hata)
                    {
                        e.ErrorText += "Lütfen " + alanadi + " Seçiniz...";
                        e.Valid = false;
                        return;
                    }
                    #endregion
                    // Ticket number validation only runs for rows that are not manual tickets, and
                    // only when RenlatorParamater.IsTicketOwnerForced is set.
                    int mv = row.ManuealTicket==null?0:Convert.ToInt32(row.ManuealTicket);
                    if (mv != 1&&RenlatorParamater.IsTicketOwnerForced)
                    {
                        // When NoAddTicketEntry is 0, rClient.IsTicketNoInAdd must accept the row.
                        // Otherwise this check is skipped, but the repeat check still runs.
                        if (RenlatorParamater.NoAddTicketEntry == 0)
                        {
                            if (!rClient.IsTicketNoInAdd(row))
                            {
                                e.ErrorText += "Bilet No Hatalı...\r\n";
                                bandedGridView1.SetColumnError(colTicketNo, e.ErrorText);
                                e.Valid = false;
                                return;
                            }
                        }
                        // rClient.IsTicketNoRepeated receives the ticket number, the serial as a
                        // string, the operator, the row's RecId and the guide. A true result is a
                        // failure. A null Operator or Guide is passed as 0.
                        if (rClient.IsTicketNoRepeated(row.TicketNo.Value, Convert.ToString(row.Serial),
                            Convert.ToInt32(row.Operator .GetValueOrDefault()), row.RecId,row.Guide.GetValueOrDefault()))
                        {
                            e.ErrorText += "Aynı noda bilet var...\r\n";
                            bandedGridView1.SetColumnError(colTicketNo, e.ErrorText);
                            e.Valid = false;
                            return;
                        }
                    }
                    // The price starts as row.TourPrice. It is replaced by rClient.getTicketPrice
                    // unless ManuelPrice is set to a nonzero value.
                    double kisiTutari = Convert.ToDouble(row.TourPrice);

                    if (row.ManuelPrice == null || row.ManuelPrice == 0)
                    {
                        kisiTutari = Convert.ToDouble(rClient.getTicketPrice(row));
                    }
                    // This check uses row.Free from the Ticket object, not the Free cell read
                    // earlier. It does not return, because it is the last step of the method.
                    if ((row.Free == null || row.Free == 0) && kisiTutari == 0)
                    {
                        e.ErrorText += "Bilet Tutarı 0 ... \r\n";
                        bandedGridView1.SetColumnError(colTourPrice, e.ErrorText);
                        e.Valid = false;
                    }
                }
            }
        }
        /// <summary>
        /// Runs after ValidateRow sets e.Valid to false and receives the ErrorText built there.
        /// </summary>
        private void bandedGridView1_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            // NoAction turns off the grid's own reaction to the invalid row, so the message box
            // below is the only report.
            e.ExceptionMode = ExceptionMode.NoAction;
            // Both the message and the caption pass through BelteTixMain.kelimeKontrol together
            // with this form's Name before they are shown.
            DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, e.ErrorText, false),BelteTixMain.kelimeKontrol(this.Name, "Kayıt Hata", false),
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
