/*
 * Validates and saves a transfer-only reservation edited on this form, and keeps its stay dates
 * and customer grid in step. ReservationSave commits pending edits and asks for confirmation. It
 * then runs a chain of required-field checks, stamps the group type and operator onto the record,
 * and sends it through the web API client. On success it refreshes the list form that opened it
 * and closes. The begin date, end date and day-count spinner update each other, with the tarih
 * flag stopping a loop between them, and date changes are pushed down to the customers' transfer
 * dates. Row validation on gridView4 sets the column errors that ReservationSave checks first, and
 * right-click handlers open context menus, one of which removes or flags a customer.
 */
using System; 
using System.Collections.Generic; 
using System.ComponentModel; 
using System.Data; 
using System.Drawing; 
using System.Linq; 
using System.Windows.Forms; 
using DevExpress.XtraEditors; 
using DevExpress.XtraEditors.Controls; 
using DevExpress.Data.Filtering; 
using BelteTix.Transport.TransportForms;
using BelteTix.Data; 
using DevExpress.XtraGrid.Columns; 
using DevExpress.XtraGrid.Views.Base; 
using DevExpress.XtraGrid.Views.Grid; 
using DevExpress.XtraGrid.Views.Grid.ViewInfo; 
using BelteTix.Framework; 
using DevExpress.XtraPrinting; 
using DevExpress.XtraPivotGrid; 
using DevExpress.XtraGrid; 
using DevExpress.Utils; 
using System.Data.SqlClient; 
using BelteTix.WebApiClient; 
using DevExpress.XtraBars; 
using DevExpress.XtraGrid.Views.Layout.Events; 
using DevExpress.LookAndFeel; 
using DevExpress.XtraGrid.Views.BandedGrid; 


namespace BelteTix { 
    public partial class OnlyTransferEdit : DevExpress.XtraEditors.XtraForm { 

