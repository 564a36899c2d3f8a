/*
 * Configures ribbon buttons (captions, ids, images, click handlers) and groups report buttons into
 * submenus.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;

namespace BelteTix {
	public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm {
		void InitializeComponentPart3() {
			// 
			// barButtonItem30
			// 
			this.barButtonItem30.Id = 127;
			this.barButtonItem30.ImageOptions.ImageIndex = 71;
			this.barButtonItem30.Name = "barButtonItem30";
			this.barButtonItem30.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem30_ItemClick);
			// 
			// barButtonItem31
			// 
			this.barButtonItem31.Caption = "Tur Satış Raporu";
			this.barButtonItem31.Description = "004";
			this.barButtonItem31.Id = 128;
			this.barButtonItem31.ImageOptions.ImageIndex = 71;
			this.barButtonItem31.Name = "barButtonItem31";
			this.barButtonItem31.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem31_ItemClick);
			// 
			// barButtonItem32
			// 
			this.barButtonItem32.Caption = "Arama";
			this.barButtonItem32.Description = "PriceSearch";
			this.barButtonItem32.Id = 129;
			this.barButtonItem32.ImageOptions.ImageIndex = 233;
			this.barButtonItem32.Name = "barButtonItem32";
			this.barButtonItem32.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem32_ItemClick);
			// 
			// siSunucu
			// 
			this.siSunucu.Caption = "Sunucu:";
			this.siSunucu.Id = 130;
			this.siSunucu.Name = "siSunucu";
			// 
			// barButtonItem33
			// 
			this.barButtonItem33.Caption = "Günlük Tur Programı";
			this.barButtonItem33.Description = "005";
			this.barButtonItem33.Id = 131;
			this.barButtonItem33.ImageOptions.ImageIndex = 71;
			this.barButtonItem33.Name = "barButtonItem33";
			this.barButtonItem33.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem33_ItemClick);
			// 
			// barButtonItem35
			// 
			this.barButtonItem35.Caption = "Rezervasyon";
			this.barButtonItem35.Description = "Reservations";
			this.barButtonItem35.Id = 133;
			this.barButtonItem35.ImageOptions.ImageIndex = 125;
			this.barButtonItem35.ImageOptions.LargeImageIndex = 55;
			this.barButtonItem35.Name = "barButtonItem35";
			this.barButtonItem35.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem35_ItemClick);
			// 
			// barButtonItem36
			// 
			this.barButtonItem36.Caption = "Anons";
			this.barButtonItem36.Id = 134;
			this.barButtonItem36.ImageOptions.ImageIndex = 246;
			this.barButtonItem36.Name = "barButtonItem36";
			this.barButtonItem36.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem36_ItemClick);
			// 
			// barButtonItem37
			// 
			this.barButtonItem37.Caption = "Müşteri Performans Listesi";
			this.barButtonItem37.Description = "007";
			this.barButtonItem37.Id = 135;
			this.barButtonItem37.ImageOptions.ImageIndex = 71;
			this.barButtonItem37.Name = "barButtonItem37";
			this.barButtonItem37.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem37_ItemClick);
			// 
			// barButtonItem38
			// 
			this.barButtonItem38.Caption = "Form Grupları";
			this.barButtonItem38.Description = "FormGroups";
			this.barButtonItem38.Id = 136;
			this.barButtonItem38.ImageOptions.ImageIndex = 159;
			this.barButtonItem38.Name = "barButtonItem38";
			this.barButtonItem38.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem38_ItemClick);
			// 
			// barButtonItem39
			// 
			this.barButtonItem39.Caption = "Tur Yönetim";
			this.barButtonItem39.Description = "TourManagement";
			this.barButtonItem39.Id = 137;
			this.barButtonItem39.ImageOptions.ImageIndex = 264;
			this.barButtonItem39.Name = "barButtonItem39";
			this.barButtonItem39.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem39_ItemClick);
			// 
			// barButtonItem40
			// 
			this.barButtonItem40.Caption = "Tur RehberSatış Raporu";
			this.barButtonItem40.Description = "008";
			this.barButtonItem40.Id = 138;
			this.barButtonItem40.ImageOptions.ImageIndex = 71;
			this.barButtonItem40.Name = "barButtonItem40";
			this.barButtonItem40.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem40_ItemClick);
			// 
			// barButtonItem41
			// 
			this.barButtonItem41.Caption = "Müşteri Bilet Listesi";
			this.barButtonItem41.Description = "TicketCustomerList";
			this.barButtonItem41.Id = 139;
			this.barButtonItem41.ImageOptions.ImageIndex = 136;
			this.barButtonItem41.Name = "barButtonItem41";
			this.barButtonItem41.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem41_ItemClick);
			// 
			// barButtonItem42
			// 
			this.barButtonItem42.Caption = "Satış İzleme";
			this.barButtonItem42.Description = "TourSalePermitList";
			this.barButtonItem42.Id = 140;
			this.barButtonItem42.ImageOptions.ImageIndex = 233;
			this.barButtonItem42.Name = "barButtonItem42";
			this.barButtonItem42.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem42_ItemClick);
			// 
			// barButtonItem43
			// 
			this.barButtonItem43.Caption = "Kullanıcı İzleme";
			this.barButtonItem43.Description = "LoginInfoList";
			this.barButtonItem43.Id = 141;
			this.barButtonItem43.ImageOptions.ImageIndex = 284;
			this.barButtonItem43.Name = "barButtonItem43";
			this.barButtonItem43.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem43_ItemClick);
			// 
			// barButtonItem44
			// 
			this.barButtonItem44.Id = 187;
			this.barButtonItem44.Name = "barButtonItem44";
			// 
			// barButtonItem45
			// 
			this.barButtonItem45.Caption = "Uçuş Firmaları";
			this.barButtonItem45.Description = "FlightCompanies";
			this.barButtonItem45.Id = 143;
			this.barButtonItem45.ImageOptions.ImageIndex = 152;
			this.barButtonItem45.Name = "barButtonItem45";
			this.barButtonItem45.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem45_ItemClick);
			// 
			// barButtonItem46
			// 
			this.barButtonItem46.Caption = "Uçuş Tanımları";
			this.barButtonItem46.Description = "Flights";
			this.barButtonItem46.Id = 144;
			this.barButtonItem46.ImageOptions.ImageIndex = 267;
			this.barButtonItem46.Name = "barButtonItem46";
			this.barButtonItem46.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem46_ItemClick);
			// 
			// barButtonItem47
			// 
			this.barButtonItem47.Caption = "Hesaplama";
			this.barButtonItem47.Id = 145;
			this.barButtonItem47.ImageOptions.ImageIndex = 124;
			this.barButtonItem47.Name = "barButtonItem47";
			this.barButtonItem47.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.barButtonItem47.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem47_ItemClick);
			// 
			// barButtonItem48
			// 
			this.barButtonItem48.Caption = "Fatura Kontrol";
			this.barButtonItem48.Description = "InvoiceControls";
			this.barButtonItem48.Id = 146;
			this.barButtonItem48.ImageOptions.ImageIndex = 124;
			this.barButtonItem48.ImageOptions.LargeImageIndex = 54;
			this.barButtonItem48.Name = "barButtonItem48";
			this.barButtonItem48.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem48_ItemClick);
			// 
			// barButtonItem49
			// 
			this.barButtonItem49.Caption = "Mağaza Komisyon";
			this.barButtonItem49.Description = "ShopService";
			this.barButtonItem49.Id = 147;
			this.barButtonItem49.ImageOptions.ImageIndex = 279;
			this.barButtonItem49.Name = "barButtonItem49";
			this.barButtonItem49.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem49_ItemClick);
			// 
			// barButtonItem50
			// 
			this.barButtonItem50.Caption = "Transfer Operasyon";
			this.barButtonItem50.Description = "TransferOperation";
			this.barButtonItem50.Id = 148;
			this.barButtonItem50.ImageOptions.ImageIndex = 152;
			this.barButtonItem50.ImageOptions.LargeImageIndex = 82;
			this.barButtonItem50.Name = "barButtonItem50";
			this.barButtonItem50.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem50_ItemClick);
			// 
			// barButtonItem51
			// 
			this.barButtonItem51.Caption = "Transfer Fiyatları";
			this.barButtonItem51.Description = "TransferPrice";
			this.barButtonItem51.Id = 149;
			this.barButtonItem51.ImageOptions.ImageIndex = 144;
			this.barButtonItem51.Name = "barButtonItem51";
			this.barButtonItem51.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem51_ItemClick);
			// 
			// barButtonItem52
			// 
			this.barButtonItem52.Caption = "Servis Listesi";
			this.barButtonItem52.Id = 150;
			this.barButtonItem52.ImageOptions.ImageIndex = 132;
			this.barButtonItem52.Name = "barButtonItem52";
			this.barButtonItem52.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem52_ItemClick);
			// 
			// barButtonItem53
			// 
			this.barButtonItem53.Caption = "Silinen Kayıtlar";
			this.barButtonItem53.Description = "AgencyDeleteInfoList";
			this.barButtonItem53.Id = 151;
			this.barButtonItem53.ImageOptions.ImageIndex = 126;
			this.barButtonItem53.Name = "barButtonItem53";
			this.barButtonItem53.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem53_ItemClick);
			// 
			// barButtonItem54
			// 
			this.barButtonItem54.Caption = "Mağaza Pivot Rapor";
			this.barButtonItem54.Description = "ShopPivotReport";
			this.barButtonItem54.Id = 152;
			this.barButtonItem54.ImageOptions.ImageIndex = 251;
			this.barButtonItem54.Name = "barButtonItem54";
			this.barButtonItem54.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem54_ItemClick);
			// 
			// barButtonItem55
			// 
			this.barButtonItem55.Caption = "Rehber Tahsilat Listesi";
			this.barButtonItem55.Description = "012";
			this.barButtonItem55.Id = 153;
			this.barButtonItem55.ImageOptions.ImageIndex = 71;
			this.barButtonItem55.Name = "barButtonItem55";
			this.barButtonItem55.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem55_ItemClick);
			// 
			// barButtonItem56
			// 
			this.barButtonItem56.Caption = "Mağaza Web Entegrasyonu";
			this.barButtonItem56.Description = "ShopWebInt";
			this.barButtonItem56.Id = 154;
			this.barButtonItem56.ImageOptions.ImageIndex = 274;
			this.barButtonItem56.Name = "barButtonItem56";
			this.barButtonItem56.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem56_ItemClick);
			// 
			// barButtonItem57
			// 
			this.barButtonItem57.Caption = "Bonus Bilet Raporu";
			this.barButtonItem57.Description = "015";
			this.barButtonItem57.Id = 155;
			this.barButtonItem57.ImageOptions.ImageIndex = 71;
			this.barButtonItem57.Name = "barButtonItem57";
			this.barButtonItem57.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem57_ItemClick);
			// 
			// barButtonItem58
			// 
			this.barButtonItem58.Caption = "Stop Sale";
			this.barButtonItem58.Description = "StopSale";
			this.barButtonItem58.Id = 156;
			this.barButtonItem58.ImageOptions.ImageIndex = 178;
			this.barButtonItem58.Name = "barButtonItem58";
			this.barButtonItem58.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem58_ItemClick);
			// 
			// barButtonItem59
			// 
			this.barButtonItem59.Caption = "Operatör Fiyat Grubu";
			this.barButtonItem59.Description = "OperatorPriceGroups";
			this.barButtonItem59.Id = 157;
			this.barButtonItem59.ImageOptions.ImageIndex = 144;
			this.barButtonItem59.Name = "barButtonItem59";
			this.barButtonItem59.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem59_ItemClick);
			// 
			// barButtonItem60
			// 
			this.barButtonItem60.Caption = "Aktarımlar";
			this.barButtonItem60.Description = "ReservationImportList";
			this.barButtonItem60.Id = 158;
			this.barButtonItem60.ImageOptions.ImageIndex = 238;
			this.barButtonItem60.ImageOptions.LargeImageIndex = 168;
			this.barButtonItem60.Name = "barButtonItem60";
			this.barButtonItem60.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem60_ItemClick);
			// 
			// barButtonItem61
			// 
			this.barButtonItem61.Caption = "Şirketler";
			this.barButtonItem61.Description = "Companies";
			this.barButtonItem61.Id = 159;
			this.barButtonItem61.ImageOptions.ImageIndex = 256;
			this.barButtonItem61.Name = "barButtonItem61";
			this.barButtonItem61.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem61_ItemClick);
			// 
			// barButtonItem62
			// 
			this.barButtonItem62.Caption = "Kontrat Sözleşme Mektubu";
			this.barButtonItem62.Description = "ContactLetter";
			this.barButtonItem62.Id = 160;
			this.barButtonItem62.ImageOptions.ImageIndex = 281;
			this.barButtonItem62.Name = "barButtonItem62";
			this.barButtonItem62.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem62_ItemClick);
			// 
			// barButtonItem63
			// 
			this.barButtonItem63.Caption = "Otel Özellikleri";
			this.barButtonItem63.Description = "Feature";
			this.barButtonItem63.Id = 161;
			this.barButtonItem63.ImageOptions.ImageIndex = 279;
			this.barButtonItem63.Name = "barButtonItem63";
			this.barButtonItem63.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem63_ItemClick);
			// 
			// barButtonItem64
			// 
			this.barButtonItem64.Caption = "Güzergah";
			this.barButtonItem64.Description = "RoutePlaning";
			this.barButtonItem64.Id = 162;
			this.barButtonItem64.ImageOptions.ImageIndex = 150;
			this.barButtonItem64.Name = "barButtonItem64";
			this.barButtonItem64.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem64_ItemClick);
			// 
			// barButtonItem65
			// 
			this.barButtonItem65.Caption = "Tur İstatistik Raporu";
			this.barButtonItem65.Description = "019";
			this.barButtonItem65.Id = 163;
			this.barButtonItem65.ImageOptions.ImageIndex = 71;
			this.barButtonItem65.Name = "barButtonItem65";
			this.barButtonItem65.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem65_ItemClick);
			// 
			// barButtonItem66
			// 
			this.barButtonItem66.Caption = "Otel Fatura Listesi";
			this.barButtonItem66.Description = "013";
			this.barButtonItem66.Id = 164;
			this.barButtonItem66.ImageOptions.ImageIndex = 71;
			this.barButtonItem66.Name = "barButtonItem66";
			this.barButtonItem66.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem66_ItemClick);
			// 
			// barButtonItem67
			// 
			this.barButtonItem67.Caption = "Kontrat Katalog Hazırlama";
			this.barButtonItem67.Description = "ContractCatalog";
			this.barButtonItem67.Id = 165;
			this.barButtonItem67.ImageOptions.ImageIndex = 71;
			this.barButtonItem67.Name = "barButtonItem67";
			this.barButtonItem67.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem67_ItemClick);
			// 
			// barButtonItem68
			// 
			this.barButtonItem68.Caption = "Otel Grupları";
			this.barButtonItem68.Description = "HotelGroups";
			this.barButtonItem68.Id = 166;
			this.barButtonItem68.ImageOptions.ImageIndex = 190;
			this.barButtonItem68.Name = "barButtonItem68";
			this.barButtonItem68.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem68_ItemClick);
			// 
			// barButtonItem69
			// 
			this.barButtonItem69.Caption = "Web Kullanıcıları";
			this.barButtonItem69.Description = "WebUsers";
			this.barButtonItem69.Id = 167;
			this.barButtonItem69.ImageOptions.ImageIndex = 174;
			this.barButtonItem69.Name = "barButtonItem69";
			this.barButtonItem69.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem69_ItemClick);
			// 
			// barButtonItem70
			// 
			this.barButtonItem70.Caption = "Extra Fiyat/İndirim";
			this.barButtonItem70.Description = "HotelExtras";
			this.barButtonItem70.Id = 168;
			this.barButtonItem70.ImageOptions.ImageIndex = 207;
			this.barButtonItem70.Name = "barButtonItem70";
			this.barButtonItem70.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem70_ItemClick);
			// 
			// barSubItem1
			// 
			this.barSubItem1.Caption = "Raporlar";
			this.barSubItem1.Id = 169;
			this.barSubItem1.ImageOptions.ImageIndex = 251;
			this.barSubItem1.ImageOptions.LargeImageIndex = 181;
			this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem26),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem29),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem30),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem31),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem33),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem37),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem40),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem55),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem57),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem65),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem87),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem98),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem110),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem133),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem166),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem167),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem182),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem183),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem186),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem202),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem203),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem204),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem209),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem240),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem243)});
			this.barSubItem1.Name = "barSubItem1";
			this.barSubItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
			// 
			// barButtonItem87
			// 
			this.barButtonItem87.Caption = "Tur Bilet Zimmet Kontrolü";
			this.barButtonItem87.Description = "030";
			this.barButtonItem87.Id = 193;
			this.barButtonItem87.ImageOptions.ImageIndex = 71;
			this.barButtonItem87.Name = "barButtonItem87";
			this.barButtonItem87.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem87_ItemClick);
			// 
			// barButtonItem98
			// 
			this.barButtonItem98.Caption = "Esnaf Maliyet Listesi";
			this.barButtonItem98.Description = "037";
			this.barButtonItem98.Id = 206;
			this.barButtonItem98.ImageOptions.ImageIndex = 71;
			this.barButtonItem98.Name = "barButtonItem98";
			this.barButtonItem98.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem98_ItemClick);
			// 
			// barButtonItem110
			// 
			this.barButtonItem110.Caption = "Tur Kotasyon Raporu";
			this.barButtonItem110.Description = "040";
			this.barButtonItem110.Id = 221;
			this.barButtonItem110.ImageOptions.ImageIndex = 71;
			this.barButtonItem110.Name = "barButtonItem110";
			this.barButtonItem110.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem110_ItemClick);
			// 
			// barButtonItem133
			// 
			this.barButtonItem133.Caption = "Tur Bilet Pivot Rapor";
			this.barButtonItem133.Description = "TicketPivotReport";
			this.barButtonItem133.Id = 258;
			this.barButtonItem133.ImageOptions.ImageIndex = 71;
			this.barButtonItem133.Name = "barButtonItem133";
			this.barButtonItem133.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem133_ItemClick);
			// 
			// barButtonItem166
			// 
			this.barButtonItem166.Caption = "Tur Kar Zarar Raporu";
			this.barButtonItem166.Description = "TourCostRevenue";
			this.barButtonItem166.Id = 307;
			this.barButtonItem166.ImageOptions.ImageIndex = 71;
			this.barButtonItem166.Name = "barButtonItem166";
			this.barButtonItem166.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem166_ItemClick);
			// 
			// barButtonItem167
			// 
			this.barButtonItem167.Caption = "Tur Satış Performans Raporu";
			this.barButtonItem167.Description = "046";
			this.barButtonItem167.Id = 308;
			this.barButtonItem167.ImageOptions.ImageIndex = 71;
			this.barButtonItem167.Name = "barButtonItem167";
			this.barButtonItem167.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem167_ItemClick);
			// 
			// barButtonItem182
			// 
			this.barButtonItem182.Caption = "Rehber Info Raporu";
			this.barButtonItem182.Description = "047";
			this.barButtonItem182.Id = 324;
			this.barButtonItem182.ImageOptions.ImageIndex = 71;
			this.barButtonItem182.Name = "barButtonItem182";
			this.barButtonItem182.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem182_ItemClick);
			// 
			// barButtonItem183
			// 
			this.barButtonItem183.Caption = "Rehber Takım Performans";
			this.barButtonItem183.Id = 325;
			this.barButtonItem183.ImageOptions.ImageIndex = 71;
			this.barButtonItem183.Name = "barButtonItem183";
			this.barButtonItem183.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem183_ItemClick);
			// 
			// barButtonItem186
			// 
			this.barButtonItem186.Caption = "Tur Müşteri Detay Listesi";
			this.barButtonItem186.Description = "050";
			this.barButtonItem186.Id = 328;
			this.barButtonItem186.ImageOptions.ImageIndex = 71;
			this.barButtonItem186.Name = "barButtonItem186";
			this.barButtonItem186.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem186_ItemClick);
			// 
			// barButtonItem202
			// 
			this.barButtonItem202.AllowRightClickInMenu = false;
			this.barButtonItem202.Caption = "Info Performans Raporu";
			this.barButtonItem202.Description = "054";
			this.barButtonItem202.Id = 345;
			this.barButtonItem202.ImageOptions.ImageIndex = 71;
			this.barButtonItem202.Name = "barButtonItem202";
			this.barButtonItem202.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem202_ItemClick);
			// 
			// barButtonItem203
			// 
			this.barButtonItem203.Caption = "Tur Limit Pivot Rapor";
			this.barButtonItem203.Description = "TourLimitReport";
			this.barButtonItem203.Id = 346;
			this.barButtonItem203.ImageOptions.ImageIndex = 71;
			this.barButtonItem203.Name = "barButtonItem203";
			this.barButtonItem203.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem203_ItemClick);
			// 
			// barButtonItem204
			// 
			this.barButtonItem204.Caption = "Rehber Komisyon Raporu";
			this.barButtonItem204.Description = "055";
			this.barButtonItem204.Id = 347;
			this.barButtonItem204.ImageOptions.ImageIndex = 71;
			this.barButtonItem204.Name = "barButtonItem204";
			this.barButtonItem204.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem204_ItemClick);
			// 
			// barButtonItem209
			// 
			this.barButtonItem209.Caption = "Rehber Performans Raporu";
			this.barButtonItem209.Description = "057";
			this.barButtonItem209.Id = 352;
			this.barButtonItem209.ImageOptions.ImageIndex = 71;
			this.barButtonItem209.Name = "barButtonItem209";
			this.barButtonItem209.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem209_ItemClick);
			// 
			// barButtonItem240
			// 
			this.barButtonItem240.Caption = "Bilet Log Raporu";
			this.barButtonItem240.Id = 384;
			this.barButtonItem240.ImageOptions.ImageIndex = 71;
			this.barButtonItem240.Name = "barButtonItem240";
			this.barButtonItem240.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem240_ItemClick);
			// 
			// barButtonItem243
			// 
			this.barButtonItem243.Caption = "Tur Performans Excel";
			this.barButtonItem243.Description = "TourPerformanceReportFilter";
			this.barButtonItem243.Id = 389;
			this.barButtonItem243.ImageOptions.ImageIndex = 71;
			this.barButtonItem243.Name = "barButtonItem243";
			this.barButtonItem243.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem243_ItemClick);
			// 
			// barSubItem2
			// 
			this.barSubItem2.Caption = "Raporlar";
			this.barSubItem2.Id = 170;
			this.barSubItem2.ImageOptions.ImageIndex = 251;
			this.barSubItem2.ImageOptions.LargeImageIndex = 181;
			this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem66),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem67),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem72),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem73),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem160),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem228),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem231),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem239),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem241)});
			this.barSubItem2.Name = "barSubItem2";
			this.barSubItem2.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
			// 
			// barButtonItem72
			// 
			this.barButtonItem72.Caption = "Paket Listesi";
			this.barButtonItem72.Description = "021";
			this.barButtonItem72.Id = 173;
			this.barButtonItem72.ImageOptions.ImageIndex = 71;
			this.barButtonItem72.Name = "barButtonItem72";
			this.barButtonItem72.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem72_ItemClick);
			// 
			// barButtonItem73
			// 
			this.barButtonItem73.Caption = "Spo Export";
			this.barButtonItem73.Description = "SpoExport";
			this.barButtonItem73.Id = 174;
			this.barButtonItem73.ImageOptions.ImageIndex = 71;
			this.barButtonItem73.Name = "barButtonItem73";
			this.barButtonItem73.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem73_ItemClick);
			// 
			// barButtonItem160
			// 
			this.barButtonItem160.Caption = "Kontrat Listesi";
			this.barButtonItem160.Description = "ContractsList";
			this.barButtonItem160.Id = 287;
			this.barButtonItem160.ImageOptions.ImageIndex = 71;
			this.barButtonItem160.Name = "barButtonItem160";
			this.barButtonItem160.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem160_ItemClick);
			// 
			// barButtonItem228
			// 
			this.barButtonItem228.Caption = "Sezon Karşılaştırma";
			this.barButtonItem228.Description = "059";
			this.barButtonItem228.Id = 371;
			this.barButtonItem228.ImageOptions.ImageIndex = 71;
			this.barButtonItem228.Name = "barButtonItem228";
			this.barButtonItem228.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem228_ItemClick);
			// 
			// barButtonItem231
			// 
			this.barButtonItem231.Caption = "Kontrat Analiz Excel";
			this.barButtonItem231.Description = "ContractAnalyse";
			this.barButtonItem231.Id = 374;
			this.barButtonItem231.ImageOptions.ImageIndex = 71;
			this.barButtonItem231.Name = "barButtonItem231";
			this.barButtonItem231.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem231_ItemClick);
			// 
			// barButtonItem239
			// 
			this.barButtonItem239.Caption = "Aktif Kontrat Paket Listesi";
			this.barButtonItem239.Id = 385;
			this.barButtonItem239.ImageOptions.ImageIndex = 71;
			this.barButtonItem239.Name = "barButtonItem239";
			this.barButtonItem239.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem239_ItemClick);
			// 
			// barButtonItem241
			// 
			this.barButtonItem241.Caption = "Hesaplanmış Fiyat Katalog";
			this.barButtonItem241.Description = "066";
			this.barButtonItem241.Id = 386;
			this.barButtonItem241.ImageOptions.ImageIndex = 71;
			this.barButtonItem241.Name = "barButtonItem241";
			this.barButtonItem241.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem241_ItemClick);
			// 
			// barButtonItem71
			// 
			this.barButtonItem71.Caption = "Otel Giriş Listesi";
			this.barButtonItem71.Description = "020";
			this.barButtonItem71.Id = 171;
			this.barButtonItem71.ImageOptions.ImageIndex = 71;
			this.barButtonItem71.Name = "barButtonItem71";
			this.barButtonItem71.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem71_ItemClick);
			// 
			// barSubItem3
			// 
			this.barSubItem3.Caption = "Raporlar";
			this.barSubItem3.Id = 172;
			this.barSubItem3.ImageOptions.ImageIndex = 251;
			this.barSubItem3.ImageOptions.LargeImageIndex = 181;
			this.barSubItem3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem71),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem74),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem75),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem82),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem83),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem93),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem97),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem111),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem164),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem205),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem235),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem236),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem238),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem242)});
			this.barSubItem3.Name = "barSubItem3";
			this.barSubItem3.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
			// 
			// barButtonItem74
			// 
			this.barButtonItem74.Caption = "Proforma Listesi";
			this.barButtonItem74.Description = "018";
			this.barButtonItem74.Id = 175;
			this.barButtonItem74.ImageOptions.ImageIndex = 71;
			this.barButtonItem74.Name = "barButtonItem74";
			this.barButtonItem74.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem74_ItemClick);
			// 
			// barButtonItem75
			// 
			this.barButtonItem75.Caption = "Voucher Listesi";
			this.barButtonItem75.Description = "017";
			this.barButtonItem75.Id = 176;
			this.barButtonItem75.ImageOptions.ImageIndex = 71;
			this.barButtonItem75.Name = "barButtonItem75";
			this.barButtonItem75.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem75_ItemClick);
			// 
			// barButtonItem82
			// 
			this.barButtonItem82.Caption = "Otel Doluluk Raporu";
			this.barButtonItem82.Description = "026";
			this.barButtonItem82.Id = 188;
			this.barButtonItem82.ImageOptions.ImageIndex = 71;
			this.barButtonItem82.Name = "barButtonItem82";
			this.barButtonItem82.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem82_ItemClick);
			// 
			// barButtonItem83
			// 
			this.barButtonItem83.Caption = "Inhouse/Giriş  Listesi";
			this.barButtonItem83.Description = "027";
			this.barButtonItem83.Id = 189;
			this.barButtonItem83.ImageOptions.ImageIndex = 71;
			this.barButtonItem83.Name = "barButtonItem83";
			this.barButtonItem83.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem83_ItemClick);
			// 
			// barButtonItem93
			// 
			this.barButtonItem93.Caption = "Ücretli Rezervasyon Listesi";
			this.barButtonItem93.Description = "032";
			this.barButtonItem93.Id = 201;
			this.barButtonItem93.ImageOptions.ImageIndex = 71;
			this.barButtonItem93.Name = "barButtonItem93";
			this.barButtonItem93.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem93_ItemClick);
			// 
			// barButtonItem97
			// 
			this.barButtonItem97.Caption = "Otel Proforma Listesi";
			this.barButtonItem97.Description = "036";
			this.barButtonItem97.Id = 205;
			this.barButtonItem97.ImageOptions.ImageIndex = 71;
			this.barButtonItem97.Name = "barButtonItem97";
			this.barButtonItem97.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem97_ItemClick);
			// 
			// barButtonItem111
			// 
			this.barButtonItem111.Caption = "Otel Kalan Kontenjan Raporu";
			this.barButtonItem111.Description = "041";
			this.barButtonItem111.Id = 222;
			this.barButtonItem111.ImageOptions.ImageIndex = 71;
			this.barButtonItem111.Name = "barButtonItem111";
			this.barButtonItem111.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem111_ItemClick);
			// 
			// barButtonItem164
			// 
			this.barButtonItem164.Caption = "Uçuş Listesi";
			this.barButtonItem164.Description = "FlightExport";
			this.barButtonItem164.Id = 299;
			this.barButtonItem164.ImageOptions.ImageIndex = 71;
			this.barButtonItem164.Name = "barButtonItem164";
			this.barButtonItem164.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem164_ItemClick);
			// 
			// barButtonItem205
			// 
			this.barButtonItem205.Caption = "Çocuk Yaşlı Yetişkin Raporu";
			this.barButtonItem205.Description = "056";
			this.barButtonItem205.Id = 348;
			this.barButtonItem205.ImageOptions.ImageIndex = 71;
			this.barButtonItem205.Name = "barButtonItem205";
			this.barButtonItem205.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem205_ItemClick);
			// 
			// barButtonItem235
			// 
			this.barButtonItem235.Caption = "Otel Konfirme Raporu";
			this.barButtonItem235.Description = "061";
			this.barButtonItem235.Id = 378;
			this.barButtonItem235.ImageOptions.ImageIndex = 71;
			this.barButtonItem235.Name = "barButtonItem235";
			this.barButtonItem235.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem235_ItemClick);
			// 
			// barButtonItem236
			// 
			this.barButtonItem236.Caption = "Operatör Rezervasyon Raporu";
			this.barButtonItem236.Description = "062";
			this.barButtonItem236.Id = 379;
			this.barButtonItem236.ImageOptions.ImageIndex = 71;
			this.barButtonItem236.Name = "barButtonItem236";
			this.barButtonItem236.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem236_ItemClick);
			// 
			// barButtonItem238
			// 
			this.barButtonItem238.Caption = "Çoklu Konaklama Listesi";
			this.barButtonItem238.Description = "063";
			this.barButtonItem238.Id = 381;
			this.barButtonItem238.ImageOptions.ImageIndex = 71;
			this.barButtonItem238.Name = "barButtonItem238";
			this.barButtonItem238.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem238_ItemClick_1);
			// 
			// barButtonItem242
			// 
			this.barButtonItem242.Caption = "Rezervasyon Günlük Fiyat Listesi";
			this.barButtonItem242.Id = 387;
			this.barButtonItem242.ImageOptions.ImageIndex = 71;
			this.barButtonItem242.Name = "barButtonItem242";
			this.barButtonItem242.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem242_ItemClick);
			// 
			// barButtonItem76
			// 
			this.barButtonItem76.Caption = "Pivot Rapor";
			this.barButtonItem76.Id = 177;
			this.barButtonItem76.ImageOptions.ImageIndex = 71;
			this.barButtonItem76.Name = "barButtonItem76";
			this.barButtonItem76.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem76_ItemClick);
			// 
			// barSubItem4
			// 
			this.barSubItem4.Caption = "Pivot Rapor";
			this.barSubItem4.Id = 180;
			this.barSubItem4.ImageOptions.ImageIndex = 71;
			this.barSubItem4.Name = "barSubItem4";
			this.barSubItem4.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
			// 
			// barButtonItem77
			// 
			this.barButtonItem77.Caption = "Transfer Listesi";
			this.barButtonItem77.Description = "014";
			this.barButtonItem77.Id = 181;
			this.barButtonItem77.ImageOptions.ImageIndex = 71;
			this.barButtonItem77.Name = "barButtonItem77";
			this.barButtonItem77.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem77_ItemClick);
			// 
			// barButtonItem78
			// 
			this.barButtonItem78.Caption = "Alınış Saat Listesi";
			this.barButtonItem78.Description = "010";
			this.barButtonItem78.Id = 182;
			this.barButtonItem78.ImageOptions.ImageIndex = 71;
			this.barButtonItem78.Name = "barButtonItem78";
			this.barButtonItem78.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem78_ItemClick);
			// 
			// barSubItem5
			// 
			this.barSubItem5.Caption = "Raporlar";
			this.barSubItem5.Id = 183;
			this.barSubItem5.ImageOptions.ImageIndex = 251;
			this.barSubItem5.ImageOptions.LargeImageIndex = 181;
			this.barSubItem5.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem77),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem78),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem80),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem81),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem84),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem85),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem94),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem96),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem162),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem163),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem185),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem191),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem211),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem229)});
			this.barSubItem5.Name = "barSubItem5";
			this.barSubItem5.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
			// 
			// barButtonItem80
			// 
			this.barButtonItem80.Caption = "Rehber Transfer listesi";
			this.barButtonItem80.Description = "024";
			this.barButtonItem80.Id = 185;
			this.barButtonItem80.ImageOptions.ImageIndex = 71;
			this.barButtonItem80.Name = "barButtonItem80";
			this.barButtonItem80.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem80_ItemClick);
			// 
			// barButtonItem81
			// 
			this.barButtonItem81.Caption = "Uçuş Transfer listesi";
			this.barButtonItem81.Description = "025";
			this.barButtonItem81.Id = 186;
			this.barButtonItem81.ImageOptions.ImageIndex = 71;
		}
	}
}
