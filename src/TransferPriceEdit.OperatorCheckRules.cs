/*
 * Event handlers for a transfer price form. Check boxes in the operator, market and group grids
 * validate a new tick against the ticked rows of oView, marketView and operatorGroupView. When a
 * tick conflicts, the handler shows a warning and unticks the box. Two radio groups fill the
 * arrival and departure code lists from the shared subregion, region or hotel lists in
 * BelteTixMain. Two popup container edits sync those lists with a comma-separated code string:
 * QueryPopUp turns the string into Check flags, and QueryResultValue joins the flags back into a
 * string. Closing the form detaches its PropertyChanged handler from oTransfer.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class TransferPriceEdit : DevExpress.XtraEditors.XtraForm
    {
        private void TransferPriceEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaches the handler so later changes to oTransfer no longer call into this form
            // after it closes.
            oTransfer.PropertyChanged -= oTransfer_PropertyChanged;
        }
        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        private void xtraTabControl1_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {

        }

        private void xtraTabControl3_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            // The page is found by its designer Name string, so renaming the page stops the
            // refresh without any error. The changing event fires before the switch, so the list
            // is reloaded before the page is shown.
            if (e.Page.Name == "xtraTabPage10")
            {
                RefreshOperatorList();
            }
        }

        private void repositoryItemCheckEdit18_CheckedChanged(object sender, EventArgs e)
        {
            var control = sender as DevExpress.XtraEditors.CheckEdit;
            // Only a new tick runs the rules. Unticking passes straight through, which is also why
            // setting Checked back to false below does not run the checks again.
            if (control.Checked)
            {
                OperatorView oDogu = gridView9.GetFocusedRow() as OperatorView;

                if (oDogu != null)
                {

                    bool oOperator = false;
                    bool oGroup = false;
                    // Collects the operatorList entries that belong to the focused market row. For
                    // example, a row with RecId 5 yields every entry whose MarketId is 5.
                    var conMarketList = BelteTixMain.operatorList.Where(r => r.MarketId == oDogu.RecId).ToList();
                    foreach (var conMar in conMarketList)
                    {
                        // The flags are only raised inside the loop and never reset, so one
                        // conflicting entry is enough, and each message appears at most once
                        // however many entries match.
                        bool isExists = oView.Any(r => r.MarketId == conMar.MarketId && r.Check);

                        if (isExists)
                            oOperator = true;

                        // An entry without a group compares as 0, so it only counts against a
                        // ticked group row whose GroupId is 0.
                        isExists = operatorGroupView.Any(r => r.GroupId == conMar.OperatorGroupId.GetValueOrDefault() && r.Check);

                        if (isExists)
                            oGroup = true;

                    }

                    // Both checks are independent. When both flags are set, the user sees two
                    // messages in a row, and the box ends up unticked either way.
                    if (oOperator)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Market grubuna dahil operator secilmiş"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        control.Checked = false;

                    }
                    if (oGroup)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operator grubuna dahil operator secilmiş"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        control.Checked = false;

                    }

                }
            }
        }

        private void repositoryItemCheckEdit18_CheckStateChanged(object sender, EventArgs e)
        {
            // Closing the editor posts the tick to the row object right away, so the Check values
            // read by the Any queries in the other handlers are current.
            gridView9.CloseEditor();
        }

        private void repositoryItemCheckEdit19_CheckedChanged(object sender, EventArgs e)
        {
            var control = sender as DevExpress.XtraEditors.CheckEdit;
            if (control.Checked)
            {
                OperatorView oDogu = gridView27.GetFocusedRow() as OperatorView;

                if (oDogu != null)
                {

                    bool oOperator = false;
                    bool oGroup = false;
                    // Mirror of the market rule for the group grid. It takes the operatorList
                    // entries whose OperatorGroupId equals the focused group row's RecId.
                    var conMarketList = BelteTixMain.operatorList.Where(r => r.OperatorGroupId == oDogu.RecId).ToList();
                    foreach (var conMar in conMarketList)
                    {
                        bool isExists = oView.Any(r => r.GroupId == conMar.OperatorGroupId && r.Check);

                        if (isExists)
                            oOperator = true;

                        // An entry with no MarketId compares as 0 here. The second message reports
                        // a clash between the group and a ticked market.
                        isExists = marketView.Any(r => r.MarketId == conMar.MarketId.GetValueOrDefault() && r.Check);

                        if (isExists)
                            oGroup = true;

                    }

                    if (oOperator)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operator grubuna dahil operator secilmiş"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        control.Checked = false;

                    }
                    if (oGroup)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operator grubu ile  Seçili marketler çakışıyor"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        control.Checked = false;

                    }

                }
            }
        }

        private void repositoryItemCheckEdit19_CheckStateChanged(object sender, EventArgs e)
        {
            gridView27.CloseEditor();
        }

        private void repositoryItemCheckEdit7_CheckedChanged(object sender, EventArgs e)
        {
            var control = sender as DevExpress.XtraEditors.CheckEdit;
            if (control.Checked)
            {
                OperatorView oDogu = gridView19.GetFocusedRow() as OperatorView;

                if (oDogu != null)
                {
                    bool oOperator = false;
                    bool oGroup = false;
                    // The focused operator row is checked directly by its own MarketId and
                    // GroupId. For example, an operator with MarketId 3 is refused while market
                    // row 3 is ticked.
                    bool isExists = marketView.Any(r => r.MarketId == oDogu.MarketId && r.Check);
                    if (isExists)
                    {
                        oOperator = true;
                    }
                    isExists = operatorGroupView.Any(r => r.GroupId == oDogu.GroupId && r.Check);
                    if (isExists)
                    {
                        oGroup = true;
                    }
                    if (oOperator)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Market grubuna dahil operator secilmiş"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        control.Checked = false;
                    }
                    if (oGroup)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operator grubuna dahil operator secilmiş"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        control.Checked = false;
                    }

                }
            }
        }

        private void repositoryItemCheckEdit7_CheckStateChanged(object sender, EventArgs e)
        {
            gridView19.CloseEditor();
        }

        private void repositoryItemCheckEdit8_CheckedChanged(object sender, EventArgs e)
        {
            var control = sender as DevExpress.XtraEditors.CheckEdit;
            if (control.Checked)
            {
                OperatorView oDogu = gridView20.GetFocusedRow() as OperatorView;

                if (oDogu != null)
                {
                    bool oOperator = false;
                    bool oGroup = false;
                    bool isExists = marketView.Any(r => r.MarketId == oDogu.MarketId && r.Check);
                    // This rule is the reverse of the one above: a tick is allowed only when the
                    // row's market or group is already ticked. With market 3 ticked and its group
                    // not, oOperator stays false and the tick is kept.
                    if (!isExists)
                    {
                        oOperator = true;
                    }
                    isExists = operatorGroupView.Any(r => r.GroupId == oDogu.GroupId && r.Check);
                    if (!isExists)
                    {
                        oGroup = true;
                    }

                    // The tick is refused only when neither the market nor the group is ticked.
                    if (oOperator && oGroup)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operator veya market Grubu seçilmemiş"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        control.Checked = false;
                    }
                }
            }
        }

        private void repositoryItemCheckEdit8_CheckStateChanged(object sender, EventArgs e)
        {
            gridView20.CloseEditor();
        }

        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 shows groupControl1. Every other index shows grpArac instead.
            if (radioGroup1.SelectedIndex == 0)
            {
                groupControl1.Visible = true;
                grpArac.Visible = false;
            }
            else
            {
                groupControl1.Visible = false;
                grpArac.Visible = true;
                // Moves grpArac onto groupControl1's position, so the two panels take turns in the
                // same spot.
                grpArac.Top = groupControl1.Top;
                grpArac.Left = groupControl1.Left;
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (gridView5.RowCount > 0)
            {
                // Negative handles are not data rows, so the delete runs only when a real row has
                // focus.
                if (gridView5.FocusedRowHandle >= 0)
                {
                    gridView5.DeleteRow(gridView5.FocusedRowHandle);
                }
            }
        }

        private void radioFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each branch rebuilds arrivalTrasnferInfo from one source as code, name and RecId.
            // Clearing drops every previous Check flag, and an index outside 0 to 2 leaves the
            // list as it was.
            if (radioFrom.SelectedIndex == 0)
            {
                arrivalTrasnferInfo.Clear();
                BelteTixMain.SubregionList.ForEach(r => arrivalTrasnferInfo.Add(new TransferRegionInfo { Code = r.Code, Name = r.Remark, RecId = r.RecId }));
                // Adding to the list does not notify the grid, so the data source must be
                // refreshed by hand.
                gridControl3.RefreshDataSource();
            }
            if (radioFrom.SelectedIndex == 1)
            {
                arrivalTrasnferInfo.Clear();
                BelteTixMain.regionList.ForEach(r => arrivalTrasnferInfo.Add(new TransferRegionInfo { Code = r.RegionCode, Name = r.RegionName, RecId = r.RecId }));
                gridControl3.RefreshDataSource();
            }
            if (radioFrom.SelectedIndex == 2)
            {
                arrivalTrasnferInfo.Clear();
                BelteTixMain.hotelList.ForEach(r => arrivalTrasnferInfo.Add(new TransferRegionInfo { Code = r.HotelCode, Name = r.HotelName, RecId = r.RecId }));
                gridControl3.RefreshDataSource();
            }
        }

        private void popupContainerEdit1_QueryPopUp(object sender, CancelEventArgs e)
        {
            if ((sender as DevExpress.XtraEditors.PopupContainerEdit).EditValue != null)
            {
                // Commits any pending tick in the popup grid before the flags are rewritten.
                gridView1.CloseEditor();
                // Split always returns at least one element, so the test below always passes and
                // every flag is cleared first.
                string[] sources = (sender as DevExpress.XtraEditors.PopupContainerEdit).EditValue.ToString().Split(',');
                if (sources.Length > 0)
                {
                    arrivalTrasnferInfo.ForEach(r => r.Check = false);
                }
                gridControl3.RefreshDataSource();
                foreach (var conMar in sources)
                {
                    // Codes are matched exactly, so " H12" with a leading space does not match
                    // "H12". Codes missing from the current source are ignored. For example,
                    // "A01,H12" ticks only the rows with those two codes.
                    var ctr = arrivalTrasnferInfo.FindIndex(r => r.Code == conMar);
                    if (ctr > -1)
                    {
                        arrivalTrasnferInfo[ctr].Check = true;
                    }
                }
            }
            else
            {
                // An empty edit value clears every tick.
                arrivalTrasnferInfo.ForEach(r => r.Check = false);
                gridControl3.RefreshDataSource();
            }
        }

        private void popupContainerEdit1_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            // Codes come out in list order, not in the order they were ticked.
            List<string> glb = arrivalTrasnferInfo.Where(r => r.Check).Select(r => r.Code).ToList();
            StringBuilder txt = new StringBuilder();
            foreach (var conMar in glb)
            {
                txt.Append(conMar);
                txt.Append(",");
            }
            // Ticked codes A01 and H12 give "A01,H12", the same format QueryPopUp splits. With
            // nothing ticked the value is an empty string, not null.
            e.Value = txt.ToString().TrimEnd(',');
        }

        private void simpleButton18_Click(object sender, EventArgs e)
        {
            // Closing the popup this way accepts it, which raises QueryResultValue and writes the
            // ticked codes to the edit.
            popupContainerEdit1.ClosePopup();
        }

        private void popupContainerEdit2_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            // Departure counterpart of the arrival result: it joins the ticked codes with commas
            // and trims the trailing comma.
            List<string> glb = departureTrasnferInfo.Where(r => r.Check).Select(r => r.Code).ToList();
            StringBuilder txt = new StringBuilder();
            foreach (var conMar in glb)
            {
                txt.Append(conMar);
                txt.Append(",");
            }
            e.Value = txt.ToString().TrimEnd(',');
        }

        private void popupContainerEdit2_QueryPopUp(object sender, CancelEventArgs e)
        {
            // Departure counterpart of the arrival popup: it resets the flags, then ticks each
            // listed code found in departureTrasnferInfo.
            if ((sender as DevExpress.XtraEditors.PopupContainerEdit).EditValue != null)
            {
                gridView2.CloseEditor();
                string[] sources = (sender as DevExpress.XtraEditors.PopupContainerEdit).EditValue.ToString().Split(',');
                if (sources.Length > 0)
                {
                    departureTrasnferInfo.ForEach(r => r.Check = false);
                }
                gridControl1.RefreshDataSource();
                foreach (var conMar in sources)
                {
                    var ctr = departureTrasnferInfo.FindIndex(r => r.Code == conMar);
                    if (ctr > -1)
                    {
                        departureTrasnferInfo[ctr].Check = true;
                    }
                }
            }
            else
            {
                departureTrasnferInfo.ForEach(r => r.Check = false);
                gridControl1.RefreshDataSource();
            }
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            popupContainerEdit2.ClosePopup();
        }

        private void repositoryItemCheckEdit1_CheckStateChanged(object sender, EventArgs e)
        {
            // Posts the tick at once so the Check flags are up to date when the popup closes and
            // QueryResultValue reads them.
            gridView1.CloseEditor();
        }

        private void repositoryItemCheckEdit2_CheckStateChanged(object sender, EventArgs e)
        {
            gridView2.CloseEditor();
        }

        private void radioGroup2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the departure list the same way as the arrival list, against gridControl1.
            if (radioGroup2.SelectedIndex == 0)
            {
                departureTrasnferInfo.Clear();
                BelteTixMain.SubregionList.ForEach(r => departureTrasnferInfo.Add(new TransferRegionInfo { Code = r.Code, Name = r.Remark, RecId = r.RecId }));
                gridControl1.RefreshDataSource();
            }
            if (radioGroup2.SelectedIndex == 1)
            {
                departureTrasnferInfo.Clear();
                BelteTixMain.regionList.ForEach(r => departureTrasnferInfo.Add(new TransferRegionInfo { Code = r.RegionCode, Name = r.RegionName, RecId = r.RecId }));
                gridControl1.RefreshDataSource();
            }
            if (radioGroup2.SelectedIndex == 2)
            {
                departureTrasnferInfo.Clear();
                BelteTixMain.hotelList.ForEach(r => departureTrasnferInfo.Add(new TransferRegionInfo { Code = r.HotelCode, Name = r.HotelName, RecId = r.RecId }));
                gridControl1.RefreshDataSource();
            }
        }

        private void TransferPriceEdit_Load(object sender, EventArgs e)
        {
            // Passes the form Name, the same key that kelimeKontrol receives for the warning texts
            // in this form.
            this.localize(false, Name);
        }

        private void lookUpEdit2_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the Delete button clears the lookup, and it sets it to null rather than to an
            // empty value.
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                lookUpEdit2.EditValue = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Standard disposal of the designer components container before the base form is
            // disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
