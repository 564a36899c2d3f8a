/*
 * Holds one-line lambdas for the text reservation import form, used as predicates, key selectors,
 * projections and item actions. They fall into four groups. The first filters import rows
 * (TextRezervasyon) and their guests (TextRezervasyonMusteri) by title, age, operator and cross
 * mapping. The second reads price list remarks, detail amounts, currencies, boards, hotels and
 * authority records. The third sets flags, contract ids, reservation type and state on
 * ReservationDetail rows, and the fourth writes a message into TextRezervasyon.ErrorMessage. No
 * state is kept: each member reads or writes only its argument, and many bodies repeat under
 * different names, so a rule change may need to be made in each copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BelteTix
{
    public partial class TextIntegrationForm : DevExpress.XtraEditors.XtraForm
    {
        private sealed partial class dmp
        {
            /// <summary>
            /// Returns the stop-sale remark of a price list. Later triples such as asxj, asxk and
            /// asxl read the quota, release and stop-sale remarks of the same list.
            /// </summary>
            internal string asus(BelteTix.Data.PriceList p) => p.StopSaleRemark;

            /// <summary>
            /// Keeps price list details whose Extra is 0. The same test recurs in asuv, asxh, asxr,
            /// asxt, atia and atkw, each next to an amount reader.
            /// </summary>
            internal bool asut(BelteTix.Data.PriceListDetail r) => r.Extra == 0;

            /// <summary>
            /// Amount is nullable, so GetValueOrDefault turns a missing amount into 0 before the
            /// cast. A null amount gives 0.0, and an amount of 12.5 gives 12.5.
            /// </summary>
            internal double asuu(BelteTix.Data.PriceListDetail r) => (double)r.Amount.GetValueOrDefault();

            internal bool asuv(BelteTix.Data.PriceListDetail r) => r.Extra == 0;

            internal double asuw(BelteTix.Data.PriceListDetail r) => (double)r.Amount.GetValueOrDefault();

            /// <summary>
            /// Matches customer price details of Type 1. The next three members repeat this test,
            /// and asvd matches Type 2 instead.
            /// </summary>
            internal bool asux(BelteTix.Data.CustomerPriceDetail p) => p.Type == 1;

            internal bool asuy(BelteTix.Data.CustomerPriceDetail p) => p.Type == 1;

            internal bool asuz(BelteTix.Data.CustomerPriceDetail p) => p.Type == 1;

            internal bool asva(BelteTix.Data.CustomerPriceDetail p) => p.Type == 1;

            /// <summary>
            /// Child test on a stored reservation customer, matching "Chd" or "Inf" exactly. The
            /// import-side aswn instead accepts any title that contains "Inf".
            /// </summary>
            internal bool asvb(BelteTix.Data.ReservationDetailCustomer c) => c.Customer.Titler == "Chd" || c.Customer.Titler == "Inf";

            /// <summary>
            /// Casts the stored customer's Age to a nullable byte.
            /// </summary>
            internal byte? asvc(BelteTix.Data.ReservationDetailCustomer p) => (byte?)p.Customer.Age;

            internal bool asvd(BelteTix.Data.CustomerPriceDetail p) => p.Type == 2;

            /// <summary>
            /// Reads the nullable ReservationStatus of a reservation detail. asxx, atim and atlg do
            /// the same.
            /// </summary>
            internal byte? asve(BelteTix.Data.ReservationDetail c) => c.ReservationStatus;

            /// <summary>
            /// Sets RecordSource to 1 on the detail.
            /// </summary>
            internal void asvf(BelteTix.Data.ReservationDetail p) => p.RecordSource = 1;

            /// <summary>
            /// Clears the buy-side baby-free flag. From here on each buy-flag setter sits next to a
            /// sale-flag setter that writes the same value, both false or both true.
            /// </summary>
            internal void asvg(BelteTix.Data.ReservationDetail p) => p.BuyBabyFree = false;

            internal void asvh(BelteTix.Data.ReservationDetail p) => p.SaleBabyFree = false;

            internal void asvi(BelteTix.Data.ReservationDetail p) => p.BuyBabyFree = true;

            internal void asvj(BelteTix.Data.ReservationDetail p) => p.SaleBabyFree = true;

            internal void asvk(BelteTix.Data.ReservationDetail p) => p.BuyBabyFree = false;

            internal void asvl(BelteTix.Data.ReservationDetail p) => p.SaleBabyFree = false;

            internal void asvm(BelteTix.Data.ReservationDetail p) => p.BuyBabyFree = false;

            internal void asvn(BelteTix.Data.ReservationDetail p) => p.SaleBabyFree = false;

            internal void asvo(BelteTix.Data.ReservationDetail p) => p.BuyBabyFree = true;

            internal void asvp(BelteTix.Data.ReservationDetail p) => p.SaleBabyFree = true;

            internal void asvq(BelteTix.Data.ReservationDetail p) => p.BuyBabyFree = false;

            internal void asvr(BelteTix.Data.ReservationDetail p) => p.SaleBabyFree = false;

            /// <summary>
            /// Copies the sale invoice contract id into ContractId. With asvt, asvu and asvv, both
            /// contract fields and both buy invoice fields end up equal to the sale invoice ids.
            /// </summary>
            internal void asvs(BelteTix.Data.ReservationDetail c) => c.ContractId = c.SaleInvContractId;

            internal void asvt(BelteTix.Data.ReservationDetail c) => c.ContractId2 = c.SaleInvContractId2;

            internal void asvu(BelteTix.Data.ReservationDetail c) => c.BuyInvContractId = c.SaleInvContractId;

            internal void asvv(BelteTix.Data.ReservationDetail c) => c.BuyInvContractId2 = c.SaleInvContractId2;

            /// <summary>
            /// Key selector that wraps the detail's BuySaleDate in a new bu&lt;DateTime?&gt; so
            /// details can be grouped by that date.
            /// </summary>
            internal bu<DateTime?> asvw(BelteTix.Data.ReservationDetail cl) => new bu<DateTime?>(cl.BuySaleDate);

            /// <summary>
            /// Builds a fresh bu&lt;DateTime?&gt; from the BuySaleDate held in a group's key.
            /// </summary>
            internal bu<DateTime?> asvx(IGrouping<bu<DateTime?>, BelteTix.Data.ReservationDetail> g) => new bu<DateTime?>(g.Key.BuySaleDate);

            /// <summary>
            /// Reads BuySaleDate back out of a bu&lt;DateTime?&gt; key.
            /// </summary>
            internal DateTime? asvy(bu<DateTime?> c) => c.BuySaleDate;

            internal void asvz(BelteTix.Data.ReservationDetail p) => p.BuyBabyFree = false;

            internal void aswa(BelteTix.Data.ReservationDetail p) => p.SaleBabyFree = false;

            internal void aswb(BelteTix.Data.ReservationDetail p) => p.BuyBabyFree = true;

            internal void aswc(BelteTix.Data.ReservationDetail p) => p.SaleBabyFree = true;

            internal void aswd(BelteTix.Data.ReservationDetail p) => p.BuyBabyFree = false;

            internal void aswe(BelteTix.Data.ReservationDetail p) => p.SaleBabyFree = false;

            internal void aswf(BelteTix.Data.ReservationDetail p) => p.BuyBabyFree = false;

            internal void aswg(BelteTix.Data.ReservationDetail p) => p.SaleBabyFree = false;

            internal void aswh(BelteTix.Data.ReservationDetail p) => p.BuyBabyFree = true;

            internal void aswi(BelteTix.Data.ReservationDetail p) => p.SaleBabyFree = true;

            internal void aswj(BelteTix.Data.ReservationDetail p) => p.BuyBabyFree = false;

            internal void aswk(BelteTix.Data.ReservationDetail p) => p.SaleBabyFree = false;

            /// <summary>
            /// True for an import row whose ImportType is exactly "NEU". String == is ordinal and
            /// case-sensitive, so "neu" does not match.
            /// </summary>
            internal bool aswl(TextRezervasyon C) => C.ImportType == "NEU";

            /// <summary>
            /// The same test against the literal "STO".
            /// </summary>
            internal bool aswm(TextRezervasyon C) => C.ImportType == "STO";

            /// <summary>
            /// Child-or-infant test on an import guest. "Chd" must match exactly, while any title
            /// containing "Inf", such as "Inf" or "Infant", also matches.
            /// </summary>
            internal bool aswn(TextRezervasyonMusteri p) => p.Titler == "Chd" || p.Titler.Contains("Inf");

            /// <summary>
            /// Reads the guest's Age as a nullable short. Many later members repeat this reader.
            /// </summary>
            internal short? aswo(TextRezervasyonMusteri p) => p.Age;

            internal bool aswp(TextRezervasyonMusteri p) => p.Titler == "Chd";

            internal short? aswq(TextRezervasyonMusteri p) => p.Age;

            /// <summary>
            /// Adult test: the titles "Mrs", "Mr" and "Grp" match, so "Chd" and "Inf" guests fall
            /// outside it.
            /// </summary>
            internal bool aswr(TextRezervasyonMusteri p) => p.Titler == "Mrs" || p.Titler == "Mr" || p.Titler == "Grp";

            /// <summary>
            /// Exact child test. Together with aswt's exact infant test, it lets the two be counted
            /// apart, and a title such as "Infant" matches neither.
            /// </summary>
            internal bool asws(TextRezervasyonMusteri p) => p.Titler == "Chd";
            internal bool aswt(TextRezervasyonMusteri p) => p.Titler == "Inf";
            internal bool aswu(TextRezervasyonMusteri p) => p.Titler == "Chd" || p.Titler.Contains("Inf");
            internal short? aswv(TextRezervasyonMusteri c) => c.Age;

            internal bool asww(TextRezervasyonMusteri p) => p.Titler == "Chd";

            internal short? aswx(TextRezervasyonMusteri c) => c.Age;

            internal bool aswy(TextRezervasyonMusteri p) => p.Titler == "Chd" || p.Titler.Contains("Inf");

            internal short? aswz(TextRezervasyonMusteri c) => c.Age;

            internal short? asxa(TextRezervasyonMusteri c) => c.Age;

            internal bool asxb(TextRezervasyonMusteri p) => p.Titler == "Chd";

            internal short? asxc(TextRezervasyonMusteri c) => c.Age;

            internal short? asxd(TextRezervasyonMusteri c) => c.Age;

            /// <summary>
            /// Matches the service type whose Code is exactly "GRP".
            /// </summary>
            internal bool asxe(BelteTix.Data.ServiceType g) => g.Code == "GRP";

            /// <summary>
            /// Projects a hotel's Region.
            /// </summary>
            internal int asxf(BelteTix.Data.Hotel c) => c.Region;

            internal bool asxg(BelteTix.Data.ServiceType g) => g.Code == "GRP";

            internal bool asxh(BelteTix.Data.PriceListDetail r) => r.Extra == 0;

            internal double asxi(BelteTix.Data.PriceListDetail r) => (double)r.Amount.GetValueOrDefault();

            internal string asxj(BelteTix.Data.PriceList p) => p.QuotaRemark;

            internal string asxk(BelteTix.Data.PriceList p) => p.ReleaseRemark;

            internal string asxl(BelteTix.Data.PriceList p) => p.StopSaleRemark;

            internal short? asxm(TextRezervasyonMusteri c) => c.Age;

            internal short? asxn(TextRezervasyonMusteri c) => c.Age;

            internal string asxo(BelteTix.Data.PriceList p) => p.QuotaRemark;

            internal string asxp(BelteTix.Data.PriceList p) => p.ReleaseRemark;

            internal string asxq(BelteTix.Data.PriceList p) => p.StopSaleRemark;

            internal bool asxr(BelteTix.Data.PriceListDetail r) => r.Extra == 0;

            internal double asxs(BelteTix.Data.PriceListDetail r) => (double)r.Amount.GetValueOrDefault();

            internal bool asxt(BelteTix.Data.PriceListDetail r) => r.Extra == 0;

            internal double asxu(BelteTix.Data.PriceListDetail r) => (double)r.Amount.GetValueOrDefault();

            /// <summary>
            /// Matches the currency record whose CurencyCode is "USD". atik and atil match "EUR"
            /// the same way.
            /// </summary>
            internal bool asxv(BelteTix.Data.Currency c) => c.CurencyCode == "USD";

            internal bool asxw(BelteTix.Data.Currency c) => c.CurencyCode == "USD";

            internal byte? asxx(BelteTix.Data.ReservationDetail c) => c.ReservationStatus;

            /// <summary>
            /// Sets PrintState to 2 on the detail.
            /// </summary>
            internal void asxy(BelteTix.Data.ReservationDetail p) => p.PrintState = 2;

            internal void asxz(BelteTix.Data.ReservationDetail p) => p.BuyBabyFree = false;

            internal void asya(BelteTix.Data.ReservationDetail p) => p.SaleBabyFree = false;

            internal void asyb(BelteTix.Data.ReservationDetail p) => p.BuyBabyFree = true;

            internal void asyc(BelteTix.Data.ReservationDetail p) => p.SaleBabyFree = true;

            internal void asyd(BelteTix.Data.ReservationDetail p) => p.BuyBabyFree = false;

            internal void asye(BelteTix.Data.ReservationDetail p) => p.SaleBabyFree = false;

            /// <summary>
            /// Repeats the asvs to asvv copy, so ContractId and BuyInvContractId take
            /// SaleInvContractId, and the "2" fields take SaleInvContractId2.
            /// </summary>
            internal void asyf(BelteTix.Data.ReservationDetail c) => c.ContractId = c.SaleInvContractId;

            internal void asyg(BelteTix.Data.ReservationDetail c) => c.ContractId2 = c.SaleInvContractId2;

            internal void asyh(BelteTix.Data.ReservationDetail c) => c.BuyInvContractId = c.SaleInvContractId;

            internal void asyi(BelteTix.Data.ReservationDetail c) => c.BuyInvContractId2 = c.SaleInvContractId2;

            /// <summary>
            /// Matches an authority record only when FormName is "OnlyTransferList" and Code is
            /// "Genel" together. asyk then projects the matched record's RecId.
            /// </summary>
            internal bool asyj(BelteTix.Data.Authority a) => a.FormName == "OnlyTransferList" && a.Code == "Genel";

            internal int asyk(BelteTix.Data.Authority a) => a.RecId;

            /// <summary>
            /// Reads the operator's nullable CountryId. asym and asyn read its nullable
            /// TransferType.
            /// </summary>
            internal int? asyl(BelteTix.Data.Operator t) => t.CountryId;

            internal int? asym(BelteTix.Data.Operator t) => t.TransferType;

            internal int? asyn(BelteTix.Data.Operator t) => t.TransferType;

            /// <summary>
            /// Writes the literal "MEVCUT KAYITLAR" into the import row's ErrorMessage.
            /// </summary>
            internal void asyo(TextRezervasyon p) => p.ErrorMessage = "MEVCUT KAYITLAR";

            /// <summary>
            /// Uses the first guest's HotelName as the row's error message. RezervasyonMusteri must
            /// hold at least one entry, or the index throws.
            /// </summary>
            internal void asyp(TextRezervasyon p) => p.ErrorMessage = p.RezervasyonMusteri[0].HotelName;

            internal void asyq(TextRezervasyon p) => p.ErrorMessage = "MEVCUT KAYITLAR";

            /// <summary>
            /// Matches the board whose Code is "AI".
            /// </summary>
            internal bool atel(BelteTix.Data.Board c) => c.Code == "AI";

            /// <summary>
            /// Key selector that groups imported reservations by VoucherNumber. aten reads the
            /// string key back from each group.
            /// </summary>
            internal string atem(BelteTix.Data.ReservationImport c) => c.VoucherNumber;

            internal string aten(IGrouping<string, BelteTix.Data.ReservationImport> v) => v.Key;

            /// <summary>
            /// Groups imported reservations by OdaSayisi. atep reads the int key back from each
            /// group.
            /// </summary>
            internal int ateo(BelteTix.Data.ReservationImport g) => g.OdaSayisi;

            internal int atep(IGrouping<int, BelteTix.Data.ReservationImport> t) => t.Key;

            /// <summary>
            /// Matches processes whose name is exactly "EXCEL" and that have no main window, so
            /// instances the user has open on screen are not selected.
            /// </summary>
            internal bool atgf(System.Diagnostics.Process c) => c.ProcessName == "EXCEL" && c.MainWindowHandle == IntPtr.Zero;

            /// <summary>
            /// Ends the given process at once through Process.Kill, so whatever it had open is not
            /// saved. It sits next to the atgf filter for Excel instances without a window.
            /// </summary>
            internal void atgg(System.Diagnostics.Process c) => c.Kill();

            /// <summary>
            /// True when the row has no operator, meaning OperatorId is null or 0. An id of 5 gives
            /// false. atis and atlt repeat this test.
            /// </summary>
            internal bool atgh(TextRezervasyon item) => !item.OperatorId.HasValue || item.OperatorId.GetValueOrDefault() == 0;

            /// <summary>
            /// True unless the cross board, hotel and room type ids are all nonzero. For example,
            /// board 4, hotel 9, room type 0 gives true, while 4, 9, 2 gives false.
            /// </summary>
            internal bool atgi(TextRezervasyonMusteri p) => !(p.CrossBoardId != 0 && p.CrossHotelId != 0) || p.CrossRoomTypeId == 0;

            internal bool atgj(TextRezervasyonMusteri p) => p.Titler == "Chd" || p.Titler.Contains("Inf");

            internal bool atgk(TextRezervasyonMusteri p) => p.Titler == "Mrs" || p.Titler == "Mr" || p.Titler == "Grp";

            internal bool atgl(TextRezervasyonMusteri p) => p.Titler == "Chd";

            internal bool atgm(TextRezervasyonMusteri p) => p.Titler == "Inf";

            internal bool atgn(TextRezervasyonMusteri p) => p.Titler == "Chd" || p.Titler.Contains("Inf");

            internal short? atgo(TextRezervasyonMusteri c) => c.Age;

            internal bool atgp(TextRezervasyonMusteri p) => p.Titler == "Chd";

            internal short? atgq(TextRezervasyonMusteri c) => c.Age;

            internal bool atgr(TextRezervasyonMusteri p) => p.Titler == "Chd";

            internal short? atgs(TextRezervasyonMusteri c) => c.Age;

            internal bool atgt(TextRezervasyonMusteri p) => p.Titler == "Chd" || p.Titler.Contains("Inf");

            internal short? atgu(TextRezervasyonMusteri c) => c.Age;

            internal bool atgv(TextRezervasyonMusteri p) => p.Titler == "Chd";

            internal short? atgw(TextRezervasyonMusteri c) => c.Age;

            internal bool atgx(TextRezervasyonMusteri p) => p.Titler == "Chd" || p.Titler.Contains("Inf");

            internal short? atgy(TextRezervasyonMusteri c) => c.Age;

            internal bool atgz(TextRezervasyonMusteri p) => p.Titler == "Chd";

            internal short? atha(TextRezervasyonMusteri c) => c.Age;

            internal bool athb(TextRezervasyonMusteri p) => p.Titler == "Chd" || p.Titler.Contains("Inf");

            internal short? athc(TextRezervasyonMusteri c) => c.Age;

            /// <summary>
            /// Groups import rows by VoucherNumber, and athe reads the key back.
            /// </summary>
            internal string athd(TextRezervasyon g) => g.VoucherNumber;

            internal string athe(IGrouping<string, TextRezervasyon> s) => s.Key;

            /// <summary>
            /// Reads the row's nullable check-in date. athg reads the check-out date.
            /// </summary>
            internal DateTime? athf(TextRezervasyon p) => p.CheckInDate;

            internal DateTime? athg(TextRezervasyon p) => p.CheckOutDate;

            /// <summary>
            /// Matches details whose ReservationType is exactly 3. athl, athm and atho match types
            /// below 3, and athp moves a detail to 3.
            /// </summary>
            internal bool athh(BelteTix.Data.ReservationDetail p) => p.ReservationType == 3;

            /// <summary>
            /// True when any attached InvoiceCalcControl has Lock equal to true. A detail with no
            /// controls yields false.
            /// </summary>
            internal bool athi(BelteTix.Data.ReservationDetail p) => p.InvoiceCalcControls.Any((BelteTix.Data.InvoiceCalcControl s) => s.Lock == true);

            /// <summary>
            /// Writes the literal "Kilitli" into the row's ErrorMessage.
            /// </summary>
            internal void athk(TextRezervasyon p) => p.ErrorMessage = "Kilitli";

            internal bool athl(BelteTix.Data.ReservationDetail p) => p.ReservationType < 3;

            internal bool athm(BelteTix.Data.ReservationDetail p) => p.ReservationType < 3;

            /// <summary>
            /// Marks the detail for saving as a change by setting State to Update.
            /// </summary>
            internal void athn(BelteTix.Data.ReservationDetail s) => s.State = BelteTix.Data.State.Update;

            internal bool atho(BelteTix.Data.ReservationDetail p) => p.ReservationType < 3;

            /// <summary>
            /// Sets ReservationType to 3. After this, athl, athm and atho no longer match the
            /// detail and athh does.
            /// </summary>
            internal void athp(BelteTix.Data.ReservationDetail s) => s.ReservationType = 3;

            internal bool athq(TextRezervasyonMusteri p) => p.Titler == "Chd" || p.Titler.Contains("Inf");

            internal short? athr(TextRezervasyonMusteri p) => p.Age;

            internal bool aths(TextRezervasyonMusteri p) => p.Titler == "Mrs" || p.Titler == "Mr" || p.Titler == "Grp";

            internal bool atht(TextRezervasyonMusteri p) => p.Titler == "Chd";

            internal bool athu(TextRezervasyonMusteri p) => p.Titler == "Inf";

            internal bool athv(TextRezervasyonMusteri p) => p.Titler == "Chd" || p.Titler.Contains("Inf");

            internal short? athw(TextRezervasyonMusteri c) => c.Age;

            internal bool athx(TextRezervasyonMusteri p) => p.Titler == "Chd" || p.Titler.Contains("Inf");

            internal short? athy(TextRezervasyonMusteri c) => c.Age;

            /// <summary>
            /// Projects hotel Region again, followed by amount, remark and age readers that mirror
            /// the block from asxf to asxn.
            /// </summary>
            internal int athz(BelteTix.Data.Hotel c) => c.Region;

            internal bool atia(BelteTix.Data.PriceListDetail r) => r.Extra == 0;

            internal double atib(BelteTix.Data.PriceListDetail r) => (double)r.Amount.GetValueOrDefault();

            internal string atic(BelteTix.Data.PriceList p) => p.QuotaRemark;

            internal string atid(BelteTix.Data.PriceList p) => p.ReleaseRemark;

            internal string atie(BelteTix.Data.PriceList p) => p.StopSaleRemark;

            internal short? atif(TextRezervasyonMusteri c) => c.Age;

            internal short? atig(TextRezervasyonMusteri c) => c.Age;

            internal string atih(BelteTix.Data.PriceList p) => p.QuotaRemark;

            internal string atii(BelteTix.Data.PriceList p) => p.ReleaseRemark;

            internal string atij(BelteTix.Data.PriceList p) => p.StopSaleRemark;

            internal bool atik(BelteTix.Data.Currency c) => c.CurencyCode == "EUR";

            internal bool atil(BelteTix.Data.Currency c) => c.CurencyCode == "EUR";

            internal byte? atim(BelteTix.Data.ReservationDetail c) => c.ReservationStatus;

            internal void atin(BelteTix.Data.ReservationDetail p) => p.BuyBabyFree = false;

            internal void atio(BelteTix.Data.ReservationDetail p) => p.SaleBabyFree = false;

            /// <summary>
            /// Matches authority records whose FormName is "Reservations", with no Code check,
            /// unlike asyj. atiq projects their RecId.
            /// </summary>
            internal bool atip(BelteTix.Data.Authority p) => p.FormName == "Reservations";

            internal int atiq(BelteTix.Data.Authority s) => s.RecId;

            /// <summary>
            /// Uses the first guest's HotelName as the message, so the row must have at least one
            /// guest.
            /// </summary>
            internal void atir(TextRezervasyon p) => p.ErrorMessage = p.RezervasyonMusteri[0].HotelName;

            internal bool atis(TextRezervasyon item) => !item.OperatorId.HasValue || item.OperatorId.GetValueOrDefault() == 0;

            internal bool atit(TextRezervasyonMusteri p) => !(p.CrossBoardId != 0 && p.CrossHotelId != 0) || p.CrossRoomTypeId == 0;

            internal bool atiu(TextRezervasyonMusteri p) => p.Titler == "Chd" || p.Titler.Contains("Inf");

            internal bool ativ(TextRezervasyonMusteri p) => p.Titler == "Mrs" || p.Titler == "Mr" || p.Titler == "Grp";

            internal bool atiw(TextRezervasyonMusteri p) => p.Titler == "Chd";

            internal bool atix(TextRezervasyonMusteri p) => p.Titler == "Inf";

            internal bool atiy(TextRezervasyonMusteri p) => p.Titler == "Chd" || p.Titler.Contains("Inf");

            internal short? atiz(TextRezervasyonMusteri c) => c.Age;

            internal bool atja(TextRezervasyonMusteri p) => p.Titler == "Chd";

            internal short? atjb(TextRezervasyonMusteri c) => c.Age;

            internal bool atjc(TextRezervasyonMusteri p) => p.Titler == "Chd";

            internal short? atjd(TextRezervasyonMusteri c) => c.Age;

            internal bool atje(TextRezervasyonMusteri p) => p.Titler == "Chd" || p.Titler.Contains("Inf");

            internal short? atjf(TextRezervasyonMusteri c) => c.Age;

            internal bool atjg(TextRezervasyonMusteri p) => p.Titler == "Chd";

            internal short? atjh(TextRezervasyonMusteri c) => c.Age;

            internal bool atji(TextRezervasyonMusteri p) => p.Titler == "Chd" || p.Titler.Contains("Inf");

            internal short? atjj(TextRezervasyonMusteri c) => c.Age;

            internal bool atjk(TextRezervasyonMusteri p) => p.Titler == "Chd";

            internal short? atjl(TextRezervasyonMusteri c) => c.Age;

            internal bool atjm(TextRezervasyonMusteri p) => p.Titler == "Chd" || p.Titler.Contains("Inf");

            internal short? atjn(TextRezervasyonMusteri c) => c.Age;

            /// <summary>
            /// Composite grouping key of VoucherNumber and nullable OperatorId. Two rows share a
            /// group only when both values are equal.
            /// </summary>
            internal kt<string, int?> atjo(TextRezervasyon cl) => new kt<string, int?>(cl.VoucherNumber, cl.OperatorId);

            /// <summary>
            /// Builds a PrimeVoucher from a group key. A null operator id becomes 0, so the keys
            /// ("V1", null) and ("V1", 0) give PrimeVouchers with equal fields.
            /// </summary>
            internal PrimeVoucher atjp(IGrouping<kt<string, int?>, TextRezervasyon> g) => new PrimeVoucher { Voucher = g.Key.VoucherNumber, OperatorId = g.Key.OperatorId.GetValueOrDefault() };

            internal DateTime? atjq(TextRezervasyon p) => p.CheckInDate;

            internal DateTime? atjr(TextRezervasyon p) => p.CheckOutDate;

            /// <summary>
            /// Matches details of ReservationType 3 or 4. atjv sets type 4, and athp earlier set
            /// type 3.
            /// </summary>
            internal bool atjs(BelteTix.Data.ReservationDetail p) => p.ReservationType == 3 || p.ReservationType == 4;

            /// <summary>
            /// Matches import rows whose Turu is "Değişiklik". atjw and atkk repeat it, and atkd
            /// matches "Yeni".
            /// </summary>
            internal bool atjt(TextRezervasyon p) => p.Turu == "Değişiklik";

            /// <summary>
            /// Marks the detail for update, followed by atjv setting its type to 4.
            /// </summary>
            internal void atju(BelteTix.Data.ReservationDetail p) => p.State = BelteTix.Data.State.Update;

            internal void atjv(BelteTix.Data.ReservationDetail p) => p.ReservationType = 4;

            internal bool atjw(TextRezervasyon p) => p.Turu == "Değişiklik";

            /// <summary>
            /// Writes the literal "Birden fazla Rezervasyon Mevcut" as the row's error message.
            /// </summary>
            internal void atjx(TextRezervasyon p) => p.ErrorMessage = "Birden fazla Rezervasyon Mevcut";

            /// <summary>
            /// Same lock test as athi: any invoice calc control with Lock equal to true.
            /// </summary>
            internal bool atjy(BelteTix.Data.ReservationDetail p) => p.InvoiceCalcControls.Any((BelteTix.Data.InvoiceCalcControl s) => s.Lock == true);

            internal void atka(TextRezervasyon p) => p.ErrorMessage = "Kilitli";

            /// <summary>
            /// True when any guest on the row has CancelReservation set. A row with no guests gives
            /// false, and atkh repeats the test.
            /// </summary>
            internal bool atkb(TextRezervasyon p) => p.RezervasyonMusteri.Any((TextRezervasyonMusteri s) => s.CancelReservation);

            internal bool atkd(TextRezervasyon p) => p.Turu == "Yeni";

            /// <summary>
            /// Writes "Mevcut Rezervasyon" as the row's error message.
            /// </summary>
            internal void atke(TextRezervasyon p) => p.ErrorMessage = "Mevcut Rezervasyon";

            /// <summary>
            /// Writes "İptal için kayıt bulunamadı" as the message, and atkj writes the same text.
            /// </summary>
            internal void atkf(TextRezervasyon p) => p.ErrorMessage = "İptal için kayıt bulunamadı";

            /// <summary>
            /// Writes "Fatura ya da Ödeme girilmiş" as the row's message.
            /// </summary>
            internal void atkg(TextRezervasyon p) => p.ErrorMessage = "Fatura ya da Ödeme girilmiş";

            internal bool atkh(TextRezervasyon p) => p.RezervasyonMusteri.Any((TextRezervasyonMusteri s) => s.CancelReservation);

            internal void atkj(TextRezervasyon p) => p.ErrorMessage = "İptal için kayıt bulunamadı";

            internal bool atkk(TextRezervasyon p) => p.Turu == "Değişiklik";

            /// <summary>
            /// Writes "Değişiklik için kayıt bulunamadı" as the row's message.
            /// </summary>
            internal void atkl(TextRezervasyon p) => p.ErrorMessage = "Değişiklik için kayıt bulunamadı";

            /// <summary>
            /// Starts another copy of the guest title and age tests. Here too "Chd" is exact and
            /// "Inf" is a substring match.
            /// </summary>
            internal bool atkm(TextRezervasyonMusteri p) => p.Titler == "Chd" || p.Titler.Contains("Inf");

            internal short? atkn(TextRezervasyonMusteri p) => p.Age;

            internal bool atko(TextRezervasyonMusteri p) => p.Titler == "Mrs" || p.Titler == "Mr" || p.Titler == "Grp";

            internal bool atkp(TextRezervasyonMusteri p) => p.Titler == "Chd";

            internal bool atkq(TextRezervasyonMusteri p) => p.Titler == "Inf";

            internal bool atkr(TextRezervasyonMusteri p) => p.Titler == "Chd" || p.Titler.Contains("Inf");

            internal short? atks(TextRezervasyonMusteri c) => c.Age;

            internal bool atkt(TextRezervasyonMusteri p) => p.Titler == "Chd" || p.Titler.Contains("Inf");

            internal short? atku(TextRezervasyonMusteri c) => c.Age;

            /// <summary>
            /// Projects hotel Region, followed by the Extra filter, the amount reader and the
            /// remark triples.
            /// </summary>
            internal int atkv(BelteTix.Data.Hotel c) => c.Region;

            internal bool atkw(BelteTix.Data.PriceListDetail r) => r.Extra == 0;

            /// <summary>
            /// A null Amount reads as 0.0 after GetValueOrDefault and the cast.
            /// </summary>
            internal double atkx(BelteTix.Data.PriceListDetail r) => (double)r.Amount.GetValueOrDefault();

            internal string atky(BelteTix.Data.PriceList p) => p.QuotaRemark;

            internal string atkz(BelteTix.Data.PriceList p) => p.ReleaseRemark;

            internal string atla(BelteTix.Data.PriceList p) => p.StopSaleRemark;

            internal short? atlb(TextRezervasyonMusteri c) => c.Age;

            internal short? atlc(TextRezervasyonMusteri c) => c.Age;

            internal string atld(BelteTix.Data.PriceList p) => p.QuotaRemark;

            internal string atle(BelteTix.Data.PriceList p) => p.ReleaseRemark;

            internal string atlf(BelteTix.Data.PriceList p) => p.StopSaleRemark;

            /// <summary>
            /// Reads ReservationStatus, followed by setters that clear both baby-free flags.
            /// </summary>
            internal byte? atlg(BelteTix.Data.ReservationDetail c) => c.ReservationStatus;

            internal void atlh(BelteTix.Data.ReservationDetail p) => p.BuyBabyFree = false;

            internal void atli(BelteTix.Data.ReservationDetail p) => p.SaleBabyFree = false;

            /// <summary>
            /// Authority filter on FormName "Reservations", with atlk projecting RecId.
            /// </summary>
            internal bool atlj(BelteTix.Data.Authority p) => p.FormName == "Reservations";

            internal int atlk(BelteTix.Data.Authority s) => s.RecId;

            /// <summary>
            /// Copies the first guest's HotelName into ErrorMessage and needs a non-empty guest
            /// list.
            /// </summary>
            internal void atll(TextRezervasyon p) => p.ErrorMessage = p.RezervasyonMusteri[0].HotelName;

            /// <summary>
            /// Reads the nullable StayDay of a product plan template detail.
            /// </summary>
            internal int? atlq(BelteTix.Data.ProductPlanTemplateDetail p) => p.StayDay;

            /// <summary>
            /// Projects a board's Code, and atls projects a hotel's HotelCode.
            /// </summary>
            internal string atlr(BelteTix.Data.Board s) => s.Code;

            internal string atls(BelteTix.Data.Hotel s) => s.HotelCode;

            /// <summary>
            /// Operator-missing test: OperatorId null or 0 gives true.
            /// </summary>
            internal bool atlt(TextRezervasyon item) => !item.OperatorId.HasValue || item.OperatorId.GetValueOrDefault() == 0;

            /// <summary>
            /// Cross-mapping test: true when board or hotel id is 0, or when room type id is 0.
            /// </summary>
            internal bool atlu(TextRezervasyonMusteri p) => !(p.CrossBoardId != 0 && p.CrossHotelId != 0) || p.CrossRoomTypeId == 0;

            /// <summary>
            /// Child-or-infant test with a substring match on "Inf".
            /// </summary>
            internal bool atlv(TextRezervasyonMusteri p) => p.Titler == "Chd" || p.Titler.Contains("Inf");

            /// <summary>
            /// Adult test on "Mrs", "Mr" or "Grp".
            /// </summary>
            internal bool atlw(TextRezervasyonMusteri p) => p.Titler == "Mrs" || p.Titler == "Mr" || p.Titler == "Grp";

            /// <summary>
            /// Exact "Chd" test. atly is the exact "Inf" counterpart.
            /// </summary>
            internal bool atlx(TextRezervasyonMusteri p) => p.Titler == "Chd";

            internal bool atly(TextRezervasyonMusteri p) => p.Titler == "Inf";
        }
    }
}
