/*
 * Lists commission records through CodeListForm: the constructor hands it the column definitions,
 * and the overrides load, save and delete rows through BelteTixMain.rClient, open the separate
 * commission editor for a row, and store each loaded list in a shared static field.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The guides' commission cards (Komisyonlar): rate or prices per person, net or gross,
    /// and the ticket dates they hold for.</summary>
    public class CommissionList : CodeListForm<Commission>
    {
        /// <summary>
        /// The commission-type column gets its choices from a lambda, so BelteTixMain.CommTypeList
        /// is read whenever the lookup invokes it, not once here; items are stored by Value and
        /// shown by Name.
        /// </summary>
        public CommissionList() : base("Commissions", "Komisyonlar", null,
            new CodeField("Code", "Kod", true),
            new CodeField("Name", "Adı", true),
            new CodeField("CommissionType", "Komisyon Tipi") { LookupSource = () => BelteTixMain.CommTypeList, ValueMember = "Value", DisplayMember = "Name" },
            new CodeField("AdultRate", "Yetişkin Oran"),
            new CodeField("AdultPrice", "Yetişkin Fiyat"),
            new CodeField("ChildPrice", "Çocuk Fiyat"),
            new CodeField("BabyPrice", "Bebek Fiyat"),
            new CodeField("FixedPrice", "Sabit Fiyat"),
            new CodeField("NetGross", "Net/Brüt"),
            new CodeField("TicketBeginDate", "Bilet Başlangıç", true),
            new CodeField("TicketEndDate", "Bilet Bitiş", true))
        {
        }

        /// <summary>
        /// Hands the editor the row's RecId rather than the row object, together with the requested
        /// action.
        /// </summary>
        protected override void Edit(Commission row, islemTipi action) =>
            RecordEditors.Open(this, "CommissionEdit", null, action, row.RecId);

        /// <summary>Reads the cards again; the commission editor calls it after a save.</summary>
        public void datayenile() => RefreshRows();

        protected override List<Commission> LoadRows() => BelteTixMain.rClient.GetCommissionlist();
        protected override returnMessage SaveRow(Commission row) => BelteTixMain.rClient.UpdateCommission(row);
        protected override returnMessage DeleteRow(Commission row) => BelteTixMain.rClient.DeleteCommission(row.RecId);
        /// <summary>
        /// Assigns the new list to the shared field instead of filling the old one, so references
        /// to the previous list keep the old rows.
        /// </summary>
        protected override void Publish(List<Commission> fresh) => BelteTixMain.commissionList = fresh;
    }
}
