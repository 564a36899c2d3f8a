/*
 * Supplies the flight multi-select popup and other handlers for a report filter form. Clearing the
 * popup rebuilds an unchecked list of choices from `flights`, and the confirm button turns the
 * checked rows into an id list, an id string and a displayed code list. Category 10 shows extra
 * route, line and direction columns, and on close it saves its CC mail settings to the current
 * user's registry.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using BelteTix;
using BelteTix.Reports;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;
using Renlator.Library;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraReports.UI;
using Microsoft.Win32;

namespace BelteTix.Reports
{
    public partial class _014_TransferInfoFilter : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Only the Delete button does anything: it drops the current selection, rebuilds every row
        /// unchecked, sorts by code and rebinds both bs2 and gridControl3 to the new list.
        /// </summary>
        private void popupContainerEdit2_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if(e.Button.Kind== DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                // For any kategori other than 10, rows carry the flight code as both Kod and Ad;
                // for 10, the else branch adds From, To, Hat and GelisDonus.
                if(kategori!=10)
                {
                    selectedFlights = new List<int>();
                    popupContainerEdit2.Text = "";
                    FlightSecimlist = flights.Select(cl => new secim { Sec = false, id = cl.RecId, Kod = cl.FlightCode, Ad = cl.FlightCode }).OrderBy(f=>f.Kod).ToList();
                    bs2.DataSource = FlightSecimlist;
                    gridControl3.DataSource = FlightSecimlist;
                    // The Sec column width, resize lock and hidden id column are set again after
                    // each rebind.
                    gridView9.Columns["Sec"].Width = 10;
                    gridView9.Columns["Sec"].OptionsColumn.AllowSize = false;
                    seciliFlightString = "";
                    gridView9.Columns["id"].Visible = false;
                    gridControl3.RefreshDataSource();
                    return;
                }
                else
                {
                    selectedFlights = new List<int>();
                    popupContainerEdit2.Text = "";
                    FlightSecimlist = flights.Select(cl => {
                        secim f = new secim {
                            Sec = false, 
                            id = cl.RecId,
                            Kod = cl.FlightCode,
                            From = BelteTixMain.regionList.Where(p=>p.RecId==cl.FromId).Select(s=>s.RegionCode).FirstOrDefault(),
                            To = BelteTixMain.regionList.Where(p => p.RecId == cl.ToId).Select(s => s.RegionCode).FirstOrDefault(),
                            Hat= cl.LineInfo==1?"İç Hat":"Dış Hat",
                            GelisDonus= cl.RoundTrip==1?"Geliş":"Dönüş",
                        };
                        return f;
                    }).OrderBy(f => f.Kod).ToList();
                    bs2.DataSource = FlightSecimlist;
                    gridControl3.DataSource = FlightSecimlist;
                    gridView9.Columns["Sec"].Width = 10;
                    gridView9.Columns["Sec"].OptionsColumn.AllowSize = false;
                    seciliFlightString = "";
                    gridView9.Columns["id"].Visible = false;
                    gridControl3.RefreshDataSource();
                    return;
                }
            }

        }
        private void simpleButton5_Click(object sender, EventArgs e)
        {
            // Commits any edit still pending in bs2 before the Sec flags are read.
            bs2.EndEdit();
            selectedFlights = new List<int>();
            var sonuc = FlightSecimlist.Where(c => c.Sec).ToList();
            if (sonuc.Count > 0)
            {
                // With nothing checked, selectedFlights stays an empty list.
                selectedFlights =  (sonuc.Select(c => c.id).ToList());                
            }
            popupContainerEdit2.Text = "";
            seciliFlightString = "";
            foreach (var item in sonuc)
            {
                // Example: checked codes A and B with ids 5 and 7 give popup text "A,B," (its
                // trailing comma stays) and seciliFlightString "5,7" after the trim below.
                popupContainerEdit2.Text += (item.Kod) + ",";
                seciliFlightString += item.id.ToString() + ",";
            }
            seciliFlightString=seciliFlightString.TrimEnd(',');
            popupContainerEdit2.ClosePopup();
        }

        private void otelformlookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                otelformlookUpEdit.EditValue = null;
            }
        }

        /// <summary>
        /// Only kategori 10 saves settings, under HKCU Software\BelteTix; any exception while
        /// writing is swallowed, so closing never fails on it.
        /// </summary>
        private void _014_TransferInfoFilter_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (kategori == 10)
            {

                try
                {
                    using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\BelteTix"))
                    {
                        // The checkbox is stored as the string "1" or "0", and the address is
                        // trimmed first.
                        key.SetValue("Rpt_10_UseCCMail", ce_CC.Checked ? "1" : "0");
                        key.SetValue("Rpt_10_CCMail", te_CCMail.Text.Trim());
                    }
                }
                catch { }

            }
        }

        /// <summary>
        /// Disposes the designer components container when called from Dispose, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
