/*
 * Pulls bookings from the Juniper booking web service and merges them into the server's temporary
 * reservation rows through BelteTixMain.rClient. JuniperConfig supplies the service URL (Config),
 * the credentials, and the last sync time (Description). GetWebJuniperReservations reads the
 * booking list since that time and fetches each changed booking's detail XML in parallel. It then
 * inserts or updates server rows keyed by booking Id (Code2), saves the new sync time, and refills
 * detail XML for any stored row still lacking it. CorrectJuniperReservation refetches and saves
 * the detail for a single row.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.JuniperWebService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;

namespace BelteTix
{
    public partial class TextIntegrationForm : XtraForm
    {

        /// <summary>
        /// Normally returns the full server list from GetAllTempJuniper, with empty JData refilled
        /// where the refetch succeeded. If anything throws outside the inner catches, the method
        /// returns whatever TempJuniper held at that point: an empty list, the rows matching this
        /// batch, or the full list.
        /// </summary>
        private List<TempReservation> GetWebJuniperReservations()
        {
            // This default is used when Description is empty; a Description that cannot be parsed
            // is ignored and also leaves this default.
            DateTime ModifiedBegin = new DateTime(2021, 7, 27);
            if (!string.IsNullOrEmpty(JuniperConfig.Description))
            {
                try { ModifiedBegin = Convert.ToDateTime(JuniperConfig.Description); } catch { }
            }

            List<TempReservation> lstTemp = new List<TempReservation>();
            List<TempReservation> TempJuniper = new List<TempReservation>();
            try
            {
                // The sync start is taken as the current time before any call. It is stored and
                // persisted only after the bookings are saved, below, so it advances only when the
                // booking list had entries.
                string syncStart = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss");
                wsBookings ws = new wsBookings();
                ws.Url = JuniperConfig.Config;
                // The list query passes dates only (yyyyMMdd), so it filters by whole days. For
                // example, with Description "27.07.2021 14:00:00" the query starts at 20210727 and
                // also returns a booking modified at 09:00 that day. The time-precise check in the
                // loop then skips that booking.
                XmlNode Juniper = ws.getBookingList(JuniperConfig.Username, JuniperConfig.Password, "", "", "", "", "", "", ModifiedBegin.ToString("yyyyMMdd"), DateTime.Now.ToString("yyyyMMdd"), "", "", "", "", "", "", "", "", "", "", null, "");
                // A response starting with "No" or "Incorr" is treated as no data. This skips the
                // merge and the sync-time update, but the JData refill step below still runs.
                if (!Juniper.InnerXml.StartsWith("No") && !Juniper.InnerXml.StartsWith("Incorr"))
                {
                    XDocument xmlDoc = XDocument.Parse(Juniper.InnerXml);

                    XElement group = xmlDoc.Root;
                    // A missing attribute makes .Value throw. The outer catch then ends the whole
                    // sync before the sync time is saved.
                    var lstBookings = group.Elements("Booking").Select(f => new JuniperBooking()
                    {
                        Id = f.Attribute("Id").Value,
                        Status = f.Attribute("Status").Value,
                        BookingCode = f.Attribute("BookingCode").Value,
                        BookingDate = f.Attribute("BookingDate").Value,
                        LastModifiedDate = f.Attribute("LastModifiedDate").Value,
                        AgencyRef = f.Attribute("AgencyRef").Value,
                    }).ToList();

                    if (lstBookings.Any())
                    {
                        // RecId starts at int.MinValue and rises with each added reservation. New
                        // rows get their real RecId from the server when UpdateTempReservation
                        // saves them below.
                        int count = int.MinValue;
                        // The iterations share the ws client. Only lstTemp and count are guarded
                        // by the lock, so the order of lstTemp varies between runs.
                        Parallel.ForEach(lstBookings, current =>
                        {
                            try
                            {
                                DateTime LastModifiedDate = Convert.ToDateTime(current.LastModifiedDate);
                                // Only bookings modified strictly after the last sync time are
                                // kept, whether the detail call succeeds or fails.
                                if (ModifiedBegin < LastModifiedDate)
                                {
                                    XmlNode JuniperRes = ws.getBookings(JuniperConfig.Username, JuniperConfig.Password, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", current.Id, "", "", "", "", "", "");
                                
                                    XDocument xmlDoc1 = XDocument.Parse(JuniperRes.InnerXml);
                                    XElement group1 = xmlDoc1.Root;
                                    // Only the first Booking element of the detail response is
                                    // used. A missing Agent or Name element throws and goes to the
                                    // fallback below.
                                    var Tempdata = group1.Elements("Booking").Select(f => new TempReservation()
                                    {
                                        Operator = f.Element("Agent").Element("Name").Value,
                                        Voucher = f.Attribute("BookingCode").Value,
                                        Status = 0,
                                        Code1 = current.LastModifiedDate,
                                        Code2 = current.Id,
                                        RecId = count,
                                        TempType = 1,
                                        JData = JuniperRes.InnerXml
                                    }).FirstOrDefault();
                                    // An empty detail response is routed to the same fallback as a
                                    // failed call.
                                    if (Tempdata == null) throw new InvalidOperationException();
                                    lock (lstTemp)
                                    {
                                        Tempdata.RecId = count;
                                        count = count + 1;

                                        lstTemp.Add(Tempdata);
                                    }
                                }
                            }
                            catch
                            {
                                // If the detail call or parsing fails, the booking is still
                                // recorded from the list data with empty JData. It is retried in
                                // the loop over lstTemp below, and again where empty JData is
                                // refilled after it.
                                DateTime LastModifiedDate = Convert.ToDateTime(current.LastModifiedDate);
                                if (ModifiedBegin < LastModifiedDate)
                                {
                                    TempReservation tempRS = new TempReservation()
                                    {
                                        Operator = "Example Tours",
                                        Voucher = current.BookingCode,
                                        Status = 0,
                                        Code1 = current.LastModifiedDate,
                                        Code2 = current.Id,
                                        RecId = count,
                                        TempType = 1,
                                        Remark = "Xml Hatalı Id:"+current.Id
                                    };
                                    lock (lstTemp)
                                    {
                                        tempRS.RecId = count;
                                        count = count + 1;
                                        lstTemp.Add(tempRS);
                                    }
                                }
                            }
                        });

                        // A null Code2 is sent as "", so the server lookup receives only strings.
                        var ListCode2 = lstTemp.Select(p => p.Code2 ?? "").ToList();
                        // TempJuniper now holds the rows already stored for these booking Ids,
                        // which decides insert versus update below.
                        TempJuniper = BelteTixMain.rClient.GetTempJuniper(ListCode2);

                        foreach (var temp in lstTemp)
                        {
                            // Only fallback rows have empty JData here. If this second call fails,
                            // the row is saved without details and keeps its error remark.
                            if (string.IsNullOrEmpty(temp.JData))
                            {
                            
                                try
                                {
                                    XmlNode JuniperRes = ws.getBookings(JuniperConfig.Username, JuniperConfig.Password, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", temp.Code2, "", "", "", "", "", "");
                                    temp.JData = JuniperRes.InnerXml;
                                    temp.Remark = "";
                                }
                                catch { }
                            }
                            // After each insert, the row is added to TempJuniper. A repeated Id
                            // later in lstTemp is therefore handled as an update and applied only
                            // if it is newer.
                            if (!TempJuniper.Any(p => p.Code2 == temp.Code2))
                            {
                                temp.State = State.New;
                                // The server assigns the real RecId, which replaces the temporary
                                // negative one.
                                var lastRes = BelteTixMain.rClient.UpdateTempReservation(temp);
                                temp.RecId = lastRes.RecId;
                                TempJuniper.Add(temp);
                            }
                            else
                            {
                                var Res = TempJuniper.Where(p => p.Code2 == temp.Code2).FirstOrDefault();
                                // A stored row is updated only when the fetched modification time
                                // is later. An equal or older time leaves the row untouched. A
                                // Code1 that cannot be parsed throws to the outer catch.
                                if (Convert.ToDateTime(temp.Code1) > Convert.ToDateTime(Res.Code1))
                                {
                                    // Stored details are overwritten only when this run fetched
                                    // new ones, so a failed fetch does not erase earlier JData.
                                    if (!string.IsNullOrEmpty(temp.JData))
                                    {
                                        Res.JData = temp.JData;
                                        Res.Remark = "";
                                    }
                                    Res.Code1 = temp.Code1;
                                    Res.Code2 = temp.Code2;
                                    Res.State = State.Modified;
                                    // Status is reset to 0 so the modified booking is treated like
                                    // a fresh one.
                                    Res.Status = 0;
                                    BelteTixMain.rClient.UpdateTempReservation(Res);
                                }
                            }
                        }
                        // The saved time was taken before the list call, so bookings changed while
                        // this sync ran fall after it and are fetched again next time.
                        JuniperConfig.Description = syncStart;
                        JuniperConfig.State = State.Modified;
                        BelteTixMain.rClient.UpdateIntegrationServiceConfig(JuniperConfig);
                    }
                }
            
                /*JData boş ise Jdata doldurma*/
                TempJuniper = BelteTixMain.rClient.GetAllTempJuniper();

                // The refill covers every stored row, not only this run's bookings. Each failure
                // is skipped on its own, leaving that row empty for the next run.
                foreach (var temp in TempJuniper.Where(p => string.IsNullOrEmpty(p.JData)).ToList())
                {
                    try
                    {
                        XmlNode JuniperRes = ws.getBookings(JuniperConfig.Username, JuniperConfig.Password, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", temp.Code2, "", "", "", "", "", "");
                        temp.JData = JuniperRes.InnerXml;
                        temp.State = State.Modified;
                        temp.Remark = "";
                        BelteTixMain.rClient.UpdateTempReservation(temp);
                    }
                    catch { }
                }
            }
            catch//cluster bağlantı hatası veya,xml hatalı gelmesi gibi hataları(id ler önemli)
            {
                // Returns the partial result instead of throwing, so the caller still gets the
                // rows read so far.
                return TempJuniper;
            }

            return TempJuniper;
        }

        /// <summary>
        /// Refetches the detail XML by the row's Code2 with a fresh client and saves it as
        /// modified. Errors are swallowed, so the same object comes back, unchanged if the call
        /// failed. Unlike the refill loop, it does not clear Remark.
        /// </summary>
        private TempReservation CorrectJuniperReservation(TempReservation _Temp)
        {
            try
            {
                wsBookings ws = new wsBookings();
                ws.Url = JuniperConfig.Config;
                XmlNode JuniperRes = ws.getBookings(JuniperConfig.Username, JuniperConfig.Password, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", _Temp.Code2, "", "", "", "", "", "");
                _Temp.JData = JuniperRes.InnerXml;
                _Temp.State = State.Modified;
                BelteTixMain.rClient.UpdateTempReservation(_Temp);
            }
            catch (Exception)
            {
            }
            return _Temp;
        }
    }
}
