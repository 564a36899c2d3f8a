/*
 * Plain data classes that hold a contract as a tree with no logic of their own. A PrimeContract
 * holds lists of boards, supplements, default period headers and other contract rows, plus the
 * hotel, operator, season and currency it belongs to. Each PrimeBoard holds room types, and each
 * room type holds its own period headers and period entries.
 */
using BelteTix.Data;
using System;
using System.Collections.Generic;

namespace BelteTix
{
    class PrimeContract
    {
        /// <summary>
        /// Every list starts empty rather than null, so code filling the contract can call Add at
        /// once, while Hotel, Operator, Season and Currency stay null until assigned.
        /// </summary>
        internal PrimeContract()
        {
            Contracts = new List<Contract>();
            Boards = new List<PrimeBoard>();
            DefaultHeaders = new List<PrimePeriodHeader>();
            MinStays = new List<ContractMinStay>();
            Releases = new List<ContractRelease>();
            Supplements = new List<PrimeSupplement>();
            Packets = new List<Packet>();
        }

        public List<Contract> Contracts { get; set; }
        public List<Packet> Packets { get; set; }
        public List<ContractMinStay> MinStays { get; set; }
        public List<ContractRelease> Releases { get; set; }
        public List<PrimeBoard> Boards { get; set; }
        public List<PrimePeriodHeader> DefaultHeaders { get; set; }
        public List<PrimeSupplement> Supplements { get; set; }
        public Hotel Hotel { get; set; }
        public Operator Operator { get; set; }
        public Season Season { get; set; }
        public Currency Currency { get; set; }
        /// <summary>
        /// Stored as a double, so the age limit need not be a whole number.
        /// </summary>
        public double MaxChildAge { get; set; }
    }

    class PrimeBoard
    {
        internal PrimeBoard()
        {
            RoomTypes = new List<PrimeRoomType>();
        }

        public string BoardName { get; set; }
        public List<PrimeRoomType> RoomTypes { get; set; }

    }

    class PrimeRoomType
    {
        internal PrimeRoomType()
        {
            // Both lists start empty, so a room type with no periods yields empty lists instead of
            // null.
            PeriodHeaders = new List<PrimePeriodHeader>();
            PeriodAccList = new List<PrimePeriodAcc>();
        }
        public int Id { get; set; }
        public string RoomCode { get; set; }
        public string RoomName { get; set; }
        /// <summary>
        /// The room type keeps its own BoardName besides sitting in a PrimeBoard's RoomTypes list,
        /// and nothing here keeps the two names in step.
        /// </summary>
        public string BoardName { get; set; }
        public int MaxAdult { get; set; }
        public int MinPaidAdult { get; set; }
        public int MaxChild { get; set; }
        public int MaxGuest { get; set; }
        public int Allotment { get; set; }
        public List<PrimePeriodHeader> PeriodHeaders { get; set; }
        public List<PrimePeriodAcc> PeriodAccList { get; set; }
    }

    /// <summary>
    /// Without a constructor, the dates default to DateTime.MinValue and PerPerson to 0 until set.
    /// </summary>
    class PrimePeriodHeader
    {
        public int yIndex { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public double PerPerson { get; set; }
    }

    class PrimeSupplement
    {
        public string BoardName { get; set; }
        public string UpgradeBoard { get; set; }
        public int ChildCount { get; set; }
        public double ChildFrom { get; set; }
        /// <summary>
        /// Nothing here checks that ChildFrom does not exceed ChildTo.
        /// </summary>
        public double ChildTo { get; set; }
        public double Child { get; set; }
        public double Adult { get; set; }
        public int yIndex { get; set; }
        public DateTime Begin { get; set; }
        public DateTime End { get; set; }

    }
}
