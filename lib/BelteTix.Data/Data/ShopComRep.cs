// BelteTix.Data.ShopComRep: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// A flat report row holding one line of shop figures as plain values: agency, region, office,
    /// hotel, tour, guide and shop codes and names, the tour and sale dates, and the amounts. It
    /// has no links to other records and no change State.
    /// </summary>
    public class ShopComRep
    {
        public string Acenta { get; set; }
        public int Adult { get; set; }
        public string Bolge { get; set; }
        public decimal BonusTutar { get; set; }
        public DateTime CollectDate { get; set; }
        public DateTime DeliveryDate { get; set; }
        public string HotelCode { get; set; }
        public string HotelName { get; set; }
        /// <summary>
        /// The three HakEdis members are text, not numbers, so any sum over them must parse them
        /// first.
        /// </summary>
        public string HotelRehberHakEdis { get; set; }
        /// <summary>
        /// IadeTutar and SatisTutar are int while the other amounts here are decimal, so these two
        /// hold whole values only; a figure such as 12.50 cannot be kept in them.
        /// </summary>
        public int IadeTutar { get; set; }
        public decimal KomisyonMatrah { get; set; }
        public decimal KrediTutar { get; set; }
        public string Ofis { get; set; }
        public string OGuideCode { get; set; }
        public string OGuideName { get; set; }
        public int OperatorId { get; set; }
        public string ProductCode { get; set; }
        public int SatisTutar { get; set; }
        public string SefAdi { get; set; }
        public string SefKodu { get; set; }
        public string SefRehberHakEdis { get; set; }
        public string ShopName { get; set; }
        public string sofor { get; set; }
        public DateTime TourDate { get; set; }
        public string TourGuideCode { get; set; }
        public string TourGuideHakEdis { get; set; }
        public string TourGuideName { get; set; }
        public string TourName { get; set; }
        public string TourTypeName { get; set; }
        public DateTime TurneTarih { get; set; }
        public decimal TurneTutar { get; set; }
        public string World { get; set; }
    }
}
