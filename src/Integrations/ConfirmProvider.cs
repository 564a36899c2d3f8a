using System;
using BelteTix.WebApiClient;

namespace BelteTix.Integrations
{
    /// <summary>The answer a reservation line's confirmation carries to the operator's system (the
    /// screens' confirmation codes: 1 yes, 2 no, 3 waiting, 4 sent, 5 not sent; 6 cancelled).</summary>
    public enum AgencyConfirmType
    {
        Yes = 1,
        No = 2,
        Waiting = 3,
        Sent = 4,
        NotSent = 5,
        Cancel = 6,
    }

    /// <summary>A confirmation or cancellation of one reservation (by the operator's id of it, SourceId)
    /// sent to the operator's system over the connection of the integration's service configuration.</summary>
    public abstract class ConfirmBase
    {
        public AgencyConfirmType ConfirmeType { get; set; }
        public string Address { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
        public string Config { get; set; }
        public string Voucher { get; set; }
        public string SourceId { get; set; }
        public string Remark { get; set; }
        public double Price { get; set; }
        public double ArrivalPrice { get; set; }
        public double DeparturePrice { get; set; }
        public double ExtraPrice { get; set; }
        public bool IsCancel { get; set; }

        /// <summary>Sends the confirmation; empty when the operator took it, else the reason.</summary>
        public abstract string SendConfirm();

        /// <summary>Sends the cancellation; empty when the operator took it, else the reason.</summary>
        public abstract string SendCancel();
    }

    /// <summary>Builds the confirmation sender that a service configuration's name names
    /// ("Agency" gives BelteTix.Integrations.AgencyConfirm).</summary>
    public static class ConfirmProvider
    {
        public static ConfirmBase Create(string name)
        {
            var type = Type.GetType($"BelteTix.Integrations.{name}Confirm");
            if (type == null || !typeof(ConfirmBase).IsAssignableFrom(type))
                throw new Exception("nesne bulunamadı");
            return (ConfirmBase)Activator.CreateInstance(type);
        }
    }

    /// <summary>Confirms on another company's Web API service (the agency integration): logs in there and
    /// records the answer on its reservation line.</summary>
    public class AgencyConfirm : ConfirmBase
    {
        public override string SendConfirm() => Send(false);

        public override string SendCancel() => Send(true);

        string Send(bool cancel)
        {
            var partner = new RestClient(Address);
            var login = partner.AgencyLogin(Username, Password);
            if (login.ErrorType != 0)
                return "Login işlemi başarısız";
            var result = partner.ConfirmAgencyReservation(SourceId, Voucher, (int)ConfirmeType, Remark, Price, cancel || IsCancel);
            return result.ErrorType == 0 ? "" : result.Message;
        }
    }
}
