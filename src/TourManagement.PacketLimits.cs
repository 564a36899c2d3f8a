/*
 * Handles the packet-limit grid and the bulk tour-date limit tools of the tour management form.
 * When focus leaves a packet-limit row, that row is checked for a duplicate packet/date pair and,
 * if its State shows a change, it is sent to the service through UpdateTourDatePacketLimit and
 * reloaded into opacketlimitlist. ValidateRow and HataKontrolTC apply the same duplicate rule, and
 * Escape puts back the serialized copy kept in orjinalpacketlimit when focus arrived. A popup
 * panel writes typed Limit/Limit2 values to the selected date limits after checking them against
 * sold tickets, and a wizard button replaces future date limits with new zero limits. The handlers
 * share Editedpacketlimit, islem, orjinalpacketlimit and opacketlimitlist.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using BelteTix.Data;
using BelteTix.Framework;
using Sedna.Library;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
  public partial class TourManagement : DevExpress.XtraEditors.XtraForm
  {
    private void bandedGridView2_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
    {
      if (bandedGridView2.RowCount >= 0)
      {
        // The new-item row has no list object at its handle, so the pending record is taken from
        // newrowpacketlimit and handled as an insert.
        if (bandedGridView2.IsNewItemRow(e.PrevFocusedRowHandle))
        {
          Editedpacketlimit = newrowpacketlimit;
          islem = islemTipi.Yeni;
        }
        else
        {
          Editedpacketlimit = bandedGridView2.GetRow(e.PrevFocusedRowHandle) as TourDatePacketLimit;
          if (Editedpacketlimit != null)
          {
            // A RecId of 0 means the record was never saved, so it is inserted rather than
            // updated.
            if (Editedpacketlimit.RecId == 0)
            {
              islem = islemTipi.Yeni;
            }
            else
            {
              islem = islemTipi.Duzeltme;
            }
          }
        }
        if ((bandedGridView2.GetRow(e.FocusedRowHandle) as TourDatePacketLimit) != null)
        {
          // The row gaining focus is copied before the previous row is saved, so Escape can later
          // restore this copy.
          orjinalpacketlimit = BelteTixMain.DataContractSerialization(bandedGridView2.GetRow(e.FocusedRowHandle) as TourDatePacketLimit);
          if ((orjinalpacketlimit.RecId == 0) && Editedpacketlimit == null)
          {
            islem = islemTipi.Yeni;
          }
        }
        if (Editedpacketlimit != null)
        {
          // Only a changed row that passes HataKontrolTC with an empty message is sent to the
          // service.
          if (Editedpacketlimit.State.CompareTo(State.Unchanged) != 0)
          {
            if (HataKontrolTC(Editedpacketlimit).Trim().Length == 0)
            {
              if (islem == islemTipi.Duzeltme)
              {
                if (Editedpacketlimit != null)
                {
                  returnMessage oReturn = BelteTixMain.rClient.UpdateTourDatePacketLimit(Editedpacketlimit);
                  // On failure the method returns without resetting State, so the row is sent
                  // again at the next focus change.
                  if (oReturn.ErrorType != er.NoError)
                  {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, oReturn.Message, false), BelteTixMain.kelimeKontrol(base.Name, "Dikkat", false),
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                      BelteTixMain.Splash.CloseWaitForm();
                    }
                    return;
                  }
                  else
                  {
                    // The saved record is reloaded and replaces the list entry with the same
                    // RecId; if none matches (index -1) the list is left as it is.
                    TourDatePacketLimit oUpdatedpacketlimit = BelteTixMain.rClient.GetPacketLimit(Editedpacketlimit.RecId);
                    int indx = opacketlimitlist.FindIndex(p => p.RecId == Editedpacketlimit.RecId);
                    if (indx >= 0)
                    {
                      opacketlimitlist[indx] = oUpdatedpacketlimit;
                    }
                    Editedpacketlimit.State = State.Unchanged;
                    gridControl6.RefreshDataSource();
                  }
                }
              }
              else
              {
                // Insert path: the service returns the new key in oReturn.RecId, which is used to
                // reload the stored record.
                returnMessage oReturn = BelteTixMain.rClient.UpdateTourDatePacketLimit(Editedpacketlimit);
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                  BelteTixMain.Splash.CloseWaitForm();
                }
                if (oReturn.ErrorType != er.NoError)
                {
                  MessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, oReturn.Message, false), BelteTixMain.kelimeKontrol(base.Name, "Dikkat", false),
                                  MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                  TourDatePacketLimit oUpdatedpacketlimit = BelteTixMain.rClient.GetPacketLimit(oReturn.RecId);
                  // The new row is expected to be the last entry of opacketlimitlist, and the
                  // reloaded record replaces it there.
                  opacketlimitlist[opacketlimitlist.Count - 1] = oUpdatedpacketlimit;
                  gridControl6.RefreshDataSource();
                }
                // State is reset whether the insert succeeded or not, so a failed insert is not
                // sent again on the next focus change.
                Editedpacketlimit.State = State.Unchanged;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Returns an empty string when no other entry of opacketlimitlist shares this TourPacketId and
    /// TourDate, else a message that is also shown on the date column. Convert.ToInt32 of the bool
    /// gives 1 for true, so the test only means the RecId differs. Example: editing RecId 5 with
    /// packet 3 on a date where RecId 8 also has packet 3 gives the message; two unsaved rows both
    /// with RecId 0 are not flagged.
    /// </summary>
    private string HataKontrolTC(TourDatePacketLimit oTCP)
    {
      string HataMesaji = "";
      gridView2.ClearColumnErrors();
      int LiTourPacketId = Convert.ToInt32(oTCP.TourPacketId);
      int liRecId = Convert.ToInt32(oTCP.RecId);
      DateTime oPacketDate = Convert.ToDateTime(oTCP.TourDate);
      if (opacketlimitlist.Where(p => p.TourPacketId == LiTourPacketId && p.TourDate == oPacketDate && Convert.ToInt32(p.RecId!=liRecId)>0).Count() > 0)
      {
        HataMesaji += "Aynı tarih ve paket ait limit tanımı mevcut...\r\n";
        bandedGridView2.SetColumnError(colTourDatePacket, HataMesaji);
      }

      return HataMesaji;
    }

    /// <summary>
    /// Escape on a row with column errors clears them, puts orjinalpacketlimit back into the list
    /// at the focused row's RecId, and commits the row so the grid shows the restored values.
    /// </summary>
    private void bandedGridView2_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
      {
        if (!gridView2.IsNewItemRow(gridView2.FocusedRowHandle))
        {
          GridView currentView = sender as GridView;
          if (currentView.HasColumnErrors)
          {
            currentView.ClearColumnErrors();
            TourDatePacketLimit hataliPrice = currentView.GetFocusedRow() as TourDatePacketLimit;
            // A null focused row gives index -1, so nothing is replaced.
            int indx = hataliPrice == null ? -1 : opacketlimitlist.FindIndex(p => p.RecId == hataliPrice.RecId);
            if (indx >= 0)
            {
              opacketlimitlist[indx] = orjinalpacketlimit;
            }
            currentView.UpdateCurrentRow();
          }
        }
      }
    }

    /// <summary>
    /// NoAction stops the grid from showing its own error handling, and the translated message is
    /// shown here instead.
    /// </summary>
    private void bandedGridView2_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
    {
      e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
      XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, e.ErrorText, false), BelteTixMain.kelimeKontrol(base.Name, "Kayıt Hata", false), MessageBoxButtons.OK, MessageBoxIcon.Hand);
    }

    /// <summary>
    /// Same duplicate rule as HataKontrolTC, but the values are read from the grid cells of the row
    /// being validated. Setting Valid to false keeps the user on the row and leads to
    /// InvalidRowException.
    /// </summary>
    private void bandedGridView2_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
      int LiTourPacketId = Convert.ToInt32(bandedGridView2.GetRowCellValue(e.RowHandle, colTourPacketId));
      int liRecId = Convert.ToInt32(bandedGridView2.GetRowCellValue(e.RowHandle, colPacketLimitRecId));
      DateTime oPacketDate = Convert.ToDateTime(bandedGridView2.GetRowCellValue(e.RowHandle, colTourDatePacket));

      if (opacketlimitlist.Where(p => p.TourPacketId == LiTourPacketId && p.TourDate == oPacketDate && Convert.ToInt32(p.RecId!=liRecId)>0).Count() > 0)
      {
        e.ErrorText += "Aynı tarih ve paket ait limit tanımı mevcut...\r\n";
        bandedGridView2.SetColumnError(colTourDatePacket, e.ErrorText);
        e.Valid = false;
      }

    }

    /// <summary>
    /// After confirmation the focused packet limit is marked Deleted and sent through the same
    /// update call; on success it is removed from the local list by RecId.
    /// </summary>
    private void simpleButton7_Click(object sender, EventArgs e)
    {
      TourDatePacketLimit oType = bandedGridView2.GetFocusedRow() as TourDatePacketLimit;
      if (oType != null)
      {
        if (MessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "İptali Onaylıyormusunuz?", false), BelteTixMain.kelimeKontrol(base.Name, "Dikkat", false),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
        { 
          oType.State = State.Deleted;
          islem = islemTipi.Iptal;
          returnMessage oReturn = BelteTixMain.rClient.UpdateTourDatePacketLimit(oType);
          if (oReturn.ErrorType != er.NoError)
          {
            MessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, oReturn.Message, false), BelteTixMain.kelimeKontrol(base.Name, "Dikkat", false),
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
              BelteTixMain.Splash.CloseWaitForm();
            }
            return;
          }
          else
          {
            TourDatePacketLimit oUpdatedpacketlimit = BelteTixMain.rClient.GetPacketLimit(oType.RecId);
            int indx = opacketlimitlist.FindIndex(p => p.RecId == oType.RecId);
            if (indx >= 0)
            {
              opacketlimitlist.RemoveAt(indx);
            }
            gridControl6.RefreshDataSource();
          }
        }
      }
    }

    /// <summary>
    /// Opens TourDateLocListGroup for the focused tour date, owned by this form, passing its RecId,
    /// SubRegionId and the object itself.
    /// </summary>
    private void simpleButton8_Click(object sender, EventArgs e)
    {
      TourDate oDate = gridView3.GetFocusedRow() as TourDate;
      if (oDate != null)
      {
        gridControl1.RefreshDataSource();
        TourDateLocListGroup oDL = new TourDateLocListGroup();
        oDL.Owner = this;
        oDL.AcanForm = this;
        oDL.Show(oDate.RecId, oDate.SubRegionId, oDate);
      }
    }

    /// <summary>
    /// A right click that lands on a row opens popupMenu1 at the screen cursor position, not at the
    /// event's client coordinates.
    /// </summary>
    private void bandedGridView1_MouseDown(object sender, MouseEventArgs e)
    {
      BandedGridView view = sender as BandedGridView;
      if (view == null) return;
      GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
      if (e.Button == MouseButtons.Right && hitInfo.InRow)
      {
        popupMenu1.ShowPopup(Control.MousePosition);
      }
    }

    /// <summary>
    /// Empties both limit boxes and shows the bulk-limit panel above the other controls.
    /// </summary>
    private void barButtonItem1_ItemClick_1(object sender, ItemClickEventArgs e)
    {
      lmt1.Text = string.Empty;
      lmt2.Text = string.Empty;
      panelControl1.Visible = true;
      panelControl1.BringToFront();
    }

    /// <summary>
    /// Works in two passes over the selected rows: the first checks every row before any value is
    /// changed, the second writes and saves. At least one of the two boxes must hold text.
    /// </summary>
    private void simpleButton10_Click(object sender, EventArgs e)
    {
      if (string.IsNullOrEmpty(lmt1.Text) && string.IsNullOrEmpty(lmt2.Text))
      {
        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Limit girmediniz!", false));
        return;
      }

      foreach (var item in bandedGridView1.GetSelectedRows())
      {
        TourDateLimit oDLimit = bandedGridView1.GetRow(item) as TourDateLimit;
        if (oDLimit != null)
        {
          if (oDLimit.State != State.Added)
          {
            oDLimit.State = State.Modified;
            if (oDLimit.State == State.Modified)
            {
              TourDate oTourDate = gridView3.GetFocusedRow() as TourDate;
              if (oTourDate != null)
              {
                // Sold seats are bookings minus cancellations of the focused tour date. Example:
                // 10 adults, 4 children, 1 baby and 2 cancellations give 13, so a new limit of 12
                // is rejected. If any count is null the sum is null and the comparison is false,
                // so nothing is rejected.
                int? old = ((oTourDate.Adult + oTourDate.Baby + oTourDate.Child) - (oTourDate.CancelAdult + oTourDate.CancelBaby + oTourDate.CancelChild));
                // With lmt1 empty the row's current Limit is compared instead.
                int? newval = string.IsNullOrEmpty(lmt1.Text) ? oDLimit.Limit : Convert.ToInt32(lmt1.Text);
                if (newval < old)
                {
                  XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Tur limiti Satılan biletlerden Az olamaz.Tur Tarihi=", false) + Convert.ToDateTime(oTourDate.TourDate1).ToString("dd.MM.yyyy"), BelteTixMain.kelimeKontrol(base.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                  return;
                }
              }
            }
          }
        }
      }

      // Rows in the Added state are skipped; an empty box leaves its field unchanged, and text
      // that is not a number makes Convert.ToInt32 throw.
      foreach (var item in bandedGridView1.GetSelectedRows())
      {
        TourDateLimit oDLimit = bandedGridView1.GetRow(item) as TourDateLimit;
        if (oDLimit != null)
        {
          if (oDLimit.State != State.Added)
          {
            oDLimit.State = State.Modified;
            if (!string.IsNullOrEmpty(lmt1.Text))
            {
              oDLimit.Limit = Convert.ToInt32(lmt1.Text);
            }
            if (!string.IsNullOrEmpty(lmt2.Text))
            {
              oDLimit.Limit2 = Convert.ToInt32(lmt2.Text);
            }

            if (oDLimit != null)
            {
              if (oDLimit.State == State.Modified)
              {
                // The update runs asynchronously and State is reset at once without waiting; the
                // reply goes to oClient_UpdateTourDateLimitCompleted.
                BelteTixMain.rClient.UpdateTourDateLimitAsync(oDLimit, delegate (returnMessage ret) { oClient_UpdateTourDateLimitCompleted(ret); });
                oDLimit.State = State.Unchanged;
              }
            }
          }
        }
      }
      gridControl2.RefreshDataSource();
      panelControl1.Visible = false;
    }

    private void simpleButton9_Click(object sender, EventArgs e)
    {
      // Closes the panel without applying anything.
      panelControl1.Visible = false;
    }

    private void checkEdit10_CheckedChanged(object sender, EventArgs e)
    {
      // Makes the focused tour the current oTour and reloads its data through DataYenile.
      Tour oFocusedTour = gridView5.GetFocusedRow() as Tour;
      if (oFocusedTour != null)
      {
        oTour = oFocusedTour;
        DataYenile(oFocusedTour.RecId);
      }
    }

    private void simpleButton11_Click(object sender, EventArgs e)
    {
      lmt1.Text = string.Empty;
      lmt2.Text = string.Empty;
      panelControl1.Visible = true;
      panelControl1.BringToFront();
    }

    /// <summary>
    /// After confirmation, rebuilds the focused tour's limits from today on: oLimit entries from
    /// today are marked Deleted and one new zero limit is built per oDate entry from today, ordered
    /// by SubRegionId then date. Inserts are sent first, and the deletions only after they succeed.
    /// </summary>
    private void simpleButton12_Click(object sender, EventArgs e)
    {
      DialogResult result = XtraMessageBox.Show("Bu turdaki limitler silinecek bölgelere göre yenileri oluşturulacaktır.Devam edilsin mi?", "Dikkat", MessageBoxButtons.YesNo);
      if (result == DialogResult.No)
        return;

      Tour oLimitTour = gridView5.GetFocusedRow() as Tour;
      if (oLimitTour != null)
      {
        if (!BelteTixMain.Splash.IsSplashFormVisible)
        {
          BelteTixMain.Splash.ShowWaitForm();
        }

        var deletelist = oLimit.Where(p => p.TourDate >= DateTime.Today).ToList();
        var availabletours = oDate.Where(p => p.TourDate1 >= DateTime.Today).ToList().OrderBy(x => x.SubRegionId).ThenBy(z => z.TourDate1).ToList();

        deletelist.ForEach(s => s.State = State.Deleted);
        List<TourDateLimit> lstInserted = new List<TourDateLimit>();
        // Temporary keys count up from int.MinValue, so each new row gets a distinct negative
        // RecId; three dates get int.MinValue, int.MinValue + 1 and int.MinValue + 2.
        int i = int.MinValue;
        foreach (var d in availabletours)
        {
          TourDateLimit dtl = new TourDateLimit();
          dtl.TourDate = d.TourDate1;
          dtl.TourId = d.TourId;
          dtl.RecId = i;
          i++;
          dtl.State = State.Added;
          dtl.SubRegionId = d.SubRegionId;
          dtl.Limit = 0;
          lstInserted.Add(dtl);
        }
        // With no future tour dates nothing is sent, so the old limits stay stored even though
        // they were marked Deleted locally.
        if (lstInserted.Any())
        {
          returnMessage omessage = BelteTixMain.rClient.UpdateTourDateLimitForWizard(lstInserted);
          if (omessage.ErrorType == er.NoError)
          {
            returnMessage omessagedelete = BelteTixMain.rClient.UpdateTourDateLimitForWizard(deletelist);
            if (omessagedelete.ErrorType != er.NoError)
            {
              if (BelteTixMain.Splash.IsSplashFormVisible)
              {
                BelteTixMain.Splash.CloseWaitForm();
              }

              XtraMessageBox.Show(omessagedelete.Message);
            }
            else
            {
              if (BelteTixMain.Splash.IsSplashFormVisible)
              {
                BelteTixMain.Splash.CloseWaitForm();
              }

              XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "İşlem tamamlandı", false));

              // Reloads the tour so the grids show the limits as now stored.
              DataYenile(oLimitTour.RecId);
            }
          }
          else
          {
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
              BelteTixMain.Splash.CloseWaitForm();
            }

            XtraMessageBox.Show(omessage.Message);
          }
        }
        else
        {
          if (BelteTixMain.Splash.IsSplashFormVisible)
          {
            BelteTixMain.Splash.CloseWaitForm();
          }
        }
      }
    }

    private void barButtonItem2_ItemClick_1(object sender, ItemClickEventArgs e)
    {
      // Restores the default arrangement of layoutControl1 for this form's name.
      BelteTixMain.resetLayout(layoutControl1, base.Name);
    }

    protected override void Dispose(bool disposing)
    {
      // Releases the designer's component container before the base form disposes itself.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
