using System;


namespace BelteTix
{
    /// <summary>
    /// Flat export row for supplier reports. Every numeric and date field is nullable so a row can
    /// leave a column empty rather than print zero or a default date.
    /// </summary>
    class ExportOperatorObject
    {
        public string Operator { get; set; }                 // Operator
        public string Tipi { get; set; }                     // Tür
        public string Firma { get; set; }                    // Tedarik edilen firma
        public int? KayitNo { get; set; }                    // Kayıt No (Rezervasyon No)
        public string Rehber { get; set; }                   // Tur Rehberi
        public int? Yet { get; set; }                        // PAX
        public int? Beb { get; set; }                        // BEB
        public int? Coc { get; set; }                        // ÇOC
        public int? UcrCoc { get; set; }                     // ÜCR/ÇOC
        public string Bolge { get; set; }                    // Bölge
        public string TransferTipi { get; set; }             // Transfer Tipi
        public string YapilanIs { get; set; }                // Yapılan İş
        public DateTime? BulusmaSaat { get; set; }           // Buluşma
        public string Bulusma { get; set; }                  // Buluşma
        public string GorevNo { get; set; }                  // GörevNo
        public string GrupNo { get; set; }                   // Grup no
        public DateTime? TurTarihi { get; set; }             // Tarih
        public string OperasyonKodu { get; set; }            // Operasyon kodu
        public string Guzergah { get; set; }                 // Güzergah
        public string Arac { get; set; }                     // Araç
        public int? Kapasite { get; set; }                   // Kapasite
        public string Tur { get; set; }                      // Tur
        public string OperasyonTipi { get; set; }            // Operasyon Tipi
        public string Marka { get; set; }                    // Marka
        public string Model { get; set; }                    // Model
        public string Plaka { get; set; }                    // Plaka
        public string AracTipi { get; set; }                 // Araç Tipi
        /// <summary>
        /// Amount in the currency named by Doviz; YerelTutar holds the local-currency value, which
        /// the names suggest is Tutar times Kur, e.g. 100 at rate 30 gives 3000.
        /// </summary>
        public double? Tutar { get; set; }                   // Tutar
        public string Doviz { get; set; }                    // Doviz.Kod
        public double? Kur { get; set; }                     // Kur
        public double? YerelTutar { get; set; }              // YerelTutar
        public DateTime? FaturaTarih { get; set; }           // Fatura Tarih
        /// <summary>
        /// Invoice figures carry their own date, rate and currency, separate from the cost fields
        /// above, so FaturaYerel can differ from YerelTutar.
        /// </summary>
        public double? FaturaTutar { get; set; }             // Fatura Tutar
        public double? FaturaKur { get; set; }               // Fatura Kur
        public double? FaturaYerel { get; set; }             // Fatura Yerel
        public string FaturaDoviz { get; set; }              // Fatura Doviz
        public string FaturaNo { get; set; }                 // Fatura No
        public string FaturaAciklama { get; set; }           // FaturaAciklama
        public DateTime? IadeTarih { get; set; }             // İade Tarih
        public double? IadeKur { get; set; }                 // İade Kur
        /// <summary>
        /// Refund figures mirror the invoice group with their own date, rate, currency and number.
        /// </summary>
        public double? IadeTutar { get; set; }               // İade Tutar
        public string IadeDoviz { get; set; }                // İade Doviz
        public double? IadeYerel { get; set; }               // İade Yerel
        public string IadeNo { get; set; }                   // İade No
        public string IadeAciklama { get; set; }             // İade Aciklama
        /// <summary>
        /// Bakiye is the account total in the row's currency and YerelBakiye the local-currency
        /// total; no amount here is computed in this class.
        /// </summary>
        public double? Bakiye { get; set; }                  // Hesap Toplamı
        public double? YerelBakiye { get; set; }             // TL Toplamı
        public double? EkstraMaliyet { get; set; }           // Ekstra Maliyet
        /// <summary>
        /// Per the field comment, Toplam is EkstraMaliyet plus Bakiye, e.g. 50 extra cost and 950
        /// balance give 1000; it is stored as given, not derived.
        /// </summary>
        public double? Toplam { get; set; }                  // Ekstra Maliyet ve Hesap Toplamı Toplamı
    }
}
