/*
 * Loads flight lists, totals operator costs and transfer prices, and handles the events of the
 * gridView2 transfer grid. FlightSourceRefresh filters the cached oInfo flights by radioGroup1's
 * index, and gridView2_FocusedRowChanged sets that index from the focused row's GD value. Cell
 * edits are written back through rClient.UpdateTransferInfo as soon as they happen. The drawing
 * and display-text handlers blank placeholder dates and apply row colours. Unbound columns look up
 * region and market names in the BelteTixMain lists, and selection changes total passenger counts
 * into bar captions.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Data;
using BelteTix.Framework;
using Renlator.Library;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
	public partial class TransferOperationList : DevExpress.XtraEditors.XtraForm
	{
		#region dialog

		void FlightSourceRefresh()
		{
			// oInfo is fetched only while it is empty, so later calls reuse the cached list; an
			// empty server result is fetched again on the next call.
			if (oInfo.Count == 0)
			{
				oInfo = BelteTixMain.rClient.GetFlightInfo("");
			}

			// RoundTrip is compared with the selected index, so only index 0 or 1 can match and
			// rows with a null RoundTrip never match. Index 2 leaves both sources as they were.
			if (radioGroup1.SelectedIndex!=2)
			{
				// Each source gets its own list built from the same filter.
				FlightArrSource.DataSource = oInfo.Where(r => (r.RoundTrip != null ? (int)r.RoundTrip : (int?)null) == radioGroup1.SelectedIndex).ToList();
				FlightDepSource.DataSource = oInfo.Where(r => (r.RoundTrip != null ? (int)r.RoundTrip : (int?)null) == radioGroup1.SelectedIndex).ToList();
			}
		}
		#endregion dialog
	
		#region operatör

		/// <summary>
		/// Grouping on vehicle, cost and currency counts rows that share all three only once. For
		/// example, rows on vehicle 5 at 100, 100 and on vehicle 6 at 100 give the groups (5,100)
		/// and (6,100), for a total of 200.
		/// </summary>
		Nullable<double> getcost(int OperatorId, List<TransferInfo> og, string targetcurr)//Operatör altına odemeye yapılacaktan girilen ARR ve DEP transferların topluyoruz.
		{
			var tebilgileri = new List<TransferInfo>();

			// Rows with no vehicle (TourVehicleId of 0 or less) are left out of the total.
			tebilgileri = og.Where(p => p.OperatorId == OperatorId).ToList().Where(p => p.TourVehicleId > 0).ToList();//Boyle aralarında deperde arrda olmasından dolayı çift ekleme olabiliyordu

			foreach (TransferInfo p in tebilgileri)
			{
				// Converts each row's cost into targetcurr in place, before grouping, so grouping
				// and summing see converted amounts. This overwrites Cost and CostCurrencyId on the
				// objects in og, so a second call on the same list converts from targetcurr. A
				// blank targetcurr leaves costs in their own currencies.
				if (p.Cost > 0 && p.CostCurrencyId > 0 && !String.IsNullOrEmpty(targetcurr))
				{ p.Cost = KurCevir((double)p.Cost, (Int32)p.CostCurrencyId, targetcurr); p.CostCurrencyId = BelteTixMain.currencyList.Where(c => c.CurencyCode == targetcurr).FirstOrDefault().RecId; }
			}

			List<Tuple<double?, int?>> cTopl = tebilgileri.GroupBy(cl => new { TourVehicleId = cl.TourVehicleId, Cost = cl.Cost, CostCurrencyId = cl.CostCurrencyId }).Select(g => Tuple.Create(g.Key.Cost, g.Key.CostCurrencyId)).ToList();

			double? costTotal = cTopl.Sum(p => p.Item1);
			if (costTotal == null) { costTotal = 0; }
			return costTotal;
		}
		/// <summary>
		/// Returns the RecId of the first group in og whose details contain a FormId equal to
		/// OperatorId, or 0 when no group has one.
		/// </summary>
		int getFormgroupName(int OperatorId, List<FormGroup> og)
		{
			int retCode = 0;
			foreach (FormGroup f in og)
			{
				FormGroupDetail fgd = f.FormGroupDetails.Where(p => p.FormId == OperatorId).FirstOrDefault();
				if (fgd != null)
				{
					retCode = f.RecId;
					break;
				};
			}
			return retCode;
		}
		/// <summary>
		/// Loads the groups for formName into the group lookup, clears the search lookup's value
		/// and opens the group lookup's popup on top of other controls.
		/// </summary>
		void GetGroup(string formName, SearchLookUpEdit searchlook, LookUpEdit grouplookup)
		{
			grouplookup.Properties.DataSource = BelteTixMain.rClient.GetFormGroupList(formName);
			searchlook.EditValue = null;
			grouplookup.Visible = true;
			grouplookup.BringToFront();
			grouplookup.ShowPopup();
		}


		#endregion operatör

		#region transfer

		/// <summary>
		/// Builds a comma-separated list of the distinct operators on the vehicle, in operatorList
		/// order. Ids missing from operatorList are skipped, and an empty string is returned when
		/// nothing matches.
		/// </summary>
		string GetOperator(List<TransferInfo> list, int VehId)
		{
			string strOperator = ""; ;
			var og = list.Where(p => p.TourVehicleId == VehId).ToList();
			if (og.Count > 0)
			{
				var Id = og.GroupBy(c => c.OperatorId).Select(g => g.Key).ToList();
				if (Id.Count > 0)
				{
					var rt = BelteTixMain.operatorList.Where(p => Id.Contains(p.RecId)).ToList();
					foreach (var r in rt)
					{
						strOperator += r.OperatorName + ",";
					}
				}
			}
			// Removes the comma left after the last name.
			strOperator = strOperator.TrimEnd(',');
			return strOperator;
		}
		/// <summary>
		/// Takes the passenger count (adult plus child, baby excluded) of the first row on the
		/// vehicle for that operator. If the vehicle has rows but none for OpId, the count is 0.
		/// </summary>
		int GetPax(List<TransferInfo> list, int VehId, int OpId)
		{
			int PaxTotal = 0;
			var og = list.Where(p => p.TourVehicleId == VehId).ToList();
			if (og.Count > 0)
			{
				TransferInfo t = og.Where(p => p.OperatorId == OpId).FirstOrDefault();
				if (t != null) { PaxTotal = t.Adult + t.Child; }
			}
			return PaxTotal;
		}
		/// <summary>
		/// A roundtrip of 0 sums arrival prices; any other value sums departure prices. Only the
		/// operator's rows priced in curr are counted, and null prices count as 0. For example,
		/// arrival prices of 30, 20 and null in curr give 50.
		/// </summary>
		Nullable<double> gettransfer(byte roundtrip, int OperatorId, List<TransferInfo> og, string curr)
		{
			if ((curr ?? "") == "") return 0;

			List<TransferInfo> tebilgileri = new List<TransferInfo>();
			if (roundtrip == 0)
			{
				tebilgileri = og.Where(p => p.OperatorId == OperatorId).ToList().Where(p => p.ArrTransferCurr == curr).ToList();//Transferlerde Para birimine gore ayrılıyorlar
			}
			else
			{
				tebilgileri = og.Where(p => p.OperatorId == OperatorId).ToList().Where(p => p.DeppTransferCurr == curr).ToList();//Transferlerde Para birimine gore ayrılıyorlar
			}
			Nullable<double> toplam = 0;
			if (roundtrip == 0)
			{
				toplam = tebilgileri.Sum(p => p.ArrTransfer ?? 0);
			}
			else
			{
				toplam = tebilgileri.Sum(p => p.DeppTransfer ?? 0);
			}
			if (toplam == null) { toplam = 0; }
			return toplam;
		}

		#endregion transfer

		/// <summary>
		/// Escape closes the customer popup only while it is visible, then calls readonlyyap(true).
		/// </summary>
		private void gridControlMusteri_KeyDown(object sender, KeyEventArgs e)
		{
			if (MusteripopupContainerControl1.Visible)
			{
				if (e.KeyCode == Keys.Escape)
				{
					MusteripopupContainerControl1.Hide();
					readonlyyap(true);
				}
			}
		}

		private void gridControlMusteri9_Load(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Both panels are checked on their own, so a single Escape closes each one that is open.
		/// </summary>
		private void gridControlVoucher1_KeyDown(object sender, KeyEventArgs e)
		{
			if (panelControlFenriro.Visible)
			{
				if (e.KeyCode == Keys.Escape)
				{
					panelControlFenriro.Visible = false;
					readonlyyap(true);
				}
			}
			if (MusteripopupContainerControl1.Visible)
			{
				if (e.KeyCode == Keys.Escape)
				{
					MusteripopupContainerControl1.Hide();
					readonlyyap(true);
				}
			}
		}

		private void gridView1_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Works on the focused row, so it relies on the edited row being the focused one. Every
		/// edit is saved at once.
		/// </summary>
		private void gridView2_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			TransferInfo oi = (TransferInfo)gridView2.GetFocusedRow();
			if (oi != null)
			{
				if (e.Column == colPickUpTime)
				{
					// A null edit value keeps hour and minute at 0, so the pickup time becomes
					// midnight on pDate.
					DateTime pt = new DateTime(1, 1, 1);
					if (e.Value != null) { pt = Convert.ToDateTime((e.Value)); }
					DateTime pd = pDate;
					// The date part always comes from pDate; only the edited hour and minute are
					// kept, and seconds are set to 0.
					oi.PickUpTime = new DateTime(pd.Year, pd.Month, pd.Day, pt.Hour, pt.Minute, 0);
				}
				// Once a vehicle is assigned, any edit clears DutyCodeRow.
				if (oi.TourVehicleId>0)
				{
					oi.DutyCodeRow = "";
				}
				BelteTixMain.rClient.UpdateTransferInfo(oi);
			}
		}

		private void gridView2_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
		{
			if (e.Column == colFlightTime)
			{
				if (e.Value == null)
				{
					return;
				}
				if ((e.Value).GetType() == typeof(System.DateTime))
				{
					// 1900-01-01 00:00 marks a missing flight time and is shown as blank.
					if (Convert.ToDateTime(e.Value) == new DateTime(1900, 1, 1, 0, 0, 0))
					{
						e.DisplayText = "";
					}
				}
			}
			if (e.Column == colMeetingTime1)
			{
				if (e.DisplayText == "00:00")
				{
					e.DisplayText = "";
				}
			}
			if (e.Column == colPickUpTime)
			{
				if (e.DisplayText == "00:00")
				{
					e.DisplayText = "";
				}
			}
		}

		private void gridView2_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			// Rows whose RecId is 0 get neither colour nor blanking.
			int id = Convert.ToInt32(gridView2.GetRowCellValue(e.RowHandle, colRecId));
			if (id != 0)
			{
				TransferInfo oi = (TransferInfo)gridView2.GetRow(e.RowHandle);
				if (oi != null)
				{
					String arkaplanRenk = oi.Color;

					// The row is painted only when oi.Color matches a name in colorList. While
					// checkEdit2 is checked, matching rows are painted transparent instead.
					foreach (SednaColors sc in colorList)
					{
						if (arkaplanRenk == sc.ColorName.ToString())
						{
							if (!checkEdit2.Checked)
							{
								System.Drawing.ColorConverter cc = new System.Drawing.ColorConverter();
								System.Drawing.Color c = (System.Drawing.Color)cc.ConvertFromString(arkaplanRenk);
								e.Appearance.BackColor = c;
							}
							else
							{
								e.Appearance.BackColor = System.Drawing.Color.Transparent;
							}
						}
					}
					if (e.Column == colPickUpTime)
					{
						// Both 1900-01-01 and 0001-01-01 mean an unset time, so each is blanked
						// for the pickup and flight columns.
						if (oi.PickUpTime == new DateTime(1900, 1, 1))
						{
							e.DisplayText = "";
						}
					}
					if (e.Column == colFlightTime)
					{
						if (oi.FlightTime == new DateTime(1900, 1, 1))
						{
							e.DisplayText = "";
						}
					}
					if (e.Column == colPickUpTime)
					{
						if (oi.PickUpTime == new DateTime(1, 1, 1))
						{
							e.DisplayText = "";
						}
					}
					if (e.Column == colFlightTime)
					{
						if (oi.FlightTime == new DateTime(1, 1, 1))
						{
							e.DisplayText = "";
						}
					}
				}
			}
		}

		/// <summary>
		/// The three unbound columns show the region of FromHotelId, the region of HotelId and the
		/// Remark of the operator's market. Any missing link in a lookup leaves the cell empty.
		/// </summary>
		private void gridView2_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
		{
			if (e.Column == bandedGridColumn1)
			{
				TransferInfo oi = (TransferInfo)e.Row;
				if (oi != null)
				{
					if (oi.FromHotelId > 0)
					{
						// A FromHotelId not found in hotelList leaves the cell empty.
						Region r = BelteTixMain.regionList.Where(c => c.RecId == BelteTixMain.hotelList.Where(p => p.RecId == oi.FromHotelId).Select(p => p.Region).FirstOrDefault()).FirstOrDefault();
						if (r != null)
						{
							e.Value = r.RegionName;
						}
					}
				}
			}
			if (e.Column == bandedGridColumn2)
			{
				TransferInfo oi = (TransferInfo)e.Row;
				if (oi != null)
				{
					if (oi.HotelId > 0)
					{
						Region r = BelteTixMain.regionList.Where(c => c.RecId == BelteTixMain.hotelList.Where(p => p.RecId == oi.HotelId).Select(p => p.Region).FirstOrDefault()).FirstOrDefault();
						if (r != null)
						{
							e.Value = r.RegionName;
						}
					}
				}
			}
			if (e.Column == bandedGridColumn3)
			{
				TransferInfo oi = (TransferInfo)e.Row;
				if (oi != null)
				{
					if (oi.OperatorId > 0)
					{
						Operator oy = BelteTixMain.operatorList.Where(c => c.RecId == oi.OperatorId).FirstOrDefault();
						if (oy != null)
						{
							if (oy.MarketId > 0)
							{
								Market m = BelteTixMain.MarketList.Where(c => c.RecId == oy.MarketId).FirstOrDefault();
								if (m != null)
								{
									e.Value = m.Remark;
								}
							}
						}
					}
				}
			}
		}

		private void gridView2_DoubleClick(object sender, EventArgs e)
		{
			// Runs the same action as pressing Enter in gridView2, then moves focus to gridView3.
			barButtonItem12.PerformClick();
			gridView3.Focus();
		}

		private void gridView2_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			TransferInfo oi = (TransferInfo)gridView2.GetFocusedRow();
			if (oi !=null)
			{
				CostbarEditItem7.EditValue = oi.Cost;
				// Shows blank when CostCurrencyId is set but absent from currencyList.
				CostCurbarEditItem8.EditValue = oi.CostCurrencyId > 0 ? (BelteTixMain.currencyList.Where(p => p.RecId == oi.CostCurrencyId).Select(p => p.CurencyCode).FirstOrDefault() ?? "") : "";

				// GD values other than "G" and "D" leave radioGroup1 unchanged.
				if (oi.GD == "G")
				{
					radioGroup1.SelectedIndex = 0; //Giden
				}
				if (oi.GD == "D")
				{
					radioGroup1.SelectedIndex = 1; //Donus
				}
			}
			else
			{
				CostbarEditItem7.EditValue = 0;
				CostCurbarEditItem8.EditValue = "";
			}
		}

		private void gridView2_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter does the same as a double-click on the grid.
			if(e.KeyCode == Keys.Return)
			{
				barButtonItem12.PerformClick();
				gridView3.Focus();
			}
		}

		private void gridView2_MouseDown(object sender, MouseEventArgs e)
		{
		}

		private void gridView2_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			int[] selectedRows = gridView2.GetSelectedRows();
			Nullable<int> Adult = 0, Child = 0, Baby = 0;

			// Totals are shown only when more than one row is selected; zero or one selected row
			// clears all five captions.
			if (selectedRows.Count() > 1)
			{
				foreach (int i in selectedRows)
				{
					TransferInfo oi = (TransferInfo)gridView2.GetRow(i);
					// Selected handles that resolve to no TransferInfo are skipped.
					if (oi == null) continue;
					Adult += oi.Adult;
					Child += oi.Child;
					Baby += oi.Baby;
				}
				YetbarButtonItem27.Caption =BelteTixMain.kelimeKontrol(this.Name, "Yet: ", false)+ Adult.ToString();
				CocbarButtonItem28.Caption = BelteTixMain.kelimeKontrol(this.Name, "Çoc: ", false) + Child.ToString();
				bebbarButtonItem66.Caption = BelteTixMain.kelimeKontrol(this.Name, "Beb: ", false) + Baby.ToString();
				// The total leaves out babies. For example, selected rows with adult/child/baby
				// counts of (2,1,1) and (3,0,0) show Yet 5, Çoc 1, Beb 1, Toplam 6 and Satır 2.
				TotalbarButtonItem28.Caption = BelteTixMain.kelimeKontrol(this.Name, "Toplam: ", false) + (Adult + Child).ToString();
				StrbarButtonItem62.Caption = BelteTixMain.kelimeKontrol(this.Name, "Satır: ", false) + (selectedRows.Count()).ToString();
			}
			else
			{
				YetbarButtonItem27.Caption = "";
				CocbarButtonItem28.Caption = "";
				bebbarButtonItem66.Caption = "";
				TotalbarButtonItem28.Caption = "";
				StrbarButtonItem62.Caption = "";
			}
		}
	}
}
