// Stand-in for the company's Web API service: the figures of the report screens of the area "reports"
// (issue 12) that RestClient.Reports.cs and the list calls do not compute, from the stored rows.
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        /// <summary>A stay's line of the detailed invoice list on the side (0 buy, 1 sale): its hotel with the hotel's
        /// region, sub-region and main region, the side's currency, and the side's day prices split by the kind of
        /// the packet each day was priced with (as the packet list names them: 0 special offer, 1 early booking,
        /// 2 kick back, 3 day promotion, 4 other promotion; a day of no packet is accommodation), the days' extras
        /// and the side's invoice lines of an extra price. A stay with no day prices on the side counts its own
        /// buy or sale amount as accommodation.</summary>
        DetailInvoice DetailInvoiceRow(ReservationDetail d, int buySale)
        {
            var hotel = ById<Hotel>(d.HotelId ?? 0);
            var region = ById<Region>(hotel?.RegionId ?? 0);
            var sub = ById<SubRegion>(region?.SubRegionId ?? 0);
            var main = ById<MainRegion>(sub?.MainRegionId ?? region?.MainRegionId ?? 0);
            var days = (d.ResDailyDetails ?? new List<ResDailyDetail>()).Where(x => (x.BuySale ?? 0) == buySale).ToList();
            int currency = buySale == 0 ? d.BuyCurrencyId : d.SaleCurrencyId;
            if (currency <= 0) currency = ById<Contract>((buySale == 0 ? d.ContractId : d.SaleContractId) ?? 0)?.CurrencyId ?? days.Select(x => x.CurrencyId ?? 0).FirstOrDefault();
            double Priced(int kind) => days.Where(x => (x.PacketId ?? 0) > 0 && ById<Packet>(x.PacketId.Value)?.PacketType == kind).Sum(x => x.Amount ?? 0);
            return new DetailInvoice
            {
                HotelCode = hotel?.HotelCode, HotelName = hotel?.HotelName, RegionCode = region?.RegionCode, RegionName = region?.RegionName,
                SubCode = sub?.Code, SubRemark = sub?.Remark, MainCode = main?.Code, MainRemark = main?.Remark, CurencyCode = ById<Currency>(currency)?.CurencyCode,
                Accommodation = days.Count == 0 ? (buySale == 0 ? d.BuyAmount : d.Amount) ?? 0 : days.Where(x => (x.PacketId ?? 0) <= 0 || ById<Packet>(x.PacketId.Value) == null).Sum(x => x.Amount ?? 0),
                Spo = Priced(0), EarlyBooking = Priced(1), KickBack = Priced(2), DayPromotion = (int)Math.Round(Priced(3), MidpointRounding.AwayFromZero), OtherPromotion = Priced(4),
                Extra = days.Sum(x => x.Extra ?? 0),
                ExtraPrice = (d.InvoiceCalcControls ?? new List<InvoiceCalcControl>()).Where(l => (l.BuySale ?? 0) == buySale && (l.ExtraPriceId ?? 0) > 0).Sum(l => l.Amount ?? 0),
            };
        }
    }
}
