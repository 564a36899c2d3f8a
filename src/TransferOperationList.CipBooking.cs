/*
 * Backs part of the transfer operations form, with handlers for the customer grid (gridView3), the
 * transfer grid (gridView2) and several bar buttons. The main path books CIP airport services: it
 * turns the selected customers into bookings grouped by flight, service and voucher, previews
 * them, posts each one to a REST API, records success on the server through BelteTixMain.rClient,
 * and then shows a result row for each passenger. The other handlers open change logs, bulk-update
 * remarks on selected transfers, pass fixed minute offsets to AutoMeetingTime and open a vehicle
 * editor for a second vehicle. radioGroup1's selected index is read throughout as the transfer
 * direction.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Authenticators;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.WebApiClient;
using Renlator.Library;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class TransferOperationList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Posts CIP service reservations for the customers selected in gridView3. Nothing is sent
        /// unless at least one row produces a booking and the user confirms after the preview.
        /// </summary>
        private void simpleButton10_Click(object sender, EventArgs e)
        {
            // The integration user with Code "CIPAPI" supplies the API base URL (FileUrl) and the
            // basic-auth credentials (Name, Password) used further down.
            IntegrationUser iu = BelteTixMain.IntegrationUsers.Where(p => p.Code == "CIPAPI").FirstOrDefault();
            if (iu == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Entegrayon Kullanıcılarında Api tanımı bulunamadı");
                return;
            }
            // Index 0 labels bookings "Arrival" and anything else "Departure". Only index 1 moves
            // the passenger arrival time earlier and sets the Departure flag sent with
            // UpdateCIPSend.
            var direction = Convert.ToInt32(radioGroup1.SelectedIndex);

            int[] selectedRowHandles;
            selectedRowHandles = gridView3.GetSelectedRows();

            if (selectedRowHandles.Length == 0)
                return;

            List<CIPDto> cipList = new List<CIPDto>();

            // A row is skipped if it cannot be read, is already marked CIPSend, or has no
            // ExtraService text. Skipped rows are left as they are.
            foreach (int selectedRowHandle in selectedRowHandles)
            {
                TransferCustomers customer = (TransferCustomers)gridView3.GetRow(selectedRowHandle);
                if (customer == null)
                    continue;

                if (customer.CIPSend == true)
                    continue;

                if (string.IsNullOrEmpty(customer.ExtraService))
                    continue;

                CIPPassenger passenger = new CIPPassenger();
                passenger.RecId = customer.Sira;
                passenger.DateOfBirth = customer.BirthDate.GetValueOrDefault();
                passenger.Name = customer.FirstName + " " + customer.LastName;
                // Only seat code "C" maps to Business. "Y", any other code and null all map to
                // Economy.
                switch (customer.Seat)
                {
                    case "C":
                        passenger.PassengerClass = "Business";
                        break;
                    case "Y":
                        passenger.PassengerClass = "Economy";
                        break;
                    default:
                        passenger.PassengerClass = "Economy";
                        break;
                }

                switch (customer.Titler)
                {
                    case "Chd":
                        passenger.PassengerType = "Child";
                        break;
                    case "Inf":
                        passenger.PassengerType = "Infant";
                        break;
                    default:
                        passenger.PassengerType = "Adult";
                        break;
                }

                // Four case-sensitive substring checks run in turn. serviceType keeps the last
                // match and the counter counts how many checks matched. For example,
                // "FASTD+LOUNGE" alone gives MeetAndAssist with lounge true and a count of 1.
                // "C.I.P. TERM ARR" together with "LOUNGE USE DEPARTURE" gives a count of 2.
                string serviceType = "";
                int sayi = 0;
                bool lounge = false;
                if (customer.ExtraService.Contains("FASTD+LOUNGE") || customer.ExtraService.Contains("Meet & Assist+Lounge"))
                {
                    serviceType = "MeetAndAssist";
                    lounge = true;
                    sayi++;
                }
                if (customer.ExtraService.Contains("C.I.P. TERM ARR"))
                {
                    serviceType = "CIPTerminal";
                    sayi++;
                }
                if (customer.ExtraService.Contains("C.I.P. TERM DEPAR"))
                {
                    serviceType = "CIPTerminal";
                    sayi++;
                }
                if (customer.ExtraService.Contains("LOUNGE USE DEPARTURE"))
                {
                    serviceType = "CIPLounge";
                    sayi++;
                }
                // Customers with no recognised service, or with more than one, are dropped
                // silently. They are never sent and never marked CIPSend.
                if (string.IsNullOrEmpty(serviceType) || sayi > 1)
                    continue;

                // Passengers that share flight number, service type and voucher go into one
                // booking. Lounge, terminal, times and destination for that booking all come from
                // the first customer that created it.
                if (cipList.Any(p => p.FlightNumber == customer.Flight && p.ServiceType == serviceType && p.ReferenceNo == customer.Voucher))
                {
                    cipList.Where(p => p.FlightNumber == customer.Flight && p.ServiceType == serviceType && p.ReferenceNo == customer.Voucher).FirstOrDefault().Passengers.Add(passenger);
                }
                else
                {
                    CIPDto newCip = new CIPDto();
                    newCip.CountryType = "International";
                    newCip.Direction = direction == 0 ? "Arrival" : "Departure";
                    newCip.FlightNumber = customer.Flight;
                    newCip.ServiceType = serviceType;
                    newCip.Lounge = lounge;
                    newCip.ReferenceNo = customer.Voucher;

                    // Destination is set only when the flight code is found in FlightList. A
                    // region id with no match adds an empty code, so the result can start or end
                    // with the hyphen.
                    Flight flight = BelteTixMain.FlightList.Where(p => p.FlightCode == customer.Flight).FirstOrDefault();
                    if (flight != null)
                    {
                        string routing = BelteTixMain.regionList.Where(p => p.RecId == flight.FromId).Select(s => s.RegionCode).FirstOrDefault() + "-" + BelteTixMain.regionList.Where(p => p.RecId == flight.ToId).Select(s => s.RegionCode).FirstOrDefault();
                        newCip.Destination = routing;
                    }
                    // The date is formatted as yyyy-MM-dd and reparsed with the invariant culture,
                    // so the parse does not depend on the machine's date settings; a missing flight date
                    // gives 0001-01-01 and an unparseable FlightTime throws.
                    DateTime senddt = Convert.ToDateTime(customer.FlightDate.GetValueOrDefault().ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + " " + customer.FlightTime, CultureInfo.InvariantCulture);
                    newCip.ScheduledTime = senddt;
                    newCip.ScheduledTimeSaat = customer.FlightTime;
                    // For departures the passenger must arrive 150 minutes before the flight, e.g.
                    // a 14:30 flight gives 12:00. For any other index the flight time itself is
                    // used.
                    if (direction == 1)
                    {
                        newCip.PassengerArrivalTime = senddt.AddMinutes(-150).ToString("HH:mm");
                    }
                    else
                    {
                        newCip.PassengerArrivalTime = senddt.ToString("HH:mm");
                    }

                    // Only terminal region codes "AYT-1" and "AYT-2" map to named terminals. An
                    // unknown terminal id, or none, falls through to Domestic.
                    string sTerminal = BelteTixMain.regionList.Where(p => p.RecId == customer.Terminal.GetValueOrDefault()).Select(s => s.RegionCode).FirstOrDefault();

                    switch (sTerminal)
                    {
                        case "AYT-1":
                            newCip.Terminal = "Terminal1";
                            break;
                        case "AYT-2":
                            newCip.Terminal = "Terminal2";
                            break;
                        default:
                            newCip.Terminal = "Domestic";
                            break;
                    }

                    newCip.ValidateOnly = false;

                    newCip.Passengers.Add(passenger);
                    // "Pending" is what the preview shows. After posting it is replaced by "OK" or
                    // by an error text.
                    newCip.StatusMessage = "Pending";
                    cipList.Add(newCip);
                }
            }
            
            if (cipList.Any())
            {
                // The bookings are shown in a preview before the Yes/No prompt. Answering No
                // leaves without sending anything or changing any row.
                CalcDetailEdit cd = new CalcDetailEdit();
                cd.Show(cipList,true);


                DialogResult dr = XtraMessageBox.Show("Devam edilsin mi?", "Dikkat", MessageBoxButtons.YesNo);
                if (dr == DialogResult.No)
                    return;


        
                // A single client with basic authentication serves every booking request in the
                // loop below.
                RestSharp.RestClient _client = new RestSharp.RestClient(iu.FileUrl);

                _client.Authenticator = new HttpBasicAuthenticator(iu.Name, iu.Password);

                // Each booking is posted on its own to "reservation", and a failure does not stop
                // the rest. Any status other than 200 stores the response's ErrorMessage. A 200
                // body is read as CIPResponse, and its success flag chooses between "OK" and the
                // returned message.
                foreach (CIPDto cip in cipList)
                {
                    RestRequest _restRequest = new RestRequest("reservation", Method.POST, DataFormat.Xml);
                    _restRequest.RequestFormat = DataFormat.Json;
                    _restRequest.JsonSerializer = new BelteTix.WebApiClient.JsonSerializer();
                    _restRequest.AddHeader("ContentType", "application/json");

                    _restRequest.AddBody(cip);

                    IRestResponse response = _client.Execute(_restRequest);

                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        cip.StatusMessage = response.ErrorMessage;
                    }
                    else
                    {
                        CIPResponse ur = JsonConvert.DeserializeObject<CIPResponse>(response.Content);
                        if (ur.success)
                        {
                            cip.StatusMessage = "OK";
                        }
                        else
                        {
                            cip.StatusMessage = ur.message;
                        }
                    }
                }

                // The selected rows are walked a second time. A customer counts as sent when any
                // booking that got "OK" contains a passenger whose RecId equals the customer's
                // Sira. The flag is set on the local row and also sent to the server.
                foreach (int selectedRowHandle in selectedRowHandles)
                {

                    TransferCustomers customer = (TransferCustomers)gridView3.GetRow(selectedRowHandle);
                    if (customer != null)
                    {
                        int sayi=(cipList.Where(p => p.StatusMessage == "OK" && p.Passengers.Any(a => a.RecId == customer.Sira))).Count();
                        if (sayi>0)
                        {
                            customer.CIPSend = true;
                            CIPSendDto cs = new CIPSendDto();
                            cs.RecId = customer.Sira;
                            cs.Send = true;
                            // Departure is true only for direction index 1. Reservation is the
                            // inverse of the customer's OnlyTransfer flag.
                            cs.Departure = direction == 1 ? true : false;
                            cs.Reservation = !customer.OnlyTransfer;
                            BelteTixMain.rClient.UpdateCIPSend(cs);
                        }
                    }
                }

                // Refreshes the grid so the CIPSend values just set are shown.
                gridView3.RefreshData();

                // Turns the bookings into one result row per passenger. Every passenger row
                // carries its booking's fields and status.
                CalcDetailEdit cd2 = new CalcDetailEdit();
                List<CIPResultDto> cre = new List<CIPResultDto>();
                foreach (CIPDto cip in cipList)
                {
                    foreach (CIPPassenger pasg in cip.Passengers)
                    {
                        CIPResultDto cipRes = new CIPResultDto();
                        cipRes.CountryType = cip.CountryType;
                        cipRes.DateOfBirth = pasg.DateOfBirth;
                        cipRes.Destination = cip.Destination;
                        cipRes.Direction = cip.Direction;
                        cipRes.FlightNumber = cip.FlightNumber;
                        cipRes.Lounge = cip.Lounge;
                        cipRes.Name = pasg.Name;
                        cipRes.Notes = cip.Notes;
                        cipRes.PassengerArrivalTime = cip.PassengerArrivalTime;
                        cipRes.PassengerClass = pasg.PassengerClass;
                        cipRes.PassengerType = pasg.PassengerType;
                        cipRes.ReferenceNo = cip.ReferenceNo;
                        cipRes.Routing = cip.Routing;
                        cipRes.ScheduledTime = cip.ScheduledTime;
                        cipRes.ScheduledTimeSaat = cip.ScheduledTimeSaat;
                        cipRes.ServiceType = cip.ServiceType;
                        cipRes.StatusMessage = cip.StatusMessage;
                        cipRes.Terminal = cip.Terminal;
                        cre.Add(cipRes);
                    }
                }

                cd2.Show(cre, true);

            }


        }

        private void simpleButton21_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the change log for the focused customer. Which table is used depends on the
        /// focused transfer: when OnlyTansfer is 0 (or null), the log is for the customer record
        /// keyed by Sira. Otherwise it is the "OnlyTransfer" log keyed by ReservationId. If either
        /// focused row is null, nothing opens.
        /// </summary>
        private void simpleButton21_Click_1(object sender, EventArgs e)
        {
            TransferCustomers oTransferCustomer = (TransferCustomers)gridView3.GetFocusedRow();
            TransferInfo oTransfer = (TransferInfo)gridView2.GetFocusedRow();
            if (oTransfer != null)
            {
                if (oTransfer.OnlyTansfer.GetValueOrDefault() == 0)
                {
                    if (oTransferCustomer != null)
                    {
                        LogList ocl = new LogList();
                        ocl.TableName = "ReservationDetail.ReservationDetailCustomers";
                        ocl.RecId = oTransferCustomer.Sira;
                        ocl.ShowDialog();
                    }
                }
                else
                {
                    if (oTransferCustomer != null)
                    {
                        LogList ocl = new LogList();
                        ocl.TableName = "OnlyTransfer";
                        ocl.RecId = oTransferCustomer.ReservationId;
                        ocl.ShowDialog();
                    }
                }
            }
        }

        private void simpleButton22_Click(object sender, EventArgs e)
        {
            panelControl4.Visible = false;
        }
        /// <summary>
        /// Stores the flight chosen in lookUpEdit3 into updateflightId, where a null value becomes
        /// 0. It then raises the clicks of barButtonItem29 and simpleButton6, in that order.
        /// </summary>
        private void simpleButton23_Click(object sender, EventArgs e)
        {
            panelControl4.Visible = false;
            updateflightId = Convert.ToInt32(lookUpEdit3.EditValue);

            barButtonItem29.PerformClick();

            simpleButton6.PerformClick();
        }

        private void barButtonItem62_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Shows the remarks popup at the same place as popupControlContainer1.
            popupControlContainer3.Location = popupControlContainer1.Location;

            popupControlContainer3.Show();
            popupControlContainer3.Visible = true;
        }

        private void simpleButton24_Click(object sender, EventArgs e)
        {
            popupControlContainer3.Hide();
            popupControlContainer3.Visible = false;
        }

        /// <summary>
        /// Applies the remark text boxes to every transfer selected in gridView2. A box left empty
        /// leaves that remark unset in the request and unchanged on the local rows.
        /// </summary>
        private void simpleButton25_Click(object sender, EventArgs e)
        {
            popupControlContainer3.Hide();
            int[] selectedRowHandles;
            selectedRowHandles = gridView2.GetSelectedRows();

            TransferOperationRemarkRequest tor = new TransferOperationRemarkRequest();
            if (!string.IsNullOrEmpty(trremark2textEdit.Text))
            {
                tor.TransferRemark = trremark2textEdit.Text;
            }
            if (!string.IsNullOrEmpty(remark1textEdit.Text))
            {
                tor.Remark = remark1textEdit.Text;
            }
            if (!string.IsNullOrEmpty(tvremark3textEdit.Text))
            {
                tor.VehicleRemark = tvremark3textEdit.Text;
            }

            foreach (int selectedRowHandle in selectedRowHandles)
            {
                TransferInfo row = (TransferInfo)gridView2.GetRow(selectedRowHandle);
                if (row == null)
                    continue;
                // One request carries the RecIds of all selected rows, so the server update is
                // done in a single call.
                tor.RecIdList.Add(row.RecId);
            }

            returnMessage trm = BelteTixMain.rClient.UpdateTransferRemarks(tor);
            // A non-zero ErrorType shows the message and returns before any local row changes, and
            // the text boxes keep their contents.
            if (trm.ErrorType != 0)
            {
                XtraMessageBox.Show(trm.Message);
                return;
            }

            foreach (int selectedRowHandle in selectedRowHandles)
            {
                TransferInfo row = (TransferInfo)gridView2.GetRow(selectedRowHandle);
                if (row == null)
                    continue;

                if (!string.IsNullOrEmpty(trremark2textEdit.Text))
                {
                    row.TransferRemark = trremark2textEdit.Text;
                }
                if (!string.IsNullOrEmpty(remark1textEdit.Text))
                {
                    row.Remark = remark1textEdit.Text;
                }
                // The vehicle remark goes to the server for every selected row, but locally it is
                // applied only to rows with a vehicle. On those rows it is also copied to every
                // row in TransferInfoList that has the same non-zero TourVehicleId. For example,
                // two transfers on vehicle 7 both get the text even if only one was selected.
                if (!string.IsNullOrEmpty(tvremark3textEdit.Text))
                {
                    if (row.TourVehicleId.GetValueOrDefault() > 0)
                    {
                        row.VehicleRemark = tvremark3textEdit.Text;
                        TransferInfoList.Where(p => p.TourVehicleId.GetValueOrDefault() == row.TourVehicleId.GetValueOrDefault() && p.TourVehicleId.GetValueOrDefault() > 0).ToList().ForEach(f => f.VehicleRemark = tvremark3textEdit.Text);
                    }
                }
            }
            // After the update, focus moves to the next row, the grid reloads, and all three boxes
            // are cleared for the next entry.
            gridView2.MoveNext();
            gridControlVoucher1.RefreshDataSource();

            trremark2textEdit.Text = "";
            tvremark3textEdit.Text = "";
            remark1textEdit.Text = "";
        }

        /// <summary>
        /// When the PickUpTime cell starts changing, the value of colPickUpTime1 in the same row is
        /// read into pDate. An empty cell gives DateTime.MinValue.
        /// </summary>
        private void gridView2_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column == colPickUpTime)
            {
                pDate = Convert.ToDateTime(gridView2.GetRowCellValue(e.RowHandle, colPickUpTime1));
            }
        }

        /// <summary>
        /// Passes -30 minutes to AutoMeetingTime. The handlers that follow differ only in the
        /// offset they pass: -45, -60, -15, -80, -120 and -180.
        /// </summary>
        private void barButtonItem63_ItemClick(object sender, ItemClickEventArgs e)
        {
            AutoMeetingTime(-30);
        }

        private void barButtonItem64_ItemClick(object sender, ItemClickEventArgs e)
        {
            AutoMeetingTime(-45);
        }

        private void barButtonItem65_ItemClick(object sender, ItemClickEventArgs e)
        {
            AutoMeetingTime(-60);
        }

        private void barButtonItem56_ItemClick(object sender, ItemClickEventArgs e)
        {
            AutoMeetingTime(-15);
        }

        private void barButtonItem66_ItemClick(object sender, ItemClickEventArgs e)
        {
            AutoMeetingTime(-80);
        }

        private void barButtonItem67_ItemClick(object sender, ItemClickEventArgs e)
        {
            AutoMeetingTime(-120);
        }

        private void barButtonItem68_ItemClick(object sender, ItemClickEventArgs e)
        {
            AutoMeetingTime(-180);
        }

        /// <summary>
        /// Opens the vehicle editor in second-vehicle mode for the selected transfers. Every
        /// selected row must already have a vehicle and no second vehicle.
        /// </summary>
        private void barButtonItem69_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<TransferInfo> transferList = new List<TransferInfo>();

            int[] selectedRowHandles = gridView2.GetSelectedRows();

            foreach (int selectedRowHandle in selectedRowHandles)
            {
                TransferInfo ti = (TransferInfo)gridView2.GetRow(selectedRowHandle);
                if (ti != null)
                {
                    // The first row that breaks either rule shows a message and stops the whole
                    // action. Rows checked before it have already had State set to Update.
                    if (ti.TourVehicleId.GetValueOrDefault() == 0)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Araç ataması yapılmamış kayıtlar var", false));
                        return;
                    }
                    if (ti.SecondVehicleId.GetValueOrDefault() > 0)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Toplama aracı eklenmiş kayıtlar var", false));
                        return;
                    }
                    
                    ti.State = State.Update;
                    transferList.Add(ti);
                }
            }

            if (transferList.Count > 0)
            {
                // The editor gets the summed Adult, Child and Baby counts of all rows. Transfer
                // date, meeting time, flight and duty code come from the first selected row, and
                // the direction comes from radioGroup1.
                TransferVehicleEdit tv = new TransferVehicleEdit();
                tv.oTourVehicle = new TourVehicle();
                tv.TransferDate = Convert.ToDateTime(transferList[0].TransferDate);

                tv.Adult = transferList.Sum(p => p.Adult);
                tv.Child = transferList.Sum(p => p.Child);
                tv.Baby = transferList.Sum(p => p.Baby);

                tv.TransferInfoList = transferList;
                tv.islem = islemTipi.Yeni;
                tv.yon = (byte)radioGroup1.SelectedIndex;
                tv.FlightId = transferList[0].FlightId;
                tv.DutyCode = transferList.Count > 0 ? transferList[0].DutyCodeRow : "";
                tv.meetingTime = Convert.ToDateTime(transferList[0].TransferDate);
                tv.SecondVehicle = true;
                tv.ShowDialog();
            }

        }
    }
}
