using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using DevExpress.XtraGrid.Views.Base;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
public partial class TextIntegrationForm : XtraForm
{
	/// <summary>
	/// Runs the whole import for the loaded file on the UI thread: validation first, then one save
	/// per voucher and operator pair, then the summary message and the export of rejected rows. The
	/// per-run lists are recreated or cleared at the top, so results from an earlier run are not
	/// carried into this one.
	/// </summary>
	private void Prime_Import()
		{
			ReservationCustomers = new List<Customer>();
			// Only the first progress bar gets a range, one step per parsed row; the other two are
			// set to zero.
			progressBarControl3.Properties.Maximum = 0;
			progressBarControl2.Properties.Maximum = 0;
			progressBarControl1.Properties.Maximum = RezervasyonList.Count;
			progressBarControl1.EditValue = 0;
			progressBarControl2.EditValue = 0;
			progressBarControl3.EditValue = 0;
			progressBarControl1.Refresh();
			progressBarControl2.Refresh();
			progressBarControl3.Refresh();
			KilitLiRez.Clear();
			cashReservation = new List<Reservation>();
			ErrorList = new List<Errors>();
			GC.Collect();
			// The file name is the text after the last backslash, so a FilePath of "X\Y\list.txt"
			// gives "list.txt"; a path without a backslash is used whole.
			string[] array = recr.FilePath.Split(new char[1] { '\\' });
			string fileName = array[array.Count() - 1];
			returnMessage returnMessage = new returnMessage();
			returnMessage.ErrorType = 0;
			// Marks the file name on the server before any work starts. If the server rejects the
			// mark, the method stops here without undoing anything, because nothing has been
			// changed yet.
			returnMessage = BelteTixMain.rClient.UpdateTextName(fileName, true);
			if (returnMessage.ErrorType != 0)
			{
				MessageBox.Show(BelteTixMain.kelimeKontrol(Name, returnMessage.Message));
				return;
			}
			// The result lists are emptied only after the mark succeeds, so a rejected mark leaves
			// the previous run's results in place.
			HataliKayitlar.Clear();
			AktarilanKayitlar.Clear();
			RecordedVouchers = new List<returnMessage>();
			List<TextRezervasyon> voucherRows = new List<TextRezervasyon>();
			Aktarilmayanlar = new List<TextRezervasyon>();
			// A row with OperatorId 0 stops the import before any server lookup. The list index is
			// used directly as the grid row handle, which relies on the grid showing the rows in
			// RezervasyonList order.
			if (RezervasyonList.Where((TextRezervasyon x) => x.OperatorId == 0).FirstOrDefault() != null)
			{
				int rowHandle = RezervasyonList.FindIndex((TextRezervasyon x) => x.OperatorId == 0);
				gridView1.FocusedRowHandle = rowHandle;
				gridView1.SelectRow(rowHandle);
				XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Lütfen Bütün Tanımları Yapınız \r\n Operatör Tanımı Eksik"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				progressBarControl1.EditValue = 0;
				progressBarControl1.Properties.Maximum = 0;
				progressBarControl1.Properties.Minimum = 0;
				// The bar is emptied and the file mark is released, so the user can fix the
				// definitions and run the import again.
				progressBarControl1.Update();
				progressBarControl1.PerformStep();
				BelteTixMain.rClient.UpdateTextName(fileName, false);
				return;
			}
			// The wait form opens only if it is not already showing; the exit paths below close it
			// only when it is visible.
			if (!BelteTixMain.Splash.IsSplashFormVisible)
			{
				BelteTixMain.Splash.ShowWaitForm();
			}
			// These three flags collect problems across every row, so the user sees all failing
			// rows marked before the import stops once, after the loop.
			bool alisKontratiYok = false;
			bool satisKontratiYok = false;
			bool fiyatYok = false;
			// This loop only validates. It appends text to each row's ErrorMessage and highlights
			// the row, but it builds no reservation.
			foreach (TextRezervasyon orez in RezervasyonList)
			{
				// Any passenger with a board, hotel or room type mapping of zero or less stops the
				// import at once. Unlike the contract and price checks, this check does not wait
				// for the other rows.
				if (orez.RezervasyonMusteri.Where((TextRezervasyonMusteri x) => x.CrossBoardId <= 0 || x.CrossHotelId <= 0 || x.CrossRoomTypeId <= 0).ToList().FirstOrDefault() != null)
				{
					int rowHandle2 = RezervasyonList.FindIndex((TextRezervasyon x) => x == orez);
					gridView1.FocusedRowHandle = rowHandle2;
					gridView1.SelectRow(rowHandle2);
					XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Lütfen Bütün Tanımları Yapınız"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					progressBarControl1.EditValue = 0;
					progressBarControl1.Properties.Maximum = 0;
					progressBarControl1.Properties.Minimum = 0;
					progressBarControl1.Update();
					progressBarControl1.PerformStep();
					if (BelteTixMain.Splash.IsSplashFormVisible)
					{
						BelteTixMain.Splash.CloseWaitForm();
					}
					BelteTixMain.rClient.UpdateTextName(fileName, false);
					return;
				}
				List<int> saleContractIds = new List<int>();
				try
				{
					// Contract type 1 is looked up with the first passenger's board, hotel and
					// room type, which stand for the whole row. A null date or operator throws
					// inside the try, so the row ends with an empty list and is flagged as missing
					// a sale contract.
					saleContractIds = BelteTixMain.rClient.GetContractId(1, orez.OperatorId.Value, orez.RezervasyonMusteri[0].CrossBoardId, orez.RezervasyonMusteri[0].CrossHotelId, orez.RezervasyonMusteri[0].CrossRoomTypeId, orez.CheckInDate.Value, orez.CheckOutDate.Value, orez.SatisTarihi.Value);
				}
				catch (Exception ex)
				{
					// Logging is wrapped in its own try so that a failure while recording the
					// error cannot end the validation pass.
					try
					{
						StackTrace stackTrace = new StackTrace(ex, true);
						AddError("GetContractId()", stackTrace.ToString());
					}
					catch
					{
					}
				}
				if (saleContractIds.Count == 0)
				{
					int rowHandle3 = RezervasyonList.FindIndex((TextRezervasyon x) => x == orez);
					gridView1.FocusedRowHandle = rowHandle3;
					gridView1.SelectRow(rowHandle3);
					satisKontratiYok = true;
					// ErrorMessage is appended to, not replaced, so several failures on one row
					// are listed side by side.
					RezervasyonList[rowHandle3].ErrorMessage += "Satış Kontratı Bulunamadı ";
				}
				List<int> buyContractIds = new List<int>();
				// With SaleControl set, buy contracts are never looked up, and buyContractIds
				// stays empty for the rest of this row.
				if (!SaleControl)
				{
					try
					{
						buyContractIds = BelteTixMain.rClient.GetContractId(0, orez.OperatorId.Value, orez.RezervasyonMusteri[0].CrossBoardId, orez.RezervasyonMusteri[0].CrossHotelId, orez.RezervasyonMusteri[0].CrossRoomTypeId, orez.CheckInDate.Value, orez.CheckOutDate.Value, orez.SatisTarihi.Value);
					}
					catch (Exception ex)
					{
						try
						{
							StackTrace stackTrace = new StackTrace(ex, true);
							AddError("GetContractId()", stackTrace.ToString());
						}
						catch
						{
						}
					}
					if (buyContractIds.Count == 0)
					{
						int rowHandle4 = RezervasyonList.FindIndex((TextRezervasyon x) => x == orez);
						gridView1.FocusedRowHandle = rowHandle4;
						gridView1.SelectRow(rowHandle4);
						alisKontratiYok = true;
						RezervasyonList[rowHandle4].ErrorMessage += "Alış Kontratı Bulunamadı ";
					}
				}
				// When buy contracts are required and none were found, the row is already flagged,
				// so its price checks are skipped.
				if (buyContractIds.Count <= 0 && !SaleControl)
				{
					continue;
				}
				// Passengers are counted by EbAge: rows with 10 form the child list passed to
				// YasHesapla, and 11, 12 and 13 feed adultCount, childCount and babyCount.
				List<TextRezervasyonMusteri> childList = orez.RezervasyonMusteri.Where((TextRezervasyonMusteri x) => x.EbAge == 10).ToList();
				int? adultCount = orez.RezervasyonMusteri.Where((TextRezervasyonMusteri x) => x.EbAge == 11).Count();
				int? childCount = orez.RezervasyonMusteri.Where((TextRezervasyonMusteri x) => x.EbAge == 12).Count();
				int? babyCount = orez.RezervasyonMusteri.Where((TextRezervasyonMusteri x) => x.EbAge == 13).Count();
				// CHD is read at indexes 0 to 5 as nullable ints by the price checks below, so it
				// must be computed again whenever the child list changes.
				CHD = YasHesapla(childList);
				int? calcAge = 0;
				bool priceFound = false;
				if (!SaleControl)
				{
					try
					{
						// Only the first buy contract decides the age rule for the price check; a
						// failed call leaves calcAge at 0.
						calcAge = BelteTixMain.rClient.GetContractCalcAge(buyContractIds[0]);
					}
					catch (Exception ex)
					{
						try
						{
							StackTrace stackTrace = new StackTrace(ex, true);
							AddError("GetContractCalcAge()", stackTrace.ToString());
						}
						catch
						{
						}
					}
					// With calc age 2 the children are the passengers flagged CalcAge true, oldest
					// first; with Samo, only the first AccomChildCount of them are kept.
					if (calcAge == 2)
					{
						childList = orez.RezervasyonMusteri.Where((TextRezervasyonMusteri x) => x.CalcAge == true).ToList().OrderByDescending((TextRezervasyonMusteri x) => x.Age).ToList();
						if (Samo)
						{
							childList = orez.RezervasyonMusteri.Where((TextRezervasyonMusteri x) => x.CalcAge == true).ToList().OrderByDescending((TextRezervasyonMusteri x) => x.Age).ToList().Take(orez.AccomChildCount.Value).ToList();
						}
						CHD = YasHesapla(childList);
					}
					else if (childList.Count > 0)
					{
						// Otherwise, if EbAge 10 children exist, the list is rebuilt from CalcAge
						// false passengers, youngest first, again trimmed to AccomChildCount under
						// Samo.
						if (Samo)
						{
							childList = orez.RezervasyonMusteri.Where((TextRezervasyonMusteri x) => x.CalcAge == false).ToList().OrderBy((TextRezervasyonMusteri x) => x.Age).ToList().Take(orez.AccomChildCount.Value).ToList();
						}
						else
						{
							childList = orez.RezervasyonMusteri.Where((TextRezervasyonMusteri x) => x.CalcAge == false).ToList().OrderBy((TextRezervasyonMusteri x) => x.Age).ToList();
						}
						CHD = YasHesapla(childList);
					}
					// For a row covering several rooms, each count becomes a per-room figure by
					// integer division: 5 adults over 2 rooms gives 2, and 1 baby over 2 rooms
					// gives 0.
					if (orez.RoomNumber > 1)
					{
						if (adultCount > 0)
						{
							adultCount = adultCount / orez.RoomNumber;
						}
						if (childCount > 0)
						{
							childCount = childCount / orez.RoomNumber;
						}
						if (babyCount > 0)
						{
							babyCount = babyCount / orez.RoomNumber;
						}
					}
					priceFound = false;
					// Cancelled rows skip the buy price check; their priceFound stays false, which
					// is reset just above.
					if (!orez.CancelReservation)
					{
						// The loop stops at the first contract that fails the check, so priceFound
						// ends true only if every buy contract passed. A skipped call, for
						// recr.Type 4, or a thrown call also leaves it false.
						foreach (int contractId in buyContractIds)
						{
							try
							{
								if (recr.Type != 4)
								{
									if (Samo)
									{
										// Under Samo the row's declared AccomAdultPax and
										// AccomChildCount are sent. Otherwise the per-room counts
										// are sent, with children and babies added together as the
										// child count.
										priceFound = BelteTixMain.rClient.CheckContractAccState(orez.CheckInDate.Value, orez.CheckOutDate.Value, orez.SatisTarihi.Value, orez.RezervasyonMusteri[0].CrossHotelId, orez.RezervasyonMusteri[0].CrossRoomTypeId, contractId, orez.AccomAdultPax.GetValueOrDefault(), orez.AccomChildCount.GetValueOrDefault(), CHD[0].Value, CHD[1].Value, CHD[2].Value, CHD[3].Value, CHD[4].Value, CHD[5].Value);
									}
									else
									{
										priceFound = BelteTixMain.rClient.CheckContractAccState(orez.CheckInDate.Value, orez.CheckOutDate.Value, orez.SatisTarihi.Value, orez.RezervasyonMusteri[0].CrossHotelId, orez.RezervasyonMusteri[0].CrossRoomTypeId, contractId, adultCount.GetValueOrDefault(), childCount.GetValueOrDefault() + babyCount.GetValueOrDefault(), CHD[0].Value, CHD[1].Value, CHD[2].Value, CHD[3].Value, CHD[4].Value, CHD[5].Value);
									}
								}
							}
							catch (Exception ex)
							{
								try
								{
									StackTrace stackTrace = new StackTrace(ex, true);
									AddError("CheckContractAccState()", stackTrace.ToString());
								}
								catch
								{
								}
							}
							if (!priceFound)
							{
								break;
							}
						}
						// A missing price blocks the import only when FiyatbarEditItem1 holds 1;
						// with any other value the failed check is ignored.
						if (!priceFound && Convert.ToInt32(FiyatbarEditItem1.EditValue) == 1)
						{
							int rowHandle5 = RezervasyonList.FindIndex((TextRezervasyon x) => x == orez);
							gridView1.FocusedRowHandle = rowHandle5;
							gridView1.SelectRow(rowHandle5);
							RezervasyonList[rowHandle5].ErrorMessage += "Fiyat Bulunamadı";
							fiyatYok = true;
						}
					}
				}
				// Sale contracts are checked for every row, whatever SaleControl or
				// CancelReservation say, and the child list is chosen again per contract by that
				// contract's calc age. GetContractCalcAge is called outside a try here, so an
				// exception from it ends the whole method.
				foreach (int contractId in saleContractIds)
				{
					CalcAgeSat = BelteTixMain.rClient.GetContractCalcAge(contractId);
					if (CalcAgeSat == 2)
					{
						if (Samo)
						{
							childList = orez.RezervasyonMusteri.Where((TextRezervasyonMusteri x) => x.CalcAge == true).ToList().OrderByDescending((TextRezervasyonMusteri x) => x.Age).ToList().Take(orez.AccomChildCount.Value).ToList();
						}
						else
						{
							childList = orez.RezervasyonMusteri.Where((TextRezervasyonMusteri x) => x.CalcAge == true).ToList().OrderByDescending((TextRezervasyonMusteri x) => x.Age).ToList();
						}
						CHD = YasHesapla(childList);
					}
					else if (childList.Count > 0)
					{
						if (Samo)
						{
							childList = orez.RezervasyonMusteri.Where((TextRezervasyonMusteri x) => x.CalcAge == false).ToList().OrderBy((TextRezervasyonMusteri x) => x.Age).ToList().Take(orez.AccomChildCount.Value).ToList();
						}
						else
						{
							childList = orez.RezervasyonMusteri.Where((TextRezervasyonMusteri x) => x.CalcAge == false).ToList().OrderBy((TextRezervasyonMusteri x) => x.Age).ToList();
						}
						CHD = YasHesapla(childList);
					}
					try
					{
						if (recr.Type != 4)
						{
							if (Samo)
							{
								priceFound = BelteTixMain.rClient.CheckContractAccState(orez.CheckInDate.Value, orez.CheckOutDate.Value, orez.SatisTarihi.Value, orez.RezervasyonMusteri[0].CrossHotelId, orez.RezervasyonMusteri[0].CrossRoomTypeId, contractId, orez.AccomAdultPax.GetValueOrDefault(), orez.AccomChildCount.GetValueOrDefault(), CHD[0].Value, CHD[1].Value, CHD[2].Value, CHD[3].Value, CHD[4].Value, CHD[5].Value);
							}
							else
							{
								priceFound = BelteTixMain.rClient.CheckContractAccState(orez.CheckInDate.Value, orez.CheckOutDate.Value, orez.SatisTarihi.Value, orez.RezervasyonMusteri[0].CrossHotelId, orez.RezervasyonMusteri[0].CrossRoomTypeId, contractId, adultCount.GetValueOrDefault(), childCount.GetValueOrDefault() + babyCount.GetValueOrDefault(), CHD[0].Value, CHD[1].Value, CHD[2].Value, CHD[3].Value, CHD[4].Value, CHD[5].Value);
							}
						}
					}
					catch (Exception ex)
					{
						try
						{
							StackTrace stackTrace = new StackTrace(ex, true);
							AddError("CheckContractAccState()", stackTrace.ToString());
						}
						catch
						{
						}
					}
					// As with buy contracts, the first failing sale contract ends the loop. With
					// no sale contracts, priceFound keeps whatever the buy check left.
					if (!priceFound)
					{
						break;
					}
				}
				// A row is flagged only when no price was found and the price check is switched on
				// with the value 1.
				if (priceFound || Convert.ToInt32(FiyatbarEditItem1.EditValue) != 1)
				{
					continue;
				}
				int rowHandle7 = RezervasyonList.FindIndex((TextRezervasyon x) => x == orez);
				gridView1.FocusedRowHandle = rowHandle7;
				gridView1.SelectRow(rowHandle7);
				RezervasyonList[rowHandle7].ErrorMessage += "Fiyat Bulunamadı";
				fiyatYok = true;
			}
			progressBarControl1.EditValue = 0;
			progressBarControl1.Update();
			progressBarControl1.PerformStep();
			int tempRecId = int.MinValue;
			// If any row failed contract or price validation, all the messages are shown together
			// and the file is released without saving anything.
			if (alisKontratiYok || satisKontratiYok || fiyatYok)
			{
				string message = "";
				if (alisKontratiYok)
				{
					message += "Alış Kontratı Bulunamadı,";
				}
				if (satisKontratiYok)
				{
					message += "Satış Kontratı Bulunamadı,";
				}
				if (fiyatYok)
				{
					message += "Fiyat Bulunamadı";
				}
				if (BelteTixMain.Splash.IsSplashFormVisible)
				{
					BelteTixMain.Splash.CloseWaitForm();
				}
				XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				BelteTixMain.rClient.UpdateTextName(fileName, false);
				return;
			}
			// One reservation is built per distinct voucher and operator pair. For example, three
			// rows with voucher V for operator 7 and one row with V for operator 8 give two
			// PrimeVoucher entries.
			List<PrimeVoucher> vouchers = RezervasyonList.GroupBy((TextRezervasyon x) => new { x.Voucher, x.OperatorId }).Select(g => new PrimeVoucher
			{
				Voucher = g.Key.Voucher,
				OperatorId = g.Key.OperatorId.Value
			}).ToList();
			// If nothing grouped, the mark is released and the method returns without the
			// completion message or an export.
			if (vouchers.Count == 0)
			{
				BelteTixMain.rClient.UpdateTextName(fileName, false);
				return;
			}
			int yetkiKodu = GetFlightsYetkiKodu();
			foreach (PrimeVoucher voucher in vouchers)
			{
				try
				{
					// The rows keep their RezervasyonList order, so voucherRows[0] is the first
					// row of the voucher in the file and supplies the operator, sale date and
					// remark.
					voucherRows = RezervasyonList.Where((TextRezervasyon x) => x.OperatorId == voucher.OperatorId && x.Voucher == voucher.Voucher).ToList();
					// A new reservation gets the next temporary id. tempRecId starts at
					// int.MinValue and goes up by one for each object created in this run, so
					// temporary ids do not repeat within one call.
					Reservation yeni = new Reservation();
					yeni.State = State.Added;
					yeni.RecId = tempRecId;
					tempRecId++;
					yeni.OperatorId = voucherRows[0].OperatorId;
					yeni.Authority = recr.Authority;
					// BeginDate is the earliest CheckInDate of the voucher's rows, and EndDate the
					// latest CheckInDate.
					yeni.BeginDate = voucherRows.OrderBy((TextRezervasyon x) => x.CheckInDate).ToList()[0].CheckInDate;
					yeni.EndDate = voucherRows.OrderByDescending((TextRezervasyon x) => x.CheckInDate).ToList()[0].CheckInDate;
					yeni.BuySaleDate = voucherRows[0].SatisTarihi;
					yeni.RecordDate = DateTime.Now;
					yeni.RecordUser = BelteTixMain.bizimUser.UserCode;
					yeni.Voucher = voucher.Voucher;
					yeni.ReservationCustomers = new List<ReservationCustomer>();
					yeni.ReservationDetails = new List<ReservationDetail>();
					// A returned entry means the voucher already has a reservation for this
					// operator. That case leads to the cancel, skip or extend handling below;
					// otherwise the freshly built reservation is filled in.
					List<returnMessage> voucherForOperator = BelteTixMain.rClient.GetVoucherForOperator(new List<string> { voucher.Voucher }, voucherRows[0].OperatorId.GetValueOrDefault(), false);
					if (voucherForOperator.Count > 0)
					{
						bool hasCancelledDetail = false;
						try
						{
							// The stored reservation is loaded through GetReservationService1
							// first, with GetReservationForText as a fallback. If both find
							// nothing, yeni becomes null, the next line throws, and the catch logs
							// the id and moves on to the next voucher.
							Reservation reservationService = GetReservationService1(voucherForOperator[0].RecId);
							if (reservationService == null)
							{
								List<Reservation> reservationForText = BelteTixMain.rClient.GetReservationForText(new List<int> { voucherForOperator[0].RecId });
								if (reservationForText != null && reservationForText.Count > 0)
								{
									reservationService = reservationForText[0];
								}
							}
							yeni = reservationService;
							// Whether any detail has ResState true is recorded before those
							// details are taken out of the working list, so the record survives
							// the removal.
							hasCancelledDetail = yeni.ReservationDetails.Any((ReservationDetail x) => x.ResState == true);
							yeni.ReservationDetails.RemoveAll((ReservationDetail x) => x.ResState == true);
							// When any row belongs to operator id 4949, both DontShowOnWeb flags
							// are set on every remaining detail of the loaded reservation.
							if (voucherRows.Any((TextRezervasyon x) => x.OperatorId == 4949))
							{
								yeni.ReservationDetails.ForEach(delegate(ReservationDetail x)
								{
									x.DontShowOnWebForBuy = true;
								});
								yeni.ReservationDetails.ForEach(delegate(ReservationDetail x)
								{
									x.DontShowOnWebForSale = true;
								});
							}
						}
						catch (Exception ex)
						{
							StackTrace stackTrace = new StackTrace(ex, true);
							AddError(voucherForOperator[0].RecId.ToString(), stackTrace.ToString());
							continue;
						}
						// If a row is marked VoucherChecked and the existing reservation already
						// has more than one detail, the voucher is reported and skipped; with a
						// single detail it goes on.
						if (voucherRows.Any((TextRezervasyon x) => x.VoucherChecked == true))
						{
							if (yeni.ReservationDetails.Count > 1)
							{
								voucherRows.ForEach(delegate(TextRezervasyon x)
								{
									x.ResInfo = "Bu dosya ile ilgili rezervasyonda daha önce aktarım yapılmış";
								});
								AktarilmayanKayitlar.AddRange(voucherRows);
								continue;
							}
						}
						// A reservation that had a detail with ResState true is reported and left
						// untouched.
						if (hasCancelledDetail)
						{
							voucherRows.ForEach(delegate(TextRezervasyon x)
							{
								x.ResInfo = "Bu dosya ile ilgili rezervasyonda daha önce iptal olmuş";
							});
							AktarilmayanKayitlar.AddRange(voucherRows);
							continue;
						}
						yeni.State = State.Modified;
						bool alreadyImported = false;
						// For rows that are not cancellations, only SingleVoucher rows are
						// compared. If any existing detail matches board, hotel, room type, both
						// dates, room number and first price, compared as decimals, the voucher is
						// skipped as already imported.
						if (!voucherRows.Any((TextRezervasyon x) => x.Iptal))
						{
							if (voucherRows.Any((TextRezervasyon x) => x.SingleVoucher))
							{
								foreach (ReservationDetail detail in yeni.ReservationDetails)
								{
									if (voucherRows.Any((TextRezervasyon x) => x.CrossBoardId == detail.CBoardId && x.CrossHotelId == detail.HotelId && x.CrossRoomTypeId == detail.RoomTypeId && x.CheckInDate == detail.CheckinDate && x.CheckOutDate == detail.CheckOutDate && x.RoomNumber == detail.RoomNumber && x.SingleVoucher && Convert.ToDecimal(x.FirstPrice) == Convert.ToDecimal(detail.FirstPrice)))
									{
										alreadyImported = true;
									}
								}
								if (alreadyImported)
								{
									voucherRows.ForEach(delegate(TextRezervasyon x)
									{
										x.ResInfo = "Bu dosya ile ilgili farklı hat kodlu ve aynı fiyatlı kayıt önceden aktarılmış";
									});
									AktarilmayanKayitlar.AddRange(voucherRows);
									continue;
								}
							}
						}
						else
						{
							foreach (ReservationDetail detail in yeni.ReservationDetails)
							{
								// For each matching detail, alreadyImported is set to true and
								// then back to false if any of its customers has a name missing
								// from the rows. The last matching detail therefore decides the
								// result, and details that do not match leave it unchanged.
								if (voucherRows.Any((TextRezervasyon x) => x.ArrivalFlightCode == detail.ArrivalFlightCode && x.DepartureFlightCode == detail.DepartureFlightCode && x.CrossHBCode == detail.HboardCode && x.CrossBoardId == detail.CBoardId && x.CrossHotelId == detail.HotelId && x.CrossRoomTypeId == detail.RoomTypeId && x.CheckInDate == detail.CheckinDate && x.CheckOutDate == detail.CheckOutDate && x.RoomNumber == detail.RoomNumber && Convert.ToDecimal(x.FirstPrice) == Convert.ToDecimal(detail.FirstPrice)))
								{
									alreadyImported = true;
									foreach (ReservationDetailCustomer cust in detail.ReservationDetailCustomers)
									{
										// Customer objects are not always loaded with the
										// reservation, so they are fetched by id before their
										// names are compared.
										if (cust.Customer == null)
										{
											cust.Customer = BelteTixMain.rClient.GetCustomer(cust.CustomerId.GetValueOrDefault());
										}
										if (!voucherRows.Any((TextRezervasyon x) => x.FirstName == cust.Customer.FirstName && x.LastName == cust.Customer.LastName))
										{
											alreadyImported = false;
										}
									}
								}
							}
							// If no detail matches with all of its customers present, there is
							// nothing to cancel and the voucher is reported.
							if (!alreadyImported)
							{
								voucherRows.ForEach(delegate(TextRezervasyon x)
								{
									x.ResInfo = "Bu dosya ile ilgili aynı fiyatlı ve başka bir hat kodlu otel önceden aktarılmış";
								});
								AktarilmayanKayitlar.AddRange(voucherRows);
								continue;
							}
							// Only matching details whose customers all appear among the rows are
							// set to Modified with ReservationType 3. Other details are sent back
							// unchanged in the same update.
							foreach (ReservationDetail detail in yeni.ReservationDetails)
							{
								if (voucherRows.Any((TextRezervasyon x) => x.ArrivalFlightCode == detail.ArrivalFlightCode && x.DepartureFlightCode == detail.DepartureFlightCode && x.CrossHBCode == detail.HboardCode && x.CrossBoardId == detail.CBoardId && x.CrossHotelId == detail.HotelId && x.CrossRoomTypeId == detail.RoomTypeId && x.CheckInDate == detail.CheckinDate && x.CheckOutDate == detail.CheckOutDate && x.RoomNumber == detail.RoomNumber && Convert.ToDecimal(x.FirstPrice) == Convert.ToDecimal(detail.FirstPrice)))
								{
									bool missingCustomer = false;
									foreach (ReservationDetailCustomer cust in detail.ReservationDetailCustomers)
									{
										if (cust.Customer == null)
										{
											cust.Customer = BelteTixMain.rClient.GetCustomer(cust.CustomerId.GetValueOrDefault());
										}
										if (!voucherRows.Any((TextRezervasyon x) => x.FirstName == cust.Customer.FirstName && x.LastName == cust.Customer.LastName))
										{
											missingCustomer = true;
										}
									}
									if (missingCustomer)
									{
										continue;
									}
									detail.State = State.Modified;
									detail.ReservationType = 3;
								}
							}
							// The payment check covers every remaining detail, not just the ones
							// marked above. A prime invoice with any collect or match on any
							// detail blocks the whole cancellation.
							bool hasPayment = false;
							foreach (ReservationDetail detail in yeni.ReservationDetails)
							{
								PrimeInvoiceContainer primeInvoice = BelteTixMain.rClient.GetPrimeInvoice(detail.RecId);
								if (primeInvoice != null && (primeInvoice.Collects.Any() || primeInvoice.Matches.Any()))
								{
									hasPayment = true;
									break;
								}
							}
							if (hasPayment)
							{
								voucherRows.ForEach(delegate(TextRezervasyon x)
								{
									x.ResInfo = "Bu dosya ile ilgili aynı fiyatlı ve aynı hat kodlu otel önceden aktarılmış";
								});
								AktarilmayanKayitlar.AddRange(voucherRows);
								continue;
							}
							// The cancellation is saved at once. On failure the rows are reported;
							// either way the voucher ends here, so a cancellation never reaches
							// the detail-building code or AktarilanKayitlar.
							returnMessage iptalMessage = UpdateReservation(yeni, yeni.RecId);
							if (iptalMessage.ErrorType != 0)
							{
								voucherRows.ForEach(delegate(TextRezervasyon x)
								{
									x.ResInfo = "İptal işlemi başarısız";
								});
								AktarilmayanKayitlar.AddRange(voucherRows);
							}
							continue;
						}
						// For an existing reservation that is not being cancelled, customers with
						// a positive id but no loaded Customer are fetched, because later steps
						// read and detach these objects.
						foreach (ReservationCustomer hrc in yeni.ReservationCustomers)
						{
							if (hrc.CustomerId.GetValueOrDefault() > 0 && hrc.Customer == null)
							{
								hrc.Customer = BelteTixMain.rClient.GetCustomer(hrc.CustomerId.GetValueOrDefault());
							}
						}
					}
					else
					{
						// With no existing reservation, cancellation rows have nothing to act on,
						// and VoucherChecked rows are reported as already booked; neither is
						// built.
						if (voucherRows.Any((TextRezervasyon x) => x.Iptal))
						{
							voucherRows.ForEach(delegate(TextRezervasyon x)
							{
								x.ResInfo = "Bu dosya ile ilgili iptal edilecek rezervasyon bulunamadı";
							});
							AktarilmayanKayitlar.AddRange(voucherRows);
							continue;
						}
						if (voucherRows.Any((TextRezervasyon x) => x.VoucherChecked == true))
						{
							voucherRows.ForEach(delegate(TextRezervasyon x)
							{
								x.ResInfo = "Bu dosya ile ilgili daha önce rezervasyon yapılmış";
							});
							AktarilmayanKayitlar.AddRange(voucherRows);
							continue;
						}
					}
					// From here on the rows are added to yeni, which is either the new reservation
					// or the existing one being extended.
					yeni.Remark = voucherRows[0].VoucherRemark;
					// Each passenger of each row becomes a new customer and a reservation
					// customer, each with its own temporary id. CustomerId links the pair through
					// the customer's temporary id, so for example a customer at id -n gets a link
					// record at -n+1 whose CustomerId is -n.
					foreach (TextRezervasyon item in voucherRows)
					{
						foreach (TextRezervasyonMusteri musteri in item.RezervasyonMusteri)
						{
							ReservationCustomer resc = new ReservationCustomer
							{
								Customer = new Customer()
							};
							resc.Customer.RecId = tempRecId;
							tempRecId++;
							resc.Customer.Country = BelteTixMain.operatorList.Where((Operator x) => x.RecId == yeni.OperatorId).FirstOrDefault().CountryId;
							resc.Customer.FirstName = musteri.FirstName;
							resc.Customer.Titler = musteri.Titler;
							resc.Customer.LastName = musteri.LastName;
							resc.Customer.BirthDate = musteri.BirthDate;
							// CalcAge is 1 only when the birth date equals today. A null birth
							// date converts to DateTime.MinValue and so gives 0.
							if (Convert.ToDateTime(musteri.BirthDate) == DateTime.Today)
							{
								resc.Customer.CalcAge = 1;
							}
							else
							{
								resc.Customer.CalcAge = 0;
							}
							resc.Customer.Age = ((musteri.Age == null) ? ((byte?)null) : new byte?((byte)musteri.Age.GetValueOrDefault()));
							resc.Customer.State = State.Added;
							resc.Reservation = yeni;
							resc.State = State.Added;
							resc.RecId = tempRecId;
							tempRecId++;
							resc.CustomerId = resc.Customer.RecId;
							// The transfer name is read from the row's first passenger for every
							// passenger of that row. A name found in ServiceTypeList sets both
							// transfer types to that service type; otherwise the operator's
							// TransferType is used, or TransferTipi when the operator has none.
							if (!string.IsNullOrEmpty(item.RezervasyonMusteri[0].Transfer))
							{
								ServiceType serviceType = ServiceTypeList.Where((ServiceType x) => x.Name == item.RezervasyonMusteri[0].Transfer).FirstOrDefault();
								if (serviceType != null)
								{
									resc.SrcTransferType = serviceType.RecId;
									resc.TrgTransferType = serviceType.RecId;
								}
								else
								{
									resc.SrcTransferType = (int)(byte)BelteTixMain.operatorList.Where((Operator x) => x.RecId == yeni.OperatorId).FirstOrDefault().TransferType.GetValueOrDefault(TransferTipi);
									resc.TrgTransferType = (int)(byte)BelteTixMain.operatorList.Where((Operator x) => x.RecId == yeni.OperatorId).FirstOrDefault().TransferType.GetValueOrDefault(TransferTipi);
								}
							}
							else
							{
								resc.SrcTransferType = (int)(byte)BelteTixMain.operatorList.Where((Operator x) => x.RecId == yeni.OperatorId).FirstOrDefault().TransferType.GetValueOrDefault(TransferTipi);
								resc.TrgTransferType = (int)(byte)BelteTixMain.operatorList.Where((Operator x) => x.RecId == yeni.OperatorId).FirstOrDefault().TransferType.GetValueOrDefault(TransferTipi);
							}
							yeni.ReservationCustomers.Add(resc);
						}
					}
					// The second loop over the voucher's rows builds one ReservationDetail per
					// row. A row that fails the buy contract or buy price checks is listed in
					// Aktarilmayanlar and skipped, but the other rows of the voucher still
					// continue.
					foreach (TextRezervasyon rez in voucherRows)
					{
						List<TextRezervasyonMusteri> children = rez.RezervasyonMusteri.Where((TextRezervasyonMusteri x) => x.EbAge == 10).ToList().OrderBy((TextRezervasyonMusteri x) => x.EbAge).ToList();
						CHD = YasHesapla(children);
						int? adults = rez.RezervasyonMusteri.Where((TextRezervasyonMusteri x) => x.EbAge == 11).Count();
						int? kids = rez.RezervasyonMusteri.Where((TextRezervasyonMusteri x) => x.EbAge == 12).Count();
						int? babies = rez.RezervasyonMusteri.Where((TextRezervasyonMusteri x) => x.EbAge == 13).Count();
						// As in validation, counts for rows with several rooms are divided per
						// room, but here the results are also written back into the row's Adult,
						// AccomAdultPax, Child, AccomChildCount and Baby. Counts of zero are left
						// as they are.
						if (rez.RoomNumber > 1)
						{
							if (adults > 0)
							{
								adults = adults / rez.RoomNumber;
								rez.Adult = (short)adults.Value;
								rez.AccomAdultPax = (short)adults.Value;
							}
							if (kids > 0)
							{
								kids = kids / rez.RoomNumber;
								rez.Child = (short)kids.Value;
								rez.AccomChildCount = (short)kids.Value;
							}
							if (babies > 0)
							{
								babies = babies / rez.RoomNumber;
								rez.Baby = (short)babies.Value;
							}
						}
						bool buyPriceSearch = false;
						bool salePriceSearch = false;
						List<int> buyContracts = new List<int>();
						// Buy contracts are looked up again with the reservation's operator. Any
						// exception is swallowed and leaves the list empty, which then rejects the
						// row below.
						if (!SaleControl)
						{
							try
							{
								buyContracts = BelteTixMain.rClient.GetContractId(0, yeni.OperatorId.Value, rez.RezervasyonMusteri[0].CrossBoardId, rez.RezervasyonMusteri[0].CrossHotelId, rez.RezervasyonMusteri[0].CrossRoomTypeId, rez.CheckInDate.Value, rez.CheckOutDate.Value, rez.SatisTarihi.Value);
							}
							catch
							{
							}
						}
						ReservationDetail odet = new ReservationDetail();
						// The first two contract ids fill the primary and secondary contract
						// fields; any further ids are not used.
						if (buyContracts.Count > 0 || SaleControl)
						{
							buyPriceSearch = true;
							if (buyContracts.Count > 0)
							{
								odet.ContractId = buyContracts[0];
								odet.BuyInvContractId = buyContracts[0];
							}
							if (buyContracts.Count > 1)
							{
								odet.BuyInvContractId2 = buyContracts[1];
								odet.ContractId2 = buyContracts[1];
							}
							int? buyCalcAge = 0;
							if (!SaleControl)
							{
								try
								{
									buyCalcAge = BelteTixMain.rClient.GetContractCalcAge(odet.ContractId.Value);
								}
								catch
								{
								}
							}
							// The buy contract's calc age picks the children for pricing: with 2,
							// CalcAge true passengers oldest first; otherwise CalcAge false
							// passengers youngest first. Under SaleControl, buyCalcAge stays 0.
							if (buyCalcAge == 2)
							{
								children = rez.RezervasyonMusteri.Where((TextRezervasyonMusteri x) => x.CalcAge == true).ToList().OrderByDescending((TextRezervasyonMusteri x) => x.Age).ToList();
								CHD = YasHesapla(children);
							}
							else
							{
								children = rez.RezervasyonMusteri.Where((TextRezervasyonMusteri x) => x.CalcAge == false).ToList().OrderBy((TextRezervasyonMusteri x) => x.Age).ToList();
								CHD = YasHesapla(children);
							}
						}
						// Without a buy contract the row is written to the text log as
						// "VoucherNumber,ResInfo" and skipped. yeni.Remark is set to "H" for the
						// reservation even though the other rows continue.
						if (!SaleControl && buyContracts.Count == 0)
						{
							yeni.Remark = "H";
							rez.ResInfo += "Alış Kontratı Bulunamadı";
							WriteText(string.Format("{0},{1}", rez.VoucherNumber, rez.ResInfo));
							Aktarilmayanlar.Add(rez);
							continue;
						}
						// AccommodationType comes from the per-room Adult count unless
						// AccomAdultPax is positive, in which case AccomAdultPax sets both
						// AccommodationType and CalcAcommodationType.
						odet.AccommodationType = ((rez.Adult == null) ? ((byte?)null) : new byte?((byte)rez.Adult.GetValueOrDefault()));
						odet.CalcAcommodationType = 0;
						if (rez.AccomAdultPax > 0)
						{
							odet.AccommodationType = (byte?)rez.AccomAdultPax;
							odet.CalcAcommodationType = (byte?)rez.AccomAdultPax;
						}
						if (rez.AccomChildCount > 0)
						{
							odet.CalcChild = (byte?)rez.AccomChildCount;
						}
						odet.State = State.Added;
						odet.RecId = tempRecId;
						tempRecId++;
						odet.Reservation = yeni;
						// Adult, Child and Baby come from the per-room counts and are narrowed
						// through byte before being stored as short.
						odet.Adult = ((adults.HasValue ? new short?((short)(byte)adults.GetValueOrDefault()) : null));
						odet.Child = ((kids.HasValue ? new short?((short)(byte)kids.GetValueOrDefault()) : null));
						odet.Baby = ((babies.HasValue ? new short?((short)(byte)babies.GetValueOrDefault()) : null));
						odet.ReservationId = yeni.RecId;
						odet.HotelId = rez.RezervasyonMusteri[0].CrossHotelId;
						odet.BuyOperatorId = yeni.OperatorId;
						odet.SaleOperatorId = yeni.OperatorId;
						odet.CheckinDate = rez.CheckInDate;
						odet.CheckOutDate = rez.CheckOutDate;
						odet.RoomTypeId = rez.RezervasyonMusteri[0].CrossRoomTypeId;
						odet.BoardId = rez.RezervasyonMusteri[0].CrossBoardId;
						odet.BuyBoardId = rez.RezervasyonMusteri[0].CrossBoardId;
						odet.SaleBoardId = rez.RezervasyonMusteri[0].CrossBoardId;
						odet.BuyBabyFree = false;
						odet.SaleBabyFree = false;
						odet.RoomNumber = rez.RoomNumber;
						odet.Authority = recr.Authority;
						odet.RecordDate = DateTime.Now;
						odet.RecordSource = 1;
						odet.RecordUser = BelteTixMain.bizimUser.UserCode;
						odet.Quata = quata;
						odet.PrintState = 1;
						odet.InvoiceSale = 1;
						odet.InvoicePurchase = 1;
						odet.ReservationType = 1;
						// Rows whose Turu is "Yeni" are type 1 and, when the voucher number equals
						// AlSat.Voucher and AlSat has a sale date, take that sale date. All other
						// rows are type 2.
						if (rez.Turu == "Yeni")
						{
							odet.ReservationType = 1;
							if (rez.VoucherNumber == AlSat.Voucher)
							{
								rez.SatisTarihi = (AlSat.SaleDate.HasValue ? AlSat.SaleDate : rez.SatisTarihi);
							}
						}
						else
						{
							odet.ReservationType = 2;
						}
						// The transfer type here is looked up by the row's OperatorCode, while
						// customer country above uses the reservation's OperatorId.
						odet.TransferType = (byte)BelteTixMain.operatorList.Where((Operator x) => x.Code == rez.OperatorCode).FirstOrDefault().TransferType.GetValueOrDefault(TransferTipi);
						// BuySaleDate is replaced further down by HotelBuyDate, and that later
						// value is the one the sale contract lookup and both price searches use.
						odet.BuySaleDate = rez.SatisTarihi;
						odet.SaleDate = rez.SatisTarihi;
						odet.BuyHotelId = rez.RezervasyonMusteri[0].CrossHotelId;
						odet.SaleHotelId = rez.RezervasyonMusteri[0].CrossHotelId;
						odet.BuyCheckinDate = rez.CheckInDate;
						odet.SaleCheckOutDate = rez.CheckOutDate;
						odet.BuyCheckOutDate = rez.CheckOutDate;
						odet.SaleCheckinDate = rez.CheckInDate;
						odet.BuyInvoice = 1;
						odet.PacketCode = rez.RezervasyonMusteri[0].ImportType;
						odet.SaleInvoice = 1;
						odet.BuyChild = odet.Child;
						odet.SaleChild = odet.Child;
						odet.BuyAccommodationType = ((adults.HasValue ? new byte?((byte)adults.GetValueOrDefault()) : null));
						odet.SaleAccommodationType = ((adults.HasValue ? new byte?((byte)adults.GetValueOrDefault()) : null));
						odet.BuyRoomTypeId = rez.RezervasyonMusteri[0].CrossRoomTypeId;
						odet.SaleRoomTypeId = rez.RezervasyonMusteri[0].CrossRoomTypeId;
						odet.BuyBoardId = rez.RezervasyonMusteri[0].CrossBoardId;
						odet.Balloon = (byte)((rez.Balon == "Evet") ? 1 : 0);
						odet.HoneyMoon = (byte)((rez.Honeymoon == "Evet") ? 1 : 0);
						odet.OperatorRemark = rez.OperatorRemark;
						odet.HotelRemark = rez.HotelRemark;
						odet.Remark = rez.Remark3;
						odet.FirstPrice = Convert.ToDouble(rez.FirstPrice);
						odet.TransferRemark = rez.TransferRemark;
						odet.HtConfirmeDate = rez.HtConfirmDate;
						odet.OpConfirmeDate = rez.OpConfirmDate;
						// KontTipi "Normal" gives quota 1, "Garanti" gives 2 and anything else 3,
						// replacing the quata value set a few lines up.
						odet.Quata = (byte)((rez.KontTipi == "Normal") ? 1 : ((rez.KontTipi == "Garanti") ? 2 : 3));
						// The first two characters of ResStatus pick the status, with 1 for
						// anything unrecognised. A status shorter than two characters throws, and
						// the outer catch reports the voucher's rows with the exception message.
						switch (rez.ResStatus.Substring(0, 2))
						{
						case "Ok":
							odet.ReservationStatus = 1;
							break;
						case "No":
							odet.ReservationStatus = 2;
							break;
						case "Go":
							odet.ReservationStatus = 3;
							break;
						case "So":
							odet.ReservationStatus = 4;
							break;
						default:
							odet.ReservationStatus = 1;
							break;
						}
						// The confirm text is trimmed before matching, and unrecognised text maps
						// to 2. OpConfirm below follows the same table.
						switch (rez.HtConfirm.Trim())
						{
						case "Evet":
							odet.HtConfirme = 1;
							break;
						case "Hayır":
							odet.HtConfirme = 2;
							break;
						case "Beklemede":
							odet.HtConfirme = 3;
							break;
						case "Gönderildi":
							odet.HtConfirme = 4;
							break;
						case "Gönderilmedi":
							odet.HtConfirme = 5;
							break;
						default:
							odet.HtConfirme = 2;
							break;
						}
						switch (rez.OpConfirm.Trim())
						{
						case "Evet":
							odet.OpConfirme = 1;
							break;
						case "Hayır":
							odet.OpConfirme = 2;
							break;
						case "Beklemede":
							odet.OpConfirme = 3;
							break;
						case "Gönderildi":
							odet.OpConfirme = 4;
							break;
						case "Gönderilmedi":
							odet.OpConfirme = 5;
							break;
						default:
							odet.OpConfirme = 2;
							break;
						}
						odet.BuySaleDate = rez.HotelBuyDate;
						odet.ReservationDetailCustomers = new List<ReservationDetailCustomer>();
						// Both DontShowOnWeb flags are set unless the matching confirm code is 5.
						if (odet.HtConfirme != 5)
						{
							odet.DontShowOnWebForBuy = true;
						}
						if (odet.OpConfirme != 5)
						{
							odet.DontShowOnWebForSale = true;
						}
						// A quota marker already in ErrorMessage from an earlier step forces quota
						// 3 before any price search runs.
						if (rez.ErrorMessage.Contains("QUOTA AŞIMI,"))
						{
							odet.Quata = 3;
						}
						List<int> saleContracts = new List<int>();
						try
						{
							// Nullable .Value reads throw inside the try when a field is missing,
							// and the swallowed exception leaves the sale contract list empty.
							saleContracts = BelteTixMain.rClient.GetContractId(1, rez.OperatorId.Value, odet.BoardId.Value, odet.HotelId.Value, odet.RoomTypeId.Value, odet.CheckinDate.Value, odet.CheckOutDate.Value, odet.BuySaleDate.Value);
						}
						catch
						{
						}
						// A missing sale contract lists the row in Aktarilmayanlar, but the row is
						// not skipped: its detail is still built and saved.
						if (saleContracts.Count > 0)
						{
							salePriceSearch = true;
							odet.SaleContractId = saleContracts[0];
							odet.SaleInvContractId = saleContracts[0];
							if (saleContracts.Count > 1)
							{
								odet.SaleContractId2 = saleContracts[1];
								odet.SaleInvContractId2 = saleContracts[1];
							}
						}
						else
						{
							rez.ResInfo += "Satış Kontratı Bulunamadı";
							Aktarilmayanlar.Add(rez);
						}
						List<short> shortList = new List<short>();
						List<int> intList = new List<int>();
						List<PriceList> buyPrices = new List<PriceList>();
						// Each passenger of the row also becomes a detail customer linked to this
						// detail through ReservationDetailId and the ReservationDetail reference.
						foreach (TextRezervasyonMusteri row in rez.RezervasyonMusteri)
						{
							ReservationDetailCustomer resd = new ReservationDetailCustomer
							{
								Customer = new Customer()
							};
							resd.Customer.FirstName = row.FirstName;
							resd.Customer.LastName = row.LastName;
							resd.Customer.BirthDate = row.BirthDate;
							resd.Customer.Titler = row.Titler;
							resd.Customer.Country = BelteTixMain.operatorList.Where((Operator x) => x.RecId == yeni.OperatorId).FirstOrDefault().CountryId;
							if (Convert.ToDateTime(resd.Customer.BirthDate) == DateTime.Today)
							{
								resd.Customer.CalcAge = 1;
							}
							else
							{
								resd.Customer.CalcAge = 0;
							}
							resd.Customer.Age = ((row.Age == null) ? ((byte?)null) : new byte?((byte)row.Age.GetValueOrDefault()));
							resd.CustomerId = resd.Customer.RecId;
							resd.State = State.Added;
							resd.RecId = tempRecId;
							tempRecId++;
							// Each pass over a passenger rewrites transfer and flight fields on
							// every customer already on the reservation, so the last pass decides
							// their values. The detail customer's own transfer fields are set only
							// inside this loop, so they stay unset when the reservation has no
							// customers.
							foreach (ReservationCustomer resCustomer in yeni.ReservationCustomers)
							{
								resCustomer.ReservationId = yeni.RecId;
								if (!string.IsNullOrEmpty(rez.ArrTransferType))
								{
									ServiceType arrServiceType = ServiceTypeList.Where((ServiceType x) => x.Name == rez.ArrTransferType).FirstOrDefault();
									if (arrServiceType != null)
									{
										resCustomer.SrcTransferType = arrServiceType.RecId;
									}
									else
									{
										resCustomer.SrcTransferType = (int)(byte)BelteTixMain.operatorList.Where((Operator x) => x.Code == rez.OperatorCode).FirstOrDefault().TransferType.GetValueOrDefault(TransferTipi);
									}
								}
								else
								{
									resCustomer.SrcTransferType = (int)(byte)BelteTixMain.operatorList.Where((Operator x) => x.Code == rez.OperatorCode).FirstOrDefault().TransferType.GetValueOrDefault(TransferTipi);
								}
								if (!string.IsNullOrEmpty(rez.DepTransferType))
								{
									ServiceType depServiceType = ServiceTypeList.Where((ServiceType x) => x.Name == rez.DepTransferType).FirstOrDefault();
									if (depServiceType != null)
									{
										resCustomer.TrgTransferType = depServiceType.RecId;
									}
									else
									{
										resCustomer.TrgTransferType = (int)(byte)BelteTixMain.operatorList.Where((Operator x) => x.Code == rez.OperatorCode).FirstOrDefault().TransferType.GetValueOrDefault(TransferTipi);
									}
								}
								else
								{
									resCustomer.TrgTransferType = (int)(byte)BelteTixMain.operatorList.Where((Operator x) => x.Code == rez.OperatorCode).FirstOrDefault().TransferType.GetValueOrDefault(TransferTipi);
								}
								Operator rezOperator = BelteTixMain.operatorList.Where((Operator x) => x.Code == rez.OperatorCode).FirstOrDefault();
								// An outbound flight code takes its flight id from the operator's
								// ArrivalFlight and turns the source transfer on. A blank arrival
								// time on the row is filled with "00:00".
								if (!string.IsNullOrEmpty(row.GidisUcakKodu))
								{
									resCustomer.SrcFlightId = rezOperator.ArrivalFlight;
									resCustomer.SrcTransfer = 1;
									resd.SrcTransfer = 1;
									resd.SrcFlightId = resCustomer.SrcFlightId;
									if (string.IsNullOrEmpty(row.VarisUcusSaati))
									{
										row.VarisUcusSaati = "00:00";
									}
									// Only the date part of GidisUcusTarihi is kept; the time is
									// set to midnight.
									resCustomer.SrcTransferDate = new DateTime(Convert.ToDateTime(row.GidisUcusTarihi).Year, Convert.ToDateTime(row.GidisUcusTarihi).Month, Convert.ToDateTime(row.GidisUcusTarihi).Day, 0, 0, 0);
									resd.SrcTransferDate = new DateTime(Convert.ToDateTime(row.GidisUcusTarihi).Year, Convert.ToDateTime(row.GidisUcusTarihi).Month, Convert.ToDateTime(row.GidisUcusTarihi).Day, 0, 0, 0);
									if (!string.IsNullOrEmpty(rez.ArrTransferType))
									{
										ServiceType arrServiceType2 = ServiceTypeList.Where((ServiceType x) => x.Name == rez.ArrTransferType).FirstOrDefault();
										if (arrServiceType2 != null)
										{
											resd.SrcTransferType = arrServiceType2.RecId;
										}
										else
										{
											resd.SrcTransferType = (int)(byte)BelteTixMain.operatorList.Where((Operator x) => x.Code == rez.OperatorCode).FirstOrDefault().TransferType.GetValueOrDefault(TransferTipi);
										}
									}
									else
									{
										resd.SrcTransferType = (int)(byte)BelteTixMain.operatorList.Where((Operator x) => x.Code == rez.OperatorCode).FirstOrDefault().TransferType.GetValueOrDefault(TransferTipi);
									}
									if (!string.IsNullOrEmpty(rez.DepTransferType))
									{
										ServiceType depServiceType2 = ServiceTypeList.Where((ServiceType x) => x.Name == rez.DepTransferType).FirstOrDefault();
										if (depServiceType2 != null)
										{
											resd.TrgTransferType = depServiceType2.RecId;
										}
										else
										{
											resd.TrgTransferType = (int)(byte)BelteTixMain.operatorList.Where((Operator x) => x.Code == rez.OperatorCode).FirstOrDefault().TransferType.GetValueOrDefault(TransferTipi);
										}
									}
									else
									{
										// Without a departure transfer type, the operator default is used.
										resd.TrgTransferType = (int)(byte)BelteTixMain.operatorList.Where((Operator x) => x.Code == rez.OperatorCode).FirstOrDefault().TransferType.GetValueOrDefault(TransferTipi);
									}
								}
								else
								{
									resCustomer.SrcTransfer = 0;
									resd.SrcTransfer = 0;
								}
								// A return flight code takes the operator's DepartureFlight and
								// copies DonusUcusTarihi unchanged, time included.
								if (!string.IsNullOrEmpty(row.DonusUcagiKodu))
								{
									resCustomer.TrgFlightId = rezOperator.DepartureFlight;
									resCustomer.TrgTransfer = 1;
									resd.TrgTransfer = 1;
									resd.TrgFlightId = resCustomer.TrgFlightId;
									resCustomer.TrgTransferDate = row.DonusUcusTarihi;
									resd.TrgTransferDate = row.DonusUcusTarihi;
								}
								else
								{
									resCustomer.TrgTransfer = 0;
									resd.TrgTransfer = 0;
								}
							}
							// OrderNumber 1 is temporary; all details are renumbered after the row
							// loop.
							resd.ReservationDetailId = odet.RecId;
							resd.ReservationDetail = odet;
							odet.OrderNumber = 1;
							odet.ReservationDetailCustomers.Add(resd);
						}
						// Switching the price check off skips the buy price search for every row.
						if (!Convert.ToBoolean(FiyatbarEditItem1.EditValue))
						{
							buyPriceSearch = false;
						}
						// The airport code comes from the first detail customer's outbound flight,
						// through Ucuslar and the flight's region Code3. It stays empty when there
						// is no flight, no region or no Code3.
						string airPortCode = "";
						int? flight = odet.ReservationDetailCustomers[0].SrcFlightId;
						if (flight > 0)
						{
							Flight flt = Ucuslar.Where((Flight x) => x.RecId == flight).FirstOrDefault();
							if (flt != null)
							{
								Region region = BelteTixMain.regionList.Where((Region x) => x.RecId == flt.Region).FirstOrDefault();
								if (region != null && !string.IsNullOrEmpty(region.Code3))
								{
									airPortCode = region.Code3;
								}
							}
						}
						// Under SaleControl the search is skipped, buyPrices stays empty, and
						// neither rejection below fires.
						if (buyPriceSearch)
						{
							if (!SaleControl)
							{
								try
								{
									// The child ages are sent as six slots with -1 for each empty
									// CHD entry; for example, ages 7 and 4 in the first two slots
									// give 7, 4, -1, -1, -1, -1. Search type 0 is used with the
									// buy contract pair, and children and babies are counted
									// together.
									buyPrices = BelteTixMain.rClient.SearchHotels(rez.OperatorId.Value, 0, rez.CheckInDate.Value, rez.CheckOutDate.Value, odet.HotelId.Value, new List<int>(), odet.Adult.Value, odet.Child.GetValueOrDefault() + odet.Baby.GetValueOrDefault(), new List<int>
									{
										CHD[0] ?? -1,
										CHD[1] ?? -1,
										CHD[2] ?? -1,
										CHD[3] ?? -1,
										CHD[4] ?? -1,
										CHD[5] ?? -1
									}, true, odet.RoomTypeId.Value, 0, 0, odet.BuySaleDate.Value, odet.ContractId.GetValueOrDefault(), 0, 0, shortList, intList, odet.ContractId2.GetValueOrDefault(), rez.SatisTarihi.Value, 0, odet.BoardId.Value, (bool)stopbarEditItem2.EditValue, (bool)RelebarEditItem3.EditValue, (bool)qbarEditItem1.EditValue, false, 0, false, false, false, 0, 0, 0, new List<int>(), true, new List<int>(), null, false, 0, 0, airPortCode, string.Empty, false, 0, 0, new List<int>(), 0, false, false, false, false, false);
								}
								catch
								{
								}
							}
							if (buyPrices.Count > 0)
							{
								AlisFiyat = buyPrices;
								// Only the first price list is read: its type "A" detail lines are
								// summed by SalePrice, and a total of 0 rejects the row just like
								// finding no prices at all.
								double buyTotal = buyPrices[0].Detail.Where((PriceListDetail x) => x.Type == "A").Sum((PriceListDetail x) => x.SalePrice);
								if (buyTotal == 0)
								{
									yeni.Remark = "H";
									rez.ResInfo += string.Format(" Alış Fiyatı Bulunamadı Kontratı:{0} Oda Tipi:{1} Otel:{2}", odet.ContractId, odet.RoomTypeId, odet.HotelId);
									WriteText(string.Format("{0},{1}", rez.VoucherNumber, rez.ResInfo));
									Aktarilmayanlar.Add(rez);
									continue;
								}
							}
							if (buyPrices.Count == 0 && !SaleControl)
							{
								yeni.Remark = "H";
								rez.ResInfo += string.Format(" Alış Fiyatı Bulunamadı Kontratı:{0} Oda Tipi:{1} Otel:{2}", odet.ContractId, odet.RoomTypeId, odet.HotelId);
								WriteText(string.Format("{0},{1}", rez.VoucherNumber, rez.ResInfo));
								Aktarilmayanlar.Add(rez);
								continue;
							}
						}
						// ErrorMessage is made non-null before the Contains checks and appends
						// below.
						if (rez.ErrorMessage == null)
						{
							rez.ErrorMessage = "";
						}
						if (buyPrices.Count > 0)
						{
							// The first price list's quota, release and stop-sale descriptions
							// each add their marker to ErrorMessage at most once. Each also lists
							// the row in Aktarilmayanlar, which is deduplicated at the end. A
							// quota marker forces quota 3.
							string description = buyPrices.Select((PriceList x) => x.QuotaDescription).FirstOrDefault();
							if (!string.IsNullOrEmpty(description))
							{
								if (!rez.ErrorMessage.Contains("QUOTA AŞIMI,"))
								{
									rez.ErrorMessage += "QUOTA AŞIMI,";
									Aktarilmayanlar.Add(rez);
								}
								if (rez.ErrorMessage.Contains("QUOTA AŞIMI,"))
								{
									odet.Quata = 3;
								}
							}
							description = buyPrices.Select((PriceList x) => x.ReleaseDescription).FirstOrDefault();
							if (!string.IsNullOrEmpty(description) && !rez.ErrorMessage.Contains("RELEASE AŞIMI,"))
							{
								rez.ErrorMessage += "RELEASE AŞIMI,";
								Aktarilmayanlar.Add(rez);
							}
							description = buyPrices.Select((PriceList x) => x.StopSaleDescription).FirstOrDefault();
							if (!string.IsNullOrEmpty(description) && !rez.ErrorMessage.Contains("STOP SALE AŞIMI,"))
							{
								rez.ErrorMessage += "STOP SALE AŞIMI,";
								Aktarilmayanlar.Add(rez);
							}
						}
						// The price check switch also turns off the sale search, so the sale
						// fields keep only the contract ids set earlier.
						if (!Convert.ToBoolean(FiyatbarEditItem1.EditValue))
						{
							salePriceSearch = false;
						}
						List<PriceList> salePrices = new List<PriceList>();
						if (!Convert.ToBoolean(FiyatbarEditItem1.EditValue))
						{
							salePriceSearch = false;
						}
						if (salePriceSearch)
						{
							if (saleContracts.Count > 0)
							{
								salePriceSearch = true;
								odet.SaleContractId = saleContracts[0];
								odet.SaleInvContractId = saleContracts[0];
								if (saleContracts.Count > 1)
								{
									odet.SaleContractId2 = saleContracts[1];
									odet.SaleInvContractId2 = saleContracts[1];
								}
								int? saleCalcAge = 0;
								try
								{
									saleCalcAge = BelteTixMain.rClient.GetContractCalcAge(odet.SaleContractId.Value);
								}
								catch
								{
								}
								// The sale contract's calc age only reorders the children chosen
								// by the buy step, oldest first for 2 and youngest first
								// otherwise; it does not pick them again.
								if (saleCalcAge == 2)
								{
									children = children.OrderByDescending((TextRezervasyonMusteri x) => x.Age).ToList();
									CHD = YasHesapla(children);
								}
								else
								{
									children = children.OrderBy((TextRezervasyonMusteri x) => x.Age).ToList();
									CHD = YasHesapla(children);
								}
							}
							else
							{
								rez.ResInfo += "Satış Kontratı Bulunamadı";
								Aktarilmayanlar.Add(rez);
							}
							try
							{
								// The sale search uses type 1 with the sale invoice contract pair
								// and the same rooms, ages and filter switches as the buy search.
								// Failures are logged and leave salePrices empty.
								salePrices = BelteTixMain.rClient.SearchHotels(rez.OperatorId.Value, 0, rez.CheckInDate.Value, rez.CheckOutDate.Value, odet.HotelId.Value, new List<int>(), odet.Adult.Value, odet.Child.GetValueOrDefault() + odet.Baby.GetValueOrDefault(), new List<int>
								{
									CHD[0] ?? -1,
									CHD[1] ?? -1,
									CHD[2] ?? -1,
									CHD[3] ?? -1,
									CHD[4] ?? -1,
									CHD[5] ?? -1
								}, true, odet.RoomTypeId.Value, 1, 0, odet.BuySaleDate.Value, odet.SaleInvContractId.GetValueOrDefault(), 0, 0, shortList, intList, odet.SaleInvContractId2.GetValueOrDefault(), rez.SatisTarihi.Value, 0, odet.BoardId.Value, (bool)stopbarEditItem2.EditValue, (bool)RelebarEditItem3.EditValue, (bool)qbarEditItem1.EditValue, false, 0, false, false, false, 0, 0, 0, new List<int>(), true, new List<int>(), null, false, 0, 0, airPortCode, string.Empty, false, 0, 0, new List<int>(), 0, false, false, false, false, false);
							}
							catch (Exception ex)
							{
								try
								{
									StackTrace stackTrace = new StackTrace(ex, true);
									AddError("SearchHotels()", stackTrace.ToString());
								}
								catch
								{
								}
							}
						}
						// Sale results add the same quota, release and stop-sale markers, each at
						// most once per row.
						if (salePrices.Count > 0)
						{
							SatisFiyat = salePrices;
							string saleDescription = salePrices.Select((PriceList x) => x.QuotaDescription).FirstOrDefault();
							if (!string.IsNullOrEmpty(saleDescription))
							{
								if (!rez.ErrorMessage.Contains("QUOTA AŞIMI,"))
								{
									rez.ErrorMessage += "QUOTA AŞIMI,";
									Aktarilmayanlar.Add(rez);
								}
								if (rez.ErrorMessage.Contains("QUOTA AŞIMI,"))
								{
									odet.Quata = 3;
								}
							}
							saleDescription = salePrices.Select((PriceList x) => x.ReleaseDescription).FirstOrDefault();
							if (!string.IsNullOrEmpty(saleDescription) && !rez.ErrorMessage.Contains("RELEASE AŞIMI,"))
							{
								rez.ErrorMessage += "RELEASE AŞIMI,";
								Aktarilmayanlar.Add(rez);
							}
							saleDescription = salePrices.Select((PriceList x) => x.StopSaleDescription).FirstOrDefault();
							if (!string.IsNullOrEmpty(saleDescription) && !rez.ErrorMessage.Contains("STOP SALE AŞIMI,"))
							{
								rez.ErrorMessage += "STOP SALE AŞIMI,";
								Aktarilmayanlar.Add(rez);
							}
						}
						// When prices were found, the board comes from the first price list and
						// the amount is set to 0.
						if (buyPrices.Count > 0)
						{
							odet.BuyBoardId = buyPrices[0].BoardId;
							odet.BuyAmount = 0.0;
						}
						if (salePrices.Count > 0)
						{
							odet.Amount = 0.0;
							odet.SaleBoardId = salePrices[0].BoardId;
						}
						// For recr.Type 31, codes and the buy and sale amounts come from the row's
						// first passenger. A blank buy or sale remark takes the currency from that
						// contract; otherwise the currency is looked up by the passenger's Code3.
						if (recr.Type == 31 && odet.ReservationType < 3)
						{
							if (odet.InvoiceCalcControls == null)
							{
								odet.InvoiceCalcControls = new List<InvoiceCalcControl>();
							}
							yeni.Code2 = rez.RezervasyonMusteri[0].Code2;
							odet.Code2 = rez.RezervasyonMusteri[0].Code2;
							odet.Code3 = rez.RezervasyonMusteri[0].Code3;
							odet.Code1 = rez.RezervasyonMusteri[0].Code1;
							odet.BuyAmount = Convert.ToDouble(rez.RezervasyonMusteri[0].BuyAmount);
							odet.Amount = Convert.ToDouble(rez.RezervasyonMusteri[0].SaleAmount);
							int buyCurrencyId = 0;
							if (string.IsNullOrEmpty(rez.RezervasyonMusteri[0].BuyRemark))
							{
								buyCurrencyId = BelteTixMain.rClient.GetContract(odet.ContractId.GetValueOrDefault()).CurrencyId.GetValueOrDefault();
							}
							else
							{
								buyCurrencyId = BelteTixMain.currencyList.Where((Currency x) => x.Code3 == rez.RezervasyonMusteri[0].BuyCode).FirstOrDefault().RecId;
							}
							odet.BuyCurrencyId = buyCurrencyId;
							int saleCurrencyId = 0;
							if (string.IsNullOrEmpty(rez.RezervasyonMusteri[0].SaleRemark))
							{
								saleCurrencyId = BelteTixMain.rClient.GetContract(odet.SaleContractId.GetValueOrDefault()).CurrencyId.GetValueOrDefault();
							}
							else
							{
								saleCurrencyId = BelteTixMain.currencyList.Where((Currency x) => x.Code3 == rez.RezervasyonMusteri[0].SaleCode).FirstOrDefault().RecId;
							}
							odet.SaleCurrencyId = saleCurrencyId;
							// Two invoice controls are added per detail, BuySale 0 for the buy
							// amount and 1 for the sale amount, each taking its own temporary id.
							InvoiceCalcControl invoiceCalcControl = new InvoiceCalcControl
							{
								AccReceiptNo = "",
								RecId = tempRecId,
								Remark = rez.RezervasyonMusteri[0].BuyRemark,
								ResDetailId = odet.RecId,
								RoundTrip = 0,
								ServiceType = 1,
								State = State.Added,
								Amount = Convert.ToDouble(rez.RezervasyonMusteri[0].BuyAmount),
								BuySale = 0,
								ContractId = odet.ContractId,
								Control = false,
								ControlDate = null,
								ControlUser = "",
								CurrencyAmount = 0.0,
								CurrencyId = odet.BuyCurrencyId,
								DailyPrice = 0,
								ExtraPriceId = 0,
								HandingFeeId = 0,
								LocalAmount = 0.0,
								Lock = false,
								LockDate = null,
								LockUser = "",
								PacketSelected = false,
								PaymentType = 2,
								PrivatePrice = 1
							};
							tempRecId++;
							odet.InvoiceCalcControls.Add(invoiceCalcControl);
							invoiceCalcControl = new InvoiceCalcControl
							{
								AccReceiptNo = "",
								RecId = tempRecId,
								Remark = rez.RezervasyonMusteri[0].SaleRemark,
								ResDetailId = odet.RecId,
								RoundTrip = 0,
								ServiceType = 1,
								State = State.Added,
								Amount = Convert.ToDouble(rez.RezervasyonMusteri[0].SaleAmount),
								BuySale = 1,
								ContractId = odet.ContractId,
								Control = false,
								ControlDate = null,
								ControlUser = "",
								CurrencyAmount = 0.0,
								CurrencyId = odet.SaleCurrencyId,
								DailyPrice = 0,
								ExtraPriceId = 0,
								HandingFeeId = 0,
								LocalAmount = 0.0,
								Lock = false,
								LockDate = null,
								LockUser = "",
								PacketSelected = false,
								PaymentType = 2,
								PrivatePrice = 1
							};
							tempRecId++;
							odet.InvoiceCalcControls.Add(invoiceCalcControl);
						}
						// Only rows that reached this point add a detail, and their grid rows are
						// unselected; rejected rows stay selected.
						yeni.ReservationDetails.Add(odet);
						gridView1.UnselectRow(RezervasyonList.FindIndex((TextRezervasyon x) => x == rez));
					}
					// Details are numbered by ReservationType in ascending order, including the
					// ones already on an existing reservation. The sort is stable, so types 2, 1,
					// 1 in list order number the two type-1 details 1 and 2 and the type-2 detail
					// 3.
					short orderNumber = 1;
					foreach (ReservationDetail detail in yeni.ReservationDetails.OrderBy((ReservationDetail x) => x.ReservationType).ToList())
					{
						detail.OrderNumber = orderNumber;
						orderNumber++;
					}
					GetOrder(yeni);
					NullAge(yeni);
					returnMessage mess = new returnMessage();
					bool saved = false;
					try
					{
						int attempt = 0;
						while (attempt < 3)
						{
							// Only new reservations get InfCompany, set from the undeleted
							// operator with code "INF" and country 99999912, or 0 if none exists,
							// and a non-null ReservationDetailServices list.
							if (yeni.State == State.Added)
							{
								yeni.ReservationDetails.ForEach(delegate(ReservationDetail x)
								{
									x.InfCompany = BelteTixMain.operatorList.Where((Operator b) => b.Country == 99999912 && b.Deleted == false && b.Code == "INF").Select((Operator b) => b.RecId).FirstOrDefault();
								});
								yeni.ReservationDetails.ForEach(delegate(ReservationDetail x)
								{
									if (x.ReservationDetailServices == null)
									{
										x.ReservationDetailServices = new List<ReservationDetailService>();
									}
								});
							}
							// The authority from recr is used when present; otherwise the id of
							// the authority with MainAuthority 0 is used, and 0 if there is none.
							// Every detail then gets the same value.
							if (recr.Authority.HasValue)
							{
								yeni.Authority = recr.Authority;
							}
							else
							{
								yeni.Authority = BelteTixMain.AuthorityList.Where((Authority x) => x.MainAuthority == 0).Select((Authority x) => x.RecId).FirstOrDefault();
							}
							yeni.ReservationDetails.ForEach(delegate(ReservationDetail x)
							{
								x.Authority = yeni.Authority;
							});
							// Before saving, detail customers are sent without their Customer
							// objects, and reservation customers keep their Customer but lose its
							// ReservationCustomers back-list.
							foreach (ReservationDetail detail in yeni.ReservationDetails)
							{
								foreach (ReservationDetailCustomer resd2 in detail.ReservationDetailCustomers)
								{
									resd2.Customer = null;
								}
							}
							foreach (ReservationCustomer resc2 in yeni.ReservationCustomers)
							{
								if (resc2.Customer != null)
								{
									resc2.Customer.ReservationCustomers = null;
								}
							}
							// Success records the reservation as saved. On failure the server
							// message is appended to every row of the voucher, which is then
							// reported.
							mess = UpdateReservation(yeni, yeni.RecId);
							if (mess.ErrorType == 0)
							{
								saved = true;
								break;
							}
							voucherRows.ForEach(delegate(TextRezervasyon x)
							{
								x.ResInfo += mess.Message;
							});
							AktarilmayanKayitlar.AddRange(voucherRows);
							break;
						}
					}
					catch
					{
						// An exception during preparation or saving marks the voucher's rows with
						// a fixed message instead of the exception text.
						voucherRows.ForEach(delegate(TextRezervasyon x)
						{
							x.ResInfo += "müşteri kayıtlarında sorun";
						});
						AktarilmayanKayitlar.AddRange(voucherRows);
					}
					// The reservation is listed as transferred only when the save above succeeded.
					if (saved)
					{
						AktarilanKayitlar.Add(yeni);
					}
				}
				catch (Exception exs)
				{
					// Any other exception in this voucher appends its message to the voucher's
					// rows and the loop goes on to the next voucher, so one bad voucher does not
					// stop the rest.
					voucherRows.ForEach(delegate(TextRezervasyon x)
					{
						x.ResInfo += exs.Message;
					});
					AktarilmayanKayitlar.AddRange(voucherRows);
				}
			}
			if (BelteTixMain.Splash.IsSplashFormVisible)
			{
				BelteTixMain.Splash.CloseWaitForm();
			}
			// The completion message appears before the rejected rows are merged and exported.
			XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "İşlem Tamamlandı"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			if (Aktarilmayanlar.Count > 0)
			{
				// Rows added several times by different checks are reduced to one entry under the
				// type's default equality. Each then gets its info merged into ErrorMessage, so
				// ErrorMessage "E" and ResInfo "I" become "E // I ".
				Aktarilmayanlar = Aktarilmayanlar.Distinct().ToList();
				Aktarilmayanlar.ForEach(delegate(TextRezervasyon x)
				{
					x.ErrorMessage = string.Format("{0} // {1} ", x.ErrorMessage, x.ResInfo);
				});
				AktarilmayanKayitlar.AddRange(Aktarilmayanlar);
			}
			// The export runs only when something was rejected or recorded as faulty.
			if (AktarilmayanKayitlar.Count > 0 || HataliKayitlar.Count > 0)
			{
				exporExcelAll(AktarilmayanKayitlar, HataliKayitlar);
			}
			// This is the closing call for the mark made at the start. The early returns above make
			// the same call.
			returnMessage returnMessage2 = BelteTixMain.rClient.UpdateTextName(fileName, false);
			// A failure to release the mark is shown with "hata 6" appended to the server message.
			if (returnMessage2.ErrorType != 0)
			{
				MessageBox.Show(BelteTixMain.kelimeKontrol(Name, returnMessage2.Message + "hata 6"));
			}
		}
}
}
