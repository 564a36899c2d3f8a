/*
 * Keeps the transfer record's state in step with edits, closes the form on Escape, and turns the
 * checked rows of one of two region lists into region ids. ReturnDepartureList reads the checked
 * items, takes their RecIds, and either returns those ids or swaps them for the ids of the regions
 * listed under them in BelteTixMain.regionList, depending on a radio group.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Framework;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
namespace BelteTix
{
    public partial class TransferPriceEdit : DevExpress.XtraEditors.XtraForm
    {
        private void oTransfer_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The state is set to Update on every property change, even if the value changed back,
            // so any edit marks the record for update.
            oTransfer.State = BelteTix.Data.State.Update;
        }

        private void TransferPriceEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Type 1 reads arrivalTrasnferInfo and radioFrom; type 2 reads departureTrasnferInfo and
        /// radioGroup2. Any other value returns an empty list.
        /// </summary>
        private List<int> ReturnDepartureList(int transferType)
        {
            List<int> secilenler = new List<int>();
            List<int> liste = new List<int>();

            List<TransferRegionInfo> departList =new List<TransferRegionInfo>() ;

            switch (transferType)
            {
                case 1:
                    departList = arrivalTrasnferInfo.Where(r => r.Check == true).ToList();
                    break;
                case 2:
                    departList = departureTrasnferInfo.Where(r => r.Check == true).ToList();
                    break;
                default:
                    break;
            }
            foreach (TransferRegionInfo item in departList)
            {
                // Null rows are skipped, so only real checked items add ids.
                if (item != null)
                {
                    secilenler.Add(item.RecId);
                }
            }

            if (transferType == 1)
            {
                // With index 0, a checked id of 5 and regions 11 and 12 whose SubRegionId is 5
                // give {11, 12}. Region 5 itself is left out, and a checked id with no sub-regions
                // adds nothing.
                if (radioFrom.SelectedIndex == 0)
                {
                    List<int> subRegion = BelteTixMain.regionList.Where(r => secilenler.Contains(r.SubRegionId)).Select(r => r.RecId).ToList();
                    liste.AddRange(subRegion);
                }
                else
                {
                    // Any other index returns the checked ids unchanged, for example {5}.
                    liste.AddRange(secilenler);
                }
            }
            if (transferType == 2)
            {
                if(radioGroup2.SelectedIndex ==0)
                {
                    List<int> subRegion = BelteTixMain.regionList.Where(r => secilenler.Contains(r.SubRegionId)).Select(r => r.RecId).ToList();
                    liste.AddRange(subRegion);
                }
                else
                {
                    liste.AddRange(secilenler);
                }
            }
            
            return liste; 

        }
    }
}
