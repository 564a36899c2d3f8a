/*
 * Manages the tour list and the price grid of the tour price form. When the focused row in
 * gridView5 changes, the tour's price, charge, shop, quotation and detail data are requested
 * asynchronously, and RefreshExtras runs. Toolbar handlers first run the SecControl check on the
 * tour's Authority. They then open TourEdit, show a log, or cancel the tour by marking it and its
 * prices Deleted before sending UpdateTourAsync under the wait form. The price grid,
 * bandedGridView1, fills defaults on new rows and keeps each row's State current. It also forces
 * numeric cells to be non-negative and refills serviceBindingSource from the chosen supplier's
 * price list.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraSplashScreen;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
	public partial class TourPriceList : XtraForm
	{
		private void gridView5_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			// Convert.ToInt32 turns a null cell into 0, so with no focused tour no data is
			// requested, but RefreshExtras still runs.
			int tourId = Convert.ToInt32(gridView5.GetRowCellValue(gridView5.FocusedRowHandle, colRecId));
			if (tourId > 0)
			{
				// The five requests are all sent at once, and each names its own completion
				// callback; this method does not set the order in which their results are handled.
				BelteTixMain.rClient.GetTourPricelistByTourAsync(tourId, oClient_GetTourPricelistByTourCompleted);
				BelteTixMain.rClient.GetTourChargelistByTourAsync(tourId, oClient_GetTourChargeListByTourCompleted);
				BelteTixMain.rClient.GetTourShoplistByTourAsync(tourId, oClient_GetTourShoplistByTourCompleted);
				BelteTixMain.rClient.GetTourAsync(tourId, oClient_GetTourCompleted);
				BelteTixMain.rClient.GetTourQuotationlistByTourAsync(tourId, oClient_GetTourQuotationlistByTourCompleted);
			}
			RefreshExtras();
		}

		private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (gridView5.RowCount > 0)
			{
				Tour tour = (Tour)gridView5.GetFocusedRow();
				if (null == tour)
				{
					return;
				}
				// SecControl's result is trimmed to a string. Any non-empty text means the action
				// is refused, and that text is shown in place of opening the editor.
				string securityMessage = BelteTixMain.SecControl(formName, tour.Authority, islemTipi.Duzeltme).ToString().Trim();
				if (securityMessage.Length > 0)
				{
					MessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, securityMessage), BelteTixMain.kelimeKontrol(base.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				TourEdit tourEdit = new TourEdit();
				// The same TourEdit form is opened with the islemTipi mode and the tour's RecId;
				// the mode is what sets this handler apart from the view handler.
				tourEdit.Show(islemTipi.Duzeltme, tour.RecId);
			}
		}

		private void barButtonItem4_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (gridView5.RowCount > 0)
			{
				Tour oDefinition = (Tour)gridView5.GetFocusedRow();
				// Like the edit and cancel handlers, this one checks for a null focused row before
				// reading Authority.
				if (null == oDefinition)
				{
					return;
				}
				// Same check as editing, but for islemTipi.Izleme, so a user may be allowed to
				// view a tour without being allowed to change it.
				string securityMessage = BelteTixMain.SecControl(formName, oDefinition.Authority, islemTipi.Izleme).ToString().Trim();
				if (securityMessage.Length > 0)
				{
					MessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, securityMessage), BelteTixMain.kelimeKontrol(base.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				TourEdit tourEdit = new TourEdit();
				tourEdit.Show(islemTipi.Izleme, oDefinition.RecId);
			}
		}

		private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (gridView5.RowCount > 0)
			{
				Tour tour = (Tour)gridView5.GetFocusedRow();
				if (null == tour)
				{
					return;
				}
				string securityMessage = BelteTixMain.SecControl(formName, tour.Authority, islemTipi.Iptal).ToString().Trim();
				if (securityMessage.Length > 0)
				{
					MessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, securityMessage), BelteTixMain.kelimeKontrol(base.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				if (MessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Tur İptalini Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(base.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// The tour and each of its prices are marked Deleted on the client objects, so
					// the one UpdateTourAsync call carries the cancellation of the whole set.
					tour.State = State.Deleted;
					foreach (TourPrice tourPrice in tour.TourPrices)
					{
						tourPrice.State = State.Deleted;
					}
					BelteTixMain.rClient.UpdateTourAsync(tour, oClient_UpdateTourCompleted);
					// The wait form is shown only if it is not already up, which avoids a second
					// ShowWaitForm while another request is pending.
					if (!BelteTixMain.Splash.IsSplashFormVisible)
					{
						BelteTixMain.Splash.ShowWaitForm();
					}
				}
			}
		}

		private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Which grid has focus picks whose log is shown. The price log opens with no
			// SecControl check, while the tour log needs islemTipi.Log.
			if (gridControlPrice.IsFocused ? true : false)
			{
				TourPrice tourPrice = (TourPrice)bandedGridView1.GetFocusedRow();
				if (null != tourPrice ? true : false)
				{
					LogList oLog = new LogList();
					oLog.TableName = "TourPrice";
					oLog.RecId = tourPrice.RecId;
					oLog.ShowDialog();
				}
			}
			if (gridControl5.IsFocused ? true : false)
			{
				Tour focusedRow = (Tour)gridView5.GetFocusedRow();
				if (null != focusedRow ? true : false)
				{
					string securityMessage = BelteTixMain.SecControl(formName, focusedRow.Authority, islemTipi.Log).ToString().Trim();
					if (securityMessage.Length > 0)
					{
						MessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, securityMessage), BelteTixMain.kelimeKontrol(base.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
					LogList logList = new LogList();
					logList.TableName = "Tour";
					logList.RecId = focusedRow.RecId;
					logList.ShowDialog();
				}
			}
		}

		private void bandedGridView1_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
		{
			Tour tour = (Tour)gridView5.GetFocusedRow();
			TourPrice tourPrice = (TourPrice)bandedGridView1.GetFocusedRow();
			// With no focused tour, tour is null here and the tour and its currency are not set.
			if (null != tour)
			{
				// Only the tour id is set here; the tour's currency is copied further down, after
				// the block of zero defaults.
				tourPrice.Tour = tour.RecId;
			}
			// New rows start as Added. CellValueChanged keeps that state, so the row is sent as an
			// insert and not as an update.
			tourPrice.State = State.Added;
			tourPrice.AdultPrice = 0.0;
			tourPrice.BabyAge1 = 0;
			tourPrice.BabyAge2 = 0;
			tourPrice.BabyPrice = 0.0;
			tourPrice.BabyRate = 0;
			tourPrice.ChildAge1 = 0;
			tourPrice.ChildAge2 = 0;
			tourPrice.ChildPrice = 0.0;
			tourPrice.ChildRate = 0;
			tourPrice.Currency = 0;
			tourPrice.PriceType = 0;
			tourPrice.RecordUser = BelteTixMain.bizimUser.UserCode;
			tourPrice.RecordDate = DateTime.Now;
			if (null != tour)
			{
				// This overwrites the Currency of 0 set above with the tour's own currency.
				tourPrice.Currency = tour.Currency;
			}
			// Sales and stay date ranges both default to the working period from
			// RenlatorParamater. The row is kept in newRow for use elsewhere in the form.
			tourPrice.SalesDateBegin = BelteTixMain.RenlatorParamater.WorkingPeriodBegin;
			tourPrice.SalesDateEnd = BelteTixMain.RenlatorParamater.WorkingPeriodEnd;
			tourPrice.BeginDate = BelteTixMain.RenlatorParamater.WorkingPeriodBegin;
			tourPrice.EndDate = BelteTixMain.RenlatorParamater.WorkingPeriodEnd;
			newRow = tourPrice;
		}

		private void bandedGridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			TourPrice focusedRow = (TourPrice)bandedGridView1.GetFocusedRow();
			if (null != focusedRow)
			{
				// Only rows that are not Added become Updated. Editing a freshly added row leaves
				// it Added.
				if (focusedRow.State != State.Added)
				{
					focusedRow.State = State.Updated;
				}
				if (e.Column.FieldName == "ChildRate" || e.Column.FieldName == "ChildPrice" || e.Column.FieldName == "ChildAge2" || e.Column.FieldName == "ChildAge1" || e.Column.FieldName == "BabyRate" || e.Column.FieldName == "BabyPrice" || e.Column.FieldName == "BabyAge2" || e.Column.FieldName == "BabyAge1" || e.Column.FieldName == "AdultPrice1" || e.Column.FieldName == "Currency" || e.Column.FieldName == "AdultPrice")
				{
					// A cleared or negative value in any listed numeric column is set back to 0;
					// for example, entering -5 in ChildPrice stores 0.
					if (null == e.Value)
					{
						// Writing the cell raises this handler again, this time with 0, which
						// passes both checks and makes no further change.
						bandedGridView1.SetFocusedRowCellValue(e.Column, 0);
					}
					else if (Convert.ToDecimal(e.Value) < 0m)
					{
						bandedGridView1.SetFocusedRowCellValue(e.Column, 0);
					}
				}
				if (e.Column == colSupplierId1)
				{
					// Clearing the supplier empties the service lookup and returns, so no supplier
					// price list is fetched.
					if (null == e.Value)
					{
						serviceBindingSource.DataSource = "";
						return;
					}
					// This call is synchronous, so the UI waits while the supplier's price list is
					// loaded; its ServiceId values limit which services the lookup offers.
					List<SupplierPrice> supplierPricelistBySupplier = BelteTixMain.rClient.GetSupplierPricelistBySupplier(Convert.ToInt32(focusedRow.SupplierId), 0);
					List<int?> oServices = supplierPricelistBySupplier.AsEnumerable().Where((SupplierPrice cl) => cl.SupplierId == (int?)bandedGridView1.GetFocusedRowCellValue(colSupplierId1)).Select((SupplierPrice cl) => cl.ServiceId).ToList();
					// The projection gives the lookup ServiceCode, ServiceName and RecId columns, as its
					// other fillings do. RecId is the value matched against the service id.
					serviceBindingSource.DataSource = (from cl in BelteTixMain.ServiceList.Where((Service cl) => oServices.Contains(cl.RecId)).Select((Service cl) => new
					{
						ServiceCode = cl.ServiceCode,
						ServiceName = cl.ServiceName,
						RecId = cl.RecId
					})
													   select new
													   {
														   ServiceCode = cl.ServiceCode,
														   ServiceName = cl.ServiceName,
														   RecId = cl.RecId
													   }).ToList();
				}
			}
		}

		private void bandedGridView1_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
		{
			// NoAction turns off the grid's own error handling, so only this message box, passed
			// through kelimeKontrol, is shown for the invalid row.
			e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
			DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, e.ErrorText), BelteTixMain.kelimeKontrol(base.Name, "Kayıt Hata"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		private void gridView5_Layout(object sender, EventArgs e)
		{
		}

		private void simpleButton1_Click(object sender, EventArgs e)
		{
			if (bandedGridView1.RowCount > 0 && MessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Tur Fiyat İptalini Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(base.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// Validate commits any cell still being edited before the focused price is read
				// and marked Deleted.
				Validate();
				TourPrice tourPrice = (TourPrice)bandedGridView1.GetFocusedRow();
				if (null == tourPrice)
				{
					return;
				}
				tourPrice.State = State.Deleted;
				// islem is set to Iptal before the asynchronous price update is sent.
				islem = islemTipi.Iptal;
				BelteTixMain.rClient.UpdateTourPriceAsync(tourPrice, oClient_UpdateTourPriceCompleted);
				if (!BelteTixMain.Splash.IsSplashFormVisible)
				{
					BelteTixMain.Splash.ShowWaitForm();
				}
			}
		}

		/// <summary>
		/// Setting Handled cancels the spin, so the mouse wheel or arrow keys do not change the
		/// editor's value; the other Spin handlers below do the same.
		/// </summary>
		private void repositoryItemLookUpEdit1_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
		{
			e.Handled = true;
		}

		private void repositoryItemLookUpEdit2_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
		{
			e.Handled = true;
		}

		private void repositoryItemDateEdit1_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
		{
			e.Handled = true;
		}

		private void repositoryItemCalcEdit1_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
		{
			e.Handled = true;
		}

		private void repositoryItemCalcEdit4_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
		{
			e.Handled = true;
		}

		private void gridView5_DoubleClick(object sender, EventArgs e)
		{
			// A double-click on a tour row raises duzbarButtonItem3's click, just as pressing that
			// button would.
			duzbarButtonItem3.PerformClick();
		}

		private void gridView5_DoubleClick_1(object sender, EventArgs e)
		{
			duzbarButtonItem3.PerformClick();
		}

		private void repositoryItemLookUpEdit2_KeyDown(object sender, KeyEventArgs e)
		{
		}
	}
}
