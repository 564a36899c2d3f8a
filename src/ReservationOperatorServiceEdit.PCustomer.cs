/*
 * Declares PCustomer, a mutable data holder nested in the edit form for one person on a
 * reservation. It holds identity, title, a check flag, birth date and age, a linked customer
 * entity, an order number, and two matching groups of transfer fields prefixed Src and Trg. Every
 * property is an auto-property, so setting a value runs no other code.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;

namespace BelteTix
{
    public partial class ReservationOperatorServiceEdit : XtraForm
    {
        #region Deklerasyonlar
        public class PCustomer : INotifyPropertyChanged
        {
            public int RecIdID { get; set; }

            public string Titler { get; set; }

            public bool check { get; set; }

            public string Name { get; set; }

            public DateTime DogumTarih { get; set; }

            public short Yas { get; set; }

            public int CustomerID { get; set; }

            public BelteTix.Data.Customer customer { get; set; }

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// The Src and Trg groups mirror each other: each has a transfer byte, region, flight
            /// and hotel ids, a transfer type and a nullable transfer date.
            /// </summary>
            public byte SrcTransfer { get; set; }

            public int SrcRegionId { get; set; }
            public int TrgFlightId { get; set; }
            public int TrgHotelId { get; set; }

            public int TrgRegionId { get; set; }

            public int SrcFlightId { get; set; }
            public int SrcHotelId { get; set; }

            public int SrcTransferType { get; set; }

            public int TrgTransferType { get; set; }

            public byte TrgTransfer { get; set; }

            /// <summary>
            /// Nullable, unlike DogumTarih, so a transfer with no date stays null rather than
            /// DateTime.MinValue.
            /// </summary>
            public DateTime? TrgTransferDate { get; set; }

            public DateTime? SrcTransferDate { get; set; }
            public int OrderNumber { get; set; }

            /// <summary>
            /// Kept apart from Yas, as a nullable byte instead of a short, so null can mean no
            /// value has been set.
            /// </summary>
            public byte? CalcAge { get; set; }
        }

        #endregion
  }
}
