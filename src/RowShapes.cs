namespace BelteTix
{
    /// <summary>Hotel lookup row (code, name, id) that the ticket screens build from the hotel list.</summary>
    public class lk<TCode, TName, TId>
    {
        public lk(TCode hotelCode, TName hotelName, TId recId) { HotelCode = hotelCode; HotelName = hotelName; RecId = recId; }
        public TCode HotelCode { get; }
        public TName HotelName { get; }
        public TId RecId { get; }
    }

    /// <summary>Service lookup row (code, name, id) of the tour price list's supplier services.</summary>
    public class lz<TCode, TName, TId>
    {
        public lz(TCode serviceCode, TName serviceName, TId recId) { ServiceCode = serviceCode; ServiceName = serviceName; RecId = recId; }
        /// <summary>A service whose id is not set yet counts as id 0.</summary>
        public lz(TCode serviceCode, TName serviceName, int? recId) : this(serviceCode, serviceName, (TId)(object)(recId ?? 0)) { }
        public TCode ServiceCode { get; }
        public TName ServiceName { get; }
        public TId RecId { get; }
    }

    /// <summary>An error line of a payment import (row, detail, error and the value read) as it is exported.</summary>
    public class es<TRow, TDetail, TError, TValue>
    {
        public es(TRow rowId, TDetail detailId, TError errorText, TValue valueText) { RowId = rowId; DetailId = detailId; ErrorText = errorText; ValueText = valueText; }
        public TRow RowId { get; }
        public TDetail DetailId { get; }
        public TError ErrorText { get; }
        public TValue ValueText { get; }
    }

    /// <summary>A code row (two codes and a remark) of the payment screen's exports.</summary>
    public class et<TCode1, TCode2, TRemark>
    {
        public et(TCode1 code1, TCode2 code2, TRemark remark) { Code1 = code1; Code2 = code2; Remark = remark; }
        public TCode1 Code1 { get; }
        public TCode2 Code2 { get; }
        public TRemark Remark { get; }
    }

    /// <summary>A multiplier and how often it occurs, as the spreadsheet import counts them.</summary>
    public class bm<TMultiple, TCount>
    {
        public bm(TMultiple multiple, TCount count) { Multiple = multiple; Count = count; }
        public TMultiple Multiple { get; }
        public TCount Count { get; }
    }

    /// <summary>An authority id picked out of the authority list.</summary>
    public class bb<TId>
    {
        public bb(TId recId) { RecId = recId; }
        public TId RecId { get; }
    }
}
