/*
 * Describes one room type inside a contract, linked by RoomTypeId and MainRoomTypeId, with an
 * optional quota, per-person prices and accommodation options.
 */
using System.Collections.Generic;

namespace BelteTix.Sin.Models
{
    public class ContractRoomTypeDTO
    {
        public int Id { get; set; }
        public int RoomTypeId { get; set; }
        public int MainRoomTypeId { get; set; }
        public string Name { get; set; }
        public string AliasName { get; set; }
        public int? Quota { get; set; }
        public List<PriceDetailDTO> PerPersonPrices { get; set; }
        public List<AccomodationDTO> Accomodations { get; set; }
        /// <summary>
        /// Both the price list and the accommodation list start empty so entries can be appended at
        /// once.
        /// </summary>
        public ContractRoomTypeDTO()
        {
            PerPersonPrices = new List<PriceDetailDTO>();
            Accomodations = new List<AccomodationDTO>();
        }
    }
}
