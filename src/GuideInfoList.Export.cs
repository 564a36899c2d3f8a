/*
 * Handles the export, bulk-edit and note actions of this form, which shows transfer rows in
 * gridView1 and guide info rows in gridView4. Export buttons either project SamoRezList into a
 * flat list for ExportExcelTool or write a grid to a timestamped temp file and open it. gridView4
 * fills its unbound colbolge column from hotel and subregion lists and sets KisaKod when a guide
 * changes. A hidden panel bulk-edits date, time and guide on the selected gridView4 rows. A second
 * panel sends one note for the selected gridView1 rows to BelteTixMain.rClient.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using System.Diagnostics;
using DevExpress.XtraEditors.Repository;
using System.IO;
using BelteTix.Samo.Data;
using System.Drawing;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraNavBar;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using BelteTix.Helpers;

namespace BelteTix
{
    public partial class GuideInfoList : DevExpress.XtraEditors.XtraForm
    {
        #region Export
        /// <summary>
        /// When UseOnlyTransferInhouse is set, exports a projection of SamoRezList instead of the
        /// grid; otherwise gridControl1 goes to the two-argument Export2AnyDocument.
        /// </summary>
        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (BelteTixMain.RenlatorParamater.UseOnlyTransferInhouse)
            {
                try
                {
                    // Each row looks up its hotel and guide by RecId, and a missing match gives an
                    // empty string. TransferTarihi and InfoTarihi round-trip through
                    // ToShortDateString to drop the time of day. TP counts A + C and leaves out B,
                    // so A=2, C=1, B=1 gives TP 3.
                    var list = SamoRezList.Select(cl => new
                    {

                        TransferTarihi = Convert.ToDateTime(Convert.ToDateTime(cl.DDate).ToShortDateString()),
                        Brand = cl.code1,
                        Market = cl.code3,
                        Uçuş = cl.DFlight,
                        Saat = Convert.ToDateTime(cl.trgTime).ToShortTimeString(),
                        Hizmet = cl.Service,
                        Otel = BelteTixMain.hotelList.Where(p => p.RecId == cl.HotelId).FirstOrDefault() != null ? BelteTixMain.hotelList.Where(p => p.RecId == cl.HotelId).FirstOrDefault().HotelName : "",
                        A = cl.A,
                        C = cl.C,
                        Ig = cl.B,
                        TP = cl.A + cl.C,
                        InfoTarihi = Convert.ToDateTime(Convert.ToDateTime(cl.InfoDate).ToShortDateString()),
                        InfoSaati = Convert.ToDateTime(cl.InfoDate).ToShortTimeString(),
                        GuideName = BelteTixMain.guideList.Where(p => p.RecId == cl.GuideId).FirstOrDefault() != null ? BelteTixMain.guideList.Where(p => p.RecId == cl.GuideId).FirstOrDefault().GuideName : "",
                        GuideCode = BelteTixMain.guideList.Where(p => p.RecId == cl.GuideId).FirstOrDefault() != null ? BelteTixMain.guideList.Where(p => p.RecId == cl.GuideId).FirstOrDefault().GuideCode : "",
                        cl.Remark
                    }).ToList();
                    // Any exception while building or exporting this list shows an error message.
                    ExportExcelTool.ExportDocument(this, list, "xls");
                }
                catch
                {
                    // The bare catch turns any projection or export failure into this message box,
                    // with both texts passed through kelimeKontrol.
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Excel Dosyası" + " " + "Açılamadı." + "", false), BelteTixMain.kelimeKontrol(Name, "" + "Dikkat" + "", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
                this.Export2AnyDocument("xls", gridControl1);
        }
        /// <summary>
        /// Builds the file name as two-digit month and day, four-digit year, then two-digit 24-hour
        /// hour, minute and second, plus the extension. Two exports in the same second reuse the
        /// same name.
        /// </summary>
        private void Export2AnyDocument(string Docum)
        {
            string ExportAdi = DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0') + DateTime.Now.Year.ToString() + DateTime.Now.Hour.ToString().PadLeft(2, '0') + DateTime.Now.Minute.ToString().PadLeft(2, '0') + DateTime.Now.Second.ToString().PadLeft(2, '0') + "." + Docum;
            // GetTempPath returns a path ending in a separator, so plain concatenation forms a
            // valid file path.
            string AppPath = System.IO.Path.GetTempPath();
            string ExportAdresi = AppPath + ExportAdi;
            string DocAdi = "";
            try
            {
                // Only "xls", "xlsx", "pdf" and "doc" write a file, and "doc" writes HTML content
                // under a .doc name. Any other value writes nothing, so opening the file fails and
                // lands in the catch with DocAdi still empty.
                if (Docum == "xls")
                {
                    InfoGridControl.ExportToXls(ExportAdresi);
                    DocAdi = "Excel Dosyası";
                }
                if (Docum == "xlsx")
                {
                    InfoGridControl.ExportToXlsx(ExportAdresi);
                    DocAdi = "Excel Dosyası";
                }
                if (Docum == "pdf")
                {
                    InfoGridControl.ExportToPdf(ExportAdresi);
                    DocAdi = "Pdf Dosyası";
                }
                if (Docum == "doc")
                {
                    InfoGridControl.ExportToHtml(ExportAdresi);
                    DocAdi = "Word Dosyası";
                }
                // The "Open" verb asks the shell to open the new file with the application
                // associated with its extension.
                using (Process OpenDoc = new Process())
                {
                    OpenDoc.StartInfo.FileName = ExportAdresi;
                    OpenDoc.StartInfo.Verb = "Open";
                    OpenDoc.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                    OpenDoc.Start();
                }
            }
            catch
            {
                // DocAdi holds the label set before the failure, so an export that throws before
                // its assignment shows the message without a file type.
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, DocAdi + " " + "Açılamadı." + "", false), BelteTixMain.kelimeKontrol(Name, "" + "Dikkat" + "", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region colbolge
        private void gridView1_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Runs after a cell edit and acts only on the guide column. It reads GuideId from the row
        /// object rather than from e.Value. It copies the matching guide's Code3 into KisaKod and
        /// leaves KisaKod as it was when no guide has that RecId.
        /// </summary>
        private void gridView4_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column == colGuideId2)
            {
                if (e.Value != null)
                {
                    MyInfo info = (MyInfo)gridView4.GetRow(e.RowHandle);


                    var rgd = BelteTixMain.guideList.FirstOrDefault(c => c.RecId == Convert.ToInt32(info.GuideId));
                    if (rgd != null)
                    {
                        info.KisaKod = rgd.Code3;
                    }
                }
            }
        }

        /// <summary>
        /// Supplies colbolge, an unbound column. The hotel is matched by name, not id, and its
        /// Region1.SubRegionId selects the subregion whose Code is shown. A blank hotel name or a
        /// failed lookup leaves the cell empty.
        /// </summary>
        private void gridView4_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {


            if (e.Column == colbolge)
            {
                // Casting a null e.Row yields null, so the null check that follows is enough.
                MyInfo info = (MyInfo)e.Row;

                if (e.Row != null)
                {

                    if ((info.Otel ?? "") != "")
                    {
                        // Leaves the value empty if no hotel has this name or its subregion is not
                        // in SubregionList.
                        var hotel = BelteTixMain.hotelList.FirstOrDefault(c => c.HotelName == info.Otel);
                        var subregion = hotel != null ? BelteTixMain.SubregionList.Where(f => f.RecId == hotel.Region1.SubRegionId).FirstOrDefault() : null;
                        if (subregion != null) e.Value = subregion.Code;
                    }


                }
            }


        }

        /// <summary>
        /// Opens the customer detail form as an MDI child of whichever open form is named
        /// "MainForm".
        /// </summary>
        private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GuideInfoCustomerDetailForm GuideInfoCustomerDetailForm = new GuideInfoCustomerDetailForm();
            GuideInfoCustomerDetailForm.MdiParent = (MainForm)System.Windows.Forms.Application.OpenForms["MainForm"];
            GuideInfoCustomerDetailForm.Show();
        }

        /// <summary>
        /// Clears the three editors because panelokBtn_Click treats a null editor as "leave this
        /// field unchanged". The location puts the panel's right and bottom edges at the form's
        /// centre. For example, a 1000x600 client area and a 300x200 panel give (200, 100).
        /// </summary>
        private void barButtonItem7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.gridView4.SelectedRowsCount > 0)
            {
                paneldateEdit.EditValue = null;
                panelGuideEdit.EditValue = null;
                paneltimeEdit.EditValue = null;

                Point location = new Point((this.ClientSize.Width / 2 - panelControl2.Width), (this.ClientSize.Height / 2 - panelControl2.Height));
                panelControl2.Location = location;
                panelControl2.Visible = true;
            }
        }

        /// <summary>
        /// Shows the context menu only for a right click that lands on a data row, not on headers
        /// or empty space.
        /// </summary>
        private void gridView4_MouseUp(object sender, MouseEventArgs e)
        {
            var grid = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (grid == null) return;

            var hitInfo = grid.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));

            if (e.Button == MouseButtons.Right && hitInfo.InRow)
            {
                popupMenu1.ShowPopup(Control.MousePosition);
            }
        }

        /// <summary>
        /// Choosing No keeps the panel open. Choosing Yes applies every non-null editor to every
        /// selected row, then hides the panel.
        /// </summary>
        private void panelokBtn_Click(object sender, EventArgs e)
        {
            DialogResult dr = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Seçili satırlar güncellensin mi?" + "", false), "", MessageBoxButtons.YesNo);
            if (dr == System.Windows.Forms.DialogResult.No)
            {

            }
            else
            {

                var rowHandles = gridView4.GetSelectedRows();
                foreach (var rowHandle in rowHandles)
                {
                    // Date and time are stored as "dd.MM.yyyy HH:mm" strings. The date step keeps
                    // the existing time read from colInfoSaati. The time step runs second and
                    // re-reads colInfoTarihi, so when both editors are filled the row gets the new
                    // date combined with the new time.
                    if (paneldateEdit.EditValue != null)
                    {
                        string _time = Convert.ToDateTime(this.gridView4.GetRowCellValue(rowHandle, colInfoSaati)).ToString("HH:mm");
                        this.gridView4.SetRowCellValue(rowHandle, colInfoTarihi, Convert.ToDateTime(paneldateEdit.EditValue).ToString("dd.MM.yyyy") + " " + _time);
                    }
                    if (paneltimeEdit.EditValue != null)
                    {
                        string _date = Convert.ToDateTime(this.gridView4.GetRowCellValue(rowHandle, colInfoTarihi)).ToString("dd.MM.yyyy");
                        this.gridView4.SetRowCellValue(rowHandle, colInfoSaati, _date + " " + Convert.ToDateTime(paneltimeEdit.EditValue).ToString("HH:mm"));
                    }
                    // Setting the guide through SetRowCellValue raises CellValueChanged, so
                    // gridView4_CellValueChanged also updates KisaKod.
                    if (panelGuideEdit.EditValue != null)
                    {
                        this.gridView4.SetRowCellValue(rowHandle, colGuideId2, Convert.ToInt32(panelGuideEdit.EditValue));
                    }
                }
                panelControl2.Visible = false;
            }
        }

        private void panelcloseBtn_Click(object sender, EventArgs e)
        {
            panelControl2.Visible = false;
        }

        /// <summary>
        /// Exports the guide info grid, unlike barButtonItem5, which exports gridControl1 or the
        /// projected list.
        /// </summary>
        private void barButtonItem8_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Export2AnyDocument("xls", InfoGridControl);
        }

        /// <summary>
        /// Resets the note text before showing the note panel, so an earlier note is not resent.
        /// </summary>
        private void barButtonItem9_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            textBox1.Text = "";
            panelControl3.Show();
        }

        /// <summary>
        /// gridView1 reacts on MouseDown and opens popupMenu2, while gridView4 uses MouseUp with
        /// popupMenu1.
        /// </summary>
        private void gridView1_MouseDown(object sender, MouseEventArgs e)
        {
            var grid = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (grid == null) return;

            var hitInfo = grid.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));

            if (e.Button == MouseButtons.Right && hitInfo.InRow)
            {
                popupMenu2.ShowPopup(Control.MousePosition);
            }
        }
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            panelControl3.Hide();
        }

        /// <summary>
        /// Does nothing without a selection and asks for a note when the text is empty. Otherwise
        /// it hides the panel and shows the wait form only if it is not already visible.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            if (gridView1.GetSelectedRows().Count() > 0)
            {
                if (string.IsNullOrEmpty(textBox1.Text))
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Not giriniz", false));
                }
                else
                {
                    panelControl3.Hide();

                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.ShowWaitForm();
                    }
                    List<SamoInfo> SelList = new List<SamoInfo>();
                    // Rows that return null from GetRow are skipped, and if none remain no request
                    // is sent.
                    foreach (var rowHandle in gridView1.GetSelectedRows())
                    {
                        SamoInfo info = (SamoInfo)gridView1.GetRow(rowHandle);
                        if (info != null) SelList.Add(info);
                    }
                    if (SelList.Any())
                    {
                        // Each request identifies a row by transfer date, guide, hotel and flight.
                        // A null id becomes 0 through GetValueOrDefault, and every request carries
                        // the same note text.
                        List<InfoNoteRequest> rl = new List<InfoNoteRequest>();
                        foreach (SamoInfo k in SelList)
                        {
                            InfoNoteRequest r = new InfoNoteRequest();
                            r.TransferDate = Convert.ToDateTime(k.DDate);
                            r.GuideId = k.GuideId.GetValueOrDefault();
                            r.HotelId = k.HotelId.GetValueOrDefault();
                            r.FlightId = k.FlightId.GetValueOrDefault();
                            r.Note = textBox1.Text;
                            rl.Add(r);
                        }
                        var rr = BelteTixMain.rClient.UpdateInfoNote(rl);

                        // A nonzero ErrorType closes the wait form before showing the server
                        // message so the message is not hidden behind it. Success triggers
                        // simpleButton1's click handler instead.
                        if (rr.ErrorType != 0)
                        {
                            if (BelteTixMain.Splash.IsSplashFormVisible)
                            {
                                BelteTixMain.Splash.CloseWaitForm();
                            }
                            XtraMessageBox.Show(rr.Message);
                        }
                        else
                        {
                            simpleButton1.PerformClick();
                        }
                    }
                    // Closes the wait form on every path that reached this point. The visibility
                    // check avoids closing it twice after an error.
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer components container before the base form releases its own
        /// resources.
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
