/*
 * Looks up voucher numbers through the remote client in batches of up to 500, with duplicates
 * removed, and appends every returned message to the shared RecordedVouchers list. The three
 * lookup helpers differ only in which client call they make, and the operator variants also pass
 * the current record's operator id. The toolbar handler takes voucher numbers from Adalar, or from
 * RezervasyonList when Adalar is empty, and runs the plain lookup. If the lookup fails, it removes
 * the partial results and offers a retry. It then exports the source list to Excel.
 */
namespace BelteTix
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.Linq;
  using DevExpress.XtraBars;
  using DevExpress.XtraEditors;
  using BelteTix.Framework;
  using BelteTix.Data;
  public partial class TextIntegrationForm : XtraForm
  {
    private void getvoucher(List<string> secilenVoucher)
    {
      // Duplicates are dropped and first-occurrence order is kept. Reassigning the parameter
      // leaves the caller's list untouched. For example, 1,201 distinct numbers lead to calls of
      // 500, 500 and 201.
      secilenVoucher = secilenVoucher.GroupBy(c => c).Select(d => d.Key).ToList();
      int sayici = 0;

      List<string> adalarvoucher = new List<string>();
      
      for (int i = 0; i < secilenVoucher.Count(); i++)
      {

        adalarvoucher.Add(secilenVoucher[i]);
        sayici = sayici + 1;
        if (sayici == 500)
        {
          sayici = 0;
          List<returnMessage> aa = BelteTixMain.rClient.GetVoucher(adalarvoucher);
          if (aa.Count > 0) { RecordedVouchers.AddRange(aa); }
          // Clearing the buffer starts the next batch, so later calls do not resend numbers that
          // were already sent.
          adalarvoucher.Clear();
        }
      }
      // Sends the last partial batch. An empty input list makes no client call at all.
      if (adalarvoucher.Count > 0)
      {
        sayici = 0;
        List<returnMessage> aa = BelteTixMain.rClient.GetVoucher(adalarvoucher);
        if (aa.Count > 0) { RecordedVouchers.AddRange(aa); }
        adalarvoucher.Clear();
      }
    }
    private void getVoucherForOperator(List<string> secilenVoucher, Boolean useCode2 = false)
    {
      secilenVoucher = secilenVoucher.GroupBy(c => c).Select(d => d.Key).ToList();
      int sayici = 0;
      List<string> adalarvoucher = new List<string>();

      for (int i = 0; i < secilenVoucher.Count(); i++)
      {
        adalarvoucher.Add(secilenVoucher[i]);
        sayici = sayici + 1;
        if (sayici == 500)
        {
          sayici = 0;
          // A null OperatorRecId is sent as 0 through GetValueOrDefault, and useCode2 is passed on
          // unchanged.
          List<returnMessage> aa = BelteTixMain.rClient.GetVoucherForOperator(adalarvoucher, this.recr.OperatorRecId.GetValueOrDefault(), useCode2);
          if (aa.Count > 0) { RecordedVouchers.AddRange(aa); }
          adalarvoucher.Clear();
        }
      }
      if (adalarvoucher.Count > 0)
      {
        sayici = 0;
        List<returnMessage> aa = BelteTixMain.rClient.GetVoucherForOperator(adalarvoucher, this.recr.OperatorRecId.GetValueOrDefault(), useCode2);
        if (aa.Count > 0) { RecordedVouchers.AddRange(aa); }
        adalarvoucher.Clear();
      }
    }

    private void getVoucherRemarkForOperator(List<string> secilenVoucher)
    {
      secilenVoucher = secilenVoucher.GroupBy(c => c).Select(d => d.Key).ToList();
      int sayici = 0;
      List<string> adalarvoucher = new List<string>();

      for (int i = 0; i < secilenVoucher.Count(); i++)
      {
        adalarvoucher.Add(secilenVoucher[i]);
        sayici = sayici + 1;
        if (sayici == 500)
        {
          sayici = 0;
          // Uses the same batching, but these remark results also go into RecordedVouchers, where
          // they mix with any voucher results already stored there.
          List<returnMessage> aa = BelteTixMain.rClient.GetVoucherRemarkForOperator(adalarvoucher, this.recr.OperatorRecId.GetValueOrDefault());
          if (aa.Count > 0) { RecordedVouchers.AddRange(aa); }
          adalarvoucher.Clear();
        }
      }
      if (adalarvoucher.Count > 0)
      {
        sayici = 0;
        List<returnMessage> aa = BelteTixMain.rClient.GetVoucherRemarkForOperator(adalarvoucher, this.recr.OperatorRecId.GetValueOrDefault());
        if (aa.Count > 0) { RecordedVouchers.AddRange(aa); }
        adalarvoucher.Clear();
      }
    }

    private void barButtonItem11_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (Adalar.Count > 0)
      {
        List<string> adalarvoucher = Adalar.Select(c => c.VoucherNumber).ToList();
        // Records where this run's results will start, so that a failed attempt can be removed
        // before the next try.
        int kayitSayisi = RecordedVouchers.Count;
        // Repeats the whole lookup while getvoucher throws and the user chooses to retry; break is
        // reached only on success, and each failure is logged before the next attempt.
        while ((true))
        {
          try
          {
            getvoucher(adalarvoucher);
          }
          catch (Exception er)
          {
            // Removes whatever earlier batches appended during the failed attempt, since a retry
            // would otherwise add those messages twice.
            RecordedVouchers.RemoveRange(kayitSayisi, RecordedVouchers.Count - kayitSayisi);
            try
            {
              StackTrace stackTrace = new StackTrace(er, true);
              AddError("RecordedVouchers,GetVoucher()", stackTrace.ToString());
            }
            catch { }
            // Any answer other than Retry, including closing the dialog, leaves the handler
            // without exporting.
            if (XtraMessageBox.Show(er.Message, "GetVoucher", System.Windows.Forms.MessageBoxButtons.RetryCancel, System.Windows.Forms.MessageBoxIcon.Error) != System.Windows.Forms.DialogResult.Retry) { return; }
            continue;
          }
          break;
        }

        // Each Adalar row whose voucher number appears among the returned Message values gets its
        // ErrorMessage set before the export. Messages left in RecordedVouchers from earlier runs
        // also count as matches.
        List<string> RecordedVoucherstictli = RecordedVouchers.Select(p => p.Message).ToList();
        List<TextRezervasyon> otomasyonkekisi = Adalar.Where(p => RecordedVoucherstictli.Contains(p.VoucherNumber)).ToList();
        otomasyonkekisi.ForEach(p => p.ErrorMessage = "MEVCUT KAYITLAR");
        // The second argument is an empty reservation list, so only the Adalar rows are passed for
        // export.
        exporExcelAll(Adalar, new List<Reservation>());


      }
      else
      {
        if (RezervasyonList.Count > 0)
        {

          List<string> adalarvoucher = RezervasyonList.Select(c => c.VoucherNumber).ToList();
          int kayitSayisi = RecordedVouchers.Count;
          while ((true))
          {
            try
            {
              getvoucher(adalarvoucher);
            }
            catch (Exception er)
            {
              RecordedVouchers.RemoveRange(kayitSayisi, RecordedVouchers.Count - kayitSayisi);
              try
              {
                StackTrace stackTrace = new StackTrace(er, true);
                AddError("RecordedVouchers,GetVoucher()", stackTrace.ToString());
              }
              catch { }
              if (XtraMessageBox.Show(er.Message, "GetVoucher", System.Windows.Forms.MessageBoxButtons.RetryCancel, System.Windows.Forms.MessageBoxIcon.Error) != System.Windows.Forms.DialogResult.Retry) { return; }
              continue;
            }
            break;
          }
          // Unlike the Adalar branch, these rows are exported without any matched rows being
          // marked.
          exporExcelAll(RezervasyonList, new List<Reservation>());
        }
      }
    }
  }
}
