/*
 * Implements a WinForms screen for reviewing transfer operation rows for a date range and
 * re-planning them: the filter panel drives a server query, and the rows appear in a banded grid.
 * Row actions on the grid's right-click menu toggle no-show or check-in status, split rows off
 * their transfer lines, and hand the freed rows to a vehicle editor.
 * TransferOperationDetailObjectList holds the loaded rows and TransferInfoList holds the transfer
 * records for the same range; most actions edit row objects in place, call the server, then call
 * Calc, clean and GetTransferInfo in that order. The returnx field carries a failure from Seperate
 * back to the click handler so later steps are skipped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Data;
using BelteTix.Framework;
using Renlator.Library;

namespace BelteTix
{
    public partial class TransferOperationDetail : XtraForm
    {
        /// <summary>
        /// Transfer records for the current date range, reloaded by GetTransferInfo;
        /// SecilenlereEkle and ekle read it to find passengers already on a vehicle and transfers
        /// to reassign.
        /// </summary>
        List<TransferInfo> TransferInfoList = new List<TransferInfo>();
       /// <summary>
       /// Rows from the last search. The grid's binding source holds a sorted copy of this list,
       /// but both lists share the same row objects, so edits made here also show in the grid after
       /// a refresh.
       /// </summary>
       List<TransferOperationDetailObject> TransferOperationDetailObjectList=new List<TransferOperationDetailObject>();
        /// <summary>
        /// Colour names that bandedGridView1_CustomDrawCell may apply as row backgrounds, filled
        /// once in the constructor.
        /// </summary>
        List<SednaColors> colorList = new List<SednaColors>();
        /// <summary>
        /// Sets up controls and lookup sources; the grid rows themselves are only loaded when the
        /// refresh button is clicked.
        /// </summary>
        public TransferOperationDetail()
        {
            InitializeComponent();
            foreach (Control c in panelControl1.Controls)
            {
                // Applies shared default settings to each filter-panel control; only direct
                // children of panelControl1 are visited.
                ExportExcelTool.ChangeControlDefaults(c);
            }
            // Keeps only KnownColor names of 15 characters or fewer. For example "Red" is kept,
            // but "LightGoldenrodYellow" (20 characters) is dropped, so rows carrying that name
            // keep the default background.
            string[] cololrnames = Enum.GetNames(typeof(KnownColor));
            foreach (string name in cololrnames)
            {
                SednaColors color = new SednaColors();
                color.ColorName = name;
                if (color.ColorName.ToString().Trim().Length <= 15)
                {
                    colorList.Add(color);
                }
                
            }
            // These "today" values are temporary: TransferOperationDetail_Load sets all four date
            // edits back to null, so the user must pick dates before searching.
            dateEdit1.DateTime = DateTime.Today;
            dateEdit2.DateTime = DateTime.Today;
            dateEdit3.DateTime = DateTime.Today;
            dateEdit4.DateTime = DateTime.Today;

            // Filter lookups and grid column lookups share the lists held by BelteTixMain; the
            // grid shows codes such as OperatorCode by matching each row's id against RecId in
            // these lists.
            lookUpEdit1.Properties.DataSource = BelteTixMain.operatorList;
            lookUpEdit2.Properties.DataSource = BelteTixMain.FlightList;
            OperatorbindingSource.DataSource = BelteTixMain.operatorList;
            otelbindingSource1.DataSource = BelteTixMain.hotelList;
            UcakbindingSource1.DataSource = BelteTixMain.FlightList;
            // Unlike the other sources, service types are fetched from the server each time the
            // form is built.
            TransferTurubindingSource1.DataSource = BelteTixMain.rClient.GetServiceTypeList();
            bolgebindingSource1.DataSource = BelteTixMain.regionList;
            RehberbindingSource1.DataSource = BelteTixMain.guideList;
            VehicleTypebindingSource1.DataSource = BelteTixMain.VehicleTypeList;
           
        }

        private void TransferOperationDetail_Load(object sender, EventArgs e)
        {

            // Localizes captions first, then restores the saved grid layout;
            // TransferOperationDetail_FormClosing saves it again under the same form name.
            FormExtensions.localize(this, false, this.Name);
            BelteTixMain.loadGrid(this.Name, this.gridControl1);


            // Lookup items for the SrcNoShow column: 0 shows blank, 1 "No Show", 2 "Check-in".
            // These RecIds must match the values the toggle handlers write into SrcNoShow.
            List<returnMessage> amessageList = new List<returnMessage>();

            returnMessage amessage = new returnMessage()
            {
                ErrorType = 0,
                RecId = 0,
                Message = "",
            };
            amessageList.Add(amessage);

            amessage = new returnMessage()
            {
                ErrorType = 0,
                RecId = 1,
                Message = "No Show",
            };
            amessageList.Add(amessage);


            amessage = new returnMessage()
            {
                ErrorType = 0,
                RecId =  2,
                Message = "Check-in",
            };
            amessageList.Add(amessage);
           
            dateEdit1.EditValue = null;
            dateEdit2.EditValue = null;
            dateEdit3.EditValue = null;
            dateEdit4.EditValue = null;


            // The item order decides the status filter, because simpleButton1_Click sends
            // SelectedIndex to the server as a byte: 0 = NoShow, 1 = Check-in, 2 = the localized
            // "all" entry.
            comboBoxEdit1.Properties.Items.Clear();
            comboBoxEdit1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem("NoShow"));
            comboBoxEdit1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem("Check-in"));
            comboBoxEdit1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(BelteTixMain.kelimeKontrol(this.Name,"Tümü")));
            // Setting Text to the localized "all" wording selects the third item, so the default
            // search covers every status.
            comboBoxEdit1.Text = BelteTixMain.kelimeKontrol(this.Name, "Tümü");


            // The lookup binds here rather than in the designer because the list is built at
            // runtime.
            repositoryItemLookUpEdit1.DataSource = amessageList;
        }
        /// <summary>
        /// Runs the search. The condition reads as (first pair complete) OR (second pair complete),
        /// since &amp;&amp; binds tighter than ||, so one full date range is enough.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (dateEdit1.EditValue != null && dateEdit2.EditValue != null || (dateEdit3.EditValue != null && dateEdit4.EditValue != null))
            {
                 this.Cursor = Cursors.WaitCursor;
                // An empty operator or flight lookup gives a null EditValue, which Convert.ToInt32
                // turns into 0. The stored list is ordered by TourVehicleId.
                TransferOperationDetailObjectList = BelteTixMain.rClient.GetTransferOperationDetailObject(0, false, Convert.ToDateTime(dateEdit1.DateTime), Convert.ToDateTime(dateEdit2.DateTime), textEdit2.Text, textEdit3.Text, Convert.ToInt32(lookUpEdit1.EditValue), Convert.ToByte(comboBoxEdit1.SelectedIndex), textEdit1.Text, Convert.ToInt32(lookUpEdit2.EditValue), Convert.ToDateTime(dateEdit4.DateTime), Convert.ToDateTime(dateEdit3.DateTime)).OrderBy(c => c.TourVehicleId).ToList();
                // The grid gets a copy sorted by DutyCode, Voucher and RecId, which is the same
                // order as the view's SortInfo.
                ReservationDetailbindingSource.DataSource = TransferOperationDetailObjectList.OrderBy(c => c.DutyCode).ThenBy(g => g.Voucher).ThenBy(f => f.RecId).ToList();
                // Reloads transfer records so later vehicle actions work against the same range as
                // the grid.
                GetTransferInfo();
                this.Cursor = Cursors.Default;
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen Geliş ya da Dönüş tarihlerini doldurunuz"));
            }
        }

        /// <summary>
        /// Loads TransferInfoList for whichever date range is filled, with the first pair taking
        /// priority. The fifth argument is 1 for the first pair and 2 for the second pair
        /// (dateEdit4 to dateEdit3). Only the operator filter is passed along with the dates.
        /// </summary>
        private void GetTransferInfo()
        {
            if (dateEdit1.EditValue != null && dateEdit2.EditValue != null)
            {
            
                TransferInfoList = BelteTixMain.rClient.GetTransferInfoList(Convert.ToDateTime(dateEdit1.DateTime), Convert.ToDateTime(dateEdit2.DateTime), 0, "", 1, 0, 0, 0, new DateTime(1, 1, 1), 0, Convert.ToInt32(lookUpEdit1.EditValue), 0, "", 0, 0, 0, "", new DateTime(1, 1, 1), 3, false, "", "", 0, 0, 0, -1, 0, false);
            }
            else
            {
                TransferInfoList = BelteTixMain.rClient.GetTransferInfoList(Convert.ToDateTime(dateEdit4.DateTime), Convert.ToDateTime(dateEdit3.DateTime), 0, "", 2, 0, 0, 0, new DateTime(1, 1, 1), 0, Convert.ToInt32(lookUpEdit1.EditValue), 0, "", 0, 0, 0, "", new DateTime(1, 1, 1), 3, false, "", "", 0, 0, 0, -1, 0, false);

            }

        }

        /// <summary>
        /// The three export handlers differ only in the format string passed to Export2AnyDocument,
        /// which writes the whole grid control.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Export2AnyDocument("xls", gridControl1);
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Export2AnyDocument("pdf", gridControl1);

        }

        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Export2AnyDocument("doc", gridControl1);

        }


        private void TransferOperationDetail_KeyDown(object sender, KeyEventArgs e)
        {
         
            // The form has KeyPreview enabled, so Escape closes it even while a grid or editor has
            // focus.
            if (e.KeyCode == Keys.Escape)
            {

                this.Close();
            }
        }

        /// <summary>
        /// Adjusts the selection before showing the row menu, so its actions target the intended
        /// rows. If exactly one row was selected, or none, the focused row becomes the only
        /// selection. If two or more rows were selected, the selection is left alone and focus
        /// moves to the clicked row, so a multi-row action is kept.
        /// </summary>
        private void bandedGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.BandedGrid.BandedGridView view = sender as   DevExpress.XtraGrid.Views.BandedGrid.BandedGridView;
            if (view == null) return;

            // Only right-clicks inside a data row open the menu; clicks on headers, the filter row
            // or empty space are ignored.
            GridHitInfo hi = view.CalcHitInfo(new Point(e.X, e.Y));
            if ((e.Button & MouseButtons.Right) != 0 && hi.InRow)
            {
                int clickedHandle = bandedGridView1.FocusedRowHandle;
                int[] selectedHandles = bandedGridView1.GetSelectedRows();

                if (selectedHandles.Count() == 1)
                {


                    bandedGridView1.UnselectRow(selectedHandles[0]);
                    bandedGridView1.SelectRow(clickedHandle);
                    selectedHandles = bandedGridView1.GetSelectedRows();
                    hi.RowHandle = clickedHandle;

                }
                if (selectedHandles.Count() == 0)
                {
                    bandedGridView1.SelectRow(clickedHandle);
                    selectedHandles = bandedGridView1.GetSelectedRows();
                    hi.RowHandle = clickedHandle;



                }
                view.FocusedRowHandle = hi.RowHandle;
                // The menu shows at the screen position of the cursor, not at the grid-relative
                // e.X/e.Y.
                popupMenu1.ShowPopup( Control.MousePosition);

                TransferOperationDetailObject adata = (TransferOperationDetailObject)bandedGridView1.GetFocusedRow();
                if (adata == null)
                {
                    return;
                }
            }
        }
        /// <summary>
        /// Opens TransferVehicleEdit in add mode for the rows just freed by
        /// barButtonItem5_ItemClick. It passes the vehicles linked to every loaded transfer record
        /// and each distinct SrcTransferDate across all loaded rows, not just the selected ones;
        /// the first such date becomes the meeting time.
        /// </summary>
        private void ekle()
        {
            List<int?> ReservationDetailId=new List<int?>();
            List<DateTime> flightdate = new List<DateTime>();
            this.Cursor = Cursors.WaitCursor;
            int[] selectedHandles = bandedGridView1.GetSelectedRows();
            ReservationDetailId = TransferInfoList.Select(c => new int?(c.RecId)).ToList();
            // GroupBy followed by Select(Key) yields each distinct transfer date once.
            flightdate = TransferOperationDetailObjectList.GroupBy(c => (DateTime)(c.SrcTransferDate)).Select(g => g.Key).ToList();



            List<TourVehicle> araclist = BelteTixMain.rClient.GetTransferVehicleListByIdList(ReservationDetailId, flightdate);
            TransferVehicleEdit Frm = new TransferVehicleEdit();
            Frm.araclist = araclist;
            Frm.Ekle = true;
            Frm.yon = 0;
            Frm.gelisyeri = 1;
            Frm.meetingTime = flightdate[0];
            Frm.ShowDialog();

          

        }
        /// <summary>
        /// Assigns the selected grid rows to the vehicle ovehicle. It picks an operation vehicle
        /// big enough for the passengers already on ovehicle, may set a route, saves everything in
        /// one UptateTransferVehicle call, and copies the vehicle's fields back onto the rows. yon
        /// selects the route direction: 0 uses the flight's arrival side, any other value uses its
        /// departure side.
        /// </summary>
        public void SecilenlereEkle(TourVehicle ovehicle,byte yon)
        {
            // Refreshes TransferInfoList first so the capacity and route checks use the server's
            // current vehicle contents.
            GetTransferInfo();
            int Pax=0;
            List<int> TransferIdList =new List<int>();
            int[] selectedHandles = bandedGridView1.GetSelectedRows();
            for (int i = 0; i < selectedHandles.Count(); i++)
            {
                TransferOperationDetailObject ano = (TransferOperationDetailObject)bandedGridView1.GetRow(selectedHandles[i]);
               
                if (ano != null)
                {

                    // Rows with no arrival transfer (TransferArrId null or 0) are skipped and are
                    // not reassigned on the server, though their grid fields are still updated
                    // later.
                    if (ano.TransferArrId > 0)
                    {
                        TransferIdList.Add((int)ano.TransferArrId);
                    }
                }
               
            }
            List<TransferInfo> TransferInfoList1 = new List<TransferInfo>();
            List<TransferInfo> aList = TransferInfoList.Where(p => p.TourVehicleId == ovehicle.RecId).ToList();
            if (aList.Count > 0)
            {
                TransferInfoList1.AddRange(aList);
            }

            // Pax counts Adult plus Child only for transfers already on ovehicle, not the selected
            // rows being added. For example, records with 2+1 and 3+0 give Pax 6.
            Pax = TransferInfoList1.Sum(p => (int)(p.Adult + p.Child));

            // Counts the distinct positive service types on the vehicle. More than one means mixed
            // transfer kinds, and the user must confirm before continuing.
            var groups = TransferInfoList1.Where(cl =>cl.ServiceType > 0).Select(cl => new { ServiceType = cl.ServiceType}).GroupBy(cl =>cl).Select(g => new { ServiceType = g.Key.ServiceType });
          if (groups.Count () > 1)
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Transfer Türleri Farklı. Devam Etmek İstiyor Musunuz ?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            // Reloads the vehicle from the server, so any field values the caller set on the
            // passed object are replaced.
            ovehicle = BelteTixMain.rClient.GetTransferVehicle(ovehicle.RecId);

            List<Vehicle> vlist = BelteTixMain.VehicleList.Where(c => c.UseAtOperation == true).ToList();
            if (vlist != null)
            {
                if (vlist.Count > 0)
                {
                    // Takes the first operation vehicle in list order whose Capacity is at least
                    // Pax, not the smallest one that fits. With capacities 50, 14, 8 and Pax 6,
                    // the 50-seat vehicle is chosen.
                    Vehicle aVehicle = vlist.Where(c => c.Capacity >= Pax && Pax <=  c.Capacity).FirstOrDefault();

                    if (aVehicle != null)
                    {
                        ovehicle.VehicleId = aVehicle.RecId;
                        if (Convert.ToInt32(ovehicle.VehicleId) != 0)
                        {
                            Vehicle ao = BelteTixMain.VehicleList.Where(p => p.RecId == ovehicle.VehicleId).FirstOrDefault();
                            ovehicle.OperationCode = ao.Code;
                        }

                    }
                }
            }
           

            if (ovehicle != null)
            {
                // TransferInfoList1 is reused to hold only the transfers being moved onto the
                // vehicle; these are what UptateTransferVehicle receives.
                TransferInfoList1.Clear();
                foreach (var item in  TransferIdList)
                {
                    TransferInfo atInfo = TransferInfoList.Where(c => c.RecId == item).FirstOrDefault();
                    if (atInfo != null)
                    {
                        atInfo.State = State.Update;

                        atInfo.TourVehicleId = ovehicle.RecId;
                        TransferInfoList1.Add(atInfo);
                    }
                }
                 

               
                    ovehicle.State = State.Update;
                    if (!BelteTixMain.progresWorker.IsBusy)
                {
                    // The shared progress worker runs only while the save call is in progress; it
                    // is stopped again right after the call returns, whether the call succeeds or
                    // fails.
                    BelteTixMain.progresWorker.RunWorkerAsync();
                }
                // Route lookup runs only if some route plan has a start region. Any exception
                // inside it is swallowed, which leaves RouteId as it came from the server.
                if (BelteTixMain.RoutePlanningList.Any(p => p.StartRegion > 0))
                {
                    try
                    {
                        List<TransferInfo> aList1 = new List<TransferInfo>();
                        aList1.AddRange(aList);
                        aList1.AddRange(TransferInfoList1);
                        if (yon == 0)
                        {
                            // Arrival direction: the route starts at the first known flight's ToId
                            // region and ends at the transfer region of the hotel with the highest
                            // ArrivalNummer. For example, ToId 5 and hotel region 12 match a plan
                            // with StartRegion 5 and EndRegion 12.
                            int flightId = aList1.Where(p => p.FlightId.HasValue).Select(s => s.FlightId.GetValueOrDefault()).FirstOrDefault();
                            if (flightId > 0)
                            {
                               

                                int StartRegionId = BelteTixMain.FlightList.Where(p => p.RecId == flightId).Select(s => s.ToId.GetValueOrDefault()).FirstOrDefault();
                                if (StartRegionId > 0)
                                {
                                   int htl = aList1.OrderBy(p => p.ArrivalNummer).Select(s => s.HotelId).LastOrDefault().GetValueOrDefault();
                                    if (htl > 0)
                                    {
                                        var hotel = BelteTixMain.hotelList.Where(p => p.RecId == htl).FirstOrDefault();
                                        var steps = BelteTixMain.RoutePlanningList.Where(p => p.StartRegion == StartRegionId && p.EndRegion == hotel.TransferRegion).FirstOrDefault();
                                        if (steps != null)
                                        {
                                            ovehicle.RouteId = steps.RecId;

                                        }

                                    }
                                   
                                }
                            }
                        }
                        else
                        {
                            // Departure direction mirrors the arrival case: it takes the hotel
                            // with the lowest LineNummer and looks for a plan from that hotel's
                            // region to the flight's FromId region.
                            int flightId = aList1.Where(p => p.FlightId.HasValue).Select(s => s.FlightId.GetValueOrDefault()).FirstOrDefault();
                            if (flightId > 0)
                            {


                                int StartRegionId = BelteTixMain.FlightList.Where(p => p.RecId == flightId).Select(s => s.FromId.GetValueOrDefault()).FirstOrDefault();
                                if (StartRegionId > 0)
                                {
                                    int htl = aList1.OrderBy(p => p.LineNummer).Select(s => s.HotelId).FirstOrDefault().GetValueOrDefault();
                                    if (htl > 0)
                                    {
                                        var hotel = BelteTixMain.hotelList.Where(p => p.RecId == htl).FirstOrDefault();
                                        var steps = BelteTixMain.RoutePlanningList.Where(p => p.EndRegion == StartRegionId && p.StartRegion == hotel.TransferRegion).FirstOrDefault();
                                        if (steps != null)
                                        {
                                            ovehicle.RouteId = steps.RecId;

                                        }

                                    }

                                }
                            }
                        }

                    }
                    catch (Exception) { }
                }
                // Saves the vehicle together with the reassigned transfers in one call; a non-zero
                // ErrorType means nothing further is done for the rows.
                var r = BelteTixMain.rClient.UptateTransferVehicle(ovehicle, TransferInfoList1);


                if (BelteTixMain.progresWorker.IsBusy)
                {
                    BelteTixMain.progresWorker.ReportProgress(0);
                    BelteTixMain.progresWorker.CancelAsync();
                }


                if (r.ErrorType != 0)
                {
                    if (BelteTixMain.progresWorker.IsBusy)
                    {
                        BelteTixMain.progresWorker.ReportProgress(0);
                        BelteTixMain.progresWorker.CancelAsync();
                    }
                    MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, r.Message));
                    return;

                }









                // Copies the saved vehicle's assignment fields onto the selected row objects so
                // the grid shows them without reloading.
                for (int i = 0; i < selectedHandles.Count(); i++)
                {
                    TransferOperationDetailObject ano = (TransferOperationDetailObject)bandedGridView1.GetRow(selectedHandles[i]);
                    if (ano != null)
                    {
                        ano.TourGuideId = ovehicle.TourGuideId;
                        ano.TourVehicleId = ovehicle.RecId;
                        ano.OperationCode = ovehicle.OperationCode;
                        ano.GroupCode = ovehicle.GroupCode;
                        ano.DutyCode = ovehicle.DutyCode;
                        ano.GuideId = ovehicle.GuideId;
                        ano.TvRemark = ovehicle.Remark;
                        ano.Color = ovehicle.Color;
                       
                    }
                }

                gridControl1.RefreshDataSource();

                this.Cursor = Cursors.Default;
            }

            // Recalculates every selected row's vehicle, even when the user declined the
            // mixed-service prompt or the save failed and returned early.
            Calc(selectedHandles);

        }
        /// <summary>
        /// Toggles no-show for each selected row. Status 1 goes to 0, and 0 or null goes to 1. The
        /// last UpdateNoShow argument is true for rows whose ReservationDetailId is 0, which are
        /// the rows the grid's format condition shades. Rows already in check-in state (2) match no
        /// branch and are left unchanged.
        /// </summary>
        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            int[] selectedHandles = bandedGridView1.GetSelectedRows();
          
            returnx = false;
            for (int i = 0; i < selectedHandles.Count(); i++)
            {
                TransferOperationDetailObject ano = (TransferOperationDetailObject)bandedGridView1.GetRow(selectedHandles[i]);
                if (ano != null)
                {
                    if (ano.SrcNoShow == 1 && ano.ReservationDetailId>0)
                    {
                      
                        BelteTixMain.rClient.UpdateNoShow(ano.RecId.Value, 0,false);
                        ano.SrcNoShow = 0;
                    }
                    else if (ano.SrcNoShow.GetValueOrDefault() == 0 && ano.ReservationDetailId > 0)
                    {
                       
                        BelteTixMain.rClient.UpdateNoShow(ano.RecId.Value, 1,false);
                        ano.SrcNoShow = 1;
                    }
                    else if (ano.SrcNoShow == 1 && ano.ReservationDetailId == 0)
                    {
                       
                        BelteTixMain.rClient.UpdateNoShow(ano.RecId.Value, 0, true);
                        ano.SrcNoShow = 0;
                    }
                    else if (ano.SrcNoShow.GetValueOrDefault() == 0 && ano.ReservationDetailId == 0)
                    {
                       
                        BelteTixMain.rClient.UpdateNoShow(ano.RecId.Value, 1,true);
                        ano.SrcNoShow = 1;
                    }


                }
            }
          

            // Splits the rows now marked as no-show off their arrival transfer lines. If the
            // server rejects a split, returnx is set and the recalculation and clearing steps are
            // skipped.
            Seperate(selectedHandles,true);
            if (returnx == true)
            {
                this.Cursor = Cursors.Default;
                return;
            }
            Calc(selectedHandles);



            // clean wipes the vehicle fields of the selected rows locally, and GetTransferInfo
            // reloads the transfer records to match.
            clean();

            GetTransferInfo();
            gridControl1.RefreshDataSource();
            this.Cursor = Cursors.Default;




        }

        /// <summary>
        /// Set by Seperate when a SeperateLines call fails. Callers reset it, run Seperate, and
        /// stop if it is true.
        /// </summary>
        private bool returnx = false;
        /// <summary>
        /// Splits rows into new transfer lines, grouped by arrival transfer, vehicle and OnlyTrf.
        /// With SrcNoShow true only rows whose status is 1 are taken; otherwise every row in Id is
        /// taken. For example, two reservation rows and one transfer-only row on transfer 40 and
        /// vehicle 7 make two groups, so two SeperateLines calls.
        /// </summary>
        private void Seperate(int[] Id, bool SrcNoShow)
        {
            
            returnx = false;
            List<Arac> AracList = new  List<Arac>();
            for (int i = 0; i < Id.Count(); i++)
            {
                TransferOperationDetailObject ano = (TransferOperationDetailObject)bandedGridView1.GetRow(Id[i]);

                if (ano != null)
                {
                   
                    if (SrcNoShow==true)
                    {
                        if (ano.SrcNoShow == 1)
                        {

                            Arac a = new Arac();
                            if (ano.ReservationDetailId == 0)
                            {
                                a.OnlyTrf = true;
                            }
                            else
                            {
                                a.OnlyTrf = false;
                            }
                            a.TourVehicleId = Convert.ToInt32(ano.TourVehicleId);
                            a.TransferArrId = ano.TransferArrId.Value;
                            a.CustomerId =  ano.RecId.Value;
                            AracList.Add(a);
                           
                        }
                    }
                    else
                    {
                        Arac a = new Arac();
                        if (ano.ReservationDetailId == 0)
                        {
                            a.OnlyTrf = true;
                        }
                        else
                        {
                            a.OnlyTrf = false;
                        }
                        a.TourVehicleId = Convert.ToInt32(ano.TourVehicleId);
                        a.TransferArrId = ano.TransferArrId.Value;
                        a.CustomerId = ano.RecId.Value;
                        AracList.Add(a);
                    }
                  

                }
            }



            // Grouping by TourVehicleId as well means rows of one transfer sitting on different
            // vehicles are split in separate calls.
            var Arac = from cl in AracList
                       group cl by new
                       {
                         cl.TransferArrId,
                          cl.TourVehicleId,
                         cl.OnlyTrf
                       } into g
                       select new
                       {
                             
                             g.Key.OnlyTrf,
                           g.Key.TourVehicleId,
                           g.Key.TransferArrId,
                           customers = g.Select(gl => new { gl.CustomerId }).ToList()
                       };
           

            // Groups are sent one at a time. On the first failure the method stops; groups already
            // split stay split and later groups are not sent.
            foreach (var item in Arac)
            {
                if (item.OnlyTrf==false)
                {
                    List<int> Idler = new List<int>();
                 Idler=   item.customers.Select(c => c.CustomerId).ToList();
                    // The returned RecId is the new transfer line; matching loaded rows are
                    // repointed to it so later actions use the new TransferArrId.
                    returnMessage omess = BelteTixMain.rClient.SeperateLines(item.TransferArrId,Idler, false,0);
                    if (omess.ErrorType != 0)
                    {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show(omess.Message);
                        returnx = true;
                        return;
                    }
                    else
                    {
                        if (SrcNoShow)
                        {
                            TransferOperationDetailObjectList.Where(c => c.SrcNoShow == 1 && Idler.Contains(c.RecId.Value)).ToList().ForEach(c => c.TransferArrId = omess.RecId);
                        }
                        else
                        {
                            TransferOperationDetailObjectList.Where(c => Idler.Contains(c.RecId.Value)).ToList().ForEach(c => c.TransferArrId = omess.RecId);

                        }
                    }
                }

                if (item.OnlyTrf == true)
                {
                    List<int> Idler = new List<int>();
                    Idler = item.customers.Select(c => c.CustomerId).ToList();
                    returnMessage omess = BelteTixMain.rClient.SeperateLines(item.TransferArrId, Idler, true,0);
                    if (omess.ErrorType != 0)
                    {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show(omess.Message);
                        returnx = true;
                        return;
                    }
                    else
                    {
                        if (SrcNoShow)
                        {
                            TransferOperationDetailObjectList.Where(c => c.SrcNoShow == 1 && Idler.Contains(c.RecId.Value)).ToList().ForEach(c => c.TransferArrId = omess.RecId);
                        }
                        else
                        {
                            TransferOperationDetailObjectList.Where(c => Idler.Contains(c.RecId.Value)).ToList().ForEach(c => c.TransferArrId = omess.RecId);

                        }
                    }
                }
            }

            // The grid is rebound to the unsorted list; the view's SortInfo still controls the
            // display order.
            ReservationDetailbindingSource.DataSource = TransferOperationDetailObjectList;
            gridControl1.RefreshDataSource();


        }

        /// <summary>
        /// Asks the server to recalculate the vehicle of each given row; a null argument means the
        /// current selection. Rows without a vehicle are skipped. A vehicle is recalculated once
        /// per row on it, so three rows on vehicle 7 give three calls, and errors are shown without
        /// stopping the loop.
        /// </summary>
        private void Calc(int[] Id)
        {
            this.Cursor = Cursors.WaitCursor;
            if (Id==null)
            {
                Id=bandedGridView1.GetSelectedRows();
            }
            List<int> TourVehicleList = new List<int>();
            for (int i = 0; i < Id.Count(); i++)
            {
                TransferOperationDetailObject ano = (TransferOperationDetailObject)bandedGridView1.GetRow(Id[i]);

                if (ano != null)
                {
                    if (ano.TourVehicleId.GetValueOrDefault() == 0)
                    {
                        continue;
                    }
                    returnMessage arMessage = BelteTixMain.rClient.CalcOperation(ano.TourVehicleId.Value,0);
                    if (arMessage.ErrorType != 0)
                    {
                        MessageBox.Show(arMessage.Message);
                    }
                }
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Clears the vehicle assignment fields of the currently selected rows in memory only, so
        /// the grid stops showing the old vehicle. No server call is made; the server side is
        /// changed by the split and update calls.
        /// </summary>
        private void clean()
        {
            this.Cursor = Cursors.WaitCursor;

            int[] selectedHandles = bandedGridView1.GetSelectedRows();
            for (int i = 0; i < selectedHandles.Count(); i++)
            {
                TransferOperationDetailObject ano = (TransferOperationDetailObject)bandedGridView1.GetRow(selectedHandles[i]);
                if (ano != null)
                {
                    ano.TourVehicleId = 0;
                    ano.DutyCode = "";
                    ano.OperationCode = "";
                    ano.PickUpTime = null;
                    ano.VehicleType = 0;
                    ano.GuideId = 0;
                    ano.TourGuideId = 0;
                    ano.GroupCode = "";
                    ano.Color = "";
                   

                }
            }

            this.Cursor = Cursors.Default;
            gridControl1.RefreshDataSource();
        }
        /// <summary>
        /// Removes the selected customers from their vehicles: it splits every selected row onto
        /// new transfer lines, recalculates the old vehicles, clears the rows, then opens the
        /// vehicle editor through ekle. A failed split stops before anything is cleared.
        /// </summary>
        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            returnx = false;
            this.Cursor = Cursors.WaitCursor;

            int[] selectedHandles = bandedGridView1.GetSelectedRows();
            Seperate(selectedHandles, false);
           
          
            if (returnx == true)
            {
                this.Cursor = Cursors.Default;
                return;
            }
            Calc(selectedHandles);

            clean();



            ekle();
            this.Cursor = Cursors.Default;
        }

        private void TransferOperationDetail_FormClosing(object sender, FormClosingEventArgs e)
        {
            BelteTixMain.saveGrid(this.Name, this.gridControl1);
        }

        private void bandedGridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Paints the whole cell background from the row's Color value only when it exactly
            // matches a kept KnownColor name. An empty string, as set by clean, or an unlisted
            // name leaves the default appearance.
            TransferOperationDetailObject ano = (TransferOperationDetailObject)bandedGridView1.GetRow(e.RowHandle);
            if (ano != null )
            {

                string SeciliRenk = ano.Color;
                SednaColors asc = colorList.Where(c => c.ColorName == SeciliRenk).FirstOrDefault();
                if (asc != null)
                {
                    ColorConverter converter = new ColorConverter();
                    Color color = (Color)converter.ConvertFromString(SeciliRenk);

                    e.Appearance.BackColor = color;
                }

        
            }

         
               
           
        }

        /// <summary>
        /// Updates the status bar passenger counts by matching substrings in Titler. With two or
        /// more rows selected only those rows are counted; otherwise the whole loaded list is
        /// counted. "Mr" also matches titles such as "Mrs". The total adds adults and children but
        /// not infants: 3 adults, 1 child and 1 infant show a total of 4.
        /// </summary>
        private void bandedGridView1_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            int[] selectedHandles= bandedGridView1.GetSelectedRows();
            int yetiskin = 0;
            int cocuk = 0;
            int beb = 0;
            if (selectedHandles.Count()>1)
            {
                for (int i = 0; i < selectedHandles.Count(); i++)
                {
                    TransferOperationDetailObject ano = (TransferOperationDetailObject)bandedGridView1.GetRow(selectedHandles[i]);
                    if (ano.Titler.Contains("Mr")|| ano.Titler.Contains("Grp"))
                    {
                        yetiskin = yetiskin + 1;
                    }
                    if (ano.Titler.Contains("Inf"))
                    {
                        beb = beb + 1;
                    }
                    if (ano.Titler.Contains("Chd"))
                    {
                        cocuk = cocuk + 1;
                    }
                }
                barStaticItem1.Caption = BelteTixMain.kelimeKontrol(this.Name, "Yet:")+  yetiskin.ToString();
                barStaticItem2.Caption = BelteTixMain.kelimeKontrol(this.Name, "Çoc:") + cocuk.ToString();
                barStaticItem3.Caption = BelteTixMain.kelimeKontrol(this.Name, "Beb:") + beb.ToString();
                barStaticItem4.Caption = BelteTixMain.kelimeKontrol(this.Name, "Toplam:") + (yetiskin + cocuk).ToString();
            }
            else
            {
                yetiskin = TransferOperationDetailObjectList.Where(c => c.Titler.Contains("Mr")|| c.Titler.Contains("Grp")).Count();
                cocuk = TransferOperationDetailObjectList.Where(c => c.Titler.Contains("Chd")).Count();
                beb = TransferOperationDetailObjectList.Where(c => c.Titler.Contains("Inf")).Count();
                barStaticItem1.Caption = BelteTixMain.kelimeKontrol(this.Name, "Yet:") + yetiskin.ToString();
                barStaticItem2.Caption = BelteTixMain.kelimeKontrol(this.Name, "Çoc:") + cocuk.ToString();
                barStaticItem3.Caption = BelteTixMain.kelimeKontrol(this.Name, "Beb:") + beb.ToString();
                barStaticItem4.Caption = BelteTixMain.kelimeKontrol(this.Name, "Toplam:") + (yetiskin + cocuk).ToString();
            }
        }

        /// <summary>
        /// Opens the change log for the focused row, keyed by table name and the row's RecId.
        /// </summary>
        private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TransferOperationDetailObject ano = (TransferOperationDetailObject)bandedGridView1.GetFocusedRow();
            if (ano == null) return;
            if (ano != null)
            {
                
                LogList frmLog=new LogList();
                frmLog.TableName="OperationTransferDetail";
                frmLog.RecId = ano.RecId.Value;
                frmLog.ShowDialog();
            }
        }

        /// <summary>
        /// Toggles check-in (status 2) the same way the no-show handler toggles status 1, and rows
        /// in status 1 are skipped. Unlike no-show, no lines are split and returnx is not checked
        /// before Calc and clean run.
        /// </summary>
        private void barButtonItem7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            int[] selectedHandles = bandedGridView1.GetSelectedRows();

        
            for (int i = 0; i < selectedHandles.Count(); i++)
            {
                TransferOperationDetailObject ano = (TransferOperationDetailObject)bandedGridView1.GetRow(selectedHandles[i]);
                if (ano != null)
                {
                    if (ano.SrcNoShow == 2 && ano.ReservationDetailId > 0)
                    {

                        BelteTixMain.rClient.UpdateNoShow(ano.RecId.Value, 0, false);
                        ano.SrcNoShow = 0;
                    }
                    else if (ano.SrcNoShow.GetValueOrDefault() == 0 && ano.ReservationDetailId > 0)
                    {

                        BelteTixMain.rClient.UpdateNoShow(ano.RecId.Value, 2, false);
                        ano.SrcNoShow = 2;
                    }
                    else if (ano.SrcNoShow == 2 && ano.ReservationDetailId == 0)
                    {

                        BelteTixMain.rClient.UpdateNoShow(ano.RecId.Value, 0, true);
                        ano.SrcNoShow = 0;
                    }
                    else if (ano.SrcNoShow.GetValueOrDefault() == 0 && ano.ReservationDetailId == 0)
                    {

                        BelteTixMain.rClient.UpdateNoShow(ano.RecId.Value, 2, true);
                        ano.SrcNoShow = 2;
                    }


                }
            }


          
            Calc(selectedHandles);

            clean();
            GetTransferInfo();
            gridControl1.RefreshDataSource();
            this.Cursor = Cursors.Default;


        }

        /// <summary>
        /// One selected row flattened for grouping in Seperate. CustomerId holds the row's RecId,
        /// and OnlyTrf is true when the row's ReservationDetailId is 0.
        /// </summary>
        private class Arac
        {
            public int TourVehicleId { get; set; }
            public int TransferArrId { get; set; }
            public bool OnlyTrf { get; set; }
            public int CustomerId { get; set; }
        }
    }
}
