/*
 * Handles the ticket grid's events: it colours rows, picks lookup editors for each row, opens
 * selection dialogs when certain columns take focus, and saves a ticket when focus leaves its row.
 * The row-change handler does most of the work. It validates the previously focused ticket and
 * saves it through the web API client, first creating the owner record if the form has no owner id
 * yet. It then reloads the saved ticket into TicketInfoList and rebinds the detail binding sources
 * to the newly focused ticket. Fields such as editedTicket, oldorjinalTicket, lnFocusedRowHandle,
 * lnOwnerId and islem carry state between these handlers and across successive row changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.WebApiClient;
using Region = BelteTix.Data.Region;

namespace BelteTix
{
	public partial class TicketOwnerEdit : DevExpress.XtraEditors.XtraForm
	{
		private void bandedGridView1_CellValueChanging(object sender, CellValueChangedEventArgs e)
		{
		}

		/// <summary>
		/// Rows without a TicketInfo or ticket keep the default look. Pending is tested after the
		/// TicketId match, so a pending ticket whose RecId is also in TicketId is drawn
		/// MediumAquamarine, not Orange.
		/// </summary>
		private void bandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			TicketInfo ticketInfo = (TicketInfo)bandedGridView1.GetRow(e.RowHandle);
			if ((ticketInfo == null) || (ticketInfo.ticket == null))
			{
				return;
			}
			if (TicketId.Contains(ticketInfo.ticket.RecId))
			{
				e.Appearance.BackColor = Color.Orange;
			}
			if (ticketInfo.ticket.Pending)
			{
				e.Appearance.BackColor = Color.MediumAquamarine;
			}
		}

		/// <summary>
		/// For the hotel and tour packet columns, the focused row gets repOtel or repTourPacket and
		/// every other row gets the matching "All" item. The row being edited therefore uses a
		/// different editor from the rows that are only displayed.
		/// </summary>
		private void bandedGridView1_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
		{
			var dataRow = bandedGridView1.GetDataRow(e.RowHandle);
			if (e.Column == colHotel)
			{
				if (e.RowHandle == bandedGridView1.FocusedRowHandle)
				{
					e.RepositoryItem = repOtel;
				}
				else
				{
					e.RepositoryItem = repOtelAll;
				}
			}
			if (e.Column == colTourPacketId)
			{
				if (e.RowHandle == bandedGridView1.FocusedRowHandle)
				{
					e.RepositoryItem = repTourPacket;
				}
				else
				{
					e.RepositoryItem = repTourPacketAll;
				}
			}
		}

		private void bandedGridView1_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
		{
			// Entering the price column reprices the focused ticket, but only if it has been
			// changed. It also records the row handle in lnFocusedRowHandle.
			if (e.FocusedColumn == colTourPrice)
			{
				TicketInfo focusedRow = (TicketInfo)bandedGridView1.GetFocusedRow();
				if (focusedRow != null)
				{
					Ticket ticket = focusedRow.ticket;
					if (ticket != null && ticket.State != State.Unchanged)
					{
						lnFocusedRowHandle = bandedGridView1.FocusedRowHandle;
						// DBNull tour date or Free counts as 0. A Free value of 1 sets both prices
						// to 0.0 whatever the tour date is. With Free 0 and tour date id 0,
						// nothing is recalculated.
						int tourDateId = (!Convert.IsDBNull(ticket.TourDate)) ? Convert.ToInt32(ticket.TourDate) : 0;
						int free = ((!Convert.IsDBNull(ticket.Free)) ? Convert.ToInt32(ticket.Free) : 0);
						if (free == 0)
						{
							if (tourDateId > 0)
							{
								CalcTicketPrice(ticket);
							}
						}
						else
						{
							ticket.TourPrice = 0.0;
							ticket.NetPrice = 0.0;
						}
					}
				}
			}
			if (e.FocusedColumn == colSuppliers)
			{
				TicketInfo focusedRow = (TicketInfo)bandedGridView1.GetFocusedRow();
				if (focusedRow != null)
				{
					Ticket ticket = focusedRow.ticket;
					// The charge dialog opens only for a new ticket that has at least one charge
					// with Necessary 0 and ChargeType 1. Its choices come from the charges fetched
					// for the ticket's tour, subregion and tour date.
					if (ticket != null && ticket.State == State.New && ticket.TicketCharges.Where((TicketCharge p) => p.Necessary == 0 && p.ChargeType == 1).Count() > 0)
					{
						List<TourCharge> ticketChargeList = BelteTixMain.rClient.GetChargeForTicket((int)ticket.TourDate1.TourId, (int)ticket.TourDate1.SubRegionId, ticket.TourDate1.TourDate1.Value);
						SelectCharge selectCharge = new SelectCharge();
						selectCharge.AcanForm = this;
						selectCharge.OTicket = ticket;
						selectCharge.OTourChargeList = ticketChargeList;
						selectCharge.ShowDialog();
					}
				}
			}
			if (e.FocusedColumn == colShops)
			{
				TicketInfo focusedRow = (TicketInfo)bandedGridView1.GetFocusedRow();
				if (focusedRow != null)
				{
					Ticket ticket = focusedRow.ticket;
					// This mirrors the charge case for shops: a new ticket with at least one shop
					// with Neccessary 0 and ShopType 1 fetches the tour's shops and opens the shop
					// dialog.
					if (ticket != null && ticket.State == State.New && ticket.TicketShops.Where((TicketShop p) => p.Neccessary == 0 && p.ShopType == 1).Count() > 0)
					{
						List<TourShop> tourShopList = BelteTixMain.rClient.GetShopForTicket((int)ticket.TourDate1.TourId, (int)ticket.TourDate1.SubRegionId, ticket.TourDate1.TourDate1.Value);
						SelectShopxxx selectShopxxx = new SelectShopxxx();
						selectShopxxx.AcanForm = this;
						selectShopxxx.OTourShopList = tourShopList;
						selectShopxxx.OTicket = ticket;
						selectShopxxx.ShowDialog();
					}
				}
			}
			// Customer selection by dialog applies only when the CustomerEntryType parameter is 0.
			if (e.FocusedColumn == colCustomers && BelteTixMain.RenlatorParamater.CustomerEntryType == 0)
			{
				TicketInfo focusedRow = (TicketInfo)bandedGridView1.GetFocusedRow();
				if (focusedRow != null)
				{
					Ticket ticket = focusedRow.ticket;
					if (ticket != null)
					{
						// A null tour date cell becomes DateTime.MinValue, which fails the next
						// test, so no dialog opens for a row without a date.
						DateTime tourDate = ((bandedGridView1.GetRowCellValue(bandedGridView1.FocusedRowHandle, colTourDate) != null) ? ((DateTime)bandedGridView1.GetRowCellValue(bandedGridView1.FocusedRowHandle, colTourDate)) : DateTime.MinValue);
						if (tourDate > DateTime.MinValue)
						{
							SelectCustomerList selectCustomerList = new SelectCustomerList();
							selectCustomerList.AcanForm = this;
							selectCustomerList.OTicket = ticket;
							selectCustomerList.ODate = Convert.ToDateTime(tourDate);
							selectCustomerList.ShowDialog();
						}
					}
				}
			}
		}

		private void bandedGridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			// A negative handle moves focus to the first visible column.
			if (e.FocusedRowHandle < 0)
			{
				bandedGridView1.FocusedColumn = bandedGridView1.VisibleColumns[0];
			}
			if (bandedGridView1.RowCount >= 0)
			{
				// Decides which ticket was just left. Leaving the new item row means newRow is
				// being added (Yeni). Any other row means that row's ticket is being edited
				// (Duzeltme).
				if (bandedGridView1.IsNewItemRow(e.PrevFocusedRowHandle))
				{
					islem = islemTipi.Yeni;
					editedTicket = newRow;
				}
				else
				{
					TicketInfo ticketInfo = (TicketInfo)bandedGridView1.GetRow(e.PrevFocusedRowHandle);
					editedTicket = ((ticketInfo == null) ? null : ticketInfo.ticket);
					islem = islemTipi.Duzeltme;
				}
				if ((TicketInfo)bandedGridView1.GetRow(e.FocusedRowHandle) != null)
				{
					// orjinalTicket is taken from the DataContractSerialization result for the
					// newly focused row, not from the grid row object itself.
					TicketInfo focusedCopy = BelteTixMain.DataContractSerialization((TicketInfo)bandedGridView1.GetRow(e.FocusedRowHandle));
					orjinalTicket = ((focusedCopy == null) ? null : focusedCopy.ticket);
					Ticket ticket = focusedCopy.ticket;
					bool allowEdit = true;
					// A tour with PersonBasedCalc 1 locks the tour packet column for this row.
					// Every other case unlocks it.
					if (ticket != null && ticket.TourDate1 != null && ticket.TourDate1.Tour != null && ticket.TourDate1.Tour.PersonBasedCalc == 1)
					{
						allowEdit = false;
					}
					colTourPacketId.OptionsColumn.AllowEdit = allowEdit;
				}
				// Saving happens only when the ticket left behind has changes and HataKontrol
				// returns blank or whitespace-only text.
				if (editedTicket != null && editedTicket.State != State.Unchanged)
				{
					if (HataKontrol(editedTicket).Trim().Length == 0)
					{
						bool confirmed = true;
						// Updated tickets need a Yes answer before saving. New tickets are saved
						// without a prompt.
						if (editedTicket.State == State.Updated && XtraMessageBox.Show(this, BelteTixMain.kelimeKontrol(base.Name, "Kaydı Değiştirmeyi Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(base.Name, "Onay"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						{
							confirmed = false;
						}
						if (confirmed)
						{
							// This is the handle refocused after a failure and refreshed after a
							// save. For a new ticket it is the last list index, for example 4 when
							// TicketInfoList holds 5 items.
							if (islem == islemTipi.Yeni)
							{
								lnFocusedRowHandle = TicketInfoList.Count - 1;
							}
							else
							{
								lnFocusedRowHandle = e.PrevFocusedRowHandle;
							}
							// An owner id of 0 means the owner has no record yet. It is saved
							// first as a new owner with Tickets set to null, and the RecId it
							// returns becomes lnOwnerId, which the ticket's OwnerId takes.
							if (lnOwnerId == 0)
							{
								oTicketOwner.Remark = Convert.ToString(textEdit2.EditValue);
								oTicketOwner.State = State.New;
								oTicketOwner.Deleted = 0;
								oTicketOwner.Tickets = null;
								if (!BelteTixMain.Splash.IsSplashFormVisible)
								{
									BelteTixMain.Splash.ShowWaitForm();
								}
								returnMessage returnMessage = BelteTixMain.rClient.UpdateTicketOwner(oTicketOwner, base.Name);
								if (returnMessage.ErrorType != 0)
								{
									XtraMessageBox.Show(this, BelteTixMain.kelimeKontrol(base.Name, returnMessage.Message), BelteTixMain.kelimeKontrol(base.Name, "Kayıt edilemedi"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
									// Focus returns to the row that was left. Here the handler
									// stays attached, unlike on the ticket-save failure path.
									bandedGridView1.FocusedRowHandle = e.PrevFocusedRowHandle;
									if (BelteTixMain.Splash.IsSplashFormVisible)
									{
										BelteTixMain.Splash.CloseWaitForm();
									}
									return;
								}
								lnOwnerId = returnMessage.RecId;
								OwnerChanged = false;
								OwnerSaved = true;
							}
							editedTicket.OwnerId = lnOwnerId;
							if (!BelteTixMain.Splash.IsSplashFormVisible)
							{
								BelteTixMain.Splash.ShowWaitForm();
							}
							// A ticket whose tour date has no Tour is not sent. The wait form is
							// closed before returning.
							if (editedTicket.TourDate1.Tour == null)
							{
								XtraMessageBox.Show(this, BelteTixMain.kelimeKontrol(base.Name, "Tur Bulunamadı"));
								if (BelteTixMain.Splash.IsSplashFormVisible)
								{
									BelteTixMain.Splash.CloseWaitForm();
								}
								return;
							}
							// Save failures show a message box, refocus the row and stop.
							// Otherwise editedTicket is replaced by the fixTicket result, and
							// manual tickets are marked with isPos 1 before sending.
							editedTicket = fixTicket(editedTicket);
							if (editedTicket.ManuealTicket == 1)
							{
								editedTicket.isPos = 1;
							}
							returnMessage oMessage = BelteTixMain.rClient.UpdateTicket(editedTicket, true, true, true, false, false, 0, false, true, base.Name, false, true, 0);
							if (oMessage.ErrorType != 0)
							{
								XtraMessageBox.Show(this, BelteTixMain.kelimeKontrol(base.Name, oMessage.Message), BelteTixMain.kelimeKontrol(base.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
								// The handler is detached while focus is set back, so that change
								// does not run this save logic again. The error message is
								// attached to colRecId1.
								bandedGridView1.FocusedRowChanged -= bandedGridView1_FocusedRowChanged;
								bandedGridView1.FocusedRowHandle = lnFocusedRowHandle;
								bandedGridView1.FocusedRowChanged += bandedGridView1_FocusedRowChanged;
								bandedGridView1.SetColumnError(colRecId1, oMessage.Message);
								if (BelteTixMain.Splash.IsSplashFormVisible)
								{
									BelteTixMain.Splash.CloseWaitForm();
								}
								return;
							}
							if (islem == islemTipi.Duzeltme)
							{
								// Mail goes out only for updated tickets when MailSend is 1 and
								// the user has log entries for this ticket today. mailgonder runs
								// on its own thread and uses the olog field filled here.
								if (editedTicket.State == State.Updated && BelteTixMain.RenlatorParamater.MailSend == 1)
								{
									olog = BelteTixMain.rClient.GetLogListForMail(BelteTixMain.bizimUser.UserCode, DateTime.Today, "Ticket", editedTicket.RecId);
									if (olog.Count > 0)
									{
										Thread thread = new Thread(mailgonder);
										thread.Start();
									}
								}
								// The ticket saved on the server is fetched by the returned RecId
								// and replaces the list entry with that RecId. If no entry matches
								// (index -1), only the row refresh happens.
								Ticket savedTicket = BelteTixMain.rClient.GetTicket(oMessage.RecId);
								int index = TicketInfoList.FindIndex((TicketInfo p) => p.ticket.RecId == oMessage.RecId);
								if (index >= 0)
								{
									TicketInfoList[index].ticket = savedTicket;
								}
								bandedGridView1.RefreshRow(lnFocusedRowHandle);
							}
							if (islem == islemTipi.Yeni && TicketInfoList.Count > 0)
							{
								// A new ticket is assumed to be the last list entry, so that entry
								// receives the reloaded ticket.
								Ticket savedTicket = BelteTixMain.rClient.GetTicket(oMessage.RecId);
								TicketInfoList[TicketInfoList.Count - 1].ticket = savedTicket;
								bandedGridView1.RefreshRow(lnFocusedRowHandle);
							}
							if (BelteTixMain.Splash.IsSplashFormVisible)
							{
								BelteTixMain.Splash.CloseWaitForm();
							}
							if (kayitislem == islemTipi.Duzeltme)
							{
								OwnerChanged = true;
							}
							// Marking the ticket Unchanged stops the next row change from saving
							// it again.
							editedTicket.State = State.Unchanged;
						}
						else
						{
							// If the update was declined, the list entry goes back to
							// oldorjinalTicket, the snapshot stored when that row last gained
							// focus.
							TicketInfo ticketInfo = (TicketInfo)bandedGridView1.GetRow(e.PrevFocusedRowHandle);
							if (ticketInfo != null)
							{
								Ticket oOldTicket = ticketInfo.ticket;
								if (oOldTicket != null)
								{
									int index = TicketInfoList.FindIndex((TicketInfo p) => p.ticket.RecId == oOldTicket.RecId);
									if (index >= 0)
									{
										TicketInfoList[index].ticket = oldorjinalTicket;
										bandedGridView1.RefreshRow(e.PrevFocusedRowHandle);
									}
								}
							}
						}
					}
				}
				if ((TicketInfo)bandedGridView1.GetRow(e.FocusedRowHandle) != null)
				{
					TicketInfo focusedCopy = BelteTixMain.DataContractSerialization((TicketInfo)bandedGridView1.GetRow(e.FocusedRowHandle));
					// This snapshot becomes the value used for a declined update the next time
					// focus leaves this row.
					oldorjinalTicket = focusedCopy.ticket;
				}
			}
			// The detail grids show only items not marked Deleted. Shops and charges must also
			// have Deleted other than 1 and Approval 1. Tour packets with Passive null or 0 go to
			// DoPacketFilter. Assigning an empty string clears each source.
			TicketInfo focusedInfo = (TicketInfo)bandedGridView1.GetRow(e.FocusedRowHandle);
			if (focusedInfo != null)
			{
				Ticket ticket = focusedInfo.ticket;
				if (ticket != null)
				{
					ticketCommissionsBindingSource.DataSource = (from p in ticket.TicketCommissions.Where((TicketCommission p) => p.State != State.Deleted)
						select p).ToList();
					ticketCustomersBindingSource.DataSource = (from p in ticket.TicketCustomers.Where((TicketCustomer p) => p.State != State.Deleted)
						select p).ToList();
					ticketShopsBindingSource.DataSource = (from p in ticket.TicketShops.Where((TicketShop p) => p.Deleted != 1 && p.State != State.Deleted && p.Approval == 1)
						select p).ToList();
					ticketChargesBindingSource.DataSource = (from p in ticket.TicketCharges.Where((TicketCharge p) => p.Deleted != 1 && p.State != State.Deleted && p.Approval == 1)
						select p).ToList();
					List<TourPacket> tourPacketList = (from p in BelteTixMain.rClient.GetTourPacketForTicket(focusedInfo.TDTourId.Value)
						where p.Passive.GetValueOrDefault() == 0
						select p).ToList();
					DoPacketFilter(tourPacketList);
				}
				else
				{
					ticketCommissionsBindingSource.DataSource = "";
					ticketCustomersBindingSource.DataSource = "";
					ticketChargesBindingSource.DataSource = "";
					tourPacketBindingSource.DataSource = "";
					ticketShopsBindingSource.DataSource = "";
				}
			}
			else
			{
				ticketCommissionsBindingSource.DataSource = "";
				ticketCustomersBindingSource.DataSource = "";
				ticketChargesBindingSource.DataSource = "";
				tourPacketBindingSource.DataSource = "";
				ticketShopsBindingSource.DataSource = "";
			}
			try
			{
				// The hotel lookup is limited to the transfer region. For example, a cell value of
				// 7 selects the regions with SubRegionId 7 and then the hotels whose Region is one
				// of their RecIds. Any exception clears the lookup instead.
				if (bandedGridView1.GetFocusedRowCellValue(colTransferRegionId) != null)
				{
					List<int?> LRegion = BelteTixMain.regionList.AsEnumerable().Where((Region cl) => cl.SubRegionId == (int)bandedGridView1.GetFocusedRowCellValue(colTransferRegionId)).Select((Region cl) => new int?(cl.RecId))
						.ToList();
					hotelBindingSource.DataSource = (from cl in BelteTixMain.hotelList
						where LRegion.Contains(cl.Region)
						select new lk<string, string, int>(cl.HotelCode, cl.HotelName, cl.RecId)).ToList();
				}
				else
				{
					hotelBindingSource.DataSource = "";
				}
			}
			catch
			{
				hotelBindingSource.DataSource = "";
			}
		}
	}
}
