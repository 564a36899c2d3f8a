/*
 * Edits the translated texts of the screens through rClient, one row per form, text and language.
 * The language column stores a LanguageCode picked from BelteTixMain.userLanguages, so only
 * languages published by the languages list can be chosen.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.UserLanguageForms
{
    /// <summary>The translations (Dil Çevrimleri) of the screens' texts: a text of a form and what it reads in a language.</summary>
    public class TranslationList : CodeListForm<Translation>
    {
        /// <summary>
        /// The key column argument is null here, where the other lists pass a column name.
        /// </summary>
        public TranslationList() : base("TranslationList", "Dil Çevrimleri", null,
            new CodeField("FormName", "Form"),
            new CodeField("Text", "Metin", true),
            new CodeField("LanguageCode", "Dil", true) { LookupSource = () => BelteTixMain.userLanguages, ValueMember = "LanguageCode", DisplayMember = "Name" },
            new CodeField("Translated", "Çeviri", true))
        {
        }

        protected override List<Translation> LoadRows() => BelteTixMain.rClient.GetTranslations();
        protected override returnMessage SaveRow(Translation row) => BelteTixMain.rClient.UpdateTranslation(row);
        protected override returnMessage DeleteRow(Translation row) => BelteTixMain.rClient.DeleteTranslation(row.RecId);
        /// <summary>
        /// The refreshed rows replace BelteTixMain.Translations.
        /// </summary>
        protected override void Publish(List<Translation> fresh) => BelteTixMain.Translations = fresh;
    }
}
