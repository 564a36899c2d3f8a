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
		/// Checks each voucher in olist against its booked reservation and marks mismatching rows
		/// with Statu "NO" and an error text, then shows the grid and exports it to Excel. Rows
		/// that never reach a mismatch keep whatever Statu they already had.
		/// </summary>
		private void TransferControl()
		{
			if (this.SLR)
			{
				this.IsTransfer = true;
			}
			List<TrList> list = new List<TrList>();
			this.cashReservation.Clear();
			this.progressBarControl1.EditValue = 0;
			this.progressBarControl1.Properties.Minimum = 0;
			this.progressBarControl1.EditValue = 0;
			this.progressBarControl1.Visible = true;
			// When olist is empty the check runs over olist1 instead, and olist then refers to the
			// same list object as olist1.
			if (this.olist.Count == 0)
			{
				this.olist = this.olist1;
			}
			int flightsYetkiKodu = GetFlightsYetkiKodu();
			List<string> list2 = (from o in this.olist
								  select o.Voucher).ToList<string>();
			this.progressBarControl3.EditValue = 0;
			this.progressBarControl3.Properties.Minimum = 0;
			this.progressBarControl3.EditValue = 0;
			this.progressBarControl3.Visible = true;
			this.progressBarControl3.BringToFront();
			List<TrList> voucherlist = (from p in (from p in this.olist
												   orderby p.Voucher
												   select p).ToList<TrList>()
										where !string.IsNullOrEmpty(p.Voucher)
										select p).ToList<TrList>();
			List<string> list3 = new List<string>();
			// Only distinct non-empty vouchers are walked. Rows with an empty Voucher are never
			// checked and keep their incoming Statu.
			list2 = (from p in voucherlist
					 group p by p.Voucher into x
					 select x.Key).ToList<string>();
			this.progressBarControl3.Properties.Maximum = list2.Count<string>();
			// Called before GetAllRezervations, which is handed the RecIds read from
			// RecordedVouchers.
			this.getvoucher((from p in this.olist
							 group p by p.Voucher into x
							 select x.Key).ToList<string>());
			List<int> r = (from p in this.RecordedVouchers
						   group p by p.RecId into x
						   select x.Key).ToList<int>();
			this.GetAllRezervations(r);
			using (List<string>.Enumerator enumerator = list2.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					string voucher = enumerator.Current;
					this.progressBarControl1.Update();
					this.progressBarControl1.PerformStep();
					this.progressBarControl3.Update();
					this.progressBarControl3.PerformStep();
                    List<returnMessage> list4 = new List<returnMessage>();
                    List<string> vouchers = new List<string>()
					{
						voucher
					};
					try
					{
						list4 = BelteTixMain.rClient.GetVoucher((from p in vouchers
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
						// A failed voucher lookup only records an error and skips the voucher, so
						// its rows get no Statu or error text.
						continue;
					}
					Reservation reservation = new Reservation();
					if (list4.Count > 0)
					{
						try
						{
							reservation = this.GetReservationService1(list4[0].RecId);
							if (reservation == null)
							{
								// Falls back to a direct service call when GetReservationService1
								// returns null. If that also returns nothing, reservation stays as
								// the empty instance created above.
								List<Reservation> list5 = BelteTixMain.rClient.GetReservationForText(new List<int>
										{
											list4[0].RecId
										});
								if (list5 != null)
								{
									if (list5.Count > 0)
									{
										reservation = list5[0];
									}
								}
							}
						}
						catch (Exception ex2)
						{
							StackTrace stackTrace2 = new StackTrace(ex2, true);
							this.AddError(list4[0].RecId.ToString(), stackTrace2.ToString());
							// A failure while loading the reservation skips the whole voucher. It
							// is logged under the reservation RecId, not under the voucher.
							continue;
						}
					}
					else
					{
						using (List<TrList>.Enumerator enumerator2 = (from p in this.olist
																	  where p.Voucher == voucher
																	  select p).ToList<TrList>().GetEnumerator())
						{
							while (enumerator2.MoveNext())
							{
								TrList item3 = enumerator2.Current;
								item3.error = "Voucher Bulunamadı" + voucher;
								item3.Statu = "NO";
							}
							continue;
						}
					}
					using (List<TrList>.Enumerator enumerator2 = (from p in this.olist
																  where p.Voucher == voucher
																  select p).ToList<TrList>().GetEnumerator())
					{
						while (enumerator2.MoveNext())
						{
							TrList item3 = enumerator2.Current;
							List<string> vouch = new List<string>
								{
									item3.Voucher
								};
							// Keeps only RecType 32 entries. list4 is reassigned, so rows later in
							// the same voucher see the already filtered list.
							list4 = (from var in list4
									 where var.RecType == 32
									 select var).ToList<returnMessage>();
							if (list4.Count == 0)
							{
								item3.error = "Voucher Bulunamadı";
								item3.Statu = "NO";
							}
							else
							{
								returnMessage v = list4.FirstOrDefault<returnMessage>();
								if (list4.Count > 0)
								{
									List<Customer> customers = BelteTixMain.rClient.GetReservationCustomerForText(reservation.ReservationCustomers.Select(p => p.RecId).ToList<int>());
									if (customers.Count == 0)
									{
										item3.Statu = "NO";
										item3.error = string.Format("Müşteri Bulunamadı {0}/{1}", item3.isim, item3.Soyisim);
									}
									else
									{
										// Name matching needs isim to have at least 2 characters
										// after trimming; a name of 2 matches on those letters alone.
										// Substring(0, 2) still throws on a customer Name shorter
										// than 2. The first two letters of isim are upper-cased
										// but the customer's are not, so the comparison is
										// case-sensitive on that side.
										List<int> mus = (from p in customers
														 where item3.isim.Trim().Length >= 2 && !string.IsNullOrEmpty(p.Surname.Trim()) && (item3.Soyisim.Contains(p.Surname.Trim()) && item3.isim.Trim().Substring(0, 2).Trim().ToUpper() == p.Name.Trim().Substring(0, 2)) && (item3.isim.Trim().Length == 2 || p.Name.Trim().ToUpper().Contains(item3.isim.Trim().Substring(3)) || p.Name.Trim().ToUpper().Contains(item3.isim.Trim().Substring(3, item3.isim.Trim().Length - 3)))
														 select p).ToList<Customer>().Select(p => p.RecId).ToList<int>();
										if (mus.Count > 0)
										{
											// These State changes happen only in memory; nothing
											// is saved here.
											reservation.State = State.Passive;
											// Yonu containing "D" is checked against details with
											// You == 1, and "A" against You == -1. A row
											// containing both letters goes through both checks,
											// and the later error overwrites the earlier one.
											if (item3.Yonu.Trim().Contains("D"))
											{
												var ucus = GetFlightList(item3.Ucus, 0, item3.From, item3.To);
												if (ucus == null)
												{
													item3.error = "Uçuş Bulunamadı" + item3.Ucus;
													item3.Statu = "NO";
													// A missing flight ends the check for this row only;
													// the next row of the voucher is still processed.
													continue;
												}
												foreach (ReservationDetail item in reservation.ReservationDetails)
												{
													item.State = State.Passive;
													string[] tdt = item3.Saat.Split(':');
													// Only the date part of Tarih is compared with
													// ReservationDetailAditional4. The Saat parts split
													// above are not used in any comparison.
													DateTime trdate = new DateTime(Convert.ToDateTime(item3.Tarih).Year, Convert.ToDateTime(item3.Tarih).Month, Convert.ToDateTime(item3.Tarih).Day);
													var index = item.ReservationDetailCustomers.Where(x => mus.Contains(x.ReservationCustomer.RecId)).Select(x => x.RecId).ToList();
													opr = BelteTixMain.operatorList.Where(x => x.InitiateCode == item3.OperasyonKodu.Trim().Substring(0, 3)).FirstOrDefault();
													int transferTypeId = opr != null ? opr.TransferType.GetValueOrDefault() : 0;

													if (!string.IsNullOrEmpty(item3.Private))
													{
														var s = BelteTixMain.ServiceType.Where(y => y.Name.ToLower().Contains("özel")).ToList();
														var t = s.FirstOrDefault(y => y.Name.ToLower().Contains(item3.Private.Trim()));
														if (t != null)
														{
															transferTypeId = t.RecId;
														}
													}
													if (index.Count > 0)
													{
														if (SLR)
														{
															// With SLR set, transferTypeId is forced to 22. The
															// value is computed in this branch but not used in
															// any of the checks that follow.
															transferTypeId = 22;
														}
														if (opr == null)
														{
															item3.Statu = "NO";
															item3.error = "Operatör Bulunamadı";
														}
														else if (!item.ReservationDetailCustomers.Any(x => x.You == 1))
														{
															item3.Statu = "NO";
															item3.error = string.Format("Geliş Transfer Tipi Değişti {0} ", "");
														}
														else if (!item.ReservationDetailCustomers.Any(x => x.You == 1 && ((x.ReservationDetailAditional1 == ucus.All21 && ucus.All21 != null) || (x.ReservationDetailAditional2 == ucus.All22 && ucus.All22 != null) || (x.ReservationDetailAditional3 == ucus.All23 && ucus.All23 != null))))
														{
															item3.Statu = "NO";
															item3.error = string.Format("Geliş Uçak Değiştri {0} ", item3.Ucus);
														}

														else if (!item.ReservationDetailCustomers.Any(x => x.You == 1 && x.ReservationDetailAditional4 == trdate))
														{
															item3.Statu = "NO";
															item3.error = string.Format("Geliş Transfer Tarihi değişti {0} ", trdate);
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
											if (item3.Yonu.Trim().Contains("A"))
											{
												var ucus = GetFlightList(item3.Ucus, 1, item3.From, item3.To);
												if (ucus == null)
												{
													item3.error = "Uçuş Bulunamadı" + item3.Ucus;
													item3.Statu = "NO";
													continue;
												}
												foreach (ReservationDetail item in reservation.ReservationDetails)
												{
													DateTime trdate1 = new DateTime(Convert.ToDateTime(item3.Tarih).Year, Convert.ToDateTime(item3.Tarih).Month, Convert.ToDateTime(item3.Tarih).Day);
													var index = item.ReservationDetailCustomers.Where(x => mus.Contains(x.ReservationCustomer.RecId)).Select(x => x.RecId).ToList();
													if (index.Count > 0)
													{
														item.State = State.Passive;
														
														Operator op = BelteTixMain.operatorList.Where(x => x.InitiateCode == item3.OperasyonKodu.Trim().Substring(0, 3)).FirstOrDefault();
														int transferTypeId = op != null ? op.TransferType.GetValueOrDefault() : 0;
														if (!string.IsNullOrEmpty(item3.Private))
														{
															var s = BelteTixMain.ServiceType.Where(y => y.Name.ToLower().Contains("özel")).ToList();
															var t = s.FirstOrDefault(y => y.Name.ToLower().Contains(item3.Private.Trim()));
															if (t != null)
															{
																transferTypeId = t.RecId;
															}
														}
														if (!item.ReservationDetailCustomers.Any(x => x.You == -1))
														{
															item3.Statu = "NO";
															item3.error = string.Format("Dönüş Transfer Tipi Değişti {0} ", "");
														}
														else if (!item.ReservationDetailCustomers.Any(x => x.You == -1 && ((x.ReservationDetailAditional1 == ucus.All21 && ucus.All21 != null) || (x.ReservationDetailAditional2 == ucus.All22 && ucus.All22 != null) || (x.ReservationDetailAditional3 == ucus.All23 && ucus.All23 != null))))
														{
															item3.Statu = "NO";
															item3.error = string.Format("Dönüş Uçak Değiştri {0} ", item3.Ucus);
														}
														else if (!item.ReservationDetailCustomers.Any(x => x.You == -1 && x.ReservationDetailAditional4 == trdate1))
														{
															item3.Statu = "NO";
															item3.error = string.Format("Dönüş Transfer Tarihi değişti {0} ", trdate1);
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
											item3.Statu = "NO";
											item3.error = string.Format("Müşteri Bulunamadı {0}/{1}", item3.isim, item3.Soyisim);
										}
									}
								}
								else
								{
									item3.Statu = "NO";
									item3.error = "Voucher Bulunamadı";
								}
							}
						}
					}
				}
			}
			this.progressBarControl3.EditValue = 0;
			this.progressBarControl3.Properties.Maximum = 0;
			this.progressBarControl3.Properties.Minimum = 0;
			this.progressBarControl3.Update();
			this.progressBarControl3.PerformStep();
			this.gridControl8.DataSource = this.olist;
			XtraMessageBox.Show("Transferler Kontrol edildi,Excel Dosyasından Statusü 'NO' olan kayıtları Kontrol Ediniz");
			// Status column "NO" in the exported sheet marks the rows that need checking by hand.
			this.Export2AnyDocument("xls", this.gridControl8);
		}

		/// <summary>
		/// Fills missing ages or birth dates of the reservation's customers, working from the
		/// check-in date of the first ReservationDetail. That detail must exist and, on some paths,
		/// have a CheckinDate.
		/// </summary>
		private void NullAge(Reservation orezervation)
		{
			(from p in orezervation.ReservationCustomers
			 where p.Customer.Titler.Contains("Mr") && p.Customer.Age == 0
			 select p).ToList<ReservationCustomer>().ForEach(delegate (ReservationCustomer c)
			 {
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
				if (Samo || !SLR)
				{
					if (Convert.ToInt32(item.Customer.Age) > 0)
					{
						// Dates of 1900-01-01, 0001-01-01 and today are treated as placeholders,
						// and only those are rebuilt from Age. A null BirthDate converts to
						// 0001-01-01.
						if (Convert.ToDateTime(item.Customer.BirthDate) == new DateTime(1900, 1, 1) || Convert.ToDateTime(item.Customer.BirthDate) == new DateTime(1, 1, 1) || Convert.ToDateTime(item.Customer.BirthDate) == DateTime.Today)
						{
							item.Customer.BirthDate = BelteTixMain.BirtDateCalc(item.Reservation.ReservationDetails[0].CheckinDate.Value, Convert.ToDouble(item.Customer.Age));
							continue;
						}
					}
					if (Convert.ToDateTime(item.Customer.BirthDate) != new DateTime(1, 1, 1) && item.Customer.Age.GetValueOrDefault() == 0)
					{
						decimal? num = BelteTixMain.AgeCalc(Convert.ToDateTime(item.Reservation.ReservationDetails[0].CheckinDate), Convert.ToDateTime(item.Customer.BirthDate));
						// A negative result, such as a birth date after check-in, leaves Age
						// unchanged. Convert.ToByte throws when the age is above 255.
						if (num >= 0)
						{
							item.Customer.Age = Convert.ToByte(Convert.ToInt32(num));
						}
					}
					continue;
				}
				// This path runs only when SLR is set and Samo is not, so the !SLR test below is
				// never true and Age is never turned into a BirthDate here.
				if (Convert.ToInt32(item.Customer.Age) > 0)
				{
					if (!SLR)
					{
						item.Customer.BirthDate = BelteTixMain.BirtDateCalc(item.Reservation.ReservationDetails[0].CheckinDate.Value, Convert.ToDouble(item.Customer.Age));
					}
					continue;
				}
				if (Convert.ToDateTime(item.Customer.BirthDate) != new DateTime(1, 1, 1))
				{
					decimal? num2 = BelteTixMain.AgeCalc(Convert.ToDateTime(item.Reservation.ReservationDetails[0].CheckinDate), Convert.ToDateTime(item.Customer.BirthDate));
					if (num2 >= 0)
					{
						item.Customer.Age = Convert.ToByte(Convert.ToInt32(num2));
					}
				}
			}
		}
    }
}
