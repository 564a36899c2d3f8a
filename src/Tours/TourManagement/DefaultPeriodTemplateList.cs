/*
 * Edits the default period rows in the shared code-list form. The constructor passes the form
 * name, the title, null where the packet list passes "Code", and four columns; the overrides load,
 * save and delete rows through the server client.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.Tours.TourManagement
{
    /// <summary>The default periods of each season (Varsayılan Period) that a new contract's prices start from: season, dates and period type.</summary>
    public class DefaultPeriodTemplateList : CodeListForm<DefaultPeriodDetail>
    {
        public DefaultPeriodTemplateList() : base("DefaultPeriodTemplateList", "Varsayılan Period", null,
            new CodeField("SeasonId", "Sezon", true) { LookupSource = () => BelteTixMain.SeasonList, DisplayMember = "Remark" },
            new CodeField("BeginDate", "Başlangıç", true),
            new CodeField("EndDate", "Bitiş", true),
            new CodeField("PeriodType", "Period Tipi"))
        {
        }

        protected override List<DefaultPeriodDetail> LoadRows() => BelteTixMain.rClient.GetDefaultPeriodDetails();
        protected override returnMessage SaveRow(DefaultPeriodDetail row) => BelteTixMain.rClient.UpdateDefaultPeriodDetail(row);
        /// <summary>
        /// Only RecId is sent for a delete.
        /// </summary>
        protected override returnMessage DeleteRow(DefaultPeriodDetail row) => BelteTixMain.rClient.DeleteDefaultPeriodDetail(row.RecId);
    }
}