        /// <summary>
        /// Returns false when the save is blocked by column errors, a missing required value or a
        /// server error. Returns true when the user declines to save, and also after a successful
        /// save, which closes the form. Both true paths set clickSave, so a caller can't tell them
        /// apart by the result alone.
        /// </summary>
        public bool ReservationSave()
        {
            bool kntrl = false;
            // EndEdit pushes pending bound values into oTransfer so the checks below read current
            // data. Moving focus lets an editor still being typed in post its value first.
            ReservationBindingSource.EndEdit();
            txtVoucherNot.Focus();
            DialogResult dsonuc;
            // These column errors come from gridView4_ValidateRow, whose message has already been
            // shown by gridView4_InvalidRowException, so the save stops here without another
            // dialog.
            if (gridView4.HasColumnErrors)
            {
                return false;
            }
            // Answering anything but Yes skips every check and the server call, yet still returns
            // true with clickSave set.
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Yapılan değişiklikler kaydedilsin mi?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                clickSave = true;
                return true;
            }
            // The checks run in a fixed order and the first one that fails shows its message and
            // returns false, so only one problem is reported per attempt.
            if (!oTransfer.OperatorId.HasValue)
            {
                dsonuc = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operatör Seçiniz"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }
            if (string.IsNullOrEmpty(txtVoucher.Text))
            {
                dsonuc = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Voucher Yazınız"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }
            if (!oTransfer.BeginDate.HasValue || !oTransfer.EndDate.HasValue)
            {
                dsonuc = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Konaklama Tarihlerini Seçiniz"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }
            // This compares the editors' values, not oTransfer's dates. Equal dates pass, so a
            // zero-day stay is accepted.
            if (dtStyEnd.DateTime < dtStyBeg.DateTime)
            {
                dsonuc = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Konaklama bitiş tarihi başlangıç tarihinden büyük olamaz..."), BelteTixMain.kelimeKontrol(Name, "Dikkat"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }
            if (!oTransfer.Authority.HasValue)
            {
                dsonuc = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Yetki kodunu Seçiniz"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }
            // Only fields marked Forced = 1 for this form's table are required. The codes Code1
            // through Code3 map to the shown editor of each code. Any other CodeName is ignored.
            var yetkiAyar = BelteTixMain.codeCaptionList.Where(cl => cl.TableName == formName && cl.Forced == 1).ToList();
            string caption = "";
            foreach (CodeCaption kolon in yetkiAyar)
            {
                string kolonism = kolon.CodeName;
                caption = kolon.Caption;
                if (kolonism == "Code1")
                {
                    // Convert.ToString of a null EditValue gives an empty string, so an editor
                    // left unset fails the check just like an empty entry.
                    if (string.IsNullOrEmpty(Convert.ToString(code1LookUpEdit.Visible ? code1LookUpEdit.EditValue : code1TextEdit.EditValue)))
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Lütfen " + caption + " Seçiniz..."));
                        return false;
                    }

                }
                if (kolonism == "Code2")
                {
                    if (string.IsNullOrEmpty(Convert.ToString(code2LookUpEdit.Visible ? code2LookUpEdit.EditValue : code2TextEdit.EditValue)))
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Lütfen " + caption + " Seçiniz..."));
                        return false;
                    }
                }
                if (kolonism == "Code3")
                {
                    if (string.IsNullOrEmpty(Convert.ToString(code3LookUpEdit.Visible ? code3LookUpEdit.EditValue : code3TextEdit.EditValue)))
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Lütfen " + caption + " Seçiniz..."));
                        return false;
                    }
                }
            }
            // The handler is detached before the state and customer writes below so it does not
            // react to them. It is not reattached in this method.
            oTransfer.PropertyChanged -= new PropertyChangedEventHandler(oReservation_PropertyChanged);
            // Only the Yeni mode changes the state here. In other modes the object keeps the state
            // it already has.
            if (islem == islemTipi.Yeni)
            {
                oTransfer.State = BelteTix.Data.State.New;
            }
            clickSave = true;
            // A null group value converts to 0, and a value above 255 throws. Every customer,
            // including ones flagged deleted, gets the same group type.
            byte grpType = Convert.ToByte(trGroupLookUp.EditValue);
            oTransfer.OnlyTransferCustomers.ForEach(p => p.TransferGroupType = grpType);
            try
            {
                // Attaches the operator object matching OperatorId from the cached list.
                // FirstOrDefault leaves Operator null when no entry matches, and any exception
                // here is ignored so the save continues.
                oTransfer.Operator = BelteTixMain.operatorList.Where(p => p.RecId == oTransfer.OperatorId).FirstOrDefault();
            }
            catch (Exception ex)
            {


            }
            returnMessage rMessage = BelteTixMain.rClient.UpdateOnlyTransfer(oTransfer);
            // Any nonzero ErrorType counts as failure. The reply's message is shown and the form
            // stays open.
            if (rMessage.ErrorType != 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, rMessage.Message));
                kntrl = false;
                return kntrl;
            }
            // The id from the reply is copied to both the object and the form, so a new record
            // carries its id from here on.
            oTransfer.RecId = rMessage.RecId;
            RecId = oTransfer.RecId;
            kntrl = true;
            // The type must match exactly, so only an OnlyTransfersList opener gets the saved
            // object pushed into its list.
            if (acanForm.GetType() == typeof(OnlyTransfersList))
            {
                OnlyTransfersList liste = (OnlyTransfersList)acanForm;
                liste.RefreshList(oTransfer);
            }
            // The state is reset after the save so the object no longer reads as changed when the
            // form closes.
            oTransfer.State = BelteTix.Data.State.UnChanged;
            Close();
            return kntrl;

        }

