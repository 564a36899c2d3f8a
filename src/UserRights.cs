using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The rights of a user (Kullanıcı Yetkileri): the screens the user may open, and for each
    /// authority of a coded screen the actions the user may do on its records (Yeni also makes the
    /// authority one the user may choose on new records). Opened by the main window as its Owner.</summary>
    public class UserRights : RightsForm
    {
        public UserRights() : base("Kullanıcı")
        {
            Name = "UserRights";
            Text = "Kullanıcı Yetkileri";
            subjectLookUpEdit.Properties.ValueMember = "RecId";
            subjectLookUpEdit.Properties.DisplayMember = "UserName";
        }

        protected override Form MainWindow => Owner;

        protected override object Subjects() => BelteTixMain.rClient.GetUserlist();

        /// <summary>Every action of every coded screen, for each authority of that screen.</summary>
        protected override List<RightRow> ActionRows()
        {
            var authorities = BelteTixMain.rClient.GetAuthoritylist();
            return (from f in BelteTixMain.kodluFormList
                    where f.Kodlumu
                    from a in authorities.Where(a => a.FormName == f.FormAdi)
                    from action in new[] { islemTipi.Yeni }.Concat(f.Islemler).Distinct()
                    select new RightRow { FormName = f.FormAdi, Caption = f.Languaged, AuthorityId = a.RecId, Authority = a.Code, ActionId = (int)action, Action = ActionCaption((int)action) }).ToList();
        }

        protected override void Tick(int userId)
        {
            var user = BelteTixMain.rClient.GetUser(userId);
            foreach (var row in formRights)
                row.Allowed = user.UserFormRights.Any(r => r.FormName == row.FormName && r.Allowed == 1);
            foreach (var row in actionRights)
                row.Allowed = user.UserRights.Any(r => r.AuthorityId == row.AuthorityId && r.ActionId == row.ActionId && r.Authorized == 1);
        }

        protected override returnMessage Store(int userId)
        {
            var user = BelteTixMain.rClient.GetUser(userId);
            var authorities = BelteTixMain.rClient.GetAuthoritylist();
            user.UserFormRights = formRights.Where(r => r.Allowed).Select(r => new UserFormRight { UserId = userId, FormName = r.FormName, Allowed = 1 }).ToList();
            user.UserRights = actionRights.Where(r => r.Allowed).Select(r => new UserRight
            {
                UserId = userId, AuthorityId = r.AuthorityId, Authority1 = authorities.FirstOrDefault(a => a.RecId == r.AuthorityId),
                ActionId = r.ActionId, Authorized = 1, FormName = r.FormName
            }).ToList();
            var answer = BelteTixMain.rClient.UpdateUserRights(user);
            if (answer.ErrorType == 0 && BelteTixMain.bizimUser != null && BelteTixMain.bizimUser.RecId == userId)
                BelteTixMain.bizimUser = BelteTixMain.rClient.GetUser(userId);
            return answer;
        }
    }
}
