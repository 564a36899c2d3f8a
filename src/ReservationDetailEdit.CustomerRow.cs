/*
 * Holds one customer row for the reservation detail form as plain auto-properties: identity, a
 * linked Customer entity, extra services and mirrored Src/Trg transfer settings, with no logic of
 * its own.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class ReservationDetailEdit : DevExpress.XtraEditors.XtraForm
    {
        #region Properties
        /// <summary>
        /// No member validates input, so any assigned value is kept as is.
        /// </summary>
        public class PCustomer : INotifyPropertyChanged
        {
            public int RecIdID { get; set; }
            public string Titler { get; set; }

            public bool check { get; set; }

            public string Name { get; set; }

            public DateTime DogumTarih { get; set; }

            public event PropertyChangedEventHandler PropertyChanged;
            public short Yas { get; set; }

            public int CustomerID { get; set; }

            /// <summary>
            /// The entity and CustomerID are set separately, and nothing here keeps them in step.
            /// </summary>
            public Customer customer { get; set; }

            /// <summary>
            /// No initializer creates this list, so it stays null until a caller assigns it.
            /// </summary>
            public List<ReservationExtraService> ExtraServices { get; set; }

            public string ArrServices { get; set; }

            public string DepServices { get; set; }

            /// <summary>
            /// Each Src field has a Trg field of the same type.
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
            /// The transfer dates can be null, while DogumTarih defaults to DateTime.MinValue.
            /// </summary>
            public DateTime? TrgTransferDate { get; set; }

            public DateTime? SrcTransferDate { get; set; }
            public int OrderNumber { get; set; }

            public byte? CalcAge { get; set; }
        }
        #endregion
    }
}
