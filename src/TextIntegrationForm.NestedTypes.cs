/*
 * Declares plain data classes nested inside the form: error records, an import condition,
 * cross-mapping info, a wide record of parsed row text, sale dates, a customer shape and an export
 * row. None of them has behaviour beyond ImportCondition's two constructors, so every value comes
 * from whatever code sets the properties. The types share no state with each other, and each
 * instance only carries values between steps.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelteTix.Framework;
using BelteTix.Data;
using System.Net.WebSockets;
using System.Web;
using RestSharp;
using System.ServiceModel.Channels;
using Renlator.Library;
using Newtonsoft.Json;
using Amazon.S3.Transfer;
using Amazon.S3;

namespace BelteTix
{
    public partial class TextIntegrationForm : XtraForm
    {
        private class Errors
        {
            public string Voucher { get; set; }
            public string Hata { get; set; }
        }

        /// <summary>
        /// Holds a start position, a length and an integer value. All three are settable properties
        /// with no range checks, so negative or oversized values are stored exactly as given.
        /// </summary>
        private class ImportCondition
        {
            public int conditionStartPos { get; set; }
            public int conditionLength { get; set; }
            public int conditionValue { get; set; }

            public ImportCondition(int cStartPos, int cLength, int cValue)
            {
                conditionStartPos = cStartPos;
                conditionLength = cLength;
                conditionValue = cValue;
            }

            /// <summary>
            /// Defaults to a one-character span at position 0 with value 0, which is the same as
            /// calling new ImportCondition(0, 1, 0).
            /// </summary>
            public ImportCondition()
            {
                conditionStartPos = 0;
                conditionLength = 1;
                conditionValue = 0;
            }
        }


        /// <summary>
        /// Groups integer ids and two flags under tempResDetailId. Unset ints read as 0 and unset
        /// bools read as false, so a zero id cannot be told apart from one that was never assigned.
        /// </summary>
        private class MyCrossInfo
        {
            public int tempResDetailId { get; set; }

            public int crossHotelId { get; set; }

            public int crossBoardId { get; set; }

            public int crossRoomTypeId { get; set; }

            public int crossRegionId { get; set; }

            public bool isAktarilmayacakOtel { get; set; }

            public bool isKayitVar { get; set; }
        }


        /// <summary>
        /// Every string member starts as null until it is assigned.
        /// </summary>
        private class data
        {
            /// <summary>
            /// This member is a public field rather than a property, so code that lists members
            /// through reflection's property lookup will not see it.
            /// </summary>
            public string NumberOfAccommodationDays;
            public string FaturaNumarasi { get; set; }
            public string rezervasyonDurumu { get; set; }
            public string Reservationstatus { get; set; }
            public string InternerKenner { get; set; }
            public string InternerKenner2 { get; set; }
            public string OptionAnfrWiedervl { get; set; }
            public string Filler { get; set; }
            public string Filler2 { get; set; }
            public string Filler3 { get; set; }
            public string ToFrom { get; set; }
            public string FromTo { get; set; }

            public string FlightNumberArrival { get; set; }

            public string FlightNumberDeparture { get; set; }
            public string ArrFromTime { get; set; }
            public string ArrToTime { get; set; }
            public string DepFromTime { get; set; }
            public string DepToTime { get; set; }
            public string HotelName { get; set; }
            public string RoomNumber { get; set; }

            public string RoomType { get; set; }
            public string Board { get; set; }
            public string Pax { get; set; }
            public string InfPax { get; set; }
            public string ArrivalDate { get; set; }
            public string DepartureDate { get; set; }


            public string Titler { get; set; }

            public string LastNameFirstName { get; set; }

            public string BirthDate { get; set; }
            public string SalesDate { get; set; }
            public string Country { get; set; }
            public string Remark { get; set; }
            public string FullRowText { get; set; }


            /// <summary>
            /// Nullable, so a missing value is null instead of 0.
            /// </summary>
            public int? Yasi { get; internal set; }
            public string FirstName { get; internal set; }
            public string LastName { get; set; }
            public string CiDate { get; internal set; }
            public string CoDate { get; internal set; }
            public string ArrFrom { get; internal set; }
            public string ArrTo { get; internal set; }
            public string DepTo { get; internal set; }
            public string DepFrom { get; internal set; }
        }

        /// <summary>
        /// SaleDate is nullable, so a voucher can be recorded without a date.
        /// </summary>
        private class SatisTarihleri
        {
            public string Voucher { get; set; }
            public DateTime? SaleDate { get; set; }
        }

        /// <summary>
        /// Declared internal rather than private, so code elsewhere in the assembly can reach it
        /// through the form.
        /// </summary>
        internal class RALMEDEX_Customer
        {
            public string g { get; set; }
            public string n { get; set; }
            public string a { get; set; }
        }
        /// <summary>
        /// The only nested type here declared public, so it is visible outside the assembly.
        /// </summary>
        public class ExportExceller
        {
            public string VoucherNumber { get; set; }
            public string Turu { get; set; }
            public string ErrorMessage { get; set; }
            public string ResInfo { get; set; }
        }
    }
}
