using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The authority codes (Yetki Kodları): for each coded screen the authorities its records
    /// are kept under; the rights screens give users actions on them.</summary>
    public class Authority_List : CodeListForm<Authority>
    {
        /// <summary>A screen whose records carry an authority: its rights name and caption.</summary>
        public class CodedForm
        {
            public string FormName { get; set; }
            public string Caption { get; set; }
        }

        public Authority_List() : base("Authorities", "Yetki Kodları", null,
            new CodeField("FormName", "Form", true) { LookupSource = () => CodedForms(), ValueMember = "FormName", DisplayMember = "Caption" },
            new CodeField("Code", "Kod", true),
            new CodeField("Remark", "Açıklama", true))
        {
        }

        /// <summary>The screens MainForm lists as coded (their records carry an authority).</summary>
        public static List<CodedForm> CodedForms() => BelteTixMain.kodluFormList.Where(f => f.Kodlumu)
            .Select(f => new CodedForm { FormName = f.FormAdi, Caption = f.Languaged }).ToList();

        protected override List<Authority> LoadRows() => BelteTixMain.rClient.GetAuthoritylist();

        protected override returnMessage SaveRow(Authority row)
        {
            if (rows.Any(a => a.RecId != row.RecId && a.FormName == row.FormName && string.Equals((a.Code ?? "").Trim(), (row.Code ?? "").Trim(), System.StringComparison.OrdinalIgnoreCase)))
                return new returnMessage { ErrorType = 3, Message = "Bu kod daha önce kullanılmış" };
            BelteTixMain.rClient.UpdateAuthority(row);
            return new returnMessage();
        }

        protected override returnMessage DeleteRow(Authority row) => BelteTixMain.rClient.DeleteAuthority(row.RecId);
        protected override void Publish(List<Authority> fresh) => BelteTixMain.AuthorityList = fresh;
    }
}
