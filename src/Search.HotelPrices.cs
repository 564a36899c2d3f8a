/*
 * Collects hotel price search criteria from the form's editors, checks them in a fixed order, and
 * asks the remote client for matching prices. On the first failed check it shows a localized
 * warning, focuses the editor at fault and returns an empty list. ReturnPrice and ReturnPrice2
 * read the same inputs but call different search methods and return different row types. Only
 * ReturnPrice can reduce results to the cheapest row per hotel and attach a reservation price
 * difference. In detail mode both read the focused row of gridView1 to narrow the search to that
 * row's hotel; gridView1_DoubleClick uses this to open a detail form. The remaining handlers set
 * up the form on load, save the grid layout on close, export the active tab and compute nights
 * from the dates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using System.Xml.Serialization;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Framework;


namespace BelteTix
{
    public partial class Search : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Arama Yap
        /// </summary>
        private List<PriceList> ReturnPrice(bool detail)
        {
            // Returns this same empty list from every failed check, so a caller sees "bad input"
            // and "no prices found" alike as an empty result; only the remote search replaces it.
            List<PriceList> liste = new List<PriceList>();
            List<PriceList> liste1 = new List<PriceList>();
            List<PriceList> liste2 = new List<PriceList>();

            // Convert.ToInt32 turns a null EditValue into 0, so an unselected lookup reads as id
            // 0; the operatorid == 0 check below depends on that.
            int operatorid = Convert.ToInt32(operatorSearchLookUpEdit.EditValue);
            int regionid = Convert.ToInt32(regionSearchLookUpEdit.EditValue);
            int currencyId = Convert.ToInt32(searchLookUpEdit1.EditValue);
            int saleCurrencyId = Convert.ToInt32(searchLookUpEdit2.EditValue);
            // An empty DateEdit gives DateTime.MinValue, which is the value new DateTime(1, 1, 1)
            // builds in the checks below, so each of those comparisons means "date not entered".
            DateTime beginDate = beginDateDateEdit.DateTime;
            DateTime saleDate = saleDateEdit.DateTime;

            // Checks run in this order: operator, sale date, begin date, end date, then sale date
            // against begin date; only the first failure is reported.
            if (operatorid == 0)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operator Giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error); operatorSearchLookUpEdit.Focus(); return liste;
            }
            else if (saleDate == new DateTime(1, 1, 1))
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Satış Tarihi giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error); saleDateEdit.Focus(); return liste;
            }
            else if (beginDate == new DateTime(1, 1, 1))
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Başlangıç Tarihi giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error); beginDateDateEdit.Focus(); return liste;
            }
            else
            {
                DateTime endDate = endDateDateEdit.DateTime;
                if (endDate == new DateTime(1, 1, 1))
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bitiş Tarihi giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error); endDateDateEdit.Focus(); return liste;
                }
                else if (saleDate > beginDate)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Satış Tarihi Başlangıç Tarihinden büyük olamaz", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error); beginDateDateEdit.Focus(); return liste;
                }
                else
                {
                    int roomtype = Convert.ToInt32(hotelRoomTypeSearchLookUpEdit.EditValue);
                    int boardId = Convert.ToInt32(boardSearch.EditValue);
                    int hotelid = 0;

                    // Starts empty, which stands for "no hotel filter"; the next two steps may
                    // fill it, and a detail search clears it again.
                    List<int> MarketListVendor = new List<int>();

                    // Hotels ticked in the HotelView grid become the id list sent to the search as
                    // MarketListVendor.
                    if (HotelView.Any(r => r.Check == true))
                    {
                        MarketListVendor =
                            HotelView.Where(r => r.Check == true).Select(r => r.RecId).ToList();
                    }


                    // A chosen hotel group replaces the ticked hotels entirely instead of adding
                    // to them. A group detail whose FormId is null contributes id 0, and a null
                    // EditValue counts as no group.
                    int FormGroupId = Convert.ToInt32(otelGroup.EditValue ?? 0);
                    if (FormGroupId > 0)
                    {
                        FormGroup resulttour = BelteTixMain.rClient.GetFormGroupId(FormGroupId);
                        MarketListVendor = resulttour.FormGroupDetails.Select(p => p.FormId.GetValueOrDefault()).ToList();
                    }


                    int starId = Convert.ToInt32(starSearchLookUpEdit.EditValue);
                    int pax = Convert.ToInt32(paxCalcEdit.EditValue);//Toplam Kişi Sayısı
                    int children = Convert.ToInt32(childsCalcEdit.EditValue);//Çocuk Sayısı
                    // A null age editor yields -1, the value the code below treats as "no age
                    // given".
                    int child1 = Convert.ToInt32(childAge1CalcEdit.EditValue ?? -1);
                    int child2 = Convert.ToInt32(childAge2CalcEdit.EditValue ?? -1);
                    int child3 = Convert.ToInt32(childAge3CalcEdit.EditValue ?? -1);
                    int child4 = Convert.ToInt32(childAge4CalcEdit.EditValue ?? -1);
                    int child5 = Convert.ToInt32(childAge5CalcEdit.EditValue ?? -1);
                    int child6 = Convert.ToInt32(calcEdit2.EditValue ?? -1);
                    int salePrice = Convert.ToInt32(radioGroup1.EditValue);





                    // A star id of 0 leaves the list empty, so no star filter is sent.
                    List<int> StarList = new List<int>();
                    if (starId > 0)
                        StarList.Add(starId);

                    // Age slots beyond the child count are cleared, whatever they hold. For
                    // example, with children = 2, child3 through child6 become -1, and child1 and
                    // child2 keep their entered values.
                    if (children < 1)
                    {
                        child1 = -1;
                    }
                    if (children < 2)
                    {
                        child2 = -1;
                    }
                    if (children < 3)
                    {
                        child3 = -1;
                    }
                    if (children < 4)
                    {
                        child4 = -1;
                    }
                    if (children < 5)
                    {
                        child5 = -1;
                    }
                    if (children < 6)
                    {
                        child6 = -1;
                    }


                    int agencyId = Convert.ToInt32(searchLookUpEdit4.EditValue);
                    int userId = Convert.ToInt32(searchLookUpEdit5.EditValue);

                    // Ages are gathered in slot order and -1 is skipped; an age of 0 is kept
                    // because the test is > -1. For example, children = 2 with ages 4 and empty
                    // gives [4], and the later check then rejects the missing second age.
                    List<int> ChildAgesList = new List<int>();
                    if (child1 > -1)
                        ChildAgesList.Add(child1);
                    if (child2 > -1)
                        ChildAgesList.Add(child2);
                    if (child3 > -1)
                        ChildAgesList.Add(child3);
                    if (child4 > -1)
                        ChildAgesList.Add(child4);
                    if (child5 > -1)
                        ChildAgesList.Add(child5);
                    if (child6 > -1)
                        ChildAgesList.Add(child6);



                    // The person count is checked only after the age lists are built, so the lists
                    // are built even when the search is then refused.
                    if (pax == 0)
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kişi Sayısı giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error); paxCalcEdit.Focus(); return liste;
                    }

                    else
                    {
                        // Each of the first children slots must hold an age. The checks go from
                        // slot 1 upward and stop at the first empty slot, so the message names the
                        // lowest missing child. Counts above 6 are checked only up to the sixth
                        // slot.
                        if (children != 0)
                        {
                            if (children >= 1)
                            {
                                if (child1 == -1)
                                {
                                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "1.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error); childAge1CalcEdit.Focus(); return liste;
                                }
                            }

                            if (children >= 2)
                            {
                                if (child2 == -1)
                                {
                                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "2.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error); childAge2CalcEdit.Focus(); return liste;
                                }
                            }

                            if (children >= 3)
                            {
                                if (child3 == -1)
                                {
                                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "3.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error); childAge3CalcEdit.Focus(); return liste;
                                }
                            }

                            if (children >= 4)
                            {
                                if (child4 == -1)
                                {
                                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "4.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error); childAge4CalcEdit.Focus(); return liste;
                                }
                            }

                            if (children >= 5)
                            {
                                if (child5 == -1)
                                {
                                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "5.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error); childAge5CalcEdit.Focus(); return liste;
                                }
                            }

                            if (children >= 6)
                            {
                                if (child6 == -1)
                                {
                                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "6.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error); calcEdit2.Focus(); return liste;
                                }
                            }

                        }
                        // RecId stays 0 unless a detail search picks up the focused row.
                        int RecId=0;
                        // In detail mode the focused grid row overrides the operator, hotel, board
                        // and room type and supplies its RecId. The hotel list is cleared so only
                        // that row's hotel is searched. If no row is focused, the search runs with
                        // the form values and RecId 0.
                        if (detail)
                        {
                            PriceList cell = (PriceList)gridView1.GetFocusedRow();
                            if (cell != null)
                            {
                                operatorid = cell.OperatorId.GetValueOrDefault(0);
                                RecId = cell.RecId;
                                hotelid = cell.HotelId;
                                boardId = cell.BoardId;
                                roomtype = cell.HotelRoomTypeId.GetValueOrDefault(0);
                                MarketListVendor = new List<int>();
                            }
                        }
                        bool showwhitecontract = true;

                        // The wait form is shown before the remote call. If the call throws, the
                        // catch closes the wait form and rethrows, so the error still reaches the
                        // caller and the wait form does not stay open. On success the wait form
                        // closes only after the cheapest-room grouping below.
                        BelteTixMain.Splash.ShowWaitForm();
                        try
                        {
                            // The arguments are positional, so moving or dropping one shifts its
                            // meaning. saleDate and chcAviable.Checked each fill two positions,
                            // and the last five flags come from the gender, adult-only and child
                            // checkboxes.
                            liste = BelteTixMain.rClient.SearchHotels(operatorid, regionid, beginDate, endDate, hotelid, StarList, pax, children, ChildAgesList, detail, roomtype, salePrice, 0, saleDate, RecId, saleCurrencyId, currencyId, new List<short>(), (List<int>)null, 0, saleDate, 0, boardId, chkStop.Checked, chkRelease.Checked, chkKontenjan.Checked, false, 0, chcAviable.Checked, chArrTransfer.Checked, chDepTransfer.Checked, agencyId, userId, 0, new List<int>(), false, new List<int>(), (List<int>)null, false, 0, 0, string.Empty, string.Empty, chcAviable.Checked, 0, 0, MarketListVendor, 0, checkEdit1.Checked, OnlyMen.Checked, AdultOnly.Checked,ce_NonMen.Checked,nonChild.Checked);
                        }
                        catch
                        {
                            BelteTixMain.Splash.CloseWaitForm();
                            throw;
                        }

                        // With cheapRoom ticked, only the lowest TotalPrice row of each hotel is
                        // kept. For example, hotel 7 with rows at 300 and 250 keeps only the 250
                        // row. Because OrderBy is stable, rows with equal totals keep the first
                        // one in the returned order.
                        if (liste.Count > 0 && cheapRoom.Checked)
                        {

                            liste = liste.GroupBy(x => x.HotelId).Select(p => p.OrderBy(x => x.TotalPrice).First()).ToList();
                        }

                        BelteTixMain.Splash.CloseWaitForm();

                        // When resPrice is positive, every row gets that value and its difference
                        // from the row's Price, not TotalPrice. For example, Price 1200 and
                        // resPrice 1000 give ResDetailDiff 200, and Price 900 gives -100.
                        if (resPrice > 0)
                        {
                            liste.ForEach(p => p.ResDetailPrice = resPrice);
                            liste.ForEach(p => p.ResDetailDiff = p.Price - resPrice);
                        }
                        return liste;
                    }
                }
            }
        }

        /// <summary>
        /// Light variant of ReturnPrice. It skips the check that the sale date is not after the
        /// begin date, calls SearchHotelsMongo without the five trailing flags, and returns
        /// HotelPriceLight rows with no cheapest-room grouping and no resPrice difference.
        /// </summary>
        private List<HotelPriceLight> ReturnPrice2(bool detail)
        {
            List<HotelPriceLight> liste = new List<HotelPriceLight>();
            int operatorid = Convert.ToInt32(operatorSearchLookUpEdit.EditValue);
            int regionid = Convert.ToInt32(regionSearchLookUpEdit.EditValue);
            int currencyId = Convert.ToInt32(searchLookUpEdit1.EditValue);
            int saleCurrencyId = Convert.ToInt32(searchLookUpEdit2.EditValue);
            DateTime beginDate = beginDateDateEdit.DateTime;
            DateTime saleDate = saleDateEdit.DateTime;

            if (operatorid == 0)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operator Giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error); operatorSearchLookUpEdit.Focus(); return liste;
            }
            else if (saleDate == new DateTime(1, 1, 1))
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Satış Tarihi giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error); saleDateEdit.Focus(); return liste;
            }
            else if (beginDate == new DateTime(1, 1, 1))
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Başlangıç Tarihi giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error); beginDateDateEdit.Focus(); return liste;
            }
            else
            {
                DateTime endDate = endDateDateEdit.DateTime;
                if (endDate == new DateTime(1, 1, 1))
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bitiş Tarihi giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error); endDateDateEdit.Focus(); return liste;
                }
                else
                {
                    int roomtype = Convert.ToInt32(hotelRoomTypeSearchLookUpEdit.EditValue);
                    int boardId = Convert.ToInt32(boardSearch.EditValue);
                    int hotelid = 0;

                    // Filled from ticked hotels, then replaced by a chosen hotel group, in the
                    // same order as in ReturnPrice.
                    List<int> MarketListVendor = new List<int>();

                    if (HotelView.Any(r => r.Check == true))
                    {
                        MarketListVendor =
                            HotelView.Where(r => r.Check == true).Select(r => r.RecId).ToList();
                    }

                    int FormGroupId = Convert.ToInt32(otelGroup.EditValue ?? 0);
                    if (FormGroupId > 0)
                    {
                        FormGroup resulttour = BelteTixMain.rClient.GetFormGroupId(FormGroupId);
                        MarketListVendor = resulttour.FormGroupDetails.Select(p => p.FormId.GetValueOrDefault()).ToList();
                    }

                    int starId = Convert.ToInt32(starSearchLookUpEdit.EditValue);
                    int pax = Convert.ToInt32(paxCalcEdit.EditValue);//Toplam Kişi Sayısı
                    int children = Convert.ToInt32(childsCalcEdit.EditValue);//Çocuk Sayısı
                    int child1 = Convert.ToInt32(childAge1CalcEdit.EditValue ?? -1);
                    int child2 = Convert.ToInt32(childAge2CalcEdit.EditValue ?? -1);
                    int child3 = Convert.ToInt32(childAge3CalcEdit.EditValue ?? -1);
                    int child4 = Convert.ToInt32(childAge4CalcEdit.EditValue ?? -1);
                    int child5 = Convert.ToInt32(childAge5CalcEdit.EditValue ?? -1);
                    int child6 = Convert.ToInt32(calcEdit2.EditValue ?? -1);
                    int salePrice = Convert.ToInt32(radioGroup1.EditValue);





                    List<int> StarList = new List<int>();
                    if (starId > 0)
                        StarList.Add(starId);

                    // Age slots beyond the child count are cleared before the ages are collected,
                    // the same way as in ReturnPrice.
                    if (children < 1)
                    {
                        child1 = -1;
                    }
                    if (children < 2)
                    {
                        child2 = -1;
                    }
                    if (children < 3)
                    {
                        child3 = -1;
                    }
                    if (children < 4)
                    {
                        child4 = -1;
                    }
                    if (children < 5)
                    {
                        child5 = -1;
                    }
                    if (children < 6)
                    {
                        child6 = -1;
                    }


                    int agencyId = Convert.ToInt32(searchLookUpEdit4.EditValue);
                    int userId = Convert.ToInt32(searchLookUpEdit5.EditValue);

                    List<int> ChildAgesList = new List<int>();
                    if (child1 > -1)
                        ChildAgesList.Add(child1);
                    if (child2 > -1)
                        ChildAgesList.Add(child2);
                    if (child3 > -1)
                        ChildAgesList.Add(child3);
                    if (child4 > -1)
                        ChildAgesList.Add(child4);
                    if (child5 > -1)
                        ChildAgesList.Add(child5);
                    if (child6 > -1)
                        ChildAgesList.Add(child6);



                    // Rejects a zero person count, then requires an age for each of the first
                    // children slots, reporting the lowest missing one.
                    if (pax == 0)
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kişi Sayısı giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error); paxCalcEdit.Focus(); return liste;
                    }


                    else
                    {
                        if (children != 0)
                        {
                            if (children >= 1)
                            {
                                if (child1 == -1)
                                {
                                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "1.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error); childAge1CalcEdit.Focus(); return liste;
                                }
                            }

                            if (children >= 2)
                            {
                                if (child2 == -1)
                                {
                                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "2.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error); childAge2CalcEdit.Focus(); return liste;
                                }
                            }

                            if (children >= 3)
                            {
                                if (child3 == -1)
                                {
                                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "3.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error); childAge3CalcEdit.Focus(); return liste;
                                }
                            }

                            if (children >= 4)
                            {
                                if (child4 == -1)
                                {
                                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "4.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error); childAge4CalcEdit.Focus(); return liste;
                                }
                            }

                            if (children >= 5)
                            {
                                if (child5 == -1)
                                {
                                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "5.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error); childAge5CalcEdit.Focus(); return liste;
                                }
                            }

                            if (children >= 6)
                            {
                                if (child6 == -1)
                                {
                                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "6.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error); calcEdit2.Focus(); return liste;
                                }
                            }

                        }
                        int RecId = 0;
                        // Detail mode reads gridView1's focused row as a PriceList, even though
                        // this method returns HotelPriceLight rows. The row's ids override the
                        // form values and the hotel list is cleared.
                        if (detail)
                        {
                            PriceList cell = (PriceList)gridView1.GetFocusedRow();
                            if (cell != null)
                            {
                                operatorid = cell.OperatorId.GetValueOrDefault(0);
                                RecId = cell.RecId;
                                hotelid = cell.HotelId;
                                boardId = cell.BoardId;
                                roomtype = cell.HotelRoomTypeId.GetValueOrDefault(0);
                                MarketListVendor = new List<int>();
                            }
                        }

                        // Unlike ReturnPrice, a finally block closes the wait form, so it closes
                        // after the call whether the call succeeds or throws.
                        BelteTixMain.Splash.ShowWaitForm();
                        try
                        {
                            liste = BelteTixMain.rClient.SearchHotelsMongo(operatorid, regionid, beginDate, endDate, hotelid, StarList, pax, children, ChildAgesList, detail, roomtype, salePrice, 0, saleDate, RecId, saleCurrencyId, currencyId, new List<short>(), (List<int>)null, 0, saleDate, 0, boardId, chkStop.Checked, chkRelease.Checked, chkKontenjan.Checked, false, 0, chcAviable.Checked, chArrTransfer.Checked, chDepTransfer.Checked, agencyId, userId, 0, new List<int>(), false, new List<int>(), (List<int>)null, false, 0, 0, string.Empty, string.Empty, chcAviable.Checked, 0, 0, MarketListVendor, 0, checkEdit1.Checked);
                        }
                        finally
                        {
                            BelteTixMain.Splash.CloseWaitForm();
                        }
                        return liste;
                    }
                }
            }
        }

        /// <summary>
        /// Stores gridControl1's layout under the form's Name; Search_Load reads the same key back
        /// with loadGrid.
        /// </summary>
        private void Search_FormClosing(object sender, FormClosingEventArgs e)
        {
            BelteTixMain.saveGrid(Name, gridControl1);
        }

        /// <summary>
        /// Escape closes the form, which triggers Search_FormClosing and so saves the grid layout.
        /// </summary>
        private void Search_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode==Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Binds the received room types to the room type lookup. It closes the wait form only when
        /// one is visible, so a callback that arrives without an open wait form does not try to
        /// close one.
        /// </summary>
        private void rClient_GetHotelRoomTypelistCompleted(List<BelteTix.Data.HotelRoomType> e)
        {
            hotelRoomTypesBindingSource.DataSource = e;

            if (BelteTixMain.Splash.IsSplashFormVisible == true)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
        }

        /// <summary>
        /// Exports to xlsx whichever grid belongs to the selected tab: index 0 exports
        /// gridControl1, and any other index exports gridControl3.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (tabbedControlGroup1.SelectedTabPageIndex==0)
            {
                this.Export2AnyDocument("xlsx", gridControl1);

            }
            else
            {
                this.Export2AnyDocument("xlsx", gridControl3);
            }
        }

        /// <summary>
        /// Rebuilds the radio choices so that the selected value, 1 or 0, is what both search
        /// methods pass on as salePrice.
        /// </summary>
        private void Search_Load(object sender, EventArgs e)
        {
            // Clears any existing items first so that loading again does not add duplicate
            // choices.
            radioGroup1.Properties.Items.Clear();

            radioGroup1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(1, BelteTixMain.kelimeKontrol(Name, "Satış", false)));
            radioGroup1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(0, BelteTixMain.kelimeKontrol(Name, "Alış", false)));




            // Adds every hotel in the main hotel list as an unticked row, with the hotel name
            // shown as Remark. Ticking rows in gridControl2 is what fills MarketListVendor in the
            // searches.
            BelteTixMain.hotelList.ToList().ForEach(r => HotelView.Add(new ContractEdit.MarketSelection { Check = false, RecId = r.RecId, Remark = r.HotelName }));

            gridControl2.DataSource = HotelView;

            // Restores the layout saved when the form last closed.
            BelteTixMain.loadGrid(Name, gridControl1);
        }

        /// <summary>
        /// Runs only when a row is focused. ReturnPrice(true) narrows the search to that row, so
        /// its checks can still show a message and return nothing. Only the Detail of the first
        /// returned row is shown, in a SearchDetail window owned by this form.
        /// </summary>
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            PriceList cell = (PriceList)gridView1.GetFocusedRow();
            if (cell != null)
            {
                List<PriceList> liste = ReturnPrice(true);
                if (liste.Any())
                {
                    SearchDetail frm = new SearchDetail();
                    frm.Owner = this;
                    frm.Show(liste[0].Detail, 0);
                }
            }
        }

        /// <summary>
        /// Fills the nights field from end date minus begin date. For example, a stay beginning on
        /// the 10th and ending on the 17th gives 7. An unset end date or one not after the begin
        /// date gives zero or less, and the field is left unchanged. TotalDays also counts
        /// fractions if the times of day differ.
        /// </summary>
        private void beginDateDateEdit_EditValueChanged(object sender, EventArgs e)
        {
            var start = beginDateDateEdit.DateTime;
            if (beginDateDateEdit.DateTime != new DateTime(1, 1, 1))
            {
                var nights = (endDateDateEdit.DateTime - beginDateDateEdit.DateTime).TotalDays;
                if (nights > 0)
                    calcEdit1.EditValue = nights;
            }
        }
    }
}
