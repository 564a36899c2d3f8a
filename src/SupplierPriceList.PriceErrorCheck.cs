/*
 * Handles the toolbar commands and grid events of the supplier price-list form. These cover
 * cancelling a supplier together with its prices, cancelling one price row, opening the change
 * log, filling defaults for new price rows, cleaning edited numeric cells and reverting a row on
 * Escape. HataKontrol validates one SupplierPrice against the loaded SupplierPricelist, marks the
 * failing grid columns and returns the accumulated messages, where an empty string means the row
 * passed. The radio group's index decides the BuySale value used both for new rows and when
 * RaidoIndexChanged reloads prices for the focused supplier. Saves and loads go through
 * BelteTixMain.rClient, mostly asynchronously, with completion callbacks and the splash wait form.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using BelteTix.Data;
using BelteTix.Framework;
using Renlator.Library;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class SupplierPriceList : XtraForm
    {
        /// <summary>
        /// Cancels the focused supplier. It runs a permission check, a confirmation and a
        /// server-side in-use check, then deletes each price and finally sends the supplier itself
        /// as Deleted. The result arrives in oClient_UpdateSupplierCompleted.
        /// </summary>
        private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView5.RowCount > 0)
            {
                BelteTix.Data.Supplier oS = (BelteTix.Data.Supplier)this.gridView5.GetFocusedRow();
                if (oS == null)
                    return;

                // SecControl's result is trimmed; any non-empty text blocks the cancel and is
                // shown as the error, while an empty result lets it continue.
                string strMessage = BelteTixMain.SecControl(this.formName, oS.Authority, islemTipi.Iptal).ToString().Trim();
                if (strMessage.Length > 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, strMessage), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Esnaf İptalini Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Only ErrorType 1 from isUsing stops the cancel, with its message shown as a
                    // warning; any other value goes on to delete.
                    returnMessage retVal = BelteTixMain.rClient.isUsing(oS.RecId);
                    if (retVal.ErrorType == 1)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, retVal.Message), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // The supplier's tour packets are cleared before it is sent, so the update
                    // carries none of them.
                    oS.TourPackets.Clear();
                    oS.State = State.Deleted;

                    // Every price row in supplierPriceBindingSource is sent with a blocking call,
                    // so all of them have been sent before the asynchronous supplier update below
                    // starts.
                    foreach (BelteTix.Data.SupplierPrice oSP in supplierPriceBindingSource)
                    {
                        oSP.State = State.Deleted;
                        BelteTixMain.rClient.UpdateSupplierPrice(oSP);
                    }

                    // The prices were already sent one by one above, so they are removed from the
                    // supplier object and the supplier update carries none.
                    oS.SupplierPrices.Clear();

                    BelteTixMain.rClient.UpdateSupplierAsync(oS, new Action<returnMessage>(oClient_UpdateSupplierCompleted));
                    // The wait form is opened after the asynchronous call has been started, and
                    // only when it is not already visible.
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.ShowWaitForm();
                }
            }
        }

        /// <summary>
        /// Opens the change log for whichever grid has focus. The price grid opens table
        /// "SupplierPrice" with no permission check, and the supplier grid opens table "Supplier"
        /// only after a SecControl log check passes.
        /// </summary>
        private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridControl1.IsFocused)
            {
                BelteTix.Data.SupplierPrice oSP = (BelteTix.Data.SupplierPrice)this.bandedGridView1.GetFocusedRow();
                if (oSP == null)
                    return;

                if (oSP != null)
                {
                    LogList log = new LogList();
                    log.TableName = "SupplierPrice";
                    log.RecId = oSP.RecId;
                    log.ShowDialog();
                }
            }

            if (gridControl5.IsFocused)
            {
                BelteTix.Data.Supplier oSP = (BelteTix.Data.Supplier)this.gridView5.GetFocusedRow();
                if (oSP != null)
                {

                    string strMessage = BelteTixMain.SecControl(this.formName, oSP.Authority, islemTipi.Log).ToString().Trim();
                    if (strMessage.Length > 0)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, strMessage), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    LogList log = new LogList();
                    log.TableName = "Supplier";
                    log.RecId = oSP.RecId;
                    log.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Fills a new price row with defaults. It links the row to the focused supplier, zeroes
        /// prices, ages, currency and price type, sets validity to the working period, stamps user
        /// and time, and marks it Added. With no supplier focused the row is left untouched.
        /// </summary>
        private void bandedGridView1_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            BelteTix.Data.Supplier oSup = (BelteTix.Data.Supplier)this.gridView5.GetFocusedRow();
            if (oSup == null)
                return;

            BelteTix.Data.SupplierPrice oTP = (BelteTix.Data.SupplierPrice)this.bandedGridView1.GetFocusedRow();
            // Index 0 gives BuySale 0 and any other index gives 1, the same mapping
            // RaidoIndexChanged uses when it reloads the list.
            if (radioGroup1.SelectedIndex == 0)
                oTP.BuySale = 0;
            else
                oTP.BuySale = 1;

            oTP.SupplierId = oSup.RecId;
            oTP.State = State.Added;
            oTP.AdultPrice = 0;
            oTP.BabyAge1 = 0;
            oTP.BabeAge2 = 0;
            oTP.BabyPrice = 0;
            oTP.ChildAge1 = 0;
            oTP.ChildAge2 = 0;
            oTP.ChildPrice = 0;
            oTP.ChildAge3 = 0;
            oTP.ChildAge4 = 0;
            oTP.Child2Price = 0;
            // CurrencyType 0 fails HataKontrol's currency check, so a new row cannot pass
            // validation until a currency is chosen.
            oTP.CurrencyType = 0;
            oTP.PriceType = 0;
            oTP.ValidDateBegin = BelteTixMain.RenlatorParamater.WorkingPeriodBegin; //Calisma donemi baslangic
            oTP.ValidDateEnd = BelteTixMain.RenlatorParamater.WorkingPeriodEnd; //Calisma donemi bitis
            oTP.RecordUser = BelteTixMain.bizimUser.UserCode;
            oTP.RecordDate = DateTime.Now;

            // The initialised row is kept in newRow for the form's other handlers.
            newRow = oTP;
        }

        /// <summary>
        /// On every edited cell, it looks up the row's pre-edit copy by RecId in
        /// OldSuplierPriceList, which gives null when none matches. It then moves the row to
        /// Modified and forces cleared or negative values in the listed numeric columns back to 0.
        /// </summary>
        private void bandedGridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            OldOginalPrice = OldSuplierPriceList.Where(p => p.RecId == Convert.ToInt32(bandedGridView1.GetFocusedRowCellValue(colRecId2))).FirstOrDefault();
            BelteTix.Data.SupplierPrice oTP = (BelteTix.Data.SupplierPrice)this.bandedGridView1.GetFocusedRow();
            // An Added row keeps its state, so a row not yet saved is still sent as new rather
            // than as a change.
            if (oTP.State != State.Added)
                oTP.State = State.Modified;

            if (e.Column.FieldName == "ChildRate" || e.Column.FieldName == "ChildPrice" || e.Column.FieldName == "ChildAge2" || e.Column.FieldName == "ChildAge1"
                || e.Column.FieldName == "BabyRate" || e.Column.FieldName == "BabyPrice" || e.Column.FieldName == "BabyAge2" || e.Column.FieldName == "BabyAge1"
                || e.Column.FieldName == "AdultPrice1" || e.Column.FieldName == "CurrencyType" || e.Column.FieldName == "AdultPrice" || e.Column.FieldName == "Child2Rate"
                || e.Column.FieldName == "Child2Price" || e.Column.FieldName == "ChildAge3" || e.Column.FieldName == "ChildAge4")
            {
                // Writing 0 through SetFocusedRowCellValue raises this event again for the same
                // column. The second pass sees 0, which is neither null nor negative, so it stops.
                // For example, entering -5 in AdultPrice ends as 0.
                if (e.Value == null)
                    this.bandedGridView1.SetFocusedRowCellValue(e.Column, 0);
                else
                {
                    if (Convert.ToDecimal(e.Value) < 0)
                        this.bandedGridView1.SetFocusedRowCellValue(e.Column, 0);
                }
            }
        }

        private void dockManager1_EndDocking(object sender, DevExpress.XtraBars.Docking.EndDockingEventArgs e)
        {

        }

        private void dockManager1_EndSizing(object sender, DevExpress.XtraBars.Docking.EndSizingEventArgs e)
        {

        }

        /// <summary>
        /// Setting ExceptionMode to Ignore turns off the grid's own error handling, and the error
        /// text is shown in the form's message box instead.
        /// </summary>
        private void bandedGridView1_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.Ignore;
            DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, e.ErrorText), BelteTixMain.kelimeKontrol(this.Name, "Kayıt Hata"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Same handling as bandedGridView1_InvalidRowException, applied to the second banded view.
        /// </summary>
        private void bandedGridView2_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.Ignore;
            DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, e.ErrorText), BelteTixMain.kelimeKontrol(this.Name, "Kayıt Hata"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void barButtonItem7_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void gridView5_Layout(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Cancels the focused price row after confirmation. It marks the row Deleted, sets islem
        /// to Iptal and sends the row asynchronously to oClient_UpdateSupplierPriceCompleted.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (bandedGridView1.RowCount > 0)
            {
                // Validate runs validation of the focused control before the row is read, so a
                // pending edit in it is handled first.
                Validate();

                BelteTix.Data.SupplierPrice oSP = (BelteTix.Data.SupplierPrice)this.bandedGridView1.GetFocusedRow();
                if (oSP == null)
                    return;

                if (MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Esnaf Fiyat İptalini Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    oSP.State = State.Deleted;
                    islem = islemTipi.Iptal;
                    BelteTixMain.rClient.UpdateSupplierPriceAsync(oSP, new Action<returnMessage>(oClient_UpdateSupplierPriceCompleted));
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.ShowWaitForm();
                }
            }
        }

        /// <summary>
        /// Marking the spin as handled stops the editor from changing its value by spinning; the
        /// Spin handlers below do the same for their editors.
        /// </summary>
        private void repositoryItemLookUpEdit1_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            e.Handled = true;
        }

        private void repositoryItemLookUpEdit2_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            e.Handled = true;
        }

        private void repositoryItemDateEdit1_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            e.Handled = true;
        }

        private void repositoryItemCalcEdit1_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            e.Handled = true;
        }

        private void repositoryItemCalcEdit4_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// A double-click on the supplier grid runs barButtonItem3's click action;
        /// gridView5_DoubleClick_1 below does the same.
        /// </summary>
        private void gridView5_DoubleClick(object sender, EventArgs e)
        {
            barButtonItem3.PerformClick();
        }

        private void gridView5_DoubleClick_1(object sender, EventArgs e)
        {
            barButtonItem3.PerformClick();
        }

        private void repositoryItemLookUpEdit2_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Validates one price row. It clears old column errors, then each failed check appends a
        /// line to the message and sets a column error. Each column error holds the text
        /// accumulated up to that point, not only its own line.
        /// </summary>
        private string HataKontrol(BelteTix.Data.SupplierPrice oTP)
        {
            string strMessage = "";

            bandedGridView1.ClearColumnErrors();
            #region Hatasi Mevcut

            // Convert.ToInt32 turns a null id into 0, matching the list side, where null keys are
            // compared through ?? 0.
            int liCurrency = Convert.ToInt32(oTP.CurrencyType);
            int LiServiceId = Convert.ToInt32(oTP.ServiceId);
            int liRecId = Convert.ToInt32(oTP.RecId);
            int liGroupId = Convert.ToInt32(oTP.GroupId);

            int liService = Convert.ToInt32(oTP.ServiceId);
            int LiOperaTor = Convert.ToInt32(oTP.OperatorId);
            int LiOtelId = Convert.ToInt32(oTP.OtelId);
            int LiRegion = Convert.ToInt32(oTP.SubregionId);
            int LiPacket = Convert.ToInt32(oTP.PaketId);
            int LiTrRegion = Convert.ToInt32(oTP.TransferRegion);

            // A null price passes the IsDBNull test and then Convert.ToDecimal turns it into 0, so
            // missing prices count as zero in the sum.
            var BabyPrice = Convert.IsDBNull(oTP.BabyPrice) ? 0 : Convert.ToDecimal(oTP.BabyPrice); ;
            var ChildPrice = Convert.IsDBNull(oTP.ChildPrice) ? 0 : Convert.ToDecimal(oTP.ChildPrice); ;
            var Child2Price = Convert.IsDBNull(oTP.Child2Price) ? 0 : Convert.ToDecimal(oTP.Child2Price);
            var AdultPrice = Convert.IsDBNull(oTP.AdultPrice) ? 0 : Convert.ToDecimal(oTP.AdultPrice);


            // The four prices must add up to more than 0 unless PriceType is 2. For example, all
            // zeros with PriceType 0 fail, while adult 0 with child 50 passes.
            if (((BabyPrice + ChildPrice + AdultPrice + Child2Price <= 0) && (oTP.PriceType != 2)))
            {
                strMessage += "Lütfen Fiyat Giriniz...\r\n";
                bandedGridView1.SetColumnError(colAdultPrice1, strMessage);
            }

            // Fails when the service id is 0, which includes a null id converted above.
            if (string.IsNullOrEmpty(LiServiceId.ToString()) || LiServiceId == 0)
            {
                strMessage += "Lütfen Hizmet Seçiniz...\r\n";
                bandedGridView1.SetColumnError(colServiceId, strMessage);
            }

            if (string.IsNullOrEmpty(liCurrency.ToString()) || liCurrency == 0)
            {
                strMessage += "Döviz cinsi Seçiniz...\r\n";
                bandedGridView1.SetColumnError(colCurrencyType, strMessage);
            }

            bool lbNull = false;
            // Convert.ToDateTime gives DateTime.MinValue for a null value, so a missing date is
            // caught by the MinValue test.
            DateTime ldBeginDate = Convert.ToDateTime(oTP.ValidDateBegin);
            if (ldBeginDate == DateTime.MinValue)
            {
                strMessage += "Başlangıç Tarihi Giriniz...\r\n";
                bandedGridView1.SetColumnError(colValidDateBegin, strMessage);
                lbNull = true;
            }
            DateTime ldEndDate = Convert.ToDateTime(oTP.ValidDateEnd);
            if (ldEndDate == DateTime.MinValue)
            {
                strMessage += "Bitiş Tarihi Giriniz...\r\n";
                bandedGridView1.SetColumnError(colValidDateEnd, strMessage);
                lbNull = true;
            }

            // The range-order and clash checks run only when both dates are present.
            if (lbNull == false)
            {
                // Equal begin and end dates pass, allowing a one-day range.
                if (ldEndDate < ldBeginDate)
                {
                    strMessage += "Bitiş Tarihi Başlangıç Tarihinden Küçük Olamaz...\r\n";
                    bandedGridView1.SetColumnError(colValidDateEnd, strMessage);
                }
                else
                {
                    // RecId 0 means the row is unsaved. Because cl.RecId != 0 then also applies,
                    // every other unsaved row in the list is skipped, so only saved rows can clash
                    // with it.
                    if (liRecId == 0)
                    {
                        #region Yeni Kayıt

                        // Two rows clash when every key matches and both their validity and their
                        // sale ranges overlap, as the row's validation has it. A null key counts as
                        // 0, so a null key and a 0 key match. The overlap test catches a start
                        // inside the other range, an end inside it, or a range that encloses it.
                        // For example, 5–15 June clashes with 1–10 June because 5 June falls inside
                        // the existing range.
                        var ls = SupplierPricelist.Where(cl =>
                        (cl.BoardId ?? 0) == (oTP.BoardId ?? 0)
                        && (cl.ProductId ?? 0) == (oTP.ProductId ?? 0)
                        && ((ldBeginDate >= cl.ValidDateBegin && ldBeginDate <= cl.ValidDateEnd)
                        || (ldEndDate >= cl.ValidDateBegin && ldEndDate <= cl.ValidDateEnd)
                        || (ldBeginDate <= cl.ValidDateBegin && ldEndDate >= cl.ValidDateEnd))
                        && (cl.GroupId ?? 0) == liGroupId
                        && cl.RecId != liRecId
                        && cl.CurrencyType == liCurrency
                        && (cl.ServiceId ?? 0) == LiServiceId
                        && (cl.OperatorId ?? 0) == LiOperaTor
                        && (cl.SubregionId ?? 0) == LiRegion
                        && (cl.TransferRegion ?? 0) == LiTrRegion
                        && (cl.OtelId ?? 0) == LiOtelId
                        && (cl.PaketId ?? 0) == LiPacket
                        && ((oTP.SaleDateBegin >= cl.SaleDateBegin && oTP.SaleDateBegin <= cl.SaleDateEnd)
                        || (oTP.SaleDateEnd >= cl.SaleDateBegin && oTP.SaleDateEnd <= cl.SaleDateEnd)
                        || (oTP.SaleDateBegin <= cl.SaleDateBegin && oTP.SaleDateEnd >= cl.SaleDateEnd))
                        && (cl.TransferRegionGroupId ?? 0) == (oTP.TransferRegionGroupId ?? 0)
                        && (cl.OperatorGroupId ?? 0) == (oTP.OperatorGroupId ?? 0)
                       ).FirstOrDefault();

                        #endregion

                        if (ls != null)
                        {
                            strMessage += "Girilen Tarih Aralığında Esnaf Fiyat Kaydı Mevcuttur...\r\n";
                            // A clash is reported on colBeginDate together with all messages
                            // gathered so far.
                            bandedGridView1.SetColumnError(colBeginDate, strMessage);
                        }
                    }
                    // An existing row uses the same predicate. Here cl.RecId != liRecId keeps the
                    // row from matching its own entry in the list. This branch also skips the
                    // search when SupplierPricelist is null.
                    if (liRecId != 0)
                    {
                        #region Güncelleme Kaydı

                        if (SupplierPricelist != null)
                        {
                            var l = SupplierPricelist.Where(cl =>
                             (cl.BoardId ?? 0) == (oTP.BoardId ?? 0)
                             && (cl.ProductId ?? 0) == (oTP.ProductId ?? 0)
                             && ((ldBeginDate >= cl.ValidDateBegin && ldBeginDate <= cl.ValidDateEnd) || (ldEndDate >= cl.ValidDateBegin && ldEndDate <= cl.ValidDateEnd) || (ldBeginDate <= cl.ValidDateBegin && ldEndDate >= cl.ValidDateEnd))
                             && (cl.GroupId ?? 0) == liGroupId
                             && cl.RecId != liRecId
                             && cl.CurrencyType == liCurrency
                             && (cl.ServiceId ?? 0) == LiServiceId
                             && (cl.OperatorId ?? 0) == LiOperaTor
                             && (cl.SubregionId ?? 0) == LiRegion
                             && (cl.TransferRegion ?? 0) == LiTrRegion
                             && (cl.OtelId ?? 0) == LiOtelId
                             && (cl.PaketId ?? 0) == LiPacket
                             && ((oTP.SaleDateBegin >= cl.SaleDateBegin && oTP.SaleDateBegin <= cl.SaleDateEnd) || (oTP.SaleDateEnd >= cl.SaleDateBegin && oTP.SaleDateEnd <= cl.SaleDateEnd) || (oTP.SaleDateBegin <= cl.SaleDateBegin && oTP.SaleDateEnd >= cl.SaleDateEnd))
                             && (cl.TransferRegionGroupId ?? 0) == (oTP.TransferRegionGroupId ?? 0)
                             && (cl.OperatorGroupId ?? 0) == (oTP.OperatorGroupId ?? 0)
                           ).FirstOrDefault();

                            if (l != null)
                            {
                                strMessage += "Girilen Tarih Aralığında Esnaf Fiyat Kaydı Mevcuttur...\r\n";
                                bandedGridView1.SetColumnError(colBeginDate, strMessage);
                            }
                        }


                        #endregion
                    }
                }
            }


            #endregion

            // Repeats the missing-date checks after the main block. The Contains tests keep a
            // message already added above from appearing twice.
            DateTime ldBeginDate1 = Convert.ToDateTime(oTP.ValidDateBegin);
            if (ldBeginDate1 == DateTime.MinValue && !strMessage.Contains("Başlangıç Tarihi Giriniz...\r\n"))
            {
                strMessage += "Başlangıç Tarihi Giriniz...\r\n";
                bandedGridView1.SetColumnError(colValidDateBegin, strMessage);
            }
            DateTime ldEndDate1 = Convert.ToDateTime(oTP.ValidDateEnd);
            if (ldEndDate1 == DateTime.MinValue && !strMessage.Contains("Bitiş Tarihi Giriniz...\r\n"))
            {
                strMessage += "Bitiş  Tarihi Giriniz...\r\n";
                bandedGridView1.SetColumnError(colValidDateEnd, strMessage);
            }

            return strMessage;
        }

        private void bandedGridView1_BeforeLeaveRow(object sender, RowAllowEventArgs e)
        {
        }

        private void gridControl1_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Escape on an existing row that has column errors clears the errors and puts
        /// orjinalSupplierPrice back at the list position of the same RecId. It then refreshes the
        /// row with UpdateCurrentRow. The new-item row is left alone.
        /// </summary>
        private void bandedGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                #region esc

                if (!this.bandedGridView1.IsNewItemRow(this.bandedGridView1.FocusedRowHandle))
                {
                    BandedGridView bGridView = sender as BandedGridView;
                    if (bGridView.HasColumnErrors)
                    {
                        bGridView.ClearColumnErrors();

                        BelteTix.Data.SupplierPrice oSP = bGridView.GetFocusedRow() as BelteTix.Data.SupplierPrice;

                        // When no row has that RecId, FindIndex returns -1 and the list is left
                        // unchanged.
                        int Index = SupplierPricelist.FindIndex(p => p.RecId == orjinalSupplierPrice.RecId);
                        if (Index >= 0)
                            SupplierPricelist[Index] = orjinalSupplierPrice;

                        bGridView.UpdateCurrentRow();
                    }
                }

                #endregion
            }
        }

        private void repositoryItemDateEdit2_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            e.Handled = true;
        }

        private void dockPanel2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reloads the price list for the focused supplier, passing 0 for radio index 0 and 1
        /// otherwise; results arrive in oClient_GetSupplierPricelistBySupplierCompleted. It does
        /// nothing when SupplierPricelist is null or the supplier's RecId is not above 0.
        /// </summary>
        public void RaidoIndexChanged()
        {
            if (SupplierPricelist != null)
            {
                int locTedarikci = Convert.ToInt32(this.gridView5.GetRowCellValue(this.gridView5.FocusedRowHandle, this.colRecId));
                if (locTedarikci > 0)
                {
                    if (radioGroup1.SelectedIndex == 0)
                        BelteTixMain.rClient.GetSupplierPricelistBySupplierAsync(locTedarikci, (int)0, new Action<List<SupplierPrice>>(oClient_GetSupplierPricelistBySupplierCompleted));
                    else
                    {
                        BelteTixMain.rClient.GetSupplierPricelistBySupplierAsync(locTedarikci, (int)1, new Action<List<SupplierPrice>>(oClient_GetSupplierPricelistBySupplierCompleted));
                        // Only the second option also rebinds serviceBindingSource to
                        // BelteTixMain.ServiceList.
                        this.serviceBindingSource.DataSource = BelteTixMain.ServiceList;
                    }
                }
            }
        }

        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            RaidoIndexChanged();
        }

        /// <summary>
        /// After confirmation, it loads the layout stored under the form name plus "Default" into
        /// layoutControl1, then applies checklayoutRight for "Suppliers" to that layout.
        /// </summary>
        private void barButtonItem8_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Layout Dizaynı Varsayılan Görünüme Güncellensin mi?"),
                BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                BelteTixMain.loadlayout(this.Name + "Default", layoutControl1);
                oTool.checklayoutRight("Suppliers", layoutControl1);
            }
        }

    }
}
