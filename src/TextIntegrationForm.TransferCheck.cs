/*
 * Checks the rows of an imported transfer list against stored reservations, marks each mismatching
 * row with Statu "NO" and an error text, and then shows and exports the result. TransferControl
 * first loads vouchers and reservations in bulk. Then, for each distinct voucher, it fetches the
 * voucher's records from BelteTixMain.rClient, resolves the reservation, matches the row's
 * passenger names to reservation customers, and compares the flight and date of the matched
 * details for the "D" and "A" directions. Only failures write to a row; rows that pass keep the
 * status they had. NullAge works on its own: it fills a missing Age or BirthDate on each
 * reservation customer from the other, using the first detail's check-in date, with Samo and SLR
 * choosing the path.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Chilkat;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.Integrations;
using Renlator.Library;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;

namespace BelteTix
{
    public partial class TextIntegrationForm : DevExpress.XtraEditors.XtraForm
    {
		/// <summary>
		/// Works on form fields rather than returning a result: olist rows are changed in place and
		/// bound to gridControl8 at the end, so callers see the outcome in olist itself.
		/// </summary>
		private void TransferControl()
		{
			// IsTransfer is only ever set to true here, never reset, so it stays true after the
			// run.
			if (this.SLR)
			{
				this.IsTransfer = true;
			}
			this.cashReservation.Clear();
			this.progressBarControl1.EditValue = 0;
			this.progressBarControl1.Properties.Minimum = 0;
			this.progressBarControl1.EditValue = 0;
			this.progressBarControl1.Visible = true;
			// When olist is empty it falls back to olist1, and the assignment shares that list, so
			// status and error writes below also land in olist1's rows.
			if (this.olist.Count == 0)
			{
				this.olist = this.olist1;
			}
			GetFlightsYetkiKodu();
			List<string> voucherNumbers = (from o in this.olist
								  select o.Voucher).ToList<string>();
			this.progressBarControl3.EditValue = 0;
			this.progressBarControl3.Properties.Minimum = 0;
			this.progressBarControl3.EditValue = 0;
			this.progressBarControl3.Visible = true;
			this.progressBarControl3.BringToFront();
			// Sorting and then dropping null or empty vouchers sets the loop order, and the
			// grouping below checks each voucher once even when many rows carry it. Example: rows
			// with vouchers B, A, "", A give the loop A then B, and progressBarControl3 a maximum
			// of 2.
			List<TrList> voucherlist = (from p in (from p in this.olist
												   orderby p.Voucher
												   select p).ToList<TrList>()
										where !string.IsNullOrEmpty(p.Voucher)
										select p).ToList<TrList>();
			voucherNumbers = (from p in voucherlist
					 group p by p.Voucher into x
					 select x.Key).ToList<string>();
			this.progressBarControl3.Properties.Maximum = voucherNumbers.Count<string>();
			// Unlike the loop list, getvoucher receives every distinct voucher, including an empty
			// or null one. RecordedVouchers is read right after this call, and GetAllRezervations
			// loads those RecIds before GetReservationService1 is consulted per voucher.
			this.getvoucher((from p in this.olist
							 group p by p.Voucher into x
							 select x.Key).ToList<string>());
			List<int> reservationIds = (from p in this.RecordedVouchers
						   group p by p.RecId into x
						   select x.Key).ToList<int>();
			this.GetAllRezervations(reservationIds);
			using (List<string>.Enumerator enumerator = voucherNumbers.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					string voucher = enumerator.Current;
					this.progressBarControl1.Update();
					this.progressBarControl1.PerformStep();
					this.progressBarControl3.Update();
					this.progressBarControl3.PerformStep();
                    List<returnMessage> voucherRecords = new List<returnMessage>();
                    List<string> vouchers = new List<string>()
					{
						voucher
					};
					// A failed lookup is logged under the voucher text and the voucher is skipped,
					// leaving its rows' Statu and error unchanged. The inner catch stops a failure
					// during logging from ending the whole run.
					try
					{
						voucherRecords = BelteTixMain.rClient.GetVoucher((from p in vouchers
																		group p by p into x
																		select x.Key).ToList<string>());
					}
					catch (Exception ex)
					{
						try
						{
							StackTrace stackTrace = new StackTrace(ex, true);
							this.AddError(voucher, stackTrace.ToString());
						}
						catch
						{
						}
						continue;
					}
					// The blank Reservation stays in use when both lookups return nothing. Only
					// the first voucher record's RecId is used to find the reservation.
					Reservation reservation = new Reservation();
					if (voucherRecords.Count > 0)
					{
						try
						{
							// The cached reservation is tried first. The remote
							// GetReservationForText call runs only when that yields null, and a
							// null or empty reply keeps the blank Reservation.
							reservation = this.GetReservationService1(voucherRecords[0].RecId);
							if (reservation == null)
							{
								List<Reservation> textReservations = BelteTixMain.rClient.GetReservationForText(new List<int>
										{
											voucherRecords[0].RecId
										});
								if (textReservations != null)
								{
									if (textReservations.Count > 0)
									{
										reservation = textReservations[0];
									}
								}
							}
						}
						catch (Exception ex)
						{
							StackTrace stackTrace = new StackTrace(ex, true);
							this.AddError(voucherRecords[0].RecId.ToString(), stackTrace.ToString());
							continue;
						}
					}
					else
					{
						// When a voucher has no records at all, every row of that voucher is
						// marked NO with the voucher appended to the message, and the continue
						// moves on to the next voucher.
						using (List<TrList>.Enumerator rowEnumerator = (from p in this.olist
																	  where p.Voucher == voucher
																	  select p).ToList<TrList>().GetEnumerator())
						{
							while (rowEnumerator.MoveNext())
							{
								TrList row = rowEnumerator.Current;
								row.error = "Voucher Bulunamadı" + voucher;
								row.Statu = "NO";
							}
							continue;
						}
					}
					using (List<TrList>.Enumerator rowEnumerator = (from p in this.olist
																  where p.Voucher == voucher
																  select p).ToList<TrList>().GetEnumerator())
					{
						while (rowEnumerator.MoveNext())
						{
							TrList row = rowEnumerator.Current;
							// Keeps only RecType 32 entries. voucherRecords is reassigned, so rows later
							// in the same voucher see the already filtered list.
							voucherRecords = (from var in voucherRecords
									 where var.RecType == 32
									 select var).ToList<returnMessage>();
							// A reservation may already have been found, yet a voucher with no
							// RecType 32 record still marks the row NO.
							if (voucherRecords.Count == 0)
							{
								row.error = "Voucher Bulunamadı";
								row.Statu = "NO";
							}
							else
							{
								if (voucherRecords.Count > 0)
								{
									// The customer lookup runs once per row, even for rows of the
									// same voucher, and covers every customer on the reservation,
									// not just those named on the row.
									List<Customer> customers = BelteTixMain.rClient.GetReservationCustomerForText(reservation.ReservationCustomers.Select(p => p.RecId).ToList<int>());
									if (customers.Count == 0)
									{
										row.Statu = "NO";
										row.error = string.Format("Müşteri Bulunamadı {0}/{1}", row.isim, row.Soyisim);
									}
									else
									{
										// Name matching needs isim to have at least 2 characters
										// after trimming; a name of 2 matches on those letters alone.
										// Substring(0, 2) still throws on a customer Name shorter
										// than 2. The first two letters of isim are upper-cased
										// but the customer's are not, so the comparison is
										// case-sensitive on that side.
										List<int> matchedCustomerIds = (from p in customers
														 where row.isim.Trim().Length >= 2 && !string.IsNullOrEmpty(p.Surname.Trim()) && (row.Soyisim.Contains(p.Surname.Trim()) && row.isim.Trim().Substring(0, 2).Trim().ToUpper() == p.Name.Trim().Substring(0, 2)) && (row.isim.Trim().Length == 2 || p.Name.Trim().ToUpper().Contains(row.isim.Trim().Substring(3)) || p.Name.Trim().ToUpper().Contains(row.isim.Trim().Substring(3, row.isim.Trim().Length - 3)))
														 select p).ToList<Customer>().Select(p => p.RecId).ToList<int>();
										// Example of the name match above: isim "AHMET" matches a
										// customer whose Name starts with "AH" and whose
										// upper-cased Name contains "ET". The third character of
										// isim is never compared, and an isim of exactly three
										// characters matches on its first two, because
										// Substring(3) is then empty.
										if (matchedCustomerIds.Count > 0)
										{
											// The reservation is set passive as soon as any
											// customer matches, before any flight check runs.
											reservation.State = State.Passive;
											// A row whose Yonu holds both "D" and "A" is checked
											// in both blocks. If no flight is found in the "D"
											// block, the continue jumps to the next row, so the
											// "A" check is skipped for that row.
											if (row.Yonu.Trim().Contains("D"))
											{
												// Direction code 0 is used for "D" rows and 1 for
												// "A" rows, and a null result marks the row NO.
												var ucus = GetFlightList(row.Ucus, 0, row.From, row.To);
												if (ucus == null)
												{
													row.error = "Uçuş Bulunamadı" + row.Ucus;
													row.Statu = "NO";
													continue;
												}
												// Every detail is set passive here, matched or not,
												// whereas the "A" block only touches details that
												// have a matched customer. A later detail that
												// passes does not clear an error set by an earlier
												// one, so a single failing detail leaves the row NO.
												foreach (ReservationDetail item in reservation.ReservationDetails)
												{
													item.State = State.Passive;
													string[] timeParts = row.Saat.Split(':');
													// Only the date part of Tarih is kept for comparison
													// with ReservationDetailAditional4. Tarih is parsed
													// three times, and an unparsable Tarih throws out of
													// the method.
													DateTime trdate = new DateTime(Convert.ToDateTime(row.Tarih).Year, Convert.ToDateTime(row.Tarih).Month, Convert.ToDateTime(row.Tarih).Day);
													var matchedDetailCustomerIds = item.ReservationDetailCustomers.Where(x => matchedCustomerIds.Contains(x.ReservationCustomer.RecId)).Select(x => x.RecId).ToList();
													// The operator is looked up by the first three
													// characters of OperasyonKodu, which throws when the
													// trimmed code is shorter than three. The result is
													// stored in the opr field rather than a local.
													opr = BelteTixMain.operatorList.Where(x => x.InitiateCode == row.OperasyonKodu.Trim().Substring(0, 3)).FirstOrDefault();
													int transferTypeId = opr != null ? opr.TransferType.GetValueOrDefault() : 0;

													// A non-empty Private replaces the operator's
													// transfer type with the first service type whose
													// lower-cased name contains both "özel" and the
													// trimmed Private text. Private itself is not
													// lower-cased, so an upper-case letter in it
													// prevents a match.
													if (!string.IsNullOrEmpty(row.Private))
													{
														var privateServiceTypes = BelteTixMain.ServiceType.Where(y => y.Name.ToLower().Contains("özel")).ToList();
														var privateServiceType = privateServiceTypes.FirstOrDefault(y => y.Name.ToLower().Contains(row.Private.Trim()));
														if (privateServiceType != null)
														{
															transferTypeId = privateServiceType.RecId;
														}
													}
													// The checks run in a fixed order and stop at the
													// first failure: operator, then a customer with You
													// 1, then a flight match, then the date. Each check
													// uses Any over all customers of the detail, not
													// just the matched ones. A flight matches when at
													// least one of ReservationDetailAditional1 to 3
													// equals the non-null All21 to All23 value in the
													// same position.
													if (matchedDetailCustomerIds.Count > 0)
													{
														if (SLR)
														{
															// Under SLR the transfer type is fixed at 22,
															// whatever the operator or Private supplied.
															transferTypeId = 22;
														}
														if (opr == null)
														{
															row.Statu = "NO";
															row.error = "Operatör Bulunamadı";
														}
														else if (!item.ReservationDetailCustomers.Any(x => x.You == 1))
														{
															row.Statu = "NO";
															row.error = string.Format("Geliş Transfer Tipi Değişti {0} ", "");
														}
														else if (!item.ReservationDetailCustomers.Any(x => x.You == 1 && ((x.ReservationDetailAditional1 == ucus.All21 && ucus.All21 != null) || (x.ReservationDetailAditional2 == ucus.All22 && ucus.All22 != null) || (x.ReservationDetailAditional3 == ucus.All23 && ucus.All23 != null))))
														{
															row.Statu = "NO";
															row.error = string.Format("Geliş Uçak Değiştri {0} ", row.Ucus);
														}

														else if (!item.ReservationDetailCustomers.Any(x => x.You == 1 && x.ReservationDetailAditional4 == trdate))
														{
															row.Statu = "NO";
															row.error = string.Format("Geliş Transfer Tarihi değişti {0} ", trdate);
														}

														else
														{
														}
													}
												}
											}
											// On this branch a missing operator is not reported;
											// transferTypeId falls back to 0 when no operator has a
											// matching InitiateCode.
											if (row.Yonu.Trim().Contains("A"))
											{
												var ucus = GetFlightList(row.Ucus, 1, row.From, row.To);
												if (ucus == null)
												{
													row.error = "Uçuş Bulunamadı" + row.Ucus;
													row.Statu = "NO";
													continue;
												}
												// Mirrors the "D" checks, with You -1 in place of 1
												// and flight direction 1. Here State is set only on
												// details that have a matched customer.
												foreach (ReservationDetail item in reservation.ReservationDetails)
												{
													DateTime trdate = new DateTime(Convert.ToDateTime(row.Tarih).Year, Convert.ToDateTime(row.Tarih).Month, Convert.ToDateTime(row.Tarih).Day);
													var matchedDetailCustomerIds = item.ReservationDetailCustomers.Where(x => matchedCustomerIds.Contains(x.ReservationCustomer.RecId)).Select(x => x.RecId).ToList();
													if (matchedDetailCustomerIds.Count > 0)
													{
														item.State = State.Passive;
														
														Operator op = BelteTixMain.operatorList.Where(x => x.InitiateCode == row.OperasyonKodu.Trim().Substring(0, 3)).FirstOrDefault();
														int transferTypeId = op != null ? op.TransferType.GetValueOrDefault() : 0;
														if (!string.IsNullOrEmpty(row.Private))
														{
															var privateServiceTypes = BelteTixMain.ServiceType.Where(y => y.Name.ToLower().Contains("özel")).ToList();
															var privateServiceType = privateServiceTypes.FirstOrDefault(y => y.Name.ToLower().Contains(row.Private.Trim()));
															if (privateServiceType != null)
															{
																transferTypeId = privateServiceType.RecId;
															}
														}
														if (!item.ReservationDetailCustomers.Any(x => x.You == -1))
														{
															row.Statu = "NO";
															row.error = string.Format("Dönüş Transfer Tipi Değişti {0} ", "");
														}
														else if (!item.ReservationDetailCustomers.Any(x => x.You == -1 && ((x.ReservationDetailAditional1 == ucus.All21 && ucus.All21 != null) || (x.ReservationDetailAditional2 == ucus.All22 && ucus.All22 != null) || (x.ReservationDetailAditional3 == ucus.All23 && ucus.All23 != null))))
														{
															row.Statu = "NO";
															row.error = string.Format("Dönüş Uçak Değiştri {0} ", row.Ucus);
														}
														else if (!item.ReservationDetailCustomers.Any(x => x.You == -1 && x.ReservationDetailAditional4 == trdate))
														{
															row.Statu = "NO";
															row.error = string.Format("Dönüş Transfer Tarihi değişti {0} ", trdate);
														}

														else
														{
														}
													}
												}
											}
										}
										else
										{
											row.Statu = "NO";
											row.error = string.Format("Müşteri Bulunamadı {0}/{1}", row.isim, row.Soyisim);
										}
									}
								}
								else
								{
									row.Statu = "NO";
									row.error = "Voucher Bulunamadı";
								}
							}
						}
					}
				}
			}
			// Progress bar 3 is emptied after the loop. The grid shows all olist rows, passed and
			// failed alike, and the export writes that same grid to an xls file.
			this.progressBarControl3.EditValue = 0;
			this.progressBarControl3.Properties.Maximum = 0;
			this.progressBarControl3.Properties.Minimum = 0;
			this.progressBarControl3.Update();
			this.progressBarControl3.PerformStep();
			this.gridControl8.DataSource = this.olist;
			XtraMessageBox.Show("Transferler Kontrol edildi,Excel Dosyasından Statusü 'NO' olan kayıtları Kontrol Ediniz");
			this.Export2AnyDocument("xls", this.gridControl8);
		}

		/// <summary>
		/// Fills in each customer's Age or BirthDate from the other, relative to the check-in date
		/// of the reservation's first detail, which must exist. Convert.ToDateTime turns a null
		/// BirthDate into 0001-01-01 and Convert.ToInt32 turns a null Age into 0, so nulls count as
		/// missing here.
		/// </summary>
		private void NullAge(Reservation orezervation)
		{
			(from p in orezervation.ReservationCustomers
			 where p.Customer.Titler.Contains("Mr") && p.Customer.Age == 0
			 select p).ToList<ReservationCustomer>().ForEach(delegate (ReservationCustomer c)
			 {
				 // A title containing "Mr" (which "Mrs" also does) with Age 0 has both Age and
				 // BirthDate cleared. Such a customer is left with no date to compute from below,
				 // so its Age stays null.
				 c.Customer.Age = null;
				 c.Customer.BirthDate = null;
			 });
			(from p in orezervation.ReservationCustomers
			 where p.Customer.Titler.Contains("Mr") && p.Customer.Age == 0
			 select p).ToList<ReservationCustomer>().ForEach(delegate (ReservationCustomer c)
			 {
				 c.Customer.BirthDate = null;
			 });
			foreach (ReservationCustomer item in orezervation.ReservationCustomers)
			{
				// When Samo is set or SLR is unset, a positive Age rebuilds a BirthDate that is
				// 1900-01-01, missing, or today; otherwise a known BirthDate with no Age produces
				// an Age. Example: Age 5 with BirthDate today gives BirtDateCalc(check-in, 5) and
				// skips the Age step.
				if (Samo || !SLR)
				{
					if (Convert.ToInt32(item.Customer.Age) > 0)
					{
						if (Convert.ToDateTime(item.Customer.BirthDate) == new DateTime(1900, 1, 1) || Convert.ToDateTime(item.Customer.BirthDate) == new DateTime(1, 1, 1) || Convert.ToDateTime(item.Customer.BirthDate) == DateTime.Today)
						{
							item.Customer.BirthDate = BelteTixMain.BirtDateCalc(item.Reservation.ReservationDetails[0].CheckinDate.Value, Convert.ToDouble(item.Customer.Age));
							continue;
						}
					}
					// A negative age, as from a BirthDate after check-in, leaves Age unset, and
					// Convert.ToByte throws on an age above 255.
					if (Convert.ToDateTime(item.Customer.BirthDate) != new DateTime(1, 1, 1) && item.Customer.Age.GetValueOrDefault() == 0)
					{
						decimal? age = BelteTixMain.AgeCalc(Convert.ToDateTime(item.Reservation.ReservationDetails[0].CheckinDate), Convert.ToDateTime(item.Customer.BirthDate));
						if (age >= 0)
						{
							item.Customer.Age = Convert.ToByte(Convert.ToInt32(age));
						}
					}
					continue;
				}
				// With SLR set and Samo unset, a positive Age is kept as it is and BirthDate is
				// left untouched.
				if (Convert.ToInt32(item.Customer.Age) > 0)
				{
					if (!SLR)
					{
						item.Customer.BirthDate = BelteTixMain.BirtDateCalc(item.Reservation.ReservationDetails[0].CheckinDate.Value, Convert.ToDouble(item.Customer.Age));
					}
					continue;
				}
				// Unlike the path above, a BirthDate of 1900-01-01 or today counts as known here
				// and still produces an age.
				if (Convert.ToDateTime(item.Customer.BirthDate) != new DateTime(1, 1, 1))
				{
					decimal? age = BelteTixMain.AgeCalc(Convert.ToDateTime(item.Reservation.ReservationDetails[0].CheckinDate), Convert.ToDateTime(item.Customer.BirthDate));
					if (age >= 0)
					{
						item.Customer.Age = Convert.ToByte(Convert.ToInt32(age));
					}
				}
			}
		}
    }
}
