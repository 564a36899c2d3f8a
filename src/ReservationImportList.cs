/*
 * Lists the reservation import definitions (ResCrossMain records) in a read-only grid and opens
 * the forms that work on them. The grid is bound synchronously when the form is built and
 * refreshed asynchronously after a cancel, through datayenile and its completion callback. The
 * cancel handler shows the shared splash wait form and the completion callbacks close it, so each
 * async call it starts is paired with a callback that hides it. A double-click picks an import
 * form from the record's Type. An unbound column shows a sale date read out of the record's file
 * name.
 */
using BelteTix.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Import;
using BelteTix.ProductImport;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Framework;

namespace BelteTix
{
    public class ReservationImportList : DevExpress.XtraEditors.XtraForm
    {

        const string formName = "ResCrossMain";


        /// <summary>
        /// Opens the edit form with this list as its AcanForm, so the edit form can reach back to
        /// this list. Because of the using block, the form is disposed as soon as its Show call
        /// returns.
        /// </summary>
        public void ShowEditForm(islemTipi pType, int recId)
        {
            using (ReservationImportEdit frm = new ReservationImportEdit())
            {

                frm.AcanForm = this;
                frm.Show(pType, recId);
            }
        }
        /// <summary>
        /// Sale date of the row that was last double-clicked, read from the unbound gridColumn1 and
        /// handed to TextIntegrationForm; null when no date could be parsed from that row's file
        /// path.
        /// </summary>
        DateTime? SatisTarihi;

        /// <summary>
        /// The first load is a blocking server call; later reloads go through datayenile. The
        /// operator list feeds the lookup that turns OperatorRecId into an operator code in the
        /// grid.
        /// </summary>
        public ReservationImportList()
        {
            InitializeComponent();
            resCrossMainBindingSource.DataSource = BelteTixMain.rClient.GetResCrossList();
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
        }
        /// <summary>
        /// Starts an async reload whose completion is handled by oClient_GetResCrossListCompleted.
        /// </summary>
        public void datayenile()
        {
            BelteTixMain.rClient.GetResCrossListAsync(oClient_GetResCrossListCompleted);
        }

        /// <summary>
        /// Rebinds the grid from a fresh GetResCrossList call rather than from e, then closes the
        /// wait form if one is still showing.
        /// </summary>
        public void oClient_GetResCrossListCompleted(List<ResCrossMain> e)
        {
            resCrossMainBindingSource.DataSource = BelteTixMain.rClient.GetResCrossList();
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
        }

