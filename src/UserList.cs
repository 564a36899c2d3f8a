using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The users of the program (Kullanıcılar): code, name, password, group and whether they
    /// take their group's rights; a passive user cannot log in. The user who is logged in cannot be
    /// deleted.</summary>
    public class UserList : CodeListForm<User>
    {
        public UserList() : base("UserList", "Kullanıcılar", "UserCode",
            new CodeField("UserCode", "Kullanıcı Kodu", true),
            new CodeField("UserName", "Adı", true),
            new CodeField("Password", "Şifre", true),
            new CodeField("UserGroupId", "Grubu") { LookupSource = () => BelteTixMain.UserGroupList, DisplayMember = "Name" },
            new CodeField("UseGroupRight", "Grup Yetkilerini Kullanır"),
            new CodeField("GuideId", "Rehber") { LookupSource = () => BelteTixMain.guideList, DisplayMember = "GuideName" },
            new CodeField("Passive", "Pasif"))
        {
        }

        protected override List<User> LoadRows() => BelteTixMain.rClient.GetUserlist();

        protected override returnMessage SaveRow(User row)
        {
            row.UserGroup1 = row.UserGroupId == null ? null : BelteTixMain.rClient.GetUserGroupList().FirstOrDefault(g => g.RecId == row.UserGroupId);
            return BelteTixMain.rClient.UpdateUser(row);
        }

        protected override returnMessage DeleteRow(User row)
        {
            if (BelteTixMain.bizimUser != null && row.RecId == BelteTixMain.bizimUser.RecId)
                return new returnMessage { ErrorType = 3, Message = "Kendi kullanıcınızı silemezsiniz" };
            return BelteTixMain.rClient.DeleteUser(row.RecId);
        }
    }
}
