/*
 * Runs one import pass when timer1 fires. It loads the operator's hotel, board, room-type and
 * region mappings from BelteTixMain.rClient, then reads the import source with the reader chosen
 * by recr.Type. The passenger rows that land in riList become TextRezervasyon objects bound to the
 * grids. Rows are sorted by voucher, given a room GroupId and grouped into one reservation per
 * room, and each guest is matched to hotel, board and room-type ids. A missing mapping adds a
 * marker to the reservation's ErrorMessage. Samo (set here for type 4) decides whether those ids
 * come from the downloaded cross lists or from the rows themselves, and several checks end the
 * pass early with a message box before RezervasyonList is touched.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelteTix.Data;


namespace BelteTix
{
	public partial class TextIntegrationForm : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Entry point of the whole import. The timer is stopped before any work, so the
		/// long-running body below executes once per start of timer1.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			// progressBarControl2 tracks the coarse phases of the pass; it advances one step at
			// each PerformStep call further down, and is reset to zero at the very end.
			progressBarControl2.Properties.Maximum = 8;
			progressBarControl2.Visible = true;
			progressBarControl2.Properties.Step = 1;
			progressBarControl1.EditValue = 0;

			timer1.Stop();

			// riList collects the parsed passenger rows from whichever reader runs; clearing it
			// first keeps rows from an earlier pass out of this one.
			riList.Clear();

			// RecId of the first authority entry whose FormName is "Regions", or 0 when the user
			// has no such entry.
			this.BolgeYetki = BelteTixMain.AuthorityList.Where(r => r.FormName == "Regions").Select(r => r.RecId).FirstOrDefault();

			// Type 4 sources already carry their own cross ids on each row, so Samo skips the
			// mapping downloads below and later copies ids from the rows.
			if (recr.Type == 4)
				Samo = true;

			if (!Samo)
			{
				// Retries until GetExcludeHotelList returns; any exception only repeats the call,
				// so the handler blocks until the service answers.
				while (true)
				{
					try
					{
						excludeHotelList = BelteTixMain.rClient.GetExcludeHotelList(opr.RecId);
						break;
					}
					catch
					{
					}
				}
			}

			// Localizes captions and restores saved grid layouts before the column options below
			// are set, so the layout load cannot reset AllowEdit.
			FormExtensions.localize(this, false, this.Name);
			BelteTixMain.loadGrid(this.Name, gridControl1);
			BelteTixMain.loadGrid(this.Name, gridControl2);
			this.colAdult.OptionsColumn.AllowEdit = true;
			this.colChild.OptionsColumn.AllowEdit = true;
			this.colBaby.OptionsColumn.AllowEdit = true;

			// Appends the operator name to the panel caption; each run of this handler appends it
			// again.
			dockPanel1.Text = dockPanel1.Text + " " + opr.OperatorName;

			if (!Samo)
			{
				while (true)
				{
					try
					{
						CrossBoardList = BelteTixMain.rClient.GetCrossBoardList(opr.RecId);
						break;
					}
					catch
					{
					}
				}
			}

			if (!Samo)
			{
				while (true)
				{
					try
					{
						CrossHotelOperatorList = BelteTixMain.rClient.GetCrossHotelOperatorList(opr.RecId);
						break;
					}
					catch
					{
					}
				}
			}

			// Distinct hotel ids from the operator's hotel mappings, used to fetch room types for
			// just those hotels in one call.
			List<int?> hotelIdList = CrossHotelOperatorList.GroupBy(cl => new { cl.HotelRecId }).Select(g => new { RecId = g.Key.HotelRecId }).ToList().Select(c => (int?)c.RecId).ToList();

			if (!Samo)
			{
				while (true)
				{
					try
					{
						HotelRoomTypeList = BelteTixMain.rClient.GetHotelRoomTypelistAll(hotelIdList);
						break;
					}
					catch
					{
					}
				}
			}
			else
			{

				// Samo path: hotel ids come from rows already holding a CrossHotelId. Preloaded
				// otelodatipleri are used when present, otherwise room types are fetched for those
				// ids.
				List<int?> hotelIds = riList.Where(d => d.CrossHotelId > 0).GroupBy(p => p.CrossHotelId).Select(c => (int?)c.Key).ToList();
				if (otelodatipleri.Count == 0)
				{

					HotelRoomTypeList = BelteTixMain.rClient.GetHotelRoomTypelistAll(hotelIds);
				}
				else
				{
					HotelRoomTypeList = otelodatipleri;
				}
				// Fills an empty Remark from the room type's own Remark so the grid always shows
				// some text.
				HotelRoomTypeList.ForEach(r => r.Remark = string.IsNullOrEmpty(r.Remark) ? r.RoomType.Remark : r.Remark);

				// Replaces HotelRoomTypes on the shared BelteTixMain.hotelList entry of each hotel
				// with that hotel's room types. Hotels missing from hotelList are skipped.
				foreach (int? hotelRecId in hotelIds)
				{


					int index = BelteTixMain.hotelList.FindIndex(p => p.RecId == hotelRecId);
					if (index != -1)
					{
						BelteTixMain.hotelList[index].HotelRoomTypes = new List<HotelRoomType>();
						BelteTixMain.hotelList[index].HotelRoomTypes = HotelRoomTypeList.Where(p => p.HotelId == hotelRecId).ToList();




					}

				}
				hotelBindingSource.DataSource = BelteTixMain.hotelList;
				AllhotelRoomTypesBindingSource.DataSource = HotelRoomTypeList;

			}

			if (!Samo)
			{
				// Non-Samo path does the same per hotel mapping. A hotel appearing in several
				// CrossHotelOperator entries is rebuilt each time with the same result.
				HotelRoomTypeList.ForEach(r => r.Remark = string.IsNullOrEmpty(r.Remark) ? r.RoomType.Remark : r.Remark);

				foreach (CrossHotelOperator item in CrossHotelOperatorList)
				{


					int index = BelteTixMain.hotelList.FindIndex(p => p.RecId == item.HotelRecId);
					if (index == -1) continue;
					BelteTixMain.hotelList[index].HotelRoomTypes = new List<HotelRoomType>();
					BelteTixMain.hotelList[index].HotelRoomTypes = HotelRoomTypeList.Where(p => p.HotelId == item.HotelRecId).ToList();



				}
				hotelBindingSource.DataSource = BelteTixMain.hotelList;
				AllhotelRoomTypesBindingSource.DataSource = HotelRoomTypeList;

			}
			// Fetched without a retry loop, so a service exception here leaves the handler.
			CrossOperators = BelteTixMain.rClient.GetCrossOperators(opr.RecId);
			if (!Samo)
			{
				while (true)
				{
					try
					{
						// Both lists share one try; if the region call throws, the room-type call
						// is repeated as well.
						CrossRoomTypeList = BelteTixMain.rClient.GetCrossRoomTypeList(opr.RecId);
						CrossRegions = BelteTixMain.rClient.GetCrossRegionList(opr.RecId);
						break;
					}
					catch
					{
					}
				}
			}

			// Type 41 loads its temporary tour data before the readers below run.
			if(recr.Type == 41)
            {
				GetTempForAllTours();
            }


			// Type 34 reads Juniper reservations and skips the whole file-reading and
			// reservation-building block in the else branch.
			if (recr.Type == 34)
			{
				CrossCountries = BelteTixMain.rClient.GetCrossCountries(opr.RecId);
				this.barButtonItem12.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;

				GetJuniperReservations();
			}
			else
			{

				// TransferOku is tried first. If it runs without exception and fills olist, the
				// handler returns here; everything after runs only when it failed or produced no
				// rows.
				bool hata = false;
				try
				{
					TransferOku(recr.FilePath);
					if (olist.Count == 0) hata = true;

					progressBarControl2.PerformStep();
					progressBarControl2.Update();
					progressBarControl2.Refresh();

				}
				catch (Exception)
				{
					hata = true;
				}

				if (!hata) return;

				this.dockPanel4.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;

				// Independent if blocks below (not else-if) pick the reader; each type matches
				// only the blocks naming it, and types under 12 also pass through SandioTextOku
				// first.
				if (recr.Type < 12) SandioTextOku(recr.FilePath);

				progressBarControl2.PerformStep();
				progressBarControl2.Update();
				progressBarControl2.Refresh();

				this.dockPanel3.Visible = false;

				if (recr.Type == 32)
				{
					Anadolu_ReadExcel(recr.FilePath);
				}

				if (recr.Type == 8)
				{
					ReadFromExcel_jacaranda();
				}

				if (recr.Type == 2)
				{
					CVS_Read(recr.FilePath);
				}
				if (recr.Type == 29)
				{
					RALMEDEX_CVS_Read(recr.FilePath);
				}

				if (recr.Type == 28)
				{
					PolarWestExcelRead(recr.FilePath);
				}

				if (recr.Type == 31)
				{
					Prime_Excel_Read(recr.FilePath);
				}


				if (recr.Type == 38)
				{
					// Type 38 needs the operator's transfer types loaded before BGExcel_Read
					// parses the file.
					this.CrossTransferTypes = BelteTixMain.rClient.GetCrossTransferTypes(recr.OperatorRecId.GetValueOrDefault());

					BGExcel_Read(recr.FilePath);
				}
				if (recr.Type == 3)
				{
					// Type 3 also raises the SLR and Tui flags used elsewhere in the form.
					Read_From_Tui();

					SLR = true;
					Tui = true;
				}

				// Integration-backed types. Their reservations come from
				// GetReservationsFromIntegration instead of a file reader, and their guests are
				// later taken from the Reservations collection.
				if (recr.Type == 14 || recr.Type == 13 || recr.Type == 18 || recr.Type == 12 || recr.Type == 30 || recr.Type == 37 || recr.Type == 43 || recr.Type == 44)
				{
					// Types 30 and 37 read Excel through OLE DB, so the provider is tested by
					// opening and closing a connection first.
					if (recr.Type == 30 || recr.Type == 37)
					{
						string hdr = "Yes";

						string connectionString;
						var filePath = recr.FilePath;
						// Picks the ACE 12.0 provider for .xlsx and Jet 4.0 for any other
						// extension; ToLower makes the comparison case-insensitive. HDR=Yes treats
						// the first sheet row as column names.
						if (filePath.Substring(filePath.LastIndexOf('.')).ToLower() == ".xlsx")
						{

							connectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";Extended Properties=\"Excel 12.0;HDR=" + hdr + ";IMEX=0\"";
						}
						else
						{

							connectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + ";Extended Properties=\"Excel 8.0;HDR=" + hdr + ";IMEX=0\"";
						}
						var connection = new OleDbConnection(connectionString);
						try
						{
							// Any open failure is reported as a missing database engine and ends
							// the pass before reading.
							connection.Open();
							connection.Close();

						}
						catch (Exception)
						{
							XtraMessageBox.Show("Access Database Engine yüklü değil.https://www.microsoft.com/en-us/download/details.aspx?id=13255");
							return;
						}


					}
					this.barButtonItem12.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
					this.barButtonItem13.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;

					this.CrossTransferTypes = BelteTixMain.rClient.GetCrossTransferTypes(recr.OperatorRecId.GetValueOrDefault());



					GetReservationsFromIntegration();

					bool hasBadTitle;
					// Only types 18 and 44 check for rows whose ErrorMessage ends with the title
					// marker.
					if (recr.Type == 18 || recr.Type == 44)
					{
						hasBadTitle = riList.Any(p => p.ErrorMessage.EndsWith("Title Hatalı"));

					}
					else hasBadTitle = false;

					// Lists each distinct bad message once, with the marker text removed and a
					// trailing comma, then aborts. Example: messages "Dr Title Hatalı" twice and
					// "Sir Title Hatalı" once give "Hatalı Ünvan:Dr ,Sir ,".
					if (hasBadTitle)
					{
						string hatalı = "Hatalı Ünvan:";
						List<string> hatalıListe = new List<string>();
						foreach (var item in riList.Where(p => p.ErrorMessage.EndsWith("Title Hatalı")))
						{
							if (!hatalıListe.Any(p => p == item.ErrorMessage))
							{
								hatalıListe.Add(item.ErrorMessage);
								hatalı += item.ErrorMessage.Replace("Title Hatalı", "") + ",";
							}

						}
						XtraMessageBox.Show(hatalı);

						return;

					}
				}

				if (recr.Type == 19)
				{
					GetLuccaText(recr.FilePath);
				}

				if (recr.Type == 22)
				{
					GetCedokExcel(recr.FilePath);
				}

				// When the readers above produced nothing, types under 12 and 40 get a second
				// attempt with GercekSatirlariOku.
				if (riList.Count() == 0)
				{
					if (recr.Type < 12 || recr.Type == 40) GercekSatirlariOku(recr.FilePath);
				}

				// Transfer-only rows are split off for these types: TrType "TR" with a hotel code
				// starting PRIV or one of the AYT region prefixes.
				if (riList.Count() > 0)
					if (recr.Type < 12 || recr.Type == 18 || recr.Type == 40 || recr.Type == 41 || recr.Type == 44)
					{
						List<TrList> gidisList = new List<TrList>();
						List<TrList> donusList = new List<TrList>();


						this.transferList = riList.Where(p => p.TrType == "TR" && (p.OpOtelKodu.StartsWith("PRIV") || p.OpOtelKodu.StartsWith("AYTALAN") || p.OpOtelKodu.StartsWith("AYTSIDE") ||
						p.OpOtelKodu.StartsWith("AYTLARA") || p.OpOtelKodu.StartsWith("AYTBELEK") || p.OpOtelKodu.StartsWith("AYTKEMER"))).ToList();
						if (this.transferList.Count > 0)
						{
							// Each transfer row yields two legs. The "D" leg uses the outbound
							// flight from GidisHavaalaniKodu to varisHavaalaniKodu, and the "A"
							// leg runs from varisHavaalaniKodu to DonusHavaalaniKodu on the return
							// flight.
							gidisList = transferList.Select(cl => new TrList
							{
								Bolge = "",
								DTarih = cl.BirthDate,
								Yonu = "D",
								Voucher = cl.VoucherNumber,
								VarisSaati = cl.GidisUcusSaati,
								Unvan = cl.Unvan,
								To = cl.varisHavaalaniKodu,
								Ucus = cl.GidisUcakKodu,
								Tip = "TR",
								Tarih = cl.GidisUcusTarihi,
								Saat = cl.GidisUcusSaati,
								Statu = "",
								error = "",
								From = cl.GidisHavaalaniKodu,
								isim = cl.Adi,
								Soyisim = cl.Soyadi,
								OpretatorAdi = cl.OperatorCode,
								OpretatorKodu = "",
								OtelAdi = cl.OpOtelKodu,
								OtelKodu = cl.OpOtelKodu,
							}).ToList();
							donusList = transferList.Select(cl => new TrList
							{
								Bolge = "",
								DTarih = cl.BirthDate,
								Yonu = "A",
								Voucher = cl.VoucherNumber,
								VarisSaati = cl.VarisUcusSaati,
								Unvan = cl.Unvan,
								To = cl.DonusHavaalaniKodu,
								Ucus = cl.DonusUcagiKodu,
								Tip = "TR",
								Tarih = cl.DonusUcusTarihi,
								Saat = cl.VarisUcusSaati,
								Statu = "",
								error = "",
								From = cl.varisHavaalaniKodu,
								isim = cl.Adi,
								Soyisim = cl.Soyadi,
								OpretatorAdi = cl.OperatorCode,
								OpretatorKodu = "",
								OtelAdi = cl.OpOtelKodu,
								OtelKodu = cl.OpOtelKodu,
							}).ToList();

							// Legs are appended to olist1, which is not cleared in this method, so
							// its earlier contents stay in the grid.
							olist1.AddRange(gidisList);
							olist1.AddRange(donusList);

							// Tags each leg by its hotel code prefix: "PRIV" for private
							// transfers, "AYT" for the listed region codes.
							foreach (var leg in olist1)
							{
								if (leg.OtelKodu.StartsWith("PRIV"))
								{
									leg.Private = "PRIV";
								}

								if (leg.OtelKodu.StartsWith("AYTALAN") || leg.OtelKodu.StartsWith("AYTSIDE") || leg.OtelKodu.StartsWith("AYTLARA") || leg.OtelKodu.StartsWith("AYTBELEK") || leg.OtelKodu.StartsWith("AYTKEMER"))
								{
									leg.Private = "AYT";
								}
							}

							gridControl4.DataSource = olist1;

						}
						// The transfer panel is shown only when at least one transfer row exists.
						if (transferList.Count == 0)
							dockPanel3.Visible = false;
						else
							dockPanel3.Visible = true;
					}



				// Last fallback when riList is still empty: the JAKARANDA Excel reader, or
				// ReadFromExcel for types under 12 other than 4.
				if (riList.Count == 0)
				{
					if (JAKARANDA)
						ReadJAKARANDAexcel();
					else if (recr.Type != 4 && recr.Type < 12) ReadFromExcel();
				}



				// Keeps only rows with a non-empty voucher whose hotel code is not in
				// excludeHotelList, and drops the "TR" rows already turned into transfer legs.
				riList = riList.Where(p => (p.VoucherNumber ?? "") != "" && !excludeHotelList.Contains(p.OpOtelKodu)).Where(p => p.TrType != "TR").ToList();


				int groupNumber = 0;
				string oldVoucher = "";
				int? lastPosition = 0;
				progressBarControl1.EditValue = 0;
				// progressBarControl1 is rescaled to the row count for the grouping loop below.
				progressBarControl1.Properties.Maximum = riList.Count();
				progressBarControl1.Properties.Minimum = 0;
				progressBarControl1.EditValue = 0;
				progressBarControl1.Visible = true;
				progressBarControl2.PerformStep();
				progressBarControl2.Update();
				progressBarControl2.Refresh();

				// OrderBy is stable, so rows of one voucher keep their read order, which the
				// room-position grouping below depends on.
				riList = riList.OrderBy(p => p.VoucherNumber).ToList();

				// Type 32 is reordered by the GroupId its reader set, so rows of one room sit
				// together within the voucher.
				if (recr.Type == 32)
					riList = riList.OrderBy(p => p.VoucherNumber).ThenBy(s => s.GroupId).ToList();

				bool siralamaHatali;
				// Types 18 and 44 abort when any row carries the sorting marker, naming the first
				// such voucher in the message.
				if (recr.Type == 18 || recr.Type == 44)
				{
					siralamaHatali = riList.Any(p => p.DontRecordMessage == "Sıralama Hatalı");

				}
				else siralamaHatali = false;


				if (siralamaHatali)
				{
					progressBarControl1.Visible = false;
					progressBarControl2.Visible = false;
					progressBarControl3.Visible = false;
					XtraMessageBox.Show(riList.Where(p => p.DontRecordMessage == "Sıralama Hatalı").FirstOrDefault().VoucherNumber + "-Sıralama Hatalı");
					return;

				}

				// Type 4 clears Samo just for the grouping loop so its rows still get GroupIds;
				// Samo is set back after the loop.
				if (recr.Type == 4)
					Samo = false;

				if (!Samo)
				{
					foreach (var item in riList)
					{
						progressBarControl1.PerformStep();
						progressBarControl1.Update();
						progressBarControl1.Refresh();
						// groupNumber is the room group counter. It increases when the voucher
						// changes, or when a guest's position in the room (OdadakiKacinciKisi) does
						// not rise past the previous one. Example: voucher A with positions 1,2,1,2
						// gives groups 0,0,1,1; a following voucher B starting at position 1 gets
						// group 2.
						if (item.VoucherNumber != oldVoucher && oldVoucher != "")
						{
							groupNumber++;
							lastPosition = 0;
						}
						// With a null OdadakiKacinciKisi both tests are false, since lifted
						// comparisons with null yield false, so such a row never raises the group
						// counter.
						if (lastPosition == item.OdadakiKacinciKisi)

						{
							groupNumber++;
						}
						else if (item.OdadakiKacinciKisi - lastPosition < 0)
						{
							groupNumber++;
						}

						// Only positions 1 to 299 set GroupId and update lastPosition. A row
						// outside that range keeps the GroupId it had, and the next row is compared
						// against the earlier position.
						if (item.OdadakiKacinciKisi == 1)
						{
							lastPosition = item.OdadakiKacinciKisi;
							item.GroupId = groupNumber;
						}

						if (item.OdadakiKacinciKisi == 2)
						{
							lastPosition = item.OdadakiKacinciKisi;
							item.GroupId = groupNumber;
						}

						if (item.OdadakiKacinciKisi == 3)
						{
							lastPosition = item.OdadakiKacinciKisi;
							item.GroupId = groupNumber;
						}

						if (item.OdadakiKacinciKisi == 4)
						{
							lastPosition = item.OdadakiKacinciKisi;
							item.GroupId = groupNumber;
						}

						if (item.OdadakiKacinciKisi == 5)
						{
							lastPosition = item.OdadakiKacinciKisi;
							item.GroupId = groupNumber;
						}

						if (item.OdadakiKacinciKisi == 6)
						{
							lastPosition = item.OdadakiKacinciKisi;
							item.GroupId = groupNumber;
						}


						if (item.OdadakiKacinciKisi == 7)
						{
							lastPosition = item.OdadakiKacinciKisi;
							item.GroupId = groupNumber;
						}

						if (item.OdadakiKacinciKisi == 8)
						{
							lastPosition = item.OdadakiKacinciKisi;
							item.GroupId = groupNumber;
						}

						if (item.OdadakiKacinciKisi == 9)
						{
							lastPosition = item.OdadakiKacinciKisi;
							item.GroupId = groupNumber;
						}

						if (item.OdadakiKacinciKisi == 10)
						{
							lastPosition = item.OdadakiKacinciKisi;
							item.GroupId = groupNumber;
						}

						if (item.OdadakiKacinciKisi == 11)
						{
							lastPosition = item.OdadakiKacinciKisi;
							item.GroupId = groupNumber;
						}

						if (item.OdadakiKacinciKisi == 12)
						{
							lastPosition = item.OdadakiKacinciKisi;
							item.GroupId = groupNumber;
						}

						if (item.OdadakiKacinciKisi == 13)
						{
							lastPosition = item.OdadakiKacinciKisi;
							item.GroupId = groupNumber;
						}
						if (item.OdadakiKacinciKisi == 14)
						{
							lastPosition = item.OdadakiKacinciKisi;
							item.GroupId = groupNumber;
						}
						if (item.OdadakiKacinciKisi == 15)
						{
							lastPosition = item.OdadakiKacinciKisi;
							item.GroupId = groupNumber;
						}
						if (item.OdadakiKacinciKisi == 16)
						{
							lastPosition = item.OdadakiKacinciKisi;
							item.GroupId = groupNumber;
						}

						for (int i = 17; i < 300; i++)
						{
							if (item.OdadakiKacinciKisi == i)
							{
								lastPosition = item.OdadakiKacinciKisi;
								item.GroupId = groupNumber;
							}


						}

						// oldVoucher is updated for every row, including rows whose position left
						// GroupId and lastPosition unchanged.
						oldVoucher = item.VoucherNumber;
					}

				}

				if (recr.Type == 4)
				{
					Samo = true;
				}

				// One entry per distinct combination of these fields; anonymous-type keys compare
				// every field by value, and groups keep the order of first appearance. GroupId in
				// the key splits a voucher into rooms; RecId and Passive split further when rows
				// differ in them.
				var roomGroups = riList.GroupBy(cl => new
				{
					cl.SatisTarihi,
					cl.VoucherNumber,
					cl.CheckInDate,
					cl.CheckOutDate,
					cl.GecelemeSayisi,
					cl.OdaSayisi,
					cl.Opsiyonlu,
					cl.CancelReservation,
					cl.OpPansiyonTipi,
					cl.OpOdaTipi,
					cl.OpOtelKodu,
					cl.OperatorId,
					cl.TextOperatorCode,
					cl.GroupId,
					cl.VoucherRemark,
					cl.Turu,
					cl.AccomType,
					cl.AccomAdultPax,
					cl.AccomChildCount,
					cl.confirmed,
					cl.CancelDate,
					cl.RecId,
					cl.Passive


				}).Select(g => new
				{
					SatisTarihi = g.Key.SatisTarihi,
					VoucherNumber = g.Key.VoucherNumber,
					CheckInDate = g.Key.CheckInDate,
					CheckOutDate = g.Key.CheckOutDate,
					GecelemeSayisi = g.Key.GecelemeSayisi,
					OdaSayisi = g.Key.OdaSayisi,
					Opsiyonlu = g.Key.Opsiyonlu,
					CancelReservation = g.Key.CancelReservation,
					OpOdaTipi = g.Key.OpOdaTipi,
					OpOtelKodu = g.Key.OpOtelKodu,
					OpPansiyonTipi = g.Key.OpPansiyonTipi,
					OperatorId = g.Key.OperatorId,
					TextOperatorCode = g.Key.TextOperatorCode,
					GroupId = g.Key.GroupId,
					VoucherRemark = g.Key.VoucherRemark,
					Turu = g.Key.Turu,
					AccomType = g.Key.AccomType,
					AccomAdultPax = g.Key.AccomAdultPax,
					AccomChildCount = g.Key.AccomChildCount,
					confirmed = g.Key.confirmed,
					CancelDate = g.Key.CancelDate,
					RecId = g.Key.RecId,
					Passive = g.Key.Passive

				}).ToList();

				if (recr.Type == 38)
				{
					// Type 38 leaves VoucherRemark out of the key and takes the group's Max
					// remark, so rows of one room that differ only in remark merge into one
					// reservation. Max on strings skips nulls: null and "late" give "late".
					roomGroups = riList.GroupBy(cl => new
					{
						cl.SatisTarihi,
						cl.VoucherNumber,
						cl.CheckInDate,
						cl.CheckOutDate,
						cl.GecelemeSayisi,
						cl.OdaSayisi,
						cl.Opsiyonlu,
						cl.CancelReservation,
						cl.OpPansiyonTipi,
						cl.OpOdaTipi,
						cl.OpOtelKodu,
						cl.OperatorId,
						cl.TextOperatorCode,
						cl.GroupId,
						cl.Turu,
						cl.AccomType,
						cl.AccomAdultPax,
						cl.AccomChildCount,
						cl.confirmed,
						cl.CancelDate,
						cl.RecId,
						cl.Passive

					}).Select(g => new
					{
						SatisTarihi = g.Key.SatisTarihi,
						VoucherNumber = g.Key.VoucherNumber,
						CheckInDate = g.Key.CheckInDate,
						CheckOutDate = g.Key.CheckOutDate,
						GecelemeSayisi = g.Key.GecelemeSayisi,
						OdaSayisi = g.Key.OdaSayisi,
						Opsiyonlu = g.Key.Opsiyonlu,
						CancelReservation = g.Key.CancelReservation,
						OpOdaTipi = g.Key.OpOdaTipi,
						OpOtelKodu = g.Key.OpOtelKodu,
						OpPansiyonTipi = g.Key.OpPansiyonTipi,
						OperatorId = g.Key.OperatorId,
						TextOperatorCode = g.Key.TextOperatorCode,
						GroupId = g.Key.GroupId,
						VoucherRemark = g.Max(x => x.VoucherRemark),
						Turu = g.Key.Turu,
						AccomType = g.Key.AccomType,
						AccomAdultPax = g.Key.AccomAdultPax,
						AccomChildCount = g.Key.AccomChildCount,
						confirmed = g.Key.confirmed,
						CancelDate = g.Key.CancelDate,
						RecId = g.Key.RecId,
						Passive = g.Key.Passive


					}).ToList();
				}
				// SiraNo numbers the reservations 1, 2, 3 in roomGroups order.
				int sequenceNumber = 1;
				progressBarControl1.EditValue = 0;
				progressBarControl1.Properties.Maximum = roomGroups.Count();
				progressBarControl1.Properties.Minimum = 0;
				progressBarControl1.EditValue = 0;
				progressBarControl1.Visible = true;
				progressBarControl2.PerformStep();
				progressBarControl2.Update();
				progressBarControl2.Refresh();
				foreach (var item in roomGroups)
				{
					TextRezervasyon reservation = null;

					progressBarControl1.PerformStep();
					progressBarControl1.Update();
					progressBarControl1.Refresh();

					reservation = new TextRezervasyon { VoucherNumber = item.VoucherNumber, AccomAdultPax = item.AccomAdultPax, AccomType = item.AccomType, CheckInDate = item.CheckInDate, CheckOutDate = item.CheckOutDate, GecelemeSayisi = item.GecelemeSayisi, Opsiyonlu = item.Opsiyonlu };

					// Type 31 copies confirmation, pricing and transfer header fields from the
					// voucher's first row; a row always exists because the group was built from
					// riList.
					if (recr.Type == 31)
					{
						var firstRow = riList.Where(p => p.VoucherNumber == item.VoucherNumber).FirstOrDefault();
						reservation.OperatorRemark = firstRow.OperatorRemark;
						reservation.HotelRemark = firstRow.HotelRemark;
						reservation.FirstPrice = firstRow.FirstPrice;
						reservation.HtConfirm = firstRow.HtConfirm;
						reservation.OpConfirm = firstRow.OpConfirm;
						reservation.HtConfirmDate = firstRow.HtConfirmDate;
						reservation.OpConfirmDate = firstRow.OpConfirmDate;
						reservation.Balon = firstRow.Balon;
						reservation.ResStatus = firstRow.ResStatus;
						reservation.TransferRemark = firstRow.TransferRemark;
						reservation.HotelBuyDate = firstRow.HotelBuyDate;
						reservation.Honeymoon = firstRow.Honeymoon;
						reservation.ArrTransferType = firstRow.ArrTransferType;
						reservation.DepTransferType = firstRow.DepTransferType;
						reservation.KontTipi = firstRow.KontTipi;
						reservation.Remark3 = firstRow.ReservationRemark;
						reservation.OperatorCode = firstRow.OperatorCode;
						reservation.Voucher = firstRow.VoucherNumber;
					}

					if (recr.Type == 38)
					{
						var firstRow = riList.Where(p => p.VoucherNumber == item.VoucherNumber).FirstOrDefault();
						reservation.ArrTransferType = firstRow.ArrTransferType;
						reservation.DepTransferType = firstRow.DepTransferType;
					}
					// Samo rows carry a cancel date, which is copied onto the reservation.
					if (Samo)
						reservation.CancelDate = item.CancelDate;

					if (recr.Type == 5 || recr.Type == 40 || recr.Type == 41)
					{
						reservation.OpOdaTipi = item.OpOdaTipi;
						reservation.OpOtelKodu = item.OpOtelKodu;
					}

					if (recr.Type == 4)
					{
						reservation.Operator = item.TextOperatorCode;
						reservation.VoucherRemark = item.VoucherRemark;
						reservation.OperatorId = item.OperatorId;

					}
					// JAKARANDA names the operator from the row's OperatorId; other sources,
					// except type 4 which set it above, use the form's operator.
					if (JAKARANDA)
					{
						if (item.OperatorId > 0)
							reservation.Operator = BelteTixMain.operatorList.Where(p => p.RecId == item.OperatorId).FirstOrDefault().OperatorName;
					}
					else
					{
						if (recr.Type != 4)
							reservation.Operator = opr.OperatorName;
					}
					reservation.OperatorId = item.OperatorId;
					reservation.AccomChildCount = item.AccomChildCount;
					// A missing Turu defaults to "Yeni".
					reservation.Turu = item.Turu ?? "Yeni";
					if (!string.IsNullOrEmpty(item.VoucherRemark))
					{
						reservation.VoucherRemark = item.VoucherRemark;
					}

					reservation.SiraNo = sequenceNumber++;
					reservation.RoomNumber = (short)item.OdaSayisi;
					reservation.SatisTarihi = item.SatisTarihi;
					reservation.ErrorMessage = "";
					reservation.CancelReservation = item.CancelReservation;
					reservation.IsPassive = item.Passive;

					reservation.OperatorId = item.OperatorId;
					reservation.TextOperatorCode = item.TextOperatorCode;
					reservation.RecId = item.RecId;


					if (recr.Type == 2)
					{
						reservation.GroupNo = Convert.ToInt32(item.GroupId);
					}

					// Type 41 gives every reservation the FullRowText of the first row in riList;
					// riList is not empty whenever this loop runs.
					if (recr.Type == 41)
					{
						reservation.FullRowText = riList[0].FullRowText;
					}


					if (recr.Type == 40)
					{
						reservation.FullRowText = recr.Name;
					}
					reservation.RezervasyonMusteri = new List<TextRezervasyonMusteri>();



					// Type 12 and above, except the listed file-based types, take pax counts and
					// guests from the integration reservation with the same voucher instead of
					// from riList.
					if (recr.Type >= 12 && recr.Type != 19 && recr.Type != 22 && recr.Type != 28 && recr.Type != 29 && recr.Type != 37 && recr.Type != 38 && recr.Type != 31 && recr.Type != 32 && recr.Type != 40 && recr.Type != 41)

					{
						if (item.OperatorId > 0)
						{
							var rowOperator = BelteTixMain.operatorList.Where(p => p.RecId == item.OperatorId).FirstOrDefault();
							if (rowOperator != null)
							{
								reservation.Operator = rowOperator.OperatorName;
							}


						}
						var integrationReservation = Reservations.Where(p => p.Voucher == item.VoucherNumber).FirstOrDefault();
						// The room is matched on check-in, check-out, category and board, taking
						// the first match.
						ReservationDetailDto room = integrationReservation.Rooms.Where(p => p.CheckIn == item.CheckInDate && p.CheckOut == item.CheckOutDate && p.Category == item.OpOdaTipi && p.Board == item.OpPansiyonTipi).FirstOrDefault();





						reservation.Adult = (short)room.Adult;
						reservation.Child = (short)room.Child;
						reservation.Baby = (short)room.Baby;

						// An empty customer list adds a marker, and any integration message from
						// the room is appended after it.
						if (!room.Customers.Any())
						{
							reservation.ErrorMessage += "Konaklayacak kişi bulunamadı, ";
						}

						if (!string.IsNullOrEmpty(room.IntegrationMessage))
						{
							reservation.ErrorMessage += room.IntegrationMessage;
						}

						// Guests from the integration get empty flight fields and zero cross ids,
						// so the guest loop below fills the board from CrossBoardList and flags a
						// missing hotel.
						reservation.RezervasyonMusteri = room.Customers.Select(ov => new TextRezervasyonMusteri
						{
							FirstName = ov.Name,
							LastName = ov.SurName,
							BirthDate = ov.Birthday,
							Titler = ov.Title,
							Age = ov.Age,
							DonusHavaalaniKodu = "",
							DonusUcagiKodu = "",
							DonusUcusTarihi = null,
							GidisHavaalaniKodu = "",
							GidisUcakKodu = "",
							GidisUcusSaati = "",
							GidisUcusTarihi = null,
							KalkisHavaalani = "",
							OdadakiKacinciKisi = 0,
							Sex = "",
							varisHavaalaniKodu = "",
							VarisUcusSaati = "",
							GroupId = 0,
							AktarilmayacakOtel = false,
							Board = "",
							CiDate = DateTime.Now,
							CoDate = DateTime.Now,
							HotelName = "",
							OrderNumber = 0,
							CancelReservation = false,
							ErrorMessage = "",
							RoomType = "",
							Voucher = "",
							CrossHotelId = 0,
							CrossBoardId = 0,
							CrossRoomTypeId = 0,


						}).ToList();



					}
					else
					{
						// Type 32 guests are the riList rows matching the room group's fields,
						// keeping the cross ids the reader already set. Missing airports become
						// "???", missing times "00:00", and missing flight dates fall back to
						// check-in and check-out.
						if (recr.Type == 32)
						{
							reservation.RezervasyonMusteri = riList.Where(cl => cl.VoucherNumber == item.VoucherNumber && cl.SatisTarihi == item.SatisTarihi && cl.CheckInDate == item.CheckInDate && cl.CheckOutDate == item.CheckOutDate && cl.GecelemeSayisi == item.GecelemeSayisi && cl.OdaSayisi == item.OdaSayisi && cl.Opsiyonlu == item.Opsiyonlu && cl.VoucherNumber == item.VoucherNumber && cl.OperatorId == item.OperatorId && cl.TextOperatorCode == item.TextOperatorCode && cl.GroupId == item.GroupId
								&& cl.OpOtelKodu == item.OpOtelKodu && cl.OpOdaTipi == item.OpOdaTipi && cl.OpPansiyonTipi == item.OpPansiyonTipi && cl.AccomChildCount == item.AccomChildCount && cl.AccomAdultPax == item.AccomAdultPax && cl.AccomType == item.AccomType && cl.confirmed == item.confirmed && cl.Turu == item.Turu).Select(cl => new TextRezervasyonMusteri
								{
									ImportType = cl.ImportType,
									FirstName = cl.Adi,
									LastName = cl.Soyadi,

									BirthDate = cl.BirthDate,
									Titler = cl.Unvan,
									Age = (short)cl.Yasi.GetValueOrDefault(),
									DonusHavaalaniKodu = cl.DonusHavaalaniKodu ?? "???",
									DonusUcagiKodu = cl.DonusUcagiKodu ?? "???",
									DonusUcusTarihi = cl.DonusUcusTarihi ?? cl.CheckOutDate,
									GidisHavaalaniKodu = cl.GidisHavaalaniKodu ?? "???",
									GidisUcakKodu = cl.GidisUcakKodu ?? "???",
									GidisUcusSaati = cl.GidisUcusSaati ?? "00:00",
									GidisUcusTarihi = cl.GidisUcusTarihi ?? cl.CheckInDate,
									KalkisHavaalani = cl.KalkisHavaalani ?? "???",
									OdadakiKacinciKisi = cl.OdadakiKacinciKisi,
									BuyAmount = cl.BuyAmount,
									BuyRemark = cl.BuyRemark,
									SaleAmount = cl.SaleAmount,
									SaleRemark = cl.SaleRemark,
									Transfer = cl.Transfer,
									Code1 = cl.Code1,
									Code2 = cl.Code2,
									Code3 = cl.Code3,
									Sex = "",
									varisHavaalaniKodu = cl.varisHavaalaniKodu ?? "???",
									VarisUcusSaati = cl.VarisUcusSaati ?? "00:00",
									GroupId = cl.GroupId,
									AktarilmayacakOtel = false,
									Board = cl.OpPansiyonTipi,
									CiDate = (DateTime)cl.CheckInDate,
									CoDate = (DateTime)cl.CheckOutDate,
									HotelName = cl.OpOtelKodu,
									OrderNumber = (short)cl.SiraNo,
									CancelReservation = cl.CancelReservation,
									ErrorMessage = "",
									RoomType = cl.OpOdaTipi,
									Voucher = cl.VoucherNumber,
									CrossHotelId = cl.CrossHotelId,
									CrossBoardId = cl.CrossBoardId,
									CrossRoomTypeId = cl.CrossRoomTypeId
								}).ToList();
						}
						else
						{
							// Other types select guests the same way. Without Samo, the hotel id
							// is the first hotel mapping with the row's hotel code, the sale date
							// inside its sales window, and a stay that overlaps its validity:
							// check-in inside it, last night (check-out minus one day) inside it,
							// or the stay spanning it. Example: stay 10–15 Jun has last night 14
							// Jun, so a 12–20 Jun mapping matches. No match gives 0.
							reservation.RezervasyonMusteri = riList.Where(cl => cl.VoucherNumber == item.VoucherNumber && cl.SatisTarihi == item.SatisTarihi && cl.CheckInDate == item.CheckInDate && cl.CheckOutDate == item.CheckOutDate && cl.GecelemeSayisi == item.GecelemeSayisi && cl.OdaSayisi == item.OdaSayisi && cl.Opsiyonlu == item.Opsiyonlu && cl.VoucherNumber == item.VoucherNumber && cl.OperatorId == item.OperatorId && cl.TextOperatorCode == item.TextOperatorCode && cl.GroupId == item.GroupId
								&& cl.OpOtelKodu == item.OpOtelKodu && cl.OpOdaTipi == item.OpOdaTipi && cl.OpPansiyonTipi == item.OpPansiyonTipi && cl.AccomChildCount == item.AccomChildCount && cl.AccomAdultPax == item.AccomAdultPax && cl.AccomType == item.AccomType && cl.confirmed == item.confirmed && cl.Turu == item.Turu).Select(cl => {
									// The row's hotel, by the hotel maps; the room maps are kept under their hotel (OperatorGroupId).
									int crossHotelId = !Samo ? CrossHotelOperatorList.Where(p => p.OperatorHotelCode == cl.OpOtelKodu && cl.SatisTarihi >= p.SalesBegin && cl.SatisTarihi <= p.SalesEnd && (cl.CheckInDate >= p.BeginDate && cl.CheckInDate <= p.EndDate || Convert.ToDateTime(cl.CheckOutDate).AddDays(-1) >= p.BeginDate && Convert.ToDateTime(cl.CheckOutDate).AddDays(-1) <= p.EndDate || cl.CheckInDate <= p.BeginDate && Convert.ToDateTime(cl.CheckOutDate).AddDays(-1) >= p.EndDate)).Select(p => p.HotelRecId).FirstOrDefault() : cl.CrossHotelId;
									// Without Samo, the room type uses the same sales and stay
									// tests plus OperatorGroupId equal to the hotel just found,
									// and the last match wins. The board id is left at 0 so the
									// guest loop can fill it from CrossBoardList.
									return new TextRezervasyonMusteri
								{
									ImportType = cl.ImportType,
									FirstName = cl.Adi,
									LastName = cl.Soyadi,

									BirthDate = cl.BirthDate,
									Titler = cl.Unvan,
									Age = (short)cl.Yasi.GetValueOrDefault(),
									DonusHavaalaniKodu = cl.DonusHavaalaniKodu ?? "???",
									DonusUcagiKodu = cl.DonusUcagiKodu ?? "???",
									DonusUcusTarihi = cl.DonusUcusTarihi ?? cl.CheckOutDate,
									GidisHavaalaniKodu = cl.GidisHavaalaniKodu ?? "???",
									GidisUcakKodu = cl.GidisUcakKodu ?? "???",
									GidisUcusSaati = cl.GidisUcusSaati ?? "00:00",
									GidisUcusTarihi = cl.GidisUcusTarihi ?? cl.CheckInDate,
									KalkisHavaalani = cl.KalkisHavaalani ?? "???",
									OdadakiKacinciKisi = cl.OdadakiKacinciKisi,
									BuyAmount = cl.BuyAmount,
									BuyRemark = cl.BuyRemark,
									SaleAmount = cl.SaleAmount,
									SaleRemark = cl.SaleRemark,
									Transfer = cl.Transfer,
									Code1 = cl.Code1,
									Code2 = cl.Code2,
									Code3 = cl.Code3,
									Sex = "",
									varisHavaalaniKodu = cl.varisHavaalaniKodu ?? "???",
									VarisUcusSaati = cl.VarisUcusSaati ?? "00:00",
									GroupId = cl.GroupId,
									AktarilmayacakOtel = false,
									Board = cl.OpPansiyonTipi,
									CiDate = (DateTime)cl.CheckInDate,
									CoDate = (DateTime)cl.CheckOutDate,
									HotelName = cl.OpOtelKodu,
									OrderNumber = (short)cl.SiraNo,
									CancelReservation = cl.CancelReservation,
									ErrorMessage = "",
									RoomType = cl.OpOdaTipi,
									Voucher = cl.VoucherNumber,
									TempId = cl.TempId,



									CrossHotelId = crossHotelId,
									CrossBoardId = !Samo ? 0 : cl.CrossBoardId,

									CrossRoomTypeId = !Samo ? CrossRoomTypeList.Where(p => p.OperatorRoomCode == cl.OpOdaTipi && cl.SatisTarihi >= p.SalesBegin && cl.SatisTarihi <= p.SalesEnd && p.OperatorGroupId == crossHotelId
										&& (cl.CheckInDate >= p.BeginDate && cl.CheckInDate <= p.EndDate
										|| Convert.ToDateTime(cl.CheckOutDate).AddDays(-1) >= p.BeginDate && Convert.ToDateTime(cl.CheckOutDate).AddDays(-1) <= p.EndDate
										|| cl.CheckInDate <= p.BeginDate && Convert.ToDateTime(cl.CheckOutDate).AddDays(-1) >= p.EndDate)).Select(p => p.HotelRoomTypeRecId).LastOrDefault() : cl.CrossRoomTypeId



								}; }).ToList();
						}

					}




					// Per-guest pass. The reservation's ImportType and ResInfo end up holding the
					// last guest's values.
					foreach (var guest in reservation.RezervasyonMusteri)
					{
						reservation.ImportType = guest.ImportType;
						if (!Samo)
						{
							if (!JAKARANDA)
							{
								// The board mapping by import code fills only a board the row did
								// not already carry; the last matching entry wins.
								if (guest.CrossBoardId == 0)
								{


									guest.CrossBoardId = CrossBoardList.Where(p => p.ImportCode == guest.OpPansiyonTipi).Select(p => p.BoardRecId).LastOrDefault();


								}
							}
						}

						// XLS sources fall back to the board whose XlsCode equals the guest's
						// board text.
						if (XLS)
						{
							if (guest.CrossBoardId == 0)
							{
								var board = BelteTixMain.BoardList.Where(p => p.XlsCode == guest.OpPansiyonTipi).FirstOrDefault();
								if (board != null)
								{
									guest.CrossBoardId = board.RecId;


								}
							}
						}

						// JAKARANDA guests without a board default to the board with code "AI".
						if (JAKARANDA)
						{
							if (guest.CrossBoardId == 0)
							{
								var board = BelteTixMain.BoardList.Where(p => p.Code == "AI").FirstOrDefault();
								if (board != null)
								{
									guest.CrossBoardId = board.RecId;


								}
							}


						}


						if (!Samo)
							if (recr.Type != 32)
							{
								// Looks up the room-type mapping for the guest's room type. For
								// type 0 only, a "Chd" guest older than its ChildEnd is retitled
								// "Mr": with ChildEnd 12, a 13-year-old child counts as an adult.
								var roomType = CrossRoomTypeList.Where(p => p.HotelRoomTypeRecId == guest.CrossRoomTypeId).FirstOrDefault();
								if (recr.Type == 0 && roomType != null && roomType.ChildEnd > 0)
									if (guest.Titler == "Chd")
										if (guest.Age > roomType.ChildEnd)
											guest.Titler = "Mr";



								if (roomType != null)
								{
									guest.CrossRoomTypeId = roomType.HotelRoomTypeRecId;
								}
							}

						// Recounts pax from titles for these types: Mr, Mrs and Grp are adults,
						// Chd children, Inf babies. Titles Mr, Mrs, Chd, Inf give 2, 1, 1. Other
						// types keep the counts set from the integration room.
						if (reservation.RezervasyonMusteri.Count > 0 && (recr.Type < 12 || recr.Type == 19 ||
							recr.Type == 22 || recr.Type == 28 || recr.Type == 29 || recr.Type == 30 || recr.Type == 31)
							|| recr.Type == 32 || recr.Type == 37 || recr.Type == 38 || recr.Type == 40 || recr.Type == 41 || recr.Type == 43)
						{
							reservation.Adult = (short)(reservation.RezervasyonMusteri.Where(p => p.Titler == "Mr" || p.Titler == "Mrs" || p.Titler == "Grp").ToList().Count());
							reservation.Child = (short)(reservation.RezervasyonMusteri.Where(p => p.Titler == "Chd").ToList().Count());
							reservation.Baby = (short)(reservation.RezervasyonMusteri.Where(p => p.Titler == "Inf").ToList().Count());
						}
						else
						{
							if (recr.Type < 12 || recr.Type == 40 || recr.Type == 41)
							{
								reservation.Adult = 0;
								reservation.Child = 0;
								reservation.Baby = 0;
							}

						}
						// An age of -1 is stored as 0, after the child-age test above has used it.
						if (guest.Age == -1)
						{
							guest.Age = 0;
						}
						// Missing board, room-type and hotel mappings each add their marker once
						// per reservation, using the Contains checks.
						if (guest.CrossBoardId == 0)
						{

							if (!reservation.ErrorMessage.Contains("-Panisyon Tanımı-"))
							{
								reservation.ErrorMessage += "-Panisyon Tanımı-";
							}

						}
						if (guest.CrossRoomTypeId == 0)
						{
							if (!reservation.ErrorMessage.Contains("-Oda Tipi Tanımı-"))
							{
								reservation.ErrorMessage += "-Oda Tipi Tanımı-";
							}
						}

						// Transfer values replace the whole ErrorMessage, dropping earlier
						// markers. Markers added after this still append: "New" with no hotel
						// gives "OnlyTransfer Yeni Kayıt-Otel Tanımı-".
						if (guest.Transfer == "New")
						{
							reservation.ErrorMessage = "OnlyTransfer Yeni Kayıt";
						}

						if (guest.Transfer == "Cxl")
						{
							reservation.ErrorMessage = "OnlyTransfer İptal Talebi";
						}

						if (guest.Transfer == "Chg")
						{
							reservation.ErrorMessage = "OnlyTransfer Değişiklik Talebi-İşleme Alınmayacak";
						}

						if (guest.CrossHotelId == 0)
						{
							if (!reservation.ErrorMessage.Contains("-Otel Tanımı-"))
							{
								reservation.ErrorMessage += "-Otel Tanımı-";
							}
						}
						// Type 13 also checks both airports against CrossRegions and the departure
						// transfer type. These markers skip the Contains check, so they repeat for
						// each guest lacking the mapping.
						if (recr.Type == 13)
						{
							if (!CrossRegions.Any(p => p.ImportCode == guest.GidisHavaalaniKodu))
							{
								reservation.ErrorMessage += "-Gidis Havaalani Tanımı-";
							}
							if (!CrossRegions.Any(p => p.ImportCode == guest.DonusHavaalaniKodu))
							{
								reservation.ErrorMessage += "-Dönüş Havaalani Tanımı-";
							}
							if (!CrossTransferTypes.Any(p => p.Code == guest.DepTransferType))
							{
								reservation.ErrorMessage += "-Transfer Tip Tanımı-";
							}
						}

						reservation.ResInfo = guest.HotelName;
					}
					RezervasyonList.Add(reservation);
					// Type 2 reservations are also kept in Adalar.
					if (recr.Type == 2)
						Adalar.Add(reservation);

				}

				// Type 31 mirrors the title-based counts into the Accom fields, keeping null as
				// null.
				if (recr.Type == 31)
				{

					RezervasyonList.ForEach(p => p.AccomAdultPax = p.Adult == null ? (int?)null : (int)p.Adult);
					RezervasyonList.ForEach(p => p.AccomChildCount = p.Child == null ? (int?)null : (int)p.Child);

				}
				// Type 44 splits by voucher. A voucher whose reservations all share one Turu of
				// "Yeni" or "İptal" goes to slrSafeList; mixed or other values go to
				// slrControlList. Only safe vouchers stay in riList and RezervasyonList.
				if (recr.Type == 44)
				{
					this.slrSafeList = new List<TextRezervasyon>();
					this.slrControlList = new List<TextRezervasyon>();

					var vouchers = RezervasyonList.Select(p => p.VoucherNumber).GroupBy(x => x).Select(x => x.Key).ToList();

					foreach (var vchr in vouchers)
					{
						var rezList = RezervasyonList.Where(p => p.VoucherNumber == vchr).ToList();
						var turuValues = rezList.Select(p => p.Turu).GroupBy(s => s).Select(s => s.Key).ToList();
						if (turuValues.Count == 1 && (rezList[0].Turu == "Yeni" || rezList[0].Turu == "İptal"))
						{
							slrSafeList.AddRange(rezList);
						}
						else
						{
							slrControlList.AddRange(rezList);
						}


					}

					vouchers = slrSafeList.Select(p => p.VoucherNumber).GroupBy(x => x).Select(x => x.Key).ToList();
					riList = riList.Where(p => vouchers.Contains(p.VoucherNumber)).ToList();
					RezervasyonList = slrSafeList;

				}

				// Reservations whose first guest is a new or cancelled transfer are listed for
				// separate transfer import.
				OTransferImportList = RezervasyonList.Where(p => p.RezervasyonMusteri.Any() && (p.RezervasyonMusteri[0].Transfer == "New" || p.RezervasyonMusteri[0].Transfer == "Cxl")).ToList();


				progressBarControl2.PerformStep();
				progressBarControl2.Update();
				progressBarControl2.Refresh();

				// Binds the finished list, then resets both progress bars to zero so they show no
				// progress after the pass.
				rezervasyonBindingSource.DataSource = RezervasyonList;

				gridView1.ExpandAllGroups();
				gridControl1.RefreshDataSource();
				gridControl2.RefreshDataSource();
				progressBarControl2.Properties.Maximum = 0;
				progressBarControl1.Properties.Maximum = 0;
				progressBarControl1.EditValue = 0;
				progressBarControl2.EditValue = 0;
				// RezervasyonListControl accumulates the reservations of this pass on top of
				// whatever it already holds.
				RezervasyonListControl.AddRange(RezervasyonList);

				gridView9.BestFitColumns();
				this.Cursor = Cursors.Default;
			}

		}
	}
}
