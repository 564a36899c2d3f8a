/*
 * Connects the Language records to the generic CodeListForm. The base constructor gets the screen
 * name, the caption, the LanguageCode column and two CodeField definitions. The overrides load,
 * save and delete rows through BelteTixMain.rClient, and Publish stores the list it receives in
 * BelteTixMain.languageList.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The languages (Diller) that guides speak and tours are sold in.</summary>
    public class LanguageList : CodeListForm<Language>
    {
        public LanguageList() : base("Languages", "Diller", "LanguageCode",
            new CodeField("LanguageCode", "Kod", true),
            new CodeField("Name", "Adı", true))
        {
        }

        protected override List<Language> LoadRows() => BelteTixMain.rClient.GetLanguagelist();
        protected override returnMessage SaveRow(Language row) => BelteTixMain.rClient.UpdateLanguage(row);
        protected override returnMessage DeleteRow(Language row) => BelteTixMain.rClient.DeleteLanguage(row.RecId);
        protected override void Publish(List<Language> fresh) => BelteTixMain.languageList = fresh;
    }
}
