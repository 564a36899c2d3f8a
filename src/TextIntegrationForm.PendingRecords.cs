/*
 * Saves the form's pending reservation imports as temporary records and reloads them, with both
 * methods sharing riList. Saving turns each item into JSON inside a TempReservation with TempType
 * 3 and Status 0. Loading asks the client for that same type and status and fills riList from the
 * stored JSON, so saved items come back on a later load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelteTix.Data;
using System.Resources;
using DevExpress.XtraMap;
using BelteTix.Samo.Data;
using BelteTix.Integrations;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using Newtonsoft.Json;

namespace BelteTix
{
    public partial class TextIntegrationForm : DevExpress.XtraEditors.XtraForm
    {
        private void barButtonItem18_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }

            List<string> errors = new List<string>();
            // A failure on one item is recorded with its voucher number and the loop moves on, so
            // the other items are still sent.
            foreach (ReservationImport ri in riList)
            {
                try
                {
                    TempReservation tr = new TempReservation();
                    // This is set on the import object before serializing, so the stored JSON
                    // carries it too.
                    ri.FullRowText = recr.Name;
                    tr.JData = JsonConvert.SerializeObject(ri);
                    tr.Voucher = ri.VoucherNumber;
                    tr.Operator = ri.OperatorCode;
                    tr.State = State.Inserted;
                    tr.Status = 0;
                    tr.TempType = 3;
                    BelteTixMain.rClient.UpdateTempReservation(tr);
                }
                catch (Exception ex)
                {
                    errors.Add(ri.VoucherNumber + ": " + ex.Message);
                }

            }

            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
            // The completion message shows only when every item saved; otherwise the joined errors
            // are shown and nothing else.
            if (errors.Count > 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(string.Join(Environment.NewLine, errors), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İşlem tamamlandı!", false));
        }

        private void GetTempForAllTours()
        {
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }

            TempReservationRequest req = new TempReservationRequest();
            req.TempType = 3;
            req.Status = 0;
            // RecId 0 is sent with the same TempType and Status that the save path writes, so this
            // fetches those records.
            req.RecId = 0;



            List<TempReservation> trList = BelteTixMain.rClient.GetTempReservations(req);
            foreach (TempReservation tr in trList)
            {

                ReservationImport ri = JsonConvert.DeserializeObject<ReservationImport>(tr.JData);
                // TempId keeps the stored record's id on each import, linking it to its temporary
                // row.
                ri.TempId = tr.RecId;
                // Items are appended without clearing riList, so entries already in the list stay.
                riList.Add(ri);
            }



            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }

        }
    }
}
