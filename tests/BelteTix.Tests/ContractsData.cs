using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BelteTix.Data;

namespace BelteTix.Tests
{
    /// <summary>What the hotel, contract and packet screens' tests start from: the code lists that
    /// MainForm's constructor and load leave in BelteTixMain (the program's registry key, the
    /// confirmation choices) and records stored through the Web API client.</summary>
    static class ContractsData
    {
        /// <summary>TestSession.Start plus what MainForm's constructor and load add for these screens.</summary>
        public static void Start()
        {
            TestSession.Start();
            Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\BelteTix");
            BelteTixMain.Confirmation = new List<ContractRemarkId>
            {
                new ContractRemarkId { RecId = 1, Remark = "Evet" },
                new ContractRemarkId { RecId = 2, Remark = "hayır" },
            };
            // The hotels' and operators' three free codes, captioned as the code caption screen stores them.
            BelteTixMain.rClient.UpdateCodeCaption(new[] { "Hotels", "Operators" }.SelectMany(t => new[] { "Code1", "Code2", "Code3" }
                .Select(c => new CodeCaption { TableName = t, CodeName = c, Caption = c, CodeDefaults = new List<CodeDefault>() })).ToList());
            BelteTixMain.codeCaptionList = BelteTixMain.rClient.GetCodeCaptionlist();
        }

        /// <summary>A country, a region and a hotel category stored and put into BelteTixMain's lists.</summary>
        public static (Country country, Region region, HotelCategory category) StoreCodes()
        {
            var country = new Country { CountryCode = "TR", CountryName = "Türkiye" };
            country.RecId = BelteTixMain.rClient.UpdateCountry(country).RecId;
            var region = new Region { Code = "ALY", RegionCode = "ALY", RegionName = "Alanya" };
            region.RecId = BelteTixMain.rClient.UpdateRegion(region).RecId;
            var category = new HotelCategory { Code = "5*", Remark = "Beş yıldız" };
            category.RecId = BelteTixMain.rClient.UpdateHotelCategory(category).RecId;
            BelteTixMain.CountryList = new List<Country> { country };
            BelteTixMain.regionList = new List<Region> { region };
            BelteTixMain.HotelCategoryList = new List<HotelCategory> { category };
            return (country, region, category);
        }

        /// <summary>The stored codes of the exports' hotel (StoreSunset).</summary>
        public class Sunset { public Hotel Hotel; public HotelCategory Category; public HotelRoomType Room; public Board Board; public Currency Usd; public Season Season; }

        /// <summary>A five-star hotel, Sunset Beach (SUN), in Kemer (a sub-region of Antalya) with a double room, the
        /// AI board, the USD currency and the season S25, stored and put into the lists MainForm_Load fills.</summary>
        public static Sunset StoreSunset()
        {
            var main = new MainRegion { Code = "ANT", Remark = "Antalya" };
            main.RecId = BelteTixMain.rClient.UpdateMainRegion(main).RecId;
            var sub = new SubRegion { Code = "KMR", Remark = "Kemer", MainRegionId = main.RecId };
            sub.RecId = BelteTixMain.rClient.UpdateSubRegion(sub).RecId;
            var region = new Region { RegionCode = "KMR1", RegionName = "Kemer merkez", MainRegionId = main.RecId, SubRegionId = sub.RecId };
            region.RecId = BelteTixMain.rClient.UpdateRegion(region).RecId;
            var s = new Sunset { Category = new HotelCategory { Code = "5*", Remark = "Beş yıldız" } };
            s.Category.RecId = BelteTixMain.rClient.UpdateHotelCategory(s.Category).RecId;
            s.Hotel = new Hotel { HotelName = "Sunset Beach", HotelCode = "SUN", RegionId = region.RecId, SubRegionId = sub.RecId, HotelCategoryId = s.Category.RecId };
            s.Hotel.RecId = BelteTixMain.rClient.UpdateHotel(s.Hotel).RecId;
            s.Board = new Board { Code = "AI", Remark = "All inclusive" };
            s.Board.RecId = BelteTixMain.rClient.UpdateBoard(s.Board).RecId;
            BelteTixMain.HotelCategoryList = new List<HotelCategory> { s.Category };
            return StoreRoomAndSeason(s);
        }

