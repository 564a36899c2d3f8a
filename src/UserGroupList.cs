/*
 * Lists user groups under a single Name column, loading, saving and deleting each group through
 * rClient. Publish hands the fresh list to BelteTixMain.UserGroupList, which is the list the user
 * screen's group lookup reads.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The user groups (Kullanıcı Grupları) whose rights a user may take.</summary>
    public class UserGroupList : CodeListForm<UserGroup>
    {
        public UserGroupList() : base("UserGroupList", "Kullanıcı Grupları", "Name",
            new CodeField("Name", "Adı", true))
        {
        }

        protected override List<UserGroup> LoadRows() => BelteTixMain.rClient.GetUserGroupList();
        protected override returnMessage SaveRow(UserGroup row) => BelteTixMain.rClient.UpdateUserGroup(row);
        protected override returnMessage DeleteRow(UserGroup row) => BelteTixMain.rClient.DeleteUserGroup(row.RecId);
        protected override void Publish(List<UserGroup> fresh) => BelteTixMain.UserGroupList = fresh;
    }
}
