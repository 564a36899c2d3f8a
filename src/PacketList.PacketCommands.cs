/*
 * Handles the packet list's bar button commands and what happens when the form closes. The edit,
 * copy, cancel and log commands each read the focused BuyPacketInfo row of bandedGridView1 and map
 * its PacketType (0 to 4) to a security key. They then ask BelteTixMain.SecControl whether the
 * user's right allows the action, and a non-empty answer is shown as a translated warning that
 * stops the command. Edit and copy open the editor that matches the type, cancel marks the packet
 * Deleted on the server and drops it from oList, and log opens LogList. ReturnOperatorList merges
 * operator ids from the checked rows of the market, operator and group grids, and closing writes
 * grid layouts and the chosen style id under the current user's registry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Framework;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

namespace BelteTix
{
    public partial class PacketList : XtraForm
    {
        /// <summary>
        /// Builds one list of operator RecIds from three selections, in this order: operators of
        /// checked markets, operators checked directly, and operators of checked groups. The result
        /// is not de-duplicated, so an operator picked by its market and again by itself appears
        /// twice. When nothing is checked anywhere, the list comes back empty.
        /// </summary>
        private List<int> ReturnOperatorList()
        {
            List<int> secilenler = new List<int>();
            List<int> tumOperatorler = new List<int>();
            List<int> secilenlerGr = new List<int>();

            if (MarketView.Any(r => r.Check))
            {
                secilenler.AddRange(MarketView.Where(r => r.Check).Select(r => r.RecId).ToList());
            }
            // A null MarketId reads as 0, so such an operator is taken only if a checked market
            // has RecId 0. Example: markets 5 and 7 are checked and operator 12 has MarketId 5, so
            // 12 is added while an operator in market 9 is not. With no market checked, secilenler
            // is empty and this adds nothing.
            List<int> secilenOperatorler = BelteTixMain.operatorList.Where(r => secilenler.Contains(r.MarketId.GetValueOrDefault())).Select(r => r.RecId).ToList();
            tumOperatorler.AddRange(secilenOperatorler);

            if (OperatorView.Any(r => r.Check))
            {
                // The operator list is reused here, and these ids are appended after the
                // market-derived ones.
                secilenOperatorler = OperatorView.Where(r => r.Check).Select(r => r.RecId).ToList();
                tumOperatorler.AddRange(secilenOperatorler);
            }

            if (GroupView.Any(r => r.Check))
            {
                secilenlerGr.AddRange(GroupView.Where(r => r.Check).Select(r => r.RecId).ToList());
            }
            // Group matching works like market matching, and a null OperatorGroupId counts as 0.
            // Because this runs unconditionally, an empty secilenlerGr simply adds nothing.
            secilenOperatorler = BelteTixMain.operatorList.Where(r => secilenlerGr.Contains(r.OperatorGroupId.GetValueOrDefault())).Select(r => r.RecId).ToList();
            tumOperatorler.AddRange(secilenOperatorler);

            return tumOperatorler;
        }
        /// <summary>
        /// Opens the focused packet in its editor for changing. It does nothing when the grid is
        /// empty, no row is focused, or PacketType is outside 0 to 4.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bandedGridView1.RowCount > 0)
            {
                BuyPacketInfo oPacket = (BuyPacketInfo)bandedGridView1.GetFocusedRow();
                if (oPacket == null)
                {
                    return;
                }
                // The five branches are independent ifs keyed on distinct values, so at most one
                // editor opens. A refused right returns before any form is created.
                if (oPacket.PacketType == 0)
                {
                    // Checks the Duzeltme (edit) right under the type's key and the packet's
                    // Authority. The returned text and the caption both pass through kelimeKontrol
                    // with the form's Name before display.
                    string Message = BelteTixMain.SecControl("Spoes", oPacket.Authority, islemTipi.Duzeltme).ToString().Trim(); if (Message.Length > 0)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    SpoEdit frm = new SpoEdit();
                    // PacketBindingStyle 2 is set only on this edit path. The copy handler leaves
                    // each editor's own default.
                    frm.PacketBindingStyle = 2;
                    frm.ActivePackets = chActivePacket.Checked;
                    // acanForm hands the editor a reference back to this list form. ActivePackets
                    // passes on the current state of the active-packet checkbox.
                    frm.acanForm = this;
                    // SpoEdit receives 0 as its last argument where the other editors receive
                    // ContractId. HotelId.Value throws InvalidOperationException when HotelId has
                    // no value, which applies in every branch.
                    frm.Show(islemTipi.Duzeltme, oPacket.RecId, oPacket.HotelId.Value, oPacket.BuySale.GetValueOrDefault(), 0);
                }
                if (oPacket.PacketType == 1)
                {
                    string Message = BelteTixMain.SecControl("EB", oPacket.Authority, islemTipi.Duzeltme).ToString().Trim(); if (Message.Length > 0)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    EarlyEdit frm = new EarlyEdit();
                    frm.PacketBindingStyle = 2;
                    frm.ActivePackets = chActivePacket.Checked;
                    frm.acanForm = this;
                    frm.Show(islemTipi.Duzeltme, oPacket.RecId, oPacket.HotelId.Value, oPacket.BuySale.GetValueOrDefault(), oPacket.ContractId);
                }
                if (oPacket.PacketType == 2)
                {
                    string Message = BelteTixMain.SecControl("KB", oPacket.Authority, islemTipi.Duzeltme).ToString().Trim(); if (Message.Length > 0)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    KıckBackEdit frm = new KıckBackEdit();
                    frm.PacketBindingStyle = 2;
                    frm.ActivePackets = chActivePacket.Checked;
                    frm.acanForm = this;
                    frm.Show(islemTipi.Duzeltme, oPacket.RecId, oPacket.HotelId.Value, oPacket.BuySale.GetValueOrDefault(), oPacket.ContractId);
                }
                if (oPacket.PacketType == 3)
                {
                    string Message = BelteTixMain.SecControl("DAY", oPacket.Authority, islemTipi.Duzeltme).ToString().Trim(); if (Message.Length > 0)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    DayPromotion frm = new DayPromotion();
                    frm.PacketBindingStyle = 2;
                    frm.ActivePackets = chActivePacket.Checked;
                    frm.acanForm = this;
                    frm.Show(islemTipi.Duzeltme, oPacket.RecId, oPacket.HotelId.Value, oPacket.BuySale.GetValueOrDefault(), oPacket.ContractId);
                }
                if (oPacket.PacketType == 4)
                {
                    string Message = BelteTixMain.SecControl("OP", oPacket.Authority, islemTipi.Duzeltme).ToString().Trim(); if (Message.Length > 0)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    OtherPromotion frm = new OtherPromotion();
                    frm.PacketBindingStyle = 2;
                    frm.ActivePackets = chActivePacket.Checked;
                    frm.acanForm = this;
                    frm.Show(islemTipi.Duzeltme, oPacket.RecId, oPacket.HotelId.Value, oPacket.BuySale.GetValueOrDefault(), oPacket.ContractId);

                }
            }
        }
        /// <summary>
        /// Copy command. It opens the same editors as new with the packet's id (the editors copy the
        /// packet they are opened with as new), and the permission check still uses Duzeltme, the
        /// same right as editing.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bandedGridView1.RowCount > 0)
            {
                BuyPacketInfo oPacket = (BuyPacketInfo)bandedGridView1.GetFocusedRow();
                if (oPacket == null)
                {
                    return;
                }
                // Uses the same type-to-key and type-to-editor mapping as the edit handler. Only
                // the mode passed to Show (Yeni instead of Duzeltme) and the unset
                // PacketBindingStyle differ.
                if (oPacket.PacketType == 0)
                {
                    string Message = BelteTixMain.SecControl("Spoes", oPacket.Authority, islemTipi.Duzeltme).ToString().Trim(); if (Message.Length > 0)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    SpoEdit frm = new SpoEdit();
                    frm.ActivePackets = chActivePacket.Checked;
                    frm.acanForm = this;
                    frm.Show(islemTipi.Yeni, oPacket.RecId, oPacket.HotelId.Value, oPacket.BuySale.GetValueOrDefault(), 0);
                }
                if (oPacket.PacketType == 1)
                {
                    string Message = BelteTixMain.SecControl("EB", oPacket.Authority, islemTipi.Duzeltme).ToString().Trim(); if (Message.Length > 0)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    EarlyEdit frm = new EarlyEdit();
                    frm.ActivePackets = chActivePacket.Checked;
                    frm.acanForm = this;
                    frm.Show(islemTipi.Yeni, oPacket.RecId, oPacket.HotelId.Value, oPacket.BuySale.GetValueOrDefault(), oPacket.ContractId);
                }
                if (oPacket.PacketType == 2)
                {
                    string Message = BelteTixMain.SecControl("KB", oPacket.Authority, islemTipi.Duzeltme).ToString().Trim(); if (Message.Length > 0)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    KıckBackEdit frm = new KıckBackEdit();
                    frm.ActivePackets = chActivePacket.Checked;
                    frm.acanForm = this;
                    frm.Show(islemTipi.Yeni, oPacket.RecId, oPacket.HotelId.Value, oPacket.BuySale.GetValueOrDefault(), oPacket.ContractId);
                }
                if (oPacket.PacketType == 3)
                {
                    string Message = BelteTixMain.SecControl("DAY", oPacket.Authority, islemTipi.Duzeltme).ToString().Trim(); if (Message.Length > 0)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    DayPromotion frm = new DayPromotion();
                    frm.ActivePackets = chActivePacket.Checked;
                    frm.acanForm = this;
                    frm.Show(islemTipi.Yeni, oPacket.RecId, oPacket.HotelId.Value, oPacket.BuySale.GetValueOrDefault(), oPacket.ContractId);
                }
                if (oPacket.PacketType == 4)
                {
                    string Message = BelteTixMain.SecControl("OP", oPacket.Authority, islemTipi.Duzeltme).ToString().Trim(); if (Message.Length > 0)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    OtherPromotion frm = new OtherPromotion();
                    frm.ActivePackets = chActivePacket.Checked;
                    frm.acanForm = this;
                    frm.Show(islemTipi.Yeni, oPacket.RecId, oPacket.HotelId.Value, oPacket.BuySale.GetValueOrDefault(), oPacket.ContractId);
                }
            }
        }
        /// <summary>
        /// Cancels the focused packet after a rights check and a Yes/No confirmation. It drives the
        /// shared progress worker around the server calls.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bandedGridView1.RowCount > 0)
            {
                BuyPacketInfo oPacket = (BuyPacketInfo)bandedGridView1.GetFocusedRow();
                // Rows with RecId 0 or less are ignored without any message.
                if (oPacket != null && oPacket.RecId > 0)
                {
                    string secKey = "";
                    // A PacketType outside 0 to 4 leaves secKey empty, and the empty key is still
                    // passed to SecControl.
                    if (oPacket.PacketType == 0) { secKey = "Spoes"; }
                    if (oPacket.PacketType == 1) { secKey = "EB"; }
                    if (oPacket.PacketType == 2) { secKey = "KB"; }
                    if (oPacket.PacketType == 3) { secKey = "DAY"; }
                    if (oPacket.PacketType == 4) { secKey = "OP"; }
                    // This uses the Iptal right rather than Duzeltme, so users may be allowed to
                    // edit a packet but not cancel it, or the reverse.
                    string Message = BelteTixMain.SecControl(secKey, oPacket.Authority, islemTipi.Iptal).ToString().Trim(); if (Message.Length > 0)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İptali Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // RunWorkerAsync throws InvalidOperationException on a BackgroundWorker
                        // that is already running, so the worker is started only when idle.
                        if (!BelteTixMain.progresWorker.IsBusy)
                        {
                            BelteTixMain.progresWorker.RunWorkerAsync();
                        }
                        // The packet is reloaded from the server and then marked Deleted through
                        // UpdatePacket, so the record is updated, not removed. If GetPacket
                        // returns nothing, nothing is sent, and the worker is still stopped in the
                        // finally block below.
                        try
                        {
                        Packet tPacket = BelteTixMain.rClient.GetPacket(oPacket.RecId);
                        if (tPacket != null && tPacket.RecId > 0)
                        {
                            tPacket.State = State.Deleted;
                            returnMessage m = BelteTixMain.rClient.UpdatePacket(tPacket);

                            // The worker is stopped before any result message is shown.
                            if (BelteTixMain.progresWorker.IsBusy)
                            {
                                BelteTixMain.progresWorker.ReportProgress(0);
                                BelteTixMain.progresWorker.CancelAsync();
                            }

                            // Only ErrorType 3 is treated as failure and shows the server's
                            // message. Every other value counts as success and removes the row.
                            if (m.ErrorType == 3)
                            {
                                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, m.Message), "Kayıt Silinemedi...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                // The presence check compares RecId, while Remove relies on the
                                // list's equality test against the focused row object itself.
                                if (oList.Any(r => r.RecId == oPacket.RecId))
                                {
                                    oList.Remove(oPacket);
                                }
                                // Reassigning DataSource and calling RefreshDataSource makes the
                                // grid redraw without the removed row.
                                buyPacketInfoBindingSource.DataSource = oList;
                                gridControl1.RefreshDataSource();
                            }
                        }
                        }
                        finally
                        {
                            // After the earlier CancelAsync, CancellationPending is true, so this
                            // block only stops a worker that is still running. That happens when
                            // GetPacket returned nothing or one of the calls threw.
                            if (BelteTixMain.progresWorker.IsBusy && !BelteTixMain.progresWorker.CancellationPending)
                            {
                                BelteTixMain.progresWorker.ReportProgress(0);
                                BelteTixMain.progresWorker.CancelAsync();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Shows the change log of the focused packet for table "Packet". Unlike the other
        /// commands, it has no RowCount check and relies only on the null test.
        /// </summary>
        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int recId = 0;
            int authority = 0;
            string tableName = "Packet";
            string secKey = "";
            BuyPacketInfo oPacket = (BuyPacketInfo)bandedGridView1.GetFocusedRow();
            if (oPacket == null) return;
            recId = oPacket.RecId;
            // A null Authority is passed to SecControl as 0.
            authority = oPacket.Authority.GetValueOrDefault(0);
            if (oPacket.PacketType == 0) { secKey = "Spoes"; }
            if (oPacket.PacketType == 1) { secKey = "EB"; }
            if (oPacket.PacketType == 2) { secKey = "KB"; }
            if (oPacket.PacketType == 3) { secKey = "DAY"; }
            if (oPacket.PacketType == 4) { secKey = "OP"; }
            // This uses the Log right. On refusal only the warning is shown, and the else branch
            // keeps LogList from opening.
            string Message = BelteTixMain.SecControl(secKey, authority, islemTipi.Log).ToString().Trim(); if (Message.Length > 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // ShowDialog is modal, so the list stays blocked until the log window closes.
                LogList frm = new LogList();
                frm.TableName = tableName;
                frm.RecId = recId;
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Saves grid layouts and the selected style id when the form closes. The style is stored
        /// under PacketGridStyle on the first tab and under UserGridStyle otherwise.
        /// </summary>
        private void PacketList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // gridControl1's layout is saved first, whatever the tab or style.
            BelteTixMain.saveGrid(Name, gridControl1);
            // An empty editor value becomes 0. Convert.ToInt32 also turns null into 0, but any
            // other non-numeric text throws FormatException.
            if (object.Equals(barEditItem1.EditValue, "")) { barEditItem1.EditValue = 0; }
            int id = Convert.ToInt32(barEditItem1.EditValue);
            if (xtraTabControl1.SelectedTabPageIndex == 0)
            {
                if (id == 0)
                {
                    // OpenSubKey with writable true does not create the key and returns null when
                    // it is missing. Style id 0 writes "0" and saves the layout of gridControl1
                    // once more.
                    using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Package", true)) key.SetValue("PacketGridStyle", "0");
                    BelteTixMain.saveGrid(Name, gridControl1);
                }
                else
                {
                    // A chosen style id is stored as its decimal text, for example 3 becomes "3",
                    // and no extra layout save happens.
                    using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Package", true)) key.SetValue("PacketGridStyle", id.ToString());
                }
            }
            else
            {
                if (id == 0)
                {
                    using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Package", true)) key.SetValue("UserGridStyle", "0");
                    // On the other tab, style id 0 saves gridControl4's layout, passing the same
                    // form Name that was used for gridControl1.
                    BelteTixMain.saveGrid(Name, gridControl4);
                }
                else
                {
                    using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix\\Package", true)) key.SetValue("UserGridStyle", id.ToString());
                }
            }
        }
    }
}