        private void gridView4_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            if (view == null) return;
            GridHitInfo hi = view.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
            // The menu needs a right-click on a data row and is never shown in Izleme mode.
            // Focusing the clicked row first matters because barButtonItem6_ItemClick acts on the
            // focused row.
            if ((e.Button & MouseButtons.Right) != 0 && hi.InRow && islem != islemTipi.Izleme)
            {
                view.FocusedRowHandle = hi.RowHandle;
                popupMenu1.ShowPopup(MousePosition);
            }



        }

        /// <summary>
        /// Deletion depends on RecId. A customer with RecId of zero or below is removed from the
        /// collection outright. A saved one stays in it with State set to Deleted and Deleted set
        /// to 1.
        /// </summary>
        private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView4.RowCount > 0)
            {
                OnlyTransferCustomer kisi = gridView4.GetFocusedRow() as OnlyTransferCustomer;
                if (kisi != null)
                {
                    if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Seçili Kişi Silinecektir Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        if (kisi.RecId <= 0)
                        {
                            oTransfer.OnlyTransferCustomers.Remove(kisi);
                        }
                        else
                        {
                            kisi.State = BelteTix.Data.State.Deleted;
                            kisi.Deleted = 1;

                        }

                    }
                }
            }
        }


        private void layoutView1_CustomDrawCardCaption(object sender, LayoutViewCustomDrawCardCaptionEventArgs e)
        {

        }
        /// <summary>
        /// Same right-click pattern as gridView4_MouseDown, but it opens popupMenu2 and has no
        /// Izleme check.
        /// </summary>
        private void layoutView1_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            if (view == null) return;
            GridHitInfo hi = view.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
            if ((e.Button & MouseButtons.Right) != 0 && hi.InRow)
            {
                view.FocusedRowHandle = hi.RowHandle;
                popupMenu2.ShowPopup(MousePosition);
            }


        }

        /// <summary>
        /// Sets EndDate to BeginDate plus the spinner's days; for example, a begin date of the 10th
        /// and 7 in the spinner gives the 17th. The value is a double, so fractional days carry
        /// through. Nothing happens while the begin editor holds DateTime.MinValue, its empty
        /// value.
        /// </summary>
        private void spDay_EditValueChanged(object sender, EventArgs e)
        {
            DateTime dt = dtStyBeg.DateTime;
            if (dtStyBeg.DateTime != new DateTime(1, 1, 1))
            {
                // tarih is true only while dtStyBeg_EditValueChanged writes the spinner, so a
                // recalculated day count does not move the end date in that case.
                if (tarih == true)
                {
                    return;
                }

                double dayAdd = Convert.ToDouble(spDay.EditValue.ToString());
                oTransfer.EndDate = oTransfer.BeginDate.Value.AddDays(dayAdd);
            }

        }

        /// <summary>
        /// Runs only when both editors hold a date. It then writes the span back into the spinner:
        /// a begin of the 1st at 00:00 and an end of the 4th at 12:00 give 3.5. That write
        /// re-enters spDay_EditValueChanged with tarih false, which sets EndDate to the same value
        /// again.
        /// </summary>
        private void dtStyEnd_EditValueChanged(object sender, EventArgs e)
        {
            DateTime dt1 = dtStyBeg.DateTime;
            if (dtStyBeg.DateTime != new DateTime(1, 1, 1) && dtStyEnd.DateTime != new DateTime(1, 1, 1))
            {
                DateTime dt2 = dtStyEnd.DateTime;
                spDay.EditValue = (dtStyEnd.DateTime - dtStyBeg.DateTime).TotalDays;
                // acilisTarih starts false and is set true after the first pass through here. So
                // the first end-date change does not overwrite customers' departure dates, and
                // every later one sets each customer's DepTransferDate to the new end date.
                if (oTransfer.OnlyTransferCustomers.Any() & acilisTarih == true)
                {
                    oTransfer.OnlyTransferCustomers.ForEach(r => r.DepTransferDate = dtStyEnd.DateTime);
                    gridControl2.RefreshDataSource();

                }
                acilisTarih = true;
            }

        }

        /// <summary>
        /// Raising tarih around the spinner write keeps spDay_EditValueChanged from shifting the
        /// end date. Unlike the end-date handler, the arrival-date copy has no acilisTarih gate, so
        /// any begin-date change with both dates set overwrites each customer's ArrTransferDate.
        /// </summary>
        private void dtStyBeg_EditValueChanged(object sender, EventArgs e)
        {
            DateTime dt1 = dtStyBeg.DateTime;
            if (dtStyBeg.DateTime != new DateTime(1, 1, 1) && dtStyEnd.DateTime != new DateTime(1, 1, 1))
            {
                DateTime dt2 = dtStyEnd.DateTime;
                tarih = true;
                spDay.EditValue = (dtStyEnd.DateTime - dtStyBeg.DateTime).TotalDays;
                tarih = false;
                if (oTransfer.OnlyTransferCustomers.Any())
                {
                    oTransfer.OnlyTransferCustomers.ForEach(r => r.ArrTransferDate = dtStyBeg.DateTime);
                    gridControl2.RefreshDataSource();

                }
            }
        }

        private void gridView4_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            // NoAction suppresses the grid's own error dialog and leaves the row in edit. The
            // dialog shows the text built up in gridView4_ValidateRow.
            e.ExceptionMode = ExceptionMode.NoAction;
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, e.ErrorText), BelteTixMain.kelimeKontrol(Name, "Kayıt Hata"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Clears earlier errors, then each failed rule appends to e.ErrorText and marks its column
        /// with the text built so far. With both names missing, colCustomer1 shows the first-name
        /// message and colCustomer2 shows both messages. The customer object is taken from the
        /// focused row, while the title and birth date are read at e.RowHandle.
        /// </summary>
        private void gridView4_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            e.ErrorText = "";
            gridView4.ClearColumnErrors();
            var degerDurum = gridView4.GetRowCellValue(e.RowHandle, colCustomer);
            // Convert.ToDateTime of a null cell gives DateTime.MinValue, which is what the Chd and
            // Inf checks below treat as no birth date.
            DateTime dogumTarihi = Convert.ToDateTime( gridView4.GetRowCellValue(e.RowHandle, colCustomer3));
            var cutomer = (OnlyTransferCustomer)gridView4.GetFocusedRow();
            if ((string.IsNullOrEmpty(cutomer.Customer.FirstName)))
            {
                e.ErrorText += " isim girmediniz ";
                gridView4.SetColumnError(colCustomer1, e.ErrorText);
                e.Valid = false;
            }
            if ((string.IsNullOrEmpty(cutomer.Customer.LastName)))
            {
                e.ErrorText += " Soyad girmediniz ";
                gridView4.SetColumnError(colCustomer2, e.ErrorText);
                e.Valid = false;
            }
            if ((string.IsNullOrEmpty(cutomer.Customer.Titler)))
            {
                e.ErrorText += " Mr/s Seçmediniz ";
                gridView4.SetColumnError(colCustomer, e.ErrorText);
                e.Valid = false;
            }
            // For an arrival transfer, each end needs at least one nonzero flight, hotel or region
            // id. A null id counts as 0 through GetValueOrDefault.
            if (cutomer.ArrTransfer == (int)TransferInfo.Transfer)
            { 
                if(cutomer.ArrFromFlightId.GetValueOrDefault()==0 && cutomer.ArrFromHotelId.GetValueOrDefault()==0 && cutomer.ArrFromRegionId.GetValueOrDefault() == 0)
                {
                    e.ErrorText += "Otel,Uçak,Bölge den Birini Seçmelisiniz...\r\n"; 
                    gridView4.SetColumnError(colSrc1ID, e.ErrorText);
                    e.Valid = false;
                }
                if (cutomer.ArrToFlightId.GetValueOrDefault() == 0 && cutomer.ArrToHotelId.GetValueOrDefault() == 0 && cutomer.ArrToRegionId.GetValueOrDefault() == 0)
                {
                    e.ErrorText += "Otel,Uçak,Bölge den Birini Seçmelisiniz...\r\n";
                    gridView4.SetColumnError(colArrToFlightId, e.ErrorText);
                    e.Valid = false;
                }
                if (!cutomer.ArrTransferDate.HasValue)
                {
                    e.ErrorText += "Geliş Transfer tarihini Giriniz...\r\n";
                    gridView4.SetColumnError(colSrc4ID, e.ErrorText);
                    e.Valid = false;
                }

                // Repeats the outer condition, so the type check applies to every arrival transfer
                // that reaches this point.
                if (cutomer.ArrTransfer == (int)TransferInfo.Transfer)
                {
                    if (cutomer.ArrTransferType==null)
                    {
                        e.ErrorText += "Geliş Transfer Tipini Giriniz...\r\n";
                        gridView4.SetColumnError(colSrcTransferType, e.ErrorText);
                        e.Valid = false;
                    }
                }
            }
            // Departure legs follow the same rules as arrival: a source and a target among flight,
            // hotel and region, a date and a transfer type.
            if (cutomer.DepTransfer == (int)TransferInfo.Transfer)
            {
                if (cutomer.DepFromFlightId.GetValueOrDefault() == 0 && cutomer.DepFromHotelId.GetValueOrDefault() == 0 && cutomer.DepFromRegionId.GetValueOrDefault() == 0)
                {
                    e.ErrorText += "Otel,Uçak,Bölge den Birini Seçmelisiniz...\r\n";
                    gridView4.SetColumnError(colTrg1ID, e.ErrorText);
                    e.Valid = false;
                }
                if (cutomer.DepToFlightId.GetValueOrDefault() == 0 && cutomer.DepToHotelId.GetValueOrDefault() == 0 && cutomer.DepToRegionId.GetValueOrDefault() == 0)
                {
                    e.ErrorText += "Otel,Uçak,Bölge den Birini Seçmelisiniz...\r\n";
                    gridView4.SetColumnError(colDepToFlightId, e.ErrorText);
                    e.Valid = false;
                }
                if (!cutomer.DepTransferDate.HasValue)
                {
                    e.ErrorText += "Dönüş Transfer tarihini Giriniz...\r\n";
                    gridView4.SetColumnError(colTrg4ID, e.ErrorText);
                    e.Valid = false;
                }

                if (cutomer.DepTransfer == (int) TransferInfo.Transfer)
                {
                    if (cutomer.DepTransferType==null)
                    {
                        e.ErrorText += "Dönüş Transfer Tipini Giriniz...\r\n";
                        gridView4.SetColumnError(colTrgTransferType, e.ErrorText);
                        e.Valid = false;
                    }
                }
            }
            // The title cell decides the extra rule: a Chd or Inf customer needs either a birth
            // date or a nonzero age.
            if (degerDurum != null)
            {
                if (degerDurum.ToString() == "Chd")
                { 
                    if (dogumTarihi == new DateTime(1,1,1) &&  cutomer.Customer.Age.GetValueOrDefault() == 0 )
                    {
                        e.ErrorText += "Çocuk Yaşını Giriniz...\r\n";
                        gridView4.SetColumnError(colCustomer3, e.ErrorText);
                        e.Valid = false;
                        return;
                    } 
                }
                if (degerDurum.ToString() == "Inf")
                {
                    if (dogumTarihi == new DateTime(1,1,1) && cutomer.Customer.Age.GetValueOrDefault() == 0 )
                    {
                        e.ErrorText += "Bebek Yaşını Giriniz...\r\n";
                        gridView4.SetColumnError(colCustomer3, e.ErrorText);
                        e.Valid = false;
                    }
                }
            }
        }

        private void gridView4_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {

        }
    } 
} 
