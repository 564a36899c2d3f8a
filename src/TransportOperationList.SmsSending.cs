/*
 * Event handlers for a grid of transport vehicle jobs: they block edits on locked or deleted rows,
 * set the Deleted and Locked flags, send jobs to drivers by SMS, and open log, export and
 * cross-definition views. Every change to a row is a TransportVehicle object from the grid with
 * State set to Modified, an update stamp from BelteTixMain.bizimUser, and a call to
 * BelteTixMain.rClient.UpdateTransportVehicle. A right-click fills in the popup menu from the
 * focused row, so only the matching Lock or Undo and Delete or Undo items show. Bulk SMS groups
 * the selected rows by driver and records the result of each send in the jobs' Sms flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.WebApiClient;
using DevExpress.Data.Filtering;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix.Transport.TransportForms
{
	public partial class TransportOperationList : XtraForm
	{
		/// <summary>
		/// Stops in-place editing of the focused row when its Locked or Deleted cell is true, so
		/// those flags can only be changed through the popup menu actions.
		/// </summary>
		private void gridView1_ShowingEditor(object sender, CancelEventArgs e)
		{
			if (gridView1.GetFocusedRow() != null)
			{
				if (Convert.ToBoolean(gridView1.GetFocusedRowCellValue("Locked")) || Convert.ToBoolean(gridView1.GetFocusedRowCellValue("Deleted")))
				{
					e.Cancel = true;
				}
			}
			
		}

		/// <summary>
		/// Soft delete: the row stays in the data with Deleted set to true and is saved through the
		/// web client right away.
		/// </summary>
		private void DeleteBtn_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (gridView1.GetFocusedRow() != null)
			{
				var dbItem = (TransportVehicle)gridView1.GetFocusedRow();
				if (dbItem != null)
				{
					dbItem.Deleted = true;
					dbItem.State = State.Modified;
					// State was set to Modified on the line above, so this test is false and the
					// else branch stamps UpdateDate and UpdateUser.
					if (dbItem.State == State.Added)
					{
						dbItem.RecordDate = DateTime.Now;
						dbItem.RecordUser = BelteTixMain.bizimUser.UserCode;
					}
					else
					{
						dbItem.UpdateDate = DateTime.Now;
						dbItem.UpdateUser = BelteTixMain.bizimUser.UserCode;
					}
					BelteTixMain.rClient.UpdateTransportVehicle(dbItem);
				}
			}
		}

		/// <summary>
		/// Mirror of DeleteBtn_ItemClick: clears Deleted on the focused row and saves it the same
		/// way.
		/// </summary>
		private void UndoDelete_ItemClick(object sender, ItemClickEventArgs e)
		{

			if (gridView1.GetFocusedRow() != null)
			{
				var dbItem = (TransportVehicle)gridView1.GetFocusedRow();
				if (dbItem != null)
				{
					dbItem.Deleted = false;
					dbItem.State = State.Modified;
					if (dbItem.State == State.Added)
					{
						dbItem.RecordDate = DateTime.Now;
						dbItem.RecordUser = BelteTixMain.bizimUser.UserCode;
					}
					else
					{
						dbItem.UpdateDate = DateTime.Now;
						dbItem.UpdateUser = BelteTixMain.bizimUser.UserCode;
					}
					BelteTixMain.rClient.UpdateTransportVehicle(dbItem);
				}
			}
		}

		/// <summary>
		/// Works on every selected row, not just the focused one, and makes one update call per row
		/// that changes.
		/// </summary>
		private void LockBtn_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (gridView1.GetSelectedRows().Count() > 0)
			{
				

				foreach (int rowhandle in gridView1.GetSelectedRows())
				{
					var dbItem = (TransportVehicle)gridView1.GetRow(rowhandle);
					if (dbItem != null)
					{
						// Rows that are already locked are skipped, so they keep their existing
						// UpdateDate and UpdateUser and cause no server call.
						if (dbItem.Locked)
						{
							continue;
						}
						dbItem.Locked = true;
						dbItem.State = State.Modified;
						if (dbItem.State == State.Added)
						{
							dbItem.RecordDate = DateTime.Now;
							dbItem.RecordUser = BelteTixMain.bizimUser.UserCode;
						}
						else
						{
							dbItem.UpdateDate = DateTime.Now;
							dbItem.UpdateUser = BelteTixMain.bizimUser.UserCode;
						}
						BelteTixMain.rClient.UpdateTransportVehicle(dbItem);
					}

				}
			}
		}

		/// <summary>
		/// Mirror of LockBtn_ItemClick over the selection: rows that are already unlocked are
		/// skipped, and the others are unlocked and saved one by one.
		/// </summary>
		private void LockUndoBtn_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (gridView1.GetSelectedRows().Count() > 0)
			{


				foreach (int rowhandle in gridView1.GetSelectedRows())
				{
					var dbItem = (TransportVehicle)gridView1.GetRow(rowhandle);
					if (dbItem != null)
					{
						if (!dbItem.Locked)
						{
							continue;
						}

						dbItem.Locked = false;
						dbItem.State = State.Modified;
						if (dbItem.State == State.Added)
						{
							dbItem.RecordDate = DateTime.Now;
							dbItem.RecordUser = BelteTixMain.bizimUser.UserCode;
						}
						else
						{
							dbItem.UpdateDate = DateTime.Now;
							dbItem.UpdateUser = BelteTixMain.bizimUser.UserCode;
						}
						BelteTixMain.rClient.UpdateTransportVehicle(dbItem);
					}

				}
			}
		}

		private void gridView1_MouseUp(object sender, MouseEventArgs e)
		{
			GridView view = sender as GridView;
			if (view == null) return;
			DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
			// Only a right-click that lands on a data row opens the menu. The item states below
			// come from the focused row, not from the row under the hit point.
			if ((e.Button & MouseButtons.Right) != 0 && hitInfo.InRow)
			{
				if (gridView1.GetFocusedRow() != null)
				{
					var dbItem = (TransportVehicle)gridView1.GetFocusedRow();
					if (dbItem != null)
					{
						if (Convert.ToBoolean(dbItem.Locked))
						{
							LockUndoBtn.Visibility = BarItemVisibility.Always;
							LockBtn.Visibility = BarItemVisibility.Never;
						}
						else
						{
							LockUndoBtn.Visibility = BarItemVisibility.Never;
							LockBtn.Visibility = BarItemVisibility.Always;
						}

						if (Convert.ToBoolean(dbItem.Deleted))
						{
							UndoDelete.Visibility = BarItemVisibility.Always;
							DeleteBtn.Visibility = BarItemVisibility.Never;
						}
						else
						{
							UndoDelete.Visibility = BarItemVisibility.Never;
							DeleteBtn.Visibility = BarItemVisibility.Always;
						}
					}

					popupMenu1.ShowPopup(Control.MousePosition);
				}
			}
		}

		/// <summary>
		/// Prepares an SMS for the focused job only and gives it to SMSForm, where the text can be
		/// edited before sending.
		/// </summary>
		private void SMSSend_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (string.IsNullOrEmpty(BelteTixMain.RenlatorParamater.SMSUser))
			{
				XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Parametrelerde SMS kullanıcı ve şifreleri tanımlayınız", false));
				return;
			}
			string driverTel = "";
			string smsbody = "";
			// With no driver on the row, the phone and body stay empty and the dialog still opens.
			if (!Convert.IsDBNull(gridView1.GetFocusedRowCellValue(colDriverId)))
			{
				driverTel =  BelteTixMain.DriverList.Where(p => p.RecId == Convert.ToInt32(gridView1.GetFocusedRowCellValue(colDriverId))).Select(s => s.Phone).FirstOrDefault();
				// A null meeting time becomes the text "01.01.1900 00:00", which
				// Convert.ToDateTime parses with the current culture.
				smsbody = Convert.ToDateTime( gridView1.GetFocusedRowCellValue(colMeetingTime)??"01.01.1900 00:00").ToString("dd.MM.yyyy HH:mm");
				smsbody += ",";
				smsbody +=  BelteTixMain.MeetingPlaceList.Where(p => p.MeetingPlaceCode == Convert.ToString(gridView1.GetFocusedRowCellValue(colMeetingPlace))).Select(s => s.Remark).FirstOrDefault();
				smsbody += ",";
				smsbody += (gridView1.GetFocusedRowCellValue(colGuide) ?? "").ToString();
				smsbody += ",";
				// Each lookup that finds no match adds nothing through FirstOrDefault, but its
				// trailing comma is still added.
				smsbody +=  BelteTixMain.RoutePlanningList.Where(p => p.RecId == Convert.ToInt32(gridView1.GetFocusedRowCellValue(colRouteId)??0)).Select(s => s.Remark).FirstOrDefault();
				smsbody += ",";
				smsbody += (gridView1.GetFocusedRowCellValue(colRemark) ?? "").ToString();
				smsbody += ",";
			}
			// Trimmed to 480 characters. Unlike AllSMS_ItemClick, no second message is sent here
			// with the remainder.
			if (smsbody.Length > 480)
			{
				smsbody = smsbody.Substring(0, 480);
			}
			SMSForm smsForm = new SMSForm();
			smsForm.textEdit1.Text = driverTel;
			smsForm.textBox1.Text = smsbody;
			smsForm.isTransport = true;
			// Refreshes the grid when the dialog closes, because SMSForm gets the RecId and may
			// change the row's Sms state.
			smsForm.FormClosing += SForm_FormClosing;
			smsForm.RecId = Convert.ToInt32(gridView1.GetFocusedRowCellValue(colRecId) ?? 0);
			smsForm.ShowDialog();
		}

		/// <summary>
		/// Sends one combined SMS per distinct driver across all selected rows, then sets each
		/// covered job's Sms flag from the provider's reply.
		/// </summary>
		private void AllSMS_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (string.IsNullOrEmpty(BelteTixMain.RenlatorParamater.SMSUser))
			{
				XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Parametrelerde SMS kullanıcı ve şifreleri tanımlayınız", false));
				return;
			}

			if (gridView1.SelectedRowsCount > 0)
			{
				this.Cursor = Cursors.WaitCursor;
				// Sorting by MeetingTime first makes the selected row handles follow meeting time,
				// so each driver's jobs are numbered in time order.
				gridView1.BeginSort();
				try
				{
					gridView1.ClearSorting();
					gridView1.Columns["MeetingTime"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;

				}
				finally
				{
					gridView1.EndSort();
				}

				List<int> Driverlist = new List<int>();
				foreach (int rowhandle in gridView1.GetSelectedRows())
				{
					int driver = Convert.ToInt32(gridView1.GetRowCellValue(rowhandle, colDriverId)??0);
					if(driver > 0)

					{
						List<int> Reclist = new List<int>();
						// Driverlist holds drivers already handled. A driver's jobs are all
						// gathered the first time one of their rows is met, so later rows for that
						// driver are skipped.
						if (Driverlist.Contains(driver))
						{
							continue;
						}
						int sayac = 1;
						string smsbody = "";
						string secondSmsBody = "";
						string driverTel = "";
						driverTel = BelteTixMain.DriverList.Where(p => p.RecId == driver).Select(s => s.Phone).FirstOrDefault();
						if (string.IsNullOrEmpty(driverTel))
						{
							continue;
						}
						else
						{
							// Phone check example: "+90 555 000 00 00" becomes "905550000000" with
							// only its digits kept, then its last ten digits "5550000000", which
							// starts with 5 and passes. Fewer than ten digits, or a number not
							// starting with 5, skips the driver with no SMS and no change to Sms.
							driverTel = CleanPhone(driverTel);
							if (string.IsNullOrEmpty(driverTel))
							{
								continue;
							}
							if (driverTel.Length < 10)
							{
								continue;
							}
							driverTel = driverTel.Substring(driverTel.Length - 10, 10);
							if(driverTel.Substring(0,1) != "5")
							{
								continue;
							}
						}
						
						// Scans the whole selection again for this driver. Each job adds a segment
						// such as " 1.is 01.02.2024 09:30,place,guide,route,remark," and its RecId
						// goes into Reclist.
						foreach (int jobRowHandle in gridView1.GetSelectedRows())
						{
							if (Convert.ToInt32(gridView1.GetRowCellValue(jobRowHandle, colDriverId) ?? 0) == driver)
							{
								smsbody += " ";
								smsbody += sayac.ToString();
								smsbody += ".is ";
								smsbody += Convert.ToDateTime(gridView1.GetRowCellValue(jobRowHandle, colMeetingTime) ?? "01.01.1900 00:00").ToString("dd.MM.yyyy HH:mm");
								smsbody += ",";
								smsbody += BelteTixMain.MeetingPlaceList.Where(p => p.MeetingPlaceCode == Convert.ToString(gridView1.GetRowCellValue(jobRowHandle, colMeetingPlace))).Select(s => s.Remark).FirstOrDefault();
								smsbody += ",";
								smsbody += (gridView1.GetRowCellValue(jobRowHandle, colGuide) ?? "").ToString();
								smsbody += ",";
								smsbody += BelteTixMain.RoutePlanningList.Where(p => p.RecId == Convert.ToInt32(gridView1.GetRowCellValue(jobRowHandle, colRouteId) ?? 0)).Select(s => s.Remark).FirstOrDefault();
								smsbody += ",";
								smsbody += (gridView1.GetRowCellValue(jobRowHandle, colRemark) ?? "").ToString();
								smsbody += ",";

								Reclist.Add(Convert.ToInt32(gridView1.GetRowCellValue(jobRowHandle,colRecId)));
								sayac++;
							}
						}
						sayac = 0;
						Driverlist.Add(driver);
						// Text over 480 characters is split: the first 480 go in the first message
						// and the rest, of any length, in a second one.
						if (smsbody.Length > 480)
						{
							secondSmsBody = smsbody.Substring(480, smsbody.Length - 480);
							smsbody = smsbody.Substring(0, 480);
						}
						RestClient myrestClient = new RestClient("https://www.postaguvercini.com");

						// Only the first message's reply is kept in cvp, so the second message's
						// result has no effect on the Sms flags.
						smsbody = latinchar(smsbody);
						string cvp = myrestClient.SendSms(driverTel, smsbody, BelteTixMain.RenlatorParamater.SMSUser.Trim(), BelteTixMain.RenlatorParamater.SMSPassword.Trim());
						
						if(secondSmsBody.Length > 0)
						{
							secondSmsBody = latinchar(secondSmsBody);
							myrestClient.SendSms(driverTel, secondSmsBody, BelteTixMain.RenlatorParamater.SMSUser.Trim(), BelteTixMain.RenlatorParamater.SMSPassword.Trim());
						}
						
						// The send counts as successful only when the reply starts with
						// "errno=0&". A null or other reply marks every job in Reclist as not
						// sent.
						if (cvp != null && cvp.StartsWith("errno=0&"))
						{
							foreach (int recid in Reclist)
							{
								// Each job is fetched fresh from the server by RecId before Sms is
								// changed, instead of using the grid's row object.
								TransportVehicle searchitem = BelteTixMain.rClient.GetTransportVehicle(recid);
								searchitem.State = State.Modified;
								searchitem.Sms = true;
								BelteTixMain.rClient.UpdateTransportVehicle(searchitem);
							}
						}
						else
						{
							foreach (int recid in Reclist)
							{
								TransportVehicle searchitem = BelteTixMain.rClient.GetTransportVehicle(recid);
								searchitem.State = State.Modified;
								searchitem.Sms = false;
								BelteTixMain.rClient.UpdateTransportVehicle(searchitem);
							}
						}
					}
				}

			}
			// Runs even when nothing was selected, so the completion message always shows.
			gridView1.RefreshData();
			this.Cursor = Cursors.Default;
			XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "İşlem tamamlandı", false));

		}

		/// <summary>
		/// Removes every character that is not a digit, so spaces, brackets, dashes and a leading
		/// plus sign are all dropped.
		/// </summary>
		private string CleanPhone(string phone)
		{
			var regex = new Regex(@"[^\d]");
			return regex.Replace(phone, "");
		}

		/// <summary>
		/// Maps only the six uppercase Turkish letters to ASCII. Lowercase letters and the dotless
		/// i pass through unchanged.
		/// </summary>
		public string latinchar(string turkishchar)
		{
			return turkishchar.Replace("Ç", "C").Replace("İ", "I").Replace("Ö", "O").Replace("Ş", "S").Replace("Ğ", "G").Replace("Ü", "U");
		}

		private void SForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			gridView1.RefreshData();
		}

		private void exportexcelbtn_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Exports the grid in the "xls" format through the form's Export2AnyDocument method.
			this.Export2AnyDocument("xls", gridControl1);
		}

		/// <summary>
		/// Opens the change log for the focused vehicle, filtered by the TransportVehicle table
		/// name and its RecId.
		/// </summary>
		private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (gridView1.GetFocusedRow() != null)
			{
				var dbItem = (TransportVehicle)gridView1.GetFocusedRow();
				if (dbItem == null) return;
				LogList logForm = new LogList();
				logForm.TableName = "TransportVehicle";
				logForm.RecId = dbItem.RecId;
				logForm.ShowDialog();
			}
		}

		private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
		{
			TransportCrossDefinition crossDefinitionForm = new TransportCrossDefinition();
			crossDefinitionForm.FormClosed += OForm_FormClosed;
			crossDefinitionForm.ShowDialog();
		}

		/// <summary>
		/// Reloads CrossDeffList from the server after the cross-definition dialog closes, so
		/// changes made there apply to this form.
		/// </summary>
		private void OForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			CrossDeffList = BelteTixMain.rClient.GetTransportCrossDefList();
		}
	}
}
