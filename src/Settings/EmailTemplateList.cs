/*
 * Keeps mail templates (code, name, subject and body) in the shared code-list screen. Loading,
 * saving and deleting go through the remote client.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.Settings
{
    /// <summary>The mail templates (Email Şablon): a subject and body kept under a code.</summary>
    public class EmailTemplateList : CodeListForm<EmailTemplate>
    {
        /// <summary>
        /// Unlike the customer lists, this screen passes "Code" as its third argument.
        /// </summary>
        public EmailTemplateList() : base("EmailTemplateList", "Email Şablon", "Code",
            new CodeField("Code", "Kod", true),
            new CodeField("Name", "Adı", true),
            new CodeField("Subject", "Konu"),
            new CodeField("Body", "Metin"))
        {
        }

        protected override List<EmailTemplate> LoadRows() => BelteTixMain.rClient.GetEmailTemplateList();
        protected override returnMessage SaveRow(EmailTemplate row) => BelteTixMain.rClient.UpdateEmailTemplate(row);
        /// <summary>
        /// Deletion sends only the row's RecId.
        /// </summary>
        protected override returnMessage DeleteRow(EmailTemplate row) => BelteTixMain.rClient.DeleteEmailTemplate(row.RecId);
    }
}
