/*
 * Edits B2B notices on the generic code-list screen through BelteTixMain.rClient; unlike the
 * market and meeting-place lists, it overrides no Publish, so no shared BelteTixMain list is
 * replaced here.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The notices shown to the B2B agencies (B2B Uyarıları): operator (none for all), title, text and dates.</summary>
    public class NotificationList : CodeListForm<B2BNotification>
    {
        /// <summary>
        /// The third base argument is null here, where the other lists pass a code field;
        /// OperatorId is edited as a lookup over BelteTixMain.operatorList that displays
        /// OperatorName.
        /// </summary>
        public NotificationList() : base("NotificationList", "B2B Uyarıları", null,
            new CodeField("OperatorId", "Operatör") { LookupSource = () => BelteTixMain.operatorList, DisplayMember = "OperatorName" },
            new CodeField("Title", "Başlık", true),
            new CodeField("Message", "Mesaj", true),
            new CodeField("BeginDate", "Başlangıç", true),
            new CodeField("EndDate", "Bitiş", true))
        {
        }

        protected override List<B2BNotification> LoadRows() => BelteTixMain.rClient.GetB2BNotifications();
        protected override returnMessage SaveRow(B2BNotification row) => BelteTixMain.rClient.UpdateB2BNotification(row);
        protected override returnMessage DeleteRow(B2BNotification row) => BelteTixMain.rClient.DeleteB2BNotification(row.RecId);
    }
}
