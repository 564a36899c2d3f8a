/*
 * Turns reservations fetched by GetWebJuniperReservations, each carrying an XML document in JData,
 * into TextRezervasyon rows, one per room, each holding one TextRezervasyonMusteri per guest, and
 * appends them to the form's RezervasyonList. Hotel, room type, board, operator and nationality
 * codes from the XML are resolved against the form's Cross lookup lists, and each failed lookup is
 * recorded as text in the row's ErrorMessage. A reservation whose processing throws is rolled
 * back, passed through CorrectJuniperReservation and parsed again; if that also throws, a single
 * error row takes its place. After all reservations are read, the non-cancelled vouchers of each
 * operator are checked through the remote client and matching rows are relabelled, then the list
 * is bound to the grids while a wait form is shown.
 */
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraPivotGrid;
using Amazon.S3;
using Amazon.S3.Model;
using BelteTix.Framework;
using BelteTix.Integrations;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid;

namespace BelteTix
{
    public partial class TextIntegrationForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Does nothing when JuniperConfig is null. Rows are only appended: RezervasyonList is not
        /// cleared here, so rows left from an earlier call stay in the list and take part in the
        /// voucher check and the rebinding below.
        /// </summary>
        private void GetJuniperReservations()
        {
            if (JuniperConfig == null)
            {
                return;
            }

            // The wait form is opened only if it is not already up, but the finally block closes
            // it whenever it is visible, so a wait form opened by a caller is closed here as well.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            // There is no catch at this level: an exception from the fetch, the voucher check or
            // the grid binding propagates to the caller after the finally block has closed the
            // wait form. Only per-reservation XML processing is caught further down.
            try
            {


            var myCIintl = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;

            // Each item is a TempReservation whose JData holds the XML text and whose RecId,
            // Voucher and Code2 are copied onto every row built from it.
            var data = GetWebJuniperReservations();

            // With no reservations fetched, the grids are neither rebound nor refreshed and the
            // dock panels keep their current visibility.
            if (data.Count() > 0)
            {

                // Temporary row ids counting up from the smallest int, so they stay negative: the
                // first room of the call gets -2147483648, the next -2147483647, and so on across
                // all reservations of this call.
                int rectinit = Int32.MinValue;
                // Running sequence number written to SiraNo, starting at 0 for the first room of
                // the call. Neither counter is reset when a reservation is rolled back, so values
                // taken by discarded rows are skipped.
                int six = 0;
                foreach (BelteTix.Data.TempReservation reservation in data)
                {
                    int rowsBefore = RezervasyonList.Count;
                    // If any missing element or bad date throws here, the whole reservation goes
                    // to the retry path below. Rooms already added from this reservation are
                    // removed from RezervasyonList before the retry adds them again.
                    try
                    {
                        #region Reservasyon Mus
                        // Expected shape: a root with Booking elements, each holding Lines/Line;
                        // each Line has Paxes/Pax, roomlist/room, Zone/country, supplier, currency
                        // and price elements. Element(...).Value or Elements on a missing element
                        // throws NullReferenceException, which lands in the catch below.
                        XDocument reservationXML = XDocument.Parse(reservation.JData);

                        XElement root = reservationXML.Root;

                        foreach (XElement booking in root.Elements("Booking"))
                        {
                            List<XElement> lines = booking.Element("Lines").Elements("Line").ToList();
                            foreach (XElement line in lines)
                            {

                                // paxes is the line-level guest list, used only to look up ages by
                                // name; the guests of each room come from that room's own
                                // paxes/pax elements, which use lower-case element names.
                                List<XElement> paxes = line.Element("Paxes").Elements("Pax").ToList();
                                List<XElement> rooms = line.Element("roomlist").Elements("room").ToList();
                                string Country = line.Element("Zone").Element("country").Value;
                                string confirmationId = line.Element("ExternalSupplierConfirmationNumber").Value;
                                double buyPrice = 0;
                                double salePrice = 0;
                                string costCurr = line.Element("CostCurrency").Value;
                                string sellCurr = line.Element("SellCurrency").Value;
                                string suupliSelected = line.Element("Supplier").Element("SupplierName").Value;
                                // The TRY currency code is stored as TL in both the buy and the
                                // sale currency fields.
                                if (costCurr == "TRY") costCurr = "TL";
                                if (sellCurr == "TRY") sellCurr = "TL";

                                // A price that is missing or fails to parse is thrown on, like any
                                // other missing element, and the reservation takes the retry path below.
                                try
                                {
                                    string rbuyPrice = line.Element("CostBaseLine").Value;
                                    // For the one supplier name tested here, the buy price is
                                    // taken from NetCostLine instead of CostBaseLine.
                                    if (suupliSelected == "H2H - Expedia Collect Rapid")
                                    {
                                        rbuyPrice = line.Element("NetCostLine").Value;
                                    }
                                    string rsalePrice = line.Element("SellingPrice").Value;
                                    // Only the decimal separator is swapped: under a '.' culture
                                    // 120,50 becomes 120.50 and parses to 120.5; under a ','
                                    // culture 120.50 becomes 120,50. Under a culture using any
                                    // other separator the strings are passed on unchanged.
                                    if (myCIintl.NumberDecimalSeparator == ".")
                                    {
                                        rbuyPrice = rbuyPrice.Replace(",", ".");
                                        rsalePrice = rsalePrice.Replace(",", ".");
                                    }
                                    if (myCIintl.NumberDecimalSeparator == ",")
                                    {
                                        rbuyPrice = rbuyPrice.Replace(".", ",");
                                        rsalePrice = rsalePrice.Replace(".", ",");
                                    }
                                    double vXbuyPrice = Convert.ToDouble(rbuyPrice);
                                    double vXsalePrice = Convert.ToDouble(rsalePrice);
                                    // The line's prices cover all its rooms and are split evenly,
                                    // rounded to two places with halves away from zero: a total of
                                    // 100 over 3 rooms gives 33.33 per room. A line with no room
                                    // elements produces no rows, since the room loop below does
                                    // not run.
                                    buyPrice = Math.Round(vXbuyPrice / rooms.Count(), 2, MidpointRounding.AwayFromZero);
                                    salePrice = Math.Round(vXsalePrice / rooms.Count(), 2, MidpointRounding.AwayFromZero);
                                }
                                catch (Exception)
                                {
                                    throw;
                                }

                                // Remarks are optional: if the element is missing, .Value throws,
                                // the empty catch swallows it and hotelRemark stays empty, without
                                // the price prefix. When present it becomes per-room buy price,
                                // currency, underscore and remarks, e.g. 33.33TL_late arrival
                                // under a '.' culture.
                                string hotelRemark = "";
                                try
                                {
                                    hotelRemark = line.Element("Remarks").Value;
                                    hotelRemark = buyPrice.ToString("n2") + costCurr + "_" + hotelRemark;
                                }
                                catch
                                { }
                                // Each room element becomes one TextRezervasyon; contact, dates,
                                // operator and status come from the booking and the line and are
                                // repeated on every room row.
                                foreach (XElement room in rooms)
                                {
                                    TextRezervasyon oRez = new TextRezervasyon();
                                    oRez.HotelRemark = hotelRemark;
                                    oRez.ErrorMessage = "";
                                    oRez.RenlatorRecId = reservation.RecId;
                                    oRez.VoucherNumber = reservation.Voucher;
                                    // Dates are parsed with the current culture; a value that does
                                    // not parse throws and sends the whole reservation to the
                                    // retry path.
                                    oRez.CheckInDate = Convert.ToDateTime(line.Element("BeginTravelDate").Value);
                                    oRez.CheckOutDate = Convert.ToDateTime(line.Element("EndTravelDate").Value);
                                    oRez.SatisTarihi = Convert.ToDateTime(booking.Attribute("BookingDate").Value);
                                    // Nights are the whole days between check-in and check-out:
                                    // the 10th to the 17th gives 7; any leftover part of a day is
                                    // dropped by Days.
                                    TimeSpan diff1 = oRez.CheckOutDate.Value - oRez.CheckInDate.Value;
                                    oRez.GecelemeSayisi = Convert.ToInt32(diff1.Days);
                                    oRez.RezervasyonMusteri = new List<TextRezervasyonMusteri>();
                                    oRez.Supplier = suupliSelected;
                                    // Every Holder field is read through Element(...).Value, so a
                                    // missing child of Holder throws and sends the reservation to
                                    // the retry path.
                                    oRez.ContactName = booking.Element("Holder").Element("NameHolder").Value;
                                    oRez.ContactSurname = booking.Element("Holder").Element("LastName").Value;
                                    oRez.ContactEmail = booking.Element("Holder").Element("Email").Value;
                                    oRez.ContactPhone = booking.Element("Holder").Element("Phone1").Value;
                                    oRez.ContactVDNo = booking.Element("Holder").Element("Dni").Value;
                                    string c1 = booking.Element("Holder").Element("Country").Value;
                                    string c2 = booking.Element("Holder").Element("City").Value;
                                    string natName = booking.Element("Holder").Element("Nacionalidad").Value;
                                    int nat = 0;
                                    // The holder's nationality code is mapped to a country id
                                    // through CrossCountries; with no code or no matching entry
                                    // nat stays 0, and it is written to every guest's CountryId.
                                    if (!string.IsNullOrEmpty(natName))
                                    {
                                        nat = CrossCountries.Where(p => p.OperatorCountryCode == natName).Select(s => s.CountryRecId.GetValueOrDefault()).FirstOrDefault();
                                    }
                                    // Address is built as street, city and country joined by
                                    // single spaces.
                                    oRez.ContactAddress = booking.Element("Holder").Element("Address").Value + " " + c2 + " " + c1;
                                    oRez.TextOperatorCode = booking.Element("Customer").Element("Name").Value;
                                    // The booking's customer name selects the operator; with no
                                    // matching CrossOperators entry FirstOrDefault yields the
                                    // default, which is flagged in ErrorMessage and keeps the row
                                    // out of the voucher check at the end.
                                    oRez.OperatorId = CrossOperators.Where(p => p.OperatorText == oRez.TextOperatorCode).Select(s => s.OperatorId).FirstOrDefault();
                                    if (oRez.OperatorId.GetValueOrDefault() == 0) oRez.ErrorMessage += "Operator Bulunamadı-";
                                    // PrivatePrice is set true on every row here, so the buy
                                    // amount and currency below are filled on every guest.
                                    oRez.PrivatePrice = true;
                                    if (Country != null)
                                    {
                                        oRez.Country = Country.ToString();
                                    }
                                    // The raw nationality code is appended to the remark after a '
                                    // | ' separator, so it stays visible even when the country
                                    // lookup gives 0.
                                    if (!string.IsNullOrEmpty(natName))
                                    {
                                        oRez.HotelRemark += " | " + natName;
                                    }
                                    if (confirmationId != null)
                                    {
                                        oRez.Remark3 = confirmationId.ToString();
                                    }
                                    // SiraNo and RecId take the next values of the two call-wide
                                    // counters, one step per room row.
                                    oRez.SiraNo = six;
                                    six++;
                                    List<XElement> roomPax = room.Element("paxes").Elements("pax").ToList();
                                    // Guests are counted by trimmed typepax value; a value other
                                    // than Adult, Child or Baby is counted in none of the three
                                    // but still becomes a guest record below.
                                    oRez.AccomAdultPax = Convert.ToInt32(roomPax.Where(p => p.Element("typepax").Value.Trim() == "Adult").Count());
                                    oRez.AccomChildCount = Convert.ToInt32(roomPax.Where(p => p.Element("typepax").Value.Trim() == "Child").Count()); oRez.Adult = (short)oRez.AccomAdultPax.Value;
                                    oRez.Child = (short)oRez.AccomChildCount.Value;
                                    oRez.RecId = rectinit;
                                    rectinit++;
                                    // Each row stands for a single room, so RoomNumber is 1.
                                    oRez.RoomNumber = 1;
                                    if (oRez.RoomNumber == 0) oRez.RoomNumber = 1;
                                    string status = booking.Attribute("Status").Value;
                                    // Booking status sets the row type: CaC, Cac and Can mark a
                                    // cancellation as İptal, anything else becomes Yeni; RQ also
                                    // sets Opsiyonlu to 1. Yeni rows can later be relabelled
                                    // Değişiklik by the voucher check.
                                    oRez.Turu = (status == "CaC" || status == "Cac" || status == "Can") ? "İptal" : "Yeni";
                                    oRez.Opsiyonlu = (status == "RQ") ? 1 : 0;
                                    oRez.Baby = Convert.ToInt16(roomPax.Where(p => p.Element("typepax").Value.Trim() == "Baby").Count());
                                    oRez.orginaltype = booking.Attribute("AgencyRef").Value;
                                    // 1-based position of the guest inside the room, written to
                                    // OdadakiKacinciKisi.
                                    int rorder = 1;
                                    foreach (XElement pax in roomPax)
                                    {
                                        TextRezervasyonMusteri tMusteri = new TextRezervasyonMusteri();
                                        tMusteri.HotelName = room.Element("namehotel").Value;
                                        // HotelJuniper keeps the hotel name as read from the XML,
                                        // set before any placeholder substitution below; a room
                                        // with no guests leaves it unset.
                                        oRez.HotelJuniper = tMusteri.HotelName;
                                        tMusteri.Board = room.Element("boardtype").Value;
                                        tMusteri.CiDate = Convert.ToDateTime(oRez.CheckInDate);
                                        tMusteri.CoDate = Convert.ToDateTime(oRez.CheckOutDate);
                                        tMusteri.FirstName = pax.Element("name").Value.Trim();
                                        tMusteri.LastName = pax.Element("lastname").Value.Trim();
                                        // Title defaults to Mr and is replaced only for Child
                                        // (Chd) and Baby (Inf).
                                        tMusteri.Titler = "Mr";
                                        tMusteri.CountryId = nat;
                                        // Cancellation is also flagged on each guest through
                                        // CancelReservation.
                                        if (oRez.Turu == "İptal") tMusteri.CancelReservation = true;
                                        // Every guest record of the reservation carries Code2 as
                                        // its Id; if Code2 does not convert to an int, the
                                        // exception sends the reservation to the retry path.
                                        tMusteri.Id = Convert.ToInt32(reservation.Code2);

                                        string age = pax.Element("typepax").Value;
                                        if (age == "Child") tMusteri.Titler = "Chd";
                                        if (age == "Baby") tMusteri.Titler = "Inf";
                                        // Ages exist only in the line-level Pax list, so a guest
                                        // is matched there by trimmed first and last name; the
                                        // first match wins, so two guests with the same name get
                                        // the same age. With no match the age is 0 and BirthDate
                                        // is left unset.
                                        var veryLastPax = paxes.Where(p => p.Element("Name").Value.Trim() == tMusteri.FirstName && p.Element("LastName").Value.Trim() == tMusteri.LastName).FirstOrDefault();
                                        int ageNumber = veryLastPax == null ? 0 : Convert.ToInt32(veryLastPax.Element("Age").Value);
                                        tMusteri.Age = (short)ageNumber;
                                        if (ageNumber > 0)
                                        {
                                            // BirthDate is derived from the age alone: age 7 gives
                                            // today's date seven years back.
                                            tMusteri.BirthDate = DateTime.Today.AddYears((ageNumber * -1));
                                        }
                                        tMusteri.RoomType = room.Element("typeroomname").Value;
                                        // For suppliers other than the two names and the PTS
                                        // prefix tested here, the XML room type is kept in
                                        // RoomTypeJuniper and the guest's room type and board are
                                        // replaced by fixed placeholder codes, as is the hotel
                                        // name except for one supplier. The lookups below then
                                        // match those placeholder codes, not the XML values.
                                        if (oRez.Supplier != "Prime Travel Turkey" && !oRez.Supplier.StartsWith("PTS"))
                                        {
                                            oRez.RoomTypeJuniper = tMusteri.RoomType;
                                            tMusteri.RoomType = "STANDARD ROOM";
                                            if (oRez.Supplier != "PrimeRunner")
                                            {
                                                tMusteri.HotelName = "XHOTEL";
                                            }
                                            tMusteri.Board = "XBOARD";
                                        }
                                        // Hotel is resolved first because the room type and board
                                        // lookups are filtered by the hotel id found here; with no
                                        // hotel match both filters look for id 0. Each lookup
                                        // gives 0 when nothing matches.
                                        tMusteri.CrossHotelId = CrossHotelOperatorList.Where(p => p.OperatorHotelCode == tMusteri.HotelName.Trim()).Select(s => s.HotelRecId).FirstOrDefault();
                                        tMusteri.CrossRoomTypeId = CrossRoomTypeList.Where(p => p.OperatorRoomCode == tMusteri.RoomType.Trim() && p.OperatorGroupId == tMusteri.CrossHotelId).Select(s => s.HotelRoomTypeRecId).FirstOrDefault();
                                        tMusteri.CrossBoardId = CrossBoardList.Where(p => p.OperatorBoardCode == tMusteri.Board.Trim() && p.HotelRecId == tMusteri.CrossHotelId).Select(s => s.BoardRecId).FirstOrDefault();
                                        // Each kind of failed lookup is written at most once per
                                        // room row, however many guests fail it, because the
                                        // Contains checks look for Board, Otel and Oda already
                                        // present in ErrorMessage.
                                        if (tMusteri.CrossBoardId == 0 && !oRez.ErrorMessage.Contains("Board")) oRez.ErrorMessage += "Board bulunamadı-";
                                        if (tMusteri.CrossHotelId == 0 && !oRez.ErrorMessage.Contains("Otel")) oRez.ErrorMessage += "Otel bulunamadı-";
                                        if (tMusteri.CrossRoomTypeId == 0 && !oRez.ErrorMessage.Contains("Oda")) oRez.ErrorMessage += "Oda Tipi bulunamadı-";
                                        // The XML carries no flight data, so the airport and
                                        // flight code fields get ??? and the flight dates reuse
                                        // check-in and check-out.
                                        tMusteri.DonusHavaalaniKodu = "???";
                                        tMusteri.DonusUcagiKodu = "???";
                                        tMusteri.varisHavaalaniKodu = "???";
                                        tMusteri.GidisHavaalaniKodu = "???";
                                        tMusteri.GidisUcakKodu = "???";
                                        tMusteri.GidisUcusTarihi = tMusteri.CiDate;
                                        tMusteri.DonusUcusTarihi = tMusteri.CoDate;
                                        tMusteri.OdadakiKacinciKisi = rorder;
                                        rorder++;
                                        // Every guest of the room gets the whole per-room sale and
                                        // buy amounts, not a share by guest count; the currency
                                        // code goes into both the remark and the currency id
                                        // fields.
                                        tMusteri.SaleAmount = (decimal)salePrice;
                                        tMusteri.SaleRemark = sellCurr;
                                        tMusteri.SaleCurrencyId = sellCurr;
                                        if (oRez.PrivatePrice)
                                        {
                                            tMusteri.BuyAmount = (decimal)buyPrice;
                                            tMusteri.BuyRemark = costCurr;
                                            tMusteri.BuyCurrencyId = costCurr;
                                        }
                                        // Runs after the buy amount is set, so cancelled rows keep
                                        // their currencies but end with both amounts at zero.
                                        if (oRez.Turu == "İptal")
                                        {
                                            tMusteri.BuyAmount = 0;
                                            tMusteri.SaleAmount = 0;
                                        }

                                        oRez.RezervasyonMusteri.Add(tMusteri);
                                    }
                                    // The room row is added only after all its guests are built,
                                    // so an exception in the middle of a room adds nothing for
                                    // that room; rows from earlier rooms are removed by the
                                    // rollback in the catch.
                                    RezervasyonList.Add(oRez);
                                }
                            }
                        }
                        #endregion
                    }
                    catch (Exception e)
                    {
                        // Removes from the end back to the count taken before this reservation,
                        // which works because rows are only ever appended during the loop.
                        while (RezervasyonList.Count > rowsBefore)
                        {
                            RezervasyonList.RemoveAt(RezervasyonList.Count - 1);
                        }
                        try
                        {
                            // CorrectJuniperReservation receives the whole reservation and only
                            // its JData is used; assigning it back replaces the XML on the fetched
                            // object, so the later error row and any later use see the corrected
                            // text.
                            var corrects = CorrectJuniperReservation(reservation);
                            reservation.JData = corrects.JData;
                            #region Reservasyon Mus
                            // Second pass with the same mapping as the first; a change to the
                            // mapping above has to be made here too. Here the placeholder board
                            // code is set before the hotel name, with the same result.
                            XDocument reservationXML = XDocument.Parse(reservation.JData);

                            XElement root = reservationXML.Root;

                            foreach (XElement booking in root.Elements("Booking"))
                            {
                                List<XElement> lines = booking.Element("Lines").Elements("Line").ToList();
                                foreach (XElement line in lines)
                                {

                                    List<XElement> paxes = line.Element("Paxes").Elements("Pax").ToList();
                                    List<XElement> rooms = line.Element("roomlist").Elements("room").ToList();
                                    string Country = line.Element("Zone").Element("country").Value;
                                    string confirmationId = line.Element("ExternalSupplierConfirmationNumber").Value;
                                    double buyPrice = 0;
                                    double salePrice = 0;
                                    string costCurr = line.Element("CostCurrency").Value;
                                    string sellCurr = line.Element("SellCurrency").Value;
                                    string suupliSelected = line.Element("Supplier").Element("SupplierName").Value;
                                    if (costCurr == "TRY") costCurr = "TL";
                                    if (sellCurr == "TRY") sellCurr = "TL";
                                    try
                                    {
                                        string rbuyPrice = line.Element("CostBaseLine").Value;
                                        if (suupliSelected == "H2H - Expedia Collect Rapid")
                                        {
                                            rbuyPrice = line.Element("NetCostLine").Value;
                                        }
                                        string rsalePrice = line.Element("SellingPrice").Value;
                                        if (myCIintl.NumberDecimalSeparator == ".")
                                        {
                                            rbuyPrice = rbuyPrice.Replace(",", ".");
                                            rsalePrice = rsalePrice.Replace(",", ".");
                                        }
                                        if (myCIintl.NumberDecimalSeparator == ",")
                                        {
                                            rbuyPrice = rbuyPrice.Replace(".", ",");
                                            rsalePrice = rsalePrice.Replace(".", ",");
                                        }
                                        double vXbuyPrice = Convert.ToDouble(rbuyPrice);
                                        double vXsalePrice = Convert.ToDouble(rsalePrice);
                                        buyPrice = Math.Round(vXbuyPrice / rooms.Count(), 2, MidpointRounding.AwayFromZero);
                                        salePrice = Math.Round(vXsalePrice / rooms.Count(), 2, MidpointRounding.AwayFromZero);
                                    }
                                    catch (Exception)
                                    {
                                        // A failure here reaches the outer catch, and the
                                        // reservation becomes a single error row.
                                        throw;
                                    }
                                    string hotelRemark = "";
                                    try
                                    {
                                        hotelRemark = line.Element("Remarks").Value;
                                        hotelRemark = buyPrice.ToString("n2") + costCurr + "_" + hotelRemark;
                                    }
                                    catch
                                    { }
                                    foreach (XElement room in rooms)
                                    {
                                        TextRezervasyon oRez = new TextRezervasyon();
                                        oRez.ErrorMessage = "";
                                        oRez.HotelRemark = hotelRemark;
                                        oRez.RenlatorRecId = reservation.RecId;
                                        oRez.VoucherNumber = reservation.Voucher;
                                        oRez.CheckInDate = Convert.ToDateTime(line.Element("BeginTravelDate").Value);
                                        oRez.CheckOutDate = Convert.ToDateTime(line.Element("EndTravelDate").Value);
                                        oRez.SatisTarihi = Convert.ToDateTime(booking.Attribute("BookingDate").Value);
                                        TimeSpan diff1 = oRez.CheckOutDate.Value - oRez.CheckInDate.Value;
                                        oRez.GecelemeSayisi = Convert.ToInt32(diff1.Days);
                                        oRez.RezervasyonMusteri = new List<TextRezervasyonMusteri>();
                                        oRez.Supplier = suupliSelected;
                                        oRez.ContactName = booking.Element("Holder").Element("NameHolder").Value;
                                        oRez.ContactSurname = booking.Element("Holder").Element("LastName").Value;
                                        oRez.ContactEmail = booking.Element("Holder").Element("Email").Value;
                                        oRez.ContactPhone = booking.Element("Holder").Element("Phone1").Value;
                                        oRez.ContactVDNo = booking.Element("Holder").Element("Dni").Value;
                                        string c1 = booking.Element("Holder").Element("Country").Value;
                                        string c2 = booking.Element("Holder").Element("City").Value;
                                        string natName = booking.Element("Holder").Element("Nacionalidad").Value;
                                        int nat = 0;
                                        if (!string.IsNullOrEmpty(natName))
                                        {
                                            nat = CrossCountries.Where(p => p.OperatorCountryCode == natName).Select(s => s.CountryRecId.GetValueOrDefault()).FirstOrDefault();
                                        }
                                        oRez.ContactAddress = booking.Element("Holder").Element("Address").Value + " " + c2 + " " + c1;
                                        oRez.TextOperatorCode = booking.Element("Customer").Element("Name").Value;
                                        oRez.OperatorId = CrossOperators.Where(p => p.OperatorText == oRez.TextOperatorCode).Select(s => s.OperatorId).FirstOrDefault();
                                        if (oRez.OperatorId.GetValueOrDefault() == 0) oRez.ErrorMessage += "Operator Bulunamadı-";
                                        oRez.PrivatePrice = true;
                                        if (Country != null)
                                        {
                                            oRez.Country = Country.ToString();
                                        }
                                        if (!string.IsNullOrEmpty(natName))
                                        {
                                            oRez.HotelRemark += " | " + natName;
                                        }
                                        if (confirmationId != null)
                                        {
                                            oRez.Remark3 = confirmationId.ToString();
                                        }
                                        oRez.SiraNo = six;
                                        six++;
                                        List<XElement> roomPax = room.Element("paxes").Elements("pax").ToList();
                                        oRez.AccomAdultPax = Convert.ToInt32(roomPax.Where(p => p.Element("typepax").Value.Trim() == "Adult").Count());
                                        oRez.AccomChildCount = Convert.ToInt32(roomPax.Where(p => p.Element("typepax").Value.Trim() == "Child").Count()); oRez.Adult = (short)oRez.AccomAdultPax.Value;
                                        oRez.Child = (short)oRez.AccomChildCount.Value;
                                        oRez.RecId = rectinit;
                                        rectinit++;
                                        oRez.RoomNumber = 1;
                                        if (oRez.RoomNumber == 0) oRez.RoomNumber = 1;
                                        string status = booking.Attribute("Status").Value;
                                        oRez.Turu = (status == "CaC" || status == "Cac" || status == "Can") ? "İptal" : "Yeni";
                                        oRez.Opsiyonlu = (status == "RQ") ? 1 : 0;
                                        oRez.Baby = Convert.ToInt16(roomPax.Where(p => p.Element("typepax").Value.Trim() == "Baby").Count());
                                        oRez.orginaltype = booking.Attribute("AgencyRef").Value;
                                        int rorder = 1;
                                        foreach (XElement pax in roomPax)
                                        {
                                            TextRezervasyonMusteri tMusteri = new TextRezervasyonMusteri();
                                            tMusteri.HotelName = room.Element("namehotel").Value;
                                            oRez.HotelJuniper = tMusteri.HotelName;
                                            tMusteri.Board = room.Element("boardtype").Value;
                                            tMusteri.CiDate = Convert.ToDateTime(oRez.CheckInDate);
                                            tMusteri.CoDate = Convert.ToDateTime(oRez.CheckOutDate);
                                            tMusteri.FirstName = pax.Element("name").Value.Trim();
                                            tMusteri.LastName = pax.Element("lastname").Value.Trim();
                                            tMusteri.Titler = "Mr";
                                            tMusteri.CountryId = nat;
                                            if (oRez.Turu == "İptal") tMusteri.CancelReservation = true;
                                            tMusteri.Id = Convert.ToInt32(reservation.Code2);

                                            string age = pax.Element("typepax").Value;
                                            if (age == "Child") tMusteri.Titler = "Chd";
                                            if (age == "Baby") tMusteri.Titler = "Inf";
                                            var veryLastPax = paxes.Where(p => p.Element("Name").Value.Trim() == tMusteri.FirstName && p.Element("LastName").Value.Trim() == tMusteri.LastName).FirstOrDefault();
                                            int ageNumber = veryLastPax == null ? 0 : Convert.ToInt32(veryLastPax.Element("Age").Value);
                                            tMusteri.Age = (short)ageNumber;
                                            if (ageNumber > 0)
                                            {
                                                tMusteri.BirthDate = DateTime.Today.AddYears((ageNumber * -1));
                                            }
                                            tMusteri.RoomType = room.Element("typeroomname").Value;
                                            if (oRez.Supplier != "Prime Travel Turkey" && !oRez.Supplier.StartsWith("PTS"))
                                            {
                                                oRez.RoomTypeJuniper = tMusteri.RoomType;
                                                tMusteri.RoomType = "STANDARD ROOM";
                                                tMusteri.Board = "XBOARD";
                                                if (oRez.Supplier != "PrimeRunner")
                                                {
                                                    tMusteri.HotelName = "XHOTEL";
                                                }
                                            }
                                            tMusteri.CrossHotelId = CrossHotelOperatorList.Where(p => p.OperatorHotelCode == tMusteri.HotelName.Trim()).Select(s => s.HotelRecId).FirstOrDefault();
                                            tMusteri.CrossRoomTypeId = CrossRoomTypeList.Where(p => p.OperatorRoomCode == tMusteri.RoomType.Trim() && p.OperatorGroupId == tMusteri.CrossHotelId).Select(s => s.HotelRoomTypeRecId).FirstOrDefault();
                                            tMusteri.CrossBoardId = CrossBoardList.Where(p => p.OperatorBoardCode == tMusteri.Board.Trim() && p.HotelRecId == tMusteri.CrossHotelId).Select(s => s.BoardRecId).FirstOrDefault();
                                            if (tMusteri.CrossBoardId == 0 && !oRez.ErrorMessage.Contains("Board")) oRez.ErrorMessage += "Board bulunamadı-";
                                            if (tMusteri.CrossHotelId == 0 && !oRez.ErrorMessage.Contains("Otel")) oRez.ErrorMessage += "Otel bulunamadı-";
                                            if (tMusteri.CrossRoomTypeId == 0 && !oRez.ErrorMessage.Contains("Oda")) oRez.ErrorMessage += "Oda Tipi bulunamadı-";
                                            tMusteri.DonusHavaalaniKodu = "???";
                                            tMusteri.DonusUcagiKodu = "???";
                                            tMusteri.varisHavaalaniKodu = "???";
                                            tMusteri.GidisHavaalaniKodu = "???";
                                            tMusteri.GidisUcakKodu = "???";
                                            tMusteri.GidisUcusTarihi = tMusteri.CiDate;
                                            tMusteri.DonusUcusTarihi = tMusteri.CoDate;
                                            tMusteri.OdadakiKacinciKisi = rorder;
                                            rorder++;
                                            tMusteri.SaleAmount = (decimal)salePrice;
                                            tMusteri.SaleRemark = sellCurr;
                                            tMusteri.SaleCurrencyId = sellCurr;
                                            if (oRez.PrivatePrice)
                                            {
                                                tMusteri.BuyAmount = (decimal)buyPrice;
                                                tMusteri.BuyRemark = costCurr;
                                                tMusteri.BuyCurrencyId = costCurr;
                                            }
                                            if (oRez.Turu == "İptal")
                                            {
                                                tMusteri.BuyAmount = 0;
                                                tMusteri.SaleAmount = 0;
                                            }
                                            oRez.RezervasyonMusteri.Add(tMusteri);
                                        }
                                        RezervasyonList.Add(oRez);
                                    }
                                }
                            }
                            #endregion
                        }
                        catch (Exception m)
                        {
                            // If the corrected XML also throws, the reservation is represented by
                            // one row holding only an error text with Code2 and an empty guest
                            // list; OperatorId is not set on it here.
                            TextRezervasyon oRez = new TextRezervasyon();
                            oRez.ErrorMessage = "Xml Hatalı Id:" + reservation.Code2;
                            oRez.RezervasyonMusteri = new List<TextRezervasyonMusteri>();
                            RezervasyonList.Add(oRez);
                        }
                    }
                }

                // Distinct operator ids with a positive value across the whole list, including
                // rows left from earlier calls.
                List<int> oids = RezervasyonList.Where(p => p.OperatorId.GetValueOrDefault() > 0).GroupBy(p => p.OperatorId).Select(g => g.Key.GetValueOrDefault()).ToList();
                foreach (int i in oids)
                {
                    // Distinct vouchers of that operator, skipping cancelled rows; the remote call
                    // is made only when at least one remains.
                    List<string> exRezes = RezervasyonList.Where(p => p.OperatorId == i && p.Turu != "İptal").GroupBy(p => p.VoucherNumber).Select(g => g.Key).ToList();
                    if (exRezes.Count > 0)
                    {
                        // GetVoucherForOperator receives the voucher list and operator id; in each
                        // returned message with ErrorType of 2 or less, Message is compared with
                        // VoucherNumber.
                        List<returnMessage> ders = BelteTixMain.rClient.GetVoucherForOperator(exRezes, i, false);
                        foreach (returnMessage mess in ders)
                        {
                            // Messages with ErrorType above 2 are ignored.
                            if (mess.ErrorType > 2)
                            {

                            }
                            else
                            {
                                // Every row of this operator with that voucher is relabelled
                                // Değişiklik, whatever its current Turu, including each room row
                                // built from the same voucher.
                                List<TextRezervasyon> gs = RezervasyonList.Where(p => p.OperatorId == i && p.VoucherNumber == mess.Message).ToList();
                                foreach (TextRezervasyon g in gs)
                                {
                                    g.Turu = "Değişiklik";
                                }
                            }
                        }
                    }
                }
                // The binding source is pointed at the whole list and both grids are refreshed,
                // since rows were added and Turu values changed in place.
                rezervasyonBindingSource.DataSource = RezervasyonList;

                // Both dock panels are shown and every group in gridView1 is expanded before the
                // refresh.
                dockPanel3.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                dockPanel4.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                gridView1.ExpandAllGroups();
                gridControl1.RefreshDataSource();
                gridControl2.RefreshDataSource();
            }
            }
            finally
            {
            // Runs even when fetching, checking or binding throws, so the wait form does not stay
            // open.
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
            }
        }
    }
}
