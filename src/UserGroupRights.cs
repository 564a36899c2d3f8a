using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The rights of a user group (Grup Yetkileri), that users who use their group's rights
    /// (UseGroupRight) hold: the screens the group may open and the actions it may do on each coded
    /// screen's records. The main window hands itself in as frm.</summary>
    public class UserGroupRights : RightsForm
    {
        /// <summary>The main window, whose menu items name the screens.</summary>
        public Form frm { get; set; }

        public UserGroupRights() : base("Kullanıcı Grubu")
        {
            Name = "UserGroupRights";
            Text = "Grup Yetkileri";
            subjectLookUpEdit.Properties.ValueMember = "RecId";
            subjectLookUpEdit.Properties.DisplayMember = "Name";
        }

        protected override Form MainWindow => frm;

        protected override object Subjects() => BelteTixMain.rClient.GetUserGroupList();

        /// <summary>Every action of every screen that lists actions.</summary>
        protected override List<RightRow> ActionRows() =>
            (from f in BelteTixMain.kodluFormList
             from action in f.Islemler.Distinct()
             select new RightRow { FormName = f.FormAdi, Caption = f.Languaged, ActionId = (int)action, Action = ActionCaption((int)action) }).ToList();

        UserGroup Group(int groupId) => BelteTixMain.rClient.GetUserGroupList().FirstOrDefault(g => g.RecId == groupId);

        protected override void Tick(int groupId)
        {
            var group = Group(groupId);
            if (group == null) return;
            foreach (var row in formRights)
                row.Allowed = group.UserGroupFormRights.Any(r => r.FormName == row.FormName && r.Allowed == 1);
            foreach (var row in actionRights)
                row.Allowed = group.UserGroupRights.Any(r => r.FormName == row.FormName && r.ActionId == row.ActionId && r.Authorized == 1);
        }

        protected override returnMessage Store(int groupId)
        {
            var group = Group(groupId);
            group.UserGroupFormRights = formRights.Where(r => r.Allowed).Select(r => new UserFormRight { FormName = r.FormName, Allowed = 1 }).ToList();
            group.UserGroupRights = actionRights.Where(r => r.Allowed).Select(r => new UserGroupRight { FormName = r.FormName, ActionId = r.ActionId, Authorized = 1 }).ToList();
            var answer = BelteTixMain.rClient.UpdateUserGroup(group);
            if (answer.ErrorType == 0)
                BelteTixMain.UserGroupList = BelteTixMain.rClient.GetUserGroupList();
            return answer;
        }
    }
}
