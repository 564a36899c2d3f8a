/*
 * Loads the tour ticket control grid from the remote client, keeps it up to date, and sets up the
 * form that holds it. DataRefresh reads every filter editor into ID lists, mode codes, IDs, ranges
 * and texts. It fetches the ticket rows and the commission totals, sorts the rows by RecId so
 * PaymentDiffAndHide can flag repeated rows of one ticket, and binds both results. TicketRefresh
 * and TicketRefreshGroup later swap single tickets' rows in oFilteredTicketList in place, so the
 * grid position is kept. The Load handler fills the editors whose values and captions DataRefresh
 * parses, and applies saved layouts and rights; closing asks for confirmation and saves the grid
 * and layout.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout.Events;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using BelteTix.WebApiClient;
using DevExpress.XtraTab;
using BelteTix.Framework;
using DevExpress.XtraPrinting;

namespace BelteTix
{
    public partial class TourCalcControlList : DevExpress.XtraEditors.XtraForm
    {
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // The button only reruns the full query with the current filter values.
            DataRefresh();
        }

        public void DataRefresh()
        {
            string[] strMusteriId;
            // A checked combo's EditValue is a comma-separated string of the checked ValueMember
            // IDs, here currency RecIds bound in the Load handler.
            string Splitter = ((CollectCurrcheckedComboBoxEdit3.EditValue).ToString().Trim());
            
            strMusteriId = Splitter.Split(',');
            List<Int32> Currency = new List<Int32>();
            Int32 i = 0;
            // With nothing checked, the split yields one empty token, so the list stays empty;
            // Convert.ToInt32 accepts the space that may follow each comma.
            if (strMusteriId[0].Trim().Length > 0)
            {
                foreach (string j in strMusteriId)
                {
                    Currency.Add(Convert.ToInt32(j));
                    i++;
                }
            }
            List<Int32> CollectTicket = new List<Int32>();
            if (!string.IsNullOrEmpty(memoEditTicketNo .Text))
            {
                // Ticket numbers may be typed one per line or comma-separated, so line breaks
                // become commas. Empty tokens are skipped and repeats dropped, e.g. "12\r\n15,12"
                // gives [12, 15].
                String sMsg = memoEditTicketNo.Text.Replace("\r\n", ",");
                var values = sMsg.Split(',');
                foreach (var s in values)
                {
                    if (!string.IsNullOrEmpty(s))
                    {
                        var num = Convert.ToInt32(s);

                        if (!CollectTicket.Contains(num))
                        {
                            CollectTicket.Add(num);
                        }
                    }
                }
            }
            string[] strTestCollectType;
            // Holds the checked payment method IDs bound from PaymentMethodList, parsed the same
            // way as the currencies.
            string tesSplitter = ((CollectCollectTypecheckedComboBoxEdit.EditValue).ToString().Trim());
            strTestCollectType = tesSplitter.Split(',');
            List<Int32> TestCollectType = new List<Int32>();
            i = 0;
            if (strTestCollectType[0].Trim().Length > 0)
            {
                foreach (string j in strTestCollectType)
                {
                    TestCollectType.Add(Convert.ToInt32(j));
                    i++;
                }
            }
            int cancelType = 0;
            string[] strCollectFilter;
            // The cancel combo is read by its caption text, and the captions are compared with the
            // same translated words that the Load handler put into the combo.
            strCollectFilter = CancelcheckedComboBoxEdit.Text.ToString().Trim().Split(',');
            // i starts at 1 and grows once per token, so it ends at 3 exactly when two captions
            // are checked. Both states checked means no cancel filter, so cancelType falls back to
            // 0.
            i = 1;
            foreach (string j in strCollectFilter)
            {
                if (j == BelteTixMain.kelimeKontrol(this.Name, "İptal Olan"))
                {
                    cancelType = 1;
                }
                if (j == BelteTixMain.kelimeKontrol(this.Name, "İptal Olmayan"))
                {
                    cancelType = 2;
                }
                i++;
            }
            if (i == 3)
            {
                cancelType = 0;
            }

            int collectType = 0;
            string[] collectFilter;
            // Tokens are trimmed here, so captions after a comma still match. Codes: 1 collected,
            // 2 not collected, 3 payment expected.
            collectFilter = CollectFiltercheckedComboBoxEdit.Text.ToString().Trim().Split(',').Select(s => s.Trim()).ToArray();
            List<Int32> test = new List<Int32>();
            i = 1;
            foreach (string j in collectFilter)
            {
                if (j == BelteTixMain.kelimeKontrol(this.Name, "Tahsil Edilen"))
                {
                    collectType = 1;
                }
                if (j == BelteTixMain.kelimeKontrol(this.Name, "Tahsil Edilmeyen"))
                {
                    collectType = 2;
                }
                if (j == BelteTixMain.kelimeKontrol(this.Name, "Ödeme Beklenen"))
                {
                    collectType = 3;
                }
                i++;
            }
            // With exactly two of the three captions checked, i reaches 3 and collectType is reset
            // to 0, which sends no collection filter.
            if (i == 3)
            {
                collectType = 0;
            }

            string[] strCollectDescType;
            // Holds the checked IDs from CollectTypeList; an empty selection leaves the list
            // empty.
            string CollectTypeSplitter = ((CollectTypecheckedComboBoxEdit.EditValue).ToString().Trim());

            strCollectDescType = CollectTypeSplitter.Split(',');
            List<Int32> CollectType = new List<Int32>();
            i = 0;
            if (strCollectDescType[0].Trim().Length > 0)
            {
                foreach (string j in strCollectDescType)
                {
                    CollectType.Add(Convert.ToInt32(j));
                    i++;
                }
            }
            // 3 is the "no accounting filter" code. The captions compared below are literal
            // Turkish words, not passed through kelimeKontrol.
            int accType = 3;

            string[] accFilter;
            accFilter = Muhasebelesme.Text.ToString().Trim().Split(',');
            i = 1;
            foreach (string j in accFilter)
            {
                if (j == "Muhasebeleşmeyen")
                {
                    accType = 0;
                }
                if (j == "Muhasebeleşen")
                {
                    accType = 1;
                }
                i++;
            }
            // Both accounting states checked gives two tokens, so i is 3 and the filter returns to
            // 3.
            if (i == 3)
            {
                accType = 3;
            }
            DateTime DateBegin = CollectDateBegin.DateTime;
            DateTime accdate = dateEditAcc.DateTime;

            DateTime DateEnd = CollectDateEnd.DateTime;
            String RefNoBegin = CollectVoucherBegin.Text;
            String RefNoEnd = CollectVoucherEnd.Text;
            string accUser = accUserLookUp.Text ?? "";
            int TourID = 0;
            int GuideId = 0;
            int ChiefGuideId = 0;
            int SubRegionID = 0;
            int TransferRegionId = 0;
            int HotelId = 0;
            int OperatorId = 0;
            int HotelSearchId = 0;
            int FiyatGrubuId = 0;
            int HotelGrpSearchId = 0;
            int OperatorSearchId = 0;
            int OperatorGrpSearchId = 0;
            int HotelGrpId = 0;
            int OperatorGrpId = 0;
            // Each unset lookup stays 0 and is sent as 0 to the service. A set value is unboxed
            // straight to Int32.
            if (tourLookUpEdit.EditValue != null)
            {
                TourID = (Int32)tourLookUpEdit.EditValue;
            }
            if (guideLookUpEdit.EditValue != null)
            {
                GuideId = (Int32)guideLookUpEdit.EditValue;
            }
            if (chiefGuideLookUpEdit.EditValue != null)
            {
                ChiefGuideId = (Int32)chiefGuideLookUpEdit.EditValue;
            }
            if (subRegionLookUpEdit.EditValue != null)
            {
                SubRegionID = (Int32)subRegionLookUpEdit.EditValue;
            }
            if (TransferRegionlookUpEdit.EditValue != null)
            {
                TransferRegionId = (Int32)TransferRegionlookUpEdit.EditValue;
            }

            if (HotelsearchLookUpEdit.EditValue != null)
            {
                HotelId = (Int32)HotelsearchLookUpEdit.EditValue;
            }
            if (OperatorsearchLookUpEdit.EditValue != null)
            {
                OperatorId = (Int32)OperatorsearchLookUpEdit.EditValue;
            }
            if (searchLookUpEdit1.EditValue != null)
            {
                FiyatGrubuId = (Int32)searchLookUpEdit1.EditValue;
            }
            if (searchLookUpEdit2.EditValue != null)
            {
                HotelSearchId = (Int32)searchLookUpEdit2.EditValue;
            }
            if (searchLookUpEdit3.EditValue != null)
            {
                HotelGrpSearchId = (Int32)searchLookUpEdit3.EditValue;
            }
            if (searchLookUpEdit4.EditValue != null)
            {
                OperatorSearchId = (Int32)searchLookUpEdit4.EditValue;
            }
            if (searchLookUpEdit5.EditValue != null)
            {
                OperatorGrpSearchId = (Int32)searchLookUpEdit5.EditValue;
            }
            if (OtelGrpsearchLookUpEdit.EditValue != null)
            {
                HotelGrpId = (Int32)OtelGrpsearchLookUpEdit.EditValue;
            }
            if(OperatorGrpsearchLookUpEdit.EditValue != null)
            {
                OperatorGrpId = (Int32)OperatorGrpsearchLookUpEdit.EditValue;
            }
            // Details uses -1 rather than 0 when its lookup is empty.
            int Details = -1;
            if (searchLookUpEdit7.EditValue != null)
            {
                Details = (Int32)searchLookUpEdit7.EditValue;
            }
            int TicketNoBegin = Convert.ToInt32(ticketNoBeginSpinEdit.EditValue);
            int TicketNoEnd = Convert.ToInt32(ticketNoEndSpinEdit.EditValue);
            DateTime SalesDateBegin = salesDateBeginDateEdit.DateTime;
            DateTime SalesDateEnd = salesDateEndDateEdit.DateTime;
            DateTime TourDateBegin = tourDateBeginDateEdit.DateTime;
            DateTime TourDateEnd = tourDateEndDateEdit.DateTime;
            String SerialNoBegin = serialBeginTextEdit.Text;
            String SerialNoEnd = serialEndTextEdit.Text;
            String MakbuzNoBegin = Convert.ToString(MakbuzNoBas.EditValue);
            String MakbuzNoEnd = Convert.ToString(MakbuzNoBit.EditValue);
            DateTime MakbuzTarihBegin = MakbuzTarBas.DateTime;
            DateTime MakbuzTarihEnd = MakbuzTarBit.DateTime;
            bandedGridView1.Focus();
            int Free = 0;
            if (FreecheckEdit2.Checked)
            {
                Free = 1;
            }
            // The wait cursor is set back to Default only at the end of this method.
            this.Cursor = Cursors.WaitCursor;
            string SlipCode = slipNoText.Text;
            string sGroup1 = txtGroup1.Text;
            string sGroup2 = txtGroup2.Text;
            string sGroup3 = txtGrup3.Text;
            string sGroup4 = txtGroup4.Text;
            string sGroup5 = txtGroup5.Text;
            string sHotelEmail = textEdit2.Text;
            // Convert.ToString turns a null EditValue into an empty string, while the next three
            // editors use ?? "" for the same effect.
            string invoiced = Convert.ToString(searchLookUpEdit6.EditValue);
            string txtOption = (checkedComboBoxEdit2.EditValue ?? "").ToString();
            string envelope = (envelopeCombo.EditValue ?? "").ToString();
            string accStatus = (accCombo.EditValue ?? "").ToString();

            // The service call takes every filter, including the ticket number list, and returns
            // ticket rows. A ticket can have several rows, one per collection, all sharing its
            // RecId.
            oFilteredTicketList = BelteTixMain.rClient.GetTourCalcControlList(TourID, GuideId, ChiefGuideId, 
                SalesDateBegin, SalesDateEnd, TourDateBegin, TourDateEnd,
                SubRegionID, SerialNoBegin, SerialNoEnd, TicketNoBegin, TicketNoEnd, TransferRegionId, Currency, TestCollectType, CollectType, RefNoBegin, RefNoEnd, DateBegin, DateEnd, collectType, cancelType, Free,
                FiyatGrubuId, HotelSearchId, HotelGrpSearchId, OperatorSearchId, OperatorGrpSearchId, HotelId, HotelGrpId, OperatorId, OperatorGrpId, MakbuzNoBegin, MakbuzNoEnd, MakbuzTarihBegin, MakbuzTarihEnd, accType, sGroup1, sGroup2, sGroup3, sGroup4, sGroup5, sHotelEmail, txtOption, invoiced, SlipCode, Details, envelope, accStatus, accdate, accUser, CollectTicket)
                .OrderBy(c => c.RecId)
                .ToList();
            // Rows must be sorted by RecId so that all rows of one ticket are adjacent, which
            // PaymentDiffAndHide needs to flag repeats.
            oFilteredTicketList = oFilteredTicketList.OrderBy(p => p.RecId).ToList();

            // Runs before the voucher filter below, so the hide flags are worked out on the full
            // result.
            PaymentDiffAndHide(oFilteredTicketList);

            // Voucher filter by caption: "Olan" keeps rows with a collection voucher number,
            // "Olmayan" keeps rows without one (null counts as empty), and "Tümü" or any other
            // text keeps all rows.
            if (checkedComboBoxEdit1.Text == BelteTixMain.kelimeKontrol(this.Name, "Olan"))
            {
                oFilteredTicketList = oFilteredTicketList.Where(c => (c.ColVoucherNo ?? "") != "").ToList();
            }
            if (checkedComboBoxEdit1.Text == BelteTixMain.kelimeKontrol(this.Name, "Olmayan"))
            {
                oFilteredTicketList = oFilteredTicketList.Where(c => (c.ColVoucherNo ?? "") == "").ToList();
            }
            

            gridControl99299.DataSource = oFilteredTicketList;

            // With no rows, the participant counters and the small Yet/Çoc/Beb summary table are
            // zeroed here. The table has four rows: sold, cancelled, total joined and total free.
            if (bandedGridView1.RowCount == 0)
            {
                katilanBebSpinEdit.EditValue = 0;
                katilanCocSpinEdit.EditValue = 0;
                katilanYetspinEdit.EditValue = 0;
                iptalBebSpinEdit.EditValue = 0;
                iptalCocSpinEdit.EditValue = 0;
                iptalYetSpinEdit.EditValue = 0;
                topBebSpinEdit.EditValue = 0;
                topCocSpinEdit.EditValue = 0;
                topYetSpinEdit.EditValue = 0;
                FreeYetspinEdit.EditValue = 0;
                FreeCocspinEdit.EditValue = 0;
                FreeBebspinEdit.EditValue = 0;

                DataTable dtResult = new DataTable();
                dtResult.Columns.Add("*", typeof(string));
                dtResult.Columns.Add("Yet", typeof(string));
                dtResult.Columns.Add("Çoc", typeof(string));
                dtResult.Columns.Add("Beb", typeof(string));



                DataRow nr = dtResult.NewRow();
                nr["*"] = "Satılan";
                nr["Yet"] = "0";
                nr["Çoc"] = 0;
                nr["Beb"] = 0;
                dtResult.Rows.Add(nr);
                nr = dtResult.NewRow();
                nr["*"] = "İptal";
                nr["Yet"] = "0";
                nr["Çoc"] = 0; ;
                nr["Beb"] = 0;
                dtResult.Rows.Add(nr);

                nr = dtResult.NewRow();
                nr["*"] = "Top.Katılan";
                nr["Yet"] = "0";
                nr["Çoc"] = 0;
                nr["Beb"] = 0;
                dtResult.Rows.Add(nr);
                nr = dtResult.NewRow();
                nr["*"] = "Top.Free";
                nr["Yet"] = "0";
                nr["Çoc"] = 0;
                nr["Beb"] = 0;
                dtResult.Rows.Add(nr);
                gridControl1.DataSource = dtResult;

            }

            // Commission totals get the filters only through accType. The group texts, hotel
            // e-mail, option, invoiced, slip, details, envelope, accounting status, date, user and
            // ticket list are not sent.
            ListComTotal =
             BelteTixMain.rClient.GetCommTotalForTourCalc(TourID, GuideId, ChiefGuideId, SalesDateBegin, SalesDateEnd, TourDateBegin, TourDateEnd,
                SubRegionID, SerialNoBegin, SerialNoEnd, TicketNoBegin, TicketNoEnd, TransferRegionId, Currency, TestCollectType, CollectType, RefNoBegin, RefNoEnd, DateBegin, DateEnd, collectType,  cancelType, Free,
                FiyatGrubuId, HotelSearchId, HotelGrpSearchId, OperatorSearchId, OperatorGrpSearchId, HotelId, HotelGrpId, OperatorId,
                OperatorGrpId, MakbuzNoBegin, MakbuzNoEnd, MakbuzTarihBegin, MakbuzTarihEnd, accType
                );

            gridControl7.DataSource = ListComTotal;
            // Recalculates the totals after both grids are bound.
            toplamAl(false);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sets each row's PaymentDiff, and hides every row of a ticket but its first.
        /// </summary>
        static void PaymentDiffAndHide(List<TourCalcControl> rows)
        {
            // acc holds the RecId of the previous row. 0 means no row seen yet.
            var acc = 0;
            foreach (TourCalcControl item in rows)
            {
                // A null collected amount counts as 0. If the row's currency differs from the
                // collection currency, the amount is converted with ColRate. For example, amount
                // 50 at rate 30 gives 1500, and NetPrice 1600 then gives a PaymentDiff of 100.
                decimal nTicketNetFiyat = Convert.ToDecimal(item.ColAmount.GetValueOrDefault());

                if (item.Currency != item.ColCurrencyId)
                {
                    nTicketNetFiyat = Convert.ToDecimal((item.ColAmount.GetValueOrDefault() * item.ColRate.GetValueOrDefault()));
                }

                decimal nNetFiyat = Convert.ToDecimal(item.NetPrice);
                item.PaymentDiff = nNetFiyat - nTicketNetFiyat;

                // Only a row whose RecId equals the one just before it is hidden, e.g. RecIds 5,
                // 5, 7 give false, true, false. Rows with RecId 0 keep acc at 0 and are never
                // hidden.
                if (acc == 0)
                {
                    acc = item.RecId;
                    item.hide = false;
                }
                else
                {
                    item.hide = false;
                    if (item.RecId == acc)
                    {
                        item.hide = true;
                    }
                    else
                        acc = item.RecId;
                }
            }
        }

        public void TicketRefresh(int TicketId)
        {
            // The focused row handle is saved so the user stays on the same grid row after the
            // rebind.
            int refocus = bandedGridView1.FocusedRowHandle;

            // Fetches the current rows of one ticket and recomputes their PaymentDiff and hide
            // flags on their own.
            List<BelteTix.Data.TourCalcControl> oldTicketCollect = BelteTixMain.rClient.GetTourCalcControl(TicketId);
            PaymentDiffAndHide(oldTicketCollect);
            // The fresh rows go where the ticket's first old row was, so the order of the list is
            // kept. The ticket must already be in the list and the service must return at least
            // one row; otherwise oldTicketCollect[0] or InsertRange with index -1 throws.
            int delRecord = oFilteredTicketList.FindIndex(p => p.RecId == oldTicketCollect[0].RecId);
            oFilteredTicketList.RemoveAll(p => p.RecId == oldTicketCollect[0].RecId);
            oFilteredTicketList.InsertRange(delRecord, oldTicketCollect);
            // The grid is bound to a copy of the list, not the list itself. The voucher filter
            // from DataRefresh is not applied again to the inserted rows.
            gridControl99299.DataSource = oFilteredTicketList.ToList();
            toplamAl(false);

            bandedGridView1.FocusedRowHandle = refocus;

        }

        public void TicketRefreshGroup(List<BelteTix.Data.TourCalcControl> oRefTicket)
        {
            int refocus = bandedGridView1.FocusedRowHandle;

            // Each ticket is replaced in turn, and its index is looked up in the list as it stands
            // after earlier replacements, so shifts caused by a different row count for a previous
            // ticket are taken into account.
            foreach (BelteTix.Data.TourCalcControl oGrpRefTicket in oRefTicket)
            {
                List<BelteTix.Data.TourCalcControl> oldTicket = BelteTixMain.rClient.GetTourCalcControl(oGrpRefTicket.RecId);
                int delRecord = oFilteredTicketList.FindIndex(p => p.RecId == oldTicket[0].RecId);
                oFilteredTicketList.RemoveAll(p => p.RecId == oldTicket[0].RecId);

                // The flags are computed on the fetched rows alone; computing them after the
                // removal does not change them.
                PaymentDiffAndHide(oldTicket);

                oFilteredTicketList.InsertRange(delRecord, oldTicket);
            }
            // The grid is rebound and the totals are recalculated once, after all tickets are
            // replaced.
            gridControl99299.DataSource = oFilteredTicketList.ToList();
            toplamAl(false);

            bandedGridView1.FocusedRowHandle = refocus;

        }

        private void TourCalcControl_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Only a Yes answer lets the form close, and only then are the grid columns and layout
            // saved under the form's name. No sets e.Cancel and keeps the form open.
            if (MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name,"Form Kapatılsın mı?"),BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                BelteTixMain.saveGrid(this.Name, gridControl99299);
                BelteTixMain.savelayout(this.Name, layoutControl1);
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void TourCalcControl_Load(object sender, EventArgs e)
        {
            userBindingSource.DataSource = BelteTixMain.rClient.GetUserlist();

            // Labels, buttons and check boxes placed directly on the panel are taken out of the
            // tab order. GetType equality matches these exact types only, not subclasses.
            foreach (Control ctrl in panelControl2.Controls)
            {
                if (ctrl.GetType() == typeof(LabelControl))
                {
                    ctrl.TabIndex = 10000;
                    ctrl.TabStop = false;
                }
                if (ctrl.GetType() == typeof(SimpleButton))
                {
                    ctrl.TabIndex = 10000;
                    ctrl.TabStop = false;
                }
                if (ctrl.GetType() == typeof(CheckEdit))
                {
                    ctrl.TabIndex = 10000;
                    ctrl.TabStop = false;
                }
            }
            // All five dropdowns share the same 350x350 minimum popup size.
            Size size = new Size();
            size.Height = 350;
            size.Width = 350;
            guideLookUpEdit.Properties.PopupFormMinSize = size;
            subRegionLookUpEdit.Properties.PopupFormMinSize = size;
            chiefGuideLookUpEdit.Properties.PopupFormMinSize = size;
            tourLookUpEdit.Properties.PopupFormMinSize = size;
            TransferRegionlookUpEdit.Properties.PopupFormMinSize = size;
            // The grid is initialized before loadGrid so that saved settings can be applied to
            // existing columns. The default layout is registered before the saved one is loaded,
            // and the rights check runs last, over the loaded layout.
            gridControl99299.ForceInitialize();
            BelteTixMain.loadGrid(this.Name, gridControl99299);
            BelteTixMain.AddDefaultLayout(layoutControl1, this.Name);
            BelteTixMain.loadlayout(this.Name, layoutControl1);
            oTool.checklayoutRight("TourCalcControl", layoutControl1);
            // Item 4 is hidden whenever item 3 is hidden by the layout or by the rights check.
            if (layoutControlItem3.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Never)
            {
                layoutControlItem4.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            // ValueMember decides which IDs DataRefresh parses from EditValue: currency RecId
            // here, and Id for payment methods and collection types.
            CollectCurrcheckedComboBoxEdit3.Properties.DisplayMember = "CurencyCode";
            CollectCurrcheckedComboBoxEdit3.Properties.ValueMember = "RecId";
            CollectCurrcheckedComboBoxEdit3.Properties.DataSource = BelteTixMain.currencyList;

            CollectCollectTypecheckedComboBoxEdit.Properties.DisplayMember = "Remark";
            CollectCollectTypecheckedComboBoxEdit.Properties.ValueMember = "Id";
            CollectCollectTypecheckedComboBoxEdit.Properties.DataSource = BelteTixMain.PaymentMethodList;

            CollectTypecheckedComboBoxEdit.Properties.DisplayMember = "Remark";
            CollectTypecheckedComboBoxEdit.Properties.ValueMember = "Id";
            CollectTypecheckedComboBoxEdit.Properties.DataSource = BelteTixMain.CollectTypeList;

            // Reads the "Genel" permission entry of this form. If none exists, FirstOrDefault
            // gives null and reading RecId throws.
            var oldAuthority = BelteTixMain.AuthorityList.Where(cl => cl.FormName == "TourCalcControl" && cl.Remark == "Genel").Select(cl => new { cl.RecId }).FirstOrDefault();
            int yetkiId = oldAuthority.RecId;
            string res;
            // An empty answer from SecControl means the right is granted. kilitYetkili is only
            // ever set to true here, so it keeps its earlier value when the right is refused; if
            // that value is false, buttons 10 and 9 are disabled.
            res = BelteTixMain.SecControl("TourCalcControl", yetkiId, islemTipi.Kilit).ToString().Trim();
            if (res == "")
                kilitYetkili = true;
            if (kilitYetkili == false)
            {
                barButtonItem10.Enabled = false;
                barButtonItem9.Enabled = false;
            }

            // Button 13 is enabled only when the BileyNoDegistir right is granted.
            res = BelteTixMain.SecControl("TourCalcControl", yetkiId, islemTipi.BileyNoDegistir).ToString().Trim();
            if (res == "")
            {
                barButtonItem13.Enabled = true;
            }
            else
            {
                barButtonItem13.Enabled = false;
            }

            // The sales date range defaults to today only; the other date ranges keep their
            // designer values.
            salesDateBeginDateEdit.EditValue = DateTime.Today; ;
            salesDateEndDateEdit.EditValue = DateTime.Today; ;

            // The footer totals follow the user's setting, and a null setting hides them. Grand
            // totals are turned off on all three pivot grids.
            bandedGridView1.OptionsView.ShowFooter = BelteTixMain.bizimUser.ShowGridTotals ?? false;
            pivotGridControl1.OptionsView.ShowColumnGrandTotals = false;
            pivotGridControl1.OptionsView.ShowRowGrandTotals = false;
            pivotGridControl2.OptionsView.ShowColumnGrandTotals = false;
            pivotGridControl2.OptionsView.ShowRowGrandTotals = false;
            pivotGridControl3.OptionsView.ShowColumnGrandTotals = false;
            pivotGridControl3.OptionsView.ShowRowGrandTotals = false;

            // These captions are translated by the same kelimeKontrol calls that DataRefresh
            // compares against, so the two sides must stay in step.
            CollectFiltercheckedComboBoxEdit.Properties.Items.Clear();
            CollectFiltercheckedComboBoxEdit.Properties.Items.Add(BelteTixMain.kelimeKontrol(this.Name,"Tahsil Edilen"));
            CollectFiltercheckedComboBoxEdit.Properties.Items.Add(BelteTixMain.kelimeKontrol(this.Name, "Tahsil Edilmeyen"));
            CollectFiltercheckedComboBoxEdit.Properties.Items.Add(BelteTixMain.kelimeKontrol(this.Name, "Ödeme Beklenen"));

            checkedComboBoxEdit1.Properties.Items.Clear();
            checkedComboBoxEdit1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(BelteTixMain.kelimeKontrol(this.Name, "Olan")));
            checkedComboBoxEdit1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(BelteTixMain.kelimeKontrol(this.Name, "Olmayan")));
            checkedComboBoxEdit1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(BelteTixMain.kelimeKontrol(this.Name, "Tümü")));
            // The voucher combo starts on "Tümü", which DataRefresh treats as no voucher filter.
            checkedComboBoxEdit1.Text = BelteTixMain.kelimeKontrol(this.Name, "Tümü");

            CancelcheckedComboBoxEdit.Properties.Items.Clear();
            CancelcheckedComboBoxEdit.Properties.Items.Add(BelteTixMain.kelimeKontrol(this.Name, "İptal Olan"));
            CancelcheckedComboBoxEdit.Properties.Items.Add(BelteTixMain.kelimeKontrol(this.Name, "İptal Olmayan"));

        }

        private void TourCalcControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape calls Close, which raises FormClosing, so the confirmation prompt still
            // applies.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
