using System;

namespace BelteTix
{
    /// <summary>
    /// Fuel expense export row. It repeats the operator row's fields but keeps only invoice date,
    /// amount and number, with no invoice rate, local value or currency and no refund fields.
    /// </summary>
    class ExportFuelObject
    {
        public string Operator { get; set; }                // Operator
        public string Tipi { get; set; }                    // Tür
        public string Firma { get; set; }                   // Tedarik edilen firma
        public int? KayitNo { get; set; }                   // Kayıt No (Rezervasyon No)
        public string Rehber { get; set; }                  // Tur Rehberi
        public int? Yet { get; set; }                       // PAX
        public int? Beb { get; set; }                       // BEB
        public int? Coc { get; set; }                       // ÇOC
        public int? UcrCoc { get; set; }                    // ÜCR/ÇOC
        public string Bolge { get; set; }                   // Bölge
        public string TransferTipi { get; set; }            // Transfer Tipi
        public string YapilanIs { get; set; }               // Yapılan İş
        public DateTime? BulusmaSaat { get; set; }          // Buluşma
        public string Bulusma { get; set; }                 // Buluşma
        public string GorevNo { get; set; }                 // GörevNo
        public string GrupNo { get; set; }                  // Grup no
        public DateTime? TurTarihi { get; set; }            // Tarih
        public string OperasyonKodu { get; set; }           // Operasyon kodu
        public string Guzergah { get; set; }                // Güzergah
        public string Arac { get; set; }                    // Araç
        public int? Kapasite { get; set; }                  // Kapasite
        public string Tur { get; set; }                     // Tur
        public string OperasyonTipi { get; set; }           // Operasyon Tipi
        public string Marka { get; set; }                   // Marka
        public string Model { get; set; }                   // Model
        public string Plaka { get; set; }                   // Plaka
        public string AracTipi { get; set; }                // Araç Tipi
        /// <summary>
        /// Cost amount in the currency in Doviz, with its rate in Kur and its local-currency value
        /// in YerelTutar.
        /// </summary>
        public double? Tutar { get; set; }                  // Tutar
        public string Doviz { get; set; }                   // Doviz.Kod
        public double? Kur { get; set; }                    // Kur
        public double? YerelTutar { get; set; }             // YerelTutar
        public DateTime? FaturaTarih { get; set; }          // Fatura Tarih
        public double? FaturaTutar { get; set; }            // Fatura Tutar
        public string FaturaNo { get; set; }                // Fatura No
        public double? Bakiye { get; set; }                 // Hesap Toplamı
        public double? YerelBakiye { get; set; }            // TL Toplamı
        public double? EkstraMaliyet { get; set; }          // Ekstra Maliyet
        /// <summary>
        /// Per the field comment, the sum of EkstraMaliyet and Bakiye; it is set by whoever fills
        /// the row, since nothing here keeps it consistent.
        /// </summary>
        public double? Toplam { get; set; }                 // Ekstra Maliyet ve Hesap Toplamı Toplamı
    }
}
