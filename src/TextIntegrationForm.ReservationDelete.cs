/*
 * These partial-form members load reservations from the remote client into the form's
 * cashReservation cache and delete reservations through the same client. GetAllRezervations
 * appends reservations fetched in batches and attaches customer records looked up by id.
 * GetAllRezervationsX fetches a set of ids and, if the cache already holds that voucher, replaces
 * those cache entries. DeleteReservation sends delete updates, records lock or match hits in
 * KilitLiRez, exports failures to an xls document and drops deleted ids from the cache. All three
 * drive progressBarControl1 as they run.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Data;
using BelteTix.Framework;
using Sedna.Library;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class TextIntegrationForm : XtraForm
    {
        #region [Local Methods]

        /// <summary>
        /// Processes each reservation in order, advancing the progress bar once per item, and never
        /// stops the batch on a single failure: errors are collected and reported at the end.
        /// </summary>
        private void DeleteReservation(List<Reservation> oRez)
        {
            // Collects one message per failed reservation; the xls export at the end runs only
            // when this list is not empty.
            List<returnMessage> LocalReturnMessage = new List<returnMessage>();

            progressBarControl1.Visible = true;
            progressBarControl1.Properties.Maximum = oRez.Count;
            progressBarControl1.EditValue = 0;
            progressBarControl1.Properties.Minimum = 0;

            // RecIds whose update returned ErrorTypeEnum.NA; only these are removed from
            // cashReservation.
            List<int> Silinecekler = new List<int>();

            for (int i = 0; i < oRez.Count; i++)
            {
                progressBarControl1.PerformStep();
                progressBarControl1.Update();
                progressBarControl1.Refresh();

                // x records a lock and z a match on any detail; once either is true its server
                // check is no longer called for the remaining details.
                bool x = false, z = false;
                try
                {
                    // A detail that is both locked and matched adds its RecId to KilitLiRez twice,
                    // once for each check.
                    for (int j = 0; j < oRez[i].ReservationDetails.Count; j++)
                    {
                        if (!x)
                        {
                            x = BelteTixMain.rClient.IsReservationLock(oRez[i].ReservationDetails[j].RecId);
                            if (x)
                            {
                                KilitLiRez.Add(oRez[i].ReservationDetails[j].RecId);

                            }
                        }

                        if (!z)
                        {
                            z = BelteTixMain.rClient.IsMatch(oRez[i].ReservationDetails[j].RecId);
                            if (z)
                            {
                                KilitLiRez.Add(oRez[i].ReservationDetails[j].RecId);

                            }
                        }
                    }

                    // The state is set before the retry loop, so a locked or matched reservation
                    // is still marked deleted in memory although no update is sent.
                    oRez[i].State = State.deleted;
                    returnMessage controlMessage = new returnMessage { ErrorType = ErrorTypeEnum.NA, Message = "", RecId = 0 };
                    // Up to three update attempts. Example: NA on the second attempt adds the
                    // RecId and stops; three non-NA results leave the last message for the check
                    // below. If x or z is set, nothing is sent and controlMessage keeps its NA
                    // default, so no error is recorded.
                    for (int deneme = 0; deneme < 3; deneme++)
                    {
                        if (x || z)
                        {
                            break;
                        }
                        controlMessage = BelteTixMain.rClient.UpdateReservation(oRez[i]);

                        if (controlMessage.ErrorType == ErrorTypeEnum.NA)
                        {
                            Silinecekler.Add(oRez[i].RecId);
                            break;
                        }
                    }



                    // Only the last attempt's message reaches the report, prefixed with the
                    // voucher.
                    if (controlMessage.ErrorType != ErrorTypeEnum.NA)
                    {
                        returnMessage oRetMes = new returnMessage { ErrorType = ErrorTypeEnum.Bilinmiyor, Message = string.Format("Voucher:{0}\r\nHata:{1}", oRez[i].Voucher, controlMessage.Message), RecId = oRez[i].RecId };
                        LocalReturnMessage.Add(oRetMes);
                        AddError(oRetMes.Message, oRez[i].Voucher);
                    }

                }
                catch (Exception ex)
                {
                    // An exception from the lock, match or update calls is reported in the same
                    // format as a failed update, and the loop moves on to the next reservation.
                    returnMessage oRetMes = new returnMessage { ErrorType = ErrorTypeEnum.Bilinmiyor, Message = string.Format("Voucher:{0}\r\nHata:{1}", oRez[i].Voucher, ex.Message), RecId = oRez[i].RecId };
                    LocalReturnMessage.Add(oRetMes);
                    AddError(oRetMes.Message, oRez[i].Voucher);
                }

            }

            // Maximum set to 0 leaves the bar empty after the run.
            progressBarControl1.Properties.Maximum = 0;
            progressBarControl1.EditValue = 0;
            progressBarControl1.Properties.Minimum = 0;

            // Silinecekler is applied to cashReservation whether or not any delete failed.
            if (LocalReturnMessage.Count > 0)
            {
                ExportExcelTool.ExportDocument(this, LocalReturnMessage, "xls");
            }
            // Artık işlem bitenleri erText2.Listesinden çıkartalım.
            cashReservation = cashReservation.Where(p => !Silinecekler.Contains(p.RecId)).ToList();
        }

        /// <summary>
        /// Appends to cashReservation without clearing it, so repeated calls with the same ids add
        /// duplicate entries.
        /// </summary>
        private void GetAllRezervations(List<int> rezId)
        {
            // Key counts ids since the last request. Example: 250 ids give two requests of 100
            // inside the loop and one of 50 after it.
            int Key = 0;
            List<int> nrezId = new List<int>();
            progressBarControl1.Properties.Maximum = rezId.Count;
            progressBarControl1.Properties.Minimum = 0;
            progressBarControl1.EditValue = 0;
            progressBarControl1.Properties.Step = 1;
            for (int i = 0; i < rezId.Count; i++)
            {
                progressBarControl1.Refresh();
                progressBarControl1.PerformStep();
                progressBarControl1.Update();
                nrezId.Add(rezId[i]);
                Key++;
                if (Key == 100)
                {
                    Key = 0;
                    var nr = BelteTixMain.rClient.GetReservationForText(nrezId);
                    cashReservation.AddRange(nr);
                    nrezId.Clear();
                }
                // Clears Code3 on every cached reservation after each id, including entries
                // already in the cache before this call.
                cashReservation.ForEach(c => c.Code3 = "");
            }
            // Sends the last partial batch, fewer than 100 ids, which the loop leaves unsent.
            if (nrezId.Count > 0)
            {
                Key = 0;
                var nr = BelteTixMain.rClient.GetReservationForText(nrezId);
                cashReservation.AddRange(nr);
                nrezId.Clear();
                cashReservation.ForEach(c => c.Code3 = "");
            }

            if (cashReservation != null)
            {
                if (cashReservation.Count > 0)
                {


                    // A reservation customer whose CustomerId is null makes .Value throw
                    // InvalidOperationException.
                    var CustomersId = new List<int>();
                    foreach (var item in cashReservation)
                    {
                        CustomersId.AddRange(item.ReservationCustomers.Select(p => p.CustomerId.Value).ToList());
                    }

                    // Customers are fetched in one call for the whole cache and kept in the
                    // ReservationCustomers field, which later lookups reuse.
                    ReservationCustomers = BelteTixMain.rClient.GetReservationCustomerForText(CustomersId);

                    progressBarControl1.Properties.Maximum = cashReservation.Count;
                    progressBarControl1.Properties.Minimum = 0;
                    progressBarControl1.EditValue = 0;
                    progressBarControl1.Properties.Step = 1;
                    foreach (var item in cashReservation)
                    {
                        progressBarControl1.Refresh();
                        progressBarControl1.PerformStep();
                        progressBarControl1.Update();

                        foreach (var rezCust in item.ReservationCustomers)
                        {
                            rezCust.Customer = new Customer();
                            // FirstOrDefault leaves Customer null when no fetched record has that
                            // RecId.
                            rezCust.Customer = ReservationCustomers.FirstOrDefault(p => p.RecId == rezCust.CustomerId);
                        }

                        foreach (var det in item.ReservationDetails)
                        {
                            foreach (var detCust in det.ReservationDetailCustomers)
                            {
                                detCust.Customer = new Customer();
                                detCust.Customer = ReservationCustomers.FirstOrDefault(p => p.RecId == detCust.CustomerId);
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Returns the fetched reservations with customers attached; the cache is updated only when
        /// it already holds the first result's voucher.
        /// </summary>
        private List<Reservation> GetAllRezervationsX(List<int> rezId)
        {
            List<int> nrezId = new List<int>();

            List<Reservation> Result = new List<Reservation>();
            // Each pass adds one id and refetches the whole list so far, so Result holds the fetch
            // for all ids after the last pass; an empty rezId returns an empty list.
            for (int i = 0; i < rezId.Count; i++)
            {
                progressBarControl1.Refresh();
                progressBarControl1.PerformStep();
                progressBarControl1.Update();
                nrezId.Add(rezId[i]);

                Result = BelteTixMain.rClient.GetReservationForText(nrezId);
            }

            // Customer linking mirrors GetAllRezervations, but the looked-up records stay in a
            // local variable and the form field is left unchanged.
            if (Result.Count > 0)
            {
                var CustomersId = new List<int>();
                foreach (var item in Result)
                {
                    CustomersId.AddRange(item.ReservationCustomers.Select(p => p.CustomerId.Value).ToList());
                }

                var ReservationCustomers = BelteTixMain.rClient.GetReservationCustomerForText(CustomersId);

                foreach (var item in Result)
                {
                    foreach (var rezCust in item.ReservationCustomers)
                    {
                        rezCust.Customer = new Customer();
                        rezCust.Customer = ReservationCustomers.FirstOrDefault(p => p.RecId == rezCust.CustomerId);
                    }
                    foreach (var det in item.ReservationDetails)
                    {
                        foreach (var detCust in det.ReservationDetailCustomers)
                        {
                            detCust.Customer = new Customer();
                            detCust.Customer = ReservationCustomers.FirstOrDefault(p => p.RecId == detCust.CustomerId);
                        }
                    }
                }

                // The voucher comparison uses only Result[0], so all results are treated as
                // belonging to that one voucher.
                if (cashReservation.Any(c => c.Voucher == Result[0].Voucher))
                {
                    // Removes every cached entry with that voucher before the new ones are added.
                    while (cashReservation.Any(c => c.Voucher == Result[0].Voucher))
                    {
                        int key = cashReservation.FindIndex(c => c.Voucher == Result[0].Voucher);
                        if (key > -1)
                        {
                            cashReservation.RemoveAt(key);
                        }
                    }
                    // When the cache has no entry with that voucher, Result is returned without
                    // being added to it.
                    cashReservation.AddRange(Result);
                }
            }

            // Callers get the same Reservation instances that were placed in the cache, when
            // caching happened.
            return Result;
        }


        #endregion
    }
}
