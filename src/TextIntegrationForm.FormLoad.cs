/*
 * Sets up the integration form when it loads and builds reservation detail rows from price lists.
 * The load handler shows or hides toolbar buttons and the full-row text column by the operation
 * type of recr, restores the quota from the registry, starts timer1 and looks up the region whose
 * Remark matches the operator sign. ResDailyDetailAktar flattens the buy and sell price lists into
 * new detail rows. GetFlightsYetkiKodu finds the authority id for the "Flights" form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraBars.Docking2010.Views;
using BelteTix.Data;
using System.Data.SqlClient;
using RestSharp;
using BelteTix.Integrations;


namespace BelteTix
{
    public partial class TextIntegrationForm : DevExpress.XtraEditors.XtraForm
    {
        private void TextIntegrationForm_Load(object sender, EventArgs e)
        {
            panelControl2.Visible = false;
            // The stored text must parse to a byte (0–255) or Convert.ToByte throws; the current
            // quata value is passed as the default when nothing is stored.
            quata = Convert.ToByte(ExportExcelTool.LoadRegedit("TextQuata", quata.ToString()));

            
            // barButtonItem17 is shown only for the ThomasCook and OverseasOtel operation types.
            if (recr.Type == (int)OperationType.ThomasCook || recr.Type == (int)OperationType.OverseasOtel)
            {
                barButtonItem17.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                barButtonItem17.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }

            // The full-row text column is shown only for Tursab and OverseasOtel.
            if (recr.Type == (int)OperationType.Tursab || recr.Type == (int)OperationType.OverseasOtel)
            {
                colFullRowText.Visible = true;
            }
            else
            {
                colFullRowText.Visible = false;
            }
            timer1.Start();
            // oRegion stays null when no region's Remark equals recr.OperatorSign, so later code
            // that reads it must allow for that.
            oRegion = BelteTixMain.MainregionList.Where(p => p.Remark == recr.OperatorSign).FirstOrDefault();

            // barButtonItem18 is shown only for Tursab.
            if (recr.Type == (int)OperationType.Tursab)
            {
                barButtonItem18.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                barButtonItem18.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// Buy rows come first and sell rows after them, one row per Detail entry. Every row is
        /// marked State.Added, so two buy lists with 3 and 2 details and one sell list with 4 give
        /// 9 new rows.
        /// </summary>
        private List<ResDailyDetail> ResDailyDetailAktar(int c1Yas, int c2Yas, int c3Yas, int c4Yas,int c5Yas, TextRezervasyon orez, List<PriceList> AlisList, List<PriceList> satisList)
        {
            // Indexing [0] requires orez to have at least one customer; an empty
            // RezervasyonMusteri list throws here.
            var oHotel = BelteTixMain.hotelList.Where(cl => cl.RecId == orez.RezervasyonMusteri[0].CrossHotelId).FirstOrDefault();

            var trows = new List<ResDailyDetail>();
            if (AlisList.Count > 0)
            {
                foreach (var al in AlisList)
                {
                    foreach (var a in al.Detail)
                    {
                        trows.Add(new ResDailyDetail
                        {
                            Amount = a.Amount,
                            BuySale = Convert.ToInt16(a.BuySale),
                            ContractId = a.ContractId,
                            CurrencyId = a.CurrencyId,
                            Extra = (int)a.Extra,
                            LoacalAmount = a.LocalAmount,
                            Rate = a.Rate,
                            StayDate = a.StayDate,
                            StayDay = a.StayDay,
                            State = State.Added,
                            PacketId = a.PacketId,
                            PacketType = a.PacketType
                        });
                    }
                }
            }

            if (satisList.Count > 0)
            {
                foreach (var sat in satisList)
                {
                    foreach (var a in sat.Detail)
                    {
                        trows.Add(new ResDailyDetail
                        {
                            Amount = a.Amount,
                            BuySale = Convert.ToInt16(a.BuySale),
                            ContractId = a.ContractId,
                            CurrencyId = a.CurrencyId,
                            Extra = (int)a.Extra,
                            LoacalAmount = a.LocalAmount,
                            Rate = a.Rate,
                            StayDate = a.StayDate,
                            StayDay = a.StayDay,
                            State = State.Added,
                            PacketId = a.PacketId,
                            PacketType = a.PacketType
                        });
                    }
                }
            }
            return trows;
        }

        /// <summary>
        /// Returns the RecId of the first authority entry whose FormName is "Flights". It returns 0
        /// when there is no such entry.
        /// </summary>
        private static int GetFlightsYetkiKodu()
        {
            return BelteTixMain.AuthorityList
                .Where(r => r.FormName == "Flights")
                .Select(r => r.RecId)
                .FirstOrDefault();
        }
    }
}
