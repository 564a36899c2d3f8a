/*
 * Runs the tour-charge grid (gridView2) of the tour price list form. It fills defaults for new
 * rows, validates rows, saves or cancels charges through BelteTixMain.rClient, and restores rows
 * the user abandons. When focus leaves a row, gridView2_FocusedRowChanged works out whether the
 * row was new or edited, saves it if it changed and passed HataKontrolTC, and rebinds the service
 * lookup for the row being entered. Several fields carry the edit between handlers: NewTCrow from
 * gridView2_InitNewRow, islem for the kind of operation, EditedTourCharge for the row being saved,
 * and orjinaTourCharge as the snapshot written back into TourChargelist when Escape clears errors.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using Sedna.Library;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;
using BelteTix.Framework;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using BelteTix.WebApiClient;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid;

namespace BelteTix
{
	public partial class TourPriceList : DevExpress.XtraEditors.XtraForm
	{
		#region Olaylar


		/// <summary>
		/// Fires after focus has moved, so e.PrevFocusedRowHandle is the row just left, which is
		/// the one saved here, while e.FocusedRowHandle is the row being entered.
		/// </summary>
		private void gridView2_FocusedRowChanged(Object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			if (gridView2.RowCount >= 0)
			{
				// For the new-item row, the object stored in NewTCrow by gridView2_InitNewRow is
				// taken as the edited row and treated as an insert.
				if (gridView2.IsNewItemRow(e.PrevFocusedRowHandle))
				{
					EditedTourCharge = NewTCrow;
					islem = islemTipi.Yeni;
				}
				else
				{
					// For an ordinary row, RecId 0 means it was never saved, so it is handled as
					// new and otherwise as an edit. If GetRow returns null, EditedTourCharge stays
					// null and nothing is saved below.
					EditedTourCharge = gridView2.GetRow(e.PrevFocusedRowHandle) as BelteTix.Data.TourCharge;
					if (EditedTourCharge != null)
					{
						if (EditedTourCharge.RecId == 0)
						{
							islem = islemTipi.Yeni;
						}
						else
						{
							islem = islemTipi.Duzeltme;
						}
					}
				}

				// This runs before the previous row is saved, so orjinaTourCharge already holds
				// the new row's copy. The previous row's snapshot is kept in oncekiTourCharge for
				// the restores further down.
				BelteTix.Data.TourCharge oncekiTourCharge = orjinaTourCharge;
				if ((BelteTix.Data.TourCharge)gridView2.GetRow(e.FocusedRowHandle) != null)
				{
					// The snapshot of the row being entered is made through
					// DataContractSerialization. Escape later writes it back, and the next focus
					// change uses it as the restore value.
					orjinaTourCharge = BelteTixMain.DataContractSerialization<BelteTix.Data.TourCharge>(gridView2.GetRow(e.FocusedRowHandle) as BelteTix.Data.TourCharge);
					
					// A never-saved row being entered, with no edited row taken from the previous
					// one, also sets the mode to new.
					if (orjinaTourCharge.RecId == 0 && EditedTourCharge == null)
					{
						islem = islemTipi.Yeni;
					}
				}
				
				if ((EditedTourCharge  != null))
				{

					// Only changed rows are saved, and only when HataKontrolTC returns blank text.
					if (EditedTourCharge.State != BelteTix.Data.State.Unchanged)
					{
						if (HataKontrolTC(EditedTourCharge).Trim().Length == 0)
						{
							
							// Charge type 2 does not use a sub-region, matching
							// gridView2_ValidateRow, where types 2 and 3 skip the sub-region
							// check, so it is cleared before saving.
							if (EditedTourCharge.ChargeType == 2) EditedTourCharge.SubRegion = null;
							// Edits by a user with ChargeChange 1 go through the synchronous,
							// confirmed path below. New rows, and edits by other users, fall to
							// the async update in the else branch.
							if (islem == islemTipi.Duzeltme && BelteTixMain.bizimUser.ChargeChange == 1)
							{

								BelteTix.Data.TourCharge OtourCharge = this.gridView2.GetRow(e.PrevFocusedRowHandle) as BelteTix.Data.TourCharge;
								if (OtourCharge != null)	
								{
									if (BelteTixMain.bizimUser.ChargeChange == 1)
									{
										string lcMessage = "";
										if (OtourCharge.EndDate != DateTime.MinValue)
										{
											// Kind 0 of GetMaxTicketForTCharge is compared with
											// EndDate, and a returned date later than EndDate sets
											// the warning in lcMessage. DateTime.MinValue from the
											// call counts as no result.
											DateTime OtherBeginDate = BelteTixMain.rClient.GetMaxTicketForTCharge(0, OtourCharge.RecId);
											if (OtherBeginDate != DateTime.MinValue)
											{
												if (OtourCharge.EndDate != null)
												if (OtherBeginDate > OtourCharge.EndDate.GetValueOrDefault())
												{
													lcMessage = "Tarih aralığının dışında masraf kaydı mevcut. Esnaf düzetlme servisini çalıştırmanız gereki...";
												}
											}
										}
										if (OtourCharge.BeginDate != DateTime.MinValue)
										{
											// Kind 1 is the mirror check: a returned date earlier
											// than BeginDate sets the same warning. Both checks
											// can run, and either one yields the same text.
											DateTime OtherEndDate = BelteTixMain.rClient.GetMaxTicketForTCharge(1, OtourCharge.RecId);
											if (OtherEndDate != DateTime.MinValue)
											{
												if (OtourCharge.BeginDate != null)
												if (OtherEndDate < OtourCharge.BeginDate.GetValueOrDefault())
												{
													lcMessage = "Tarih aralığının dışında masraf kaydı mevcut. Esnaf düzetlme servisini çalıştırmanız gereki...";
												}
											}
										}


										// There are two confirmations: first the save itself, then
										// the date-range warning if lcMessage was set. Answering
										// No to either puts the previous row's snapshot back.
										if (MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Masraf kaydedilecek onaylıyor musunuz?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
										{
											if (lcMessage.Trim().Length > 0)
											{
												if (MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, lcMessage, false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
												{
													// The row is found in TourChargelist by RecId and
													// replaced with oncekiTourCharge. The return also
													// skips the service-list rebinding at the end.
													BelteTix.Data.TourCharge hataliPrice = this.gridView2.GetRow(e.PrevFocusedRowHandle) as BelteTix.Data.TourCharge;
													int index = TourChargelist.FindIndex(p => p.RecId == hataliPrice.RecId);
													if (index >= 0)
													{
														TourChargelist[index] = oncekiTourCharge;
													}
													this.gridView2.UpdateCurrentRow();
													return;
												}
											}


											// Saved synchronously. A non-zero ErrorType closes any
											// wait form, shows the message and aborts, and the
											// foreign-key conflict text is replaced with a
											// readable one.
											returnMessage result = BelteTixMain.rClient.ChangeChargeNecessary(EditedTourCharge);
											if (result.ErrorType != 0)
											{
												if (BelteTixMain.Splash.IsSplashFormVisible)
												{
													BelteTixMain.Splash.CloseWaitForm();
												}
												if (result.Message.Contains("The DELETE statement conflicted with the REFERENCE constraint"))
												{
													result.Message = BelteTixMain.kelimeKontrol(this.Name, "Kayıt Referansı Başka Yerlerde Kullanılmıştır Silinemez", false);
												}
												MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, result.Message, false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
												return;
											}
											// On success the saved row is read back from the
											// server and swapped into TourChargelist by RecId, so
											// the grid shows the stored values.
											BelteTix.Data.TourCharge nTourCharge = BelteTixMain.rClient.GetTourCharge(OtourCharge.RecId);
											int updatedIndex = TourChargelist.FindIndex(p => p.RecId == OtourCharge.RecId);
											if (updatedIndex >= 0) TourChargelist[updatedIndex] = nTourCharge;
											this.tourChargeGridControl.RefreshDataSource();
										}
										else
										{
											// Declining the first confirmation restores the
											// snapshot in the same way, but execution continues to
											// the service-list rebinding.
											BelteTix.Data.TourCharge hataliPrice = this.gridView2.GetRow(e.PrevFocusedRowHandle) as BelteTix.Data.TourCharge;
											int index = TourChargelist.FindIndex(p => p.RecId == hataliPrice.RecId);
											if (index >= 0)
											{
												TourChargelist[index] = oncekiTourCharge;
											}
											this.gridView2.UpdateCurrentRow();

										}
									}
								}
							}
							else
							{
								// Saved without waiting for the result. The row is marked
								// Unchanged at once, so leaving it again does not resend it.
								BelteTixMain.rClient.UpdateTourChargeAsync(EditedTourCharge, oClient_UpdateTourChargeCompleted);
								EditedTourCharge.State = BelteTix.Data.State.Unchanged;
							}
						}
					}
				}

                try
                {
                    // Rebinds the service lookup to the services that the focused row's supplier
                    // has in its price list. SupplierPrice rows are filtered by the supplier id,
                    // their ServiceId values are collected, and BelteTixMain.ServiceList is
                    // narrowed to those. For example, prices for services 4 and 9 leave only those
                    // two in serviceBindingSource.
                    if (gridView2.GetFocusedRowCellValue(colServisId) != null)
                    {
                        BelteTix.Data.TourCharge activeRow = (BelteTix.Data.TourCharge)gridView2.GetFocusedRow();
                        List<BelteTix.Data.SupplierPrice> Prices = BelteTixMain.rClient.GetSupplierPricelistBySupplier(Convert.ToInt32(activeRow.SupplierId), 0);
                        List<int?> oServices = Prices.AsEnumerable().Where(cl => cl.SupplierId == (int)gridView2.GetFocusedRowCellValue(colSupplierId)).Select(cl => cl.ServiceId).ToList();
                        serviceBindingSource.DataSource = BelteTixMain.ServiceList.Where(cl => oServices.Contains(cl.RecId)).Select(cl => new { cl.ServiceCode, cl.ServiceName, cl.RecId }).ToList();
                    }
                    else
                    {
                        serviceBindingSource.DataSource = "";
                    }
                }
                catch
                {
                    // Any failure in the lookup, such as an empty supplier cell failing the int
                    // cast, leaves the service list empty instead of raising.
                    serviceBindingSource.DataSource = "";
                }


				
            }


		}


        /// <summary>
        /// Called for a new grid row. It ties the row to the tour focused in gridView5, spans it
        /// over the working period and marks it Added. It fills Necessary with 0 and ChargeType
        /// with 1 only where they are still null. The row is kept in NewTCrow because
        /// gridView2_FocusedRowChanged saves the new-item row from that field.
        /// </summary>
        private void gridView2_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
		{

            BelteTix.Data.Tour tourrow = gridView5.GetFocusedRow() as BelteTix.Data.Tour;
            BelteTix.Data.TourCharge row = gridView2.GetFocusedRow() as BelteTix.Data.TourCharge;
            row.TourId = tourrow.RecId;
            row.BeginDate = BelteTixMain.SednaParamater.WorkingPeriodBegin;
            row.EndDate = BelteTixMain.SednaParamater.WorkingPeriodEnd;
            row.State = BelteTix.Data.State.Added;
            if (row.Necessary == null) row.Necessary = 0;

            if (row.ChargeType == null) row.ChargeType = 1;
            row.RecordUser = BelteTixMain.bizimUser.UserCode;
            row.RecordDate = DateTime.Now;
            NewTCrow = row;
		}

		private void gridView2_InvalidRowException(Object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
		{
			// NoAction stops the grid's own error handling, so only this localized message box
			// appears.
			e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
			DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, e.ErrorText, false), BelteTixMain.kelimeKontrol(this.Name, "Kayıt Hata", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void gridView2_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				// Escape on a saved row that has column errors discards the edit. The errors are
				// cleared and the row is replaced in TourChargelist by orjinaTourCharge, the
				// snapshot taken when the row gained focus.
				if (!gridView2.IsNewItemRow(gridView2.FocusedRowHandle))
				{
					DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
					if (view.HasColumnErrors)
					{
						view.ClearColumnErrors();

						BelteTix.Data.TourCharge hataliPrice = view.GetFocusedRow() as BelteTix.Data.TourCharge;
						int index = TourChargelist.FindIndex(p => p.RecId == hataliPrice.RecId);
						if (index >= 0) TourChargelist[index] = orjinaTourCharge;
						view.UpdateCurrentRow();
					}
				}
			}
		}

		/// <summary>
		/// Cancels the focused charge after a confirmation. Users with ChargeChange 1 get a server
		/// usage check, and other users are blocked if any ticket charge refers to this charge.
		/// </summary>
		private void simpleButton2_Click(Object sender, EventArgs e)
		{
			BelteTix.Data.TourCharge OtourCharge = gridView2.GetFocusedRow() as BelteTix.Data.TourCharge;
			if (OtourCharge != null)
			{
				if (MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Tur Masraf İptalini Onaylıyor Musunuz?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
				{

					if (BelteTixMain.bizimUser.ChargeChange == 1)
					{
						returnMessage kontrol = BelteTixMain.rClient.IsUsedTourCharge(OtourCharge.RecId);
						// ErrorType 2 from IsUsedTourCharge blocks the cancellation outright.
						if (kontrol.ErrorType == 2)
						{
							DevExpress.XtraEditors.XtraMessageBox.Show("Masrafın Faturası Mevcut Silinemez");
							return;

						}
						// ErrorType 1 asks once more and deletes synchronously through
						// DeleteTourCharge, and on success the row is removed from TourChargelist
						// by RecId. This branch returns whatever the answer, so any other
						// ErrorType falls through to the soft delete below.
						if (kontrol.ErrorType == 1 && BelteTixMain.bizimUser.ChargeChange == 1)
						{
							DialogResult result = MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Biletlere kayıtlı masraflar mevcut, silinecek. Onaylıyor musunuz", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
							if (result == DialogResult.Yes)
							{
								returnMessage rr = BelteTixMain.rClient.DeleteTourCharge(OtourCharge);
								if (rr.ErrorType != 0)
								{
									if (BelteTixMain.Splash.IsSplashFormVisible)
									{
										BelteTixMain.Splash.CloseWaitForm();
									}
									if (rr.Message.Contains("The DELETE statement conflicted with the REFERENCE constraint"))
									{
										rr.Message = BelteTixMain.kelimeKontrol(this.Name, "Kayıt Referansı Başka Yerlerde Kullanılmıştır Silinemez", false);
									}
									MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, rr.Message, false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
									return;
								}
								BelteTix.Data.TourCharge ntcharge = BelteTixMain.rClient.GetTourCharge(OtourCharge.RecId);
								int index = TourChargelist.FindIndex(p => p.RecId == OtourCharge.RecId);

								if (index >= 0) TourChargelist.RemoveAt(index);

								this.tourChargeGridControl.RefreshDataSource();
							}
							return;
						}
					}
					else
					{
						if (OtourCharge != null)
						{
							BelteTix.Data.TicketCharge kntc = BelteTixMain.rClient.GetTicketChargeByTourChargeId(OtourCharge.RecId);
							if (kntc != null)
							{
								MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Tur Masrafı Bilet Girişinde Kullanılmış Silinemez", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
								return;
							}
						}
					}


					// Soft delete: Validate commits pending edits, the row is marked Deleted and
					// Day gets 0 if null. It is then sent through the same async update as saves,
					// with islem set to Iptal and the wait form shown.
					this.Validate();
					BelteTix.Data.TourCharge row = gridView2.GetFocusedRow() as BelteTix.Data.TourCharge;


					row.State = BelteTix.Data.State.Deleted;
					islem = islemTipi.Iptal;
					if (row.Day == null) row.Day = 0;
					BelteTixMain.rClient.UpdateTourChargeAsync(row, oClient_UpdateTourChargeCompleted);
					if (!BelteTixMain.Splash.IsSplashFormVisible)
					{
						BelteTixMain.Splash.ShowWaitForm();
					}
				}
			}
		}


		/// <summary>
		/// Checks required fields and duplicates before the grid accepts a row. Empty cells convert
		/// to 0, so 0 means not chosen. ErrorText accumulates, so each column error shows every
		/// message found up to that point; with no service and no supplier, the supplier column
		/// shows both lines.
		/// </summary>
		private void gridView2_ValidateRow(Object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
		{
			e.ErrorText = "";
			gridView2.ClearColumnErrors();
			int liServiceId = Convert.ToInt32(gridView2.GetRowCellValue(e.RowHandle, colServisId));
			int liRecId = Convert.ToInt32(gridView2.GetRowCellValue(e.RowHandle,colRecId3));
			int liSupplierId = Convert.ToInt32(gridView2.GetRowCellValue(e.RowHandle, colSupplierId));
			int liSubRegion = Convert.ToInt32(gridView2.GetRowCellValue(e.RowHandle, colSubRegion));
			int chaType = Convert.ToInt32(gridView2.GetRowCellValue(e.RowHandle, colChargeType));
			int tourId = Convert.ToInt32(gridView2.GetRowCellValue(e.RowHandle, colTourId));
			int ctype = Convert.ToInt32(gridView2.GetRowCellValue(e.RowHandle, colChargeType));
            int LiDay = Convert.ToInt32(gridView2.GetRowCellValue(e.RowHandle, colDay));
            int? productId = Convert.ToInt32(gridView2.GetRowCellValue(e.RowHandle, colProductId1));
            int? boardId = Convert.ToInt32(gridView2.GetRowCellValue(e.RowHandle, colBoardId1));


            if (string.IsNullOrEmpty(Convert.ToString(liServiceId)) || liServiceId == 0)
			{
				e.ErrorText += "Hizmet Seçiniz...\r\n";
				gridView2.SetColumnError(colServisId, e.ErrorText);
				e.Valid = false;
			}
			if (string.IsNullOrEmpty(Convert.ToString(liSupplierId)) || liSupplierId == 0)
			{
				e.ErrorText += "Esnaf Seçiniz...\r\n";
				gridView2.SetColumnError(colSupplierId, e.ErrorText);
				e.Valid = false;
			}
            // A sub-region is required only for charge types other than 2 and 3. Type 1 with
            // sub-region 0 fails, while type 2 with sub-region 0 passes.
            if (string.IsNullOrEmpty(Convert.ToString(liSubRegion))  || (liSubRegion == 0 && (ctype != 2 && ctype != 3)))
			{
				e.ErrorText += "Ara Bölge Seçiniz...\r\n";
				gridView2.SetColumnError(colSubRegionId, e.ErrorText);
				e.Valid = false;
			}
			if ((string.IsNullOrEmpty(Convert.ToString(chaType)) || chaType == 0))
			{
				e.ErrorText += "Operasyon Tipi Seçiniz...\r\n";
				gridView2.SetColumnError(colChargeType, e.ErrorText);
				e.Valid = false;
			}
            
            // An empty date cell converts to DateTime.MinValue.
            DateTime obegindate = Convert.ToDateTime(gridView2.GetRowCellValue(e.RowHandle, colBeginDate2));
            DateTime oenddate = Convert.ToDateTime(gridView2.GetRowCellValue(e.RowHandle, colEndDate2));

			// Overlap test for the duplicate check: another row with the same service, supplier,
			// sub-region, board, product and day clashes if its date range intersects this one.
			// For example, 1–10 June against 5–20 June matches the second clause, and 1–30 June
			// against 5–20 June matches the third. RecId excludes a saved row itself; an unsaved
			// row is excluded by reference, so unsaved rows can still clash with each other.
			var sender1 = (from cl in TourChargelist
						   where (liRecId != 0 ? cl.RecId != liRecId : !ReferenceEquals(cl, e.Row)) && cl.ServisId == liServiceId && cl.BoardId.GetValueOrDefault() == boardId.GetValueOrDefault() && cl.ProductId.GetValueOrDefault() == productId.GetValueOrDefault() && Convert.ToInt32(cl.SubRegion.GetValueOrDefault()) == liSubRegion && cl.SupplierId == liSupplierId &&
						   cl.Day.GetValueOrDefault() == LiDay && ((obegindate >= cl.BeginDate && obegindate <= cl.EndDate) || (oenddate >= cl.BeginDate && oenddate <= cl.EndDate) || (obegindate <= cl.BeginDate && oenddate >= cl.EndDate))
						   select new { cl.RecId }).ToList();
			// Rows in TourChargelist whose BeginDate or EndDate is null never count as duplicates,
			// because each comparison with a null date is false. A clash is reported on the
			// charge-type column.
			if (sender1.Count > 0)
			{
				e.ErrorText += "Aynı Masraf Mevcut...\r\n";
				gridView2.SetColumnError(colChargeType, e.ErrorText);
				e.Valid = false;
			}
		}
		#endregion

	}
}
