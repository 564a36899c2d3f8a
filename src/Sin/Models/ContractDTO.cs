/*
 * Carries a whole contract between a hotel and an agency: identifiers with display names,
 * currency, selected market ids, board, payment terms, validity dates and nested periods, room
 * types and packages, plus an import error state.
 */
using System;
using System.Collections.Generic;

namespace BelteTix.Sin.Models
{
    public class ContractDTO
    {
        public int Id { get; set; }
        public bool IsCheck { get; set; }
        public int HotelId { get; set; }
        public string HotelName { get; set; }
        public int AgencyId { get; set; }
        public string AgencyName { get; set; }
        public string CurrencyCode { get; set; }
        public List<int> SelectedMarkets { get; set; }
        public int BoardId { get; set; }
        public string BoardName { get; set; }
        public int? MinAccomodation { get; set; }
        /// <summary>
        /// Both parts of the payment term are nullable and may be left unset independently.
        /// </summary>
        public PaymentTermType? PaymentTermFrom { get; set; }
        public int? PaymentTermHowLong { get; set; }
        public string Description { get; set; }
        public bool IsAccepted { get; set; }
        public DateTime ValidBeginDate { get; set; }
        public DateTime ValidEndDate { get; set; }
        public List<PeriodDTO> Periods { get; set; }
        public List<ContractRoomTypeDTO> RoomTypes { get; set; }
        public List<PackageDTO> Packages { get; set; }
        /// <summary>
        /// This flag and ErrorMessage together report a failed import of this contract.
        /// </summary>
        public bool IsImportError { get; set; }
        public string ErrorMessage { get; set; }
        /// <summary>
        /// The four collections start empty, so a new contract can be filled without null checks.
        /// </summary>
        public ContractDTO()
        {
            SelectedMarkets = new List<int>();
            Periods = new List<PeriodDTO>();
            RoomTypes = new List<ContractRoomTypeDTO>();
            Packages = new List<PackageDTO>();
        }
    }
}
