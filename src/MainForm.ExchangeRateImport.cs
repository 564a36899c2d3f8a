/*
 * Imports Turkish central bank exchange-rate bulletins into the rate table and lets the user
 * switch the form's language. OtomatikAl reads the stored rates once and walks back day by day
 * from today for seven days. For each day with no usable EUR rate, it downloads an XML bulletin
 * and fills that day's rows. It then sets the POS rate from the buying rate, a stored fixed rate
 * or a commission markup, and lets manually maintained currencies keep their latest stored values.
 * Finally it sends every collected row in one UpdateExchangeRate call. The three ribbon handlers
 * set the shared language fields and then relocalize the form.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml;

namespace BelteTix
{
    public partial class MainForm : RibbonForm
    {
        #region[Metodlar - Methods]  

        /// <summary>
        /// Fills rows only when KurAl is 1. Any other value leaves EkleneceKur empty, so nothing is
        /// saved. KurTablosu is read once here and used as the snapshot of stored rates for the
        /// whole run, so rows saved by this call are not seen by its own later lookups.
        /// </summary>
        private void OtomatikAl(int KurAl)
        {
            DateTime Date = DateTime.Today;
            List<ExchangeRate> EkleneceKur = new List<ExchangeRate>();
            // The bank id is the first bank's RecId. This call runs before the BankList count
            // check, so with an empty list it receives the default value of RecId.
            List<ExchangeRate> KurTablosu = BelteTixMain.rClient.GetExchangeRateByDays(BelteTixMain.BankList.Select(p => p.RecId).FirstOrDefault(), new List<byte> { 1, 2, 3, 4, 5, 6, 7 });
            // With no bank configured, nothing is read from the bulletin and nothing is saved.
            if (BelteTixMain.BankList.Count > 0)
            {
                if (KurAl == 1) // TCMB_NORMAL
                {
                    List<ExchangeRate> Kurlistesi = new List<ExchangeRate>();
                    // Gets today's stored rows for the first bank. The day loop below rebuilds
                    // Kurlistesi before it parses any bulletin.
                    Kurlistesi = KurTablosu.Where(p => p.BankId == BelteTixMain.BankList.Select(c => c.RecId).FirstOrDefault() && p.ExchangeDate == Date).ToList();
                    if (Kurlistesi.Count == 0)
                    {
                        // Builds one placeholder row per currency when today has no rows. TL is
                        // the only code set to 1 across all rates, including PosCurrency.
                        foreach (Currency curr in BelteTixMain.currencyList)
                        {
                            var Kur = new ExchangeRate();
                            Kur.CurrId = curr.RecId;
                            Kur.Buying = 0;
                            Kur.Selling = 0;
                            Kur.BankId = BelteTixMain.BankList.Select(p => p.RecId).FirstOrDefault();
                            Kur.ExchangeDate = Date;
                            Kur.EFectiveBuying = 0;
                            Kur.EfectiveSelling = 0;
                            Kur.State = State.Added;
                            if (curr.CurencyCode == "TL") { Kur.Buying = 1; Kur.Selling = 1; Kur.EFectiveBuying = 1; Kur.EfectiveSelling = 1; Kur.PosCurrency = 1; }
                            Kurlistesi.Add(Kur);
                        }
                    }
                    // Fills gaps when some currencies have rows and others do not. The added rows
                    // keep zero rates, and unlike the block above they give TL no special value.
                    if ((Kurlistesi.Count != BelteTixMain.currencyList.Count))
                    {
                        // Collects the currencies whose RecId appears as no row's CurrId.
                        List<Currency> SilinenDovizler = BelteTixMain.currencyList.Where(p => !Kurlistesi.Select(y => y.CurrId).Contains(p.RecId)).ToList();
                        foreach (Currency item in SilinenDovizler)
                        {
                            var Kur = new ExchangeRate();
                            Kur.CurrId = item.RecId;
                            Kur.BankId = BelteTixMain.BankList.Select(p => p.RecId).FirstOrDefault();
                            Kur.Buying = 0;
                            Kur.Selling = 0;
                            Kur.ExchangeDate = Date;
                            Kur.EFectiveBuying = 0;
                            Kur.EfectiveSelling = 0;
                            Kur.State = State.Added;
                            Kurlistesi.Add(Kur);
                        }
                    }
                    Date = DateTime.Today;
                    const int gun = 7;
                    DateTime h = Date.AddDays(-1 * gun);
                    if (Date != h)
                    {
                        // Runs seven passes. Date starts at today and steps back one day at the
                        // end of each pass, so the last pass handles six days ago.
                        for (int i = 0; i < gun; i++)
                        {
                            // The EUR row decides whether a day still needs rates. If no currency
                            // has the code EUR, every day is skipped and no bulletin is fetched.
                            Currency OCurr = BelteTixMain.currencyList.Where(p => p.CurencyCode == "EUR").FirstOrDefault();
                            if (OCurr != null)
                            {
                                // This lookup does not filter by bank, so an EUR row stored for
                                // any bank counts.
                                ExchangeRate Ktable = KurTablosu.Where(c => c.ExchangeDate == Date && c.CurrId == OCurr.RecId).FirstOrDefault();
                                // A day is imported when it has no EUR row, or when the EUR row
                                // has a Buying of zero.
                                if (Ktable == null || Ktable.Buying == 0)
                                {
                                    if (Ktable != null)
                                    {
                                        // Reuses the first bank's stored rows for the day. Their
                                        // RecIds then make the matching parsed rates updates
                                        // instead of inserts.
                                        Kurlistesi = KurTablosu.Where(p => p.BankId == BelteTixMain.BankList.Select(c => c.RecId).FirstOrDefault() && p.ExchangeDate == Date).ToList();
                                    }
                                    else
                                    {
                                        // With no EUR row, the day is treated as empty. Every
                                        // currency gets a fresh row with RecId 0, so all of them
                                        // will be marked Added.
                                        Kurlistesi.Clear();
                                        foreach (Currency curr in BelteTixMain.currencyList)
                                        {
                                            var Kur = new ExchangeRate();
                                            Kur.CurrId = curr.RecId;
                                            Kur.Buying = 0;
                                            Kur.Selling = 0;
                                            Kur.BankId = BelteTixMain.BankList.Select(p => p.RecId).FirstOrDefault();
                                            Kur.ExchangeDate = Date;
                                            Kur.EFectiveBuying = 0;
                                            Kur.EfectiveSelling = 0;
                                            Kur.State = State.Added;
                                            Kur.RecId = 0;
                                            if (curr.CurencyCode == "TL") { Kur.Buying = 1; Kur.Selling = 1; Kur.EFectiveBuying = 1; Kur.EfectiveSelling = 1; Kur.PosCurrency = 1; }
                                            Kurlistesi.Add(Kur);
                                        }
                                    }
                                    try
                                    {
                                        bool Control = false;
                                        // The base address comes from the application's config
                                        // file. The path built below is appended to it without a
                                        // separator.
                                        string tcmbUrl = System.Configuration.ConfigurationManager.AppSettings["ExchangeRateBulletinAddress"];
                                        // The bulletin used for a day is the one from the day
                                        // before. Each load that finds no bulletin moves one more
                                        // day back. Any other network failure ends the loop.
                                        DateTime tarih = Date.AddDays(-1);
                                        string yol;
                                        do
                                        {
                                            // Builds the path as yyyyMM/ddMMyyyy.xml. Month and
                                            // day are zero-padded to two digits, so day 5 of month
                                            // 3 gives "…03/0503….xml".
                                            yol = tcmbUrl + tarih.Year + "" + tarih.Month.ToString().PadLeft(2, '0') + "/" + tarih.Day.ToString().PadLeft(2, '0') + tarih.Month.ToString().PadLeft(2, '0') + tarih.Year + ".xml";
                                            XmlDocument doc = new XmlDocument();
                                            try
                                            {
                                                // This first load only checks that a bulletin exists
                                                // for tarih. The parsed content is read from a
                                                // second load of the same path below.
                                                doc.Load(yol);  
                                                Control = true;
                                            } 
                                            catch (WebException webEx)
                                            {
                                                HttpWebResponse yanit = webEx.Response as HttpWebResponse;
                                                // A rethrow here is not caught by the sibling catch
                                                // below. It goes to the outer handler, so that day
                                                // gets an error message and adds no rows.
                                                if (yanit == null || yanit.StatusCode != HttpStatusCode.NotFound) throw;
                                                tarih = tarih.AddDays(-1);
                                            }
                                            catch (Exception)
                                            {
                                                // Exceptions other than WebException also move one
                                                // day back, for example a response that is not valid
                                                // XML. The loop ends only on a successful load or a
                                                // rethrow.
                                                tarih = tarih.AddDays(-1);
                                            }
                                        }
                                        while (Control == false);
                                        XmlDocument Xml_Doc = new XmlDocument();
                                        // Loads the found bulletin again with DTD processing
                                        // ignored.
                                        using (XmlTextReader Okuyucu = new XmlTextReader(yol))
                                        {
                                            Okuyucu.DtdProcessing = DtdProcessing.Ignore;
                                            Xml_Doc.Load(Okuyucu);
                                        }
                                        XmlNode Tarih_Bilgisi = Xml_Doc.SelectSingleNode("/Tarih_Date/@Tarih");
                                        XmlNodeList Doviz_Dizisi = Xml_Doc.SelectNodes("/Tarih_Date/Currency");
                                        XmlNodeList DovizcinsKisa_Dizisi = Xml_Doc.SelectNodes("/Tarih_Date/Currency/Isim");
                                        XmlNodeList DovizcinsUzun_Dizisi = Xml_Doc.SelectNodes("/Tarih_Date/Currency/@Kod");
                                        XmlNodeList Alis_Dizisi = Xml_Doc.SelectNodes("/Tarih_Date/Currency/ForexBuying");
                                        XmlNodeList Satis_Dizisi = Xml_Doc.SelectNodes("/Tarih_Date/Currency/ForexSelling");
                                        XmlNodeList Efektif_Alis_Dizisi = Xml_Doc.SelectNodes("/Tarih_Date/Currency/BanknoteBuying");
                                        XmlNodeList Efektif_Satis_Dizisi = Xml_Doc.SelectNodes("/Tarih_Date/Currency/BanknoteSelling");
                                        // The loop count is the number of ForexBuying nodes. The
                                        // other node lists are read at the same index, so each
                                        // Currency element must carry a Kod attribute and all four
                                        // rate children for the values to line up.
                                        int DovizSayisi = Alis_Dizisi.Count;
                                        for (int SayisalDongu = 0; SayisalDongu < DovizSayisi; SayisalDongu++)  ////Veri KUR bilgisi kontrolu, sağlıklı ise veriyi kur ayarları kısmına işliyoruz
                                        {
                                            ExchangeRate ktable = new ExchangeRate();
                                            // Only bulletin codes that exactly match a defined
                                            // currency code are imported. All other entries are
                                            // skipped.
                                            Currency curr = BelteTixMain.currencyList.Where(p => p.CurencyCode == DovizcinsUzun_Dizisi.Item(SayisalDongu).InnerText.ToString()).FirstOrDefault();
                                            if (curr != null)
                                            {
                                                string virgul, bin;
                                                {
                                                    NumberFormatInfo b_n = NumberFormatInfo.CurrentInfo;
                                                    virgul = b_n.NumberDecimalSeparator;
                                                    bin = b_n.NumberGroupSeparator;
                                                }
                                                Currency oCurr = BelteTixMain.currencyList.Where(p => DovizcinsUzun_Dizisi.Item(SayisalDongu).InnerText.ToString().Contains(p.CurencyCode)).FirstOrDefault(); ////Dizideki XML döviz simgesi ile kur ayarları kısmında tanımlı doviz simgesini karşılaştırıyoruz.
                                                decimal Alis;
                                                decimal Satis;
                                                decimal e_Alis;
                                                decimal e_Satis;
                                                // Turns any group separator into the decimal
                                                // separator before parsing. Under a culture with ','
                                                // as decimal and '.' as group, "32.4512" becomes
                                                // "32,4512" and parses as 32.4512. Under a culture
                                                // with '.' as decimal, the text stays unchanged and
                                                // gives the same value.
                                                Alis = Convert.ToDecimal(Alis_Dizisi.Item(SayisalDongu).InnerText.ToString().Replace(bin, virgul));
                                                Satis = Convert.ToDecimal(Satis_Dizisi.Item(SayisalDongu).InnerText.ToString().Replace(bin, virgul));
                                                // An empty banknote field becomes 0 instead of
                                                // failing to parse.
                                                if (!string.IsNullOrEmpty(Efektif_Alis_Dizisi.Item(SayisalDongu).InnerText.ToString().Trim()))
                                                {
                                                    e_Alis = Convert.ToDecimal(Efektif_Alis_Dizisi.Item(SayisalDongu).InnerText.ToString().Replace(bin, virgul));
                                                }
                                                else
                                                {
                                                    e_Alis = 0;
                                                }
                                                if (!string.IsNullOrEmpty(Efektif_Satis_Dizisi.Item(SayisalDongu).InnerText.ToString().Trim()))
                                                {
                                                    e_Satis = Convert.ToDecimal(Efektif_Satis_Dizisi.Item(SayisalDongu).InnerText.ToString().Replace(bin, virgul));
                                                }
                                                else
                                                {
                                                    e_Satis = 0;
                                                }
                                                // Converts the decimal to text in the current
                                                // culture and parses it back as a double for the
                                                // entity's fields.
                                                ktable.Buying = Convert.ToDouble(Alis.ToString().Replace(bin, virgul));
                                                ktable.Selling = Convert.ToDouble(Satis.ToString().Replace(bin, virgul));
                                                ktable.EFectiveBuying = Convert.ToDouble(e_Alis.ToString().Replace(bin, virgul));
                                                ktable.EfectiveSelling = Convert.ToDouble(e_Satis.ToString().Replace(bin, virgul));
                                                if (curr.CurencyCode == "JPY") ////Yen 100 birim üzerinden geldiği için 100'e bölüyoruz
                                                {
                                                    ktable.Buying = Convert.ToDouble(Alis.ToString().Replace(bin, virgul)) / 100;
                                                    ktable.Selling = Convert.ToDouble(Satis.ToString().Replace(bin, virgul)) / 100;
                                                    ktable.EFectiveBuying = Convert.ToDouble(e_Alis.ToString().Replace(bin, virgul)) / 100;
                                                    ktable.EfectiveSelling = Convert.ToDouble(e_Satis.ToString().Replace(bin, virgul)) / 100;
                                                }
                                                ktable.BankId = BelteTixMain.BankList.Select(p => p.RecId).FirstOrDefault();
                                                // CurrId comes from oCurr, the first currency whose
                                                // code appears inside the bulletin code. It is not
                                                // taken from the exact match curr.
                                                ktable.CurrId = oCurr.RecId;
                                                ktable.ExchangeDate = Date;
                                                // A parsed rate is written only into a Kurlistesi
                                                // row with the same currency and date. If the day's
                                                // list has no row for that currency, the rate is
                                                // dropped.
                                                foreach (var item in Kurlistesi)
                                                {
                                                    if (item.CurrId == ktable.CurrId && item.ExchangeDate == ktable.ExchangeDate)
                                                    {
                                                        ktable.RecId = item.RecId;
                                                        double OldEfAlis = 0;
                                                        double OldEfSatis = 0;
                                                        // A failed conversion is ignored, so the old value
                                                        // stays 0.
                                                        try
                                                        {
                                                            OldEfAlis = Convert.ToDouble(item.EFectiveBuying.ToString().Replace(bin, virgul));
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            OldEfSatis = Convert.ToDouble(item.EfectiveSelling.ToString().Replace(bin, virgul));
                                                        }
                                                        catch { }
                                                        item.EFectiveBuying = Convert.ToDouble(OldEfAlis);
                                                        item.EfectiveSelling = Convert.ToDouble(OldEfSatis);
                                                        item.CurrId = ktable.CurrId;
                                                        item.ExchangeDate = Date;
                                                        item.BankId = BelteTixMain.BankList.Select(p => p.RecId).FirstOrDefault();
                                                        // RecId 0 means the row is not stored yet and is
                                                        // inserted. Any other value updates the stored row.
                                                        if (ktable.RecId == 0) { item.State = State.Added; }
                                                        else { item.State = State.Modified; }
                                                        // If a conversion here throws, the catch leaves the
                                                        // row with whatever fields were already assigned.
                                                        try
                                                        {
                                                            item.Buying = Convert.ToDouble(ktable.Buying.ToString().Replace(bin, virgul));
                                                            item.Selling = Convert.ToDouble(ktable.Selling.ToString().Replace(bin, virgul));
                                                            item.EFectiveBuying = Convert.ToDouble(ktable.EFectiveBuying.ToString().Replace(bin, virgul));
                                                            item.EfectiveSelling = Convert.ToDouble(ktable.EfectiveSelling.ToString().Replace(bin, virgul));
                                                            // The configured local currency is fixed at 1 for
                                                            // every rate, even when the bulletin lists it.
                                                            if (BelteTixMain.RenlatorParamater.LocalCurrId.HasValue && BelteTixMain.RenlatorParamater.LocalCurrId == item.CurrId)
                                                            {
                                                                item.Buying = 1;
                                                                item.Selling = 1;
                                                                item.EFectiveBuying = 1;
                                                                item.EfectiveSelling = 1;
                                                                item.PosCurrency = 1;
                                                            }
                                                        }
                                                        catch { }
                                                    }
                                                }
                                            }
                                        }
                                        // Copies each of the day's rows into EkleneceKur, whether
                                        // or not the bulletin matched it. The state is derived
                                        // again from RecId. PosCurrency is not copied because it
                                        // is set for all rows after the loop.
                                        foreach (var item in Kurlistesi)
                                        {
                                            item.ExchangeDate = Date;
                                            var Kur = new ExchangeRate();
                                            Kur.ExchangeDate = Date;
                                            Kur.BankId = item.BankId;
                                            Kur.Buying = item.Buying;
                                            Kur.CurrId = item.CurrId;
                                            Kur.EFectiveBuying = item.EFectiveBuying;
                                            Kur.EfectiveSelling = item.EfectiveSelling;
                                            Kur.ExchangeDate = item.ExchangeDate;
                                            Kur.RecId = item.RecId;
                                            Kur.RecordDate = item.RecordDate;
                                            Kur.RecordUser = item.RecordUser;
                                            Kur.Selling = item.Selling;
                                            Kur.State = item.State;
                                            Kur.UpdateDate = item.UpdateDate;
                                            Kur.UpdateUser = item.UpdateUser;
                                            if (Kur.RecId > 0) Kur.State = State.Modified;
                                            if (Kur.RecId == 0) Kur.State = State.Added;
                                            EkleneceKur.Add(Kur);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // The error message includes the day's date. The rows for
                                        // that day are not added, and the loop goes on to the
                                        // previous day.
                                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, ex.Message + Date.ToShortDateString() + " Tarihli...Doviz Kurları Alınamadı !!!"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                            // Moves to the previous day. EkleneceKur can therefore hold rows for
                            // up to seven different dates.
                            Date = Date.AddDays(-1);
                        }
                    }
                }
                // Runs once after all days are processed, and only when at least one row was
                // collected.
                if (EkleneceKur.Count > 0)
                {
                    // By default the POS rate is the buying rate. The steps below may replace it.
                    EkleneceKur.ForEach(c => c.PosCurrency = c.Buying);
                    if (BelteTixMain.RenlatorParamater.UseFixedRate == true)
                    {
                        foreach (var kur in EkleneceKur)
                        {
                            // Replaces the POS rate with the one stored for yesterday, for every
                            // row whatever its date. CurrId.Value needs CurrId to be set.
                            var sabitKur = BelteTixMain.rClient.GetExchangeRate(DateTime.Today.AddDays(-1), kur.CurrId.Value);
                            if (sabitKur != null)
                            {
                                kur.PosCurrency = sabitKur.PosCurrency;
                            }
                        }
                    }
                    // A null ratio makes this comparison false, so no markup is applied.
                    if (BelteTixMain.RenlatorParamater.PosCommissionRatio > 0)
                    {
                        double Change = BelteTixMain.RenlatorParamater.PosCommissionRatio ?? 0;
                        foreach (var f in EkleneceKur)
                        {
                            // The local currency keeps the POS rate it already has.
                            if (f.CurrId == BelteTixMain.RenlatorParamater.LocalCurrId)
                            {
                                continue;
                            }
                            // When a POS currency is selected, only rows of that currency get the
                            // markup.
                            if (BelteTixMain.RenlatorParamater.PosSelectedCurrency > 0 && BelteTixMain.RenlatorParamater.PosSelectedCurrency != f.CurrId)
                            {
                                continue;
                            }
                            double currentPosRate = f.Buying ?? 0;
                            if (currentPosRate > 0)
                            {
                                // Adds the commission percent to Buying and rounds to 5 decimals.
                                // With Buying 30 and a ratio of 2, the result is 30 / 100 × 2 + 30
                                // = 30.6. For the rows it touches, this replaces any fixed rate
                                // set above.
                                f.PosCurrency = Math.Round((currentPosRate / 100) * Change + currentPosRate, 5, MidpointRounding.AwayFromZero);
                            }
                        }
                    }

                    foreach (var item in EkleneceKur)
                    {
                        // Runs last, so for currencies marked ManualUpdate it overrides the
                        // bulletin, fixed-rate and commission values. This happens only if the
                        // search below finds a row.
                        Currency OCurr = BelteTixMain.currencyList.Where(p => p.RecId == item.CurrId).FirstOrDefault();
                        if (OCurr != null)
                        {
                            if (OCurr.ManualUpdate == true)
                            {
                                // The search covers 1 to 7 days before today, nearest first.
                                // The first stored row with a
                                // nonzero Buying is copied onto every row of that currency,
                                // whatever the row's own date.
                                for (int i = -1; i >= -7; i--)
                                {
                                    //// Manuel kur girişi yapılan dövizlere önce 1 gün öncesi sonra 2 gün öncesi vs değerlerini ekle
                                    DateTime prevDt = DateTime.Today.AddDays(i);
                                    // Reads from the snapshot taken at the start, with no bank
                                    // filter.
                                    var kur = KurTablosu.Where(p => p.CurrId == OCurr.RecId && p.ExchangeDate == prevDt).FirstOrDefault();
                                    if (kur != null && (kur.Buying ?? 0) != 0)
                                    {
                                        item.Buying = kur.Buying;
                                        item.Selling = kur.Selling;
                                        item.EFectiveBuying = kur.EFectiveBuying;
                                        item.EfectiveSelling = kur.EfectiveSelling;
                                        item.PosCurrency = kur.PosCurrency;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // Sends all collected rows in one call. Each row is marked Added when its
                    // RecId is 0 and Modified otherwise.
                    BelteTixMain.rClient.UpdateExchangeRate(EkleneceKur);
                }
            }
        }
        /// <summary>
        /// Switches the form to the "Tur" language code.
        /// </summary>
        private void trkBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            BelteTixMain.language = "Tur";
            // If no user language has this code, languageId gets the default value of RecId.
            BelteTixMain.languageId = BelteTixMain.userLanguages.Where(p => p.LanguageCode == BelteTixMain.language).Select(s => s.RecId).FirstOrDefault();//Localize edilirken language id gonderiliyor. FormUzerindekiLocalize() 
            // Both localize calls run only after language and languageId hold the new values.
            this.localize(true, this.Name);
            this.localize(false, this.Name);
        }
        /// <summary>
        /// Switches the form to the "Eng" language code. It uses the same steps as the handler
        /// above.
        /// </summary>
        private void engBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            BelteTixMain.language = "Eng";
            BelteTixMain.languageId = BelteTixMain.userLanguages.Where(p => p.LanguageCode == BelteTixMain.language).Select(s => s.RecId).FirstOrDefault();//Localize edilirken language id gonderiliyor. FormUzerindekiLocalize() 
            this.localize(true, this.Name);
            this.localize(false, this.Name);
        }
        /// <summary>
        /// Switches the form to the "Rus" language code. It uses the same steps as the handlers
        /// above.
        /// </summary>
        private void rusBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            BelteTixMain.language = "Rus";
            BelteTixMain.languageId = BelteTixMain.userLanguages.Where(p => p.LanguageCode == BelteTixMain.language).Select(s => s.RecId).FirstOrDefault();//Localize edilirken language id gonderiliyor. FormUzerindekiLocalize() 
            this.localize(true, this.Name);
            this.localize(false, this.Name);
        }
        #endregion

       
    }
}
