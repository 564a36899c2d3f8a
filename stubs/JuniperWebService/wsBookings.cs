// Stand-in for the Juniper supplier booking web service and its SOAP proxy wsBookings: the
// service's work is done in-process on the bookings kept as XML files in the folder that Url
// names (a rooted path or a file:// URI; the setting points it at this machine). Each file holds
// one <Booking Id=".." BookingCode=".." Status=".." BookingDate=".." LastModifiedDate=".."
// AgencyRef=".."> element with its details (Agent, hotel, guests...).
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Linq;

namespace BelteTix.JuniperWebService
{
    // The binding attribute a SOAP proxy class carries: the base class's constructor needs it.
    [System.Web.Services.WebServiceBinding(Name = "wsBookingsSoap", Namespace = "http://www.juniper.es/webservice/2007/")]
    public class wsBookings : SoapHttpClientProtocol
    {
        /// <summary>
        /// Each call re-reads every XML file of the folder in name order and filters in memory,
        /// answering with a Result node that holds either the found elements or a plain message.
        /// getBookingList matches on modified day, booking code and ids, and keeps only the listed
        /// attributes of each match. getBookings takes the first booking by Id, or by code when no
        /// Id is given. No other parameter is read.
        /// </summary>
        static readonly string[] listAttributes = { "Id", "Status", "BookingCode", "BookingDate", "LastModifiedDate", "AgencyRef" };

        /// <summary>The bookings changed from modifiedFrom to modifiedTo (days, "yyyyMMdd", both
        /// included) as &lt;BookingList&gt; of &lt;Booking&gt; heads; a text beginning "No" when there
        /// are none, "Incorrect" when the login is missing.</summary>
        public XmlNode getBookingList(string user, string password, string bookingCode, string agencyRef, string status, string bookingDateFrom,
            string bookingDateTo, string hotelCode, string modifiedFrom, string modifiedTo, string checkInFrom, string checkInTo,
            string checkOutFrom, string checkOutTo, string countryCode, string zoneCode, string agentCode, string productType,
            string language, string currency, string[] bookingIds, string extra)
        {
            if (!LoggedIn(user, password))
                return Answer("Incorrect user or password");
            DateTime? from = Day(modifiedFrom), to = Day(modifiedTo);
            var heads = Bookings()
                .Where(b => In(Date(b, "LastModifiedDate"), from, to))
                .Where(b => string.IsNullOrEmpty(bookingCode) || (string)b.Attribute("BookingCode") == bookingCode)
                .Where(b => bookingIds == null || bookingIds.Length == 0 || bookingIds.Contains((string)b.Attribute("Id")))
                .Select(b => new XElement("Booking", listAttributes.Where(a => b.Attribute(a) != null).Select(a => new XAttribute(a, (string)b.Attribute(a)))))
                .ToList();
            if (heads.Count == 0)
                return Answer("No bookings found");
            return Answer(new XElement("BookingList", heads).ToString(SaveOptions.DisableFormatting));
        }

        /// <summary>The whole booking of that Id as &lt;Bookings&gt;&lt;Booking ...&gt;; "No booking" when
        /// there is none.</summary>
        public XmlNode getBookings(string user, string password, string bookingCode, string agencyRef, string status, string bookingDateFrom,
            string bookingDateTo, string hotelCode, string modifiedFrom, string modifiedTo, string checkInFrom, string checkInTo,
            string checkOutFrom, string checkOutTo, string countryCode, string zoneCode, string agentCode, string productType,
            string bookingId, string language, string currency, string extra1, string extra2, string extra3, string extra4)
        {
            if (!LoggedIn(user, password))
                return Answer("Incorrect user or password");
            var booking = Bookings().FirstOrDefault(b => (string)b.Attribute("Id") == bookingId
                || (string.IsNullOrEmpty(bookingId) && !string.IsNullOrEmpty(bookingCode) && (string)b.Attribute("BookingCode") == bookingCode));
            if (booking == null)
                return Answer("No booking " + bookingId);
            return Answer(new XElement("Bookings", booking).ToString(SaveOptions.DisableFormatting));
        }

        static bool LoggedIn(string user, string password) => !string.IsNullOrEmpty(user) && !string.IsNullOrEmpty(password);

        string Folder()
        {
            // A generated proxy sends its SOAP call to Url; here Url only names a folder, and
            // anything that is neither a file URI nor a rooted path, such as an http address, ends
            // in the WebException below.
            var url = Url ?? "";
            if (url.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
                return new Uri(url).LocalPath;
            if (Path.IsPathRooted(url))
                return url;
            throw new WebException("The booking service at " + url + " is not reachable from this machine");
        }

        XElement[] Bookings()
        {
            var folder = Folder();
            if (!Directory.Exists(folder))
                throw new WebException("The booking service at " + Url + " is not reachable from this machine");
            return Directory.GetFiles(folder, "*.xml").OrderBy(f => f).Select(f => XElement.Load(f)).ToArray();
        }

        static DateTime? Day(string yyyyMMdd)
        {
            DateTime d;
            return DateTime.TryParseExact(yyyyMMdd ?? "", "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : (DateTime?)null;
        }

        static DateTime? Date(XElement b, string attribute)
        {
            DateTime d;
            return DateTime.TryParse((string)b.Attribute(attribute), out d) ? d : (DateTime?)null;
        }

        static bool In(DateTime? d, DateTime? from, DateTime? to)
            => d != null && (from == null || d.Value.Date >= from.Value.Date) && (to == null || d.Value.Date <= to.Value.Date);

        /// <summary>The answer node the proxy hands back: its InnerXml is the service's text.</summary>
        static XmlNode Answer(string inner)
        {
            var doc = new XmlDocument();
            var node = doc.CreateElement("Result");
            if (inner.StartsWith("<"))
                node.InnerXml = inner;
            else
                node.InnerText = inner;
            return node;
        }

        class WebException : System.Net.WebException
        {
            public WebException(string message) : base(message) { }
        }
    }

    public class getBookingListCompletedEventArgs : AsyncCompletedEventArgs
    {
        readonly object[] results;
        public getBookingListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public XmlNode Result { get { RaiseExceptionIfNecessary(); return (XmlNode)results[0]; } }
    }

    public class getBookingsCompletedEventArgs : AsyncCompletedEventArgs
    {
        readonly object[] results;
        public getBookingsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public XmlNode Result { get { RaiseExceptionIfNecessary(); return (XmlNode)results[0]; } }
    }

    public class setBookingDocumentsCompletedEventArgs : AsyncCompletedEventArgs
    {
        readonly object[] results;
        public setBookingDocumentsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public XmlNode Result { get { RaiseExceptionIfNecessary(); return (XmlNode)results[0]; } }
    }

    public class showModuleTypeCompletedEventArgs : AsyncCompletedEventArgs
    {
        readonly object[] results;
        public showModuleTypeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public XmlNode Result { get { RaiseExceptionIfNecessary(); return (XmlNode)results[0]; } }
    }
}