        #region ResCrossMain işlemleri
        /// <summary>
        /// Closes the wait form before any message box, so the error is not shown behind it. On
        /// success the list is reloaded so the cancelled record drops out or shows its new state.
        /// </summary>
        private void oClient_UpdateResCrossMainCompleted(returnMessage e)
        {
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
            if (e.ErrorType != 0)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, e.Message, false),
                           BelteTixMain.kelimeKontrol(Name, "Kayıt Silinemedi...", false),
                           MessageBoxButtons.OK,
                           MessageBoxIcon.Error);
            }
            else
            {
                datayenile();
            }
        }

        #endregion ResCrossMain İşlemleri

        /// <summary>
        /// Cancelling does not delete the row on the client: it sets the record's State to Silindi
        /// and sends the whole record as an update. The wait form is shown after the async call
        /// starts and is closed in oClient_UpdateResCrossMainCompleted.
        /// </summary>
        private void bbiDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridViewResImport.RowCount > 0)
            {
                ResCrossMain oRecord = (ResCrossMain)gridViewResImport.GetFocusedRow();
                if (oRecord == null)
                    return;
                if (MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "İptali Onaylıyor Musunuz?", false),
                    BelteTixMain.kelimeKontrol(Name, "Dikkat", false),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question
                    ) == DialogResult.Yes)
                {
                    oRecord.State = State.Silindi;
                    BelteTixMain.rClient.UpdateResCrossMainAsync(oRecord, oClient_UpdateResCrossMainCompleted);

                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.ShowWaitForm();
                    }
                }
            }
        }

        private void bbiNewRecord_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowEditForm(islemTipi.Yeni, 0);
        }

        /// <summary>
        /// Returns the focused row, or a new blank ResCrossMain when the grid has no rows, so
        /// callers always get an object to read RecId from.
        /// </summary>
        private ResCrossMain GetCurrentRecord()
        {
            ResCrossMain oReturn;
            if (gridViewResImport.RowCount > 0)
                oReturn = (ResCrossMain)gridViewResImport.GetFocusedRow();
            else
                oReturn = new ResCrossMain();
            return oReturn;
        }

        /// <summary>
        /// Opens the edit form in Duzeltme mode for the focused record's RecId; does nothing on an
        /// empty grid.
        /// </summary>
        private void bbiUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridViewResImport.RowCount > 0)
            {
                ResCrossMain oRecord = GetCurrentRecord();
                ShowEditForm(islemTipi.Duzeltme, oRecord.RecId);
            }
        }

        /// <summary>
        /// Settings open only for a record whose RecId is above zero, which rules out the blank
        /// record GetCurrentRecord returns for an empty grid.
        /// </summary>
        private void bbiAyarlar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ResCrossMain oRec = GetCurrentRecord();
            if (oRec.RecId > 0)
            {
                using (ReservationImportSettings oForm = new ReservationImportSettings())
                {
                    oForm.Owner = this;
                    oForm.AcanForm = this;
                    oForm.Show(oRec.RecId);
                }
            }
        }

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// Access is checked against group rights when the user's UseGroupRight is set and
        /// non-zero, and against the user's own form rights otherwise; a null UseGroupRight counts
        /// as zero. Access needs a right whose trimmed FormName is "CrossDefination" with Allowed
        /// equal to 1. The cross definition form then opens as an MDI child of MainForm, with the
        /// current record as its MainObject.
        /// </summary>
        private void bbiKarsiliklar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!((BelteTixMain.bizimUser.UseGroupRight ?? 0) == 0))
            {
                if (BelteTixMain.bizimUser.UserGroup1.UserGroupFormRights.Where(cl => cl.FormName.Trim() == "CrossDefination" && cl.Allowed == 1).Count() == 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bu ekran için yetkiniz yok"));
                    return;
                }
            }
            else
            {
                if (BelteTixMain.bizimUser.UserFormRights.Where(cl => cl.FormName.Trim() == "CrossDefination" && cl.Allowed == 1).Count() == 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bu ekran için yetkiniz yok"));
                    return;
                }
            }
            ResCrossMain oRec = GetCurrentRecord();
            CrossDefination frmCross = new CrossDefination();
            frmCross.Owner = (MainForm)Application.OpenForms["MainForm"];
            frmCross.MdiParent = (MainForm)Application.OpenForms["MainForm"];
            frmCross.MainObject = oRec;
            frmCross.Show();
        }

        /// <summary>
        /// Picks an import form from the focused record's Type. A record with no file path and a
        /// Type below 12 is ignored; a null Type fails that comparison, so such a record goes on.
        /// Types 6, 7, 46 and 47 open TextFlightUpdate, 23 opens TicketImportList, 15 opens
        /// OnlyTransfersImport, and every other type opens TextIntegrationForm.
        /// </summary>
        private void gridViewResImport_DoubleClick(object sender, EventArgs e)
        {
            ResCrossMain ocros = (ResCrossMain)gridViewResImport.GetFocusedRow();
            if (ocros != null)
            {
                List<byte> list = new List<byte>
                {
                    (byte)12,
                    (byte)13,
                    (byte)15,
                    (byte)23
                };
                if (string.IsNullOrEmpty(ocros.FilePath) && ocros.Type < 12)
                {
                    return;
                }
                // Types 3, 12, 13, 15 and 23, plus 34 and 41, skip the text-file name update.
                // Every other type with a file path sends the file name to the server first and
                // stops if the server reports an error.
                list.Add(3);
                if (ocros.Type != 34 && ocros.Type != 41 && !list.Contains(ocros.Type.GetValueOrDefault()) && !string.IsNullOrEmpty(ocros.FilePath))
                {
                    // Keeps only the part after the last backslash, so "C:\imp\res_20230115.txt"
                    // sends "res_20230115.txt".
                    string[] wordText = ocros.FilePath.Split('\\');
                    string print = wordText[wordText.Count() - 1];
                    returnMessage result = BelteTixMain.rClient.UpdateTextName(print, true);
                    if (result.ErrorType != 0)
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(Name, result.Message));
                        return;
                    }
                }



                // A local flag that is set once a specialised form opens. Inside this method it
                // hides the State type used by the cancel handler.
                bool State = false;

                if (ocros.Type == 6 || ocros.Type == 7 || ocros.Type == 46 || ocros.Type == 47)
                {
                    State = true;
                    TextFlightUpdate frm = new TextFlightUpdate();
                    frm.MdiParent = (MainForm)Application.OpenForms["MainForm"];
                    frm.recr = ocros;
                    frm.Show();
                }

                if (ocros.Type == 23)
                {
                    State = true;
                    TicketImportList frm = new TicketImportList();
                    frm.MdiParent = (MainForm)Application.OpenForms["MainForm"];

                    // FirstOrDefault leaves Operator null when no operator in the cached list has
                    // the record's OperatorRecId.
                    frm.Operator = BelteTixMain.operatorList.Where(p => p.RecId == ocros.OperatorRecId).FirstOrDefault();

                    frm.Show();
                }
                if (ocros.Type == 15)
                {
                    State = true;
                    OnlyTransfersImport frm = new OnlyTransfersImport();
                    frm.MdiParent = (MainForm)Application.OpenForms["MainForm"];

                    frm.Operator = BelteTixMain.operatorList.Where(p => p.RecId == ocros.OperatorRecId).FirstOrDefault();

                    frm.Show();
                }

                if (!State)
                {
                    TextIntegrationForm frm = new TextIntegrationForm();

                    // Type 34 needs an integration config named "Juniper" with non-empty Config,
                    // Username and Password; if any is missing, a message is shown and no form
                    // opens.
                    if (ocros.Type == 34)
                    {
                        var tt = BelteTixMain.rClient.GetIntegrationServiceConfig("Juniper");
                        if (tt == null)
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Entegrasyon Kullanıcılarında Juniper Konfigurasyonu Eksik"));
                            return;
                        }
                        if (string.IsNullOrEmpty(tt.Config) || string.IsNullOrEmpty(tt.Username) || string.IsNullOrEmpty(tt.Password))
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Entegrasyon Kullanıcılarında Juniper Konfigurasyon Bilgileri Eksik"));
                            return;
                        }

                        frm.JuniperConfig = tt;
                    }

                    frm.recr = ocros;
                    ocros.Operator = new Operator();
                    // Replaces the record's Operator with the matching cached operator, or null
                    // when none matches.
                    ocros.Operator = BelteTixMain.operatorList.Where(p => p.RecId == ocros.OperatorRecId).FirstOrDefault();
                    frm.opr = ocros.Operator;
                    frm.MdiParent = (MainForm)Application.OpenForms["MainForm"];
                    // Reads the date that gridViewResImport_CustomUnboundColumnData computed for
                    // this row; the nullable cast lets an empty cell pass as null.
                    SatisTarihi = (DateTime?)gridViewResImport.GetFocusedRowCellValue(gridColumn1);
                    frm.SatisTarih = SatisTarihi;
                    frm.Show();
                }
            }
        }

        /// <summary>
        /// True when the text contains any year from 2011 to 2025 anywhere in it, not only at the
        /// start. For example, "x20190" is true because it contains "2019".
        /// </summary>
        private bool IsYear(string item)
        {
            if
                (item.Contains("2011") ||
                item.Contains("2012") ||
                item.Contains("2013") ||
                item.Contains("2014") ||
                item.Contains("2015") ||
                item.Contains("2016") ||
                item.Contains("2017") ||
                item.Contains("2018") ||
                item.Contains("2019") ||
                item.Contains("2020") ||
                item.Contains("2021") ||
                item.Contains("2022") ||
                item.Contains("2023") ||
                item.Contains("2024") ||
                item.Contains("2025")
                )

            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Fills the unbound sale date column by splitting FilePath on '_' and reading the first
        /// eight characters of a part that contains a year as yyyyMMdd. For example,
        /// "res_20230115.txt" gives the parts "res" and "20230115.txt"; the second gives 2023, 01
        /// and 15, which is 15 January 2023. If any check fails, the method returns and the cell
        /// stays empty.
        /// </summary>
        private void gridViewResImport_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column == gridColumn1)
            {
                ResCrossMain cros = (ResCrossMain)e.Row;
                if (cros != null)
                {
                    if (cros.FilePath == null)
                    {
                        return;
                    }
                    string[] split = cros.FilePath.Split('_');
                    foreach (string item in split)
                    {
                        if (IsYear(item))
                        {
                            // A year-bearing part shorter than eight characters ends the search
                            // over the remaining parts.
                            if ((item ?? "").Length < 8)
                            {
                                break;
                            }
                            if ((item ?? "").Length >= 8)
                            {
                                string yil = item.Substring(0, 4);
                                string ay = item.Substring(4, 2);
                                string gun = item.Substring(6, 2);
                                if (!yil.IsNumeric())
                                    return;
                                if (!ay.IsNumeric())
                                    return;
                                if (!gun.IsNumeric())
                                    return;
                                if (yil.Contains("."))
                                    return;
                                if (yil.Contains(","))
                                    return;
                                if (ay.Contains("."))
                                    return;
                                if (ay.Contains(","))
                                    return;
                                if (gun.Contains("."))
                                    return;
                                if (gun.Contains(","))
                                    return;

                                // The first four characters must themselves be a year from 2011 to
                                // 2025, not just a number.
                                if (!IsYear(yil))
                                    return;



                                // A month or day outside the calendar's range leaves the cell empty.
                                int iAy = Convert.ToInt32(ay);
                                if (iAy < 1 || iAy > 12)
                                    return;
                                int iGun = Convert.ToInt32(gun);
                                // DaysInMonth keeps the date valid before it is built. For
                                // example, "20230230" is rejected because February 2023 has 28
                                // days.
                                if (iGun < 1 || iGun > DateTime.DaysInMonth(Convert.ToInt32(yil), iAy))
                                    return;
                                DateTime tarih = new DateTime(Convert.ToInt32(yil), Convert.ToInt32(ay), Convert.ToInt32(gun));
                                // The loop goes on after a match, so a later part that also parses
                                // replaces this value.
                                e.Value = tarih;
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Opens ImportDataList as an MDI child of MainForm.
        /// </summary>
        private void barButtonItem1_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ImportDataList frm = new ImportDataList();
            frm.MdiParent = (MainForm)Application.OpenForms["MainForm"];
            frm.Show();
        }

        /// <summary>
        /// Localises the captions through the form's Name, then makes the LoadRegedit call with
        /// fixed arguments.
        /// </summary>
        private void ReservationImportList_Load(object sender, EventArgs e)
        {
            this.localize(false, Name);
            ExportExcelTool.LoadRegedit("TextQuata", "1");
        }

        /// <summary>
        /// After confirmation, asks the server to remove temporary reservations that are duplicated
        /// by voucher and operator. The call blocks until the server answers, and the grid is not
        /// reloaded afterwards.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DialogResult dr = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Voucher ve Operator gruplamasına göre mükerrer olan kayıtlar silinecektir.Onaylıyor musunuz?"), "Dikkat", MessageBoxButtons.YesNo);
            if (dr == DialogResult.No) return;


            returnMessage tt = BelteTixMain.rClient.ClearDublicateTempReservation();
            if (tt.ErrorType == 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "İşlem Tamamlandı"));
            }
            else
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, tt.Message));
            }

        }

        private void bbiPreview_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container, which owns the bar manager and both binding
        /// sources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. The grid is bound to resCrossMainBindingSource and is read-only.
        /// gridColumn1 is an unbound DateTime column filled by
        /// gridViewResImport_CustomUnboundColumnData, and OperatorRecId is shown as an OperatorCode
        /// through the lookup. Bar item Ids run from 0 to 8, matching MaxItemId 9. bbiAktar is
        /// hidden and wired to barButtonItem1_ItemClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.bbiNewRecord = new DevExpress.XtraBars.BarButtonItem();
            this.bbiUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.bbiPreview = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDelete = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAyarlar = new DevExpress.XtraBars.BarButtonItem();
            this.bbiKarsiliklar = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAktar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.grdResImport = new DevExpress.XtraGrid.GridControl();
            this.resCrossMainBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewResImport = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastTransferDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFilePath = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colForNoComeFlight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colForNoName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colForNoReturnFlight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colForNoTransfer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRecId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSubType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colAuthority = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperatorRecId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.operatorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colOperatorSign = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdResImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resCrossMainBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewResImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiNewRecord,
            this.bbiUpdate,
            this.bbiPreview,
            this.bbiDelete,
            this.bbiAyarlar,
            this.bbiAktar,
            this.bbiKarsiliklar,
            this.barButtonItem1,
            this.barButtonItem2});
            this.barManager1.MaxItemId = 9;
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.KeyTip, this.bbiNewRecord, "", false, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Standard, "", ""),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiUpdate, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiPreview, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDelete, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAyarlar, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiKarsiliklar, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAktar, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // bbiNewRecord
            // 
            this.bbiNewRecord.Caption = "Yeni Kayıt";
            this.bbiNewRecord.Hint = "Yeni bir kayıt ekler";
            this.bbiNewRecord.Id = 0;
            this.bbiNewRecord.ImageOptions.Image = global::BelteTix.Properties.Resources.add;
            this.bbiNewRecord.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F2);
            this.bbiNewRecord.Name = "bbiNewRecord";
            this.bbiNewRecord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiNewRecord_ItemClick);
            // 
            // bbiUpdate
            // 
            this.bbiUpdate.Caption = "Düzeltme";
            this.bbiUpdate.Hint = "Aktif kayıt üzerinde değişiklik...";
            this.bbiUpdate.Id = 1;
            this.bbiUpdate.ImageOptions.Image = global::BelteTix.Properties.Resources.edit1;
            this.bbiUpdate.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F4);
            this.bbiUpdate.Name = "bbiUpdate";
            this.bbiUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiUpdate_ItemClick);
            // 
            // bbiPreview
            // 
            this.bbiPreview.Caption = "İzleme";
            this.bbiPreview.Hint = "İzleme";
            this.bbiPreview.Id = 2;
            this.bbiPreview.ImageOptions.Image = global::BelteTix.Properties.Resources.edit;
            this.bbiPreview.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
            this.bbiPreview.Name = "bbiPreview";
            this.bbiPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPreview_ItemClick);
            // 
            // bbiDelete
            // 
            this.bbiDelete.Caption = "İptal";
            this.bbiDelete.Hint = "Aktif kayıt kalıcı olarak silinir";
            this.bbiDelete.Id = 3;
            this.bbiDelete.ImageOptions.Image = global::BelteTix.Properties.Resources.delete;
            this.bbiDelete.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Delete);
            this.bbiDelete.Name = "bbiDelete";
            this.bbiDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDelete_ItemClick);
            // 
            // bbiAyarlar
            // 
            this.bbiAyarlar.Caption = "Ayarlar";
            this.bbiAyarlar.Id = 4;
            this.bbiAyarlar.ImageOptions.Image = global::BelteTix.Properties.Resources.wand;
            this.bbiAyarlar.Name = "bbiAyarlar";
            this.bbiAyarlar.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiAyarlar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAyarlar_ItemClick);
            // 
            // bbiKarsiliklar
            // 
            this.bbiKarsiliklar.Caption = "Karşılıklar";
            this.bbiKarsiliklar.Hint = "Operatörün otel, oda ve pansiyon karşılıkları";
            this.bbiKarsiliklar.Id = 6;
            this.bbiKarsiliklar.Name = "bbiKarsiliklar";
            this.bbiKarsiliklar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiKarsiliklar_ItemClick);
            // 
            // bbiAktar
            // 
            this.bbiAktar.Caption = "Aktarım";
            this.bbiAktar.Hint = "Dış kaynaktan verileri rezervasyon sistemine aktarır.";
            this.bbiAktar.Id = 5;
            this.bbiAktar.ImageOptions.Image = global::BelteTix.Properties.Resources.arrow_right;
            this.bbiAktar.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F9);
            this.bbiAktar.Name = "bbiAktar";
            this.bbiAktar.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiAktar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bbiAktar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "imp";
            this.barButtonItem1.Id = 7;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick_1);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Çift Kayıt Kontrol";
            this.barButtonItem2.Id = 8;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(840, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 401);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(840, 26);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 401);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(840, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 401);
            // 
            // grdResImport
            // 
            this.grdResImport.DataSource = this.resCrossMainBindingSource;
            this.grdResImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdResImport.Location = new System.Drawing.Point(0, 0);
            this.grdResImport.MainView = this.gridViewResImport;
            this.grdResImport.MenuManager = this.barManager1;
            this.grdResImport.Name = "grdResImport";
            this.grdResImport.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox1,
            this.repositoryItemLookUpEdit1});
            this.grdResImport.Size = new System.Drawing.Size(840, 401);
            this.grdResImport.TabIndex = 4;
            this.grdResImport.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewResImport});
            // 
            // resCrossMainBindingSource
            // 
            this.resCrossMainBindingSource.DataSource = typeof(BelteTix.Data.ResCrossMain);
            // 
            // gridViewResImport
            // 
            this.gridViewResImport.ColumnPanelRowHeight = 20;
            this.gridViewResImport.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colDescription,
            this.colLastTransferDate,
            this.colFilePath,
            this.colForNoComeFlight,
            this.colForNoName,
            this.colForNoReturnFlight,
            this.colForNoTransfer,
            this.colRecId,
            this.colSubType,
            this.colType,
            this.colAuthority,
            this.colState,
            this.gridColumn1,
            this.colOperatorRecId,
            this.colOperatorSign});
            this.gridViewResImport.DetailHeight = 284;
            this.gridViewResImport.GridControl = this.grdResImport;
            this.gridViewResImport.Name = "gridViewResImport";
            this.gridViewResImport.OptionsBehavior.Editable = false;
            this.gridViewResImport.OptionsBehavior.ReadOnly = true;
            this.gridViewResImport.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewResImport.OptionsView.ColumnAutoWidth = false;
            this.gridViewResImport.OptionsView.ShowAutoFilterRow = true;
            this.gridViewResImport.OptionsView.ShowGroupPanel = false;
            this.gridViewResImport.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridViewResImport_CustomUnboundColumnData);
            this.gridViewResImport.DoubleClick += new System.EventHandler(this.gridViewResImport_DoubleClick);
            // 
            // colName
            // 
            this.colName.Caption = "Aktarım Adı";
            this.colName.FieldName = "Name";
            this.colName.MinWidth = 17;
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 110;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Açıklama";
            this.colDescription.FieldName = "Description";
            this.colDescription.MinWidth = 17;
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 2;
            this.colDescription.Width = 120;
            // 
            // colLastTransferDate
            // 
            this.colLastTransferDate.Caption = "Son Transfer Tarihi";
            this.colLastTransferDate.FieldName = "LastTransferDate";
            this.colLastTransferDate.MinWidth = 17;
            this.colLastTransferDate.Name = "colLastTransferDate";
            this.colLastTransferDate.Width = 94;
            // 
            // colFilePath
            // 
            this.colFilePath.Caption = "Dosya";
            this.colFilePath.FieldName = "FilePath";
            this.colFilePath.MinWidth = 17;
            this.colFilePath.Name = "colFilePath";
            this.colFilePath.Visible = true;
            this.colFilePath.VisibleIndex = 4;
            this.colFilePath.Width = 105;
            // 
            // colForNoComeFlight
            // 
            this.colForNoComeFlight.Caption = "Geliş Uçuşu Olmayanlar İçin";
            this.colForNoComeFlight.FieldName = "ForNoComeFlight";
            this.colForNoComeFlight.MinWidth = 17;
            this.colForNoComeFlight.Name = "colForNoComeFlight";
            this.colForNoComeFlight.Width = 129;
            // 
            // colForNoName
            // 
            this.colForNoName.Caption = "İsimsizler İçin";
            this.colForNoName.FieldName = "ForNoName";
            this.colForNoName.MinWidth = 17;
            this.colForNoName.Name = "colForNoName";
            this.colForNoName.Width = 70;
            // 
            // colForNoReturnFlight
            // 
            this.colForNoReturnFlight.Caption = "Dönüş Uçuşu Olmayanlar İçin";
            this.colForNoReturnFlight.FieldName = "ForNoReturnFlight";
            this.colForNoReturnFlight.MinWidth = 17;
            this.colForNoReturnFlight.Name = "colForNoReturnFlight";
            this.colForNoReturnFlight.Width = 135;
            // 
            // colForNoTransfer
            // 
            this.colForNoTransfer.Caption = "Transferi Olmayanlar İçin";
            this.colForNoTransfer.FieldName = "ForNoTransfer";
            this.colForNoTransfer.MinWidth = 17;
            this.colForNoTransfer.Name = "colForNoTransfer";
            this.colForNoTransfer.Width = 119;
            // 
            // colRecId
            // 
            this.colRecId.FieldName = "RecId";
            this.colRecId.MinWidth = 17;
            this.colRecId.Name = "colRecId";
            this.colRecId.Width = 64;
            // 
            // colSubType
            // 
            this.colSubType.Caption = "Alt Tipi";
            this.colSubType.FieldName = "SubType";
            this.colSubType.MinWidth = 17;
            this.colSubType.Name = "colSubType";
            this.colSubType.Width = 64;
            // 
            // colType
            // 
            this.colType.Caption = "Kaynak Tipi";
            this.colType.ColumnEdit = this.repositoryItemImageComboBox1;
            this.colType.FieldName = "Type";
            this.colType.MinWidth = 17;
            this.colType.Name = "colType";
            this.colType.Width = 64;
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Text dosyası", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Sql temp dosyası", 1, -1)});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // colAuthority
            // 
            this.colAuthority.Caption = "Yetki";
            this.colAuthority.FieldName = "Authority";
            this.colAuthority.MinWidth = 17;
            this.colAuthority.Name = "colAuthority";
            this.colAuthority.Width = 64;
            // 
            // colState
            // 
            this.colState.FieldName = "State";
            this.colState.MinWidth = 17;
            this.colState.Name = "colState";
            this.colState.Width = 64;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Satış Tarihi";
            this.gridColumn1.FieldName = "gridColumn1";
            this.gridColumn1.MinWidth = 17;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 3;
            this.gridColumn1.Width = 57;
            // 
            // colOperatorRecId
            // 
            this.colOperatorRecId.Caption = "Operatör";
            this.colOperatorRecId.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.colOperatorRecId.FieldName = "OperatorRecId";
            this.colOperatorRecId.MinWidth = 17;
            this.colOperatorRecId.Name = "colOperatorRecId";
            this.colOperatorRecId.OptionsColumn.AllowEdit = false;
            this.colOperatorRecId.Visible = true;
            this.colOperatorRecId.VisibleIndex = 5;
            this.colOperatorRecId.Width = 100;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("OperatorCode", "Kodu", 17, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("OperatorName", "Adı", 17, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.repositoryItemLookUpEdit1.DataSource = this.operatorBindingSource;
            this.repositoryItemLookUpEdit1.DisplayMember = "OperatorCode";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.NullText = "";
            this.repositoryItemLookUpEdit1.ValueMember = "RecId";
            // 
            // operatorBindingSource
            // 
            this.operatorBindingSource.DataSource = typeof(BelteTix.Data.Operator);
            // 
            // colOperatorSign
            // 
            this.colOperatorSign.Caption = "İşyeri";
            this.colOperatorSign.FieldName = "OperatorSign";
            this.colOperatorSign.MinWidth = 17;
            this.colOperatorSign.Name = "colOperatorSign";
            this.colOperatorSign.OptionsColumn.AllowEdit = false;
            this.colOperatorSign.Visible = true;
            this.colOperatorSign.VisibleIndex = 0;
            this.colOperatorSign.Width = 64;
            // 
            // ReservationImportList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(840, 427);
            this.Controls.Add(this.grdResImport);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReservationImportList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reservasyon Aktarımı";
            this.Load += new System.EventHandler(this.ReservationImportList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdResImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resCrossMainBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewResImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraGrid.GridControl grdResImport;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewResImport;
        private System.Windows.Forms.BindingSource resCrossMainBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colAuthority;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colFilePath;
        private DevExpress.XtraGrid.Columns.GridColumn colForNoComeFlight;
        private DevExpress.XtraGrid.Columns.GridColumn colForNoName;
        private DevExpress.XtraGrid.Columns.GridColumn colForNoReturnFlight;
        private DevExpress.XtraGrid.Columns.GridColumn colForNoTransfer;
        private DevExpress.XtraGrid.Columns.GridColumn colLastTransferDate;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraGrid.Columns.GridColumn colSubType;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraGrid.Columns.GridColumn colState;
        private DevExpress.XtraBars.BarButtonItem bbiNewRecord;
        private DevExpress.XtraBars.BarButtonItem bbiUpdate;
        private DevExpress.XtraBars.BarButtonItem bbiPreview;
        private DevExpress.XtraBars.BarButtonItem bbiDelete;
        private DevExpress.XtraBars.BarButtonItem bbiAyarlar;
        private DevExpress.XtraBars.BarButtonItem bbiAktar;
        private DevExpress.XtraBars.BarButtonItem bbiKarsiliklar;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        /// <summary>
        /// Unbound "Satış Tarihi" column; its value comes only from the file path parse, not from a
        /// record field.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorRecId;
        /// <summary>
        /// Lookup whose ValueMember is RecId and whose DisplayMember is OperatorCode, fed by
        /// operatorBindingSource.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorSign;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
    }
}
