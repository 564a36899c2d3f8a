using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The operators (Operatör): the tour operators the company sells to. New, Edit and View
    /// open the operator card (OperatorEdit), which refreshes this list after a save.</summary>
    public class OperatorList : CodeListForm<Operator>
    {
        public OperatorList() : base("Operators", "Operatör", "OperatorCode",
            new CodeField("OperatorCode", "Kod"),
            new CodeField("OperatorName", "Adı"),
            new CodeField("MarketId", "Market") { LookupSource = () => BelteTixMain.MarketList, DisplayMember = "Name" },
            new CodeField("CountryId", "Ülke") { LookupSource = () => BelteTixMain.CountryList, DisplayMember = "CountryName" },
            new CodeField("Email", "Email"))
        {
        }

        protected override void Edit(Operator row, islemTipi action) =>
            RecordEditors.Open(this, "OperatorEdit", null, action, row.RecId);

        protected override List<Operator> LoadRows() => BelteTixMain.rClient.GetOperatorlist();
        protected override returnMessage SaveRow(Operator row) => BelteTixMain.rClient.UpdateOperator(row);
        protected override returnMessage DeleteRow(Operator row) => BelteTixMain.rClient.DeleteOperator(row.RecId);
        protected override void Publish(List<Operator> fresh) => BelteTixMain.operatorList = fresh;
    }
}
