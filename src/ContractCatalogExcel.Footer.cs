using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using BelteTix.Data;
using Microsoft.Office.Interop.Excel;

namespace BelteTix
{
    public partial class ContractCatalogExcel
    {
        /// <summary>
        /// Footer under a hotel's last block: the promotions of its contracts (the packet
        /// actions fetched for the hotel), one row per packet and action type with its remark,
        /// starting at row x.
        /// </summary>
        private void AltSatirOlustur(Worksheet sayfa, int x, int y, ContractExcelRep rep)
        {
            var actions = (rep.ActionList ?? new List<ContractRepAction>())
                .Where(a => (a.ActionType ?? "") != "")
                .GroupBy(a => new { a.PacketId, a.ActionType })
                .Select(g => g.First())
                .OrderBy(a => a.ActionType)
                .ToList();
            if (actions.Count == 0) return;
            // Formats 1 and 2 end a block with its release (and allotment) rows seven rows under the
            // next block's start, x - 5 here: the footer stays five rows under the block, as in format 0.
            if (comboBoxEdit1.SelectedIndex == 1 || comboBoxEdit1.SelectedIndex == 2) x += 7;

            SetColums("DISCOUNT TYPE", sayfa.Range["A" + x, "A" + x], false, 10, true, Color.LightSkyBlue, "C", "C", Color.Black, 30);
            SetColums("Explains", sayfa.Range["B" + x, "J" + x], true, 10, true, Color.LightSkyBlue, "C", "C", Color.Black, 15);
            foreach (var action in actions)
            {
                x++;
                SetColums(action.ActionType, sayfa.Range["A" + x, "A" + x], false, 10, false, Color.White, "L", "C", Color.Black, 30);
                SetColums(action.PacketRemark ?? "", sayfa.Range["B" + x, "J" + x], true, 10, false, Color.White, "L", "C", Color.Black, 15);
            }
        }
    }
}
