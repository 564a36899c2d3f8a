using System.Collections.Generic;
using System.IO;
using System.Linq;
using BelteTix.Data;
using BelteTix.Integrations.Configs;
using BelteTix.Integrations.Contracts;
using BelteTix.WebApiClient;
using Newtonsoft.Json;

namespace BelteTix.Integrations.Services
{
    /// <summary>
    /// A file whose rows are already the operator's guest rows (SLR lists; the Renlator and Palma
    /// workbooks through ExcelReservationService): a JSON list of import rows. The rows go to
    /// TextReservations as they are, with the file's operator where a row names none; rows of
    /// excluded hotels are left out. GetReservations groups their hotel rows by voucher.
    /// </summary>
    public class SlrReservationService : ReservationService
    {
        readonly RestClient client;
        readonly AtcoreIntegrationConfig config;

        public SlrReservationService(RestClient client, AtcoreIntegrationConfig config)
        {
            this.client = client;
            this.config = config;
        }

        /// <summary>The file's import rows: a JSON list.</summary>
        protected virtual List<ReservationImport> ReadRows(string filePath)
            => JsonConvert.DeserializeObject<List<ReservationImport>>(File.ReadAllText(filePath));

        public override List<ReservationDto> GetReservations()
        {
            var rows = ReadRows(config.FilePath) ?? new List<ReservationImport>();
            rows = rows.Where(r => !Defination.Excluded(r.OpOtelKodu)).ToList();
            foreach (var row in rows.Where(r => (r.OperatorId ?? 0) == 0 && config.OperatorId > 0))
                row.OperatorId = config.OperatorId;
            TextReservations.Clear();
            TextReservations.AddRange(rows);
            // A guest's transfer rows (TrType "TR") stay in TextReservations for the transfer grid;
            // the rooms take their guests and pax from the hotel rows only.
            return rows.Where(r => r.TrType != "TR").GroupBy(r => r.VoucherNumber).Select(g => new ReservationDto
            {
                Voucher = g.Key,
                Rooms = g.GroupBy(r => r.OdaSayisi).Select(room => new ReservationDetailDto
                {
                    Voucher = g.Key,
                    HotelName = room.First().OpOtelKodu,
                    RoomName = room.First().OpOdaTipi,
                    Board = room.First().OpPansiyonTipi,
                    CheckinDate = room.First().CheckInDate ?? default(System.DateTime),
                    CheckoutDate = room.First().CheckOutDate ?? default(System.DateTime),
                    // The text integration finds a row's room by these and takes its pax and guests.
                    CheckIn = room.First().CheckInDate,
                    CheckOut = room.First().CheckOutDate,
                    Category = room.First().OpOdaTipi,
                    RecId = room.First().RecId,
                    Adult = (short)room.Count(c => c.Unvan != "Chd" && c.Unvan != "Inf"),
                    Child = (short)room.Count(c => c.Unvan == "Chd"),
                    Baby = (short)room.Count(c => c.Unvan == "Inf"),
                    OperatorId = room.First().OperatorId,
                    Customers = room.Select(c => new ReservationCustomerDto { FirstName = c.Adi, LastName = c.Soyadi, Title = c.Unvan, Name = c.Adi, SurName = c.Soyadi, Age = (short?)c.Yasi, Birthday = c.BirthDate }).ToList()
                }).ToList()
            }).ToList();
        }
    }
}
