/*
 * Drives a cascading filter for comparing two hotel seasons. Picking a hotel loads its room types
 * and shows the first season picker. Choosing a season fetches the hotel's contracts for the
 * current buy/sale choice and lists those in that season, and choosing a contract narrows the room
 * types to the ones that contract covers. The second chain (season 2, contract 2, room type 2)
 * reuses the contract list and room types loaded by the first chain, so it only works after that
 * chain has run. The report button is disabled when the hotel changes and enabled once a second
 * room type is picked.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using System;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix.Reports
{
    public partial class _059_SeasonCompareFilter : DevExpress.XtraEditors.XtraForm
    {
        private void simpleButton3_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        private void mdiController_DesignPanelLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
        {
        }

        private void simpleButton4_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void _007_CustomerPerformList_FormClosing(object sender, FormClosingEventArgs e)
        {
        }


        private void simpleButton7_Click(object sender, EventArgs e)
        {
        }

        private void OperatorGrplookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        private void simpleButton6_Click(object sender, EventArgs e)
        {
        }

        private void HotelGrouplookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        private void OperatorlookUpEdit2_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The editor is taken from sender rather than a field, so this handler can be attached
            // to any LookUpEdit whose Delete button should clear it.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((LookUpEdit)sender).EditValue = null;
            }
        }

        private void le_Hotel_EditValueChanged(object sender, EventArgs e)
        {
            // Clearing a lookup raises this event with a null value, so the guard makes the resets
            // below and the Delete button do nothing here.
            if (le_Hotel.EditValue != null && !Convert.IsDBNull(le_Hotel.EditValue))
            {
                try
                {
                    int id = Convert.ToInt32(le_Hotel.EditValue);
                    // Ids of zero or less are ignored and leave the earlier selection state in
                    // place.
                    if (id > 0)
                    {
                        // FirstOrDefault gives null when the id is not in hotelList; the next line
                        // then throws and the catch shows the message, leaving the season field
                        // hidden.
                        hotel =  BelteTixMain.hotelList.Where(p => p.RecId == id).FirstOrDefault();                         
                        // Room types are fetched once per hotel and stored on the hotel object;
                        // both contract handlers later filter this list instead of calling the
                        // server again.
                        hotel.HotelRoomTypes = BelteTixMain.rClient.GetHotelRoomTypelist(hotel.RecId);
                        lc_Season.Visible = true;
                        le_Season.Visible = true;
                        // Downstream values are cleared so picks made for the previous hotel do
                        // not carry over. Each cleared editor hits its own null guard and does
                        // nothing. Only values are reset here, and fields already shown stay
                        // visible.
                        le_Season.EditValue = null;
                        le_Contract.EditValue = null;
                        le_RoomType.EditValue = null;
                        le_Season2.EditValue = null;
                        le_Contract2.EditValue = null;
                        le_RoomType2.EditValue = null;
                        // Stays off until the second room type is chosen again.
                        barButtonItem5.Enabled = false;
                    }
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(ex.Message);
                }
            }
        }

        private void le_Season_EditValueChanged(object sender, EventArgs e)
        {
            if (le_Season.EditValue != null && !Convert.IsDBNull(le_Season.EditValue))
            {
                try
                {
                    int id = Convert.ToInt32(le_Season.EditValue);
                    if (id > 0)
                    {
                        seasonId = id;
                        
                        // The contracts are fetched with the buySale value current at this moment
                        // and kept in conts. Season 2 filters this same list, so changing the
                        // buy/sale radio has no effect until a first season is picked again. If no
                        // hotel has been chosen, hotel is null and the catch shows the error.
                        conts = BelteTixMain.rClient.GetHotelContract(hotel.RecId, buySale, true, 0);


                        // For example, if conts holds contracts in seasons 3, 3 and 5 and seasonId
                        // is 3, the two season-3 contracts are listed.
                        buySelectSource.DataSource = conts.Where(p => p.SeasonId == seasonId).ToList();
                        lc_Contract.Visible = true;
                        le_Contract.Visible = true;

                    }
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(ex.Message);
                }
            }
        }

        private void rg_BuySale_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The radio index becomes the buy/sale flag: the first item gives 0, the second gives
            // 1, and no selection gives -1. It is read only when a first season is picked.
            buySale = (short)rg_BuySale.SelectedIndex;
        }

        private void le_Contract_EditValueChanged(object sender, EventArgs e)
        {
            if (le_Contract.EditValue != null && !Convert.IsDBNull(le_Contract.EditValue))
            {
                try
                {
                    int id = Convert.ToInt32(le_Contract.EditValue);
                    if (id > 0)
                    {
                        contractId = id;
                        contractRooms = BelteTixMain.rClient.GetContractRoomType(contractId);
                        // A row with no room type becomes 0. Rows 12, null and 15 give [12, 0,
                        // 15], so from hotel room types 12, 14 and 15 only 12 and 15 are offered.
                        var cRooms = contractRooms.Select(s => s.HotelRoomTypeId ?? 0).ToList();

                        hotelRoomTypesBindingSource.DataSource = hotel.HotelRoomTypes.Where(p => cRooms.Contains(p.RecId)).ToList();
                        lc_RoomType.Visible = true;
                        le_RoomType.Visible = true;



                    }
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(ex.Message);
                }
            }
        }

        private void le_RoomType_EditValueChanged(object sender, EventArgs e)
        {
            // Unlike the hotel, season and contract handlers, failures here and in the two
            // handlers after it are swallowed without a message.
            if (le_RoomType.EditValue != null && !Convert.IsDBNull(le_RoomType.EditValue))
            {
                try
                {
                    int id = Convert.ToInt32(le_RoomType.EditValue);
                    if (id > 0)
                    {
                        // Picking the first room type reveals the second chain and the filter
                        // group.
                        lc_Season2.Visible = true;
                        le_Season2.Visible = true;
                        lc_filters.Visible = true;





                        roomTypeId = id;
                    }
                }
                catch
                {
                }
            }
        }

        private void le_Season2_EditValueChanged(object sender, EventArgs e)
        {
            if (le_Season2.EditValue != null && !Convert.IsDBNull(le_Season2.EditValue))
            {
                try
                {
                    int id = Convert.ToInt32(le_Season2.EditValue);
                    if (id > 0)
                    {
                        season2Id = id;
                        // Filters the contract list loaded for the first season, so no new server
                        // call is made. If conts was never filled, the error is swallowed
                        // silently.
                        buySelect2Source.DataSource = conts.Where(p => p.SeasonId == season2Id).ToList();
                        lc_Contract2.Visible = true;
                        le_Contract2.Visible = true;
                    }
                }
                catch
                {
                }
            }
        }

        private void le_Contract2_EditValueChanged(object sender, EventArgs e)
        {
            if (le_Contract2.EditValue != null && !Convert.IsDBNull(le_Contract2.EditValue))
            {
                try
                {
                    int id = Convert.ToInt32(le_Contract2.EditValue);
                    if (id > 0)
                    {
                        contract2Id = id;
                        // Mirrors the first contract handler for the second contract, again
                        // filtering the room types already cached on the selected hotel.
                        contractRooms2 = BelteTixMain.rClient.GetContractRoomType(contract2Id);
                        var cRooms = contractRooms2.Select(s => s.HotelRoomTypeId ?? 0).ToList();

                        hotelRoomType2bindingSource.DataSource = hotel.HotelRoomTypes.Where(p => cRooms.Contains(p.RecId)).ToList();
                        lc_RoomType2.Visible = true;
                        le_RoomType2.Visible = true;



                    }
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(ex.Message);
                }
            }
        }

        private void le_RoomType2_EditValueChanged(object sender, EventArgs e)
        {
            
            if (le_RoomType2.EditValue != null && !Convert.IsDBNull(le_RoomType2.EditValue))
            {
                try
                {
                    int id = Convert.ToInt32(le_RoomType2.EditValue);
                    if (id > 0)
                    {
                        // This is the last step of the chain, and the only place shown here that
                        // turns the report button on.
                        barButtonItem5.Enabled = true;

                        roomType2Id = id;
                    }
                }
                catch
                {
                }
            }

        }

        private void _059_SeasonCompareFilter_Shown(object sender, EventArgs e)
        {
            //çeviriler
            for (int i = 0; i < rg_BuySale.Properties.Items.Count; i++)
            {
                // Each radio caption is passed through BelteTixMain.kelimeKontrol keyed by the
                // form's Name, and the result is written back.
                rg_BuySale.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(Name, rg_BuySale.Properties.Items[i].Description, false);
            }

            // Then runs this.localize with the form's Name.
            this.localize(false, Name);
            //çeviriler
        }

        protected override void Dispose(bool disposing)
        {
            // Follows the designer dispose pattern: components are released only on explicit
            // disposal, not when called from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
