/*
 * Declares private data holders nested inside the ContractCatalogExcel form, so only that form's
 * code can create or read them. None of them has methods or constructors. Each is filled through
 * its auto-properties, and several share members such as accStr, spoId, SaleDateBegin and
 * SaleDateEnd.
 */
using System;
using System.Collections.Generic;
using BelteTix.Data;


namespace BelteTix
{
    public partial class ContractCatalogExcel : DevExpress.XtraEditors.XtraForm
    {
        #region Nested classes
        /// <summary>
        /// Pairs an integer record id with a free-text remark, which default to 0 and null until
        /// set.
        /// </summary>
        private class ExceleAtilan
        {
            public int RecId { get; set; }
            public string Remark { get; set; }
        }
        /// <summary>
        /// The periods list starts as null, so code must assign a list, or check for null, before
        /// adding excelPeriod items.
        /// </summary>
        private class excellAcc
        {
            public string accStr { get; set; }
            public string boardName { get; set; }
            public int? currId { get; set; }
            public string hotelName { get; set; }
            public string KonaklamaTipi { get; set; }
            public List<excelPeriod> periods { get; set; }
            public string roomType { get; set; }
            public string typeandFamily { get; set; }
            public int order { get; set; }
            public string occupany { get; set; }
            /// <summary>
            /// The four P_col values are Int16, so each must fit in -32768 to 32767, and each
            /// defaults to 0.
            /// </summary>
            public Int16 P_col1 { get; set; }
            public Int16 P_col2 { get; set; }
            public Int16 P_col3 { get; set; }
            public Int16 P_col4 { get; set; }
            public string boardCode { get; set; }
        }
        /// <summary>
        /// Unlike Periods, beginDate and endDate here are non-nullable, so an unset date reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        private class excelPeriod
        {
            public string accStr { get; set; }
            public double? Avg { get; set; }
            public double? BasicRoomPrice { get;set; }
            public DateTime beginDate { get; set; }
            public int? day { get; set; }
            public DateTime endDate { get; set; }
            /// <summary>
            /// Multiplayer is a non-nullable double that defaults to 0, while price, Avg and
            /// BasicRoomPrice are nullable, so a missing value stays distinct from zero.
            /// </summary>
            public double Multiplayer { get; set; }
            public double? price { get; set; }
            public int? Quata { get; set; }
            public int? Release { get; set; }
            public DateTime SaleDateBegin { get; set; }
            public DateTime SaleDateEnd { get; set; }
            public int spoId { get; set; }
            public string staytype { get; set; }
        }
        /// <summary>
        /// Holds only a list of ContractExcelRep from BelteTix.Data, which is null until assigned.
        /// </summary>
        private class Gurup
        {
            public List<ContractExcelRep> ContractExcelRepList { get; set; }
        }
        private class Konaklamalar
        {
            public string Chd { get; set; }
            public string Tipi { get; set; }
        }
        private class KonaklamaTipi
        {
            public string accStr { get; set; }
            public int? order { get; set; }
        }
        private class OtelBoard
        {
            public string BoardName { get; set; }
            public string OtelName { get; set; }
            public string HotelName { get; set; }
        }
        /// <summary>
        /// beginDate, endDate, Release and spoId are nullable here, but SaleDateBegin and
        /// SaleDateEnd are not and default to DateTime.MinValue.
        /// </summary>
        private class Periods
        {
            public DateTime? beginDate { get; set; }
            public DateTime? endDate { get; set; }
            public int? Release { get; set; }
            public DateTime SaleDateBegin { get; set; }
            public DateTime SaleDateEnd { get; set; }
            public int? spoId { get; set; }
            public String staytype { get; set; }

        }
        private class Remarks
        {
            public string OtelName { get; set; }
            public string Remark { get; set; }
            public string RoomTypeReamrk { get; set; }
        }
        /// <summary>
        /// StFam is a nullable short, so an absent value is null, while Order defaults to 0.
        /// </summary>
        private class Xpossition
        {
            public string AcType { get; set; }
            public string KonType { get; set; }
            public int Order { get; set; }
            public Nullable<short> StFam { get; set; }
        }
        #endregion
    }
}
