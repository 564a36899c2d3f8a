using System.Collections.Generic;

namespace BelteTix
{
    // Small value records that the integration screens group and list rows by: two records with
    // the same values are equal, so GroupBy puts their rows together.

    /// <summary>A sale date key.</summary>
    public sealed class bu<T>
    {
        public bu(T buySaleDate) { BuySaleDate = buySaleDate; }
        public T BuySaleDate { get; }
        public override bool Equals(object obj) => obj is bu<T> o && EqualityComparer<T>.Default.Equals(BuySaleDate, o.BuySaleDate);
        public override int GetHashCode() => EqualityComparer<T>.Default.GetHashCode(BuySaleDate);
    }

    /// <summary>A voucher with its operator, or with its sales representative.</summary>
    public sealed class kt<T1, T2>
    {
        public kt() { }
        public kt(T1 voucherNumber, T2 operatorId) { VoucherNumber = voucherNumber; OperatorId = operatorId; }
        public T1 VoucherNumber { get; set; }
        public T2 OperatorId { get; set; }
        public T2 SatisTemsilcisi { get; set; }
        public override bool Equals(object obj) => obj is kt<T1, T2> o && EqualityComparer<T1>.Default.Equals(VoucherNumber, o.VoucherNumber)
            && EqualityComparer<T2>.Default.Equals(OperatorId, o.OperatorId) && EqualityComparer<T2>.Default.Equals(SatisTemsilcisi, o.SatisTemsilcisi);
        public override int GetHashCode() => EqualityComparer<T1>.Default.GetHashCode(VoucherNumber) * 31 + EqualityComparer<T2>.Default.GetHashCode(OperatorId);
    }

    /// <summary>A row kind (new, change, cancel) with its voucher.</summary>
    public sealed class kf<T1, T2>
    {
        public kf(T1 turu, T2 voucherNumber) { Turu = turu; VoucherNumber = voucherNumber; }
        public T1 Turu { get; }
        public T2 VoucherNumber { get; }
        public override bool Equals(object obj) => obj is kf<T1, T2> o && EqualityComparer<T1>.Default.Equals(Turu, o.Turu) && EqualityComparer<T2>.Default.Equals(VoucherNumber, o.VoucherNumber);
        public override int GetHashCode() => EqualityComparer<T1>.Default.GetHashCode(Turu) * 31 + EqualityComparer<T2>.Default.GetHashCode(VoucherNumber);
    }

    /// <summary>A voucher with the reason it was not imported, as the exported list shows it.</summary>
    public sealed class fr<T1, T2>
    {
        public fr(T1 voucher, T2 remark) { Voucher = voucher; Remark = remark; }
        public T1 Voucher { get; }
        public T2 Remark { get; }
        public override bool Equals(object obj) => obj is fr<T1, T2> o && EqualityComparer<T1>.Default.Equals(Voucher, o.Voucher) && EqualityComparer<T2>.Default.Equals(Remark, o.Remark);
        public override int GetHashCode() => EqualityComparer<T1>.Default.GetHashCode(Voucher) * 31 + EqualityComparer<T2>.Default.GetHashCode(Remark);
    }
}