        /// <summary>A double room of the hotel, the USD currency and the season S25 stored for the hotel and board
        /// of <paramref name="s"/>, and the lists MainForm_Load fills read again.</summary>
        public static Sunset StoreRoomAndSeason(Sunset s)
        {
            var roomType = new RoomType { Code = "DBL", Remark = "Double" };
            roomType.RecId = BelteTixMain.rClient.UpdateRoomType(roomType).RecId;
            s.Room = new HotelRoomType { HotelId = s.Hotel.RecId, RoomTypeId = roomType.RecId, Remark = "Double" };
            s.Room.RecId = BelteTixMain.rClient.UpdateHotelRoomType(s.Room).RecId;
            s.Usd = new Currency { CurencyCode = "USD", CurrencyName = "Dolar" };
            s.Usd.RecId = BelteTixMain.rClient.UpdateCurrency(s.Usd).RecId;
            s.Season = new Season { Code = "S25", Remark = "Yaz 2025" };
            s.Season.RecId = BelteTixMain.rClient.UpdateSeason(s.Season).RecId;
            BelteTixMain.MainregionList = BelteTixMain.rClient.GetMainRegionlist();
            BelteTixMain.SubregionList = BelteTixMain.rClient.GetSubRegionlist();
            BelteTixMain.regionList = BelteTixMain.rClient.GetRegionlist();
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();
            BelteTixMain.BoardList = BelteTixMain.rClient.GetBoardlist();
            BelteTixMain.currencyList = BelteTixMain.rClient.GetCurrencylist();
            BelteTixMain.SeasonList = BelteTixMain.rClient.GetSeasonlist();
            return s;
        }

        /// <summary>The hotel's USD buy contract of the season on AI (its main board), with what <paramref name="more"/> adds, stored.</summary>
        public static Contract StoreContract(Sunset s, Action<Contract> more = null)
        {
            var contract = new Contract { HotelId = s.Hotel.RecId, SeasonId = s.Season.RecId, BuySale = 0, CurrencyId = s.Usd.RecId,
                BoardCosts = new List<BoardCost> { new BoardCost { BoardId = s.Board.RecId, MainBoard = true } } };
            more?.Invoke(contract);
            contract.RecId = BelteTixMain.rClient.UpdateContract(contract).RecId;
            return contract;
        }

        /// <summary>Runs the window's message loop until the condition holds (the Web API client calls
        /// back on it), for at most ten seconds.</summary>
        public static bool Pump(Func<bool> done)
        {
            var until = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return done();
        }

        /// <summary>A field of the screen (its controls, bar items and state), by name (TestSession.Field).</summary>
        public static T Field<T>(object owner, string name) => TestSession.Field<T>(owner, name);

        /// <summary>Clicks the screen's bar item, answering its message boxes; returns their texts.</summary>
        public static List<string> Click(object screen, string item, DialogResult answer = DialogResult.Yes, Action<Form> onDialog = null)
            => Dialogs.Answer(answer, () => Field<DevExpress.XtraBars.BarItem>(screen, item).PerformClick(), onDialog);

        /// <summary>Types the value into the screen's editor as a user does: the editor takes the focus,
        /// the value is entered, and the next editor the user (or the screen's save) moves to takes
        /// it into the bound record.</summary>
        public static void Enter(Form screen, string editor, object value)
        {
            var edit = Field<DevExpress.XtraEditors.BaseEdit>(screen, editor);
            edit.Focus();
            edit.EditValue = value;
        }

        /// <summary>An editor or grid the screen puts on its form, by name.</summary>
        public static T Control<T>(Form form, string name) where T : Control => TestSession.Find<T>(form, name);
    }
}
