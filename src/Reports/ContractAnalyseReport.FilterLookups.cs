/*
 * Drives the filter panel of a contract analysis form, where the user picks a hotel, season,
 * market, contracts and a room type. Choosing a hotel stores it in the shared `hotel` field and
 * loads its room types from `BelteTixMain.rClient`. The contract button needs that hotel plus a
 * season and a market before it fills the buy and/or sell contract sources. Choosing a contract
 * then narrows the room-type list to the types those contracts use. `rg_BuySale` decides which
 * side is loaded: index 0 skips the sell side, index 1 skips the buy side, and any other index
 * loads both.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Helpers;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraBars;
using System.Windows.Forms;
using System;
using BelteTix.Framework;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit;
using DevExpress.XtraReports.UI;

namespace BelteTix.Reports
{
    public partial class ContractAnalyseReport : XtraForm
    {
        private void _007_CustomerPerformList_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Escape closes the form, and any other key is ignored here.
        /// </summary>
        private void _002_TourGnReportFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Any lookup wired to this handler is emptied by its Delete button, since the target is
        /// taken from `sender` rather than a named control.
        /// </summary>
        private void OperatorlookUpEdit2_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue = null;

            }
        }

        private void le_Hotel_EditValueChanged(object sender, EventArgs e)
        {
            // A cleared lookup gives null or DBNull, and either one skips the block, leaving the
            // previous hotel and room types in place.
            if (le_Hotel.EditValue != null && !Convert.IsDBNull(le_Hotel.EditValue))
            {
                try
                {
                    int HotelId = Convert.ToInt32(le_Hotel.EditValue);
                    if (HotelId > 0)
                    {
                        // If no cached hotel has this id, `hotel` becomes null, the next line
                        // throws, and the catch clears the room types and shows the error.
                        hotel = BelteTixMain.hotelList.Where(p => p.RecId == HotelId).FirstOrDefault();
                        // The room types are stored on the hotel object because
                        // `le_Contract_EditValueChanged` later filters `hotel.HotelRoomTypes`.
                        hotel.HotelRoomTypes = BelteTixMain.rClient.GetHotelRoomTypelist(hotel.RecId);
                        hotelRoomTypesBindingSource.DataSource = hotel.HotelRoomTypes;
                    }
                }
                catch (Exception ex)
                {
                    hotelRoomTypesBindingSource.DataSource = new List<HotelRoomType>();
                    XtraMessageBox.Show(ex.Message);
                }
            }
        }

        private void le_RoomType_EditValueChanged(object sender, EventArgs e)
        {
            if (le_RoomType.EditValue != null && !Convert.IsDBNull(le_RoomType.EditValue))
            {
                try
                {
                    int roomTypeIdp = Convert.ToInt32(le_RoomType.EditValue);
                    // Only positive ids overwrite `roomTypeId`, and a failed conversion is
                    // swallowed, so the earlier value is kept.
                    if (roomTypeIdp > 0)
                    {
                        roomTypeId = roomTypeIdp;
                    }
                }
                catch
                {
                }
            }

        }

        private void sb_GetContract_Click(object sender, EventArgs e)
        {
            // A missing selection becomes 0, which the check below treats as nothing chosen.
            int seasonId = Convert.ToInt32(le_Season.EditValue == null ? 0 : le_Season.EditValue);
            int marketId = Convert.ToInt32(le_Market.EditValue == null ? 0 : le_Market.EditValue);
            if (hotel != null && seasonId != 0 && marketId != 0  )
            {
                if (rg_BuySale.SelectedIndex != 1)
                {
                    // The server filters by hotel and market, with flag 0 for buy and 1 for sell;
                    // the season filter is then applied locally.
                    List<ContractRemarkId> buyContracts = BelteTixMain.rClient.GetHotelContract(hotel.RecId, 0, true, marketId);
                    buySelectSource.DataSource = buyContracts.Where(p => p.SeasonId == seasonId).ToList();


                }
                if (rg_BuySale.SelectedIndex != 0)
                {
                    List<ContractRemarkId> sellContracts = BelteTixMain.rClient.GetHotelContract(hotel.RecId, 1, true, marketId);
                    buySelect2Source.DataSource = sellContracts.Where(p => p.SeasonId == seasonId).ToList();
                }
                // The contract and room-type controls are enabled only after the hotel, season and
                // market check passes.
                le_Contract.Enabled = true;
                le_Contract2.Enabled = true;
                le_RoomType.Enabled = true;
                barButtonItem5.Enabled = true;
            }
            else
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Otel Market Sezon seçiniz", false));
            }
        }

        private void le_Contract_EditValueChanged(object sender, EventArgs e)
        {
            int contractId = 0;
            int contract2Id = 0;
            List<HotelRoomType> hotelRoomTypes = new List<HotelRoomType>();
            List<HotelRoomType> hotelRoomTypeRms = new List<HotelRoomType>();
            List<HotelRoomType> hotelRoomTypeRms2 = new List<HotelRoomType>();
            // Each side runs in its own try block, so a failure on one side leaves only that
            // side's list empty.
            if (rg_BuySale.SelectedIndex != 1)
            {
                try
                {
                    contractId = Convert.ToInt32(le_Contract.EditValue);
                    List<int?> roomTypes = BelteTixMain.rClient.GetContractRoomType(contractId).Select(s => s.HotelRoomTypeId).ToList();
                    hotelRoomTypeRms = hotel.HotelRoomTypes.Where(p => roomTypes.Contains(p.RecId)).ToList();
                }
                catch
                {
                }

            }
            if (rg_BuySale.SelectedIndex != 0)
            {
                try
                {
                    contract2Id = Convert.ToInt32(le_Contract2.EditValue);
                    List<int?> roomTypes = BelteTixMain.rClient.GetContractRoomType(contract2Id).Select(s => s.HotelRoomTypeId).ToList();
                    hotelRoomTypeRms2 = hotel.HotelRoomTypes.Where(p => roomTypes.Contains(p.RecId)).ToList();
                }
                catch
                {
                }
            }
            // `hotelRoomTypes` refers to the same list as the buy result, so the loop below
            // appends sell types to it. For example, buy {3,5} and sell {5,7} give {3,5,7}.
            hotelRoomTypes = hotelRoomTypeRms;

            foreach (var rm in hotelRoomTypeRms2)
            {
                if (!hotelRoomTypes.Any(p => p.RecId == rm.RecId)) hotelRoomTypes.Add(rm);
            }
            hotelRoomTypesBindingSource.DataSource = hotelRoomTypes;
        }

        private void ContractAnalyseReport_Shown(object sender, EventArgs e)
        {
            // Each radio item's description is passed through `kelimeKontrol` with the form name
            // before the whole form is localized.
            for (int i = 0; i < rg_BuySale.Properties.Items.Count; i++)
            {
                rg_BuySale.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(Name, rg_BuySale.Properties.Items[i].Description, false);
            }
            this.localize(false, Name);
        }

        /// <summary>
        /// Disposes the container's components only when disposing is true, then defers to the base
        /// form.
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
