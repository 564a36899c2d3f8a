using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.UserLanguageForms
{
    /// <summary>The languages the program's screens are shown in (Kullanıcı Dilleri); the code (LanguageCode) is the one the translations carry (Tur, Eng...).</summary>
    public class UserLanguageList : CodeListForm<Language>
    {
        public UserLanguageList() : base("UserLanguages", "Kullanıcı Dilleri", "LanguageCode",
            new CodeField("LanguageCode", "Kod", true),
            new CodeField("Name", "Adı", true))
        {
        }

        protected override List<Language> LoadRows() => BelteTixMain.rClient.GetUserLanguages();
        protected override returnMessage SaveRow(Language row) => BelteTixMain.rClient.UpdateLanguage(row);
        protected override returnMessage DeleteRow(Language row) => BelteTixMain.rClient.DeleteLanguage(row.RecId);
        protected override void Publish(List<Language> fresh) => BelteTixMain.userLanguages = fresh;
    }
}
