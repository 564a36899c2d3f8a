/*
 * Mails special offer spreadsheets to tour operators when a toolbar button is clicked. The handler
 * reads filter values from the form's editors, checks the offer id text and the hotel and
 * subregion codes, asks for confirmation and requires a season. It then narrows the hotel, region
 * and operator id lists and fetches offer rows through rClient.GetSpoExcel. From those rows it
 * keeps the packets recorded or updated today and maps them to mail-enabled operators. For each
 * operator it fetches that operator's rows, passes them to CreateExcel and then advances the
 * operator's tracking number, both locally and on the server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using DevExpress.XtraGrid.Views.Layout;

namespace BelteTix
{
	public partial class SpoExcel : XtraForm
	{
		private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			List<int> hotelId; List<int> regId; List<int> OperatorList;
			List<int> gonderilecekOperatorler;
            List<string> BolgeListesi = BelteTixMain.SubregionList.Select(p => p.Code).ToList();
            List<string> Oteller = BelteTixMain.hotelList.Select(p => p.HotelCode).ToList();
            UpdateBeginDate = Convert.ToDateTime(UpdateBegindateEdit2.EditValue);
            UpdateEndDate = Convert.ToDateTime(UpdateEnddateEdit1.EditValue);

            // Finds subregion codes that are also used as hotel codes; if a subregion and a hotel
            // are both coded "ANT", the list holds "ANT" and the click stops below.
            List<string>  aynikodlu= BolgeListesi.Where(p => Oteller.Contains(p)).ToList();
            
            List<int> SpoList = new List<int>();
            try
            {
    
                // "12,0,15" gives [12, 15] because "0" entries are skipped, and "0" alone gives an
                // empty list; any entry that does not convert lands in the catch and aborts the
                // click.
                var splitted = SpoIdtxt.Text.Split(',');
                foreach(var word in splitted  )
                {
                    if(word != "0")
                    {
                        SpoList.Add(Convert.ToInt32(word));
                    }
                }
              

            }
            catch (Exception )
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Spo Id hatalı"));
                return;

            }

            if (aynikodlu.Count > 0)
            {
                string liste= "";
                foreach(var item in aynikodlu)
                {
                    // Each clashing code is followed by a line break and a comma, then appended to
                    // the message.
                    liste += item +"\r\n"+",";
                }
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Otel Kodu Ve Bölge Kodu Aynı Olamaz ") + liste, "");
                return;
            }

            // Confirmation comes before any server call, so answering No changes nothing.
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Mail Gönderilecek Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}





			BeginDate = TourDateBegin.DateTime;
			EndDate = TourDateEnd.DateTime;
			// "?? 0" turns an empty lookup into 0, which the filters below read as "no filter".
			HotelGroupId = Convert.ToInt32(OtelGrplookUpEdit1.EditValue ?? 0);
			OperatorGroupId = Convert.ToInt32(OperatorGrplookUpEdit1.EditValue ?? 0);
			OperatorId = Convert.ToInt32(OperatorlookUpEdit2.EditValue ?? 0);
			SubRegionId = Convert.ToInt32(subRegionLookUpEdit.EditValue ?? 0);
			SubRegionGroupId = Convert.ToInt32(BolgeGrplookUpEdit1.EditValue ?? 0);
			// The selected radio index is sent as the buy/sale flag.
			BuySale = Convert.ToSByte(radioGroup1.SelectedIndex);
			SeasonId = Convert.ToInt32(SeasonlookUpEdit1.EditValue ?? 0);
            // Stops here without a season, before any data is fetched.
            if(SeasonId == 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Lütfen Sezon Seçiniz"));
                return;

            }
			CurrId = Convert.ToInt32(CurrlookUpEdit1.EditValue ?? 0);
			// Starts from every loaded hotel and subregion id; the group filters below only narrow
			// these lists.
			hotelId = BelteTixMain.hotelList.Select(p => p.RecId).ToList();
			regId = BelteTixMain.SubregionList.Select(p => p.RecId).ToList();
			var MainRegionId = BelteTixMain.MainregionList.Select(p => p.RecId).ToList();

			OperatorList = new List<int>();

			// Filters narrow in order: hotel group first sets the regions from its hotels, then
			// region group and subregion narrow hotelId to the already selected hotels of the
			// remaining regions.
			if (HotelGroupId != 0)
			{
				var HotelGroup = BelteTixMain.rClient.GetFormGroupId(HotelGroupId.Value);
				var hotelformsIds = HotelGroup.FormGroupDetails.Select(p => p.FormId).ToList();
				hotelId = hotelId.Where(p => hotelformsIds.Contains(p)).ToList();
				List<Hotel> getHotel = BelteTixMain.hotelList.Where(p => hotelId.Contains(p.RecId)).ToList();
				List<int> geteregList = getHotel.Select(p => p.Region1.SubRegionId).ToList();
				// Grouping removes duplicates: hotels in subregions 5, 5 and 7 give regId [5, 7].
				var RegionGroup = geteregList.GroupBy(cl => new { cl = cl }).Select(g => new { cl = g.Key.cl }).ToList();
				regId = RegionGroup.Select(p => p.cl).ToList();
			}
			if (SubRegionGroupId != 0)
			{
				var subRegionGroup = BelteTixMain.rClient.GetFormGroupId(SubRegionGroupId.Value);
				var regFormId = subRegionGroup.FormGroupDetails.Select(p => p.FormId).ToList();
				regId = regId.Where(p => regFormId.Contains(p)).ToList();
				// Keeps hotels whose subregion survived the group filter and that were already in
				// hotelId.
				hotelId = BelteTixMain.hotelList.Where(p => regId.Contains(p.Region1.SubRegionId) && hotelId.Contains(p.RecId)).ToList().Select(c => c.RecId).ToList();
			}
			if (SubRegionId != 0)
			{
				regId = regId.Where(p => p == SubRegionId).ToList();
				hotelId = BelteTixMain.hotelList.Where(p => regId.Contains(p.Region1.SubRegionId) && hotelId.Contains(p.RecId)).ToList().Select(c => c.RecId).ToList();
			}

			if (OperatorGroupId != 0)
			{
				var OperatorGroup = BelteTixMain.rClient.GetFormGroupId(OperatorGroupId.Value);
				// Group members are added to the operator filter alongside any single operator
				// chosen below.
				List<int> operatorforms = OperatorGroup.FormGroupDetails.Select(p => p.FormId.Value).ToList();
				OperatorList.AddRange(operatorforms);

			}
			if (OperatorId != 0)
				OperatorList.Add(OperatorId.GetValueOrDefault());
			// With neither operator lookup set, the list is emptied; the packet loop treats an
			// empty list as no operator restriction.
			if (Convert.ToInt32(OperatorlookUpEdit2.EditValue) == 0 && Convert.ToInt32(OperatorGrplookUpEdit1.EditValue) == 0)
			{
				OperatorList.Clear();
			}

			// An unset date edit yields DateTime.MinValue (1/1/0001), which is replaced with 1
			// January 1900 before it is sent.
			if (BeginDate == new DateTime(1, 1, 1))
				BeginDate = new DateTime(1900, 1, 1);
			if (EndDate == new DateTime(1, 1, 1))
				EndDate = new DateTime(1900, 1, 1);

			DateTime RecBeginDate = Convert.ToDateTime(RecBegdateEdit2.EditValue);
			DateTime RecEndDate = Convert.ToDateTime(RecEnddateEdit1.EditValue);

			List<SpoExcelObject> filteredListSpoExcelObject = new List<SpoExcelObject>();

			string secim = Convert.ToString(checkedComboBoxEdit1.EditValue);


			List<int> Status = new List<int>();

			// Status 0 is always requested; 2 is added only for the second combo entry when the
			// checked combo text contains "2".
			if(comboBoxEdit1.SelectedIndex ==1  )
            {
                if (secim.Contains("2"))
                {
                    Status.Add(2);
                }
            }
            Status.Add(0);

			// The result is also kept in the SendMAil field shared by the form.
			SendMAil = BelteTixMain.rClient.GetSpoExcel(BeginDate, EndDate, hotelId, OperatorList, SeasonId, CurrId, BuySale, RecBeginDate, RecEndDate, Status, UpdateBeginDate, UpdateEndDate, SpoList);
			filteredListSpoExcelObject.AddRange(SendMAil);



			#region Sadece Gönderilmesi gerekenleri bulmak

			// Because && binds tighter than ||, a row is kept when either its record date or its
			// update date falls today; a row recorded yesterday and updated today at 10:00 is
			// kept. Distinct RecIds become the packet ids.
			var spoTableIds = filteredListSpoExcelObject.Where(c => c.RecordDate >= DateTime.Today && c.RecordDate < DateTime.Today.AddDays(1) || c.UpdateDate >= DateTime.Today && c.UpdateDate < DateTime.Today.AddDays(1)).ToList().GroupBy(c => c.RecId).Select(v => v.Key).ToList();


			if (spoTableIds.Count == 0)
			{
				XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bu güne Ait Gönderilecek Spo Bulunamadı"));
				return;
			}
			#endregion
			List<spoOperator> packetsOperator = new List<spoOperator>();
			gonderilecekOperatorler = new List<int>();
			// Only operators flagged for offer mail take part.
			var activeOperators = BelteTixMain.operatorList.Where(p => p.SendSpoMail == true).ToList();
			foreach (int packetId in spoTableIds)
			{
				// Asks the server which of the active operators belong to this packet, then keeps
				// only those in the operator filter when one is set.
				var opIds1 = BelteTixMain.rClient.GetPacketOperatorList(packetId, activeOperators.Select(p => p.RecId).ToList());
				if (OperatorList.Count > 0)
					opIds1 = opIds1.Where(p => OperatorList.Contains(p)).ToList();

				if (opIds1.Count == 0)
					continue;

				var opListItem = new spoOperator();
				opListItem.PacketId = packetId;
				opListItem.GroupId = 0;
				opListItem.PacOpList = activeOperators.Where(p => opIds1.Contains(p.RecId)).ToList().Select(c => c.RecId).ToList();
				if (opListItem.PacOpList.Count == 0)
					continue;
				// Operator ids are gathered with duplicates across packets and made distinct
				// below.
				opListItem.PacOpList.ForEach(c => gonderilecekOperatorler.Add(c));
				packetsOperator.Add(opListItem);

			}
			var opIds = gonderilecekOperatorler.GroupBy(c => c).Select(v => v.Key).ToList();


			// One active operator without an address, whether null or empty, blocks the whole
			// mailing before anything is sent.
			var opeList = activeOperators.Where(p => opIds.Contains(p.RecId) && (p.Email ?? "") == "").ToList();
			if (opeList.Count > 0)
			{
				XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Mail Adresi Yazılmamış Operatorler var"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// The bar advances one step per distinct operator.
			progressBarControl2.Properties.Maximum = opIds.Count();
			progressBarControl2.Properties.Minimum = 0;
			progressBarControl2.Properties.Step = 1;
			
			foreach (var item in opIds)
			{
				progressBarControl2.PerformStep();
				progressBarControl2.Update();
				progressBarControl2.Refresh();

				var opP = packetsOperator.Where(p => p.PacOpList.Contains(item)).ToList();
				if (opP.Count > 0)
				{
					string eMail = "";
					// The operator comes from the mail-enabled operator list, where each id in
					// opIds originates.
					var selectedOperator = BelteTixMain.operatorList.Where(p => p.SendSpoMail == true && p.RecId == item).FirstOrDefault();
					textEdit1.Text = selectedOperator.OperatorName;
					eMail = selectedOperator.Email;

					List<int> onlyOpList = new List<int>();
					onlyOpList.Add(item);
					// The title carries the next tracking number: a stored "4" gives 5, and a null
					// value gives 1.
					string title = BelteTixMain.companyList.FirstOrDefault().Title2 + " Special offer list " + (Convert.ToInt32(selectedOperator.SpoTrackingNumber ?? "0") + 1);

					if (comboBoxEdit1.SelectedIndex == 1)
					{
						if (secim.Contains("2"))
						{
							Status.Add(2);
						}
					}
					Status.Add(0);


					// Fetches rows for this operator alone and hands them to CreateExcel with the
					// address, title, memo text and the same next tracking number.
					CreateExcel(BelteTixMain.rClient.GetSpoExcel(BeginDate, EndDate, hotelId, onlyOpList, SeasonId, CurrId, BuySale, RecBeginDate, RecEndDate, Status, UpdateBeginDate, UpdateEndDate,SpoList), true, eMail, title, memoEdit1.Text ?? "", (Convert.ToInt32(selectedOperator.SpoTrackingNumber ?? "0") + 1).ToString());

					// The number is advanced only after CreateExcel returns; it is marked Modified
					// locally and saved with UpdateSpoNumber, so the next mailing continues the
					// sequence.
					selectedOperator.SpoTrackingNumber = (Convert.ToInt32(selectedOperator.SpoTrackingNumber ?? "0") + 1).ToString();
					selectedOperator.State = State.Modified;
					BelteTixMain.rClient.UpdateSpoNumber(selectedOperator.RecId, selectedOperator.SpoTrackingNumber);
					
				}

			}

	
		}
  
	}
}
