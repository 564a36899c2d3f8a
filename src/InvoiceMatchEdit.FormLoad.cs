/*
 * Sets up the invoice-match editing form when it loads and fills its grid or its summary fields
 * from one of several sources. Flags set before the form opens choose the path: TransferOperation,
 * VehicleRent, SorcheType, Lock, tab and matchType, together with the lists OperationControlList,
 * vRentList and fatutaIdleri. A non-empty OperationControlList, or a vRentList with more than one
 * item, produces new unsaved rows and returns at once. Otherwise tab 0 loads rows through rClient,
 * and any other tab computes totals into the spin editors. Only the paths that do not return early
 * go on to load the grid layout and set the check boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Xml.Serialization;
using System.Linq;
using BelteTix.Data;

namespace BelteTix
{
    public partial class InvoiceMatchEdit : DevExpress.XtraEditors.XtraForm
    {
        private void InvoiceMatchEdit_Load(object sender, EventArgs e)
        {
            FormExtensions.localize(this, false, this.Name);

            // ce_Code3 is shown only when the first company in companyList has this exact name.
            if (BelteTixMain.companyList[0].Name == "RALMEDEX TURKIYE")
                ce_Code3.Visible = true;
            HandlingFeecheckEdit.Checked = false;
            EkstracheckEdit.Checked = false;
            TransfercheckEdit.Checked = false;
            InvoiceNoLength = BelteTixMain.RenlatorParamater.InvoiceNumberLength;
            // Transfer and vehicle-rent modes force BuySale to 1, which later goes to
            // GetInvoiceMatchtList and filters its result.
            if (TransferOperation)
                BuySale = 1;
            if (VehicleRent)
                BuySale = 1;
            // Builds the department lookup rows with Ids 0 to 3, each label passed through
            // kelimeKontrol; the lookup shows remark and stores Id.
            departmentType v = new departmentType();
            v.Id = 0;
            v.remark = BelteTixMain.kelimeKontrol(this.Name, "Rezervasyon");
            departType.Add(v);
            v = new departmentType();
            v.Id = 1;
            v.remark = BelteTixMain.kelimeKontrol(this.Name, "Rehber");
            departType.Add(v);
            v = new departmentType();
            v.Id = 2;
            v.remark = BelteTixMain.kelimeKontrol(this.Name, "Tur");
            departType.Add(v);
            v = new departmentType();
            v.Id = 3;
            v.remark = BelteTixMain.kelimeKontrol(this.Name, "Transfer");
            departType.Add(v);
            repositoryItemLookUpEdit2.DataSource = departType;
            repositoryItemLookUpEdit2.DisplayMember = "remark";
            repositoryItemLookUpEdit2.ValueMember = "Id";


            // A null CalcInvoice parameter counts as false. When it is true, the rate column is
            // made read-only further down, but only on the paths that do not return early.
            calcinvoice = BelteTixMain.RenlatorParamater.CalcInvoice.GetValueOrDefault();
            if (TransferOperation || VehicleRent)
            {
                // In transfer or rent mode, the invoice types offered are limited to values 1 and
                // 2, ordered by Value.
                invTypeBindingSource.DataSource = BelteTixMain.InvTypeList
                    .Where(c => new List<int> { 2, 1 }.Contains(c.Value)).ToList().OrderBy(f => f.Value);
            }
            // Types {5, 1} is the type set used whenever SorcheType is above zero.
            List<int> Types = new List<int>();
            Types.Add(5);
            Types.Add(1);
            if (!TransferOperation && !VehicleRent)
            {
                // If an authority record exists for InvoiceCalcControl and SecControl returns
                // non-blank text for it, type 1 rows are dropped from the list and type 1 is
                // dropped from the choices.
                var auth = BelteTixMain.AuthorityList.Where(cl => cl.FormName == "InvoiceCalcControl" && cl.Remark == "Genel").Select(cl => new { cl.RecId }).FirstOrDefault();
                if (auth != null)
                {
                    var methodId = auth.RecId;
                    string userauth = BelteTixMain.SecControl("InvoiceCalcControl", methodId, islemTipi.Fatura).ToString().Trim();
                    if (userauth.Length > 0)
                    {
                        InvoiceMatchList = InvoiceMatchList.Where(p => p.Type != 1).ToList();
                        invTypeBindingSource.DataSource = BelteTixMain.InvTypeList.Where(p => p.Value != 1).ToList();
                    }
                }
            }

            // This runs after the other type filters, so in SorcheType mode the choices are always
            // types 5 and 1, whatever was set before.
            if (SorcheType > 0)
            {
                invTypeBindingSource.DataSource = BelteTixMain.InvTypeList.Where(p => Types.Contains(p.Value)).ToList();
                this.Text = "Reklamasyon";
            }
            // A locked form can still be viewed, but grid edits, delete and save are disabled.
            if (Lock)
            {
                gridView1.OptionsBehavior.Editable = false;
                SilButtonItem3.Enabled = false;
                KaydetButtonItem1.Enabled = false;
            }
            xtraTabControl1.SelectedTabPageIndex = tab;
            // New rows get temporary RecIds counting up from Int32.MinValue, for example
            // -2147483648 and then -2147483647, so each stays distinct within this load.
            int InvMatchId = Int32.MinValue;
            if (OperationControlList.Count > 0)
            {
                foreach (OperationControl o in OperationControlList)
                {
                    // Only operations with a positive CostCurrencyId produce a row.
                    if (o.CostCurrencyId > 0)
                    {
                        InvoiceMatch v1 = new InvoiceMatch();
                        v1.AccInt = 0;
                        v1.BuySale = 1;
                        v1.Control = false;
                        // Vehicle and extra amounts are added only when both flags are set; for
                        // example, Cost 100 plus ExtraCost 20 gives 120. If neither flag is set,
                        // both amounts keep their default values.
                        if (vehicleamount && extraamount)
                        {
                            v1.CurrAmount = o.Cost + o.ExtraCost;
                            v1.LocalAmount = o.LocalAmount + o.ExtraCostLocal;
                        }
                        if (!vehicleamount && extraamount)
                        {
                            v1.CurrAmount = o.ExtraCost;
                            v1.LocalAmount = o.ExtraCostLocal;
                        }
                        if (!extraamount && vehicleamount)
                        {
                            v1.CurrAmount = o.Cost;
                            v1.LocalAmount = o.LocalAmount;
                        }
                        v1.Rate = o.TvRate;
                        v1.InvoiceDate = FatDate;
                        v1.CurrencyId = o.CostCurrencyId;
                        v1.InvoiceNo = Fatno;
                        v1.Lock = false;
                        v1.OnlyTransferId = 0;
                        v1.RecId = InvMatchId;
                        InvMatchId = InvMatchId + 1;
                        v1.State = State.New;
                        v1.TourVehicleId = o.RecId;
                        v1.Type = 2;
                        v1.Remark = FatRemark;
                        v1.TourVehicleId = o.RecId;

                        InvoiceMatchList.Add(v1);
                    }
                }
                // Returning here skips the server load, loadGrid, the calcinvoice rate lock and
                // the check-box setup below.
                colRate.OptionsColumn.AllowEdit = true;
                this.invoiceMatchBindingSource.DataSource = InvoiceMatchList;
                return;
            }
            // A single rent does not take this branch; it falls through to the normal load. Each
            // rent row uses the base currency with rate 1 and the same currency and local amount,
            // and SourceType 2 with SourceId links the row to its rent. CurrencyId becomes 0 if no
            // currency is marked as base.
            if (vRentList.Count > 1)
            {
                foreach (VehicleRentControls rent in vRentList)
                {
                    InvoiceMatch v1 = new InvoiceMatch();
                    v1.AccInt = 0;
                    v1.BuySale = 1;
                    v1.Control = false;
                    v1.CurrAmount = rent.Amount;
                    v1.LocalAmount = rent.Amount;
                    v1.Rate = 1;
                    v1.InvoiceDate = FatDate;
                    v1.CurrencyId = BelteTixMain.currencyList.Where(p => p.IsBase == true).Select(s => s.RecId).FirstOrDefault();
                    v1.InvoiceNo = Fatno;
                    v1.Lock = false;
                    v1.OnlyTransferId = 0;
                    v1.RecId = InvMatchId;
                    InvMatchId = InvMatchId + 1;
                    v1.State = State.New;
                    v1.TourVehicleId = 0;
                    v1.Type = 2;
                    v1.Remark = FatRemark;
                    v1.SourceId = rent.RecId;
                    v1.SourceType = 2;
                    InvoiceMatchList.Add(v1);
                }
                colRate.OptionsColumn.AllowEdit = true;
                this.invoiceMatchBindingSource.DataSource = InvoiceMatchList;
                return;
            }
            if (matchType == 2)
                KalancheckEdit2.Visible = true;
            try
            {
                if (tab == 0)
                {
                    // The last argument is true in SorcheType mode.
                    InvoiceMatchList = BelteTixMain.rClient.GetInvoiceMatchtList(CalcControlId, OnlyTransferId,
                        BuySale, "", ResDetailId, TourVehicleId, vRentId, SorcheType > 0);
                    // When a reservation detail is given, rows are kept only for the current
                    // BuySale, and in SorcheType mode only for types 5 and 1. A null Type counts
                    // as 0 and is removed.
                    if (ResDetailId > 0)
                    {
                        InvoiceMatchList = InvoiceMatchList.Where(p => p.BuySale == BuySale).ToList();
                        if (SorcheType > 0)
                        {
                            InvoiceMatchList = InvoiceMatchList.Where(p => Types.Contains(p.Type.GetValueOrDefault())).ToList();
                        }
                    }
                    // Rows with no accommodation tax ratio take the default parameter, or 0 if
                    // that parameter is null.
                    InvoiceMatchList.Where(x => x.AccomTaxRatio == null)
                    .ToList().ForEach(p => p.AccomTaxRatio = BelteTixMain.RenlatorParamater.AccomTaxRatio.GetValueOrDefault());


                    invoiceMatchBindingSource.DataSource = InvoiceMatchList;
                    SilButtonItem3.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    // The non-list tab becomes a compact 393x450 dialog, centered on screen, that
                    // shows totals taken from fatutaIdleri.
                    se_AccomTaxRatio.EditValue = BelteTixMain.RenlatorParamater.AccomTaxRatio.GetValueOrDefault();
                    ce_AccomTaxIncluded.Checked = true;
                    SilButtonItem3.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    Width = 393;
                    Height = 450;
                    CenterToScreen();
                    double tamt = 0;
                    double camt = 0;
                    // Type 1 uses the full local and currency amounts of every item.
                    if (matchType == 1)
                    {
                        tamt = fatutaIdleri.Sum(p => Convert.ToDouble(this.GetLocalAmount(p)));
                        camt = fatutaIdleri.Sum(p => Convert.ToDouble(this.GetAmount(p)));
                    }
                    if (matchType == 2)
                    {
                        // Accommodation-only amount: the extras are taken off the full amount.
                        // Example: local 1000, ExtraLocalAmount 150 and HotelExtraLocalAmount 50
                        // give 800. The currency side takes off ExtraAmount and HotelExtraAmount.
                        tamt = fatutaIdleri.Sum(p => Convert.ToDouble(this.GetLocalAmount(p)) - (p.ExtraLocalAmount + p.HotelExtraLocalAmount));
                        camt = fatutaIdleri.Sum(p => Convert.ToDouble(this.GetAmount(p)) - (p.ExtraAmount + p.HotelExtraAmount));
                    }

                    // Type 3 totals only the extras, both general and hotel.
                    if (matchType == 3)
                    {
                        tamt = fatutaIdleri.Sum(p => p.ExtraLocalAmount + p.HotelExtraLocalAmount);
                        camt = fatutaIdleri.Sum(p => p.ExtraAmount + p.HotelExtraAmount);
                    }
                    // YerelTutar and DovizTutar keep the totals over all items. For type 3,
                    // however, the editors show only the last item's extras: items with local
                    // extras of 30 and 50 give YerelTutar 80 but YerelspinEdit 50.
                    YerelTutar = tamt;
                    DovizTutar = camt;
                    if (matchType == 3)
                    {
                        tamt = fatutaIdleri[fatutaIdleri.Count() - 1].ExtraLocalAmount + fatutaIdleri[fatutaIdleri.Count() - 1].HotelExtraLocalAmount;
                        camt = fatutaIdleri[fatutaIdleri.Count() - 1].ExtraAmount + fatutaIdleri[fatutaIdleri.Count() - 1].HotelExtraAmount;
                    }
                    YerelspinEdit.EditValue = tamt;
                    DovizspinEdit1.EditValue = camt;
                    // The rate editor takes CurrencyAmount from the first item.
                    kurspinEdit.EditValue = fatutaIdleri[0].CurrencyAmount;

                    // Type 2 blanks the invoice number and date so they are entered afresh.
                    if (matchType == 2)
                    {
                        FatNotextEdit1.Text = "";
                        FatdateEdit1.EditValue = null;
                    }

                    // These overrides change only YerelTutar and DovizTutar, not the editors
                    // already filled above. If both flags are set, VehicleRent runs last and its
                    // values stand.
                    if (TransferOperation)
                    {
                        camt = OperationControlList.Sum(c => c.Cost);
                        tamt = OperationControlList.Sum(c => c.LocalAmount);
                        YerelTutar = tamt;
                        DovizTutar = camt;
                    }
                    if (VehicleRent)
                    {
                        camt = vRentList.Sum(c => c.Amount);
                        YerelTutar = camt;
                        DovizTutar = camt;
                    }
                }
                // Runs on both tabs, but only when no exception occurred.
                if (calcinvoice)
                {
                    colRate.OptionsColumn.AllowEdit = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading shows the message passed through kelimeKontrol and
                // returns, which skips loadGrid and the check-box setup.
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, ex.Message));
                return;
            }
            BelteTixMain.loadGrid(this.Name, gridControl1);
            // Outside type 2, the four split check boxes are hidden and unchecked, so no hidden
            // option stays on.
            if (matchType != 2)
            {
                KonaklamacheckEdit.Visible = false;
                EkstracheckEdit.Visible = false;
                TransfercheckEdit.Visible = false;
                HandlingFeecheckEdit.Visible = false;
                KonaklamacheckEdit.Checked = false;
                EkstracheckEdit.Checked = false;
                TransfercheckEdit.Checked = false;
                HandlingFeecheckEdit.Checked = false;

            }


            // Transfer and rent rows let the user change the currency, since those rows are
            // created here rather than loaded.
            if (TransferOperation || VehicleRent)
            {
                colCurrencyId.OptionsColumn.AllowEdit = true;
            }
        }
        /// <summary>
        /// Closes the form; nothing in this handler saves the grid.
        /// </summary>
        private void iptalButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }
    }




}
