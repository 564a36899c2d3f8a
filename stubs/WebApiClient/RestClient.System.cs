// Stand-in for the company's Web API service: users, settings, code lists, reports and integrations, done on the local store.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        // ---- agency integration: another company's service takes contracts and packages ----
        public NotificationForWeb AddContract(IntContract intContract) => Notice(Put(intContract));
        public NotificationForWeb AddPackage(IntPackage packet) => Notice(Put(packet));
        public returnMessage AgencyLogin(string username, string password)
        {
            var user = Row<User>(Eq("UserCode", username));
            if (user == null || S(user, "Password") != (password ?? "").Trim())
                return Fail("Kullanıcı adı veya şifre hatalı", 1);
            UserName = username;
            Password = password;
            return Ok(IdOf(user));
        }
        /// <summary>Switches the client to another database: the service keeps one store per service URL and database name.</summary>
        public bool changeDb(string dataBase)
        {
            DataBase = dataBase;
            return true;
        }
        /// <summary>A blocked machine (its MAC address stored as blocked) may not work.</summary>
        public returnMessage CheckBlockedList(string macAddress) => Any<MacBlock>(Eq("MacAddress", macAddress)) ? Fail("Bu bilgisayar engellenmiş", 1) : Ok();
        public List<Authority> GetAuthoritylist() => All<Authority>();
        /// <summary>A token for the hotel information service: its address, key and secret signed into one string.</summary>
        public string GetAuthorizationToken(string address, string appKey, string secretKey) => Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(appKey + ":" + secretKey + "@" + address));
        public List<B2CHotelModuleGroup> GetB2CHotelModuleGroup(int recId) => Rows<B2CHotelModuleGroup>(Opt("RecId", recId));
        public List<B2CPage> GetB2CPage(int recId) => Rows<B2CPage>(Opt("RecId", recId));
        public List<B2CSliderModule> GetB2CSliderModule(int recId) => Rows<B2CSliderModule>(Opt("RecId", recId));
        public void GetBanklistAsync(Action<List<Bank>> callback) => Async(All<Bank>, callback);
        public List<Board> GetBoardlist() => All<Board>();
        public List<City> GetCityList() => All<City>();
        public List<CodeCaption> GetCodeCaptionlist() => All<CodeCaption>();
        public List<Company> GetCompanylist() => All<Company>();
        public List<CountryGroup> GetCountryGrouplist() => All<CountryGroup>();
        public List<Country> GetCountrylist() => All<Country>();
        public List<CrossBoard> GetCrossBoardList(int operatorId) => Rows<CrossBoard>(Eq("OperatorRecId", operatorId));
        /// <summary>The operator's cross records (0: every operator's) as one definition, with its hotels of the cross type.</summary>
        public List<CrossDef> GetCrossDefList(int recId, int operatorId, int oldOperatorId, int crossType) => new List<CrossDef> { CrossDefOf(operatorId, crossType) };
        CrossDef CrossDefOf(int operatorId, int crossType)
        {
            var rooms = Rows<CrossRoomType>(Opt("OperatorRecId", operatorId));
            foreach (var r in rooms.Where(r => r.HotelRoomType == null))
                r.HotelRoomType = ById<HotelRoomType>(r.HotelRoomTypeRecId);
            return new CrossDef
            {
                OperatorRecId = operatorId, CrossRoomTypeList = rooms,
                CrossBoardList = Rows<CrossBoard>(Opt("OperatorRecId", operatorId)), CrossRegionList = Rows<CrossRegion>(Opt("OperatorRecId", operatorId)),
                CrossHotelOperatorList = Rows<CrossHotelOperator>(Opt("OperatorRecId", operatorId), Eq("CrossType", crossType)),
                CrossSeasonList = Rows<CrossSeason>(Opt("OperatorId", operatorId)), CrossCurrencyList = Rows<CrossCurrency>(Opt("OperatorId", operatorId)),
                CrossOperators = Rows<CrossOperator>(Opt("OperatorRecId", operatorId)), CrossTransferTypes = Rows<CrossTransferType>(Opt("OperatorRecId", operatorId)),
                CrossGuideList = All<CrossGuide>(), CrossTourList = All<CrossTour>(),
            };
        }
        public List<CrossFlight> GetCrossFlights(int operatorId) => Rows<CrossFlight>(Eq("OperatorRecId", operatorId));
        public List<CrossHotelOperator> GetCrossHotelOperatorList(int operatorId) => Rows<CrossHotelOperator>(Eq("OperatorRecId", operatorId));
        public void GetCrossHotelOperatorListAsync(int operatorId, Action<List<CrossHotelOperator>> callback) => Async(() => GetCrossHotelOperatorList(operatorId), callback);
        public List<CrossOperator> GetCrossOperators(int operatorId) => Rows<CrossOperator>(Eq("OperatorRecId", operatorId));
        public List<CrossRegion> GetCrossRegionList(int operatorId) => Rows<CrossRegion>(Eq("OperatorRecId", operatorId));
        public List<CrossRoomType> GetCrossRoomTypeList(int operatorId) => Rows<CrossRoomType>(Eq("OperatorRecId", operatorId));
        public void GetCrossRoomTypeListAsync(int operatorId, Action<List<CrossRoomType>> callback) => Async(() => GetCrossRoomTypeList(operatorId), callback);
        public List<CrossTransferType> GetCrossTransferTypes(int operatorId) => Rows<CrossTransferType>(Eq("OperatorRecId", operatorId));
        public List<Currency> GetCurrencylist() => All<Currency>();
        /// <summary>The stored special exchange rates of the filter's currency (0: all) that are valid on its day or later.</summary>
        public List<SpecialExchangeRate> GetCurrencyRates(CurrencyRateFilter f) => Rows<SpecialExchangeRate>(Opt("CurrencyId", f.CurrencyId), Dates("EndDate", f.CurDate, null));
        public List<DefaultRemark> GetDefaultRemarkList() => All<DefaultRemark>();
        /// <summary>The company's error-mail settings (one record, made on first use).</summary>
        public void GetErrorSettingAsync(Action<ErrorSetting> callback) => Async(One<ErrorSetting>, callback);
        /// <summary>The stored rate of the currency on the day, or the latest before it.</summary>
        public ExchangeRate GetExchangeRate(DateTime date, int currencyId) => Rows<ExchangeRate>(Eq("CurrId", currencyId), Dates("ExchangeDate", null, date)).OrderByDescending(r => D(r, "ExchangeDate")).FirstOrDefault();
        public List<ExchangeRate> GetExchangeRatebyBank(int bankId, DateTime date) => Rows<ExchangeRate>(Opt("BankId", bankId), Dates("ExchangeDate", date, date));
        public List<ExchangeRate> GetExchangeRateByDays(int bankId, List<byte> days) => Rows<ExchangeRate>(Opt("BankId", bankId)).Where(r => days == null || days.Count == 0 || days.Contains((byte)((int)(D(r, "ExchangeDate") ?? DateTime.Today).DayOfWeek == 0 ? 7 : (int)(D(r, "ExchangeDate") ?? DateTime.Today).DayOfWeek))).ToList();
        /// <summary>The rates of the first day on or before the date that has rates of the bank.</summary>
        public List<ExchangeRate> GetExchangeRateByFirstDay(int bankId, DateTime date)
        {
            var rates = Rows<ExchangeRate>(Opt("BankId", bankId), Dates("ExchangeDate", null, date));
            var day = rates.Select(r => D(r, "ExchangeDate")).Max();
            return rates.Where(r => D(r, "ExchangeDate") == day).ToList();
        }
        public List<ExchangeRate> GetExchangeRatelist() => All<ExchangeRate>();
        public FormGroup GetFormGroupId(int recId) => ById<FormGroup>(recId);
        /// <summary>The form groups of a screen kind that the client's user may see, each with its members (none: an empty list).</summary>
        public List<FormGroup> GetFormGroupList(string formName) => Rows<FormGroup>(Eq("FormName", formName)).Select(g => { g.FormGroupDetails = g.FormGroupDetails ?? new List<FormGroupDetail>(); return g; }).ToList();
        public GridSetting getGridSetting(string userCode, string formName, string gridName) => Row<GridSetting>(Eq("UserCode", userCode), Eq("FormName", formName), Eq("GridName", gridName));
        public void GetGridSettingAsync(string userCode, string formName, string gridName, Action<GridSetting> callback) => Async(() => getGridSetting(userCode, formName, gridName), callback);
        public List<GridSetting> getGridSettingList(string userCode) => Rows<GridSetting>(Eq("UserCode", userCode));
        public void GetGridSettingListAsync(string userCode, Action<List<GridSetting>> callback) => Async(() => getGridSettingList(userCode), callback);
        public IntegrationServiceConfig GetIntegrationServiceConfig(string name) => Row<IntegrationServiceConfig>(Eq("Name", name));
        public IntegrationUser GetIntegrationUser(int recId) => ById<IntegrationUser>(recId);
        public void GetIntegrationUsersAsync(Action<List<IntegrationUser>> callback) => Async(All<IntegrationUser>, callback);
        public List<Language> GetLanguagelist() => All<Language>();
        public List<AgencyLog> GetLogListForMail(string userCode, DateTime date, string tableName, int recId) => Rows<AgencyLog>(Eq("UserCode", userCode), Dates("ActionDate", date, date), Eq("TableName", tableName), Eq("MasterId", recId));
        /// <summary>The change log of one record (of one field when a field name is given), newest first.</summary>
        public List<AgencyLog> GetLogList(string tableName, int recId, string fieldName) => Rows<AgencyLog>(Eq("TableName", tableName), Eq("MasterId", recId))
            .Where(l => string.IsNullOrEmpty(fieldName) || l.FieldName == fieldName).OrderByDescending(l => l.ActionDate).ToList();
        public List<MainRegion> GetMainRegionlist() => All<MainRegion>();
        public List<Market> GetMarketlist() => All<Market>();
        public List<MeetingPlace> GetMeetingPlacelist() => All<MeetingPlace>();
        /// <summary>The stored properties of a data model table, by name.</summary>
        public List<TableInfo> getModelInfo(string tableName) => ModelInfo(tableName);
        public List<PhotoSize> GetPhotoSize(int recId) => Rows<PhotoSize>(Opt("RecId", recId));
        public PivotReport GetPivotReport(int recId) => ById<PivotReport>(recId);
        public List<PivotReport> GetPivotReportList() => All<PivotReport>();
        public List<Product> GetProductlist() => All<Product>();
        public List<ProductPlanTemplate> GetProductTemplateList() => All<ProductPlanTemplate>();
        public List<Region> GetRegionlist() => All<Region>();
        public List<RegionsDuration> GetRegionsDurationList() => All<RegionsDuration>();
        public AgencyReport getReport(int recId) => ById<AgencyReport>(recId);
        /// <summary>The stored report designs of a report category.</summary>
        /// <summary>The report layouts of a category, as the report helper compares them with its folder.</summary>
        public List<ReportInfo> getReportList(int category) => Rows<AgencyReport>(Eq("ReportKategori", category))
            .Select(r => new ReportInfo { recId = r.RecId, fileName = r.ReportFileName, hash = r.ReportHash, updateDate = r.UpdateDate, deleted = r.Deleted }).ToList();
        public List<RoomType> GetRoomTypelist() => All<RoomType>();
        public List<RoutePlanning> GetRoutePlanningList() => All<RoutePlanning>();
        public List<Season> GetSeasonlist() => All<Season>();
        public OperatorServiceAddress GetServiceAddress(int operatorId, ConfigType type) => Row<OperatorServiceAddress>(Eq("OperatorId", operatorId));
        public List<Service> GetServicelist() => All<Service>();
        public List<ServiceType> GetServiceTypeList() => All<ServiceType>();
        public List<SocialNetwork> GetSocialNetwork(int recId) => Rows<SocialNetwork>(Opt("RecId", recId));
        public List<SubRegion> GetSubRegionlist() => All<SubRegion>();
        public List<Translation> GetTranslations() => All<Translation>();
        public List<CrossDef> GetTransportCrossDefList() => new List<CrossDef> { CrossDefOf(0, TransportCross) };
        public User GetUser(int recId) => WithGroup(ById<User>(recId));
        public User getUserByCode(string userCode) => WithGroup(Row<User>(Eq("UserCode", userCode)));
        /// <summary>The user with its group (UserGroup1) as the group's rights screen stores it, not the copy saved with the user.</summary>
        User WithGroup(User user)
        {
            if (user != null) user.UserGroup1 = ById<UserGroup>(user.UserGroupId ?? 0) ?? user.UserGroup1;
            return user;
        }
        public List<UserGroup> GetUserGroupList() => All<UserGroup>();
        public List<Language> GetUserLanguages() => All<Language>();
        public List<User> GetUserlist() => All<User>().Select(WithGroup).ToList();
        public List<WebUser> GetWebUserlist() => All<WebUser>();
        /// <summary>ErrorType 1 when rows of other kinds point at the record (a form's main record).</summary>
        public returnMessage IsUsedAnyWhere(string formName, int recId) => UsedAnywhere(formName, recId);
        /// <summary>Signs the user in: ErrorType 0 with the new login record's id when the code and password match an active user.</summary>
        public returnMessage login(string userName, string password, string machineName, string dataBase)
        {
            if (!string.IsNullOrEmpty(dataBase))
                DataBase = dataBase;
            var user = Row<User>(Eq("UserCode", userName));
            if (user == null || S(user, "Password") != (password ?? "").Trim() || N(user, "Passive") != 0)
                return Fail("Kullanıcı adı veya şifre hatalı", 1);
            UserName = S(user, "UserCode");
            Password = password;
            var info = new LoginInfo { UserCode = UserName, MachineName = machineName, LoginDate = DateTime.Now };
            return Ok(IdOf(Save(info)));
        }
        /// <summary>The service keeps no cache: the store is read again when it changed.</summary>
        public void Resetcache() => Db.All<User>();
        public List<SINFacilityType> SINFacilityTypeList(int recId) => Rows<SINFacilityType>(Opt("Id", recId));
        public List<SINFeatureCategory> SINFeatureCategoryList(int recId) => Rows<SINFeatureCategory>(Opt("Id", recId));
        public List<SINFeature> SINFeatureList(int recId) => Rows<SINFeature>(Opt("Id", recId));
        public void UpdateAuthority(Authority authority) => Put(authority);
        public returnMessage UpdateB2CHotelModuleGroup(B2CHotelModuleGroup item) => Put(item);
        public returnMessage UpdateB2CPage(B2CPage item) => Put(item);
        public returnMessage UpdateB2CSliderModule(B2CSliderModule item) => Put(item);
        public returnMessage UpdateBoard(Board board) => Put(board);
        public void UpdateCodeCaption(List<CodeCaption> codeCaps) => PutAll(codeCaps);
        /// <summary>Records the integration state of a contract (sent to the agency or not).</summary>
        public void UpdateContractIntStatusTable(ContractIntegrationRequest r) => SendState("Contract", r);
        public returnMessage UpdateCrossBoard(CrossBoard board) => Put(board);
        /// <summary>Stores the definition's cross records, each with the definition's operator where it names none;
        /// the operator's records that have no id of their own are replaced.</summary>
        public returnMessage UpdateCrossDefList(CrossDef d)
        {
            int op = d.OperatorRecId;
            void Own<T>(List<T> rows, string owner) where T : class
            {
                if (rows == null) return;
                foreach (var r in rows.Where(r => N(r, owner) == 0)) Set(r, owner, op);
                if (!Entity.HasId(typeof(T))) Remove<T>(r => N(r, owner) == op);
                SaveAll(rows);
            }
            Own(d.CrossBoardList, "OperatorRecId"); Own(d.CrossRegionList, "OperatorRecId"); Own(d.CrossRoomTypeList, "OperatorRecId"); Own(d.CrossHotelOperatorList, "OperatorRecId");
            Own(d.CrossSeasonList, "OperatorId"); Own(d.CrossCurrencyList, "OperatorId"); Own(d.CrossOperators, "OperatorRecId"); Own(d.CrossTransferTypes, "OperatorRecId");
            return Ok();
        }
        public returnMessage UpdateCrossHotelList(List<CrossHotelOperator> crossHotels) => PutAll(crossHotels);
        public void UpdateCrossRegion(CrossRegion region) => Put(region);
        public void UpdateCrossRoomType(CrossRoomType room) => Put(room);
        public void UpdateErrorSetting(ErrorSetting settings) => Put(settings);
        public void UpdateExchangeRate(List<ExchangeRate> rates) => PutAll(rates);
        public returnMessage UpdateFormGroup(FormGroup oGroup) => Put(oGroup);
        /// <summary>Stores a user's grid layout, replacing the one of the same user, form and grid.</summary>
        public void updateGridSetting(GridSetting g) => Upsert<GridSetting>(r => Same(V(r, "UserCode"), V(g, "UserCode")) && Same(V(r, "FormName"), V(g, "FormName")) && Same(V(r, "GridName"), V(g, "GridName")), r => Set(r, "XmlData", V(g, "XmlData")), g);
        public void UpdateIntegrationServiceConfig(IntegrationServiceConfig config) => Put(config);
        public returnMessage UpdateIntegrationUser(IntegrationUser oUser) => Put(oUser);
        /// <summary>Records the logout time on the login record.</summary>
        public void UpdateLoginInfoLogout(int loginInfoId) => Edit<LoginInfo>(IdIs(loginInfoId), i => i.LogoutDate = DateTime.Now);
        public returnMessage UpdateMainRegion(MainRegion mainRegion) => Put(mainRegion);
        public void UpdatePacketIntStatusTable(ContractIntegrationRequest r) => SendState("Packet", r);
        /// <summary>The company's parameters are one stored row.</summary>
        public returnMessage UpdateParameter(Parameter parameter) => Put(parameter);
        public void UpdateParameterAsync(Parameter parameter, Action<returnMessage> callback) => Async(() => UpdateParameter(parameter), callback);
        /// <summary>The company's parameter record (the company has one; it is made on first use).</summary>
        public Parameter getParameter() => One<Parameter>();
        public void UpdatePhotoSize(PhotoSize r) => Put(r);
        public returnMessage UpdatePivotReport(PivotReport report) => Put(report);
        public returnMessage UpdateRegion(Region region) => Put(region);
        public void updateReport(AgencyReport report) => Put(report);
        public returnMessage UpdateSINFacilityType(SINFacilityType c) => Put(c);
        public returnMessage UpdateSINFeature(SINFeature c) => Put(c);
        public returnMessage UpdateSINFeatureCategory(SINFeatureCategory c) => Put(c);
        public void UpdateSocialNetwork(SocialNetwork r) => Put(r);
        public void UpdateStopSaleIntStatusTable(ContractIntegrationRequest r) => SendState("StopSale", r);
        /// <summary>Records the request's send state for each of its items (Contracts) of that kind and operator.</summary>
        void SendState(string kind, ContractIntegrationRequest r)
        {
            foreach (var id in r.Contracts ?? new List<int>())
                Upsert<IntegrationState>(Where<IntegrationState>(x => x.Kind == kind && x.ItemId == id && x.OperatorId == r.OperatorId),
                    x => { x.Kind = kind; x.ItemId = id; x.OperatorId = r.OperatorId; x.SendStatus = Convert.ToString(r.SendStatus); });
        }
        public returnMessage UpdateSubRegion(SubRegion subregion) => Put(subregion);
        public void UpdateUserTracking(UserTracking tracking) => Put(tracking);
        /// <summary>Stores an image file in the service's folder and answers with its path in Message.</summary>
        public returnMessage UploadImage(ImageObject ob, System.Data.DataTable settings) => StoreImage(ob);
        /// <summary>The service answers with the database's name; the client starts working on that database.</summary>
        public string getUserName(string userCode, string dataBase)
        {
            if (!string.IsNullOrEmpty(dataBase))
                DataBase = dataBase;
            Db.All<User>();
            return string.IsNullOrEmpty(userCode) ? (DataBase ?? "") : S(getUserByCode(userCode) ?? new User(), "UserName");
        }
    }
}
