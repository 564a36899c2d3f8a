using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The group cards (Gruplar): named groups of rows under a schema. New, Edit and View open
    /// the group card (GroupCardEdit), which refreshes this list after a save.</summary>
    public class GroupCardList : CodeListForm<GroupCard>
    {
        public GroupCardList() : base("GruoupCardList", "Grup Kartları", "Code",
            new CodeField("Code", "Kod"),
            new CodeField("Remark", "Açıklama"),
            new CodeField("SchemaName", "Şema"))
        {
        }

        protected override void Edit(GroupCard row, islemTipi action) =>
            RecordEditors.Open(this, "GroupCardEdit", null, action, row.RecId, false);

        protected override List<GroupCard> LoadRows() => BelteTixMain.rClient.GetGroupCardlist();
        protected override returnMessage SaveRow(GroupCard row) => BelteTixMain.rClient.UpdateGroupCard(row);
        protected override returnMessage DeleteRow(GroupCard row) => BelteTixMain.rClient.DeleteGroupCard(row.RecId);
        protected override void Publish(List<GroupCard> fresh) => BelteTixMain.groupCardList = fresh;
    }
}
