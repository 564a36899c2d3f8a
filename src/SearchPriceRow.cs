namespace BelteTix
{
    /// <summary>One line of a price detail as the search screen lists it in CalcDetailEdit: the sale and
    /// stay dates, hotel, board, category, packets, transfer price, room, contract amount, amount less
    /// the accommodation, extras, accommodation with extras, currency, remark and the total text.</summary>
    public sealed class jv<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16>
    {
        public jv(T1 saleDate, T2 checkinDate, T3 checkOutDate, T4 hotel, T5 board, T6 category, T7 packets, T8 transferPrice,
            T9 room, T10 amount, T11 difference, T12 extraAmount, T13 accommodationAndExtra, T14 currency, T15 remark, T16 total)
        {
            SaleDate = saleDate; CheckinDate = checkinDate; CheckOutDate = checkOutDate; Hotel = hotel; Board = board; Category = category;
            Packets = packets; TransferPrice = transferPrice; Room = room; Amount = amount; Difference = difference; ExtraAmount = extraAmount;
            AccommodationAndExtra = accommodationAndExtra; Currency = currency; Remark = remark; Total = total;
        }
        public T1 SaleDate { get; }
        public T2 CheckinDate { get; }
        public T3 CheckOutDate { get; }
        public T4 Hotel { get; }
        public T5 Board { get; }
        public T6 Category { get; }
        public T7 Packets { get; }
        public T8 TransferPrice { get; }
        public T9 Room { get; }
        public T10 Amount { get; }
        public T11 Difference { get; }
        public T12 ExtraAmount { get; }
        public T13 AccommodationAndExtra { get; }
        public T14 Currency { get; }
        public T15 Remark { get; }
        public T16 Total { get; }
    }
}
