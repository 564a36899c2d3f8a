/*
 * Four load callbacks store each fetched list in shared BelteTixMain state, narrowing the region
 * and operator lists by the current user's rights. Each one then increments ComplatedEventNumber
 * and calls CreateForm, in that order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors;
using BelteTix.Framework;
using BelteTix.Integrations;
namespace BelteTix
{
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region EventEndPoint
        private void GetBoard(List<Board> r)
        {
            BelteTixMain.BoardList = r;
            ComplatedEventNumber++;
            CreateForm();
        }

        private void GetSeason(List<Season> r)
        {
            BelteTixMain.SeasonList = r;
            ComplatedEventNumber++;
            CreateForm();
        }


        private void GetRegion(List<BelteTix.Data.Region> r)
        {
            BelteTixMain.regionList = r;
            // Both fields now refer to the same List object, so the RemoveAll or Clear below also
            // changes flightRegions.
            BelteTixMain.flightRegions = BelteTixMain.regionList;
            if (BelteTixMain.bizimUser.RegionRight == false)
            {
                // Null region ids become 0; this list only decides whether filtering or clearing
                // happens.
                var regions = BelteTixMain.bizimUser.UserRegionRights.Select(s => s.RegionId ?? 0).ToList();
                if (regions.Any())
                {
                    var subRegionIds =
                    BelteTixMain.bizimUser.UserSubRegionRights.Select(s => s.SubRegionId ?? 0).ToList();
                    // Keeps regions whose SubRegionId is among the user's sub-region rights, e.g.
                    // rights {3,5} keep only regions with SubRegionId 3 or 5.
                    BelteTixMain.regionList.RemoveAll(s => !subRegionIds.Contains(s.SubRegionId));
                }
                else
                    BelteTixMain.regionList.Clear();
            }
            ComplatedEventNumber++;
            CreateForm();
        }

        private void GetOperator(List<Operator> r)
        {
            BelteTixMain.operatorList = r;
            if (BelteTixMain.bizimUser.OperatorRight == false)
            {
                var operators = BelteTixMain.bizimUser.UserOperatorRights.Select(s => s.OperatorId ?? 0).ToList();
                if (operators.Any())
                {
                    // Keeps operators whose RecId appears in the user's operator rights; null ids
                    // count as 0.
                    BelteTixMain.operatorList.RemoveAll(s => !operators.Contains(s.RecId));
                }
                else
                    BelteTixMain.operatorList.Clear();
            }
            ComplatedEventNumber++;
            CreateForm();
        }
        #endregion

    }
}
