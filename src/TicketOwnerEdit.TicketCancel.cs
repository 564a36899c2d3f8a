/*
 * Runs the ticket grid of the owner edit form: cancelling the focused ticket, opening pickers for
 * charges, customers, shops, logs and linked customers, and saving a copied ticket. A cancel runs
 * a chain of checks, then calls UpdateTicketAsync; its callback oClient_UpdateTicketCompleted
 * updates TicketInfoList according to the shared islem value and refreshes the grid.
 * updateCopyTicket does the same kind of save synchronously and inserts the result itself. Both
 * save paths and the callback share lnFocusedRowHandle, kayitislem, OwnerChanged and the splash
 * wait form, which the caller shows and these paths close. toplam rebuilds the totals caption from
 * TicketInfoList after each async update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Framework;
using DevExpress.XtraGrid.Columns;
using BelteTix.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

namespace BelteTix
{
	partial class TicketOwnerEdit : DevExpress.XtraEditors.XtraForm
	{ 
		/// <summary>
		/// Callback for UpdateTicketAsync. On success it picks its action from islem, which the
		/// caller must set before starting the call: Iptal drops the row, Duzeltme reloads the
		/// edited ticket, and Yeni reloads the last list entry.
		/// </summary>
		private void oClient_UpdateTicketCompleted(returnMessage e)
		{

			// Any nonzero ErrorType counts as failure, and TicketInfoList is left untouched.
			if (e.ErrorType != 0)
			{
				if (BelteTixMain.Splash.IsSplashFormVisible)
				{ BelteTixMain.Splash.CloseWaitForm(); }

				XtraMessageBox.Show(this, BelteTixMain.kelimeKontrol(Name, e.Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			else
			{
				if (islem == islemTipi.Iptal)
				{
					Ticket newTicket = BelteTixMain.rClient.GetTicket(e.RecId);
					// The row is found by RecId, not by the focused row, so the right entry goes
					// even if focus moved during the call; an unknown RecId gives -1 and nothing
					// is removed.
					int index = TicketInfoList.FindIndex(p => p.ticket.RecId == e.RecId);
					if (index >= 0) { TicketInfoList.RemoveAt(index); }

					gridControl3.RefreshDataSource();
				}
				else
				{
					// The edit and new branches run only when editedTicket is set; otherwise only
					// the splash and the owner flag are handled.
					if (editedTicket != null)
					{
						if (islem == islemTipi.Duzeltme)
						{
							Ticket newTicket = BelteTixMain.rClient.GetTicket(e.RecId);
							int index = TicketInfoList.FindIndex(p => p.ticket.RecId == e.RecId);
							if (index >= 0)
							{
								TicketInfoList[index].ticket = newTicket;
							}

							// Refreshes the handle stored before the call, not the current focus.
							bandedGridView1.RefreshRow(lnFocusedRowHandle);
						}

						if (islem == islemTipi.Yeni)
						{
							// A new ticket is taken to be the last item in TicketInfoList; an
							// empty list skips the reload.
							if (TicketInfoList.Count > 0)
							{
								Ticket newTicket = BelteTixMain.rClient.GetTicket(e.RecId);
								TicketInfoList[TicketInfoList.Count - 1].ticket = newTicket;
								bandedGridView1.RefreshRow(lnFocusedRowHandle);
							}
						}

					}
				}
				if (BelteTixMain.Splash.IsSplashFormVisible)
				{ BelteTixMain.Splash.CloseWaitForm(); }
				// kayitislem, not islem, decides whether OwnerChanged is raised.
				if (kayitislem == islemTipi.Duzeltme)
				{ OwnerChanged = true; }
			}
            // Runs on both success and error, so the caption always reflects the list as it now
            // stands.
            toplam();
		}

		/// <summary>
		/// Loads the charges for the focused ticket's tour, sub region and date, then opens
		/// SelectCharge modally with this form as AcanForm. TourId, SubRegionId and the date must
		/// have values, or .Value throws.
		/// </summary>
		private void repositoryItemButtonEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			TicketInfo oTicketInfo = bandedGridView1.GetFocusedRow() as TicketInfo;
			if (oTicketInfo != null)
			{
				Ticket oTicket = oTicketInfo.ticket;
				if (oTicket != null)
				{
					List<TourCharge> TourChargeList = new List<TourCharge>();
					TourChargeList = BelteTixMain.rClient.GetChargeForTicket(oTicket.TourDate1.TourId.Value, oTicket.TourDate1.SubRegionId.Value, oTicket.TourDate1.TourDate1.Value);

					SelectCharge SelectCharge = new SelectCharge();
					SelectCharge.AcanForm = this;
					SelectCharge.OTicket = oTicket;
					SelectCharge.OTourChargeList = TourChargeList;
					SelectCharge.ShowDialog();

				}
			}
		}

		private void repositoryItemButtonEdit2_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
            // The customer picker opens only when CustomerEntryType is 0; any other setting makes
            // the button do nothing.
            if (BelteTixMain.RenlatorParamater.CustomerEntryType == (int)0)
            {
                TicketInfo oTicketInfo = bandedGridView1.GetFocusedRow() as TicketInfo;
                if (oTicketInfo != null)
                {
                    Ticket oTicket = oTicketInfo.ticket;
                    if (oTicket != null)
                    {
                        // A null date cell becomes DateTime.MinValue, which the next check
                        // rejects, so rows without a tour date open no dialog. A non-null cell
                        // must hold a boxed DateTime for the cast.
                        DateTime tourDate = bandedGridView1.GetRowCellValue(bandedGridView1.FocusedRowHandle, colTourDate) == null ? DateTime.MinValue : (DateTime)bandedGridView1.GetRowCellValue(bandedGridView1.FocusedRowHandle, colTourDate);
                        if (tourDate > DateTime.MinValue)
                        {
                            SelectCustomerList Select_Customer = new SelectCustomerList();
                            Select_Customer.AcanForm = this;
                            Select_Customer.OTicket = oTicket;
                            Select_Customer.ODate = Convert.ToDateTime(tourDate);
                            Select_Customer.ShowDialog();
                        }
                    }
                }
            }
		}

		/// <summary>
		/// Same flow as the charge button, but for shops, using GetShopForTicket and SelectShopxxx.
		/// </summary>
		private void repositoryItemButtonEdit3_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			TicketInfo oTicketInfo = bandedGridView1.GetFocusedRow() as TicketInfo;
			if (oTicketInfo != null)
			{
				Ticket oTicket = oTicketInfo.ticket;
				if (oTicket != null)
				{
					List<TourShop> TourShopList = new List<TourShop>();
					TourShopList = BelteTixMain.rClient.GetShopForTicket(oTicket.TourDate1.TourId.Value, oTicket.TourDate1.SubRegionId.Value, oTicket.TourDate1.TourDate1.Value);

					SelectShopxxx SelectShop = new SelectShopxxx();
					SelectShop.AcanForm = this;
					SelectShop.OTicket = oTicket;
					SelectShop.OTourShopList = TourShopList;
					SelectShop.ShowDialog();

				}
			}
		}

		/// <summary>
		/// BeginInvoke queues SelectAll on the message loop, so it runs after the click handling
		/// has finished and works on whatever editor is active then.
		/// </summary>
		private void repositoryItemCalcEdit1_Click(object sender, EventArgs e)
		{
			this.BeginInvoke(new MethodInvoker(SelectAll));
		}

		/// <summary>
		/// Marking the spin as handled stops the editor from changing its value on spin. The other
		/// Spin handlers here do the same for their editors.
		/// </summary>
		private void repositoryItemCalcEdit1_Spin(object sender, SpinEventArgs e)
		{
			e.Handled = true;
		}

		private void repositoryItemCalcEdit2_Click(object sender, EventArgs e)
		{
			this.BeginInvoke(new MethodInvoker(SelectAll));
		}

		private void repositoryItemCalcEdit2_Spin(object sender, SpinEventArgs e)
		{
			e.Handled = true;
		}

		/// <summary>
		/// Closing the editor posts the new check state to the row at once, instead of waiting for
		/// the cell to lose focus.
		/// </summary>
		private void repositoryItemCheckEdit2_CheckedChanged(object sender, EventArgs e)
		{
			bandedGridView1.CloseEditor();
		}

		private void repositoryItemDateEdit1_Spin(object sender, SpinEventArgs e)
		{
			e.Handled = true;
		}

		private void repositoryItemGridLookUpEdit1_Spin(object sender, SpinEventArgs e)
		{
			e.Handled = true;
		}

		private void repositoryItemGridLookUpEdit2_Spin(object sender, SpinEventArgs e)
		{
			e.Handled = true;
		}

		private void repositoryItemGridLookUpEdit3_Spin(object sender, SpinEventArgs e)
		{
			e.Handled = true;
		}

		private void repositoryItemLookUpEdit13_Spin(object sender, SpinEventArgs e)
		{
			e.Handled = true;
		}

		/// <summary>
		/// Only the Delete button acts, and it resets barEditItem2 to 0 rather than to null.
		/// </summary>
		private void repositoryItemLookUpEdit23_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
			{
				barEditItem2.EditValue = 0;
			}
		}

		/// <summary>
		/// Does nothing unless the grid's active editor is a CalcEdit.
		/// </summary>
		private void SelectAll()
		{
			DevExpress.XtraEditors.CalcEdit edit = this.bandedGridView1.ActiveEditor as DevExpress.XtraEditors.CalcEdit;
			if (edit != null)
				edit.SelectAll();
		}

		/// <summary>
		/// Opens the change log of the focused ticket. The user first needs Log authority on the
		/// TicketOwners entry whose Remark is Genel.
		/// </summary>
		private void simpleButton1_Click(object sender, EventArgs e)
		{
			TicketInfo oTicketInfo = bandedGridView1.GetFocusedRow() as TicketInfo;
			if (oTicketInfo != null)
			{
				var sTransactionId = (from cl in BelteTixMain.AuthorityList where cl.FormName == "TicketOwners" && cl.Remark == "Genel" select new { cl.RecId }).FirstOrDefault();
				if (!BelteTixMain.YetkiKontrol("TicketOwners", sTransactionId.RecId, islemTipi.Log))
				{
					XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Yetkiniz yok"));
					return;
				}

				Ticket oTicket = oTicketInfo.ticket;
				if (oTicket != null)
				{
					LogList LogList = new LogList();
					LogList.TableName = "Ticket";
					LogList.RecId = oTicket.RecId;
					// A missing RecordDate is passed as year 1, January 1.
					LogList.objrecorddate = (oTicket.RecordDate == null ? new DateTime(1, 1, 1) : oTicket.RecordDate.Value);
					LogList.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Opens CustomerList_Select only when a ticket is focused; the ticket itself is not handed
		/// to the dialog.
		/// </summary>
		private void simpleButton2_Click(object sender, EventArgs e)
		{
			TicketInfo oTicketInfo = bandedGridView1.GetFocusedRow() as TicketInfo;
			if (oTicketInfo != null)
			{
				Ticket oTicket = oTicketInfo.ticket;
				if (oTicket != null)
				{
					CustomerList_Select Select_Customer = new CustomerList_Select();
					Select_Customer.AcanForm = this;
					Select_Customer.ShowDialog();
				}
			}
		}

		private void simpleButton2_Click_1(object sender, EventArgs e)
		{

		}

		private void simpleButton3_Click(object sender, EventArgs e)
		{
			UpdateGridLoyat();
		}

		/// <summary>
		/// Cancels the focused ticket. The checks run in this order: Iptal authority, ticket lock,
		/// collection (skipped when AllowEdit is set), tour lock, usage in other records, then user
		/// confirmation. Each failed check shows a message and stops. The grid row is removed later
		/// by oClient_UpdateTicketCompleted, not here.
		/// </summary>
		private void simpleButton4_Click(object sender, EventArgs e)
		{
			TicketInfo oTicketInfo = bandedGridView1.GetFocusedRow() as TicketInfo;
			if (oTicketInfo != null)
			{
				var sTransactionId = (from cl in BelteTixMain.AuthorityList where cl.FormName == "TicketOwners" && cl.Remark == "Genel" select new { cl.RecId }).FirstOrDefault();
				if (!BelteTixMain.YetkiKontrol("TicketOwners", sTransactionId.RecId, islemTipi.Iptal))
				{
					XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Yetkiniz yok"));
					return;
				}

				Ticket oTicket = oTicketInfo.ticket;
				if (oTicket != null)
				{
					List<CanDeletedInfo> lst;
					// The lock cell is cast straight to int, so it must hold a boxed int; the tour
					// lock below goes through Convert and takes any numeric type. The payment check
					// runs whether or not the lock cell is empty.
					if (bandedGridView1.GetFocusedRowCellValue(colLock) != null)
					{
						int islock = (int)bandedGridView1.GetFocusedRowCellValue(colLock);
						if (islock == 1)
						{
							XtraMessageBox.Show(this, BelteTixMain.kelimeKontrol(Name, "Bilet Kilitli"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
							return;
						}
					}
					if (!AllowEdit)
					{
						bool r = BelteTixMain.rClient.IsCollected(oTicket.RecId);
						if (r)
						{
							XtraMessageBox.Show(this, BelteTixMain.kelimeKontrol(Name, "Biletin Tahsilatı Yapılmış"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
							return;
						}
					}
					// Convert.ToInt32 accepts any numeric cell type here; only the value 1 counts
					// as locked.
					if (bandedGridView1.GetFocusedRowCellValue(colTourLock) != null)
					{
						int isLock = Convert.ToInt32(bandedGridView1.GetFocusedRowCellValue(colTourLock));
						if (isLock == 1)
						{
							XtraMessageBox.Show(this, BelteTixMain.kelimeKontrol(Name, "Tur Kilitli"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
							return;
						}
					}
					// Each returned entry's TableName is listed on its own line; a single entry is
					// enough to block the cancel.
					lst = BelteTixMain.rClient.GetDeletableTicket(oTicket.RecId, true);
					if (lst.Count > 0)
					{
						string tablestr = "";
						foreach (CanDeletedInfo li in lst)
						{
							tablestr += li.TableName + System.Environment.NewLine;
						}
						XtraMessageBox.Show(this, BelteTixMain.kelimeKontrol(Name, "Bilet kullanılmıştır :") + System.Environment.NewLine + tablestr);
						return;
					}

					if (XtraMessageBox.Show(this, BelteTixMain.kelimeKontrol(Name, "İptali Onaylıyormusunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// islem must be Iptal before the async call, so that the callback takes
						// its removal branch.
						oTicket.State = State.Deleted;
						islem = islemTipi.Iptal;
						if (oTicket.TourDate1.Tour == null)
						{
							if (BelteTixMain.Splash.IsSplashFormVisible)
							{ BelteTixMain.Splash.CloseWaitForm(); }
							XtraMessageBox.Show(this, BelteTixMain.kelimeKontrol(Name, "Tur Bulunamadı"));
							return;
						}
						else
						{
							// fixTicket's result replaces oTicket, and it is the object that gets
							// sent.
							oTicket = fixTicket(oTicket);

							// A manual ticket (ManuealTicket 1) is saved with isPos forced to 1;
							// updateCopyTicket applies the same rule.
							if (oTicket.ManuealTicket == 1)
							{ oTicket.isPos = 1; }

							// The splash is shown after the call starts and is closed by the
							// callback on either outcome.
							BelteTixMain.rClient.UpdateTicketAsync(oTicket, true, true, true, false, false, 0, false,true, Name, false, true, 0, oClient_UpdateTicketCompleted);
							if (!BelteTixMain.Splash.IsSplashFormVisible)
							{ BelteTixMain.Splash.ShowWaitForm(); }
						}
					}
				}
			}
		}

		/// <summary>
		/// Opens SamoCustomerList_Select for the hotel's CrossHotel and the tour date, but only
		/// when the ticket, tour date, hotel id, loaded hotel and CrossHotel are all present.
		/// TourDate1 must have a value for the DateTime cast.
		/// </summary>
		private void simpleButton5_Click(object sender, EventArgs e)
		{
			TicketInfo oTicketInfo = bandedGridView1.GetFocusedRow() as TicketInfo;
			if (oTicketInfo != null)
			{
				Ticket oTicket = oTicketInfo.ticket;
				if (oTicket != null)
				{
					TourDate oTourDate = oTicket.TourDate1;
					if (oTourDate != null)
					{
						if (oTicket.Hotel != null)
						{
							Hotel oHotel = BelteTixMain.rClient.GetHotel(oTicket.Hotel.Value);
							if (oHotel != null)
							{
								if (oHotel.CrossHotel != null)
								{
									SamoCustomerList_Select SamoCustomerList_Select = new SamoCustomerList_Select();
									SamoCustomerList_Select.AcamForm = this;
									SamoCustomerList_Select.Show((int)oHotel.CrossHotel, (DateTime)oTourDate.TourDate1);

								}
							}
						}
					}
				}
			}
		}

		private void simpleButton5_Click_1(object sender, EventArgs e)
		{
			popupControlContainer3.Hide();
		}

		/// <summary>
		/// Edits raise OwnerChanged only once lnOwnerId is above zero, so typing into an owner that
		/// is not yet saved does not flag a change.
		/// </summary>
		private void textEdit2_EditValueChanged(object sender, EventArgs e)
		{
			if (lnOwnerId > 0)
			{
				OwnerChanged = true;
			}
		}

		private void TicketOwnerEdit_Activated(object sender, EventArgs e)
		{

		}

		private void TicketOwnerEdit_Deactivate(object sender, EventArgs e)
		{

		}

        /// <summary>
        /// Builds one totals entry per ticket whose Currency matches a currencyList RecId, groups
        /// them by currency code and sums NetPrice. Passenger counts are summed net of
        /// cancellations, so a fully cancelled ticket adds zero.
        /// </summary>
        private void toplam()
        {
            totalsList = new List<totals>();
            string sTotals = "Toplam:";
            int adultTotal, childTotal, babyTotal;
            adultTotal = 0;
            childTotal = 0;
            babyTotal = 0;

            try
            {
                // With an empty list the caption is reset to the bare "Toplam:" label.
                if (TicketInfoList.Count > 0)
                {
                    for (int i = 0; i < TicketInfoList.Count; i++)
                    {
                        foreach (Currency item in BelteTixMain.currencyList)
                        {
                            // A ticket without a currency adds no amount.
                            if (TicketInfoList[i].ticket.Currency.HasValue && item.RecId == TicketInfoList[i].ticket.Currency.Value)
                            {
                                totals t = new totals();
                                t.Curr = item.CurencyCode;
                                t.Amount = Convert.ToDecimal(TicketInfoList[i].ticket.NetPrice);
                                totalsList.Add(t);
                            }
                        }
                        adultTotal = adultTotal + Convert.ToInt32(TicketInfoList[i].ticket.Adult) - Convert.ToInt32(TicketInfoList[i].ticket.CancelAdult);
                        childTotal = childTotal + Convert.ToInt32(TicketInfoList[i].ticket.Child) - Convert.ToInt32(TicketInfoList[i].ticket.CancelChild);
                        babyTotal = babyTotal + Convert.ToInt32(TicketInfoList[i].ticket.Baby) - Convert.ToInt32(TicketInfoList[i].ticket.CancelBaby);
                    }

                    // Grouping merges tickets that share a currency code, even when they come from
                    // different currency records with the same code.
                    var distinctGroups = (from cl in totalsList
                                          group cl by new { curr = cl.Curr } into g
                                          select new
                                          {
                                              g.Key.curr,
                                              Sum = g.Sum(c => c.Amount),
                                          }).ToList();

                    for (int i = 0; i < distinctGroups.Count; i++)
                    {
                        // Example: 100.4 and 50.3 in one currency sum to 150.7, which rounds to
                        // 151 and prints as 151.0. The pattern needs two integer digits, so a sum
                        // of 5 prints as 05.0. Math.Round rounds halves to even, so 2.5 becomes 2.
                        // Separators follow the current culture.
                        sTotals = sTotals + " | " + String.Format("{0:0,0.0}", Math.Round(distinctGroups[i].Sum)) + " " + distinctGroups[i].curr + " | ";
                    }
                    sTotals = sTotals + " | Yet:" + adultTotal.ToString() + " | Çoc:" + childTotal.ToString() + " | Beb:" + babyTotal.ToString() + " | ";

                    barStaticItem1.Caption = sTotals;
                }
                else
                {
                    barStaticItem1.Caption = sTotals;
                }
            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// Saves a copied ticket synchronously. On failure it shows the message, returns focus to
        /// lnFocusedRowHandle and puts the error on colRecId1. On success it appends the copy,
        /// reloads it from the server and focuses it.
        /// </summary>
        private void updateCopyTicket(TicketInfo oCTicketInfo)
		{
			if (oCTicketInfo.ticket.TourDate1.Tour == null)
			{
				if (BelteTixMain.Splash.IsSplashFormVisible)
				{ BelteTixMain.Splash.CloseWaitForm(); }
				XtraMessageBox.Show(this, BelteTixMain.kelimeKontrol(Name, "Tur Bulunamadı"));
				return;
			}
			else
			{
				oCTicketInfo.ticket = fixTicket(oCTicketInfo.ticket);

				if (oCTicketInfo.ticket.ManuealTicket == 1)
				{ oCTicketInfo.ticket.isPos = 1; }

				returnMessage rt =BelteTixMain.rClient.UpdateTicket(oCTicketInfo.ticket, true, true, true, false, false, 0, false, true, Name, false, true, 0);
				if (rt.ErrorType != 0)
				{
					XtraMessageBox.Show(this, BelteTixMain.kelimeKontrol(Name, rt.Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
					// Detaching the handler while focus is reset keeps
					// bandedGridView1_FocusedRowChanged from running for this move made in code.
					bandedGridView1.FocusedRowChanged -= this.bandedGridView1_FocusedRowChanged;
					bandedGridView1.FocusedRowHandle = lnFocusedRowHandle;
					bandedGridView1.FocusedRowChanged += this.bandedGridView1_FocusedRowChanged;
					bandedGridView1.SetColumnError(colRecId1, rt.Message);
					if (BelteTixMain.Splash.IsSplashFormVisible)
					{ BelteTixMain.Splash.CloseWaitForm(); }
				}
				else
				{

					// The copy is added to the grid only when the list already has rows; otherwise
					// it is saved but not shown.
					if (TicketInfoList.Count > 0)
					{
						TicketInfoList.Add(oCTicketInfo);
						ticketInfoBindingSource.DataSource = TicketInfoList;
						gridControl3.RefreshDataSource();
						// Sorting is saved and cleared, so the list index from FindIndex can serve
						// as the row handle when the new row is focused; the saved sort is then
						// restored.
						GridColumnSortInfoCollection curSortInfo = new GridColumnSortInfoCollection(bandedGridView1);
						foreach (GridColumnSortInfo sortInfo in bandedGridView1.SortInfo)
						{
							curSortInfo.Add(sortInfo);
						}
						bandedGridView1.SortInfo.Clear();

						Ticket newTicket = BelteTixMain.rClient.GetTicket(rt.RecId);
						// Replaces the appended copy with the server's version under rt.RecId, so
						// the later FindIndex looks up the saved record.
						TicketInfoList[TicketInfoList.Count - 1].ticket = newTicket;

						int index = TicketInfoList.FindIndex(p => p.ticket.RecId == newTicket.RecId);
						bandedGridView1.UnselectRow(bandedGridView1.FocusedRowHandle);
						bandedGridView1.FocusedRowHandle = index;
						bandedGridView1.SelectRow(index);

						foreach (GridColumnSortInfo sortInfo in curSortInfo)
						{
							bandedGridView1.SortInfo.Add(sortInfo);
						}
					}

					if (BelteTixMain.Splash.IsSplashFormVisible)
					{ BelteTixMain.Splash.CloseWaitForm(); }
					if (kayitislem == islemTipi.Duzeltme)
					{ OwnerChanged = true; }
				}
			}
		}
	}
}
