/*
 * Builds the rows of the guide info grid for the chosen date range and operators. It fetches saved
 * guide info and info objects through BelteTixMain.rClient, then filters them by hotel. It uses
 * the main region's hotels if any match, otherwise the hotel search lookup, and also the
 * sub-region's hotels when one is chosen. It groups the result into MyInfo rows ordered by arrival
 * number. A second pass fills each row's info date, selected guide and short code, and the guide
 * checklist then narrows the rows before they are bound to gridControl1. OgInfo, InfoObjectList
 * and MyInfoList are form members this method assigns as it goes.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraRichEdit;
using BelteTix.Helpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    public partial class GuideInfoList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Operators and checkEdit1.Checked are passed straight to GetInfoObjectList; the lookups
        /// on the form supply every other filter.
        /// </summary>
        private void Format2(List<int> Operators)
        {
            // HotelIds stays empty unless the chosen sub-region has hotels, and with
            // subRegionSelected true an empty list lets no row through.
            List<int> HotelIds = new List<int>();
            bool subRegionSelected = false;


                // A sub-region above zero restricts rows to its hotels, so a sub-region
                // without hotels leaves no rows.
                if (Convert.ToInt32(lookUpEdit1.EditValue) > 0)
                {
                    subRegionSelected = true;
                    List<BelteTix.Data.Hotel> hotls = BelteTixMain.hotelList.Where(c => c.Region1.SubRegionId == Convert.ToInt32(lookUpEdit1.EditValue)).ToList();
                    if (hotls.Count > 0)
                    {
                      HotelIds=  hotls.Select(c=>c.RecId).ToList();
                    }
                }
                // An empty or database-null value in the search lookup is reset to null so the ??
                // fallback in the hotel filter treats it as "no hotel selected".
                if (Convert.ToString(otelsearchLookUpEdit1.EditValue) == "") otelsearchLookUpEdit1.EditValue = null;
            
            // OgInfo holds the saved guide info that is matched below by hotel, guide and arrival
            // date.
            OgInfo = BelteTixMain.rClient.GetGuideInfo(this.dDatebegin.DateTime, this.DdateEnd.DateTime,0);
            InfoObjectList = BelteTixMain.rClient.GetInfoObjectList(this.dDatebegin.DateTime, this.DdateEnd.DateTime, Operators, checkEdit1.Checked);
            // otelIds collects hotels whose TransferRegion lies in a region of the chosen main
            // region; it stays empty when nothing is chosen or nothing matches.
            List<int> otelIds = new List<int>();
            if (mRegionlookUpEdit.EditValue != null)
            {
                try
                {
                    // A value Convert.ToInt32 cannot convert throws into the empty catch, leaving
                    // otelIds empty.
                    int _mainregion = Convert.ToInt32(mRegionlookUpEdit.EditValue);
                    if (_mainregion > 0)
                    {
                        var Mreg = BelteTixMain.regionList.Where(p => p.MainRegionId == _mainregion).Select(s => s.RecId).ToList();
                        otelIds = BelteTixMain.hotelList.Where(p => Mreg.Contains(p.TransferRegion)).Select(s => s.RecId).ToList();
                    }
                }
                catch { }
            }

            // If the main region yields hotels, the hotel search lookup is ignored; a main region
            // with no matching hotels falls through to the else branch and filters nothing.
            if (otelIds.Any() )
            {
               // Each group sums its pax counts. For example, two info objects with the same
               // guide, dates, hotel and selected guide and pax 3 and 2 give one row with Pax 5.
               // InfoTarihi and InfoSaati both take the InfoDate of the first OgInfo entry for the
               // hotel, guide and arrival date, or null. Guide code and name are blank when
               // GuideId is zero or less.
               MyInfoList =InfoObjectList.Where(cl=>otelIds.Contains(cl.HotelId.GetValueOrDefault()) && (!subRegionSelected? cl.HotelId==cl.HotelId: HotelIds.Contains(cl.HotelId.Value))).GroupBy(cl => new { cl.GuideId, cl.InfoDate, cl.SrcTransferDate, cl.HotelId, cl.SelectedGuide }).Select(g => new MyInfo
                    {
                     
                        ArrivalNo = BelteTixMain.hotelList.Where(c => c.RecId == g.Key.HotelId).FirstOrDefault().LineNummer,
                        DepartureNo = BelteTixMain.hotelList.Where(c => c.RecId == g.Key.HotelId).FirstOrDefault().ArrivalNummer,
                        GelisTarihi = g.Key.SrcTransferDate,
                        Pax = g.Sum(c => c.Pax),
                        Adult = g.Sum(c => (int?)c.Adult),
                        Child = g.Sum(c => (int?)c.Child),
                        Baby = g.Sum(c => (int?)c.Baby),
                        Otel = BelteTixMain.hotelList.Where(c => c.RecId == g.Key.HotelId).FirstOrDefault().HotelName,
                        OtelId = BelteTixMain.hotelList.Where(c => c.RecId == g.Key.HotelId).FirstOrDefault().RecId,
                        InfoTarihi = OgInfo.Where(p => p.HotelId == g.Key.HotelId && p.GuideId == g.Key.GuideId && 
                        p.ArrivalDate == g.Key.SrcTransferDate).FirstOrDefault() == null ? (DateTime?)null : OgInfo.Where(p => p.HotelId == g.Key.HotelId 
                                        && p.GuideId == g.Key.GuideId && p.ArrivalDate == g.Key.SrcTransferDate).FirstOrDefault().InfoDate,
                        InfoSaati = OgInfo.Where(p => p.HotelId == g.Key.HotelId && p.GuideId == g.Key.GuideId && 
                        p.ArrivalDate == g.Key.SrcTransferDate).FirstOrDefault() == null ? (DateTime?)null : OgInfo.Where(p => p.HotelId == g.Key.HotelId &&
                        p.GuideId == g.Key.GuideId && p.ArrivalDate == g.Key.SrcTransferDate).FirstOrDefault().InfoDate,
                        OtelRehberi = g.Key.GuideId > 0 ? BelteTixMain.guideList.Where(c => c.RecId == g.Key.GuideId).FirstOrDefault().GuideCode : "",
                        KisaKod = "",
                        GuideId = g.Key.SelectedGuide,
                        State = default(BelteTix.Data.State),
                        OtelRehberiAdi = g.Key.GuideId > 0 ? BelteTixMain.guideList.Where(c => c.RecId == g.Key.GuideId).FirstOrDefault().GuideName : ""
                    }).OrderBy(c => c.ArrivalNo).ToList();
            }
            else
            {
                // With no hotel chosen, the ?? compares each row with its own HotelId, so only
                // rows with a null HotelId drop out, because Convert.ToInt32 of null gives 0. With
                // hotel 12 chosen, only rows with HotelId 12 remain.
                MyInfoList =InfoObjectList.Where(cl => cl.HotelId == Convert.ToInt32((otelsearchLookUpEdit1.EditValue) ?? (cl.HotelId)) && (!subRegionSelected ? cl.HotelId == cl.HotelId : HotelIds.Contains(cl.HotelId.Value))).GroupBy(cl => new { cl.GuideId, cl.InfoDate, cl.SrcTransferDate, cl.HotelId, cl.SelectedGuide }).Select(g => new MyInfo
                    {
                 
                        ArrivalNo = BelteTixMain.hotelList.Where(c => c.RecId == g.Key.HotelId).FirstOrDefault().LineNummer,
                        DepartureNo = BelteTixMain.hotelList.Where(c => c.RecId == g.Key.HotelId).FirstOrDefault().ArrivalNummer,
                        GelisTarihi = g.Key.SrcTransferDate,
                        Pax = g.Sum(c => c.Pax),
                        Adult = g.Sum(c => (int?)c.Adult),
                        Child = g.Sum(c => (int?)c.Child),
                        Baby = g.Sum(c => (int?)c.Baby),
                        Otel = BelteTixMain.hotelList.Where(c => c.RecId == g.Key.HotelId).FirstOrDefault().HotelName,
                        OtelId = BelteTixMain.hotelList.Where(c => c.RecId == g.Key.HotelId).FirstOrDefault().RecId,
                        InfoTarihi = OgInfo.Where(p => p.HotelId == g.Key.HotelId && p.GuideId == g.Key.GuideId && 
                                        p.ArrivalDate == g.Key.SrcTransferDate).FirstOrDefault() == null ? (DateTime?)null : OgInfo.Where(p => p.HotelId == g.Key.HotelId && 
                                        p.GuideId == g.Key.GuideId && p.ArrivalDate == g.Key.SrcTransferDate).FirstOrDefault().InfoDate,
                        InfoSaati = OgInfo.Where(p => p.HotelId == g.Key.HotelId && p.GuideId == g.Key.GuideId && 
                                        p.ArrivalDate == g.Key.SrcTransferDate).FirstOrDefault() == null ? (DateTime?)null : OgInfo.Where(p => p.HotelId == g.Key.HotelId &&
                                        p.GuideId == g.Key.GuideId && p.ArrivalDate == g.Key.SrcTransferDate).FirstOrDefault().InfoDate,
                        OtelRehberi = g.Key.GuideId > 0 ? BelteTixMain.guideList.Where(c => c.RecId == g.Key.GuideId).FirstOrDefault().GuideCode : "",
                        KisaKod = "",
                        GuideId = g.Key.SelectedGuide,
                        State = default(BelteTix.Data.State),
                        OtelRehberiAdi = g.Key.GuideId > 0 ? BelteTixMain.guideList.Where(c => c.RecId == g.Key.GuideId).FirstOrDefault().GuideName : ""
                    }).OrderBy(c => c.ArrivalNo).ToList();
            }


            // Rows are changed in place, so the grid later shows these values rather than the ones
            // set in the projection.
            foreach (var cx1 in MyInfoList)
            {
                // The guide id is recovered from the row's guide code; rows without a code use 0,
                // which matches OgInfo entries stored with GuideId 0.
                int otelrehberiid = 0;
                if (!string.IsNullOrEmpty(cx1.OtelRehberi))
                {
                    otelrehberiid = BelteTixMain.guideList.Where(c => c.GuideCode == cx1.OtelRehberi).FirstOrDefault().RecId;
                }

                var gnfo = OgInfo.Where(p => p.HotelId == cx1.OtelId
                                     && p.GuideId == otelrehberiid
                                     && p.ArrivalDate == cx1.GelisTarihi).FirstOrDefault();

                // Saved info wins: its selected guide and info date replace the grouped values.
                if (gnfo != null)
                {
                    cx1.GuideId = gnfo.SelectedGuide;
                    cx1.InfoTarihi = gnfo.InfoDate;


                }
                else
                {
                    // Without saved info, the info date defaults to the day after arrival, so an
                    // arrival on the 10th gives the 11th.
                    cx1.InfoTarihi = Convert.ToDateTime(cx1.GelisTarihi).AddDays(1);
                }

                // The hotel guide's Code3 is set first so that a selected guide can overwrite it
                // in the next step.
                if (!string.IsNullOrEmpty(cx1.OtelRehberi))
                {
                    cx1.KisaKod = BelteTixMain.guideList.Where(c => c.RecId == BelteTixMain.guideList.Where(p => p.GuideCode == cx1.OtelRehberi).FirstOrDefault().RecId).FirstOrDefault().Code3;
                }


                // A selected guide above zero takes over the short code from the hotel guide.
                if (cx1.GuideId > 0)
                {
                    cx1.KisaKod = BelteTixMain.guideList.Where(c => c.RecId == cx1.GuideId).FirstOrDefault().Code3;
                }

                // With no selected guide, the row falls back to the hotel guide's id, so the
                // checklist filter below can still match it.
                if (cx1.GuideId == null && !string.IsNullOrEmpty(cx1.OtelRehberi))
                {
                    cx1.GuideId = BelteTixMain.guideList.Where(p => p.GuideCode == cx1.OtelRehberi).FirstOrDefault().RecId;
                }
            }

            // The checklist value is a comma-separated list of guide ids; spaces are removed
            // before splitting, so "4, 7" keeps rows whose GuideId is 4 or 7, and a null GuideId
            // compares as "0".
            if (!Convert.IsDBNull(rehbercheckedCbox.EditValue))
            {
                if (rehbercheckedCbox.EditValue.ToString() != "")
                {
                    var getguideArray = rehbercheckedCbox.EditValue.ToString().Replace(" ", "").Split(',').ToList();
                    MyInfoList = MyInfoList.Where(p => getguideArray.Contains(p.GuideId.GetValueOrDefault().ToString())).ToList();
                }
            }


            // The filtered list is bound as is, and the columns are then sized to the new data.
            gridControl1.DataSource = MyInfoList;
            gridView4.BestFitColumns(); ;


        }

    }
}
