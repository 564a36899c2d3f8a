// Stand-in for the company's Web API service: the calls of the settings, users and code-list
// screens, on the local store.
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        public returnMessage DeleteAuthority(int recId) => Del<Authority>(recId);

        public List<Bank> GetBanklist() => All<Bank>();
        public returnMessage UpdateBank(Bank bank) => Put(bank);
        public returnMessage DeleteBank(int recId) => Del<Bank>(recId);

        public returnMessage DeleteBoard(int recId) => Del<Board>(recId);

        public returnMessage UpdateCompany(Company company) => Put(company);
        public returnMessage DeleteCompany(int recId) => Del<Company>(recId);

        public returnMessage UpdateCountry(Country country) => Put(country);
        public returnMessage DeleteCountry(int recId) => Del<Country>(recId);

        public returnMessage UpdateCurrency(Currency currency) => Put(currency);
        public returnMessage DeleteCurrency(int recId) => Del<Currency>(recId);

        public returnMessage UpdateExtraPrice(ExtraPrice extraPrice) => Put(extraPrice);
        public returnMessage DeleteExtraPrice(int recId) => Del<ExtraPrice>(recId);

        public returnMessage UpdateFeature(Feature feature) => Put(feature);
        public returnMessage DeleteFeature(int recId) => Del<Feature>(recId);

        public returnMessage UpdateHotelCategory(HotelCategory category) => Put(category);
        public returnMessage DeleteHotelCategory(int recId) => Del<HotelCategory>(recId);

        public returnMessage UpdateHotelGroup(HotelGroup group) => Put(group);
        public returnMessage DeleteHotelGroup(int recId) => Del<HotelGroup>(recId);

        public returnMessage UpdateMarket(Market market) => Put(market);
        public returnMessage DeleteMarket(int recId) => Del<Market>(recId);

        public returnMessage UpdateOperatorPriceGroup(OperatorPriceGroup group) => Put(group);
        public returnMessage DeleteOperatorPriceGroup(int recId) => Del<OperatorPriceGroup>(recId);

        public returnMessage UpdateRoomType(RoomType roomType) => Put(roomType);
        public returnMessage DeleteRoomType(int recId) => Del<RoomType>(recId);

        public returnMessage UpdateSeason(Season season) => Put(season);
        public returnMessage DeleteSeason(int recId) => Del<Season>(recId);

        public returnMessage UpdateCity(City city) => Put(city);
        public returnMessage DeleteCity(int recId) => Del<City>(recId);

        public returnMessage UpdateLanguage(Language language) => Put(language);
        public returnMessage DeleteLanguage(int recId) => Del<Language>(recId);

        /// <summary>Stores the user with exactly the screen and action rights it carries: the rights
        /// stored before are replaced.</summary>
        public returnMessage UpdateUserRights(User user)
        {
            Remove<UserRight>(r => r.UserId == user.RecId);
            Remove<UserFormRight>(r => r.UserId == user.RecId);
            foreach (var r in user.UserRights) r.RecId = 0;
            foreach (var r in user.UserFormRights) r.RecId = 0;
            return Put(user);
        }

        /// <summary>Removes the user with its rights.</summary>
        public returnMessage DeleteUser(int recId)
        {
            Remove<UserRight>(r => r.UserId == recId);
            Remove<UserFormRight>(r => r.UserId == recId);
            return Del<User>(recId);
        }

        public returnMessage UpdateUserGroup(UserGroup group) => Put(group);
        public returnMessage DeleteUserGroup(int recId) => Del<UserGroup>(recId);

        public List<EmailTemplate> GetEmailTemplateList() => All<EmailTemplate>();
        public returnMessage UpdateEmailTemplate(EmailTemplate template) => Put(template);
        public returnMessage DeleteEmailTemplate(int recId) => Del<EmailTemplate>(recId);

        public returnMessage UpdateTranslation(Translation translation) => Put(translation);
        public returnMessage DeleteTranslation(int recId) => Del<Translation>(recId);

        public returnMessage UpdateDefaultRemark(DefaultRemark remark) => Put(remark);
        public returnMessage DeleteDefaultRemark(int recId) => Del<DefaultRemark>(recId);

        public returnMessage UpdateMainClass(MainClass mainClass) => Put(mainClass);
        public returnMessage DeleteMainClass(int recId) => Del<MainClass>(recId);

        public returnMessage UpdateCurrencyRate(SpecialExchangeRate rate) => Put(rate);
        public returnMessage DeleteCurrencyRate(int recId) => Del<SpecialExchangeRate>(recId);

        public returnMessage UpdateWebUser(WebUser user) => Put(user);
        public returnMessage DeleteWebUser(int recId) => Del<WebUser>(recId);

        /// <summary>An operator is deleted only when no stored row names it (OperatorId).</summary>
        public returnMessage DeleteOperator(int recId) => DelUnused<Operator>("Operator", recId);
        /// <summary>A hotel is deleted only when no stored row names it (HotelId).</summary>
        public returnMessage DeleteHotel(int recId) => DelUnused<Hotel>("Hotel", recId);
        public returnMessage DeleteGroupCard(int recId) => Del<GroupCard>(recId);
        public List<IntegrationUser> GetIntegrationUsers() => All<IntegrationUser>();
        public returnMessage DeleteIntegrationUser(int recId) => Del<IntegrationUser>(recId);
        /// <summary>The contracts of the given hotels.</summary>
        public List<Contract> GetContractsOfHotels(List<int> hotelIds) => Rows<Contract>(Where<Contract>(c => hotelIds.Contains(c.HotelId ?? 0)));

        returnMessage DelUnused<T>(string name, int recId)
        {
            var used = UsedAnywhere(name, recId);
            return IsOk(used) ? Del<T>(recId) : used;
        }

        public List<AgencyNote> GetAgencyNoteList() => All<AgencyNote>();
        public returnMessage UpdateAgencyNote(AgencyNote note) => Put(note);
        public returnMessage DeleteAgencyNote(int recId) => Del<AgencyNote>(recId);

        public List<OperatorBalance> GetOperatorBalanceList() => All<OperatorBalance>();
        public returnMessage UpdateOperatorBalance(OperatorBalance balance) => Put(balance);
        public returnMessage DeleteOperatorBalance(int recId) => Del<OperatorBalance>(recId);

        public List<HotelBalance> GetHotelBalanceList() => All<HotelBalance>();
        public returnMessage UpdateHotelBalance(HotelBalance balance) => Put(balance);
        public returnMessage DeleteHotelBalance(int recId) => Del<HotelBalance>(recId);

        /// <summary>The contract letter (a new one when none is stored).</summary>
        public ContractLetter GetContractLetter() => All<ContractLetter>().FirstOrDefault() ?? new ContractLetter();
        public returnMessage UpdateContractLetter(ContractLetter letter) => Put(letter);

        /// <summary>The B2C site's contact details (new ones when none are stored).</summary>
        public B2CInformation GetB2CInformation() => All<B2CInformation>().FirstOrDefault() ?? new B2CInformation();
        public returnMessage UpdateB2CInformation(B2CInformation information) => Put(information);

        /// <summary>The room type names in the language.</summary>
        public List<RoomTypeLanguage> GetRoomTypeLanguages(int languageId) => Rows<RoomTypeLanguage>(Eq("LanguageId", languageId));
        public returnMessage UpdateRoomTypeLanguages(List<RoomTypeLanguage> names) => PutAll(names);

        /// <summary>The contracts whose stay period shares a day with [begin, end].</summary>
        public List<Contract> GetContractsOfPeriod(DateTime begin, DateTime end) => Rows<Contract>(Period("StayDateBegin", "StayDateEnd", begin, end));

        /// <summary>The packets that came from another system (SourceId set) whose stay period shares a day with [begin, end].</summary>
        public List<Packet> GetImportedPackets(DateTime begin, DateTime end) => Rows<Packet>(Where<Packet>(p => p.SourceId > 0), Period("StayDateBegin", "StayDateEnd", begin, end));

        /// <summary>The contracts other companies sent in (AddContract).</summary>
        public List<IntContract> GetReceivedContracts() => All<IntContract>();

        /// <summary>The log line of a deleted row (what the deleted-records list reads): its table,
        /// id and the text that named it (its code and name or remark).</summary>
        void LogDeleted(object row, long id)
        {
            if (row == null || row is AgencyLog) return;
            var name = string.Join(" ", new[] { "Code", "UserCode", "HotelCode", "CompanyCode", "CountryCode", "Name", "HotelName", "OperatorName", "UserName", "RegionName", "Remark" }
                .Where(p => row.GetType().GetProperty(p) != null).Select(p => S(row, p)).Where(v => v.Length > 0).Distinct());
            Db.SaveAll(new[] { new AgencyLog
            {
                TableName = row.GetType().Name, MasterId = (int)id, FieldName = Deleted, LongName = Deleted, OldValue = name, NewValue = "",
                UserCode = UserName, ActionDate = DateTime.Now, PcName = Environment.MachineName
            } }, UserName);
        }

        /// <summary>The field name of the log line of a deleted row.</summary>
        const string Deleted = "Silindi";

        /// <summary>The log lines of the days [begin, end], newest first: of one user and one table
        /// when given, of the given users when a list is given.</summary>
        public List<AgencyLog> GetLogFollowList(DateTime begin, DateTime end, string userCode, string tableName, List<string> userCodes = null) =>
            Rows<AgencyLog>(Dates("ActionDate", begin, end), Opt("UserCode", userCode), Opt("TableName", tableName), In("UserCode", userCodes))
                .OrderByDescending(l => l.ActionDate).ToList();

        /// <summary>The log lines of the rows deleted in the days [begin, end], newest first.</summary>
        public List<AgencyLog> GetDeletedList(DateTime begin, DateTime end) =>
            Rows<AgencyLog>(Dates("ActionDate", begin, end), Eq("FieldName", Deleted)).OrderByDescending(l => l.ActionDate).ToList();

        /// <summary>The sign-ins whose login day falls in [begin, end], newest first.</summary>
        public List<LoginInfo> GetLoginInfoList(DateTime begin, DateTime end) =>
            Rows<LoginInfo>(Dates("LoginDate", begin, end)).OrderByDescending(r => r.LoginDate).ToList();
    }
}
