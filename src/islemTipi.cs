/*
 * Defines one enum of operation kinds, each pinned to an explicit integer code from -1 to 38.
 */
namespace BelteTix
{
    public enum islemTipi
    {
        /// <summary>
        /// An uninitialized islemTipi holds 0, which is Yeni, not this -1 member.
        /// </summary>
        Yok = -1,
        Yeni = 0,
        Duzeltme = 1,
        Izleme = 2,
        Iptal = 3,
        Log = 4,
        Oteller = 5,
        Tahsil = 6,
        Fatura = 7,
        Kilit = 8,
        Kontrol = 9,
        RehberSatis = 10,
        OtelSaatleri = 11,
        SatisAc = 12,
        BileyNoDegistir = 13,
        Hesaplas = 14,
        Kopyala = 15,
        Fiyat = 16,
        Iade = 17,
        KilitAlis = 18,
        KilitSatis = 19,
        KilitAlisAc = 20,
        KilitSatisAc = 21,
        MuhKilit = 22,
        Alis = 23,
        Satis = 24,
        Girdi = 25,
        /// <summary>
        /// Code 26 is skipped, so casting 26 to this enum yields an unnamed value.
        /// </summary>
        BiletIslem = 27,
        BiletAyirma = 28,
        AracKilit = 29,
        AracKilitAc = 30,
        KilitAc = 31,
        Ekle = 32,
        Cikart = 33,
        HesaplamaServisi = 34,
        Degisiklikler = 35,
        Servis = 36,
        TransferFiyatiHesapla = 37,
        Konfirme = 38
    }
}
