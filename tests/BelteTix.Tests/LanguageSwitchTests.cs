using BelteTix.Data;
using DevExpress.XtraEditors;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>The interface language: the main window's Turkish/English/Russian items set
    /// BelteTixMain.language and re-caption through kelimeKontrol (localize), with the translations
    /// the main window loads from the service; here on the company parameters screen.</summary>
    public class LanguageSwitchTests
    {
        static void Translate(string text, string language, string translated) =>
            BelteTixMain.rClient.UpdateTranslation(new Translation { FormName = "ParameterEdit", Text = text, LanguageCode = language, Translated = translated });

        /// <summary>What a language item of the main window does to an open screen.</summary>
        static void Switch(XtraForm form, string language)
        {
            BelteTixMain.language = language;
            form.localize(true, form.Name);
            form.localize(false, form.Name);
        }

        [Fact]
        public void Captions_follow_the_chosen_language_and_a_word_without_translation_stays()
        {
            TestSession.Start();
            Translate("Parametreler", "Eng", "Parameters");
            Translate("Konaklama Vergisi Oranı", "Eng", "Accommodation tax rate");
            Translate("Parametreler", "Rus", "Параметры");
            BelteTixMain.Translations = BelteTixMain.rClient.GetTranslations();
            try
            {
                BelteTixMain.language = "Eng";
                using (var form = new ParameterEdit())
                {
                    form.Show();
                    var label = TestSession.Find<LabelControl>(form, "labelControl52");
                    Assert.Equal("Parameters", form.Text);
                    Assert.Equal("Accommodation tax rate", label.Text);
                    Assert.Equal("Test Mail", TestSession.Find<SimpleButton>(form, "simpleButton1").Text);

                    Switch(form, "Rus");
                    Assert.Equal("Параметры", form.Text);

                    Switch(form, "Tur");
                    Assert.Equal("Parametreler", form.Text);
                }
            }
            finally { BelteTixMain.language = "Tur"; }
        }
    }
}
