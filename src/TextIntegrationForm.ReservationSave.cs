/*
 * Imports reservation rows parsed from a text file into the reservation service and reports the
 * outcome. ImportReservations picks the selected rows or all rows. For five recr.Type values it
 * first runs a check pass that copies customer data and room counts onto the matching Reservation
 * and validates its rooms; any validation message blocks the whole save pass. The save pass
 * repeats the copying, skips integrated reservations, saves through service, and collects rows
 * with errors or descriptions. It then closes the wait form, exports collected rows to Excel, may
 * report the file name through rClient.UpdateTextName, and shows a message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using BelteTix.Integrations;
using BelteTix.Data;
using BelteTix.Integrations.Contracts;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using BelteTix.Framework;

namespace BelteTix
{
    public partial class TextIntegrationForm : XtraForm
    {
        void ImportReservations()
        {
            // An empty Secilenler means every row is processed; otherwise only rows whose SiraNo
            // is in Secilenler are.
            var tempReservations = RezervasyonList.ToList();
            if (Secilenler.Count > 0)
            {
                tempReservations = RezervasyonList.Where(r => Secilenler.Contains(r.SiraNo)).ToList();
            }
            // The form's own bars are hidden because progress is shown on the splash wait form
            // instead.
            progressBarControl1.Visible = false;
            progressBarControl2.Visible = false;
            // The wait form is opened only if it is not already visible, and its bar maximum is
            // always the full RezervasyonList count, even when only some rows are selected.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
                BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarVisible, true);
                BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarMaximum, RezervasyonList.Count);
            }
            // i is the 1-based progress position; it is reset to 1 before the save pass.
            int i = 1;

            // The same row can be added more than once to either list, once per message that
            // points at it.
            List<TextRezervasyon> errors = new List<TextRezervasyon>();
            List<TextRezervasyon> descriptions = new List<TextRezervasyon>();

            // Set by any validation message in the check pass; when true the save pass is skipped
            // and the warning message is chosen at the end.
            bool mailgonder = false;

            // The check pass runs only for these five Type values; for any other type mailgonder
            // stays false here and the save pass always runs.
            if (recr.Type == 14 || recr.Type == 18 || recr.Type == 37 || recr.Type == 43 || recr.Type == 44)
            {
                BelteTixMain.Splash.SetWaitFormDescription("Kontrol ediliyor");
                foreach (TextRezervasyon item in tempReservations)
                {
                    BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarPosition, i);
                    i++;
                    // A reservation is matched by voucher and by holding a room with the row's
                    // RecId, so rows sharing a voucher resolve to the same Reservation.
                    var Reservation = Reservations.FirstOrDefault(r => r.Voucher == item.VoucherNumber && r.Rooms.Any(s => s.RecId == item.RecId));
                    foreach (TextRezervasyonMusteri it in item.RezervasyonMusteri)
                    {
                        // Customers are matched by Id; row customers with no match are ignored.
                        var Customer = Reservation.Customers.FirstOrDefault(r => r.Id == it.Id);
                        if (Customer != null)
                        {
                            Customer.Title = it.Titler;
                            Customer.BirthDate = it.BirthDate;
                            if (recr.Type == 18 || recr.Type == 44)
                            {
                                // A null OperatorId is treated as 0, and a CountryId of default is
                                // stored when no operator matches.
                                Customer.CountryId = BelteTixMain.operatorList.Where(p => p.RecId == item.OperatorId.GetValueOrDefault()).Select(s => s.CountryId).FirstOrDefault();
                            }
                        }
                    }

                    var Room = Reservation.Rooms.FirstOrDefault(r => r.RecId == item.RecId);
                    // The divisor is 1 unless the reservation has a single room, then it is
                    // RoomNumber with null or 0 read as 1; for example Adult 4 with RoomNumber 2
                    // gives Room.Adult 2, while Adult 3 gives 1 through integer division.
                    short perizincisi = 1;
                    if (Reservation.Rooms.Count == 1)
                    {
                        perizincisi = item.RoomNumber.GetValueOrDefault(1) != 0 ? (short)(item.RoomNumber.GetValueOrDefault(1)) : (short)1;
                    }
                    Room.Adult = (byte)(item.Adult / perizincisi);
                    Room.Child = (byte)(item.Child / perizincisi);
                    Room.Baby = (byte)(item.Baby / perizincisi);

                    if (recr.Type == 18 || recr.Type == 44)
                    {
                        Room.Code1 = recr.Name.Trim();
                    }
                    // Every room of the reservation not yet validated is checked, not only the
                    // matched one; IsValidated keeps later rows of the same voucher from checking
                    // a room again.
                    foreach (var reservdetay in Reservation.Rooms)
                    {
                        if (reservdetay.IsValidated)
                            continue;

                        var mesaj = service.Validate(reservdetay);
                        if (!string.IsNullOrEmpty(mesaj.Description))
                        {
                            // The message is stored on the current row even when it comes from
                            // another room of the same reservation.
                            item.ErrorMessage = mesaj.Description;
                            mailgonder = true;
                        }
                        else
                        {
                            reservdetay.IsValidated = true;
                        }
                    }
                }
            }
            i = 1;
            // The save pass runs only when the check pass found no message or did not run.
            if (!mailgonder)
            {
                foreach (TextRezervasyon item in tempReservations)
                {
                    BelteTixMain.Splash.SetWaitFormDescription(String.Format("Reservasyon : {0}/{1} {2}", i, RezervasyonList.Count, item.VoucherNumber));
                    BelteTixMain.Splash.SendCommand(WaitForm1.WaitFormCommand.SetProgressBarPosition, i);
                    i++;

                    // Matches on both voucher and room RecId, like the check pass, because one
                    // voucher may be split across several rows with different rooms.
                    var Reservation = Reservations.FirstOrDefault(r => r.Voucher == item.VoucherNumber && r.Rooms.Any(s => s.RecId == item.RecId));

                    foreach (TextRezervasyonMusteri it in item.RezervasyonMusteri)
                    {
                        var Customer = Reservation.Customers.FirstOrDefault(r => r.Id == it.Id);
                        if (Customer != null)
                        {
                            Customer.Title = it.Titler;
                            Customer.BirthDate = it.BirthDate;
                        }
                    }

                    // Customer data is copied before this check, so integrated reservations still
                    // get titles and birth dates updated, but they are not saved.
                    if (Reservation.IsIntegreted)
                        continue;

                    var Room = Reservation.Rooms.FirstOrDefault(r => r.RecId == item.RecId);
                    short perizincisi = 1;
                    if (Reservation.Rooms.Count == 1)
                    {
                        perizincisi = item.RoomNumber.GetValueOrDefault(1) != 0 ? (short)(item.RoomNumber.GetValueOrDefault(1)) : (short)1;
                    }
                    Room.Adult = (byte)(item.Adult / perizincisi);
                    Room.Child = (byte)(item.Child / perizincisi);
                    Room.Baby = (byte)(item.Baby / perizincisi);
                    // For Type 13 all room remarks are cleared before saving, and any exception
                    // from that is ignored.
                    if (recr.Type == 13)
                    {
                        try
                        {
                            Reservation.Rooms.ForEach(p => p.ReservationRemark = "");
                        }
                        catch { }

                    }
                    NotificationForWeb sonuc = service.SaveReservation(Reservation);
                    foreach (var mesaj in sonuc.Errors)
                    {
                        // Each error is written as "voucher,description"; when it carries an item,
                        // the row with that item's RecId gets the message, falling back to the
                        // current row.
                        WriteText($"{item.VoucherNumber},{mesaj.Description}");
                        item.ErrorMessage = mesaj.Description;
                        if (mesaj.Item != null)
                        {
                            var itemerr = mesaj.Item as ReservationDetailDto;
                            var itemerrNew = tempReservations.FirstOrDefault(r => r.RecId == itemerr.RecId) ?? item;
                            itemerrNew.ErrorMessage = mesaj.Description;
                            errors.Add(itemerrNew);
                        }
                        else
                        {
                            errors.Add(item);
                        }
                    }

                    // Descriptions set the current row's ErrorMessage only when they carry no
                    // item; otherwise the row found by RecId gets it.
                    foreach (var mesaj in sonuc.Descriptions)
                    {
                        WriteText($"{item.VoucherNumber},{mesaj.Description}");
                        if (mesaj.Item != null)
                        {
                            var itemdes = mesaj.Item as ReservationDetailDto;
                            var itemdesNew = tempReservations.FirstOrDefault(r => r.RecId == itemdes.RecId) ?? item;
                            itemdesNew.ErrorMessage = mesaj.Description;
                            descriptions.Add(itemdesNew);
                        }
                        else
                        {
                            item.ErrorMessage = mesaj.Description;
                            descriptions.Add(item);
                        }
                    }
                }
            }

            // Closed before any message box or export so the wait form does not stay over them.
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }

            // Descriptions are appended to errors so one Excel export shows both kinds of rows.
            if (errors.Count > 0)
            {
                mailgonder = true;
                if (descriptions.Count > 0)
                {
                    errors.AddRange(descriptions);
                }
                // TransferDegistir is called for Types 18 and 44 whenever transferList is not
                // empty, in both the error and the success branch.
                if ((recr.Type == 18 || recr.Type == 44) && transferList.Any())
                {
                    TransferDegistir();
                }
                // For types outside these five, an error result shows no export and no message.
                if (recr.Type == 14 || recr.Type == 18 || recr.Type == 37 || recr.Type == 43 || recr.Type == 44)
                {
                    exporExcelAll(errors, new List<Reservation>());
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "İşlem Tamamlanamadı. Lütfen açılan excel dosyasını kontrol ediniz!", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            else
            {
                if (recr.Type == 14 || recr.Type == 18 || recr.Type == 37 || recr.Type == 43 || recr.Type == 44)
                {
                    if ((recr.Type == 18 || recr.Type == 44) && transferList.Any())
                    {
                        TransferDegistir();
                    }
                    if (descriptions.Count > 0)
                    {
                        // Rows with descriptions are exported even though the import succeeded.
                        exporExcelAll(descriptions, new List<Reservation>());
                    }
                    // Only the part after the last backslash is sent, for example a path ending in
                    // \in\a.txt sends a.txt; this happens only when no validation message was
                    // found.
                    if (!mailgonder)
                    {
                        var filnam = recr.FilePath.Split('\\');
                        var filn = filnam[filnam.Count() - 1];
                        BelteTix.Framework.returnMessage rm = BelteTixMain.rClient.UpdateTextName(filn, false);
                    }
                }
                // mailgonder can only be true here through the check pass, since the error branch
                // is the only other place that sets it.
                if (mailgonder)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Fiyatı bulunamayan rezervasyonlar var. Lütfen listeyi kontrol ediniz!", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "İşlem Tamamlandı", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
    }
}
