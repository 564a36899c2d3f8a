/*
 * Lists, edits and deletes web site users on the framework's code-list form. The constructor
 * declares the columns, including an operator lookup, and the row overrides send loading, saving
 * and deleting to the matching rClient calls. A deletion goes by RecId.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The users of the agency web site (Web Kullanıcıları), each of an operator.</summary>
    public class WebUserList : CodeListForm<WebUser>
    {
        public WebUserList() : base("WebUsers", "Web Kullanıcıları", "UserCode",
            new CodeField("UserCode", "Kullanıcı Kodu", true),
            new CodeField("UserName", "Adı", true),
            new CodeField("Password", "Şifre", true),
            new CodeField("Email", "Email"),
            new CodeField("OperatorId", "Operatör") { LookupSource = () => BelteTixMain.operatorList, DisplayMember = "OperatorName" },
            new CodeField("Passive", "Pasif"))
        {
        }

        protected override List<WebUser> LoadRows() => BelteTixMain.rClient.GetWebUserlist();
        protected override returnMessage SaveRow(WebUser row) => BelteTixMain.rClient.UpdateWebUser(row);
        protected override returnMessage DeleteRow(WebUser row) => BelteTixMain.rClient.DeleteWebUser(row.RecId);
        /// <summary>
        /// Hands the list the base form passes in to BelteTixMain.WebUserList.
        /// </summary>
        protected override void Publish(List<WebUser> fresh) => BelteTixMain.WebUserList = fresh;
    }
}
