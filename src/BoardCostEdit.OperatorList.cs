/*
 * Builds a list of operator record ids from the checked rows of four views on this form. Operators
 * are added for each checked market, each directly checked operator and each checked operator
 * group. Then any operator checked in the exclusion view is removed.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BelteTix
{
    public partial class BoardCostEdit : XtraForm
    {
        List<int> ReturnOperatorList()
        {
            List<int> secilenler = new List<int>();
            List<int> operatorListesi = new List<int>();
            List<int> digerListesi = new List<int>();
            List<int> secilenlerGr = new List<int>();

            if (marketView.Any(r => r.Check))
            {
                secilenler.AddRange(marketView
                    .Where(r => r.Check)
                    .Select(r => r.MarketId)
                    .ToList()
                    );
            }

            // Markets map to operators through each operator's MarketId; a null MarketId counts as
            // 0, so it matches only if a market with id 0 is checked.
            List<int> marketOperatorListesi = BelteTixMain.operatorList
                .Where(r => secilenler.Contains(r.MarketId.GetValueOrDefault()))
                .Select(r => r.RecId)
                .ToList();

            operatorListesi.AddRange(marketOperatorListesi);


            if (opView.Any(r => r.Check))
            {
                var dd = opView
                      .Where(r => r.Check)
                      .Select(r => r.RecId)
                      .ToList();

                operatorListesi.AddRange(dd);
            }
            if (operatorGroupView.Any(r => r.Check))
            {
                secilenlerGr.AddRange(operatorGroupView
                    .Where(r => r.Check)
                    .Select(r => r.GroupId)
                    .ToList()
                    );
            }
            List<int> gr = BelteTixMain.operatorList
               .Where(r => secilenlerGr.Contains(r.OperatorGroupId.GetValueOrDefault()))
               .Select(r => r.RecId)
               .ToList();

            operatorListesi.AddRange(gr);

            if (haricView.Any(r => r.Check))
            {
                var opH = haricView
                      .Where(r => r.Check)
                      .Select(r => r.RecId)
                      .ToList();

                for (int i = 0; i < opH.Count; i++)
                {
                    if (operatorListesi.Contains(opH[i]))
                    {
                        int haricId = opH[i];
                        // RemoveAll drops every copy of the excluded id, so [5, 7, 5] with 5
                        // excluded becomes [7].
                        operatorListesi.RemoveAll(id => id == haricId);
                    }
                }
            }

            // An operator reached by more than one route appears more than once, since nothing
            // deduplicates the list.
            return operatorListesi;



        }
    }
}
