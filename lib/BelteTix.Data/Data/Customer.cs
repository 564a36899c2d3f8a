// BelteTix.Data.Customer: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
using System;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    /// <summary>
    /// A guest record with a StateObject State, passport, contact and transfer data and its
    /// reservation links; several JSON-ignored properties are second names for FirstName, LastName
    /// and Titler.
    /// </summary>
    public class Customer : StateObject
    {
        public short? Age { get; set; }
        public int? Authority { get; set; }
        public DateTime? BirthDate { get; set; }
        public byte? CalcAge { get; set; }
        public string FirstName { get; set; }
        public int Id { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// Name, Surname, SurName and Title read and write the same storage as FirstName, LastName
        /// and Titler and are left out of JSON, so each value is serialized once; setting SurName
        /// changes Surname too.
        /// </summary>
        [JsonIgnore] public string Name { get => FirstName; set => FirstName = value; }
        public int RecId { get; set; }
        public State State { get; set; }
        [JsonIgnore] public string Surname { get => LastName; set => LastName = value; }
        public string Titler { get; set; }
        /// <summary>
        /// Birthday is a non-nullable value kept apart from BirthDate; nothing here copies one into
        /// the other, and unset it reads DateTime.MinValue.
        /// </summary>
        public DateTime Birthday { get; set; }
        public string Code1 { get; set; }
        public string Code2 { get; set; }
        public string Code3 { get; set; }
        public int? Country { get; set; }
        public string PassNo { get; set; }
        public string PassSerialNo { get; set; }
        /// <summary>
        /// If an item in this list refers back to an object already being written, Json.NET skips
        /// that reference instead of throwing a self-referencing loop error.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<ReservationCustomer> ReservationCustomers { get; set; }
        [JsonIgnore] public string SurName { get => LastName; set => LastName = value; }
        [JsonIgnore] public string Title { get => Titler; set => Titler = value; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string ArrivalFlight { get; set; }
        public string ArrivalTransferType { get; set; }
        public string DepartureFlight { get; set; }
        public string DepartureTransferType { get; set; }
        public bool HasArrivalTransfer { get; set; }
        public bool HasDepartureTransfer { get; set; }
    }
}
