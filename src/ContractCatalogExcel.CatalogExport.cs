/*
 * Builds an Excel catalog of hotel contracts through Office interop from the filters on this form,
 * in one of several layouts chosen by comboBoxEdit1. The click handler first narrows lists of
 * hotel and subregion ids using the hotel group, single hotel, subregion group, subregion and
 * ticked-hotel selections, and gathers operator ids from the operator group, market and operator
 * pickers. Layouts 5 to 9 pass those lists to their own format methods and then end the Excel
 * process whose id was captured at startup. The other layouts ask the service for contracts per
 * hotel and fetch each hotel's report rows and packet actions. They write these through Katalog4,
 * Katalog5 or the inline per-sheet block writer, then add index sheets and show or save the
 * workbook. Form fields such as x, y, basIndex, sayfa, exl and oteller carry the write position
 * and the already-written state between these steps and the helper methods.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraPivotGrid;
using System.Resources;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraRichEdit;
using DevExpress.XtraNavBar;
using System.Data.SqlClient;
using DevExpress.XtraPrinting;
using System.Diagnostics;
using BelteTix;
using BelteTix.Framework;

using Microsoft.Office.Interop.Excel;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Channels;
using System.Runtime.CompilerServices;
using System.Linq;
using RestSharp;
using Newtonsoft.Json;
using System.Reflection;


namespace BelteTix
{
    public partial class ContractCatalogExcel : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs one export per click; the stopwatch ov started here is stopped, shown in label1 and
        /// reset only at the end of layouts 0 to 4.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ov.Start();
            List<int> hotelId;
            List<int> regId;
            int Ids;

            // Filter ids are cleared before they are read again from the editors, so a
            // single-hotel choice from the previous click does not carry over when this run ticks
            // no hotel or several; OperatorId gets a new list because later steps only append to
            // it.
            this.HotelId = 0;
            this.SubRegionId = 0;


            OperatorId = new List<int>();



            this.HotelGroupId = 0;
            this.SubRegionGroupId = 0;
            this.OperatorGroupId = 0;


            this.SeasonId = 0;
            this.CurrId = 0;

            // Value passed as the last argument of GetContractIdByHotel: 2 unless layout 1 is
            // chosen, in which case the cmbPublish index is used.
            var VergiSirket = 2;
            // basIndex is the next worksheet row for layout 3's release line; it starts at 1 and
            // advances by two per hotel.
            this.basIndex = 1;
            Rowi = 6;
            Colin = 3;

            
            GC.Collect();
            if (comboBoxEdit1.SelectedIndex == 1)
            { VergiSirket = cmbPublish.SelectedIndex; }

            Microsoft.Office.Interop.Excel.Application xlApp;
            xlApp = new Microsoft.Office.Interop.Excel.Application();

            Workbook wb = xlApp.Workbooks.Add(true);
            // The EXCEL process list is taken right after the instance above is started, so that
            // instance is among them; the last id in the list is kept in ExcelId and used after
            // layouts 5 to 9 to kill that process.
            pArry = Process.GetProcessesByName("EXCEL");

            var ExcelAcma = pArry.Select(p => p.Id).ToList();


            this.ExcelId = ExcelAcma.LastOrDefault();

            this.x = 1;
            this.y = 1;

            this.RecBegin = this.RecBegindateEdit.DateTime;
            this.RecEnd = this.RecEnddateEdit.DateTime;


            this.BeginDate = this.TourDateBegin.DateTime;
            this.EndDate = this.TourDateEnd.DateTime;

            this.HotelGroupId = Convert.ToInt32(OtelGrplookUpEdit1.EditValue ?? 0);

            this.SubRegionId = Convert.ToInt32(subRegionLookUpEdit.EditValue ?? 0);

            this.SubRegionGroupId = Convert.ToInt32(BolgeGrplookUpEdit1.EditValue ?? 0);

            this.BuySale = radioGroup1.SelectedIndex;

            this.SeasonId = Convert.ToInt32(SeasonlookUpEdit1.EditValue ?? 0);

            // A season is required: with none chosen the handler shows a message and returns
            // before any service call.
            if (SeasonId == 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen Sezon Seçiniz"));
                return;
            }

            this.CurrId = Convert.ToInt32(CurrlookUpEdit1.EditValue ?? 0);


            List<int> OteListArray = new List<int>();

            // Ticked rows of HotelView decide the hotel scope. Exactly one sets HotelId and is
            // applied together with the other filters below, while two or more replace the
            // filtered hotel list outright at the end.
            if (this.HotelView.Any(r => r.Check))
            {

                OteListArray = this.HotelView.Where(r => r.Check).Select(r => r.RecId).ToList();
            }
            if (OteListArray.Count == 1)
            {
                this.HotelId = OteListArray[0];
            }


            // ShowExcel decides whether the workbook is visible while it is filled; when it is
            // false, layouts 0 to 2 make it visible after the completion message.
            xlApp.Visible = this.ShowExcel;

            // Filtering starts from every known hotel and subregion; each filter block below only
            // narrows these lists, working on the output of the one before it.
            hotelId = BelteTixMain.hotelList.Select(p => p.RecId).ToList();

            regId = BelteTixMain.SubregionList.Select(p => p.RecId).ToList();

            List<int> MregId = BelteTixMain.MainregionList.Select(p => p.RecId).ToList();

            // Operator ids from the group, the market and the single operator are appended and may
            // repeat; every later use first deduplicates the list with GroupBy. If none of them is
            // chosen, the list is sent to the service empty.
            if (Convert.ToInt32(OperatorGrplookUpEdit1.EditValue ?? 0) != 0)
            {
                OperatorId.AddRange(BelteTixMain.operatorList.Where(p => p.OperatorGroupId == Convert.ToInt32(OperatorGrplookUpEdit1.EditValue ?? 0)).ToList().Select(c => c.RecId).Cast<int>());
            }
            if (Convert.ToInt32(MarketlookUpEdit1.EditValue ?? 0) != 0)
            {
                OperatorId.AddRange(BelteTixMain.operatorList.Where(p => p.MarketId == Convert.ToInt32(MarketlookUpEdit1.EditValue ?? 0)).ToList().Select(c => c.RecId).Cast<int>());
            }

            if (Convert.ToInt32(OperatorlookUpEdit2.EditValue ?? 0) != 0)
            {
                OperatorId.Add(Convert.ToInt32(OperatorlookUpEdit2.EditValue ?? 0));
            }

            // A hotel group is a form group whose detail FormId values are matched against hotel
            // ids; hotels outside it are dropped, and regId becomes the distinct subregions of the
            // hotels that remain.
            if (this.HotelGroupId != 0)
            {
                if (this.HotelGroupId != null)
                {

                    var FormGrup = BelteTixMain.rClient.GetFormGroupId((int)this.HotelGroupId);

                    List<int?> FormfIds = FormGrup.FormGroupDetails.Select(p => p.FormId).ToList();

                    hotelId = hotelId.Where(p => FormfIds.Contains(p)).ToList();

                    var GelenDatasHotel = BelteTixMain.hotelList.Where(p => hotelId.Contains(p.RecId)).ToList();

                    var GelenDatasRegion1 = GelenDatasHotel.Select(p => p.Region1.SubRegionId).ToList();

                    // Grouping on the value and taking each key yields the distinct subregion ids;
                    // for example, hotels in subregions 4, 4 and 9 give regId [4, 9].
                    var GelenDatas = GelenDatasRegion1.GroupBy(cl => new { cl = cl }).Select(g => new { g.Key.cl }).ToList();
                    regId = GelenDatas.Select(p => p.cl).ToList();
                }
            }

            if (this.HotelId != 0)
            {
                if (this.HotelId != null)
                {
                    // Because this intersects with the current list, a single ticked hotel outside
                    // the chosen hotel group leaves hotelId empty.
                    hotelId = hotelId.Where(p => p == (int)this.HotelId).ToList();
                    var GelenDatasHotel2 = BelteTixMain.hotelList.Where(p => p.RecId == this.HotelId).ToList();

                    var GelenDatasRegion2 = GelenDatasHotel2.Select(p => p.Region1.SubRegionId).ToList();

                    var GelenDatas = GelenDatasRegion2.GroupBy(cl => new { cl = cl }).Select(g => new { g.Key.cl }).ToList();
                    regId = GelenDatas.Select(p => p.cl).ToList();
                }
            }


            // A subregion group narrows regId by the form group's FormId values, then keeps only
            // the hotels that are both in those subregions and still in hotelId.
            if (this.SubRegionGroupId != 0)
            {
                if (this.SubRegionGroupId != null)
                {
                    var FormGrup = BelteTixMain.rClient.GetFormGroupId((int)this.SubRegionGroupId);

                    List<int?> FormfIds = FormGrup.FormGroupDetails.Select(p => p.FormId).ToList();


                    regId = regId.Where(p => FormfIds.Contains(p)).ToList();
                    hotelId = BelteTixMain.hotelList.Where(p => regId.Contains(p.Region1.SubRegionId) && hotelId.Contains(p.RecId)).ToList().Select(c => c.RecId).ToList();
                }
            }

            // A single subregion narrows the lists the same way; for example, regId [4, 9] with
            // subregion 9 keeps only the hotels of subregion 9 that survived the earlier filters.
            if (this.SubRegionId != 0)
            {
                if (this.SubRegionId != null)
                {
                    regId = regId.Where(p => p == (int)this.SubRegionId).ToList();
                    hotelId = BelteTixMain.hotelList.Where(p => regId.Contains(p.Region1.SubRegionId) && hotelId.Contains(p.RecId)).ToList().Select(c => c.RecId).ToList();
                }
            }

            // Two or more ticked hotels override every earlier hotel filter: hotelId becomes
            // exactly the ticked ids, and regId becomes their distinct subregions.
            if (OteListArray.Count > 1)
            {
                hotelId = OteListArray;
                var GelenDatasHotel4 = BelteTixMain.hotelList.Where(p => hotelId.Contains(p.RecId)).ToList();

                var GelenDatasRegion4 = GelenDatasHotel4.Select(p => p.Region1.SubRegionId).ToList();

                var GelenDatas = GelenDatasRegion4.GroupBy(cl => new { cl = cl }).Select(g => new { g.Key.cl }).ToList();
                regId = GelenDatas.Select(p => p.cl).ToList();
            }


            // Layouts 5 to 9 are handled entirely by their own methods. Each one passes the
            // deduplicated operator list and the buy/sale radio index as a short, then kills the
            // captured Excel process. If no process matches, FirstOrDefault returns null and the
            // empty catch absorbs the resulting exception.
            if (comboBoxEdit1.SelectedIndex == 5)
            {
                //SamoFormat

                this.OperatorId = this.OperatorId.GroupBy(c => new { c = c }).Select(v => v.Key.c).ToList();

                SamoFormat(hotelId, this.OperatorId, SeasonId, CurrId, ((short)radioGroup1.SelectedIndex));

                try
                {
                    var ProcExcel = pArry.Where(p => p.Id == ExcelId).FirstOrDefault();

                    ProcExcel.Kill();

                }
                catch { }
                return;

            }

            if (comboBoxEdit1.SelectedIndex == 6)
            {

                // Layout 6 kills every process captured in pArry before FormatRus runs, and that
                // list includes the process whose id is in ExcelId.
                try
                {
                    var ExcelFinish = pArry.ToList();

                    ExcelFinish.ForEach(c => c.Kill());

                }
                catch { }

                this.OperatorId = this.OperatorId.GroupBy(c => new { c = c }).Select(v => v.Key.c).ToList();

                FormatRus(hotelId, this.OperatorId, SeasonId, CurrId, ((short)radioGroup1.SelectedIndex));

                try
                {
                    var ProcExcel = pArry.Where(p => p.Id == ExcelId).FirstOrDefault();

                    ProcExcel.Kill();

                }
                catch { }
                return;
            }

            if (comboBoxEdit1.SelectedIndex == 7)
            {
                this.OperatorId = this.OperatorId.GroupBy(c => new { c = c }).Select(v => v.Key.c).ToList();

                Format7(hotelId, this.OperatorId, SeasonId, CurrId, ((short)radioGroup1.SelectedIndex));

                try
                {
                    var ProcExcel = pArry.Where(p => p.Id == ExcelId).FirstOrDefault();

                    ProcExcel.Kill();

                }
                catch { }
                return;

            }


            if (comboBoxEdit1.SelectedIndex == 8)
            {
                this.OperatorId = this.OperatorId.GroupBy(c => new { c = c }).Select(v => v.Key.c).ToList();

                Format8(hotelId, this.OperatorId, SeasonId, CurrId, ((short)radioGroup1.SelectedIndex));

                try
                {
                    var ProcExcel = pArry.Where(p => p.Id == ExcelId).FirstOrDefault();

                    ProcExcel.Kill();

                }
                catch { }
                return;

            }

            if (comboBoxEdit1.SelectedIndex == 9)
            {
                this.OperatorId = this.OperatorId.GroupBy(c => new { c = c }).Select(v => v.Key.c).ToList();

                Format9(hotelId, this.OperatorId, SeasonId, CurrId, ((short)radioGroup1.SelectedIndex));

                try
                {
                    var ProcExcel = pArry.Where(p => p.Id == ExcelId).FirstOrDefault();

                    ProcExcel.Kill();

                }
                catch { }
                return;

            }
            // Each returned item pairs a contract id in RecId with its hotel id in ErrorType; all
            // the code below reads the items this way.
            List<BelteTix.Framework.returnMessage> gelen = new List<BelteTix.Framework.returnMessage>();
            // Retry pattern used throughout: the for loop makes up to three calls while the result
            // is empty, and three empty results just fall through to break with an empty list. An
            // exception is shown; here it ends the export, and for a hotel's rows or packets it
            // leaves them empty.
            while (true)
            {
                try
                {
                    for (int x = 0; x < 3; x++)
                    {
                        this.OperatorId = this.OperatorId.GroupBy(c => new { c = c }).Select(v => v.Key.c).ToList();

                        gelen = BelteTixMain.rClient.GetContractIdByHotel(hotelId, OperatorId, this.BuySale, this.BeginDate,
                             this.EndDate, (int)this.SeasonId, (int)this.CurrId, VergiSirket);
                        if (gelen.Count > 0) break;
                    }

                }
                catch (Exception ex) { XtraMessageBox.Show(ex.Message); return; }
                break;
            }

            List<Int32> RHotelIdDelme = gelen.Select(p => p.ErrorType).ToList();

            List<Int32> ContractIdDelme = gelen.Select(p => p.RecId).ToList();
            List<Int32> StageIdDelme = new List<Int32>();

            // The hotels named by the returned contracts are kept in OtelListesi, and their
            // distinct subregions go into StageIdDelme, which later drives one IndexiYarat sheet
            // per subregion.
            List<BelteTix.Data.Hotel> gelenHoteller = BelteTixMain.hotelList.Where(p => RHotelIdDelme.Contains(p.RecId)).ToList();


            OtelListesi = BelteTixMain.hotelList.Where(p => RHotelIdDelme.Contains(p.RecId)).ToList();

            foreach (var opts in gelenHoteller)
            {
                if (!(StageIdDelme.Contains(opts.Region1.SubRegionId)))
                {
                    StageIdDelme.Add(opts.Region1.SubRegionId);
                }
            }

            // SRegIdDelme records the contract ids already handled. The first contract met for a
            // hotel fetches rows for all of that hotel's contracts, so later entries for the same
            // hotel are skipped.
            List<Int32> SRegIdDelme = new List<Int32>();
            Ids = 0;

            progressBarControl1.Visible = true;

            progressBarControl1.Properties.Step = 1;
            // The maximum is one step per contract. Layouts other than 4 step once at the top of
            // each pass, and skipped contracts and layout 3 step again.
            progressBarControl1.Properties.Maximum = gelen.Count();
            progressBarControl1.Properties.Minimum = 0;

            foreach (var i in gelen)
            {
                if (comboBoxEdit1.SelectedIndex != 4)
                {
                    progressBarControl1.PerformStep();
                    progressBarControl1.Update();
                }



                this.ContractId = i.RecId;

                // Min-stay rules are loaded into the minstays field for each contract, including
                // contracts about to be skipped; this method does not read them itself.
                minstays = new List<ContractMinStay>();
                minstays = BelteTixMain.rClient.GetContractMinStays(this.ContractId);

                if (SRegIdDelme.Contains(i.RecId))
                {
                    progressBarControl1.PerformStep();
                    progressBarControl1.Update();
                    continue;
                }

                Ids = i.ErrorType;
                int toplam = 0;

                // Collects the distinct contract ids of the current hotel. The current entry is
                // always among them, so the count is at least one, and only the single and
                // multiple branches below can run.
                var GelenDatasHotel = gelen.Where(cl => cl.ErrorType == i.ErrorType).Select(cl => new
                {
                    cl.RecId,
                    cl.ErrorType

                }).ToList().GroupBy(cl => new { cl.RecId, cl.ErrorType }).Select(g => new { g.Key.RecId, g.Key.ErrorType }).ToList();

                this.liste = new List<ContractExcelRep>();

                // For several contracts, each one's rows are fetched with the retry pattern and
                // appended, and toplam counts distinct (Remark, contract) pairs; for example, two
                // contracts that each have remarks A and B give 4. An exception leaves that
                // contract's rows out, but the loop continues.
                if (GelenDatasHotel.Count > 1)
                {

                    foreach (var o in GelenDatasHotel)
                    {
                        SRegIdDelme.Add(o.RecId);
                        List<ContractExcelRep> lst2 = new List<ContractExcelRep>();
                        while (true)
                        {

                            try
                            {
                                for (int x = 0; x < 3; x++)
                                {
                                    this.OperatorId = this.OperatorId.GroupBy(c => new { c = c }).Select(v => v.Key.c).ToList();

                                    lst2 = BelteTixMain.rClient.GetContractExcelRep(o.RecId, this.OperatorId, comboBoxEdit1.SelectedIndex);
                                    if (lst2.Count > 0) break;
                                }

                            }
                            catch (Exception ex) { XtraMessageBox.Show(ex.Message); break; }
                            break;
                        }



                        this.liste.AddRange(lst2);

                    }
                    toplam = this.liste.GroupBy(cl => new { Remark = cl.Remark, cl.RecId }).Select(g => new { g.Key.Remark, g.Key.RecId }).ToList().Count();
                }
                if (GelenDatasHotel.Count == 1)
                {
                    SRegIdDelme.Add(GelenDatasHotel[0].RecId);
                    while (true)
                    {
                        try
                        {
                            for (int x = 0; x < 3; x++)
                            {
                                this.OperatorId = this.OperatorId.GroupBy(c => new { c = c }).Select(v => v.Key.c).ToList();

                                this.liste = BelteTixMain.rClient.GetContractExcelRep(GelenDatasHotel[0].RecId, this.OperatorId, comboBoxEdit1.SelectedIndex);
                                if (this.liste.Count > 0) break;

                            }

                        }
                        catch (Exception ex) { XtraMessageBox.Show(ex.Message); break; }
                        break;
                    }
                    // For a single contract, toplam counts distinct remarks. In both cases toplam
                    // is the number of blocks the writer below must place before it adds the
                    // footer.
                    toplam = this.liste.GroupBy(cl => new { Remark = cl.Remark }).Select(g => new { g.Key.Remark }).ToList().Count();
                }

                // A hotel with no rows is skipped; its contracts are already in SRegIdDelme, so
                // they are not tried again.
                if (this.liste.Count == 0)
                {
                    continue;
                }

                // The hotel id for the packet query is found by matching the hotel name of the
                // first row against the hotel list.
                int OHtl = BelteTixMain.hotelList.Where(p => p.HotelName == this.liste[0].HotelName).FirstOrDefault().RecId;

                List<ContractRepAction> Action = new List<ContractRepAction>();

                // Operator ids are appended again for every hotel; the deduplication inside the
                // retry loop keeps the list from growing across hotels.
                if (Convert.ToInt32(OperatorGrplookUpEdit1.EditValue ?? 0) != 0)
                {
                    OperatorId.AddRange(BelteTixMain.operatorList.Where(p => p.OperatorGroupId == Convert.ToInt32(OperatorGrplookUpEdit1.EditValue ?? 0)).ToList().Select(c => c.RecId).Cast<int>());
                }
                if (Convert.ToInt32(MarketlookUpEdit1.EditValue ?? 0) != 0)
                {
                    OperatorId.AddRange(BelteTixMain.operatorList.Where(p => p.MarketId == Convert.ToInt32(MarketlookUpEdit1.EditValue ?? 0)).ToList().Select(c => c.RecId).Cast<int>());
                }
                if (Convert.ToInt32(OperatorlookUpEdit2.EditValue ?? 0) != 0)
                {
                    OperatorId.Add(Convert.ToInt32(OperatorlookUpEdit2.EditValue ?? 0));
                }

                while (true)
                {
                    try
                    {
                        for (int x = 0; x < 3; x++)
                        {
                            this.OperatorId = this.OperatorId.GroupBy(c => new { c = c }).Select(v => v.Key.c).ToList();

                            Action = BelteTixMain.rClient.GetContractExcelCatalogPacketDetail(OHtl, this.SeasonId, this.OperatorId, radioGroup1.SelectedIndex, Convert.ToDateTime(dateEdit1.DateTime));

                            if (Action.Count > 0) break;
                        }
                    }
                    catch (Exception ex) { XtraMessageBox.Show(ex.Message); break; }
                    break;

                }


                // The same packet action list, fetched for the date in dateEdit1, is attached to
                // every row of the hotel, so the writers can read it per row.
                this.liste.ForEach(p => p.ActionList = Action);


                // Layout 3 writes through Katalog4, then adds a release line to the active sheet
                // at row basIndex.
                if (comboBoxEdit1.SelectedIndex == 3)
                {
                    Katalog4(liste, wb, xlApp);


                    // The release text lists each distinct (ReleaseDate, Release) pair. Two pairs
                    // (7, a) and (14, b) build "Release period 7 Days a ,14 Days b ,", and TrimEnd
                    // removes only the final comma.
                    var releaseTime = this.liste.GroupBy(cl => new { ReleaseDate = cl.ReleaseDate, Release = cl.Release }).Select(g => new { g.Key.ReleaseDate, g.Key.Release }).ToList();

                    string relStr = "Release period ";

                    foreach (var release in releaseTime)
                    {
                        relStr += release.ReleaseDate + " Days " + release.Release + " ,";
                    }


                    Microsoft.Office.Interop.Excel.Worksheet aktifSayfa = (Microsoft.Office.Interop.Excel.Worksheet)xlApp.ActiveSheet;
                    Microsoft.Office.Interop.Excel.Range models = (Microsoft.Office.Interop.Excel.Range)aktifSayfa.Range["A" + this.basIndex.ToString(), "J" + this.basIndex.ToString()];
                    SetColums(relStr.TrimEnd(','), models, true, 10, false, Color.White, "C", "C", Color.Black, (float)15);
                    models.RowHeight = 38;
                    // Two increments leave one empty row before the next hotel's output.
                    this.basIndex++;
                    this.basIndex++;

                    progressBarControl1.PerformStep();
                    progressBarControl1.Update();
                    // The second progress bar is zeroed after each hotel.
                    progressBarControl2.Properties.Maximum = 0;
                    progressBarControl2.Properties.Step = 1;
                    progressBarControl2.EditValue = 0;
                    progressBarControl2.Properties.Minimum = 0;

                }
                else if (comboBoxEdit1.SelectedIndex == 4)
                {

                    // Layout 4 writes each hotel through Katalog5 and skips the inline writer
                    // entirely.
                    Katalog5(liste, wb, xlApp);

                    progressBarControl1.PerformStep();
                    progressBarControl1.Update();
                    progressBarControl2.Properties.Maximum = 0;
                    progressBarControl2.Properties.Step = 1;
                    progressBarControl2.EditValue = 0;
                    progressBarControl2.Properties.Minimum = 0;

                    continue;
                }
                else
                {

                    // Every other layout index, including 0 to 2, uses the inline writer; x and y
                    // restart at 1 for each hotel.
                    this.x = 1;
                    this.y = 1;


                    // miniStay counts the blocks written for this hotel and is compared with
                    // toplam to decide when to add the footer. It only advances for rows that pass
                    // the AcType, Remark and Period checks.
                    int miniStay = 0;

                    var RtypeIds = new List<int?>() { };

                    // Rows are visited by contract id and then by Sira, so blocks come out in
                    // contract order.
                    IOrderedEnumerable<ContractExcelRep> lst1 = from p in liste orderby p.RecId, p.Sira select p;

                    foreach (ContractExcelRep g in lst1)
                    {
                        if (comboBoxEdit1.SelectedIndex == 3 || comboBoxEdit1.SelectedIndex == 4) break;


                        // RtypeIds holds the room types already covered by an earlier row's group,
                        // so each room type starts at most one group per hotel.
                        if (RtypeIds.Any(t => t == g.RoomTypeId))
                        {
                            continue;
                        }


                        // A group is every row that shares board, hotel, currency, remark,
                        // contract and second remark with g; all of its room types are marked as
                        // covered at once.
                        var collerect = liste.Where(p => p.BoardName == g.BoardName
                        && p.HotelName == g.HotelName && p.CurencyCode == g.CurencyCode
                        && p.Remark == g.Remark && p.RecId == g.RecId && p.ContractRemark2 == g.ContractRemark2).AsEnumerable();

                        RtypeIds.AddRange(collerect.GroupBy(cl => new { RoomTypeId = cl.RoomTypeId })
                               .Select(grp => new { grp.Key.RoomTypeId })
                               .AsEnumerable().Select(c => c.RoomTypeId).ToList());


                        // Sheet names are hotel codes. Every sheet that maps to a hotel adds that
                        // hotel's name to oteller, which is how the code knows a hotel already has
                        // a sheet.
                        foreach (Worksheet item in wb.Worksheets)
                        {
                            var obj = (Worksheet)item;
                            var HotelInf = BelteTixMain.hotelList.FirstOrDefault(p => p.HotelCode == obj.Name);
                            if (HotelInf == null)
                            {
                                continue;
                            }
                            if (HotelInf != null)
                            {

                                if (!(oteller.Any(f => f == HotelInf.HotelName)))
                                {
                                    oteller.Add(HotelInf.HotelName);
                                }
                            }
                        }

                        if (!(oteller.Any(f => f == g.HotelName)))
                        {
                            // For a hotel without a sheet, the active sheet is claimed.
                            // Worksheets.Add inserts a new sheet before it and makes the new one
                            // active, while sayfa still refers to the claimed sheet, which is then
                            // named with the hotel code. The new active sheet is the one the next
                            // hotel claims.
                            this.sayfa = (Worksheet)xlApp.Application.ActiveSheet;

                            sayfa.Cells.Borders.Color = Color.White;
                            wb.Worksheets.Add(sayfa);


                            sayfa.Cells.Style.HorizontalAlignment = XlHAlign.xlHAlignCenter;

                            sayfa.Name = BelteTixMain.hotelList.FirstOrDefault(p => p.HotelName == g.HotelName).HotelCode;
                            // textEdit1 shows the name of the hotel whose sheet was just created.
                            textEdit1.Text = BelteTixMain.hotelList.FirstOrDefault(p => p.HotelName == g.HotelName).HotelName;
                        }

                        // Only rows with both AcType and Remark set can produce a block.
                        collerect = collerect.Where(p => (p.AcType ?? "") != "" && (p.Remark ?? "") != "");

                        foreach (ContractExcelRep rep in collerect)
                        {
                            ExceleAtilan exatlan = new ExceleAtilan();
                            // exl records the (contract, remark) pairs already written, across all
                            // hotels of the run, so the same remark of a contract is not written
                            // twice; it is cleared at the end.
                            exatlan = exl.FirstOrDefault(p => p.RecId == rep.RecId && p.Remark == rep.Remark);
                            if (exatlan != null)
                            {
                                continue;

                            }
                            if (exatlan == null)
                            {
                                exatlan = new ExceleAtilan();

                                // RecGelen hands baslik every filtered row of this contract within
                                // the current group.
                                List<ContractExcelRep> RecGelen = collerect.Where(p => p.RecId == rep.RecId).ToList();

                                if (!(string.IsNullOrEmpty(rep.Remark)))
                                {
                                    if (!(string.IsNullOrEmpty(rep.Period)))
                                    {

                                        miniStay++;

                                        exatlan.RecId = (int)rep.RecId;
                                        exatlan.Remark = rep.Remark;

                                        exl.Add(exatlan);

                                        // The header text is the Remark of the subregion of the
                                        // hotel in Ids, which is the hotel id of the current
                                        // contract entry.
                                        BelteTix.Data.Hotel hot = BelteTixMain.hotelList.FirstOrDefault(p => p.RecId == Ids);
                                        string BaslikMarket = BelteTixMain.SubregionList.FirstOrDefault(p => p.RecId == hot.Region1.SubRegionId).Remark;

                                        // baslik writes a block starting at x, y and returns an
                                        // int array; both x and y continue from its second
                                        // element.
                                        var tnp = this.baslik(this.sayfa, this.x, this.y, RecGelen, BaslikMarket);
                                        this.x = tnp[1];
                                        this.y = tnp[1];

                                        if (GelenDatasHotel.Count > 1)
                                        {

                                            // Both branches add the footer at x + 5, y + 5 once
                                            // miniStay equals toplam; for example, with toplam 3
                                            // the footer follows the third block written.
                                            if (toplam == miniStay)
                                            {
                                                this.AltSatirOlustur(this.sayfa, x + 5, y + 5, g);
                                            }
                                        }
                                        if (GelenDatasHotel.Count == 1)
                                        {
                                            if (toplam == miniStay)
                                            {
                                                this.AltSatirOlustur(this.sayfa, x + 5, y + 5, g);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                }

            }

            // One index sheet is added per subregion of the returned hotels, built by IndexiYarat;
            // layouts 3 and 4 break out before adding any.
            foreach (var dep in StageIdDelme)
            {




                // The layout is tested by converting the index to text and using Contains; for
                // indexes 0 to 9 this matches a direct comparison.
                if (Convert.ToString(comboBoxEdit1.SelectedIndex).Trim().Contains("3") || Convert.ToString(comboBoxEdit1.SelectedIndex).Trim().Contains("4"))
                { break; }

                xlApp.Worksheets.Add(IndexiYarat(xlApp, dep));
            }


            // Layouts 0 to 2 add a further index sheet built with id 0. Because the test is
            // textual, an unselected index of -1 becomes "-1" and passes through the "1" check.
            if (Convert.ToString(comboBoxEdit1.SelectedIndex).Trim().Contains("0") || Convert.ToString(comboBoxEdit1.SelectedIndex).Trim().Contains("1") || Convert.ToString(comboBoxEdit1.SelectedIndex).Trim().Contains("2"))
            {
                xlApp.Worksheets.Add(IndexiYarat(xlApp, 0));
                progressBarControl1.Visible = false;
            }

            if (Convert.ToString(comboBoxEdit1.SelectedIndex).Trim().Contains("0") || Convert.ToString(comboBoxEdit1.SelectedIndex).Trim().Contains("1") || Convert.ToString(comboBoxEdit1.SelectedIndex).Trim().Contains("2"))
            {
                // The sheet left active is the spare one inserted during writing; if its name is
                // not a hotel code, it is deleted.
                Microsoft.Office.Interop.Excel._Worksheet exelsayfa = (Microsoft.Office.Interop.Excel._Worksheet)xlApp.ActiveSheet;

                var ExcelHotel = BelteTixMain.hotelList.Where(p => p.HotelCode == exelsayfa.Name).FirstOrDefault();
                if (ExcelHotel == null)
                {
                    exelsayfa.Delete();
                }

                GC.Collect();
                // exl is cleared so the next click can write the same contracts again.
                exl.Clear();

                ov.Stop();
                label1.Text = ov.Elapsed.ToString();
                ov.Reset();

                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İşlem Tamamlandı Excel Açılacak"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // When Excel was hidden during the fill, it is shown now and its columns are
                // autofitted.
                if (!this.ShowExcel)
                {
                    xlApp.Visible = true;
                    xlApp.Columns.AutoFit();
                }
                // The hotel lists are emptied so the next run starts with no sheets recorded.
                OtelListesi.Clear();
                oteller.Clear();

            }
            if (Convert.ToString(comboBoxEdit1.SelectedIndex).Trim().Contains("3") || Convert.ToString(comboBoxEdit1.SelectedIndex).Trim().Contains("4"))
            {
                progressBarControl1.EditValue = 0;
                progressBarControl1.Refresh();

                exl.Clear();
                ov.Stop();
                label1.Text = ov.Elapsed.ToString();
                ov.Reset();

                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İşlem Tamamlandı Excel Açılacak"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                xlApp.Columns.AutoFit();

                // Layout 4 saves the workbook to the temp folder and reopens the file through the
                // shell instead of showing the live instance.
                if (Convert.ToString(comboBoxEdit1.SelectedIndex).Trim().Contains("4"))
                {
                    // The file name is month, day, four-digit year, hour, minute and second, each
                    // except the year padded to two digits, followed by .xlsx.
                    string filename = DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0')
                                   + DateTime.Now.Year + DateTime.Now.Hour.ToString().PadLeft(2, '0') + DateTime.Now.Minute.ToString().PadLeft(2, '0')
                        + DateTime.Now.Second.ToString().PadLeft(2, '0') + ".xlsx";
                    string path = Path.GetTempPath();
                    string filePat = path + filename;


                    // The workbook is saved as an Open XML workbook, then closed, Excel quits, and
                    // the references are cleared before the file is opened again.
                    wb.SaveAs(filePat, XlFileFormat.xlOpenXMLWorkbook, Missing.Value, Missing.Value, Missing.Value, Missing.Value, XlSaveAsAccessMode.xlNoChange, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                    wb.Close(true, false, false);
                    xlApp.Quit();
                    sayfa = null;
                    wb = null;
                    xlApp = null;



                    // Starting a process with the .xlsx path and the Open verb lets the shell open
                    // the file with its registered program.
                    using (Process proCik = new Process())
                    {
                        proCik.StartInfo.FileName = filePat;

                        proCik.StartInfo.Verb = "Open";
                        proCik.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                        proCik.Start();
                    }
                }
                else
                {
                    // Layout 3 keeps the live instance and shows it.
                    xlApp.Visible = true;
                    xlApp.Columns.AutoFit();
                }



                // Both lists are emptied for the next click, as on the 0 to 2 path.
                OtelListesi.Clear();
                oteller.Clear();

            }
        }
    }
}
