// Stand-in for the company's Web API service (BelteTix.WebApiClient.RestClient): the transfer and
// vehicle screens' rows as the service builds them from the stored vehicle jobs and invoices.
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        /// <summary>The invoice match kind of a fuel invoice (as the operation control writes it).</summary>
        const int FuelInvoiceType = 5;

        /// <summary>The vehicle job's day: its tour date's, else (a job without a tour date) its meeting time's.</summary>
        DateTime? JobDay(TourVehicle v) => ById<TourDate>(v.TourDateId ?? 0)?.TourDate1?.Date ?? v.MeetingTime?.Date;

        /// <summary>A vehicle job as the operation control lists it: its vehicle, driver, guide, meeting, codes and costs; its
        /// day (JobDay), its tour and sub-region (its tour date's), remark, task and lock; its vehicle's plate, mark, model, capacity, type and owner; its
        /// invoice (the first's number, date, rate and remark; the currency amounts, currency and local amounts of all its invoices,
        /// InvoiceAmount rounded), its rate (TvRate) and its fuel invoice (numbers "" when it has none).</summary>
        OperationControl OperationRow(TourVehicle v)
        {
            var row = Copy<OperationControl>(v);
            var date = ById<TourDate>(v.TourDateId ?? 0);
            var vehicle = ById<Vehicle>(v.VehicleId ?? 0) ?? new Vehicle();
            row.TvLock = v.Lock == true;
            (row.TourId, row.TourDate, row.SubRegionId, row.TvRemark, row.TvTaskType) = (date?.TourId, JobDay(v), date?.SubRegionId, v.Remark, v.TaskType);
            (row.Plate, row.Mark, row.Model, row.Capacity, row.VehicleTypeId, row.CompanyId) = (vehicle.Plate, vehicle.Mark, vehicle.Model, vehicle.Capacity, vehicle.VehicleTypeId, vehicle.CompanyId);
            var fuel = Rows<InvoiceMatch>(Eq("TourVehicleId", v.RecId), Eq("Type", FuelInvoiceType)).FirstOrDefault();
            row.FuelInvoiceNo = fuel?.InvoiceNo ?? "";
            row.FuelInvoiceDate = fuel?.InvoiceDate;
            row.FuelInvoiceAmount = fuel?.CurrAmount;
            var invoices = Rows<InvoiceMatch>(Eq("TourVehicleId", v.RecId), Not(Eq("Type", FuelInvoiceType)));
            var invoice = invoices.FirstOrDefault();
            (row.InvoiceNo, row.InvoiceDate, row.InvoiceRate, row.InvoiceRemark) = (invoice?.InvoiceNo ?? "", invoice?.InvoiceDate, invoice?.Rate, invoice?.Remark);
            (row.InvoiceAmount, row.InvoiceCurr, row.InvoiceLocalAmount, row.TvRate) = ((int)Math.Round(invoices.Sum(m => m.CurrAmount ?? 0)), invoice?.CurrencyId ?? 0, invoices.Sum(m => m.LocalAmount ?? 0), v.Rate);
            return row;
        }

        /// <summary>The transfer-only guests the change screen's filter finds: the transfer's operator and vouchers
        /// (one a line), the guest's first and last name, arrival and departure days (a day of 1900 is not set) and
        /// transfer types; ArrVehicle/DepVehicle is 1 where the guest's arrival/departure operation is on a vehicle job. Each row
        /// carries the booking's voucher, operator and remark, the guest's title, names, birth date and age and, for each leg, its
        /// transfer and free transfer marks, day, transfer type (code), points (a flight's code, a hotel's or region's name) and remark.</summary>
        public List<OnlyTransferChangeCustomer> GetOnlyTransferChangeList(OnlyTransferChangeRequest r)
        {
            var vouchers = (r.Voucher ?? "").Split(new[] { '\r', '\n', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(v => v.Trim()).Where(v => v.Length > 0).ToList();
            bool Named(string name, string part) => string.IsNullOrWhiteSpace(part) || (name ?? "").IndexOf(part.Trim(), StringComparison.OrdinalIgnoreCase) >= 0;
            bool On(DateTime? day, DateTime begin, DateTime end) => (begin.Year <= 1900 || day >= begin.Date) && (end.Year <= 1900 || day < end.Date.AddDays(1));
            int OnVehicle(int? operationId) => (ById<TransferInfo>(operationId ?? 0)?.TourVehicleId ?? 0) > 0 ? 1 : 0;
            return All<OnlyTransferCustomer>().Where(c => c.Deleted == 0)
                .Select(c => (guest: c, transfer: ById<OnlyTransfer>(c.OnlyTransferId), customer: c.Customer ?? ById<Customer>(c.CustomerId ?? 0)))
                .Where(x => x.transfer != null && x.transfer.Deleted == 0
                    && (r.OperatorId <= 0 || x.transfer.OperatorId == r.OperatorId)
                    && (vouchers.Count == 0 || vouchers.Contains((x.transfer.Voucher ?? "").Trim()))
                    && Named(x.customer?.FirstName, r.FirstName) && Named(x.customer?.LastName, r.LastName)
                    && On(x.guest.ArrTransferDate, r.ArrivalBegin, r.ArrivalEnd) && On(x.guest.DepTransferDate, r.DepartureBegin, r.DepartureEnd)
                    && (r.ArrServiceTypeId <= 0 || x.guest.ArrTransferType == r.ArrServiceTypeId)
                    && (r.DepServiceTypeId <= 0 || x.guest.DepTransferType == r.DepServiceTypeId))
                .Select(x => new OnlyTransferChangeCustomer
                {
                    RecId = x.guest.RecId, OnlyTransferId = x.guest.OnlyTransferId, ArrVehicle = OnVehicle(x.guest.ArrOperationId), DepVehicle = OnVehicle(x.guest.DepOperationId),
                    Voucher = x.transfer.Voucher, OperatorName = ById<Operator>(x.transfer.OperatorId ?? 0)?.OperatorName, Remark = x.transfer.Remark,
                    Titler = x.customer?.Titler, FirstName = x.customer?.FirstName, LastName = x.customer?.LastName, BirthDate = x.customer?.BirthDate, Age = x.customer?.Age,
                    ArrTransfer = x.guest.ArrTransfer, ArrFreeTransfer = x.guest.ArrFreeTransfer, ArrTransferDate = x.guest.ArrTransferDate, ArrServiceType = TransferTypeCode(x.guest.ArrTransferType),
                    ArrFrom = PointName(x.guest.ArrFromFlightId, x.guest.ArrFromHotelId, x.guest.ArrFromRegionId), ArrTo = PointName(x.guest.ArrToFlightId, x.guest.ArrToHotelId, x.guest.ArrToRegionId), ArrRemark = x.guest.ArrRemark,
                    DepTransfer = x.guest.DepTransfer, DepFreeTransfer = x.guest.DepFreeTransfer, DepTransferDate = x.guest.DepTransferDate, DepServiceType = TransferTypeCode(x.guest.DepTransferType),
                    DepFrom = PointName(x.guest.DepFromFlightId, x.guest.DepFromHotelId, x.guest.DepFromRegionId), DepTo = PointName(x.guest.DepToFlightId, x.guest.DepToHotelId, x.guest.DepToRegionId), DepRemark = x.guest.DepRemark,
                })
                .ToList();
        }

        string TransferTypeCode(int? serviceTypeId) => ById<ServiceType>(serviceTypeId ?? 0)?.Code;

        /// <summary>A transfer point as the transfer-only screens name it: the flight's code, else the hotel's or the region's name.</summary>
        string PointName(int? flightId, int? hotelId, int? regionId)
        {
            if (flightId > 0) return ById<Flight>(flightId.Value)?.FlightCode;
            if (hotelId > 0) return ById<Hotel>(hotelId.Value)?.HotelName;
            return regionId > 0 ? ById<Region>(regionId.Value)?.RegionName : null;
        }
    }
}
