/*
 * Declares private data holders nested in the vehicle operation form: a vehicle record with
 * nullable ids, descriptive strings and a list of arac entries, each carrying three string codes,
 * plus a byte-backed cost kind.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using BelteTix.Data;
using BelteTix.WebApiClient;
using System.Collections.Generic;

namespace BelteTix.VehicleOperation
{
    public partial class VehicleOperation : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Most setters are internal, so only code in this assembly can fill them; Capacity alone
        /// has a public setter.
        /// </summary>
        class Vehicle2
        {
            public int? Authority { get; internal set; }
            public int? Capacity { get; set; }
            public string Code { get; internal set; }
            public string Code1 { get; internal set; }
            public string Code2 { get; internal set; }
            public string Code3 { get; internal set; }
            public int? CompanyId { get; internal set; }
            public int? Driver2Id { get; internal set; }
            public int? DriverId { get; internal set; }
            public string Mark { get; internal set; }
            public string Model { get; internal set; }
            public string Notes { get; internal set; }
            public string Plate { get; internal set; }
            /// <summary>
            /// RecId is the only non-nullable id and reads 0 until set.
            /// </summary>
            public int RecId { get; internal set; }
            /// <summary>
            /// Nothing here creates this list, so it stays null until assigned.
            /// </summary>
            public List<VehicleOperation.arac> Tur_Araclar { get; internal set; }
            public int? VehicleTypeId { get; internal set; }
        }

        class arac
        {
            public string GorevKodu { get; internal set; }
            public string GrupKodu { get; internal set; }
            public string OperasyonKodu { get; set; }
        }

        /// <summary>
        /// The kind of cost a tour vehicle is booked under (TourVehicle.CostType): 0 is a tour's
        /// vehicle, as GuideManagement reads it.
        /// </summary>
        enum CostType : byte
        {
            /// <summary>
            /// Other byte values, such as 0, still cast to CostType but have no named member here.
            /// </summary>
            Transfer = 1
        }
    }
}
