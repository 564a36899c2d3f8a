/*
 * Recalculates shop figures for tour customers through the remote client and reloads the affected
 * rows into ShopCalcControlList, the in-memory list bound to bandedGridView1; it also locates
 * tickets in that grid. CalcRow sends one row to ShopCalculate, then focuses that row so
 * ShopRefresh, which keys off the focused row, reloads the right group. simpleButton2_Click
 * batches rows with InShop == 1, splits them by Control, and passes them to ShopRefreshAll. List
 * indexes are turned into grid row handles with GetRowHandle wherever a row is focused or
 * selected. The load and closing handlers restore and save the layout, grid state and one per-user
 * checkbox setting.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports.UI;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix {
	public partial class ShopCalControlEdit : XtraForm {
		/// <summary>
		/// Rebuilds the rows for the focused row's TicketCustomerId and RecId from the server, so a
		/// row must be focused before this is called. Server rows are fetched with the false flag
		/// first, and again with true when that returns nothing.
		/// </summary>
		public void ShopRefresh() {
			ShopCalcControl oShopCalcControl = (ShopCalcControl)bandedGridView1.GetFocusedRow();
			List<ShopCalcControl> ShopCalcControlListFinds = new List<ShopCalcControl>();
			
			// Every entry found shares one key, so each pass fetches and replaces the same group.
			// ToList takes a snapshot, so the RemoveAll and InsertRange calls below do not disturb
			// the loop.
			ShopCalcControlListFinds = ShopCalcControlList.Where(p => p.TicketCustomerId == oShopCalcControl.TicketCustomerId && p.RecId == oShopCalcControl.RecId).ToList();
			// Rebinding moves focus, so the handle is saved here and restored once the grid has
			// been refreshed.
			int lnActiveRowHandle = bandedGridView1.FocusedRowHandle;
			foreach (ShopCalcControl oShopCalcControls in ShopCalcControlListFinds) {
				List<ShopCalcControl> oldTicket = BelteTixMain.rClient.GetShopCalcControl(oShopCalcControls.TicketCustomerId, oShopCalcControls.RecId.Value, false);
				if (oldTicket.Count == 0) {
					oldTicket = BelteTixMain.rClient.GetShopCalcControl(oShopCalcControls.TicketCustomerId, oShopCalcControls.RecId.Value, true);
				}
				// Starting at 1 leaves the first row of the group untouched, so the counts appear
				// only on that row. The rest get null counts and zero shop figures.
				for (int j = 1; j < oldTicket.Count; j++)
				{
					oldTicket[j].Adult = null;
					oldTicket[j].Teen = null;
					oldTicket[j].Child = null;
					oldTicket[j].Baby = null;
					oldTicket[j].CancelAdult = null;
					oldTicket[j].CancelBaby = null;
					oldTicket[j].CancelChild = null;
					oldTicket[j].SellAdult = null;
					oldTicket[j].SellBaby = null;
					oldTicket[j].SellChild = null;
					oldTicket[j].ShopAdult = 0;
					oldTicket[j].ShopChild = 0;
					oldTicket[j].ShopInfant = 0;
					oldTicket[j].ShopTeen = 0;
				}

				// The index is taken before RemoveAll so the fresh rows go back where the old
				// group began; a group at indexes 5 to 7 is removed and the new rows are inserted
				// from index 5.
				int FindIndexcl = ShopCalcControlList.FindIndex(p => p.TicketCustomerId == oldTicket[0].TicketCustomerId && p.RecId == oldTicket[0].RecId);
				ShopCalcControlList.RemoveAll(p => p.TicketCustomerId == oldTicket[0].TicketCustomerId && p.RecId == oldTicket[0].RecId);
				ShopCalcControlList.InsertRange(FindIndexcl, oldTicket);
			}
			shopCalcControlBindingSource.DataSource = ShopCalcControlList;
			ShopSummaryView();
			gridControl1.RefreshDataSource();
			bandedGridView1.FocusedRowHandle = lnActiveRowHandle;
			getold();
			// The filter shows only rows whose TicketShopCustomerId is not 0.
			ColumnFilterInfo myfi = new ColumnFilterInfo(ColumnFilterType.AutoFilter, "TicketShopCustomerId <> 0");
			bandedGridView1.ActiveFilter.Add(bandedGridView1.Columns["colTicketShopCustomerId"], myfi);

		}
		/// <summary>
		/// lnFindType 0 searches by ticket number and series, and any other value searches by
		/// record id. Empty search text does nothing.
		/// </summary>
		public void FindTicket(int lnFindType, string lcSearchText, string lcserie) {
			if (Convert.ToString(lcSearchText).Length > 0) {
				// Non-numeric text is reported as not found before the sort is cleared and the
				// wait form is shown.
				int lnSearchNo;
				if (!int.TryParse(lcSearchText, out lnSearchNo)) {
					XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilet Bulunamadı"));
					return;
				}
				// The current sort is copied, cleared for the lookup and put back near the end.
				GridColumnSortInfoCollection savedSortInfo = new GridColumnSortInfoCollection(bandedGridView1);
				foreach (GridColumnSortInfo info in bandedGridView1.SortInfo) {
					savedSortInfo.Add(info);
				}
				bandedGridView1.SortInfo.Clear();
				if (!BelteTixMain.Splash.IsSplashFormVisible)
				{
					BelteTixMain.Splash.ShowWaitForm();
				}
				Ticket oTick = new Ticket();
				// Of all tickets with this number and series, the first one not deleted is used.
				// If only deleted ones exist, the user is told and the method returns. If none
				// exist, oTick stays the newly constructed Ticket and is judged by the RecId check
				// below.
				if (lnFindType == 0) {
					List<Ticket> TicketList=BelteTixMain.rClient.GetTicketByTicketNo(lnSearchNo,lcserie);
					   List<Ticket> TicketListNotDel=TicketList.Where(cl => cl.Deleted != 1).ToList();
					if (TicketListNotDel.Count() >0)
					{
						oTick = TicketListNotDel[0];
					}
					else {
						List<Ticket> TicketListDel = TicketList.Where(cl => cl.Deleted == 1).ToList();
						if (TicketListDel.Count() >0)
						{
							XtraMessageBox.Show("Bilet Silinmiş");
							if (BelteTixMain.Splash.IsSplashFormVisible)
							{
								BelteTixMain.Splash.CloseWaitForm();
							}
							return;
						}
					}

				}
				else {
					// A null result means not found, and Deleted == 1 means deleted; both close
					// the wait form and return.
					oTick = BelteTixMain.rClient.GetTicketByRecId(lnSearchNo);
					if (oTick !=null && oTick.Deleted == 1) {
						XtraMessageBox.Show("Bilet Silinmiş");
						if (BelteTixMain.Splash.IsSplashFormVisible)
						{
							BelteTixMain.Splash.CloseWaitForm();
						}
						return;
					}
					if(oTick ==null) {
						XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilet Bulunamadı"));
						if (BelteTixMain.Splash.IsSplashFormVisible)
						{
							BelteTixMain.Splash.CloseWaitForm();
						}
						return;
					}
					
				}
				if (oTick!=null) { 
				if (oTick.RecId!= 0) {

						
						// FindIndex returns -1 when the ticket has no row in the loaded list; the
						// list index is mapped to a grid row handle before it is focused.
						int lnFirsTicketCustomerId =ShopCalcControlList.FindIndex(p => p.TicketId==oTick.RecId);
					int lnTicketRowHandle = bandedGridView1.GetRowHandle(lnFirsTicketCustomerId);
					if (bandedGridView1.IsValidRowHandle(lnTicketRowHandle)) {
					// The selection on the previously focused row is cleared before focus moves to
					// the found ticket's row.
					bandedGridView1.UnselectRow(bandedGridView1.FocusedRowHandle);
					bandedGridView1.FocusedRowHandle = lnTicketRowHandle;
					bandedGridView1.SelectRow(lnTicketRowHandle);
					} else {
						XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilet Bulunamadı"));
					}
				} else {
					XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilet Bulunamadı"));
				}
			}
				else {
					XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilet Bulunamadı"));
				}
				// The sort copied at the start is restored, then the view re-reads its data.
				foreach (GridColumnSortInfo info in savedSortInfo) {
					bandedGridView1.SortInfo.Add(info);
				}
				bandedGridView1.RefreshData();
				if (BelteTixMain.Splash.IsSplashFormVisible) {
					BelteTixMain.Splash.CloseWaitForm();
				}
			}
		}
		/// <summary>
		/// Exports the grid to an xls document.
		/// </summary>
		private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			FormExtensions.Export2AnyDocument(this, "xls", gridControl1);
		}
		/// <summary>
		/// The default layout is registered before the saved one is loaded. checkEdit3 is read from
		/// a key built from its name, the form name and the user code, with "false" as the default.
		/// </summary>
		private void ShopCalControlEdit_Load(object sender, EventArgs e) {
			BelteTixMain.AddDefaultLayout(ShopLayoutControl, this.Name);
			BelteTixMain.loadlayout(this.Name, ShopLayoutControl);
			checkEdit3.Checked = Convert.ToBoolean(ExportExcelTool.LoadRegedit(checkEdit3.Name + this.Name + BelteTixMain.bizimUser.UserCode, "false"));
				dateEdit3.DateTime = DateTime.Today;
				TourEnddateEdit4.DateTime = DateTime.Today;
				bandedGridView1.ClearColumnsFilter();
				BelteTixMain.loadGrid(this.Name, gridControl1);
				barButtonItem17.Enabled = false;
				barButtonItem18.Enabled = false;
				colInShop.OptionsColumn.AllowEdit = false;
				// Buttons 17 and 18 and GirdiYetkisi are enabled only when a rights entry exists
				// for "TourShopCustomers" with action 25 and Authorized 1. It is taken from the
				// group rights when UseGroupRight is 1 and from the user's own rights otherwise.
				if (BelteTixMain.bizimUser.UseGroupRight == 1)
				{
					if (BelteTixMain.bizimUser.UserGroup1.UserGroupRights.Where(cl => cl.FormName == "TourShopCustomers" && cl.ActionId == 25 && cl.Authorized == 1).FirstOrDefault() != null)
					{
						GirdiYetkisi = true;
						barButtonItem17.Enabled = true;
						barButtonItem18.Enabled = true;
					}
				}
				else {
					if (BelteTixMain.bizimUser.UserRights.Where(cl => cl.FormName == "TourShopCustomers" && cl.ActionId == 25 && cl.Authorized == 1).FirstOrDefault() != null)
					{
						GirdiYetkisi = true;
						barButtonItem17.Enabled = true;
						barButtonItem18.Enabled = true;
					}
				}
				// Only pivot reports whose Category matches this form's category are bound.
				pivotReportBindingSource.DataSource = BelteTixMain.rClient.GetPivotReportList().Where(p => p.Category == category).ToList();
				colShopInfant.OptionsColumn.AllowEdit = true;
				colShopAdult.OptionsColumn.AllowEdit = true;
				colShopChild.OptionsColumn.AllowEdit = true;
				colShopTeen.OptionsColumn.AllowEdit = true;
				colCode1.OptionsColumn.AllowEdit = true;
				colCode2.OptionsColumn.AllowEdit = true;
				colCode3.OptionsColumn.AllowEdit = true;
				TipilookUpEdit1.ShowPopup();
				TipilookUpEdit1.ClosePopup();
				TipilookUpEdit1.Properties.PopupFormMinSize = new Size(100, 200);
		}

		/// <summary>
		/// Exports the grid to a pdf document.
		/// </summary>
		private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			FormExtensions.Export2AnyDocument(this, "pdf", gridControl1);
		}

		/// <summary>
		/// Forwards the click to barButtonItem1.
		/// </summary>
		private void barButtonItem8_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			barButtonItem1.PerformClick();
		}

		/// <summary>
		/// Forwards the click to barButtonItem7.
		/// </summary>
		private void barButtonItem9_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			barButtonItem7.PerformClick();
		}

		private void barButtonItem12_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			CheckSelects(1);
		}
		/// <summary>
		/// Sends one row to ShopCalculate with Control 0. RecId, ShopId and TdTourId must have
		/// values, since .Value throws InvalidOperationException on null. A null BirthDate is sent
		/// as 1900-01-01.
		/// </summary>
		private void CalcRow(ShopCalcControl oShopCustomer) {
			List<ShopCustomer> oShopCustomerList = new List<ShopCustomer>();
			if (ShopCalcControlList.Count > 0) {
				oShopCustomerList.Add(new ShopCustomer() {
					RecId = oShopCustomer.RecId.Value,
					ShopId = oShopCustomer.ShopId.Value,
					TourDate1 = Convert.ToDateTime(oShopCustomer.TourDate1),
					TourId = oShopCustomer.TdTourId.Value,
					Ticket = new Ticket(),
					Ddate = Convert.ToDateTime(oShopCustomer.BirthDate ?? new DateTime(1900, 01, 01)),
					ShopDate = Convert.ToDateTime(oShopCustomer.ShopDate),
					TicketShopCustomerId = oShopCustomer.TicketShopCustomerId,
					TicketCustomerId = oShopCustomer.TicketCustomerId,
					Control = 0
				});
				oShopCustomerList[0].Ticket.Operator = oShopCustomer.operatorId;
			}
			if (oShopCustomerList != null)
			{
				// Selecting and focusing the row here is what lets ShopRefresh, which reads the
				// focused row, reload this row's group after the calculation.
				int FoundRow = bandedGridView1.GetRowHandle(ShopCalcControlList.FindIndex(p => p.TicketCustomerId == oShopCustomer.TicketCustomerId && p.RecId == oShopCustomer.RecId));
				bandedGridView1.SelectRow(FoundRow);
				bandedGridView1.FocusedRowHandle = FoundRow;
				if (!BelteTixMain.Splash.IsSplashFormVisible)
				{
					BelteTixMain.Splash.ShowWaitForm();
				}
				returnMessage returnMesaage = BelteTixMain.rClient.ShopCalculate(oShopCustomerList, true);
				if (BelteTixMain.Splash.IsSplashFormVisible)
				{
					BelteTixMain.Splash.CloseWaitForm();
				}
				
					// On error the message is shown and the row stays selected; on success the
					// group is reloaded and the row is unselected.
					if (returnMesaage.ErrorType != 0) {
					System.Windows.Forms.MessageBox.Show(returnMesaage.Message);
					}
					else {
						if (BelteTixMain.Splash.IsSplashFormVisible)
						{
						BelteTixMain.Splash.CloseWaitForm();
					}
						ShopRefresh();
						bandedGridView1.UnselectRow(FoundRow);
					}


			}
		}
		/// <summary>
		/// Collects rows with InShop == 1, keeping one entry per RecId and TicketCustomerId pair,
		/// so the first row of a pair decides its Control. ControlcheckEdit2 then chooses whether
		/// entries with Control 1 or Control 0 are calculated.
		/// </summary>
		private void simpleButton2_Click(object sender, EventArgs e) {
			List<ShopCustomer> oShopCustomerList = new List<ShopCustomer>();
			if (ShopCalcControlList.Count > 0) {
				foreach (ShopCalcControl oShopCustomer in ShopCalcControlList.Where(p=> p.InShop==1).ToList()) {
					ShopCustomer getShopCustomer = oShopCustomerList.Where(p => p.RecId== oShopCustomer.RecId && p.TicketCustomerId== oShopCustomer.TicketCustomerId).FirstOrDefault();
					if (getShopCustomer == null)
					{
						oShopCustomerList.Add(new ShopCustomer()
						{
							RecId = oShopCustomer.RecId.Value,
							ShopId = oShopCustomer.ShopId.Value,
							TourDate1 = Convert.ToDateTime(oShopCustomer.TourDate1),
							TourId = oShopCustomer.TdTourId.Value,
							Ticket = new Ticket(),
							Ddate = Convert.ToDateTime(oShopCustomer.BirthDate ?? new DateTime(1900, 01, 01)),
							ShopDate = Convert.ToDateTime(oShopCustomer.ShopDate),
							TicketShopCustomerId = oShopCustomer.TicketShopCustomerId,
							TicketCustomerId = oShopCustomer.TicketCustomerId,
							Control = Convert.ToInt16(oShopCustomer.Control)

						});
						oShopCustomerList.Last().Ticket.Operator = oShopCustomer.operatorId;
					}
				}
			}
			if (oShopCustomerList != null) {
				if (ControlcheckEdit2.Checked)
				{
					List<ShopCustomer> oShopCustomerList1 = oShopCustomerList.Where(p => p.Control == 1).ToList();
					if (!BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.ShowWaitForm();
					returnMessage msg = BelteTixMain.rClient.ShopCalculate(oShopCustomerList1, true);
					if (msg.ErrorType != 0)
					{
						if (BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.CloseWaitForm();
						System.Windows.Forms.MessageBox.Show(msg.Message);
						return;
					}
					if (BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.CloseWaitForm();
					ShopRefreshAll(ShopCalcControlList.Where(p => p.Control == 1 && p.InShop==1).ToList());
					// When checkEdit3 is checked, every InShop row, whatever its Control, has its
					// stored Amount multiplied by ShopAdult and saved; an Amount of 50 with
					// ShopAdult 3 is saved as 150. The rows are then reloaded again.
					if (checkEdit3.Checked)
					{
						List<ShopCalcControl> ShopCalcControlList2 = ShopCalcControlList.Where(p => p.InShop == 1).ToList();
						foreach (ShopCalcControl oShopCalcControl1 in ShopCalcControlList2) {
							TicketShopCustomer oTicketShopCustomer = BelteTixMain.rClient.GetTicketShopCustomer(oShopCalcControl1.TicketCustomerId, oShopCalcControl1.RecId.Value);
							oTicketShopCustomer.Amount = oShopCalcControl1.ShopAdult * oTicketShopCustomer.Amount;
							oTicketShopCustomer.State = State.Unchanged;
							BelteTixMain.rClient.UpdateTicketShopCustomer(oTicketShopCustomer);

						}
						ShopRefreshAll(ShopCalcControlList.Where(p => p.Control == 1 && p.InShop == 1).ToList());
					}
				}
				else
				{
					List<ShopCustomer> oShopCustomerList1 = oShopCustomerList.Where(p => p.Control == 0).ToList();
					if (!BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.ShowWaitForm();
					returnMessage msg = BelteTixMain.rClient.ShopCalculate(oShopCustomerList1, true);
					if (msg.ErrorType != 0) {
						if (BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.CloseWaitForm();
						System.Windows.Forms.MessageBox.Show(msg.Message);
						return;
					}
					// Rows with a null Control are refreshed here along with those whose Control
					// is 0.
					ShopRefreshAll(ShopCalcControlList.Where(p => p.Control.GetValueOrDefault() == 0 && p.InShop == 1).ToList());
					if (BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.CloseWaitForm();
				}
			}
		}

		/// <summary>
		/// A positive barEditItem2 value is cleared, and the form is re-localized and its grid
		/// reloaded before the grid state is saved. The saved state therefore follows that reload.
		/// </summary>
		private void ShopCalControlEdit_FormClosing(object sender, FormClosingEventArgs e) {
			if (Convert.ToInt32(barEditItem2.EditValue) > 0) {
				barEditItem2.EditValue = null;
				FormExtensions.localize(this, false, Name);
				BelteTixMain.loadGrid(this.Name, gridControl1);
			}
			BelteTixMain.saveGrid(this.Name, gridControl1);
			ExportExcelTool.SetRegedit(checkEdit3.Name + this.Name + BelteTixMain.bizimUser.UserCode, checkEdit3.Checked.ToString());
			BelteTixMain.savelayout(this.Name, ShopLayoutControl);
		}
		/// <summary>
		/// Closes the wait form and shows the returned message when ErrorType is not 0.
		/// </summary>
		private void rClient_UpdateTicketShopCustomerCompleted(returnMessage e) {
			if (BelteTixMain.Splash.IsSplashFormVisible)
			{
				BelteTixMain.Splash.CloseWaitForm();
			}
			if (e.ErrorType != 0)
			{
				XtraMessageBox.Show(e.Message);
			}
			else {
				if (BelteTixMain.Splash.IsSplashFormVisible)
				{
					BelteTixMain.Splash.CloseWaitForm();
				}
			}
		}
	}
}
