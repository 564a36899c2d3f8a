/*
 * Saves a vehicle assignment for a set of tickets, creating one new tour vehicle record for each
 * distinct tour date among eklenecekBiletler once the user confirms and two required editors are
 * filled in. Each record copies the form's oTourVehicle, links that date's tickets, totals their
 * passengers net of cancellations, and merges the Araclar, Soforler and Rehberler selections into
 * comma-separated strings. The tour date id is looked up from the first ticket of the date, and
 * the record goes to rClient.UpdateTourVehicleForTransfer with digerleri and seciliArac. Records
 * are sent one date at a time, and the form closes at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using BelteTix.WebApiClient;
using BelteTix.Data;
using BelteTix.Framework;

using System.Web;
using RestSharp;
using System.Threading;
using DevExpress.Data.Filtering;
using Newtonsoft.Json;
using DevExpress.XtraPrinting;
using Renlator.Library;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils.Menu;
using BelteTix.Integrations;



namespace BelteTix
{
    public partial class AddTourVehicle : DevExpress.XtraEditors.XtraForm
    {
        public void AddProductVehicle()
        {
            string bulunanAracAltTip = memoEdit1.Text;

            // Commits any pending edit in the bound editors before field values are read below.
            tourVehicleBindingSource.EndEdit();


            DialogResult isLeaveDeal = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kaydı onaylıyormusunuz?", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Answering No skips all saving and falls through to Close(); the validation failures
            // below instead return early, leaving the form open.
            if (isLeaveDeal == DialogResult.Yes)
            {

                if (string.IsNullOrEmpty(textEdit2.Text.Trim()))
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Araç Giriniz", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (lookUpEdit5.ItemIndex == -1)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operasyon Tipi Seçiniz", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Distinct tour dates of the tickets to add. A save is sent for each date, so
                // tickets on three dates produce three separate records.
                var dateList = eklenecekBiletler.GroupBy(r => r.TourDate1.TourDate1).Select(r => r.Key).ToList();
                // Despite its name, this flag is false only during the first pass and true from
                // then on.
                bool firstLoop = false;
                foreach (var date in dateList)
                {
                    // A fresh record for each date, filled from oTourVehicle. RecId 0 and
                    // State.NewRecord mark it as new, and the passenger counts start at zero
                    // because they are summed from the tickets below.
                    TourVehicle rTourVehicle = new TourVehicle();

                    rTourVehicle.Code1 = oTourVehicle.Code1;
                    rTourVehicle.Code2 = oTourVehicle.Code2;
                    rTourVehicle.Code3 = oTourVehicle.Code3;
                    rTourVehicle.Color = oTourVehicle.Color;
                    rTourVehicle.Cost = oTourVehicle.Cost;
                    rTourVehicle.CostCurrencyId = oTourVehicle.CostCurrencyId;
                    rTourVehicle.CostType = oTourVehicle.CostType;
                    rTourVehicle.Driver2Id = oTourVehicle.Driver2Id;
                    rTourVehicle.DriverId = oTourVehicle.DriverId;
                    rTourVehicle.Drivers = oTourVehicle.Drivers;
                    rTourVehicle.DutyCode = oTourVehicle.DutyCode;
                    rTourVehicle.GroupCode = oTourVehicle.GroupCode;
                    rTourVehicle.GuideChanged = oTourVehicle.GuideChanged;
                    rTourVehicle.GuideId = oTourVehicle.GuideId;
                    rTourVehicle.Guides = oTourVehicle.Guides;
                    rTourVehicle.InfoGuideId = oTourVehicle.InfoGuideId;
                    rTourVehicle.LocalAmount = oTourVehicle.LocalAmount;
                    rTourVehicle.Lock = oTourVehicle.Lock;
                    rTourVehicle.MeetingPlaceId = oTourVehicle.MeetingPlaceId;
                    rTourVehicle.MeetingTime = oTourVehicle.MeetingTime;
                    rTourVehicle.OperationCode = oTourVehicle.OperationCode;
                    rTourVehicle.Rate = oTourVehicle.Rate;
                    rTourVehicle.RecordDate = oTourVehicle.RecordDate;
                    rTourVehicle.RecordUser = oTourVehicle.RecordUser;
                    rTourVehicle.Remark = oTourVehicle.Remark;
                    rTourVehicle.RouteId = oTourVehicle.RouteId;
                    rTourVehicle.TourGuideId = oTourVehicle.TourGuideId;
                    rTourVehicle.TransferType = oTourVehicle.TransferType;
                    rTourVehicle.TransferVehicle = oTourVehicle.TransferVehicle;
                    rTourVehicle.VehicleId = oTourVehicle.VehicleId;
                    rTourVehicle.VehicleType = oTourVehicle.VehicleType;
                    rTourVehicle.TourVehicleTickets = new List<TourVehicleTicket>();
                    rTourVehicle.State = State.NewRecord;
                    rTourVehicle.RecId = 0;
                    rTourVehicle.Adult = 0;
                    rTourVehicle.Baby = 0;
                    rTourVehicle.Child = 0;


                    // Only the first date keeps the route copied from oTourVehicle; records for
                    // the second and later dates are sent with no route.
                    if (firstLoop) rTourVehicle.RouteId = null;
                    firstLoop = true;


                    // Yeni bir tur tarihine geçmişiz, mecburen turtarihini 
                    //  bilet tarihlerinden bulalım, bilete ait meeting time
                    //  atılmamış olması mümkün.

                    if (rTourVehicle.MeetingTime == DateTime.MinValue)
                    {
                        try
                        {
                            // The meeting time is taken from the current tour date; if reading
                            // it throws, today is used instead.
                            rTourVehicle.MeetingTime = Convert.ToDateTime(date);
                        }
                        catch
                        {
                            rTourVehicle.MeetingTime = DateTime.Today;
                        }
                    }

                    // The string seeded from Guides receives the Rehberler entries and the one
                    // seeded from Drivers receives the Soforler entries, and they are written back
                    // to Guides and Drivers in the same pairing. Null is treated as an empty list.
                    var Sofor = oTourVehicle.Guides ?? "";
                    var Rehber = oTourVehicle.Drivers ?? "";
                    var Arac = oTourVehicle.Vehicles ?? "";

                   

                    // Holds at least one ticket, because every date came from grouping these same
                    // tickets.
                    var ticketList = eklenecekBiletler.Where(r => r.TourDate1.TourDate1 == date).ToList();

                    foreach (var ticket in ticketList)
                    {
                        if (Araclar != null)
                        {
                            // An entry is appended only if the list does not already contain it,
                            // e.g. "A," merged with ["A","B"] gives "A,B,". Repeating this for
                            // every ticket adds nothing new after the first pass.
                            foreach (string arac in Araclar)
                            {
                                if (Arac.Split(',').Contains(arac) == false)
                                {
                                    Arac = Arac + arac + ",";
                                }
                            }
                        }

                        // Same containment rule as for vehicles: an entry already in the
                        // accumulated string is not appended again.
                        if (Soforler != null)
                        {
                            foreach (string surucu in Soforler)
                            {
                                if (Rehber.Split(',').Contains(surucu) == false)
                                {
                                    Rehber = Rehber + surucu + ",";
                                }
                            }
                        }

                        if (Rehberler != null)
                        {
                            foreach (string rehber in Rehberler)
                            {
                                if (Sofor.Split(',').Contains(rehber) == false)
                                {
                                    Sofor = Sofor + rehber + ",";
                                }
                            }
                        }

                        var tourvehicleTicket = new TourVehicleTicket();

                        tourvehicleTicket.State = State.NewRecord;
                        tourvehicleTicket.Transfer = 0;
                        tourvehicleTicket.TicketId = ticket.RecId;
                        // RecId is still 0 here because the record is new, so the link is created
                        // against an unsaved vehicle.
                        tourvehicleTicket.TourVehicle = rTourVehicle.RecId;

                        // These are reassigned on every ticket, but the strings stop changing
                        // after the first ticket, so the result is the same as assigning them
                        // once.
                        rTourVehicle.Guides = Sofor;
                        rTourVehicle.Drivers = Rehber;
                        rTourVehicle.Vehicles = Arac;

                        rTourVehicle.TourVehicleTickets.Add(tourvehicleTicket);


                        // Counts are net of cancellations. For example, a ticket with 3 adults and
                        // 1 cancelled plus a ticket with 2 adults and none cancelled gives Adult =
                        // 4.
                        rTourVehicle.Adult = rTourVehicle.Adult + ticket.Adult - ticket.CancelAdult;

                        rTourVehicle.Baby = rTourVehicle.Baby + ticket.Baby - ticket.CancelBaby;

                        rTourVehicle.Child = rTourVehicle.Child + ticket.Child - ticket.CancelChild;
                    }



                    // The first ticket of the date supplies the tour, sub-region and date used to
                    // look up the server's tour date record.
                    var Swhod = ticketList.FirstOrDefault();
                    Odate = BelteTixMain.rClient.GetTourDateQuick(Swhod.TourDate1.TourId.Value, Swhod.TourDate1.SubRegionId.Value, Convert.ToDateTime(Swhod.TourDate1.TourDate1));
                    // TourDateId is set only when a matching tour date with a nonzero id comes
                    // back; otherwise it is not assigned in this method.
                    if (Odate != null)
                    {
                        if (Odate.RecId != 0)
                        {
                            rTourVehicle.TourDateId = Odate.RecId;
                        }
                    }
                    // Only the id is carried, so the navigation object is cleared before sending.
                    rTourVehicle.TourDate = null;


                    // Clears the charge and shop collections of any attached ticket so they are
                    // not part of the request sent below.
                    foreach (var tvTicket in rTourVehicle.TourVehicleTickets)
                    {
                        if (tvTicket.Ticket != null)
                        {
                            tvTicket.Ticket.TicketCharges = null;
                            tvTicket.Ticket.TicketShops = null;
                        }
                    }

                    // Sent once per date. A failed response only shows its message, and the loop
                    // goes on to the next date, so earlier dates may already be saved.
                    var response = BelteTixMain.rClient.UpdateTourVehicleForTransfer(rTourVehicle, digerleri, seciliArac);

                    if (response.ErrorType != ErrorType.OK)
                    {
                        XtraMessageBox.Show(response.Message);
                    }

                }

            }
            // Reached whether the user confirmed or declined and whether or not any save failed.
            Close();
        }
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Moves focus to textEdit5 before NormalVehicle runs.
            textEdit5.Focus();
            NormalVehicle();
        }
    }
}
