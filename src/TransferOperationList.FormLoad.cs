/*
 * Handles the transfer operation list form's buttons, keyboard shortcuts, load and close steps,
 * and permission-based locking of menu items. Load localizes the radio groups and combo boxes,
 * restores three grid layouts and then overrides parts of them, and reads the FlightTimeDisabled
 * registry value into barEditItem8. FormClosing saves the same three layouts and writes that value
 * back, so the two handlers work as a pair. Shown runs after Load and picks the default service
 * filter from the items Load just built. Other handlers act on the focused rows of gridView2
 * (TransferInfo) and gridView3 (TransferCustomers), either opening a LogList dialog or asking
 * BelteTixMain.rClient to recalculate operations.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using RestSharp;
using Newtonsoft.Json.Linq;
using System.Diagnostics.PerformanceData;
using System.Xml.Serialization;
using DevExpress.XtraGrid.Views.Layout;
using Color = System.Drawing.Color;

namespace BelteTix
{
    public partial class TransferOperationList : XtraForm
    {
        /// <summary>
        /// Closes the customer popup the same way as simpleButton6_Click and the Escape key: hide
        /// it, call readonlyyap(true), then clear the musteri flag.
        /// </summary>
        void simpleButton2_Click(object sender, EventArgs e)
        {
            MusteripopupContainerControl1.Hide();
            readonlyyap(true);
            musteri = false;



        }

        private void simpleButton4_Click(object sender, EventArgs e)
        {
            // The layout key is the selected index as text, so the ten entries Load adds map to
            // keys "0" to "9" (choosing the third entry saves under "2"). With nothing selected,
            // SelectedIndex is -1 and the key becomes "-1".
            BelteTixMain.saveGrid((comboBoxEdit1.SelectedIndex).ToString(), gridControlVoucher1);

        }

        private void simpleButton5_Click(object sender, EventArgs e)
        {
            // Picks the editor pair by exact, case-sensitive tooltip text. A tooltip that matches
            // none of the five strings does nothing. Only the Operatör, Bölge and Transfer Bölge
            // branches move focus to the second editor afterwards.
            SimpleButton button2 = sender as SimpleButton;
            if (button2.ToolTip == "Otel")
            {
                GetGroup(button2.ToolTip, OtelsearchLookUpEdit1, lookUpEdit1);

            }
            if (button2.ToolTip == "Rehber")
            {
                GetGroup(button2.ToolTip, searchLookUpEdit1, lookUpEdit2);

            }
            if (button2.ToolTip == "Operatör")
            {
                GetGroup(button2.ToolTip, OperatorsearchLookUpEdit2, OperatorLookup);
                OperatorLookup.Focus();
            }
            if (button2.ToolTip == "Bölge")
            {
                GetGroup(button2.ToolTip, BolgelookUpEdit1, BolgeGrouplookUpEdit);
                BolgeGrouplookUpEdit.Focus();
            }
            if (button2.ToolTip == "Transfer Bölge")
            {
                GetGroup(button2.ToolTip, TrBolgelookUpEdit1, trGroupBolgeLookUpEdit1);
                trGroupBolgeLookUpEdit1.Focus();
            }

            
        }

        private void simpleButton5_Click_1(object sender, EventArgs e)
        {
            // Removes any column sorting on gridView2.
            gridView2.ClearSorting();
        }

        private void simpleButton6_Click(object sender, EventArgs e)
        {
            MusteripopupContainerControl1.Hide();
            readonlyyap(true);
            musteri = false;
        }

        private void simpleButton7_Click_1(object sender, EventArgs e)
        {
            // GetFocusedRow returns the focused row object, which is cast to the row types each
            // view is bound to. Nothing opens unless both a transfer row and a customer row are
            // focused.
            TransferCustomers item = (TransferCustomers)gridView3.GetFocusedRow();
            TransferInfo transfer = (TransferInfo)gridView2.GetFocusedRow();
            if (transfer != null)
            {
                // GetValueOrDefault turns a null OnlyTansfer into 0, so a null flag opens the
                // "Reservation" log. Any non-zero value opens "OnlyTransfer". Both branches pass
                // ReservationId as the record id.
                if (transfer.OnlyTansfer.GetValueOrDefault() == 0)
                {
                    if (item!=null)
                    {
                        LogList f1 = new LogList();
                        f1.TableName = "Reservation";
                        f1.RecId = item.ReservationId;
                        f1.ShowDialog();
                    }

                }
                else
                {
                    if (item != null)
                    {
                        LogList f1 = new LogList();
                        f1.TableName = "OnlyTransfer";
                        f1.RecId = item.ReservationId;
                        f1.ShowDialog();
                    }

                }

            }

        }

        private void simpleButton7_Click_2(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // ToList snapshots the transfers that have a vehicle before the loop starts. A null
            // TourVehicleId fails the lifted "> 0" comparison, so those rows are skipped and the
            // later .Value call is safe.
            foreach (var item in TransferInfoList.Where(p => p.TourVehicleId > 0).ToList())
            {

                // The position in TransferInfoList is used directly as a grid row handle. The
                // highlighted row therefore matches the item being processed only when gridView2
                // shows the list in its own order.
                int rowindex = TransferInfoList.FindIndex(p => p.RecId == item.RecId);
                this.gridView2.FocusedRowHandle = rowindex;
                this.gridView2.SelectRow(rowindex);


                // The second argument is always 0 here. A failed result only shows a message box
                // and the loop moves on to the next vehicle, so several failures produce several
                // boxes that each wait for the user.
                returnMessage rm = BelteTixMain.rClient.CalcOperation(item.TourVehicleId.Value, 0);
                if (rm.ErrorType != ErrorTypes.TransactionOk)
                {
                    MessageBox.Show(rm.Message);
                }
                this.gridView2.FocusedRowHandle = rowindex;
                this.gridView2.UnselectRow(rowindex);


            }

            Cursor = Cursors.Default;
            // The completion text goes through kelimeKontrol with the form name, like the other
            // user-facing captions.
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İşlem Tamamlandı" , false));

        }

        private void simpleButton8_Click(object sender, EventArgs e)
        {


            TransferCustomers item = (TransferCustomers)gridView3.GetFocusedRow();
            TransferInfo transfer = (TransferInfo)gridView2.GetFocusedRow();
            if (transfer != null)
            {

                // This works like simpleButton7_Click_1, except that reservation rows open the
                // "ReservationDetail" log keyed by ReservationDetailId. Calling .Value requires
                // that id to be non-null, because .Value on an empty nullable throws
                // InvalidOperationException.
                if (transfer.OnlyTansfer.GetValueOrDefault() == 0)
                {

                    if (item != null)
                    {
                        LogList f1 = new LogList();
                        f1.TableName = "ReservationDetail";
                        f1.RecId = item.ReservationDetailId.Value;
                        f1.ShowDialog();
                    }

                }
                else
                {
                    if (item != null)
                    {

                        LogList f1 = new LogList();
                        f1.TableName = "OnlyTransfer";
                        f1.RecId = item.ReservationId;
                        f1.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Builds an income and expense report for a date range and an operator set, appends a
        /// grand-total row, binds the result to gridControl1 with renamed columns, and exports it
        /// as an xls document.
        /// </summary>
        void TransferIncExpExcel()
        {
            gridView7.Columns.Clear();


            DateTime tarih1 = Convert.ToDateTime(dtTransferBegin.EditValue);
            DateTime tarih2 = Convert.ToDateTime(dtTransferEnd.EditValue);
            // An empty date editor converts to 0001-01-01. A real end date is pushed to 23:59:59
            // so that the whole last day is included. This runs before the defaults below, so the
            // substituted 2099-12-31 is not extended.
            if (tarih2 != new DateTime(1, 1, 1))
            {
                tarih2 = new DateTime(tarih2.Year, tarih2.Month, tarih2.Day, 23, 59, 59);
            }


            // Unset bounds are widened to 1900-01-01 and 2099-12-31, which effectively removes the
            // date limit on that side.
            if (tarih1 == new DateTime(1, 1, 1)) tarih1 = new DateTime(1900, 1, 1);
            if (tarih2 == new DateTime(1, 1, 1)) tarih2 = new DateTime(2099, 12, 31);



            // A null EditValue converts to 0, so with no operator selected OperatorId is 0.
            // OperatorLookup holds the operator group, the same editor that simpleButton5_Click
            // pairs with OperatorsearchLookUpEdit2.
            int OperatorId = Convert.ToInt32(OperatorsearchLookUpEdit2.EditValue);

            int GroupId = Convert.ToInt32(OperatorLookup.EditValue);

            int MarketId = Convert.ToInt32(MarketsearchLookUpEdit3.EditValue);

            string operatorlist = "";

            // Builds a comma-separated id list. For example, OperatorId 5 and a group with FormIds
            // 7 and 9 give "5,", then "5,7,9,", and TrimEnd leaves "5,7,9". With no operator
            // selected, the list starts with "0".
            operatorlist = OperatorId.ToString();
            if (GroupId > 0)
            {
            
                FormGroup group = BelteTixMain.rClient.GetFormGroupId(GroupId);
                operatorlist = operatorlist + ",";
                foreach (FormGroupDetail row in group.FormGroupDetails)
                {
                    operatorlist = operatorlist + row.FormId.ToString() + ",";

                }
                operatorlist = operatorlist.TrimEnd(',');
            }

            Cursor = Cursors.WaitCursor;


            var crpgiriscikis = BelteTixMain.rClient.GetTransferIncExpList(operatorlist, tarih1, tarih2,"");
           

            TransferIncExpReport total = new TransferIncExpReport();

            foreach (var row in crpgiriscikis)
            {
                // Works out each row's figures from the server values. For example, Transfer 1000,
                // Cost 600 and TotPax 8 give NetAmount 400 and Profit 50. The division is done in
                // double, so a TotPax of 0 yields Infinity or NaN instead of an exception.
                row.NetAmount = Math.Round(Convert.ToDouble(row.Transfer - row.Cost), 4);//yuvarlanacak
                row.Profit = Math.Round(Convert.ToDouble(row.NetAmount) / Convert.ToDouble(row.TotPax), 4);
            }

            // The totals are summed before the total row is added, so that row is never counted in
            // its own sums.
            total.Transfer = crpgiriscikis.Sum(p => Convert.ToDouble(p.Transfer));
            total.NetAmount = crpgiriscikis.Sum(p => Convert.ToDouble(p.NetAmount));
            total.ArrPax = crpgiriscikis.Sum(p => p.ArrPax);
            total.DeppPax = crpgiriscikis.Sum(p => p.DeppPax);
            total.Cost = crpgiriscikis.Sum(p => p.Cost);           
            total.TotPax = crpgiriscikis.Sum(p => p.TotPax);
            total.OperatorCode = "GENEL TOPLAM";
            // The grand-total Profit divides by ArrPax, not TotPax. For example, a total NetAmount
            // of 400 over ArrPax 4 gives 100.
            total.Profit = Math.Round(Convert.ToDouble(total.NetAmount) / Convert.ToDouble(total.ArrPax), 4);
            // The total row goes last, marked by the "GENEL TOPLAM" OperatorCode.
            crpgiriscikis.Add(total);

            this.gridControl1.DataSource = crpgiriscikis;
            // Columns are addressed by position 0 to 8, so the view must hold at least nine
            // columns after binding. Each position is given its field and caption.
            gridView7.Columns[0].FieldName = "OperatorCode";
            gridView7.Columns[0].Caption = "T.O";
            gridView7.Columns[1].FieldName = "ArrPax";
            gridView7.Columns[1].Caption = "Arr. Pax";
            gridView7.Columns[2].FieldName = "DeppPax";
            gridView7.Columns[2].Caption = "Depp. Pax";
            gridView7.Columns[3].FieldName = "TotPax";
            gridView7.Columns[3].Caption = "Total Pax";
            gridView7.Columns[4].FieldName = "Cost";
            gridView7.Columns[4].Caption = "Cost";
            gridView7.Columns[5].FieldName = "Transfer";
            gridView7.Columns[5].FieldName = "Transfer";
            gridView7.Columns[6].FieldName = "NetAmount";
            gridView7.Columns[6].Caption = "KALAN NET";
            gridView7.Columns[7].FieldName = "Profit";
            gridView7.Columns[7].Caption = "Çift Yön";
            gridView7.Columns[8].FieldName = "TransferCurr";
            gridView7.Columns[8].Caption = "Döviz";


            Cursor = Cursors.Default;

          
            this.Export2AnyDocument("xls", gridControl1);
        }

        private void TransferOperationList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // These are the same three grids, saved under the form name, that Load restores with
            // loadGrid.
            BelteTixMain.saveGrid(this.Name, gridControlMusteri9);
            BelteTixMain.saveGrid(this.Name, gridControlVoucher1);
            BelteTixMain.saveGrid(this.Name, gridControl2);

            // The Software\BelteTix key must already exist under HKCU, because OpenSubKey
            // returns null for a missing key.
            string[] valuesArray; using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix")) valuesArray = key.GetValueNames();
            // Load already creates FlightTimeDisabled when it is missing, so on a normal close the
            // else branch runs and the barEditItem8 check state is stored as "1" or "0". If the
            // value is missing here, "0" is written whatever the check box shows.
            if (!valuesArray.Contains("FlightTimeDisabled"))
            {
                using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true)) key.SetValue("FlightTimeDisabled", "0");
            }
            else
            {
                if (Convert.ToBoolean(barEditItem8.EditValue))
                {
                    using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true)) key.SetValue("FlightTimeDisabled", "1");
                }
                else
                {
                    using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true)) key.SetValue("FlightTimeDisabled", "0");
                }
            }
        }

        private void TransferOperationList_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 reruns the list through simpleButton1 and then returns focus to the main grid.
            if (e.KeyCode == Keys.F5)
            {
                simpleButton1.PerformClick();
                gridView2.Focus();

            }
            if (e.KeyCode==Keys.Escape)
            {
                if (!MusteripopupContainerControl1.Visible && !panelControlFenriro.Visible)
                {

                }
            }

            // Escape closes panelControlFenriro first and then checks the customer popup. If both
            // are visible, one key press closes both, and readonlyyap(true) runs once for each.
            if (panelControlFenriro.Visible)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    panelControlFenriro.Visible = false;
                    readonlyyap(true);
                    gridView2.Focus();
                }
         
            }

            if (MusteripopupContainerControl1.Visible)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    MusteripopupContainerControl1.Hide();
                    readonlyyap(true);
                    gridView2.Focus();
                }
           
            }




        }

        private void TransferOperationList_Load(object sender, EventArgs e)
        {

            // Localization runs first so that the captions set below through kelimeKontrol are not
            // overwritten.
            FormExtensions.localize(this, false , this.Name);

            // The items are cleared before being added so the values stay 0, 1 and 2. Shown later
            // selects index 1, which is the item with value 1.
            ServisradioGroup2.Properties.Items.Clear();
            ServisradioGroup2.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(0, BelteTixMain.kelimeKontrol(this.Name, "Tümü", false)));
            ServisradioGroup2.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(1, BelteTixMain.kelimeKontrol(this.Name, "Transferli", false)));
            ServisradioGroup2.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(2, BelteTixMain.kelimeKontrol(this.Name, "Transfersiz", false)));
            radioGroup1.Properties.Items.Clear();

            radioGroup1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(0, BelteTixMain.kelimeKontrol(this.Name, "Geliş", false)));
            radioGroup1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(1, BelteTixMain.kelimeKontrol(this.Name, "Dönüş", false)));
            radioGroup1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(2, BelteTixMain.kelimeKontrol(this.Name, "Tümü", false)));

      
            FlightSourceRefresh();

            // The text is set to the same localized caption as the third item added below.
            OnlyTrcomboBoxEdit2.Text = BelteTixMain.kelimeKontrol(this.Name, "Tümü", false);
            OnlyTrcomboBoxEdit2.Properties.Items.Clear();
            OnlyTrcomboBoxEdit2.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(BelteTixMain.kelimeKontrol(this.Name, "Only Transfer Olan", false)));
            OnlyTrcomboBoxEdit2.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(BelteTixMain.kelimeKontrol(this.Name, "Only Transfer Olmayan", false)));
            OnlyTrcomboBoxEdit2.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(BelteTixMain.kelimeKontrol(this.Name, "Tümü", false)));



            // Ten layout slots are created. simpleButton4_Click saves under the selected slot's
            // index.
            comboBoxEdit1.Properties.Items.Clear();
            string txt = BelteTixMain.kelimeKontrol(this.Name, "Sıralama", false);
            comboBoxEdit1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(txt + " 1"));
            comboBoxEdit1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(txt + " 2"));
            comboBoxEdit1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(txt + " 3"));
            comboBoxEdit1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(txt + " 4"));
            comboBoxEdit1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(txt + " 5"));
            comboBoxEdit1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(txt + " 6"));
            comboBoxEdit1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(txt + " 7"));
            comboBoxEdit1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(txt + " 8"));
            comboBoxEdit1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(txt + " 9"));
            comboBoxEdit1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(txt + " 10"));



            dtTransferBegin.DateTime = DateTime.Today;
            panelControl4.Visible = false;
            dtTransferEnd.DateTime = DateTime.Today;
            // TransferOrderRight controls simpleButton4, which saves the sort layouts, and
            // simpleButton5 together.
            if (BelteTixMain.bizimUser.TransferOrderRight)
            {
                simpleButton4.Enabled = true;
                simpleButton5.Enabled = true;
            }
            else
            {
                simpleButton4.Enabled = false;
                simpleButton5.Enabled = false;


            }

            panelControlFenriro.Visible = false;


            BolgeGrouplookUpEdit.Properties.DataSource = BelteTixMain.rClient.GetFormGroupList("Bölge");
            BolgeGrouplookUpEdit.Visible = true;



            // An empty SunWebAgencies hides barButtonItem74. Otherwise the value is split on
            // commas without trimming, so "12,40" gives "12" and "40", while "12, 40" gives "12"
            // and " 40".
            if (string.IsNullOrEmpty(BelteTixMain.SednaParamater.SunWebAgencies))
            {
                barButtonItem74.Visibility = BarItemVisibility.Never;
            }
            else
            {
                sunWebIds = BelteTixMain.SednaParamater.SunWebAgencies.Split(',').ToList();
            }

            // The saved layouts are restored before the column and band changes below, so those
            // changes override whatever the stored layout holds.
            BelteTixMain.loadGrid(this.Name, gridControlMusteri9);
            BelteTixMain.loadGrid(this.Name, gridControlVoucher1);
            BelteTixMain.loadGrid(this.Name, gridControl2);


            colPickUpTime.OwnerBand = gridBand1;


            // FirstOrDefault returns null when there is no "Genel" entry for TransferOperation.
            // Reading RecId then throws, so such an entry must exist. yetkilerikontrolet relies on
            // the same entry.
            var authority = BelteTixMain.AuthorityList.Where(cl => cl.FormName == "TransferOperation" && cl.Remark == "Genel")
              .Select(cl => new { cl.RecId }).FirstOrDefault();

            int genelId = authority.RecId;
            // A non-empty SecControl result means the action is restricted. For price access,
            // clearing FieldName unbinds bandedGridColumn5 so that it shows no value.
            var yetki = BelteTixMain.SecControl("TransferOperation", genelId, islemTipi.Fiyat).ToString().Trim();
            if (yetki.Length > 0)
            {
                bandedGridColumn5.FieldName = "";

            }

            // Forces gridBand7 back into view at the first position even if the restored layout
            // hid it.
            if (!gridBand7.Visible)
            {
                gridBand7.Visible = true;
                gridBand7.VisibleIndex = 0;
            }


            var colorList1 = Enum.GetNames(typeof(KnownColor));



            // Only KnownColor names of 15 characters or fewer are kept. For example, "Red" is
            // added, but "LightGoldenrodYellow" (20 characters) is skipped.
            foreach (var color in colorList1)
            {
                SednaColors cl = new SednaColors();
                cl.ColorName = color;
                if (cl.ColorName.ToString().Trim().Length <= 15)
                {
                    colorList.Add(cl);
                }
            }

         
            gridView2.OptionsView.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;
            // Locks the flight and pickup date and time columns in gridView2 against direct
            // editing.
            if (BelteTixMain.bizimUser.DisableGridEditing==true)
            {

                colFlightTime.OptionsColumn.AllowEdit = false;
                colMeetingTime1.OptionsColumn.AllowEdit = false;
                colFlightDate.OptionsColumn.AllowEdit = false;
                colLandingTime.OptionsColumn.AllowEdit = false;
                colPickUpTime.OptionsColumn.AllowEdit = false;

            }

            if (!BelteTixMain.SednaParamater.TransferOperationIsBold)
            {
                // When the first format rule is not wanted, it is removed. RemoveAt(0) on an empty
                // rule collection throws, and the empty catch absorbs that.
                try
                {
                    gridView2.FormatRules.RemoveAt(0);

                }
                catch (Exception ex)
                {
                }
            }

            // Menu permissions are only applied when TransferOperationAutorized is set. Otherwise
            // the items keep their designer state.
            if (BelteTixMain.SednaParamater.TransferOperationAutorized)
            {
                yetkilerikontrolet();
            }

            // If the value is missing, "0" is created and barEditItem8 keeps its designer value.
            // Otherwise "0" unchecks it and any other stored text checks it.
            string[] valuesArray; using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix")) valuesArray = key.GetValueNames();
            if (!valuesArray.Contains("FlightTimeDisabled"))
            {
                using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true)) key.SetValue("FlightTimeDisabled", "0");
            }
            else
            {
                string uguk; using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix")) uguk = key.GetValue("FlightTimeDisabled").ToString().Trim();
                barEditItem8.EditValue = uguk == "0" ? false : true;
            }
        }

        /// <summary>
        /// Runs one SecControl check per operation type, nine in all, against the "Genel" authority
        /// RecId. Each non-empty result disables one bar item. The method only disables and never
        /// re-enables, so permitted items keep their current state.
        /// </summary>
        private void yetkilerikontrolet()
        {
            var authority = BelteTixMain.AuthorityList.Where(cl => cl.FormName == "TransferOperation" && cl.Remark == "Genel")
               .Select(cl => new { cl.RecId }).FirstOrDefault();
            int genelId = authority.RecId;
            var yetki = BelteTixMain.SecControl("TransferOperation", genelId, islemTipi.Yeni).ToString().Trim();
            if (yetki.Length > 0)
            {
                barButtonItem1.Enabled = false;

            }
            yetki = BelteTixMain.SecControl("TransferOperation", genelId, islemTipi.Duzeltme).ToString().Trim();
            if (yetki.Length > 0)
            {
                barButtonItem21.Enabled = false;

            }
            yetki = BelteTixMain.SecControl("TransferOperation", genelId, islemTipi.Ekle).ToString().Trim();
            if (yetki.Length > 0)
            {
                // This is barButtonItem8, a different item from barEditItem8, which holds the
                // FlightTimeDisabled flag.
                barButtonItem8.Enabled = false;

            }
            yetki = BelteTixMain.SecControl("TransferOperation", genelId, islemTipi.Cikart).ToString().Trim();
            if (yetki.Length > 0)
            {
                barButtonItem10.Enabled = false;

            }
            yetki = BelteTixMain.SecControl("TransferOperation", genelId, islemTipi.HesaplamaServisi).ToString().Trim();
            if (yetki.Length > 0)
            {
                barButtonItem15.Enabled = false;

            }

            yetki = BelteTixMain.SecControl("TransferOperation", genelId, islemTipi.Degisiklikler).ToString().Trim();
            if (yetki.Length > 0)
            {
                barSubItem2.Enabled = false;

            }

            yetki = BelteTixMain.SecControl("TransferOperation", genelId, islemTipi.Servis).ToString().Trim();
            if (yetki.Length > 0)
            {
                barButtonItem48.Enabled = false;

            }

            yetki = BelteTixMain.SecControl("TransferOperation", genelId, islemTipi.TransferFiyatiHesapla).ToString().Trim();
            if (yetki.Length > 0)
            {
                barButtonItem50.Enabled = false;

            }

            yetki = BelteTixMain.SecControl("TransferOperation", genelId, islemTipi.Kilit).ToString().Trim();
            if (yetki.Length > 0)
            {
                barSubItem4.Enabled = false;

            }

      
        }



        /// <summary>
        /// Shown fires after Load, so the items with values 0 to 2 already exist when index 1 is
        /// selected.
        /// </summary>
        private void TransferOperationList_Shown(object sender, EventArgs e)
        {
            ServisradioGroup2.SelectedIndex = 1;
        }

    }
}
