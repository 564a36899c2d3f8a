/*
 * Holds a voucher's hotel, control date and Yone; trdate and trtime are nullable and may be unset.
 */
using System;

namespace BelteTix
{
    class QuabelixObject
    {
        public string Voucher { get; set; }
        public DateTime ControlDate { get; set; }
        public string Hotel { get; set; }
        public int Yone { get; set; }
        public DateTime? trdate { get; set; }
        public DateTime? trtime { get; set; }
    }
}
