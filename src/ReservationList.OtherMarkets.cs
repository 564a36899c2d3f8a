/*
 * Event handlers for the reservation list form. They cover copying grid cells, enabling and
 * disabling the discount and check boxes against each other, setting column captions when the form
 * is shown, and several toolbar actions. The most involved path is CheckOtherMarkets. It loads the
 * focused gridView4 row's detail and customers through BelteTixMain.rClient and keeps the hotel's
 * buy contracts that match the row's date, room type and board. It then prices every other
 * operator on those contracts and shows each price difference in a CalcDetailEdit window. Server
 * actions open the shared BelteTixMain.Splash wait form and close it before a result or message
 * appears.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraEditors;
using BelteTix.Data;
using Renlator.Library;
using System;
using System.Linq;
using BelteTix.Framework;
using BelteTix.WebApiClient;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraBars;

namespace BelteTix
{
	public partial class ReservationList : XtraForm
	{
		/// <summary>
		/// Ctrl+C copies the text built by GetSelectedValues to the clipboard and marks the key
		/// handled, so the grid does not process it further. While a cell editor is open, the
		/// keystroke is left to the editor.
		/// </summary>
		private void bandedGridView1_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.C)
			{
				BandedGridView view = sender as BandedGridView;
				if (!view.IsEditing)
				{
					string content = GetSelectedValues(view);
					Clipboard.SetDataObject(content);
					e.Handled = true;
				}
			}
		}

		private void KontcheckEdit_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// If either percentage editor is above zero, kbCheck is unchecked and locked. When both
		/// are zero or below, it is only re-enabled and its checked state is left alone. A
		/// conversion failure is swallowed and leaves kbCheck unchanged.
		/// </summary>
		private void PercentspinEdit_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				// For example, values of 5 and 0 disable kbCheck, while 0 and 0 enable it.
				if (Convert.ToDouble(PercentspinEdit.EditValue) > 0.0 || Convert.ToDouble(TG_Percent_spinEdit.EditValue) > 0.0)
				{
					kbCheck.Enabled = false;
					kbCheck.Checked = false;
				}
				else
				{
					kbCheck.Enabled = true;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Applies the same rule as PercentspinEdit_EditValueChanged, so it holds whichever editor
		/// changes.
		/// </summary>
		private void TG_Percent_spinEdit_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(TG_Percent_spinEdit.EditValue) > 0.0 || Convert.ToDouble(PercentspinEdit.EditValue) > 0.0)
				{
					kbCheck.Enabled = false;
					kbCheck.Checked = false;
				}
				else
				{
					kbCheck.Enabled = true;
				}
			}
			catch (Exception)
			{
			}
		}

		private void barButtonItem67_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// HtConfirmeRefresh runs with 7 only when ConfirmControl returns true.
			if (ConfirmControl())
			{
				HtConfirmeRefresh(7);
			}
		}

		private void barButtonItem68_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			CheckOtherMarkets();
		}

		/// <summary>
		/// Compares the focused reservation line's buy amount with prices from other operators on
		/// the same hotel's contracts. Nothing happens when no row is focused or BuyLock is 1. A
		/// null BuyLock counts as 0 and continues.
		/// </summary>
		private void CheckOtherMarkets()
		{
			ReservationDetailInfo selectedData = gridView4.GetFocusedRow() as ReservationDetailInfo;
			if (selectedData == null)
			{
				return;
			}
			int? buyLock = selectedData.BuyLock;
			if (buyLock.GetValueOrDefault() == 1)
			{
				return;
			}
			ReservationDetail detail = BelteTixMain.rClient.GetReservationDetail(selectedData.RecId);
			List<int> childAges = new List<int>();
			// Each customer is fetched one by one. Only customers titled Chd or Inf who have a
			// birth date add an age, measured at the check-in date.
			foreach (ReservationDetailCustomer resDetailCustomer in detail.ReservationDetailCustomers)
			{
				resDetailCustomer.Customer = BelteTixMain.rClient.GetCustomer(resDetailCustomer.CustomerId.GetValueOrDefault());
				if (resDetailCustomer.Customer.BirthDate.HasValue && (resDetailCustomer.Customer.Titler == "Chd" || resDetailCustomer.Customer.Titler == "Inf"))
				{
					int age = (int)BelteTixMain.AgeCalc(selectedData.CheckinDate.Value, resDetailCustomer.Customer.BirthDate.Value);
					// An age of 0 is raised to 1, so a baby under one year is sent as age 1.
					if (age == 0)
					{
						age = 1;
					}
					childAges.Add(age);
				}
			}
			if (!BelteTixMain.Splash.IsSplashFormVisible)
			{
				BelteTixMain.Splash.ShowWaitForm();
			}
			// Asks for active buy-side contracts (BuySale 0) for the buy hotel, falling back to
			// the row's HotelId when BuyHotelId is null.
			ContractRequest request = new ContractRequest
			{
				BuySale = 0,
				IsShowOnline = false,
				IsActive = true,
				HotelId = (selectedData.BuyHotelId ?? selectedData.HotelId.GetValueOrDefault())
			};
			List<BuyContractInfo> contractList = BelteTixMain.rClient.GetContractlist(request);
			// If no contracts come back, the wait form is closed and no message is shown.
			if (contractList.Any())
			{
				// Keeps contracts whose date range contains BuySaleDate, ends included, and whose
				// DirectlyHotel is 0 or null.
				contractList = contractList.Where((BuyContractInfo p) => p.ContractDate <= selectedData.BuySaleDate && p.ContractDateEnd >= selectedData.BuySaleDate && p.DirectlyHotel.GetValueOrDefault() == 0).ToList();
				List<OtherOperatorDto> operatorList = new List<OtherOperatorDto>();
				List<OtherOperatorPrice> gridData = new List<OtherOperatorPrice>();
				List<PriceList> priceList;
				foreach (BuyContractInfo buyContract in contractList)
				{
					List<ContractRoomType> roomTypeLst = BelteTixMain.rClient.GetContractRoomType(buyContract.RecId);
					// A contract qualifies only if it lists the detail's buy room type and has a
					// board cost for the row's board.
					if (roomTypeLst.Any((ContractRoomType p) => p.HotelRoomTypeId == detail.BuyRoomTypeId))
					{
						List<BoardCost> boardCostList = BelteTixMain.rClient.GetBoardCostList(buyContract.RecId);
						if (boardCostList.Any((BoardCost p) => p.BoardId == selectedData.BoardId))
						{
							List<ContractOperatorList> operatorResult = BelteTixMain.rClient.GetContractOperatorList(buyContract.RecId);
							foreach (ContractOperatorList op in operatorResult)
							{
								// Skips the row's own operator and any operator already recorded
								// for this contract. The same operator can still appear once for
								// each contract, so it may be priced more than once.
								if (!operatorList.Any((OtherOperatorDto p) => p.ContractId == buyContract.RecId && p.OperatorId == op.OperatorId) && op.OperatorId != selectedData.OperatorId)
								{
									OtherOperatorDto newOperator = new OtherOperatorDto();
									newOperator.OperatorId = op.OperatorId.GetValueOrDefault();
									newOperator.ContractId = buyContract.RecId;
									operatorList.Add(newOperator);
								}
							}
						}
					}
				}
				// With no qualifying contract and operator pair, the wait form is closed and a
				// warning is shown.
				if (!operatorList.Any())
				{
					if (BelteTixMain.Splash.IsSplashFormVisible)
					{
						BelteTixMain.Splash.CloseWaitForm();
					}
					XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Uygun Kontrat-Operatör eşleşmesi bulunamadı"), BelteTixMain.kelimeKontrol(base.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				priceList = new List<PriceList>();
				foreach (OtherOperatorDto oop in operatorList)
				{
					// Runs one price search for each contract and operator pair. The search is
					// fixed to that operator and contract, with the row's dates, hotel, board, buy
					// room type and adult count, plus child and baby counts combined with the
					// collected ages. Results from all pairs are merged into priceList.
					List<PriceList> prices = BelteTixMain.rClient.SearchHotels(oop.OperatorId, 0, selectedData.CheckinDate.GetValueOrDefault(), selectedData.CheckOutDate.GetValueOrDefault(), selectedData.HotelId.GetValueOrDefault(), new List<int>(), selectedData.Adult.Value, (selectedData.Child.GetValueOrDefault() + selectedData.Baby.GetValueOrDefault()), childAges, false, detail.BuyRoomTypeId.GetValueOrDefault(), 0, 0, selectedData.BuySaleDate.GetValueOrDefault(), oop.ContractId, 0, 0, new List<short>(), null, 0, selectedData.BuySaleDate.GetValueOrDefault(), 0, selectedData.BoardId.GetValueOrDefault(), true, true, true, false, 0, true, false, false, 0, 0, 0, new List<int>(), false, new List<int>(), null, false, 0, 0, string.Empty, string.Empty, true, 0, 0, new List<int> { selectedData.HotelId.GetValueOrDefault() }, 0, false, false, false, false, false);
					priceList.AddRange(prices);
				}
				if (priceList.Any())
				{
					foreach (PriceList prc in priceList)
					{
						OtherOperatorPrice row = new OtherOperatorPrice();
                        // Operator name and currency code are looked up in the cached lists, and
                        // an unmatched id leaves them null.
                        row.OperatorName = BelteTixMain.operatorList.Where((Operator p) => p.RecId == prc.OperatorId).Select((Operator s) => s.OperatorName).FirstOrDefault();
                        row.CurrencyCode = BelteTixMain.currencyList.Where((Currency p) => p.RecId == prc.CurrencyId).Select((Currency s) => s.CurencyCode).FirstOrDefault();
						row.NewPrice = prc.Price.GetValueOrDefault();
						// DiffPrice is positive when the other price is higher. For example, a
						// price of 1200 against a buy amount of 1000 gives 200.
						row.DiffPrice = row.NewPrice - detail.BuyAmount.GetValueOrDefault();
						gridData.Add(row);
					}
					if (BelteTixMain.Splash.IsSplashFormVisible)
					{
						BelteTixMain.Splash.CloseWaitForm();
					}
					// The wait form is closed first, then the results open in a non-modal window
					// owned by this form.
					CalcDetailEdit f = new CalcDetailEdit();
					f.loadGrid = true;
					f.Owner = this;
					f.Show(gridData, false);
					return;
				}
				if (BelteTixMain.Splash.IsSplashFormVisible)
				{
					BelteTixMain.Splash.CloseWaitForm();
				}
				XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Fiyat bulunamadı"), BelteTixMain.kelimeKontrol(base.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
			{
				if (BelteTixMain.Splash.IsSplashFormVisible)
				{
					BelteTixMain.Splash.CloseWaitForm();
				}
			}
		}

		/// <summary>
		/// Replaces each listed column caption with what kelimeKontrol returns for this form's name
		/// and the current caption.
		/// </summary>
		private void ReservationList_Shown(object sender, EventArgs e)
		{
			gridColumn2.Caption = BelteTixMain.kelimeKontrol(base.Name, gridColumn2.Caption);
			gridColumn3.Caption = BelteTixMain.kelimeKontrol(base.Name, gridColumn3.Caption);
			gridColumn4.Caption = BelteTixMain.kelimeKontrol(base.Name, gridColumn4.Caption);
			gridColumn5.Caption = BelteTixMain.kelimeKontrol(base.Name, gridColumn5.Caption);
			gridColumn6.Caption = BelteTixMain.kelimeKontrol(base.Name, gridColumn6.Caption);
			gridColumn21.Caption = BelteTixMain.kelimeKontrol(base.Name, gridColumn21.Caption);
			gridColumn22.Caption = BelteTixMain.kelimeKontrol(base.Name, gridColumn22.Caption);
			gridColumn16.Caption = BelteTixMain.kelimeKontrol(base.Name, gridColumn16.Caption);
			gridColumn18.Caption = BelteTixMain.kelimeKontrol(base.Name, gridColumn18.Caption);
			gridColumn19.Caption = BelteTixMain.kelimeKontrol(base.Name, gridColumn19.Caption);
			gridColumn30.Caption = BelteTixMain.kelimeKontrol(base.Name, gridColumn30.Caption);
			gridColumn31.Caption = BelteTixMain.kelimeKontrol(base.Name, gridColumn31.Caption);
			colUserName.Caption = BelteTixMain.kelimeKontrol(base.Name, colUserName.Caption);
			colCode.Caption = BelteTixMain.kelimeKontrol(base.Name, colCode.Caption);
			colRemark5.Caption = BelteTixMain.kelimeKontrol(base.Name, colRemark5.Caption);
		}

		private void barButtonItem69_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Only rows that have a ReservationId are sent to
			// UpdateReservationOperatorForSupplier.
			ReservationDetailInfo selectedData = gridView4.GetFocusedRow() as ReservationDetailInfo;
			if (selectedData == null)
			{
				return;
			}
			int? reservationId = selectedData.ReservationId;
			if (!reservationId.HasValue)
			{
				return;
			}
			if (!BelteTixMain.Splash.IsSplashFormVisible)
			{
				BelteTixMain.Splash.ShowWaitForm();
			}
			returnMessage result = BelteTixMain.rClient.UpdateReservationOperatorForSupplier(selectedData.ReservationId.GetValueOrDefault());
			// A non-zero ErrorType shows the returned message while the wait form is still open.
			// The wait form is closed afterwards in either case.
			if (result.ErrorType != 0)
			{
				XtraMessageBox.Show(result.Message);
			}
			if (BelteTixMain.Splash.IsSplashFormVisible)
			{
				BelteTixMain.Splash.CloseWaitForm();
			}
		}

		/// <summary>
		/// Checking kbCheck unchecks and locks kbNotu. Unchecking it only re-enables kbNotu and
		/// leaves its checked state alone.
		/// </summary>
		private void kbCheck_EditValueChanged(object sender, EventArgs e)
		{
			if (kbCheck.Checked)
			{
				kbNotu.Enabled = false;
				kbNotu.Checked = false;
			}
			else
			{
				kbNotu.Enabled = true;
			}
		}

		private void barStaticItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
		}

		/// <summary>
		/// Saves the current selection in SelectedReservation and hands it to HotelConfirmNote,
		/// which opens as a modal dialog.
		/// </summary>
		private void barButtonItem70_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SelectedReservation = GetSelectedRows();
			HotelConfirmNote frm = new HotelConfirmNote();
			frm.secimNot = SelectedReservation;
			frm.ShowDialog();
		}

		private void barButtonItemFlghtTckt_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!(gridView4.GetFocusedRow() is ReservationDetailInfo selectedData))
			{
				return;
			}
			// The date range from 2000 to 2099 leaves the detail id as the practical filter.
			FlightTicketSearchRequest request = new FlightTicketSearchRequest
			{
				ResDetailId = selectedData.RecId,
				FlightDate = new DateTime(2000, 1, 1),
				ReturnDate = new DateTime(2099, 1, 1)
			};
			List<FlightTicketObject> ticketList = BelteTixMain.rClient.GetFlightTicketList(request);
			if (!ticketList.Any())
			{
				XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Bilet bulunamadı"), BelteTixMain.kelimeKontrol(base.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			List<FlightTicketPrint> printList = new List<FlightTicketPrint>();

            // Only outbound tickets (Direction 0) start a print row. The first ticket for each
            // RowNumber is used and later ones with the same RowNumber are skipped.
            foreach (FlightTicketObject item in ticketList.Where((FlightTicketObject p) => p.Direction == 0))
            {
                if (!(!printList.Any((FlightTicketPrint p) => p.RowNumber == item.RowNumber)))
                {
                    continue;
                }
                FlightTicketPrint prt = new FlightTicketPrint();
                prt.RowNumber = item.RowNumber;
                prt.Flight = item.FlightCode;
                prt.FlightDate = item.FlightDate;
                // Route is split on '>' into origin and destination, so "X>Y" gives From X and To
                // Y.
                string[] route = item.Route.Split('>');
                prt.From = route[0];
                prt.To = route[1];
                prt.Guest = item.FirstName + " " + item.LastName;
                // A return is a Direction 1 ticket with the same RowNumber. The first such ticket
                // fills the R-prefixed fields; without one, they stay at their defaults.
                prt.hasReturn = ticketList.Any((FlightTicketObject p) => p.Direction == 1 && p.RowNumber == prt.RowNumber);
                prt.LandingTime = item.LandingTime;
                prt.LuggageCapacity = item.LuggageCap.GetValueOrDefault();
                prt.Operator = BelteTixMain.operatorList.Where((Operator p) => p.RecId == item.OperatorId).Select((Operator s) => s.OperatorName).FirstOrDefault();
                prt.SaleDate = item.SaleDate;
                prt.TakeOffTime = item.TakeOffTime;
                prt.TicketId = item.TicketId;
                prt.CustomerId = item.CustomerId;
                prt.Company = item.Company;
                prt.CompanyId = item.CompanyId;
                if (prt.hasReturn)
                {
                    FlightTicketObject retTicket = ticketList.Where((FlightTicketObject p) => p.Direction == 1 && p.RowNumber == prt.RowNumber).FirstOrDefault();
                    prt.RFlight = retTicket.FlightCode;
                    prt.RFlightDate = retTicket.FlightDate;
                    string[] route2 = retTicket.Route.Split('>');
                    prt.RFrom = route2[0];
                    prt.RTo = route2[1];
                    prt.RLandingTime = retTicket.LandingTime;
                    prt.RLuggageCapacity = retTicket.LuggageCap.GetValueOrDefault();
                    prt.RTakeOffTime = retTicket.TakeOffTime;
                }
                printList.Add(prt);
            }
            // The report filter dialog opens modally with the assembled print rows.
            BelteTix.Reports._052_FlightTicketFilter frm = new BelteTix.Reports._052_FlightTicketFilter();
			frm.prints = printList;
			frm.ShowDialog();
		}

		/// <summary>
		/// Designer components are disposed only when disposing is true, before the base form
		/// disposes itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
