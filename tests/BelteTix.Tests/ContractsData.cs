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
            BelteTixMain.oProgress = new ProgessDialog();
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
            var country = new Country { CountryCode = "TR", Name = "Türkiye", CountryName = "Türkiye" };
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

        /// <summary>A field of the screen (its controls, bar items and state), by name.</summary>
        public static T Field<T>(object owner, string name)
            => (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(owner);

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
