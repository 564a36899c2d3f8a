namespace BelteTix
{
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        void InitializeComponentPart4()
        {
            this.barButtonItem81.Name = "barButtonItem81";
            this.barButtonItem81.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem81_ItemClick);
            // 
            // barButtonItem84
            // 
            this.barButtonItem84.Caption = "Uçak Takip Formu";
            this.barButtonItem84.Description = "028";
            this.barButtonItem84.Id = 190;
            this.barButtonItem84.ImageOptions.ImageIndex = 71;
            this.barButtonItem84.Name = "barButtonItem84";
            this.barButtonItem84.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem84_ItemClick);
            // 
            // barButtonItem85
            // 
            this.barButtonItem85.Caption = "Transfer Takip Listesi";
            this.barButtonItem85.Description = "029";
            this.barButtonItem85.Id = 191;
            this.barButtonItem85.ImageOptions.ImageIndex = 71;
            this.barButtonItem85.Name = "barButtonItem85";
            this.barButtonItem85.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem85_ItemClick);
            // 
            // barButtonItem94
            // 
            this.barButtonItem94.Caption = "Operasyon Pivot Rapor";
            this.barButtonItem94.Description = "033";
            this.barButtonItem94.Id = 202;
            this.barButtonItem94.ImageOptions.ImageIndex = 71;
            this.barButtonItem94.Name = "barButtonItem94";
            this.barButtonItem94.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem94_ItemClick);
            // 
            // barButtonItem96
            // 
            this.barButtonItem96.Caption = "Transfer Fiyatı Hesaplanmamış Rezervasyonlar";
            this.barButtonItem96.Description = "034";
            this.barButtonItem96.Id = 204;
            this.barButtonItem96.ImageOptions.ImageIndex = 71;
            this.barButtonItem96.Name = "barButtonItem96";
            this.barButtonItem96.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem96_ItemClick);
            // 
            // barButtonItem162
            // 
            this.barButtonItem162.Caption = "Araç Maliyet Raporu";
            this.barButtonItem162.Description = "042";
            this.barButtonItem162.Id = 297;
            this.barButtonItem162.ImageOptions.ImageIndex = 71;
            this.barButtonItem162.Name = "barButtonItem162";
            this.barButtonItem162.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem162_ItemClick);
            // 
            // barButtonItem163
            // 
            this.barButtonItem163.Caption = "Araç Doluluk Raporu";
            this.barButtonItem163.Description = "043";
            this.barButtonItem163.Id = 298;
            this.barButtonItem163.ImageOptions.ImageIndex = 71;
            this.barButtonItem163.Name = "barButtonItem163";
            this.barButtonItem163.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem163_ItemClick);
            // 
            // barButtonItem185
            // 
            this.barButtonItem185.Caption = "Yaş Bazlı Müşteri Listesi";
            this.barButtonItem185.Description = "049";
            this.barButtonItem185.Id = 327;
            this.barButtonItem185.ImageOptions.ImageIndex = 71;
            this.barButtonItem185.Name = "barButtonItem185";
            this.barButtonItem185.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem185_ItemClick);
            // 
            // barButtonItem191
            // 
            this.barButtonItem191.Caption = "Geliş-Dönüş Uçak Listesi";
            this.barButtonItem191.Description = "051";
            this.barButtonItem191.Id = 333;
            this.barButtonItem191.ImageOptions.ImageIndex = 71;
            this.barButtonItem191.Name = "barButtonItem191";
            this.barButtonItem191.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem191_ItemClick);
            // 
            // barButtonItem211
            // 
            this.barButtonItem211.Caption = "Transfer Fiyat Listesi";
            this.barButtonItem211.Description = "058";
            this.barButtonItem211.Id = 354;
            this.barButtonItem211.ImageOptions.ImageIndex = 71;
            this.barButtonItem211.Name = "barButtonItem211";
            this.barButtonItem211.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem211_ItemClick);
            // 
            // barButtonItem229
            // 
            this.barButtonItem229.Caption = "Extra Servis Raporu";
            this.barButtonItem229.Description = "060";
            this.barButtonItem229.Id = 372;
            this.barButtonItem229.ImageOptions.ImageIndex = 71;
            this.barButtonItem229.Name = "barButtonItem229";
            this.barButtonItem229.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem229_ItemClick);
            // 
            // barButtonItem79
            // 
            this.barButtonItem79.Caption = "Fatura Icmal Listesi";
            this.barButtonItem79.Description = "023";
            this.barButtonItem79.Id = 184;
            this.barButtonItem79.ImageOptions.ImageIndex = 71;
            this.barButtonItem79.Name = "barButtonItem79";
            this.barButtonItem79.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem79_ItemClick);
            // 
            // barButtonItem88
            // 
            this.barButtonItem88.Caption = "Toplu Değişiklik";
            this.barButtonItem88.Description = "ResChangeService";
            this.barButtonItem88.Id = 194;
            this.barButtonItem88.ImageOptions.ImageIndex = 159;
            this.barButtonItem88.Name = "barButtonItem88";
            this.barButtonItem88.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem88_ItemClick);
            // 
            // barButtonItem89
            // 
            this.barButtonItem89.Caption = "Otel Konfirme Mail";
            this.barButtonItem89.Description = "HotelConfirmeSendMail";
            this.barButtonItem89.Id = 195;
            this.barButtonItem89.ImageOptions.ImageIndex = 205;
            this.barButtonItem89.Name = "barButtonItem89";
            this.barButtonItem89.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem89_ItemClick);
            // 
            // barButtonItem90
            // 
            this.barButtonItem90.Caption = "Ödeme Tahsilat";
            this.barButtonItem90.Description = "PayRecControlList";
            this.barButtonItem90.Id = 196;
            this.barButtonItem90.ImageOptions.ImageIndex = 145;
            this.barButtonItem90.ImageOptions.LargeImageIndex = 75;
            this.barButtonItem90.Name = "barButtonItem90";
            this.barButtonItem90.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem90_ItemClick);
            // 
            // barButtonItem91
            // 
            this.barButtonItem91.Caption = "Only Transfer";
            this.barButtonItem91.Description = "OnlyTransferList";
            this.barButtonItem91.Id = 197;
            this.barButtonItem91.ImageOptions.ImageIndex = 171;
            this.barButtonItem91.ImageOptions.LargeImageIndex = 101;
            this.barButtonItem91.Name = "barButtonItem91";
            this.barButtonItem91.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem91_ItemClick);
            // 
            // barSubItem6
            // 
            this.barSubItem6.Caption = "Raporlar";
            this.barSubItem6.Id = 199;
            this.barSubItem6.ImageOptions.ImageIndex = 251;
            this.barSubItem6.ImageOptions.LargeImageIndex = 181;
            this.barSubItem6.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem92),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem79),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem104)});
            this.barSubItem6.Name = "barSubItem6";
            this.barSubItem6.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // barButtonItem92
            // 
            this.barButtonItem92.Caption = "Ödeme Tahsilat Plan Listesi";
            this.barButtonItem92.Description = "031";
            this.barButtonItem92.Id = 200;
            this.barButtonItem92.ImageOptions.ImageIndex = 71;
            this.barButtonItem92.Name = "barButtonItem92";
            this.barButtonItem92.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem92_ItemClick);
            // 
            // barButtonItem104
            // 
            this.barButtonItem104.Caption = "Detaylı Fatura Listesi";
            this.barButtonItem104.Description = "038";
            this.barButtonItem104.Id = 212;
            this.barButtonItem104.ImageOptions.ImageIndex = 71;
            this.barButtonItem104.Name = "barButtonItem104";
            this.barButtonItem104.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem104_ItemClick);
            // 
            // barButtonItem95
            // 
            this.barButtonItem95.Caption = "Reklamasyon";
            this.barButtonItem95.Description = "Reclamation";
            this.barButtonItem95.Id = 203;
            this.barButtonItem95.ImageOptions.ImageIndex = 241;
            this.barButtonItem95.ImageOptions.LargeImageIndex = 171;
            this.barButtonItem95.Name = "barButtonItem95";
            this.barButtonItem95.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem95_ItemClick);
            // 
            // barButtonItem99
            // 
            this.barButtonItem99.Caption = "B2B Uyarıları";
            this.barButtonItem99.Description = "NotificationList";
            this.barButtonItem99.Id = 207;
            this.barButtonItem99.ImageOptions.ImageIndex = 153;
            this.barButtonItem99.Name = "barButtonItem99";
            this.barButtonItem99.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem99_ItemClick);
            // 
            // barButtonItem100
            // 
            this.barButtonItem100.Caption = "Operasyon Maliyet Fiyatları";
            this.barButtonItem100.Description = "OperationPrices";
            this.barButtonItem100.Id = 208;
            this.barButtonItem100.ImageOptions.ImageIndex = 253;
            this.barButtonItem100.Name = "barButtonItem100";
            this.barButtonItem100.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem100_ItemClick);
            // 
            // barButtonItem102
            // 
            this.barButtonItem102.Caption = "Tur Satış İnfo Listesi";
            this.barButtonItem102.Description = "TourSaleInfo";
            this.barButtonItem102.Id = 210;
            this.barButtonItem102.ImageOptions.ImageIndex = 155;
            this.barButtonItem102.Name = "barButtonItem102";
            this.barButtonItem102.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem102_ItemClick);
            // 
            // barButtonItem103
            // 
            this.barButtonItem103.Caption = "Operasyon Maliyet Tanımları";
            this.barButtonItem103.Description = "TourVehicleCostDefs";
            this.barButtonItem103.Id = 211;
            this.barButtonItem103.ImageOptions.ImageIndex = 124;
            this.barButtonItem103.Name = "barButtonItem103";
            this.barButtonItem103.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem103_ItemClick);
            // 
            // barButtonItem34
            // 
            this.barButtonItem34.Caption = "Task";
            this.barButtonItem34.Id = 213;
            this.barButtonItem34.ImageOptions.ImageIndex = 139;
            this.barButtonItem34.ImageOptions.LargeImageIndex = 69;
            this.barButtonItem34.Name = "barButtonItem34";
            this.barButtonItem34.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem34_ItemClick);
            // 
            // barButtonItem86
            // 
            this.barButtonItem86.Caption = "Oda Dilleri";
            this.barButtonItem86.Description = "RoomTypeLanguages";
            this.barButtonItem86.Id = 214;
            this.barButtonItem86.ImageOptions.ImageIndex = 183;
            this.barButtonItem86.Name = "barButtonItem86";
            this.barButtonItem86.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem86_ItemClick_1);
            // 
            // barButtonItem105
            // 
            this.barButtonItem105.Caption = "Toplu Paket";
            this.barButtonItem105.Description = "MainPacketList";
            this.barButtonItem105.Id = 215;
            this.barButtonItem105.ImageOptions.ImageIndex = 157;
            this.barButtonItem105.Name = "barButtonItem105";
            this.barButtonItem105.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem105_ItemClick);
            // 
            // barButtonItem106
            // 
            this.barButtonItem106.Caption = "Tur Hizmet Takibi";
            this.barButtonItem106.Description = "ServiceFollow";
            this.barButtonItem106.Id = 216;
            this.barButtonItem106.ImageOptions.ImageIndex = 230;
            this.barButtonItem106.Name = "barButtonItem106";
            this.barButtonItem106.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem106_ItemClick);
            // 
            // barButtonItem101
            // 
            this.barButtonItem101.Caption = "Aksiyonlar";
            this.barButtonItem101.Description = "PacketList";
            this.barButtonItem101.Id = 217;
            this.barButtonItem101.ImageOptions.ImageIndex = 175;
            this.barButtonItem101.Name = "barButtonItem101";
            this.barButtonItem101.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem101_ItemClick);
            // 
            // barButtonItem107
            // 
            this.barButtonItem107.Caption = "Online Bilet Aktarımı";
            this.barButtonItem107.Description = "TicketIntegration";
            this.barButtonItem107.Id = 218;
            this.barButtonItem107.ImageOptions.ImageIndex = 174;
            this.barButtonItem107.Name = "barButtonItem107";
            this.barButtonItem107.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem107_ItemClick);
            // 
            // barButtonItem108
            // 
            this.barButtonItem108.Caption = " Online Only Transfer Aktarımı";
            this.barButtonItem108.Id = 219;
            this.barButtonItem108.ImageOptions.ImageIndex = 238;
            this.barButtonItem108.Name = "barButtonItem108";
            this.barButtonItem108.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem108_ItemClick);
            // 
            // barButtonItem109
            // 
            this.barButtonItem109.Caption = "Transfer Operasyon Detay";
            this.barButtonItem109.Description = "TransferOperationDetail";
            this.barButtonItem109.Id = 220;
            this.barButtonItem109.ImageOptions.ImageIndex = 159;
            this.barButtonItem109.Name = "barButtonItem109";
            this.barButtonItem109.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem109_ItemClick);
            // 
            // barButtonItem112
            // 
            this.barButtonItem112.Caption = "Uçuş Güncelleme";
            this.barButtonItem112.Description = "FlightUpdate";
            this.barButtonItem112.Id = 223;
            this.barButtonItem112.ImageOptions.ImageIndex = 267;
            this.barButtonItem112.Name = "barButtonItem112";
            this.barButtonItem112.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem112_ItemClick);
            // 
            // barButtonItem113
            // 
            this.barButtonItem113.Caption = "Hesaplama Servisi";
            this.barButtonItem113.Description = "ReservationCalculate";
            this.barButtonItem113.Id = 224;
            this.barButtonItem113.ImageOptions.ImageIndex = 279;
            this.barButtonItem113.Name = "barButtonItem113";
            this.barButtonItem113.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem113_ItemClick);
            // 
            // barButtonItem115
            // 
            this.barButtonItem115.Caption = "Katkı Payları";
            this.barButtonItem115.Description = "ContractCatalogList";
            this.barButtonItem115.Id = 226;
            this.barButtonItem115.ImageOptions.ImageIndex = 159;
            this.barButtonItem115.ImageOptions.LargeImageIndex = 89;
            this.barButtonItem115.Name = "barButtonItem115";
            this.barButtonItem115.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem115_ItemClick);
            // 
            // barButtonItem116
            // 
            this.barButtonItem116.Caption = "Operasyon Fatura Kontrol";
            this.barButtonItem116.Description = "Operationcontrol";
            this.barButtonItem116.Id = 227;
            this.barButtonItem116.ImageOptions.ImageIndex = 156;
            this.barButtonItem116.ImageOptions.LargeImageIndex = 86;
            this.barButtonItem116.Name = "barButtonItem116";
            this.barButtonItem116.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem116_ItemClick);
            // 
            // barButtonItem117
            // 
            this.barButtonItem117.Caption = "Renlator Information Network";
            this.barButtonItem117.Description = "HotelInformationMap";
            this.barButtonItem117.Id = 228;
            this.barButtonItem117.ImageOptions.ImageIndex = 274;
            this.barButtonItem117.ImageOptions.LargeImageIndex = 204;
            this.barButtonItem117.Name = "barButtonItem117";
            this.barButtonItem117.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem117_ItemClick);
            // 
            // barSubItem7
            // 
            this.barSubItem7.Caption = "barSubItem7";
            this.barSubItem7.Id = 229;
            this.barSubItem7.Name = "barSubItem7";
            // 
            // ProductbarButtonItem118
            // 
            this.ProductbarButtonItem118.Caption = "Ürün";
            this.ProductbarButtonItem118.Description = "ProductList";
            this.ProductbarButtonItem118.Id = 230;
            this.ProductbarButtonItem118.ImageOptions.ImageIndex = 131;
            this.ProductbarButtonItem118.Name = "ProductbarButtonItem118";
            this.ProductbarButtonItem118.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ProductbarButtonItem118_ItemClick);
            // 
            // barButtonItem118
            // 
            this.barButtonItem118.Caption = "Ürün Yönetim";
            this.barButtonItem118.Description = "ProductManagments";
            this.barButtonItem118.Id = 231;
            this.barButtonItem118.ImageOptions.ImageIndex = 143;
            this.barButtonItem118.Name = "barButtonItem118";
            this.barButtonItem118.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem118_ItemClick);
            // 
            // barButtonItem119
            // 
            this.barButtonItem119.Caption = "Ürün Şablonu";
            this.barButtonItem119.Description = "ProductTemlpates";
            this.barButtonItem119.Id = 232;
            this.barButtonItem119.ImageOptions.ImageIndex = 282;
            this.barButtonItem119.Name = "barButtonItem119";
            this.barButtonItem119.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem119_ItemClick);
            // 
            // barButtonItem120
            // 
            this.barButtonItem120.Caption = "Hizmet Stok Takibi";
            this.barButtonItem120.Id = 233;
            this.barButtonItem120.ImageOptions.ImageIndex = 256;
            this.barButtonItem120.Name = "barButtonItem120";
            this.barButtonItem120.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem120_ItemClick);
            // 
            // barButtonItem121
            // 
            this.barButtonItem121.Caption = "Ürün Operasyon";
            this.barButtonItem121.Id = 234;
            this.barButtonItem121.ImageOptions.ImageIndex = 133;
            this.barButtonItem121.Name = "barButtonItem121";
            this.barButtonItem121.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem121_ItemClick);
            // 
            // barButtonItem122
            // 
            this.barButtonItem122.Caption = "Paket Bilet Girişi";
            this.barButtonItem122.Id = 235;
            this.barButtonItem122.ImageOptions.ImageIndex = 131;
            this.barButtonItem122.Name = "barButtonItem122";
            this.barButtonItem122.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem122_ItemClick);
            // 
            // barButtonItem123
            // 
            this.barButtonItem123.Caption = "Golf Sahaları";
            this.barButtonItem123.Description = "GolfList";
            this.barButtonItem123.Id = 237;
            this.barButtonItem123.ImageOptions.ImageIndex = 275;
            this.barButtonItem123.Name = "barButtonItem123";
            this.barButtonItem123.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem123_ItemClick);
            // 
            // barButtonItem124
            // 
            this.barButtonItem124.Caption = "Oyun Tipi";
            this.barButtonItem124.Description = "GamePlans";
            this.barButtonItem124.Id = 238;
            this.barButtonItem124.ImageOptions.ImageIndex = 225;
            this.barButtonItem124.Name = "barButtonItem124";
            this.barButtonItem124.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem124_ItemClick);
            // 
            // barButtonItem125
            // 
            this.barButtonItem125.Caption = "Reservation";
            this.barButtonItem125.Id = 240;
            this.barButtonItem125.ImageOptions.ImageIndex = 256;
            this.barButtonItem125.ImageOptions.LargeImageIndex = 186;
            this.barButtonItem125.Name = "barButtonItem125";
            this.barButtonItem125.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem125_ItemClick);
            // 
            // barButtonItem126
            // 
            this.barButtonItem126.Caption = "Entegrasyon Kullanıcıları";
            this.barButtonItem126.Description = "IntegrationUserList";
            this.barButtonItem126.Id = 241;
            this.barButtonItem126.ImageOptions.ImageIndex = 239;
            this.barButtonItem126.ImageOptions.LargeImageIndex = 169;
            this.barButtonItem126.Name = "barButtonItem126";
            this.barButtonItem126.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem126_ItemClick);
            // 
            // barButtonItem127
            // 
            this.barButtonItem127.Caption = "Acenta Notları";
            this.barButtonItem127.Description = "AgencyNotes";
            this.barButtonItem127.Id = 242;
            this.barButtonItem127.ImageOptions.ImageIndex = 283;
            this.barButtonItem127.Name = "barButtonItem127";
            this.barButtonItem127.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem127_ItemClick);
            // 
            // barButtonItem128
            // 
            this.barButtonItem128.Caption = "Şifre Değiştir";
            this.barButtonItem128.Id = 243;
            this.barButtonItem128.ImageOptions.ImageIndex = 279;
            this.barButtonItem128.Name = "barButtonItem128";
            this.barButtonItem128.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem127_ItemClick_1);
            // 
            // barButtonItem129
            // 
            this.barButtonItem129.Caption = "Yakıt";
            this.barButtonItem129.Description = "Fuels";
            this.barButtonItem129.Id = 244;
            this.barButtonItem129.ImageOptions.ImageIndex = 204;
            this.barButtonItem129.Name = "barButtonItem129";
            this.barButtonItem129.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem129_ItemClick);
            // 
            // barButtonItem130
            // 
            this.barButtonItem130.Caption = "Free Room";
            this.barButtonItem130.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonItem130.Description = "FreeRooms";
            this.barButtonItem130.Id = 245;
            this.barButtonItem130.ImageOptions.ImageIndex = 189;
            this.barButtonItem130.Name = "barButtonItem130";
            this.barButtonItem130.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem130_ItemClick);
            // 
            // barButtonItem131
            // 
            this.barButtonItem131.Caption = "Golf Paket Listesi";
            this.barButtonItem131.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonItem131.Id = 246;
            this.barButtonItem131.ImageOptions.ImageIndex = 143;
            this.barButtonItem131.Name = "barButtonItem131";
            this.barButtonItem131.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem131_ItemClick);
            // 
            // barButtonItem132
            // 
            this.barButtonItem132.Caption = "Kontrat";
            this.barButtonItem132.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonItem132.Id = 257;
            this.barButtonItem132.ImageOptions.ImageIndex = 263;
            this.barButtonItem132.ImageOptions.LargeImageIndex = 193;
            this.barButtonItem132.Name = "barButtonItem132";
            this.barButtonItem132.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem132_ItemClick);
            // 
            // barButtonItem134
            // 
            this.barButtonItem134.Caption = "Detaylı Fiyat Arama";
            this.barButtonItem134.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonItem134.Description = "DetailSearch";
            this.barButtonItem134.Id = 259;
            this.barButtonItem134.ImageOptions.ImageIndex = 233;
            this.barButtonItem134.Name = "barButtonItem134";
            this.barButtonItem134.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem134_ItemClick);
            // 
            // barButtonItem135
            // 
            this.barButtonItem135.Caption = "Uçak Tanımı";
            this.barButtonItem135.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonItem135.Description = "FlightDefination";
            this.barButtonItem135.Id = 260;
            this.barButtonItem135.ImageOptions.ImageIndex = 267;
            this.barButtonItem135.ImageOptions.LargeImageIndex = 197;
            this.barButtonItem135.Name = "barButtonItem135";
            this.barButtonItem135.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem135_ItemClick);
            // 
            // barButtonItem136
            // 
            this.barButtonItem136.Caption = "Uçak Kontrat Listesi";
            this.barButtonItem136.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonItem136.Description = "FlightContracts";
            this.barButtonItem136.Id = 261;
            this.barButtonItem136.ImageOptions.ImageIndex = 263;
            this.barButtonItem136.ImageOptions.LargeImageIndex = 193;
            this.barButtonItem136.Name = "barButtonItem136";
            this.barButtonItem136.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem136_ItemClick);
            // 
            // barButtonItem137
            // 
            this.barButtonItem137.Caption = "Uçak Fiyat Arama";
            this.barButtonItem137.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonItem137.Description = "FlightSearch";
            this.barButtonItem137.Id = 262;
            this.barButtonItem137.ImageOptions.ImageIndex = 233;
            this.barButtonItem137.ImageOptions.LargeImageIndex = 214;
            this.barButtonItem137.Name = "barButtonItem137";
            this.barButtonItem137.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem137_ItemClick);
            // 
            // barButtonItem138
            // 
            this.barButtonItem138.Caption = "Dinamik Paket Fiyat";
            this.barButtonItem138.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonItem138.Id = 263;
            this.barButtonItem138.ImageOptions.ImageIndex = 233;
            this.barButtonItem138.ImageOptions.LargeImageIndex = 214;
            this.barButtonItem138.Name = "barButtonItem138";
            this.barButtonItem138.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem138_ItemClick);
            // 
            // barButtonItem139
            // 
            this.barButtonItem139.Caption = "Araç Operasyon";
            this.barButtonItem139.Description = "VehicleOperation";
            this.barButtonItem139.Id = 264;
            this.barButtonItem139.ImageOptions.ImageIndex = 141;
            this.barButtonItem139.Name = "barButtonItem139";
            this.barButtonItem139.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem139_ItemClick);
            // 
            // barButtonItem140
            // 
            this.barButtonItem140.Caption = "Rehber Operasyon";
            this.barButtonItem140.Description = "GuideOperation";
            this.barButtonItem140.Id = 265;
            this.barButtonItem140.ImageOptions.ImageIndex = 225;
            this.barButtonItem140.Name = "barButtonItem140";
            this.barButtonItem140.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem140_ItemClick);
            // 
            // barButtonItem141
            // 
            this.barButtonItem141.Caption = "Araç Diğer Maliyet";
            this.barButtonItem141.Description = "VehicleCost";
            this.barButtonItem141.Id = 266;
            this.barButtonItem141.Name = "barButtonItem141";
            this.barButtonItem141.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem141_ItemClick);
            // 
            // barButtonItem142
            // 
            this.barButtonItem142.Caption = "Sigorta";
            this.barButtonItem142.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonItem142.Id = 267;
            this.barButtonItem142.ImageOptions.ImageIndex = 144;
            this.barButtonItem142.Name = "barButtonItem142";
            this.barButtonItem142.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem142_ItemClick);
            // 
            // barButtonItem143
            // 
            this.barButtonItem143.Caption = "Komisyon";
            this.barButtonItem143.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonItem143.Id = 268;
            this.barButtonItem143.ImageOptions.ImageIndex = 124;
            this.barButtonItem143.Name = "barButtonItem143";
            this.barButtonItem143.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem143_ItemClick);
            // 
            // barButtonItem144
            // 
            this.barButtonItem144.Caption = "Markup";
            this.barButtonItem144.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonItem144.Id = 269;
            this.barButtonItem144.ImageOptions.ImageIndex = 143;
            this.barButtonItem144.Name = "barButtonItem144";
            this.barButtonItem144.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem144_ItemClick);
            // 
            // barButtonItem145
            // 
            this.barButtonItem145.Caption = "Döviz Kurları";
            this.barButtonItem145.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonItem145.Id = 270;
            this.barButtonItem145.ImageOptions.ImageIndex = 145;
            this.barButtonItem145.Name = "barButtonItem145";
            this.barButtonItem145.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem145_ItemClick);
            // 
            // barButtonItem146
            // 
            this.barButtonItem146.Caption = "Ana Sınıf";
            this.barButtonItem146.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonItem146.Id = 271;
            this.barButtonItem146.ImageOptions.ImageIndex = 143;
            this.barButtonItem146.Name = "barButtonItem146";
            this.barButtonItem146.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem146_ItemClick);
            // 
            // barButtonItem147
            // 
            this.barButtonItem147.Caption = "Alt Sınıf";
            this.barButtonItem147.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonItem147.Id = 272;
            this.barButtonItem147.ImageOptions.ImageIndex = 177;
            this.barButtonItem147.Name = "barButtonItem147";
            this.barButtonItem147.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem147_ItemClick);
            // 
            // barButtonItem148
            // 
            this.barButtonItem148.Caption = "Kontrat Fiyat Arama";
            this.barButtonItem148.Description = "ContractSaleSearch";
            this.barButtonItem148.Id = 274;
            this.barButtonItem148.Name = "barButtonItem148";
            this.barButtonItem148.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem148_ItemClick);
            // 
            // barButtonItem149
            // 
            this.barButtonItem149.Caption = "Rezervasyon";
            this.barButtonItem149.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonItem149.Description = "Reservations";
            this.barButtonItem149.Id = 275;
            this.barButtonItem149.ImageOptions.ImageIndex = 125;
            this.barButtonItem149.ImageOptions.LargeImageIndex = 55;
            this.barButtonItem149.Name = "barButtonItem149";
            this.barButtonItem149.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem149_ItemClick_1);
            // 
            // barButtonItem150
            // 
            this.barButtonItem150.Caption = "Online Aktarım";
            this.barButtonItem150.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonItem150.Description = "OnlineImport";
            this.barButtonItem150.Id = 276;
            this.barButtonItem150.ImageOptions.ImageIndex = 238;
            this.barButtonItem150.ImageOptions.LargeImageIndex = 168;
            this.barButtonItem150.Name = "barButtonItem150";
            this.barButtonItem150.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem150.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem150_ItemClick);
            // 
            // barButtonItem151
            // 
            this.barButtonItem151.Caption = "Fact Sheet Otel Tanımları";
            this.barButtonItem151.Description = "SINHotelManagement--";
            this.barButtonItem151.Id = 277;
            this.barButtonItem151.Name = "barButtonItem151";
            this.barButtonItem151.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem151.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem151_ItemClick_1);
            // 
            // barButtonItem152
            // 
            this.barButtonItem152.Caption = "B2C Sayfa Yönetimi";
            this.barButtonItem152.Description = "B2CPageManagement--";
            this.barButtonItem152.Id = 278;
            this.barButtonItem152.Name = "barButtonItem152";
            this.barButtonItem152.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem152.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem152_ItemClick);
            // 
            // barButtonItem153
            // 
            this.barButtonItem153.Caption = "Tedarikçi";
            this.barButtonItem153.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonItem153.Description = "Suppliers";
            this.barButtonItem153.Id = 279;
            this.barButtonItem153.ImageOptions.ImageIndex = 208;
            this.barButtonItem153.Name = "barButtonItem153";
            this.barButtonItem153.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem153_ItemClick);
            // 
            // barButtonItem154
            // 
            this.barButtonItem154.Caption = "Tur Sayfa Yönetimi";
            this.barButtonItem154.Description = "TourPageManagement--";
            this.barButtonItem154.Id = 280;
            this.barButtonItem154.Name = "barButtonItem154";
            this.barButtonItem154.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem154.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem154_ItemClick);
            // 
            // barButtonItem155
            // 
            this.barButtonItem155.Caption = "Rezervasyon Tahsilat";
            this.barButtonItem155.Description = "ResevationCollect";
            this.barButtonItem155.Id = 281;
            this.barButtonItem155.Name = "barButtonItem155";
            this.barButtonItem155.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem155_ItemClick);
            // 
            // barEditItem2
            // 
            this.barEditItem2.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barEditItem2.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barEditItem2.Edit = this.repositoryItemHyperLinkEdit3;
            this.barEditItem2.EditValue = "https://get.teamviewer.com/sednadestek";
            this.barEditItem2.EditWidth = 100;
            this.barEditItem2.Id = 282;
            this.barEditItem2.Name = "barEditItem2";
            // 
            // repositoryItemHyperLinkEdit3
            // 
            this.repositoryItemHyperLinkEdit3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemHyperLinkEdit3.Appearance.Options.UseBackColor = true;
            this.repositoryItemHyperLinkEdit3.AppearanceDisabled.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemHyperLinkEdit3.AppearanceDisabled.Options.UseBackColor = true;
            this.repositoryItemHyperLinkEdit3.AppearanceFocused.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemHyperLinkEdit3.AppearanceFocused.Options.UseBackColor = true;
            this.repositoryItemHyperLinkEdit3.AppearanceReadOnly.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemHyperLinkEdit3.AppearanceReadOnly.Options.UseBackColor = true;
            this.repositoryItemHyperLinkEdit3.AutoHeight = false;
            this.repositoryItemHyperLinkEdit3.Caption = "Uzaktan Destek";
            this.repositoryItemHyperLinkEdit3.Name = "repositoryItemHyperLinkEdit3";
            // 
            // barButtonItem156
            // 
            this.barButtonItem156.Caption = "B2C İletişim";
            this.barButtonItem156.Description = "B2CInformation--";
            this.barButtonItem156.Id = 283;
            this.barButtonItem156.Name = "barButtonItem156";
            this.barButtonItem156.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem156.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem156_ItemClick);
            // 
            // barButtonItem157
            // 
            this.barButtonItem157.Caption = "B2C Üyeleri";
            this.barButtonItem157.Description = "Subscribers--";
            this.barButtonItem157.Id = 284;
            this.barButtonItem157.Name = "barButtonItem157";
            this.barButtonItem157.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem157.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem157_ItemClick);
            // 
            // barButtonItem158
            // 
            this.barButtonItem158.Caption = "Entegrasyon Logları";
            this.barButtonItem158.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonItem158.Description = "ActionLogList";
            this.barButtonItem158.Id = 285;
            this.barButtonItem158.Name = "barButtonItem158";
            this.barButtonItem158.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem158_ItemClick);
            // 
            // barButtonItem159
            // 
            this.barButtonItem159.Caption = "Sürüm Notları";
            this.barButtonItem159.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonItem159.Id = 286;
            this.barButtonItem159.ImageOptions.ImageIndex = 155;
            this.barButtonItem159.ImageOptions.LargeImageIndex = 85;
            this.barButtonItem159.Name = "barButtonItem159";
            this.barButtonItem159.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem159_ItemClick);
            // 
            // VehicleOperation
            // 
            this.VehicleOperation.Caption = "Araç Operasyon";
            this.VehicleOperation.Description = "VehicleManagementList";
            this.VehicleOperation.Id = 292;
            this.VehicleOperation.ImageOptions.ImageIndex = 127;
            this.VehicleOperation.ImageOptions.LargeImageIndex = 57;
            this.VehicleOperation.Name = "VehicleOperation";
            this.VehicleOperation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.VehicleOperation_ItemClick);
            // 
            // VehicleFuelFiche
            // 
            this.VehicleFuelFiche.Caption = "Araç Yakıt Fişleri";
            this.VehicleFuelFiche.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.VehicleFuelFiche.Description = "VehicleFuelFicheList";
            this.VehicleFuelFiche.Id = 293;
            this.VehicleFuelFiche.ImageOptions.ImageIndex = 123;
            this.VehicleFuelFiche.Name = "VehicleFuelFiche";
            this.VehicleFuelFiche.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.VehicleFuelFiche_ItemClick);
            // 
            // barButtonItem161
            // 
            this.barButtonItem161.Caption = "SMS";
            this.barButtonItem161.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonItem161.Id = 294;
            this.barButtonItem161.ImageOptions.ImageIndex = 121;
            this.barButtonItem161.Name = "barButtonItem161";
            this.barButtonItem161.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem161_ItemClick);
            // 
            // VehicleRentControl
            // 
            this.VehicleRentControl.Caption = "Araç Kira Kontrol";
            this.VehicleRentControl.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.VehicleRentControl.Description = "VehicleRentControl";
            this.VehicleRentControl.Id = 295;
            this.VehicleRentControl.ImageOptions.Image = global::BelteTix.Properties.Resources.calculator2;
            this.VehicleRentControl.Name = "VehicleRentControl";
            this.VehicleRentControl.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.VehicleRentControl_ItemClick);
            // 
            // barSubItem8
            // 
            this.barSubItem8.Caption = "Modules";
            this.barSubItem8.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barSubItem8.Enabled = false;
            this.barSubItem8.Id = 300;
            this.barSubItem8.Name = "barSubItem8";
            // 
            // barButtonItem165
            // 
            this.barButtonItem165.Caption = "Sabit Açıklamalar";
            this.barButtonItem165.Id = 306;
            this.barButtonItem165.ImageOptions.ImageIndex = 121;
            this.barButtonItem165.Name = "barButtonItem165";
            this.barButtonItem165.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem165_ItemClick);
            // 
            // ReservationUnlock
            // 
            this.ReservationUnlock.Caption = "Rezervasyon Form Kilit Aç";
            this.ReservationUnlock.Id = 309;
        }
    }
}
