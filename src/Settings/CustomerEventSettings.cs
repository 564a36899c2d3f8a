using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.Settings
{
    /// <summary>The kinds of customer events to follow (Müşteri Olay Tanımları): code, name, how many days before the event it is announced and the message.</summary>
    public class CustomerEventSettings : CodeListForm<CustomerEventSetting>
    {
        public CustomerEventSettings() : base("CustomerEventSetting", "Müşteri Olay Tanımları", "Code",
            new CodeField("Code", "Kod", true),
            new CodeField("Name", "Adı", true),
            new CodeField("DaysBefore", "Kaç Gün Önce"),
            new CodeField("Message", "Mesaj"))
        {
        }

        protected override List<CustomerEventSetting> LoadRows() => BelteTixMain.rClient.GetCustomerEventSettings();
        protected override returnMessage SaveRow(CustomerEventSetting row) => BelteTixMain.rClient.UpdateCustomerEventSetting(row);
        protected override returnMessage DeleteRow(CustomerEventSetting row) => BelteTixMain.rClient.DeleteCustomerEventSetting(row.RecId);
    }
}
