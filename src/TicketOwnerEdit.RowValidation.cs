/*
 * Validates a row of the ticket grid before the grid accepts it, and handles toolbar and lookup
 * actions that restore or reset the layout of gridControl3. The ValidateRow handler reads the
 * cells of the row being checked together with the focused row's TicketInfo and its Ticket. It
 * then runs checks in a fixed order: customer minimum age, tour presence, required supplier and
 * shop entries, currency, slip data, required cells, forced code fields, server-side ticket number
 * checks, tour date existence and price. Each failure appends a message to e.ErrorText, marks the
 * matching column and sets e.Valid to false, and most failures stop the checks that follow. The
 * layout handlers either restore a saved layout from report XML or reload the default grid after
 * localize.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using BelteTix.Data;
using Renlator.Library;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace BelteTix
{
  public partial class TicketOwnerEdit : XtraForm
  {
    private void bandedGridView1_ValidateRow(object sender, ValidateRowEventArgs e)
    {
      // Errors from an earlier failed pass are cleared first, because every check below appends to
      // e.ErrorText and sets column errors rather than replacing them.
      e.ErrorText = "";
      this.bandedGridView1.ClearColumnErrors();
      TicketInfo focusedRow = (TicketInfo) this.bandedGridView1.GetFocusedRow();
      // Without a focused TicketInfo or its Ticket, the handler returns without touching e.Valid.
      if (focusedRow == null)
        return;
      Ticket ticket = focusedRow.ticket;
      if (ticket == null)
        return;
      int currency = Convert.ToInt32(this.bandedGridView1.GetRowCellValue(e.RowHandle, this.colCurrency));
      // An empty guide or operator cell reads as 0, which the required-cell checks further down
      // treat as not selected.
      int guideId = Convert.ToInt32(this.bandedGridView1.GetRowCellValue(e.RowHandle, this.colGuide) ?? 0);
      int hotelId = Convert.ToInt32(this.bandedGridView1.GetRowCellValue(e.RowHandle, this.colHotel));
      int recId = Convert.ToInt32(this.bandedGridView1.GetRowCellValue(e.RowHandle, this.colRecId1));
      int operatorId = Convert.ToInt32(this.bandedGridView1.GetRowCellValue(e.RowHandle, this.colOperator) ?? 0);
      // This flag comes from the focused row, not from e.RowHandle, and the cell value is unboxed
      // straight to byte. A value of 1 lets the ticket number be empty at the required-cell
      // checks.
      byte manualTicket = this.bandedGridView1.GetFocusedRowCellValue(this.colManuelTicket) == null ? (byte) 0 : (byte) this.bandedGridView1.GetFocusedRowCellValue(this.colManuelTicket);
      int tourDateId = Convert.ToInt32(this.bandedGridView1.GetRowCellValue(e.RowHandle, this.colTourDate1));
      string ticketNo = Convert.ToString(this.bandedGridView1.GetRowCellValue(e.RowHandle, this.colTicketNo));
      string code1 = Convert.ToString(this.bandedGridView1.GetRowCellValue(e.RowHandle, this.colCode1));
      string code2 = Convert.ToString(this.bandedGridView1.GetRowCellValue(e.RowHandle, this.colCode2));
      string code3 = Convert.ToString(this.bandedGridView1.GetRowCellValue(e.RowHandle, this.colCode3));
      Decimal babyCount = Convert.ToDecimal(this.bandedGridView1.GetRowCellValue(e.RowHandle, this.colBaby1));
      Decimal childCount = Convert.ToDecimal(this.bandedGridView1.GetRowCellValue(e.RowHandle, this.colChild1));
      Decimal adultCount = Convert.ToDecimal(this.bandedGridView1.GetRowCellValue(e.RowHandle, this.colAdult1));
      Decimal tourPrice = Convert.ToDecimal(this.bandedGridView1.GetRowCellValue(e.RowHandle, this.colTourPrice));
      Decimal netPrice = Convert.ToDecimal(this.bandedGridView1.GetRowCellValue(e.RowHandle, this.colNetPrice));
      int free = Convert.ToInt32(this.bandedGridView1.GetRowCellValue(e.RowHandle, this.colFree));
      if (ticket.TourDate1 != null && ticket.TourDate1.Tour != null)
      {
        // A DBNull minimum age becomes 0, and since ages are never negative here, no customer
        // fails.
        int minimumAge = Convert.IsDBNull(ticket.TourDate1.Tour.MinimumAge) ? 0 : Convert.ToInt32(ticket.TourDate1.Tour.MinimumAge);
        // Customers whose State is Deleted or whose Deleted flag is 1 are skipped. A null Deleted
        // counts as not deleted.
        foreach (TicketCustomer ticketCustomer in ticket.TicketCustomers.Where<TicketCustomer>((Func<TicketCustomer, bool>) (cl => {
          if (cl.State == State.Deleted)
            return false;
          int? deleted = cl.Deleted;
          return deleted.GetValueOrDefault() != 1 || !deleted.HasValue;
        })))
        {
          DateTime? birthDate = ticketCustomer.Customer1.BirthDate;
          // A missing birth date falls back to 1900-01-01, which gives a large age that passes any
          // realistic minimum.
          DateTime birthDay = birthDate.HasValue ? birthDate.GetValueOrDefault() : new DateTime(1900, 1, 1, 0, 0, 0);
          TimeSpan timeSpan = Convert.ToDateTime(ticket.TourDate1.TourDate1) - birthDay;
          // Age is whole years, using days divided by the mean year length and rounded down. For
          // example, 3652 days / 365.242199 ≈ 9.9989 gives 9, so that customer fails a minimum age
          // of 10.
          Decimal age = Math.Floor(Convert.ToDecimal(timeSpan.Days) / Convert.ToDecimal(365.242199));
          // The first underage customer ends validation, and the error is placed on the customers
          // column.
          if (age < (Decimal) minimumAge)
          {
            e.ErrorText = e.ErrorText + "Tur İçin Yaş Sınırı :" + minimumAge.ToString() + "\r\n";
            this.bandedGridView1.SetColumnError(this.colCustomers, e.ErrorText);
            e.Valid = false;
            return;
          }
        }
      }
      // A missing tour, sub-region or date reads as 0 or DateTime.MinValue, which later sends the
      // row to the "no tour on this date" error without a server call.
      int tourId = this.bandedGridView1.GetRowCellValue(e.RowHandle, this.colTour) == null ? 0 : (int) this.bandedGridView1.GetRowCellValue(e.RowHandle, this.colTour);
      int subRegionId = this.bandedGridView1.GetRowCellValue(e.RowHandle, this.colSubRegion) == null ? 0 : (int) this.bandedGridView1.GetRowCellValue(e.RowHandle, this.colSubRegion);
      DateTime tourDate = this.bandedGridView1.GetRowCellValue(e.RowHandle, this.colTourDate) == null ? DateTime.MinValue : (DateTime) this.bandedGridView1.GetRowCellValue(e.RowHandle, this.colTourDate);
      // Without a tour date id, the error is set and every check in the else branch is skipped.
      if (tourDateId == 0)
      {
        e.ErrorText += "Tur Bulunamadı...\r\n";
        this.bandedGridView1.SetColumnError(this.colTour, e.ErrorText);
        e.Valid = false;
      }
      else
      {
        // A tour date with no Tour ends validation here, leaving e.Valid unchanged.
        if (ticket.TourDate1.Tour == null)
          return;
        int? supplierNecessary = ticket.TourDate1.Tour.SupplierNecessary;
        // A tour that requires a supplier needs at least one charge that is not deleted (neither
        // by flag nor by State), has Approval 1 and has ChargeType 1. Null values count as failing
        // the matching test.
        if (supplierNecessary.GetValueOrDefault() == 1 && supplierNecessary.HasValue && ticket.TicketCharges.Where<TicketCharge>((Func<TicketCharge, bool>) (p => {
          int? deleted = p.Deleted;
          if (deleted.GetValueOrDefault() != 1 && p.State != State.Deleted)
          {
            deleted = p.Approval;
            if (deleted.GetValueOrDefault() == 1 && deleted.HasValue)
            {
              int? chargeType = p.ChargeType;
              return chargeType.GetValueOrDefault() == 1 && chargeType.HasValue;
            }
          }
          return false;
        })).ToList<TicketCharge>().Count == 0)
        {
          e.ErrorText += "Bu tur için esnaf seçimi zorunludur...\r\n";
          this.bandedGridView1.SetColumnError(this.colSuppliers, e.ErrorText);
          e.Valid = false;
          return;
        }
        supplierNecessary = ticket.TourDate1.Tour.ShopNecessary;
        // The same rule applies to shops, with ShopType 1 in place of ChargeType. The
        // supplierNecessary variable is reused here to hold ShopNecessary.
        if (supplierNecessary.GetValueOrDefault() == 1 && supplierNecessary.HasValue && ticket.TicketShops.Where<TicketShop>((Func<TicketShop, bool>) (p => {
          int? deleted = p.Deleted;
          if (deleted.GetValueOrDefault() != 1 && p.State != State.Deleted)
          {
            int? approval = p.Approval;
            if (approval.GetValueOrDefault() == 1 && approval.HasValue)
            {
              int? shopType = p.ShopType;
              return shopType.GetValueOrDefault() == 1 && shopType.HasValue;
            }
          }
          return false;
        })).ToList<TicketShop>().Count == 0)
        {
          e.ErrorText += "Bu tur için mağaza seçimi zorunludur...\r\n";
          this.bandedGridView1.SetColumnError(this.colShops, e.ErrorText);
          e.Valid = false;
          return;
        }
        // A currency of 0 means none was selected.
        if (string.IsNullOrEmpty(currency.ToString()) || currency == 0)
        {
          e.ErrorText += "Döviz cinsi seçiniz...\r\n";
          this.bandedGridView1.SetColumnError(this.colCurrency, e.ErrorText);
          e.Valid = false;
        }
        else
        {
          byte? saleType = ticket.SaleType;
          // A null SaleType becomes -1, so the slip checks below apply only when checkSlipNo is
          // set and SaleType is exactly 1.
          int saleTypeValue = saleType.HasValue ? (int) saleType.GetValueOrDefault() : -1;
          if (this.checkSlipNo && saleTypeValue == 1 && string.IsNullOrEmpty(ticket.SlipNo))
          {
            e.ErrorText += "K.Kartı seçiminde SlipNo zorunludur...\r\n";
            this.bandedGridView1.SetColumnError(this.colSlipno, e.ErrorText);
            e.Valid = false;
            return;
          }
          // A null SlipAmount counts as 0 and fails just like an explicit zero.
          if (this.checkSlipNo && saleTypeValue == 1 && ticket.SlipAmount.GetValueOrDefault() == 0.0)
          {
            e.ErrorText += "K.Kartı seçiminde Slip Tutarı zorunludur...\r\n";
            this.bandedGridView1.SetColumnError(this.colSlipAmount, e.ErrorText);
            e.Valid = false;
            return;
          }
          // This else-if chain reports only the first missing required cell. Every later step sits
          // in the final else, so any failure here ends validation.
          if (string.IsNullOrEmpty(ticketNo) && manualTicket != (byte) 1)
          {
            e.ErrorText += "Bilet No Giriniz...\r\n";
            this.bandedGridView1.SetColumnError(this.colTicketNo, e.ErrorText);
            e.Valid = false;
          }
          else if (guideId == 0)
          {
            e.ErrorText += "Rehber Seçiniz...\r\n";
            this.bandedGridView1.SetColumnError(this.colGuide, e.ErrorText);
            e.Valid = false;
          }
          else if (hotelId == 0)
          {
            e.ErrorText += "Hotel Seçiniz...\r\n";
            this.bandedGridView1.SetColumnError(this.colHotel, e.ErrorText);
            e.Valid = false;
          }
          else if (operatorId == 0)
          {
            e.ErrorText += "Operator Seçiniz...\r\n";
            this.bandedGridView1.SetColumnError(this.colOperator, e.ErrorText);
            e.Valid = false;
          }
          else if (babyCount + childCount + adultCount <= Decimal.Zero)
          {
            e.ErrorText += "Lütfen kişi sayısı giriniz...\r\n";
            this.bandedGridView1.SetColumnError(this.colBaby1, e.ErrorText);
            e.Valid = false;
          }
          else if (tourPrice <= Decimal.Zero && free == 0)
          {
            e.ErrorText += "Bilet Tutarı 0...\r\n";
            this.bandedGridView1.SetColumnError(this.colTourPrice, e.ErrorText);
            e.Valid = false;
          }
          else if (netPrice <= Decimal.Zero && free == 0)
          {
            e.ErrorText += "Net Tutar Hatalı...\r\n";
            this.bandedGridView1.SetColumnError(this.colNetPrice, e.ErrorText);
            e.Valid = false;
          }
          else
          {
            // Forced codes are the global CodeCaption entries for table "Tickets" whose Forced is
            // 1. A null Forced is not forced.
            List<CodeCaption> forcedCaptions = BelteTixMain.codeCaptionList.Where<CodeCaption>((Func<CodeCaption, bool>) (cl => {
              if (cl.TableName == "Tickets")
              {
                byte? forced = cl.Forced;
                int? forcedValue;
                if (!forced.HasValue)
                  forcedValue = new int?();
                else
                  forcedValue = new int?((int) forced.GetValueOrDefault());
                return forcedValue.GetValueOrDefault() == 1 && forcedValue.HasValue;
              }
              return false;
            })).ToList<CodeCaption>();
            bool codeMissing = false;
            string caption = string.Empty;
            // The loop stops at the first forced code left empty. caption then holds its caption,
            // which goes into the message.
            foreach (CodeCaption codeCaption in forcedCaptions)
            {
              string codeName = codeCaption.CodeName;
              caption = codeCaption.Caption;
              if (codeName == "Code1" && string.IsNullOrEmpty(code1))
              {
                codeMissing = true;
                // No earlier check has added text by this point, so e.ErrorText is still empty and
                // the column error holds only the forced-code message.
                this.bandedGridView1.SetColumnError(this.colCode1, e.ErrorText + "Lütfen " + caption + " Seçiniz...");
                break;
              }
              if (codeName == "Code2" && string.IsNullOrEmpty(code2))
              {
                codeMissing = true;
                this.bandedGridView1.SetColumnError(this.colCode2, e.ErrorText + "Lütfen " + caption + " Seçiniz...");
                break;
              }
              if (codeName == "Code3" && string.IsNullOrEmpty(code3))
              {
                codeMissing = true;
                this.bandedGridView1.SetColumnError(this.colCode3, e.ErrorText + "Lütfen " + caption + " Seçiniz...");
                break;
              }
            }
            if (codeMissing)
            {
              // After the loop, caption still holds the caption of the code that broke the loop,
              // so the row message matches the column error.
              e.ErrorText = e.ErrorText + "Lütfen " + caption + " Seçiniz...";
              e.Valid = false;
            }
            else
            {
              byte? manuealTicket = ticket.ManuealTicket;
              int? manuealTicketValue;
              if (!manuealTicket.HasValue)
                manuealTicketValue = new int?();
              else
                manuealTicketValue = new int?((int) manuealTicket.GetValueOrDefault());
              supplierNecessary = manuealTicketValue;
              // The server ticket number checks run only when the Ticket's own ManuealTicket is
              // not 1 (null counts as not 1) and the global IsTicketOwnerForced parameter is set.
              // The reused nullable now holds ManuealTicket.
              if ((supplierNecessary.GetValueOrDefault() != 1 || !supplierNecessary.HasValue) && BelteTixMain.RenlatorParamater.IsTicketOwnerForced)
              {
                byte? noAddTicketEntry = BelteTixMain.RenlatorParamater.NoAddTicketEntry;
                int? noAddTicketEntryValue;
                if (!noAddTicketEntry.HasValue)
                  noAddTicketEntryValue = new int?();
                else
                  noAddTicketEntryValue = new int?((int) noAddTicketEntry.GetValueOrDefault());
                supplierNecessary = noAddTicketEntryValue;
                // IsTicketNoInAdd is asked only when NoAddTicketEntry is exactly 0. A null value
                // skips this check.
                if (supplierNecessary.GetValueOrDefault() == 0 && supplierNecessary.HasValue)
                {
                  if (!BelteTixMain.rClient.IsTicketNoInAdd(ticket))
                  {
                    e.ErrorText += "Bilet No Hatalı...\r\n";
                    this.bandedGridView1.SetColumnError(this.colTicketNo, e.ErrorText);
                    e.Valid = false;
                    return;
                  }
                }
                // The duplicate check passes the ticket number, the serial as a string, the
                // operator (0 when null), the record id and the guide (0 when null).
                if (BelteTixMain.rClient.IsTicketNoRepeated(ticket.TicketNo.Value, Convert.ToString(ticket.Serial), Convert.ToInt32(ticket.Operator.GetValueOrDefault()), ticket.RecId, ticket.Guide.GetValueOrDefault()))
                {
                  e.ErrorText += "Aynı noda bilet var...\r\n";
                  this.bandedGridView1.SetColumnError(this.colTicketNo, e.ErrorText);
                  e.Valid = false;
                  return;
                }
              }
              // The tour date is confirmed on the server only when tour, sub-region and date are
              // all set. Otherwise the same error is raised directly.
              if (tourId > 0 && subRegionId > 0 && tourDate > DateTime.MinValue)
              {
                if (BelteTixMain.rClient.GetTourDateQuick(tourId, subRegionId, tourDate) == null)
                {
                  e.ErrorText += "Seçilen Tarihte Tur Yoktur...";
                  this.bandedGridView1.SetColumnError(this.colTour, e.ErrorText);
                  e.Valid = false;
                  return;
                }
              }
              else
              {
                e.ErrorText += "Seçilen Tarihte Tur Yoktur...\r\n";
                this.bandedGridView1.SetColumnError(this.colTour, e.ErrorText);
                e.Valid = false;
                return;
              }
              // The price starts as the ticket's TourPrice (0 when null). When ManuelPrice is 0 or
              // null, the server-computed price replaces it.
              double ticketPrice = ticket.TourPrice.GetValueOrDefault();
              manuealTicket = ticket.ManuelPrice;
              if (manuealTicket.GetValueOrDefault() == 0)
              {
                // A missing Tour here shows a localized message box and returns without marking
                // the row invalid.
                if (ticket.TourDate1.Tour == null)
                {
                  XtraMessageBox.Show(this, BelteTixMain.kelimeKontrol(this.Name, "Tur Bulunamadı", false));
                  return;
                }
                ticketPrice = Convert.ToDouble(BelteTixMain.rClient.getTicketPrice(ticket));
              }
              // A null Free counts as 0. This is the last step, so a zero price marks the row
              // invalid without an early return.
              if ((ticket.Free.GetValueOrDefault() == 0 && ticket.Free.GetValueOrDefault() == 0) && ticketPrice == 0.0)
              {
                e.ErrorText += "Bilet Tutarı 0 ... \r\n";
                this.bandedGridView1.SetColumnError(this.colTourPrice, e.ErrorText);
                e.Valid = false;
              }
            }
          }
        }
      }
    }

    private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
    {
    }

    /// <summary>
    /// The code and remark fields are cleared before popupControlContainer3 opens at a left offset
    /// of 420, so each entry starts blank.
    /// </summary>
    private void barButtonItem4_ItemClick_1(object sender, ItemClickEventArgs e)
    {
      this.codeTextEdit.Text = string.Empty;
      this.remarkTextEdit.Text = string.Empty;
      this.popupControlContainer3.Left = 420;
      this.popupControlContainer3.Show();
    }

    private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
    {
      this.UpdateGridLoyat();
    }

    /// <summary>
    /// An empty edit value is normalized to 0. A nonzero value is treated as a PivotReport id whose
    /// saved XML layout is applied to gridControl3's main view, and zero reloads the default layout
    /// instead.
    /// </summary>
    private void BarEditValueChanged(object sender, EventArgs e)
    {
      BarEditItem barEditItem = sender as BarEditItem;
      if (Convert.ToString(barEditItem.EditValue) == "")
        barEditItem.EditValue = 0;
      if (Convert.ToInt32(barEditItem.EditValue) != 0)
      {
        PivotReport pivotReport = BelteTixMain.rClient.GetPivotReport(Convert.ToInt32(barEditItem.EditValue));
        // A missing report or one without XML leaves the current layout as it is.
        if (pivotReport == null || pivotReport.XmlData == null)
          return;
        // The saved layout XML is turned into UTF-8 bytes and then a stream, because
        // RestoreLayoutFromStream reads from a stream.
        byte[] bytes = Encoding.UTF8.GetBytes(pivotReport.XmlData);
        MemoryStream memoryStream = new MemoryStream(bytes);
        this.gridControl3.MainView.RestoreLayoutFromStream(memoryStream);
      }
      else
      {
        // This is the same reset that the lookup's Delete button performs below.
        this.localize(false, this.Name);
        BelteTixMain.loadGrid(this.Name, this.gridControl3);
      }
    }

    /// <summary>
    /// Only the Delete button acts. It sets the lookup to 0 and reloads the default layout of
    /// gridControl3, mirroring the zero case of BarEditValueChanged.
    /// </summary>
    private void ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
      if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
        return;
      LookUpEdit lookUpEdit = sender as LookUpEdit;
      lookUpEdit.EditValue = 0;
      this.localize(false, this.Name);
      BelteTixMain.loadGrid(this.Name, this.gridControl3);
    }
  }
}
