/*
 * Fills BelteTixMain's static registries, then tops up missing defaults on the server. The order
 * matters: kodluFormList has to be complete before the two default loops run, since they enumerate
 * it. BelteTixMain.rClient must be reachable, and AuthorityList and codeCaptionList must be
 * non-null, because LINQ Where throws on a null source. Authorities are saved one call per form
 * and the whole list is then re-read; code captions are batched into one call and re-read only
 * when something was sent. The last statement sets Control.CheckForIllegalCrossThreadCalls to
 * false, which turns off the Windows Forms cross-thread check for every control in the process.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO.Compression;
using System.Timers;
using System.Net.Mail;
using System.ServiceModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Data;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraLayout;
using DevExpress.XtraNavBar;
using DevExpress.XtraRichEdit;
using DevExpress.XtraPrinting;
using System.ServiceModel.Channels;
using Popover = DevExpress.Utils.Menu.DXPopupMenu;


namespace BelteTix
{
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Rebuilds the registries this client reads at startup: the screen list with the actions
        /// that can be granted on each, the report category map and the commission kinds. It then
        /// sends the server a "Genel" authority for each coded form that has none, and any missing
        /// Code1 to Code6 captions. All three registries are cleared before they are filled, so a
        /// second call rebuilds them instead of growing them. The two server steps compare against
        /// BelteTixMain.AuthorityList and codeCaptionList as they stand when this runs. If
        /// either list is still empty at that point, every coded form counts as missing and gets
        /// new records.
        /// </summary>
        public void CreateKodluFormList()
        {
            // Cleared first, so a second call rebuilds the list instead of appending another copy
            // of every entry.
            BelteTixMain.kodluFormList.Clear();
            // Each entry gives, in order: the form name, a Turkish caption, the actions that can
            // be granted on that form, a flag, and on some entries an extra string array. The
            // default-creation loops at the end use the form name as Authority.FormName and
            // CodeCaption.TableName. Most coded screens grant the same five actions: Duzeltme,
            // Iptal, Izleme, Log and Yeni.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Operators", "Operatör", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            // Each constructor call builds its own new islemTipi array, so no two entries share
            // one array object even when the contents are equal. Editing one entry's actions
            // cannot change another entry.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Hotels", "Otel", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TourTypes", "Tur Türü", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            // Tours adds OtelSaatleri as a sixth action. It is also one of the entries that pass a
            // fifth argument, here six strings. Entries without that argument simply omit it, so
            // the string list is optional per entry and unrelated to how many actions are granted.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Tours", "Tur", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni, islemTipi.OtelSaatleri }, true, new string[] { "Fiyatlar", "Tur Masrafları", "Mağaza", "Tur Paketleri", "Kotasyon", "Extra Fiyatlar" }));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Currencies", "Döviz Cinsi", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            // "Languages" and "Diller" are the same name and caption the LanguageList screen
            // passes to its CodeListForm base. The two literals are separate, so renaming one does
            // not rename the other.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Languages", "Diller", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("GuideTypes", "Rehber Tipi", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            // Guides grants two actions beyond the common five, Oteller and RehberSatis, and
            // passes a one-element string array holding "Diller". That is the same text as the
            // caption of the Languages entry above, but the two are independent literals.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Guides", "Rehber", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni, islemTipi.Oteller, islemTipi.RehberSatis }, true, new string[] { "Diller" }));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Regions", "Transfer Bölge", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("SubRegions", "Bölge", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            // Nothing in this method reads the caption; only the first argument reaches
            // Authority.FormName and CodeCaption.TableName. So MainRegions can be captioned
            // "İşyeri" without affecting any server record made here.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("MainRegions", "İşyeri", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Countries", "Ülke", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("CountryGroups", "Ülke Grubu", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Customers", "Müşteri", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Commissions", "Komisyon Kartları", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            // Tickets grants eight actions, the common five plus Kilit, BiletIslem and
            // BiletAyirma, and passes five strings. TicketOwners further down shares BiletIslem
            // and BiletAyirma and four of these five strings, but not "Biletler".
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Tickets", "Tur Rezervasyon", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni, islemTipi.Kilit, islemTipi.BiletIslem, islemTipi.BiletAyirma }, true, new string[] { "Komisyonlar", "Müşteriler", "Biletler", "Masraflar", "Mağazalar" }));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Services", "Hizmetler", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            // Suppliers has only the common five actions yet still passes a string array with
            // "Fiyatlar". This shows that the fifth argument is set per entry, independent of the
            // action list.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Suppliers", "Esnaf", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true, new string[] { "Fiyatlar" }));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Vehicles", "Araçlar", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("VehicleTypes", "Araç Tipi", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("VehicleCompanies", "Araç Firmaları", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Drivers", "Şoförler", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            // Here the form name contains spaces and Turkish letters and equals the caption. It is
            // still compared as an exact string wherever form names are matched below.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Operatör Mağaza", "Operatör Mağaza", new islemTipi[] { }, false));
            // string == is an ordinal comparison, so this name matches only with the exact
            // characters written. For example, "Operator Operasyon" with a plain o, or with a
            // different space, would be a different form name to the default loops below.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Operatör Operasyon", "Operatör Operasyon", new islemTipi[] { }, false));
            // From here several user and rights screens register with an empty action array. The
            // default loops at the end act only on entries whose Kodlumu is true and ignore the
            // rest.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("UserList", "Kullanıcılar", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Authorities", "Yetki Kodları", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("UserRights", "Yetkiler", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("CodeSettings", "Kod Tanımları", new islemTipi[] { }, false));
            // Form names are compared as exact strings below, so the spelling as written is the
            // name. Changing it makes it a different form name.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("GruoupCardList", "Grup Kartları", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("UserGroupList", "Kullanıcı Grupları", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("UserGroupRights", "Grup Yetkileri", new islemTipi[] { }, false));
            // TicketAdds grants a single action, Iptal, so an action array need not contain any of
            // the other common five.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TicketAdds", "Billet Zimmetleme", new islemTipi[] { islemTipi.Iptal }, false));
            // Compared with Tickets, TicketOwners puts Kopyala where Tickets has Kilit and leaves
            // "Biletler" out of its strings. The other four strings are in the same order.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TicketOwners", "Hızlı Bilet Girişi", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni, islemTipi.Kopyala, islemTipi.BiletIslem, islemTipi.BiletAyirma }, true, new string[] { "Komisyonlar", "Müşteriler", "Masraflar", "Mağazalar" }));
            // TourCalcControl grants Log, Tahsil, Kilit and BileyNoDegistir, without Yeni,
            // Duzeltme, Iptal or Izleme. Its strings "Biletler" and "Toplamlar" are the same pair
            // TourCommissionControl passes further down.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TourCalcControl", "Tur Hesap Kontrolü", new islemTipi[] { islemTipi.Log, islemTipi.Tahsil, islemTipi.Kilit, islemTipi.BileyNoDegistir }, true, new string[] { "Biletler", "Toplamlar" }));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TicketService2", "Servis", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("ParameterEdit", "Parametreler", new islemTipi[] { }, false));
            // Banks, and ExchangeRates on the next line, pass an empty action array together with
            // true. The flag and the action list are therefore set independently of each other.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Banks", "Bankalar", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("ExchangeRates", "Doviz Kurları", new islemTipi[] { }, true));
            // This form name is repeated as a literal in the Code4 to Code6 step at the end of the
            // method. Keep both spellings the same.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("SupplierCalcControl", "Esnaf Hesap Kontrolü", new islemTipi[] { islemTipi.Log, islemTipi.Fatura, islemTipi.Iptal, islemTipi.Kilit, islemTipi.Yeni, islemTipi.Duzeltme, islemTipi.Kontrol, islemTipi.KilitAc }, true, new string[] { "Esnaflar", "Toplamlar" }));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("MeetingPlaces", "Buluşma Yeri", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            // "LogFollow" and "Log Takip" are the same pair the LogFollow screen passes to its
            // DateRangeList base. Keeping the two in step keeps the screen's name equal to the
            // registered form name.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("LogFollow", "Log Takip", new islemTipi[] { }, false));
            // TourOperation lists Yeni before Duzeltme and adds SatisAc. The position of an action
            // differs from entry to entry, so no code can rely on an action sitting at a fixed
            // index of these arrays.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TourOperation", "Tur Operasyon", new islemTipi[] { islemTipi.Yeni, islemTipi.Duzeltme, islemTipi.SatisAc }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("RoomTypes", "Oda Tipleri", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Boards", "Pansiyon", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Markets", "Market", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TourShopCustomers", "Mağaza Hesap Kontrol", new islemTipi[] { islemTipi.Girdi }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Products", "Stoklar", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            // Shops passes four strings: "Mağazalar", "Ürünler", "Komisyonlar" and "Fiyatlar". The
            // same texts also appear in other entries, for example "Komisyonlar" in Tickets and
            // "Fiyatlar" in Tours and Suppliers, each as its own literal.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Shops", "Mağaza", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true, new string[] { "Mağazalar", "Ürünler", "Komisyonlar", "Fiyatlar" }));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Spoes", "Aksiyon", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            // EB, and KB and DAY after it, are short form names. The whole string is the key in
            // the case-sensitive matching below, so "EB" and "eb" would count as two different
            // forms there.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("EB", "Early Booking", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("KB", "Kick Back", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("DAY", "Day Promotion", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TourVehicleCostDefs", "Operasyon Maliyet Tanımları", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Seasons", "Sezon", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("HotelCategories", "Otel Kategorileri", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("OP", "Diğer Paket", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            // Reservations starts its list with Fiyat and adds Kilit and Konfirme to the common
            // five, eight actions in all, with the strings "Kişiler" and "Oteller".
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Reservations", "Rezervasyon", new islemTipi[] { islemTipi.Fiyat, islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni, islemTipi.Kilit, islemTipi.Konfirme }, true, new string[] { "Kişiler", "Oteller" }));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("FormGroups", "Form Gurupları", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TourManagement", "Tur Yönetim", new islemTipi[] { }, false));
            // "LoginInfoList" and "Kullanıcı İzleme" are the same pair the LoginInfoList screen
            // passes to its DateRangeList base.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("LoginInfoList", "Kullanıcı İzleme", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("FlightCompanies", "Uçuş Firmaları", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Flights", "Uçuş Tanımları", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("ShopService", "Mağaza Komisyon", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("ServiceTypes", "Servis Tipleri", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TourSaleTicket", "Tur Satış Bilet Listesi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TourSaleShop", "Tur Satış Mağaza", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TourSaleSales", "Tur Satış Bilet Satış", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TourSaleCustomer", "Tur Satış Müşteri Listesi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TourSaleCustomerPerform", "Tur Satış Müşteri Performans Raporu", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TourSaleAnnounce", "Tur Satış Anons", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("DeleteInfo", "Silinen Kayıtlar Listesi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("ShopPivotReport", "Mağaza Pivot Rapor", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TourCommissionControl", "Rehber Hesap Kontrol", new islemTipi[] { islemTipi.Log, islemTipi.Kilit, islemTipi.Hesaplas }, true, new string[] { "Biletler", "Toplamlar" }));
            // Report screens are registered under zero-padded numeric strings. They are strings,
            // not numbers, so "001" and "1" are different names for every comparison in this
            // method, and the leading zeros are part of the name.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("001", "Tur Rehber Raporu", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("002", "Tur Genel Raporu", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("003", "Tur Müşteri Raporu", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("004", "Tur Satış Raporu", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("005", "Tur Günlük Rapor", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("006", "Samo Müşteri Raporu", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("007", "Müşteri Performans Raporu", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("008", "Rehber Satış Raporu", new islemTipi[] { }, false));
            // The numbered names skip values and are not added in ascending order: "012" follows
            // "008", "015" comes after ShopWebInt, and "019", "013" and "010" appear later. The
            // list keeps insertion order, so anything that walks it sees them in this order.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("012", "Rehber Tahsilat Raporu", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("ShopWebInt", "Mağaza Web Entegrasyonu", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("015", "Bonus Bilet Raporu", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("StopSale", "Stop Sale", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("OperatorPriceGroups", "Operatör Fiyat Grubu", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            // ReservationImportList lists the common five actions but passes false, the opposite
            // pairing to Banks above. FlightUpdate further down does the same.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("ReservationImportList", "Aktarımlar", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Companies", "Şirketler", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("ContactLetter", "Kontrat Sözleşme Mektubu", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Feature", "Otel Özellikleri", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("RoutePlaning", "Güzergah Tanımları", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("019", "Tur İstatistik Raporu", new islemTipi[] { }, false));
            // TransferOperation has one of the two longest action lists, ten values, among them
            // HesaplamaServisi, TransferFiyatiHesapla and Fiyat. InvoiceCalcControl below also has
            // ten. The four strings start with "Voucher".
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TransferOperation", "Transfer Operasyonu", new islemTipi[] { islemTipi.Yeni, islemTipi.Duzeltme, islemTipi.Ekle, islemTipi.Cikart, islemTipi.HesaplamaServisi, islemTipi.Degisiklikler, islemTipi.Servis, islemTipi.TransferFiyatiHesapla, islemTipi.Kilit, islemTipi.Fiyat }, true, new string[] { "Voucher", "Araçlar", "Detaylar", "Müşteriler" }));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("013", "Otel Fatura Listesi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("ContractCatalog", "Kontrat Katalog Hazırlama", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("HotelGroups", "Otel Grupları", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("WebUsers", "Web Kullanıcıları", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("ExtraPrices", "Ekstra Fiyat", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("020", "Otel Giriş Listesi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("021", "Paket Listesi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TourLimitReport", "Tur Limit Pivot Rapor", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("B2BOtel", "B2B Otel", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("B2BBolge", "B2B Bölge", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("018", "Proforma Listesi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("SpoExport", "Spo Export", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("BoardCost", "Pansiyon Farkı", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("017", "Voucher Listesi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("014", "Transfer Listesi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("010", "Alınış Saat Listesi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("023", "Fatura Icmal Listesi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("024", "Rehber Transfer listesi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("025", "Uçuş Transfer listesi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("026", "Otel Doluluk Raporu", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("027", "Inhouse Listesi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("028", "Uçuş Takip Listesi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("029", "Transfer Takip Listesi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TransferHotelPriceList", "Otel Transfer Fiyatları", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("030", "Tur Bilet Zimmet Kontrolü", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("HotelConfirmeSendMail", "Otel Konfirme Mail", new islemTipi[] { }, false));
            // PayRecControlList and InvoiceCalcControl share the same first eight actions in the
            // same order, from Fatura to Iptal. InvoiceCalcControl then adds Alis and Satis.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("PayRecControlList", "Tahsilat Ödeme Kontrol", new islemTipi[] { islemTipi.Fatura, islemTipi.Iade, islemTipi.KilitAlis, islemTipi.KilitSatis, islemTipi.KilitAlisAc, islemTipi.KilitSatisAc, islemTipi.Kontrol, islemTipi.Iptal }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("ResChangeService", "Toplu Değişiklik", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("OnlyTransferList", "Only Transfer", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("031", "Ödeme Tahsilat Plan Listesi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("032", "Ücretli Rezervasyon Listesi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("033", "Operasyon Pivot Rapor", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Reclamation", "Reklamasyon", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("034", "Transfer Fiyatı Hesaplanmamış Rezervasyon Listesi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("036", "Otel Proforma Listesi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("037", "Esnaf Maliyet Listesi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("OperationPrices", "Operasyon Maliyet Fiyatları", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            // PacketList has four of the common five actions, without Yeni, and passes true.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("PacketList", "Aksiyonlar", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TranslationList", "Dil Çevrimleri", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("UserLanguages", "Kullanıcı Dilleri", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("VirtualPaymentsList", "Sanal Pos Ödemeleri", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TourSaleInfo", "Tur Satış Info Listesi", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("InvoiceCalcControl", "Fatura Kontrol", new islemTipi[] { islemTipi.Fatura, islemTipi.Iade, islemTipi.KilitAlis, islemTipi.KilitSatis, islemTipi.KilitAlisAc, islemTipi.KilitSatisAc, islemTipi.Kontrol, islemTipi.Iptal, islemTipi.Alis, islemTipi.Satis }, true));
            // Contracts adds Alis and Satis to the common five, the same pair that ends
            // InvoiceCalcControl's list.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Contracts", "Kontrat", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni, islemTipi.Alis, islemTipi.Satis }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("038", "Detaylı Fatura Listesi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("MainPacketList", "Toplu Packet", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("ServiceFollow", "Tur Hizmet Takibi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TicketIntegration", "Online Bilet Aktarımı", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("OpTicketIntegration", "Operatör Bilet Aktarımı", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("OnlineOnlyTransfer", "Online Only Transfer Aktarımı", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TransferOperationDetail", "Transfer Operasyon Detay", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("040", "Tur Kotasyon Raporu", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("041", "Otel Kalan Kontenjan Raporu", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("FlightUpdate", "Uçuş Güncelleme", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("ReservationCalculate", "Hesaplama Servisi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("ContractCatalogList", "Katkı Payları", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TicketCustomerList", "Müşteri Bilet Listesi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Operationcontrol", "Operasyon Fatura Kontrol", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("ProductList", "Ürün Listesi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("ProductTemlpates", "Ürün Şablonu", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("GamePlans", "Oyun Tipi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("AgencyNotes", "Acenta Notları", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Fuels", "Yakıt", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("FreeRooms", "Free Room", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TourSaleArrDepList", "Tur Satış Arrival/Departure Listesi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TourSaleBalance", "Tur Satış Rehber Balance Listesi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TicketPivot", "Tur Bilet Pivot Rapor", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("DetailSearch", "Detaylı Fiyat Arama", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("VehicleOperation", "Araç Operasyon", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("GuideOperation", "Rehber Operasyon", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("CostCompany", "Maliyet Firmaları", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("CostRenew", "Bakım Tanımları", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("VehicleCost", "Araç Diğer Maliyet", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("ContractSaleSearch", "Kontrat Fiyat Arama", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("InvoiceMatches", "Fatura Kapama", new islemTipi[] { islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.Log, islemTipi.Yeni }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("OnlineImport", "Online Aktarım", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("SearchAnalyse", "Fiyat Arama analizi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TourPageManagement", "Tur Sayfa Yönetimi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("ResevationCollect", "Rezervasyon Tahsilat", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TourSalePos", "Tur Satış Kredi Kartı Pos Tahsilat", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("CrossDefination", "Karşılıklar", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("ResSpecialPrice", "Rezervasyon Özel Fiyat", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("PriceSearch", "Fiyat Arama", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("HotelExtras", "Extra Fiyat/İndirim", new islemTipi[] { }, false));
            // Captions are not unique: "Fatura Kontrol" is also the caption of
            // "InvoiceCalcControl" above. Only the form name tells the two apart.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("InvoiceControls", "Fatura Kontrol", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("ProductManagments", "Ürün Yönetimi", new islemTipi[] { }, false));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("ContractsList", "Kontrat Listesi", new islemTipi[] { }, false));
            // VehicleManagementList opens a group of entries that grant Yeni, Duzeltme, Iptal and
            // Izleme without Log. This one adds AracKilit and AracKilitAc; the fuel, integration,
            // city and hotel-category entries after it keep just the four.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("VehicleManagementList", "Araç Yönetim Listesi", new islemTipi[] { islemTipi.Yeni, islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme, islemTipi.AracKilit, islemTipi.AracKilitAc }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("VehicleFuelFicheList", "Araç Yakıt Fişleri", new islemTipi[] { islemTipi.Yeni, islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("IntegrationUserList", "Entegrasyon Kullanıcıları", new islemTipi[] { islemTipi.Yeni, islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("HotelInformationMap", "Sedna Information Network", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("CityList", "Şehir", new islemTipi[] { islemTipi.Yeni, islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("HotelCategoryList", "Otel Kategori", new islemTipi[] { islemTipi.Yeni, islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("OnlyTransferChange", "Only Transfer Değişiklik", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("FlightExport", "Uçuş Listesi", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TourCostRevenue", "Tur Kar Zarar Raporu", new islemTipi[] { }, true));
            // Numbered reports from "046" on pass true, whereas every numbered report from "001"
            // to "041" above passes false. So Kodlumu-based behaviour cannot be read off from the
            // name being numeric.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("046", "Tur Satış Performans Raporu", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("047", "Rehber Info Raporu", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("048", "Rehber Takım Performans", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("050", "Tur Müşteri Detay Listesi", new islemTipi[] { }, true));
            // "042" and "043" come after "050" here, and "049" after "051", so this group is not
            // in numeric order either.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("042", "Araç Maliyet Raporu", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("043", "Araç Doluluk Raporu", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("051", "Geliş-Dönüş Uçak Listesi", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("049", "Yaş Bazlı Müşteri Listesi", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("054", "Info Performans Raporu", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("055", "Rehber Komisyon Raporu", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("056", "Çocuk Yaşlı Yetişkin Raporu", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("057", "Rehber Performans Raporu", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("058", "Transfer Fiyat Raporu", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("059", "Sezon Karşılaştırma Raporu", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("060", "Extra Servis Raporu", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TourPerformanceReportFilter", "Tur Performans Excel", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("061", "Otel Konfirme Raporu", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("062", "Operatör Rezervasyon Raporu", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("063", "Çoklu Konaklama Raporu", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("064", "Bilet Log Raporu", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("065", "Aktif Kontrat Paket Listesi", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("066", "Hesaplanmış Fiyat Katalog", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("ReservationRevenueReport", "Rezervasyon Kar Zarar", new islemTipi[] { }, true));
            // "Tur Bilet Pivot Rapor" is also the caption of "TicketPivot" above. The two entries
            // differ only by form name and flag.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TicketPivotReport", "Tur Bilet Pivot Rapor", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Merge", "Müşteri Birleştirme", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("CustomerTracking", "Müşteri Takip Listesi", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("CustomerEventSetting", "Müşteri Olay Tanımları", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("CustomerEventTrack", "Müşteri Olay Takip Listesi", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("WhatsUpList", "WhatsUp Takip Listesi", new islemTipi[] { }, true));
            // These four entries grant the same four actions in the same order, Yeni, Duzeltme,
            // Iptal and Izleme, as the vehicle, integration, city and hotel-category entries
            // above.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TourSalePermitList", "Satış İzleme", new islemTipi[] { islemTipi.Yeni, islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("OperatorBalance", "Operatör Balans", new islemTipi[] { islemTipi.Yeni, islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TransferPrice", "Transfer Fiyatları", new islemTipi[] { islemTipi.Yeni, islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("VehicleRentControl", "Araç Kira Kontrol", new islemTipi[] { islemTipi.Yeni, islemTipi.Duzeltme, islemTipi.Iptal, islemTipi.Izleme }, true));
            // The six Management…Revenue captions have the same texts as ReportKatgorileri keys
            // 1001 to 1006, in the same order. The one difference is that key 1002 is written
            // "Operatör" and the caption on the next line "Operator", which is unequal under
            // ordinal comparison.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("ManagementHotelRevenue", "Otel Kar Zarar Raporu", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("ManagementOperatorRevenue", "Operator Kar Zarar Raporu", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("ManagementMarketRevenue", "Market Kar Zarar Raporu", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("ManagementDateRevenue", "Tarih Bazlı Kar Zarar Raporu", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("ManagementRegionRevenue", "Bölge Kar Zarar Raporu", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("ManagementTourRevenue", "Tur Gelir Gider Raporu", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("SeasonRevenueReport", "Sezon Sonu Otel Kar Zarar Raporu", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("ContractAnalyse", "Kontrat Analiz Excel", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("ActionLogReport", "İşlem Log Raporu", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("RecoveryMenu", "Bakım Menü", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("WaitingReservation", "Bekletilen Rezervasyonlar", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("SednaContract", "Kontrat Aktarım", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("UserReports", "Kullanıcı Raporları", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("HotelBalanceList", "Otel Balans", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("SaleSearch", "Fiyat Kontrol", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("DefaultPeriodTemplateList", "Varsayılan Period", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("DefaultAccTypeTemplateList", "Varsayılan Konaklama Tipi", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("EmailTemplateList", "Email Şablon", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("AgencyDeleteInfoList", "Silinen Kayıtlar", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("NotificationList", "B2B Uyarıları", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("RoomTypeLanguages", "Oda Dilleri", new islemTipi[] { }, true));
            BelteTixMain.kodluFormList.Add(new kodluFormlar("ActionLogList", "Entegrasyon Logları", new islemTipi[] { }, true));
            // TourExtraList is the last entry, and its caption "Tur Ekstra" is also the text of
            // report key 2002. An entry appended after it still reaches the default loops, since
            // they only enumerate the list once it is complete.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("TourExtraList", "Tur Ekstra", new islemTipi[] { }, true));

            // Cleared before filling so a second call does not add the same integer keys again.
            // Each key below appears only once.
            BelteTixMain.ReportKatgorileri.Clear();

            // The keys are not contiguous. 9, 33, 48, 49, 52, 55 and 57 have no entry, and the
            // entries from 1001 and from 2001 form separate ranges. Code that reads this map
            // cannot count on a key for every number in between.
            BelteTixMain.ReportKatgorileri.Add(1, "Tur Rehber Listesi");
            // A key's text is not always the caption of the numbered form with the same digits.
            // For example, key 1 reads "Tur Rehber Listesi", while form "001" is captioned "Tur
            // Rehber Raporu".
            BelteTixMain.ReportKatgorileri.Add(2, "Genel Tur Listesi");
            BelteTixMain.ReportKatgorileri.Add(3, "Tur Müşteri Listesi");
            BelteTixMain.ReportKatgorileri.Add(4, "Tur Satış Raporu");
            BelteTixMain.ReportKatgorileri.Add(5, "Günlük Tur Programı");
            BelteTixMain.ReportKatgorileri.Add(6, "Müşteri Listesi");
            BelteTixMain.ReportKatgorileri.Add(7, "Müşteri Performans Listesi");
            BelteTixMain.ReportKatgorileri.Add(8, "Rehber Tur Satış Raporu");
            // The integer keys carry no zero padding, so key 10 and the form name "010" differ in
            // both type and text. Nothing in this method converts between the two.
            BelteTixMain.ReportKatgorileri.Add(10, "Alınış Saat Listesi");
            BelteTixMain.ReportKatgorileri.Add(11, "Rehber Tahsilat");
            // Keys 11 and 12 are separate entries with related texts, "Rehber Tahsilat" and
            // "Rehber Tahsilat Listesi". Each key holds exactly one text.
            BelteTixMain.ReportKatgorileri.Add(12, "Rehber Tahsilat Listesi");
            BelteTixMain.ReportKatgorileri.Add(13, "Otel Fatura Listesi");
            BelteTixMain.ReportKatgorileri.Add(14, "Transfer Listesi");
            BelteTixMain.ReportKatgorileri.Add(15, "Bonus Bilet Listesi");
            BelteTixMain.ReportKatgorileri.Add(16, "Oda Talep Fişi");
            BelteTixMain.ReportKatgorileri.Add(17, "Voucher Fişi");
            BelteTixMain.ReportKatgorileri.Add(18, "Proforma Listesi");
            BelteTixMain.ReportKatgorileri.Add(19, "Tur İstatistik Raporu");
            BelteTixMain.ReportKatgorileri.Add(20, "Otel Giriş Listesi");
            // Key 21 reads "Otel EB Listesi", while form "021" is captioned "Paket Listesi". That
            // text sits under key 45 here, so digits shared between a key and a form name do not
            // imply the same wording.
            BelteTixMain.ReportKatgorileri.Add(21, "Otel EB Listesi");
            // Key 22 repeats the text of key 18 with "Satış" appended. The keys differ, so both
            // are kept.
            BelteTixMain.ReportKatgorileri.Add(22, "Proforma Listesi Satış");
            BelteTixMain.ReportKatgorileri.Add(23, "Fatura İcmal Listesi");
            BelteTixMain.ReportKatgorileri.Add(24, "Rehber Transfer listesi");
            BelteTixMain.ReportKatgorileri.Add(25, "Uçuş Transfer listesi");
            BelteTixMain.ReportKatgorileri.Add(26, "Otel Doluluk Raporu");
            BelteTixMain.ReportKatgorileri.Add(27, "Inhouse Listesi");
            // Key 28 reads "Uçak Takip Formu", while form "028" is captioned "Uçuş Takip Listesi".
            // The map and the form list are written independently.
            BelteTixMain.ReportKatgorileri.Add(28, "Uçak Takip Formu");
            BelteTixMain.ReportKatgorileri.Add(29, "Transfer Takip Listesi");
            BelteTixMain.ReportKatgorileri.Add(30, "Tur Bilet Zimmet Kontrolü");
            BelteTixMain.ReportKatgorileri.Add(31, "Ödeme Tahsilat Plan Listesi");
            BelteTixMain.ReportKatgorileri.Add(32, "Ücretli Rezervasyon Listesi");
            BelteTixMain.ReportKatgorileri.Add(34, "Transfer Fiyatı Hesaplanmamış Rezervasyon Listesi");
            // Key 35 has no numbered form "035" in the list above. Filling this map does not
            // depend on the form registry, and the registry does not depend on the map.
            BelteTixMain.ReportKatgorileri.Add(35, "Only Transfer Proforma Listesi");
            BelteTixMain.ReportKatgorileri.Add(36, "Otel Proforma Listesi");
            BelteTixMain.ReportKatgorileri.Add(37, "Esnaf Maliyet Listesi");
            BelteTixMain.ReportKatgorileri.Add(38, "Detaylı Fatura Listesi");
            // Key 39 repeats key 1's text with " Format 2" added. A reverse lookup from text to
            // key would have to match the whole string exactly to tell the two apart.
            BelteTixMain.ReportKatgorileri.Add(39, "Tur Rehber Listesi Format 2");
            BelteTixMain.ReportKatgorileri.Add(40, "Tur Kotasyon Raporu");
            BelteTixMain.ReportKatgorileri.Add(41, "Only Transfer Voucher");
            BelteTixMain.ReportKatgorileri.Add(42, "Golf Proforma Raporu");
            BelteTixMain.ReportKatgorileri.Add(43, "Kontrat Listesi");
            BelteTixMain.ReportKatgorileri.Add(44, "Bilet Yazdırma");
            BelteTixMain.ReportKatgorileri.Add(45, "Paket Listesi");
            BelteTixMain.ReportKatgorileri.Add(46, "Tur Satış Performans Raporu");
            BelteTixMain.ReportKatgorileri.Add(47, "Rehber Info Raporu");
            // Key 50 reads "Tur Müşteri Detaylı Listesi", while form "050" is captioned "Tur
            // Müşteri Detay Listesi". The two strings are not equal.
            BelteTixMain.ReportKatgorileri.Add(50, "Tur Müşteri Detaylı Listesi");
            BelteTixMain.ReportKatgorileri.Add(51, "Geliş-Dönüş Uçak Listesi");
            BelteTixMain.ReportKatgorileri.Add(53, "Esnaf Voucher Listesi");
            BelteTixMain.ReportKatgorileri.Add(54, "Info Performans Raporu");
            BelteTixMain.ReportKatgorileri.Add(56, "Çocuk Yaşlı Yetişkin Raporu");
            // Key 58 is the highest key of the first range. The next key added is 1001.
            BelteTixMain.ReportKatgorileri.Add(58, "Transfer Fiyat Raporu");

            // Kar - Zarar Raporları
            BelteTixMain.ReportKatgorileri.Add(1001, "Otel Kar Zarar Raporu");
            // Keys 1001 to 1006 hold the six profit-and-loss texts that also caption the
            // Management…Revenue forms. Key 1002 is spelled "Operatör", with ö.
            BelteTixMain.ReportKatgorileri.Add(1002, "Operatör Kar Zarar Raporu");
            BelteTixMain.ReportKatgorileri.Add(1003, "Market Kar Zarar Raporu");
            BelteTixMain.ReportKatgorileri.Add(1004, "Tarih Bazlı Kar Zarar Raporu");
            BelteTixMain.ReportKatgorileri.Add(1005, "Bölge Kar Zarar Raporu");
            // Key 1006 ends the 1001 range. The two single keys 2001 and 2002 follow.
            BelteTixMain.ReportKatgorileri.Add(1006, "Tur Gelir Gider Raporu");

            //Kullanıcı raporu
            BelteTixMain.ReportKatgorileri.Add(2001, "İşlem Log Raporu");

            //Tur Extra Raporu
            BelteTixMain.ReportKatgorileri.Add(2002, "Tur Ekstra");

            // Commission kinds are Normal = 0, Bonus = 1 and Paket = 2, added in that order. The
            // list is cleared first, so a repeated call still ends with exactly three entries.
            BelteTixMain.CommTypeList.Clear();
            // Each CommType is made with the parameterless constructor and then gets Name and
            // Value set explicitly. The list order and the values therefore agree by construction,
            // not by any numbering inside CommType.
            CommType oKomTipi = new CommType();
            oKomTipi.Name = "Normal";
            oKomTipi.Value = 0;
            BelteTixMain.CommTypeList.Add(oKomTipi);
            // A new CommType is created before each Add. Setting Name and Value on the same
            // instance again would change the entry already in the list, leaving three references
            // to one object that reads "Paket", 2.
            oKomTipi = new CommType();
            oKomTipi.Name = "Bonus";
            oKomTipi.Value = 1;
            BelteTixMain.CommTypeList.Add(oKomTipi);
            oKomTipi = new CommType();
            oKomTipi.Name = "Paket";
            oKomTipi.Value = 2;
            // After this Add, CommTypeList holds Normal, Bonus and Paket at indexes 0, 1 and 2,
            // and each index equals its Value.
            BelteTixMain.CommTypeList.Add(oKomTipi);

            //CodeCaption'ı otomatik olarak eklenmesi
            foreach (kodluFormlar oFormlar in BelteTixMain.kodluFormList.Where(p => p.Kodlumu))
            {
                // A form gets the default authority only when no authority at all exists for its
                // FormName. A form that already has any other code, even without "Genel", is left
                // alone. The match is an exact, case-sensitive string comparison. Renaming the
                // first argument of a coded form above therefore makes this loop create a fresh
                // "Genel" for the new name, while records under the old name stay where they are.
                if (BelteTixMain.AuthorityList.Where(cl => cl.FormName == oFormlar.FormAdi).Count() == 0)
                {
                    // The default authority uses "Genel" for both Code and Remark. The check above
                    // looks only at FormName, so the Code value plays no part in deciding whether
                    // to create one.
                    Authority tmpAuth = new Authority();
                    tmpAuth.Code = "Genel";
                    // FormName is the entry's first constructor argument, copied unchanged, for
                    // example "Operators". This is the same string the existence check above
                    // compared against.
                    tmpAuth.FormName = oFormlar.FormAdi;
                    tmpAuth.Remark = "Genel";
                    // Each new Authority is marked State.New. The value UpdateAuthority returns is
                    // not looked at, so a save the server refuses only shows up as a form still
                    // missing from the reloaded AuthorityList, and the next call of this method
                    // tries that form again.
                    tmpAuth.State = BelteTix.Data.State.New;
                    // Each missing form costs one server call here. Nothing in this method catches
                    // an exception from it. If a call throws, the method stops at once: the
                    // remaining forms get no authority and the code caption step below does not
                    // run on that start.
                    BelteTixMain.rClient.UpdateAuthority(tmpAuth);
                }
            }
            // Read again, so that the screens opened in this run find the "Genel" authorities just made.
            BelteTixMain.AuthorityList = BelteTixMain.rClient.GetAuthoritylist();


            // Code1 to Code3 are created for every coded form. The collection initializer calls
            // Dictionary.Add, so a repeated key here throws when the method runs. The captions
            // only set the initial text of newly created rows.
            var CodeList1 = new Dictionary<string, string>
            {
                { "Code1", "Kod 1" },
                { "Code2", "Kod 2" },
                { "Code3", "Kod 3" },
            };

            // Code4 to Code6 go only to the SupplierCalcControl table in the loop below. The same
            // collection initializer rule applies: a repeated key throws.
            var CodeList2 = new Dictionary<string, string>
            {
                { "Code4", "Kod 4" },
                { "Code5", "Kod 5" },
                { "Code6", "Kod 6" },
            };
            // Missing rows from both code lists are collected here and sent together once, at the
            // end.
            List<CodeCaption> codeCaps = new List<CodeCaption>();
            // The outer loop runs over codes and the inner loop over forms. codeCaps is therefore
            // ordered as Code1 for every coded form, then Code2 for every coded form, then Code3.
            foreach (var kodumuz in CodeList1)
            {
                // The Where is evaluated anew for each of the three codes, so kodluFormList is
                // filtered three times. Within each code, the coded forms come in the order they
                // were added above.
                foreach (kodluFormlar kodStr in BelteTixMain.kodluFormList.Where(p => p.Kodlumu))
                {
                    // A caption row is keyed by the pair (TableName, CodeName), and TableName is
                    // the form's FormAdi. An existing row is never touched, so a caption that was
                    // changed from "Kod 2" to other text keeps that text. Example: if
                    // codeCaptionList holds Code1 for "Tours" and nothing else for it, Tours adds
                    // two rows here, Code2 and Code3. A form that already has all three adds none.
                    // With K coded forms and an empty codeCaptionList, this loop queues 3 × K
                    // rows.
                    if (BelteTixMain.codeCaptionList.Where(cl => cl.TableName == kodStr.FormAdi && cl.CodeName == kodumuz.Key).Count() == 0)
                    {
                        // A new CodeCaption is made for each missing pair, so every queued row is
                        // a separate object.
                        CodeCaption newCodeCaption = new CodeCaption();
                        // Caption comes from the dictionary value of the current code. For
                        // example, Code2 gets "Kod 2".
                        newCodeCaption.Caption = kodumuz.Value;
                        newCodeCaption.CodeName = kodumuz.Key;
                        // Forced is 0 on every row this method creates, in this loop and in the
                        // Code4 to Code6 loop.
                        newCodeCaption.Forced = 0;
                        newCodeCaption.TableName = kodStr.FormAdi;
                        // Only pairs absent from codeCaptionList are queued, so every row in the
                        // batch carries State.New.
                        newCodeCaption.State = BelteTix.Data.State.New;
                        // New rows go out with an empty CodeDefaults list, not null.
                        newCodeCaption.CodeDefaults = new List<CodeDefault>();
                        // The row is only queued here. Nothing reaches the server until the whole
                        // batch is sent after both loops.
                        codeCaps.Add(newCodeCaption);
                    }
                }
            }

            // CodeList2 is walked once against a single fixed table, so this loop runs exactly
            // three times, whatever the number of forms.
            foreach (var kodumuz in CodeList2)
            {
                // This literal must stay identical to the form name "SupplierCalcControl"
                // registered above, because the match is exact. If only this literal changes,
                // Code4 to Code6 are created under a table name that no registered form carries.
                // Unlike the loop above, this one does not look at Kodlumu, and it adds Code4 to
                // Code6 only for this one table. Example: on an empty codeCaptionList it queues 3
                // rows, so with K coded forms the whole batch is 3 × K + 3 rows.
                if (BelteTixMain.codeCaptionList.Where(cl => cl.TableName == "SupplierCalcControl" && cl.CodeName == kodumuz.Key).Count() == 0)
                {
                    CodeCaption newCodeCaption = new CodeCaption();
                    newCodeCaption.Caption = kodumuz.Value;
                    newCodeCaption.CodeName = kodumuz.Key;
                    newCodeCaption.Forced = 0;
                    // This literal has to equal the one in the check above. If the two drifted
                    // apart, each call would find the checked pair missing and queue the three
                    // rows again.
                    newCodeCaption.TableName = "SupplierCalcControl";
                    newCodeCaption.State = BelteTix.Data.State.New;
                    // Same empty CodeDefaults list as the rows of the first loop.
                    newCodeCaption.CodeDefaults = new List<CodeDefault>();
                    // These rows are queued after every Code1 to Code3 row. The batch therefore
                    // reads Code1, Code2, Code3 across the coded forms, followed by Code4, Code5
                    // and Code6 for SupplierCalcControl.
                    codeCaps.Add(newCodeCaption);
                }
            }
            // When every pair already exists, nothing is sent and codeCaptionList keeps its
            // current contents. Once all rows are on the server and in the cached list, a start
            // makes no caption call at all.
            if (codeCaps.Count > 0)
            {
                // All missing caption rows go to the server in one call, unlike the authority step
                // above, which makes one call per form.
                BelteTixMain.rClient.UpdateCodeCaption(codeCaps);
                // Reloaded after the write so that the cached list contains the rows just created.
                // Without this, a later call to this method in the same process would not find
                // them and would queue them again.
                BelteTixMain.codeCaptionList = BelteTixMain.rClient.GetCodeCaptionlist();
            }

            //CodeCaption'ı otomatik olarak eklenmesi sonu

            Control.CheckForIllegalCrossThreadCalls = false;
        }
    }
}
