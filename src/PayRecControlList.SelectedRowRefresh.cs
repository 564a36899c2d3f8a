/*
 * A DevExpress form lists pay/receive control records in two grids that share the list
 * oInvoiceList. The constructor binds the lookup editors to shared lists on BelteTixMain and
 * builds a few small fixed option lists with captions from kelimeKontrol. RefReshSelectedRow takes
 * the current filter editors and queries rClient.GetPayRecCalcList again for each selected row of
 * gridView4. It replaces the row in oInvoiceList when a record comes back and removes it when none
 * does, then refreshes the grid and calls toplamlar. Toolbar handlers call export, odemetahsilat,
 * PayRecDelete or LockAndControl, and editor button handlers clear values or swap a group lookup
 * back behind its search editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using BelteTix;
using BelteTix.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using System.Diagnostics;
using DevExpress.XtraGrid.Views.BandedGrid;
namespace BelteTix
{
    public partial class PayRecControlList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Passed unchanged to GetPayRecCalcList on every row refresh.
        /// </summary>
        public bool dopacketfilter = false;

        /// <summary>
        /// Hotel code range passed straight into the refresh query; empty strings go through as
        /// they are.
        /// </summary>
        public string EbHoteCodeBegin = "";
        public string EbHotelCodeEnd = "";
        /// <summary>
        /// Overwritten by RefReshSelectedRow with the pay date editors' range before each row is
        /// queried, so after a refresh they hold the last range used.
        /// </summary>
        public DateTime EbPayDateBegin = new DateTime(1900, 1, 1);
        public DateTime EbPayDateEnd = new DateTime(1900, 1, 1);

        private bool first = true;
        private List<InvoiceCalcControl> invoiceList = new List<InvoiceCalcControl>();
        /// <summary>
        /// Backing list for both Invoicelist and gridlnvoice10; RefReshSelectedRow swaps or removes
        /// items in place, matched by RecId.
        /// </summary>
        private List<PayRecControl> oInvoiceList = new List<PayRecControl>();
        private List<PacketTypeInfo> oPacketTypeList = new List<PacketTypeInfo>();
        private List<ContractRemarkId> ResStatu = new List<ContractRemarkId>();
        private CodeCaptioner oTool = new CodeCaptioner();
        private string strStream = "";
        private System.ComponentModel.IContainer components = null;

        public PayRecControlList()
        {
            InitializeComponent();

            // GetHotelListRegion is called before hotelListRegion is bound, so the sorted source
            // picks up whatever that call leaves in the list.
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            BelteTixMain.GetHotelListRegion();
            sortedHotelsBindingSource.DataSource = BelteTixMain.hotelListRegion;
            currencyBindingSource.DataSource = BelteTixMain.currencyList;
            
            RoomSource.DataSource = BelteTixMain.RoomTypeList;
            BoardSource.DataSource = BelteTixMain.BoardList;
            AdultSource.DataSource = BelteTixMain.AdultTypeList;
            mainRegionBindingSource.DataSource = BelteTixMain.MainregionList;
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            subRegionBindingSource.DataSource = BelteTixMain.SubregionList;
            operatorPriceGroupBindingSource.DataSource = BelteTixMain.OperatorPriceGroupList;
            // Four reservation types with RecId 1 to 4; each caption is looked up through
            // kelimeKontrol, keyed by this form's Name.
            List<ReservationTypeForResTypeName> oRes = new List<ReservationTypeForResTypeName>();
            oRes.Add(new ReservationTypeForResTypeName { RecId = 1, Remark = BelteTixMain.kelimeKontrol(this.Name, "Yeni", false) });
            oRes.Add(new ReservationTypeForResTypeName { RecId = 2, Remark = BelteTixMain.kelimeKontrol(this.Name, "Değişiklik", false) });
            oRes.Add(new ReservationTypeForResTypeName { RecId = 3, Remark = BelteTixMain.kelimeKontrol(this.Name, "İptal", false) });
            oRes.Add(new ReservationTypeForResTypeName { RecId = 4, Remark = BelteTixMain.kelimeKontrol(this.Name, "Pasif", false) });
            ResTypeBindingSource.DataSource = oRes;

            // Of the four status captions, only the fourth goes through kelimeKontrol; the first
            // three are fixed text.
            List<ContractRemarkId> oHotelDes = new List<ContractRemarkId>();
            oHotelDes.Add(new ContractRemarkId { RecId = 1, Remark = "O.K" });
            oHotelDes.Add(new ContractRemarkId { RecId = 2, Remark = "No Show" });
            oHotelDes.Add(new ContractRemarkId { RecId = 3, Remark = "Go Show" });
            oHotelDes.Add(new ContractRemarkId { RecId = 4, Remark = BelteTixMain.kelimeKontrol(this.Name, "Opsiyon", false) });
            ResStSource.DataSource = oHotelDes;

            payProcessTypeBindingSource.DataSource = BelteTixMain.PayProcessTypeList;
            // Five confirmation options, RecId 1 to 5, each with a caption from kelimeKontrol.
            List<ContractRemarkId> oHotelRecD = new List<ContractRemarkId>();
            oHotelRecD.Add(new ContractRemarkId { RecId = 1, Remark = BelteTixMain.kelimeKontrol(this.Name, "Evet", false) });
            oHotelRecD.Add(new ContractRemarkId { RecId = 2, Remark = BelteTixMain.kelimeKontrol(this.Name, "Hayır", false) });
            oHotelRecD.Add(new ContractRemarkId { RecId = 3, Remark = BelteTixMain.kelimeKontrol(this.Name, "Beklemede", false) });
            oHotelRecD.Add(new ContractRemarkId { RecId = 4, Remark = BelteTixMain.kelimeKontrol(this.Name, "Gönderildi", false) });
            oHotelRecD.Add(new ContractRemarkId { RecId = 5, Remark = BelteTixMain.kelimeKontrol(this.Name, "Gönderilmedi", false) });
            HotelConfirmeSource.DataSource = oHotelRecD;


            // Runs after all binding sources are set, so the grid layout is applied over fully
            // bound lookups.
            oTool.UpdateGrid(gridView4, "Reservations", "");

        }

        public int BehaviorType { get; set; }

        public void RefReshSelectedRow()
        {
            // Both grids are rebound to the same list before the selection is read, so edits made
            // below show up in both.
            Invoicelist.DataSource = oInvoiceList;
            gridlnvoice10.DataSource = oInvoiceList;

            gridView4.UpdateSummary();
            // With no rows selected, the filter block is skipped and only the grid refresh and
            // toplamlar run.
            int[] selectedRows = gridView4.GetSelectedRows();
            if (selectedRows.Count() > 0)
            {

                // An empty date editor widens its side of the range: begins fall back to
                // 1900-01-01 and ends to 2099-12-31.
                DateTime EbHotelChckinBegin = dtHotelChckinBgn.EditValue == null ? new DateTime(1900, 1, 1) : Convert.ToDateTime(dtHotelChckinBgn.EditValue);
                DateTime EbHotelChckinEnd = dtHotelChckinEnd.EditValue == null ? new DateTime(2099, 12, 31) : Convert.ToDateTime(dtHotelChckinEnd.EditValue);
                DateTime EbHotelChckOutBegin = dtHotelChckOutBgn.EditValue == null ? new DateTime(1900, 1, 1) : Convert.ToDateTime(dtHotelChckOutBgn.EditValue);
                DateTime EbHotelChckOutEnd = dtHotelChckOutEnd.EditValue == null ? new DateTime(2099, 12, 31) : Convert.ToDateTime(dtHotelChckOutEnd.EditValue);
                DateTime EbInvoiceDateBegin = InvoiceDateBegindateEdit.EditValue == null ? new DateTime(1900, 1, 1) : Convert.ToDateTime(InvoiceDateBegindateEdit.EditValue);
                DateTime EbInvoiceDateEnd = InvoiceDateEnddateEdit.EditValue == null ? new DateTime(2099, 12, 31) : Convert.ToDateTime(InvoiceDateEnddateEdit.EditValue);
                DateTime PayBegin = PaydateBegin.EditValue == null ? new DateTime(1900, 1, 1) : Convert.ToDateTime(PaydateBegin.EditValue);
                DateTime PayEnd = PayDateEnd.EditValue == null ? new DateTime(2099, 12, 31) : Convert.ToDateTime(PayDateEnd.EditValue);
                string EbInvoiceNo = FaturatextEdit13.Text;
                // Convert.ToInt32 on a null EditValue gives 0, so these unset lookups pass 0 just
                // like the ones with an explicit ?? 0.
                Int32 EbHotelRegION = Convert.ToInt32(searchLookUpEdit1.EditValue);
                Int32 EbPersonel = Convert.ToInt32(OperatorsearchLookUpEdit2.EditValue??0);
                Int32 EbOperatorGroupId = Convert.ToInt32(OperatorGrplookUpEdit1.EditValue ?? 0);
                Int32 EbHotelGroupId = Convert.ToInt32(OtelGrplookUpEdit1.EditValue ?? 0);
                Int32 EbCurrencyID = Convert.ToInt32(CurrlookUpEdit1.EditValue);
                Int16 EbCancel = 0;
                // The radio group value is narrowed to Int16; an empty group sends 0.
                EbCancel = (Int16)Convert.ToInt32(radioGroup1.EditValue ?? 0);
                string ResNo = VouchertextEdit1.Text;
                List<int> lstResIdList = new List<int>();
                List<int> lstProIdList = new List<int>();
                // Unlike the other ranges, the record dates fall back to DateTime(1,1,1). An empty
                // end editor therefore becomes 0001-01-01 23:59:59.999 after the stretch below.
                DateTime HotelRcrBegin = dtHotelRcrBegin.EditValue == null ? new DateTime(1, 1, 1) : Convert.ToDateTime(dtHotelRcrBegin.EditValue);
                DateTime HotelRcrEnd = dtHotelRcrdEnd.EditValue == null ? new DateTime(1, 1, 1) : Convert.ToDateTime(dtHotelRcrdEnd.EditValue);
                // The end is stretched to the last second of its day so that records from that
                // whole day match. For example, a chosen day at midnight becomes 23:59:59 with 999
                // milliseconds on that same day.
                HotelRcrEnd = new DateTime(HotelRcrEnd.Year, HotelRcrEnd.Month, HotelRcrEnd.Day, 23, 59, 59, 999);
                // Checked combo values arrive as one string; an empty editor sends "".
                string ResStatus = Convert.ToString(AnacheckedComboBoxEdit2.EditValue ?? "");
                
                // Each selected row is queried on its own, one server call per row.
                foreach (int valInt in selectedRows)
                {
                    // Focus moves to each row in turn, so the last selected row ends up focused.
                    gridView4.FocusedRowHandle = valInt;
                    PayRecControl curRec = (PayRecControl)gridView4.GetRow(valInt);
                    // The row's RecId narrows the query to this record; only the first returned
                    // record is used.
                    Int32 PayRecId = curRec.RecId;
                    try
                    {
                        // Maps the combo index to the flag sent to the server: index 0 gives 1,
                        // index 1 gives 0, index 2 gives 2. Any other index, such as -1 when
                        // nothing is chosen, keeps the default 2.
                        byte GrupVarMi = 2;
                        if (comboBoxEdit1.SelectedIndex == 0) GrupVarMi = 1;
                        if (comboBoxEdit1.SelectedIndex == 1) GrupVarMi = 0;
                        if (comboBoxEdit1.SelectedIndex == 2) GrupVarMi = 2;
                        string ResProcess = Convert.ToString(BalonComboCheckEdit.EditValue);
                        EbPayDateBegin = PayBegin;
                        EbPayDateEnd = PayEnd;
                        string EbPayProcess = Convert.ToString(BalonComboCheckEdit.EditValue);
                        var oCurRow = BelteTixMain.rClient.GetPayRecCalcList(EbHotelChckinBegin, EbHotelChckinEnd, EbHotelChckOutBegin, EbHotelChckOutEnd,
                         EbHotelRegION, EbHotelGroupId, EbOperatorGroupId, EbPersonel, PayRecId, ResNo, EbCurrencyID, EbCancel, EbInvoiceDateBegin,
                         EbInvoiceDateEnd, EbInvoiceNo, dopacketfilter, EbPayDateBegin, EbPayDateEnd, EbHoteCodeBegin,
                         EbHotelCodeEnd, ResStatus, EbDurumcomboBoxEdit.SelectedIndex, HotelRcrBegin, HotelRcrEnd, GrupVarMi, MatchInvNotextEdit1.Text ?? "", EbPayProcess, Convert.ToString(OtelConfcheckedComboBoxEdit2.EditValue ?? ""), Convert.ToString(OpConfcheckedComboBoxEdit3.EditValue ?? ""), Convert.ToString(checkedComboBoxRezType.EditValue ?? ""),
                         checkEditOnlyThisInvoice.Checked,"",proformaCheckEdit.Checked,RezOrOnlyTrOrAll.SelectedIndex,UnSelecteds.Checked, ce_directHotel.Checked).FirstOrDefault();
                        // A returned record means the row still matches the filters. It goes
                        // through ServiceInclude and then replaces the list entry with the same
                        // RecId. A record whose RecId is not in the list is not added.
                        if (oCurRow != null)
                        {//update row
                            ServiceInclude(oCurRow);
                            int index = oInvoiceList.FindIndex(p => p.RecId == oCurRow.RecId);
                            if (index != -1)
                            {
                                oInvoiceList[index] = oCurRow;
                            }
                        }
                        else
                        {// remove row
                            // No result means the record no longer matches the current filters, so
                            // it is taken out of the list.
                            int index = oInvoiceList.FindIndex(p => p.RecId == PayRecId);
                            if (index != -1)
                            {
                                var _curDel = oInvoiceList.Where(p => p.RecId == PayRecId).FirstOrDefault();
                                oInvoiceList.Remove(_curDel);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure on one row shows its message and the loop goes on with the
                        // next selected row.
                        XtraMessageBox.Show(ex.Message, BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            // Runs once after all rows, whether or not any were selected.
            gridlnvoice10.Refresh();
            toplamlar();
        }

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Exports the invoice grid as legacy Excel.
            Export2AnyDocument("xls");
        }

        private void barButtonItem1_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Exports the invoice grid as xlsx.
            Export2AnyDocument("xlsx");
        }

        private void barButtonItem10_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
           
			// Starts odemetahsilat with mode 0.
			odemetahsilat(0);
        }

        private void barButtonItem14_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Deletes through PayRecDelete.
            PayRecDelete();
        }

        private void barButtonItem15_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Also deletes through PayRecDelete.
            PayRecDelete();
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Exports the invoice grid as PDF.
            Export2AnyDocument("pdf");
        }

       
        private void barButtonItem2_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            
        }

     

        private void barButtonItem2_ItemClick_2(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Starts odemetahsilat with mode 0.
            odemetahsilat(0);
        }

        private void barButtonItem21_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Starts odemetahsilat with mode 1.
            odemetahsilat(1);
        }

        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            
            // Starts odemetahsilat with mode 1.
            odemetahsilat(1);
        }

        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Exports the invoice grid as legacy Excel.
            Export2AnyDocument("xls");
        }

        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Exports as "doc", which writes HTML under a .doc name.
            Export2AnyDocument("doc");
        }

        private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Exports the invoice grid as PDF.
            Export2AnyDocument("pdf");
        }

        private void barButtonItem7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            
        }

        /// <summary>
        /// Shared Delete-button handler for several editor types. Each cast is tried in turn, and a
        /// cast that does not fit throws and is swallowed. As a result, only the block matching the
        /// sender's type clears the value and sends the editor to the back, undoing GetGroup's
        /// BringToFront for a group lookup.
        /// </summary>
        private void ButtonClickGroup(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                try
                {
                    ((SearchLookUpEdit)sender).EditValue = null;
                    ((SearchLookUpEdit)sender).SendToBack();
                }
                catch { }
                try
                {
                    ((DateEdit)sender).EditValue = null;
                    ((DateEdit)sender).SendToBack();
                }
                catch { }
                try
                {
                    ((LookUpEdit)sender).EditValue = null;
                    ((LookUpEdit)sender).SendToBack();
                }
                catch { }
            }
        }


        /// <summary>
        /// Delete button empties the currency filter, which the refresh then reads as 0.
        /// </summary>
        private void CurrlookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((LookUpEdit)sender).EditValue = null;
            }
        }
        /// <summary>
        /// Delete button empties the date, so the refresh falls back to the wide default for that
        /// side.
        /// </summary>
        private void dtHotelChckinBgn_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((DateEdit)sender).EditValue = null;
            }
        }

        /// <summary>
        /// On entry, the caret goes to the start of the date text with nothing selected; the three
        /// handlers below do the same for their editors.
        /// </summary>
        private void dtHotelChckinBgn_Enter(object sender, EventArgs e)
        {
            dtHotelChckinBgn.SelectionStart = 0;
            dtHotelChckinBgn.SelectionLength = 0;
        }
        private void dtHotelChckinEnd_Enter(object sender, EventArgs e)
        {
            dtHotelChckinEnd.SelectionStart = 0;
            dtHotelChckinEnd.SelectionLength = 0;
        }
        private void dtHotelChckOutBgn_Enter(object sender, EventArgs e)
        {
            dtHotelChckOutBgn.SelectionStart = 0;
            dtHotelChckOutBgn.SelectionLength = 0;
        }
        private void dtHotelChckOutEnd_Enter(object sender, EventArgs e)
        {
            dtHotelChckOutEnd.SelectionStart = 0;
            dtHotelChckOutEnd.SelectionLength = 0;
        }
        /// <summary>
        /// Exports gridlnvoice10 to the temp folder and opens the file. The name is built from
        /// month, day, four-digit year, hour, minute and second, each padded to two digits except
        /// the year. For example, month 3 and day 7 start the name with "0307".
        /// </summary>
        private void Export2AnyDocument(string Docum)
        {

            string miliseconds = System.DateTime.Now.Month.ToString().PadLeft(2, '0') + System.DateTime.Now.Day.ToString().PadLeft(2, '0') +
                                 System.DateTime.Now.Year.ToString() + System.DateTime.Now.Hour.ToString().PadLeft(2, '0') +
                                 System.DateTime.Now.Minute.ToString().PadLeft(2, '0') +
                                 System.DateTime.Now.Second.ToString().PadLeft(2, '0') + "." + Docum;
            // GetTempPath ends with a directory separator, so plain concatenation gives a valid
            // path.
            string strProjectPath = System.IO.Path.GetTempPath();
            string filePath = strProjectPath + miliseconds;
            string fileNam = "";

            try
            {
                // An extension not matched below exports nothing and leaves fileNam empty. Opening
                // the missing file then fails and lands in the catch.
                if (Docum == "xls")
                {
                    gridlnvoice10.ExportToXls(filePath);
                    fileNam = "Excel Dosyası";
                }
                if (Docum == "xlsx")
                {
                    gridlnvoice10.ExportToXlsx(filePath);
                    fileNam = "Excel Dosyası";
                }
                if (Docum == "pdf")
                {
                    gridlnvoice10.ExportToPdf(filePath);
                    fileNam = "Pdf Dosyası";
                }
                if (Docum == "doc")
                {
                    gridlnvoice10.ExportToHtml(filePath);
                    fileNam = "Word Dosyası";
                }

                // Starts the file with the Open verb, which hands it to the application registered
                // for its extension.
                using (Process process = new Process())
                {
                    process.StartInfo.FileName = filePath;
                    process.StartInfo.Verb = "Open";
                    process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                    process.Start();
                }
            }
            catch
            {
                // Covers both export and open failures. If the export itself throws, fileNam is
                // still empty, so the message is just " Açılamadı." passed through kelimeKontrol.
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, fileNam + " Açılamadı.", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Loads the group list for formName into grouplookup, clears the search editor, and shows
        /// the group lookup on top with its popup open. ButtonClickGroup's Delete path sends it
        /// back again.
        /// </summary>
        private void GetGroup(string formName, SearchLookUpEdit searchlook, LookUpEdit grouplookup)
        {
            grouplookup.Properties.DataSource = BelteTixMain.rClient.GetFormGroupList(formName);
            searchlook.EditValue = null;
            grouplookup.Visible = true;
            grouplookup.BringToFront();
            grouplookup.ShowPopup();
        }

        private void barButtonItem17_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Calls LockAndControl with true, false, false.
            LockAndControl(true, false, false);
        }
    }
}
