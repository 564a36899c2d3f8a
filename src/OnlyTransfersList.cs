/*
 * Lists only-transfer records in a DevExpress grid and lets the user open, create or cancel them
 * through OnlyTransferEdit forms and BelteTixMain.rClient. The constructor fills the lookup
 * binding sources from the shared lists on BelteTixMain. Load and FormClosing restore and save the
 * layouts of gridControl4 and gridControl6 under the form's Name. Opening a row runs from the
 * toolbar button or a double-click through ReservationOpen to DetailOpen, which checks permission
 * and the row's Lock flag and reuses any open editor showing the same voucher. Cancelling walks
 * the selected rows of gridView4, asks the server to delete each one, then removes the accepted
 * records from OnlyTransfers and refreshes the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Threading;
using DevExpress.XtraBars;
using BelteTix.Data;
using BelteTix.WebApiClient;
using BelteTix.Framework;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using HtmlAgilityPack;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar;

namespace BelteTix.Transport.TransportForms
{
    public partial class OnlyTransfersList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Used once, in the constructor, to apply UpdateGrid to gridView4 under the key
        /// "OnlyTransferList".
        /// </summary>
        CodeCaptioner oTool = new CodeCaptioner();
        /// <summary>
        /// Key passed to BelteTixMain.yetki and to every SecControl call, so it selects which
        /// permission rules apply to this form. It is separate from the form's Name property, which
        /// keys the saved grid layouts.
        /// </summary>
        string formName = "OnlyTransferList";
        bool isFenriroImport = false;
        public List<ReservationDetailCustomer> oReservationCustomerList = new List<ReservationDetailCustomer>();
        /// <summary>
        /// Public in-memory list. After a cancel, the records the server accepted are removed from
        /// it by RecId before gridControl4 is refreshed.
        /// </summary>
        public List<OnlyTransferInfo> OnlyTransfers = new List<OnlyTransferInfo>();
        public List<Reservation> oReservationList = new List<Reservation>();
        List<CustomerInfo> CustomerInfoDetail = new List<CustomerInfo>();
        List<ReservationPriceCalcError> ReservationErrors = new List<ReservationPriceCalcError>();
        private OnlyTransfer oTransfer;
        /// <summary>
        /// Binds every lookup source before the form is shown, so grid editors and filters resolve
        /// their codes from the lists already loaded on BelteTixMain. Each binding source receives
        /// the shared list itself, except ServiceSource, which receives the filtered list built
        /// below.
        /// </summary>
        public OnlyTransfersList()
        {
            InitializeComponent();
            authorityBindingSource.DataSource = BelteTixMain.yetki(formName);
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            Customer.DataSource = BelteTixMain.Customerlist;
            currencyBindingSource.DataSource = BelteTixMain.currencyList;
            regionBindingSource.DataSource = BelteTixMain.regionList;
            // Uses the literal "OnlyTransferList", the same text as formName, to apply UpdateGrid
            // to the main list view.
            oTool.UpdateGrid(gridView4, "OnlyTransferList");
            // Service types are filtered once into a new list, excluding SType 3 and 4. Types
            // added to BelteTixMain.ServiceType later do not appear until a new instance of the
            // form is created.
            ServiceSource.DataSource = BelteTixMain.ServiceType.Where(p => p.SType != 3 && p.SType != 4).ToList();
            // Runs after InitializeComponent, so the CSV panel always starts hidden whatever
            // Visible value the designer set.
            panelControlCsv.Visible = false;
        }
        /// <summary>
        /// Saves the layouts of both grids under the form's Name. UserList_Load reads them back
        /// under the same key, so changing the key on only one side would lose the saved layout.
        /// </summary>
        private void UserList_FormClosing(object sender, FormClosingEventArgs e)
        {
            BelteTixMain.saveGrid(Name, gridControl6);
            BelteTixMain.saveGrid(Name, gridControl4);
        }
        /// <summary>
        /// Escape closes the form, which raises FormClosing and so also saves the grid layouts.
        /// Keys pressed inside a child control reach this handler only when the form's KeyPreview
        /// is enabled.
        /// </summary>
        private void UserList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Restores the saved layouts in the same grid order that FormClosing writes them.
        /// </summary>
        private void UserList_Load(object sender, EventArgs e)
        {
            BelteTixMain.loadGrid(Name, gridControl6);
            BelteTixMain.loadGrid(Name, gridControl4);
        }

        /// <summary>
        /// Opens a blank OnlyTransferEdit in islemTipi.Yeni mode as a sibling MDI child, and
        /// AcanForm gives the editor a reference back to this list. Unlike DetailOpen, it does no
        /// permission check here and does not look for an editor that is already open.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            OnlyTransferEdit obje = new OnlyTransferEdit();
            obje.AcanForm = this;
            obje.MdiParent = this.MdiParent;
            obje.Show(islemTipi.Yeni);
        }



        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // Calls datayenile.
            datayenile();
        }

        /// <summary>
        /// Opens the focused row of gridView4 in an editor. It does nothing when GetFocusedRow does
        /// not return an OnlyTransferInfo. A refused permission shows a message and opens nothing.
        /// </summary>
        private void DetailOpen()
        {
            OnlyTransferInfo Transfer = gridView4.GetFocusedRow() as OnlyTransferInfo;
            islemTipi Tip = islemTipi.Duzeltme;
            if (Transfer != null)
            {
                int yetki = Transfer.Authority.Value;
                // SecControl's result is turned into a string and trimmed. An empty string means
                // the edit is allowed. Any other text is the refusal, which kelimeKontrol passes
                // on before it is shown to the user.
                string msg = BelteTixMain.SecControl(formName, yetki, islemTipi.Duzeltme).ToString().Trim();
                if (msg.Length > 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, msg, false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // A locked transfer opens in islemTipi.Izleme instead of Duzeltme. The
                    // permission check above still tests Duzeltme even for rows that will open in
                    // Izleme, so a user refused Duzeltme cannot open a locked row either.
                    if (Transfer.Lock) Tip = islemTipi.Izleme;
                    bool formActive = false;
                    // Looks for an editor already showing this voucher by comparing its VoucherNo
                    // with Transfer.Voucher. The loop does not stop at the first match, so each
                    // matching editor is activated in turn.
                    foreach (Form item in Application.OpenForms)
                    {
                        if (item.GetType() == typeof(OnlyTransferEdit))
                        {
                            if (((OnlyTransferEdit)item).VoucherNo == Transfer.Voucher)
                            {
                                formActive = true;
                                item.Activate();
                            }
                        }
                    }
                    // A new editor is created only when no open editor matched. It is loaded by
                    // RecId, and the third argument is always 0 from this list.
                    if (formActive == false)
                    {
                        OnlyTransferEdit oForm = new OnlyTransferEdit();
                        oForm.AcanForm = this;
                        oForm.MdiParent = this.MdiParent;
                        oForm.Show(Tip, Transfer.RecId, 0);
                    }

                }
            }
        }

        /// <summary>
        /// Goes through ReservationOpen to DetailOpen. The double-click handler reuses this button,
        /// so both paths share the same checks.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            ReservationOpen(true);
        }
        private void ReservationOpen(bool detailOpen)
        {
            DetailOpen();
        }

        /// <summary>
        /// PerformClick raises barButtonItem3's ItemClick, so a double-click behaves exactly like
        /// the toolbar button.
        /// </summary>
        private void gridView2_DoubleClick(object sender, EventArgs e)
        {
            barButtonItem3.PerformClick();
        }

        /// <summary>
        /// Cancels the selected transfers one at a time on the server, then drops the accepted ones
        /// from OnlyTransfers. Nothing happens when the grid has no rows. Answering No to the
        /// Yes/No question stops before any record is touched.
        /// </summary>
        private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView4.RowCount > 0)
            {
                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İptali Onaylıyor Musunuz?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                // Collects the RecIds the server accepted. Only these are removed from the local
                // list after the loop.
                var deletedRows = new List<int>();
                int[] selRows = gridView4.GetSelectedRows();
                for (int i = 0; i < selRows.Length; i++)
                {
                    OnlyTransferInfo rcrd = gridView4.GetRow(selRows[i]) as OnlyTransferInfo;
                    // A selected row that is not an OnlyTransferInfo ends the whole loop, not just
                    // this row. Records already cancelled earlier in the loop stay cancelled.
                    if (rcrd == null) break;
                    // Permission is checked for each record with islemTipi.Iptal. A refusal, like
                    // a locked record below, shows one message and breaks out of the loop.
                    // Example: with three rows selected and the second locked, the first is
                    // deleted on the server, the third is never tried, and only the first leaves
                    // OnlyTransfers.
                    string msg = BelteTixMain.SecControl(formName, rcrd.Authority, islemTipi.Iptal).ToString().Trim();
                    if (msg.Length > 0)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, msg, false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    }
                    if (rcrd.Lock)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Rezervasyon kitli", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    }
                    // Each deletion is its own server call, so a later refusal or break does not
                    // undo earlier deletions.
                    returnMessage result = BelteTixMain.rClient.DeleteOnlyTransfer(rcrd.RecId);
                    // Status and Authority errors show the server's message and skip this record.
                    // Unlike the local checks above, they let the loop go on to the next row. Any
                    // other ErrorType counts as success.
                    if (result.ErrorType == (int)errorTypeList.Status)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, result.Message, false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if (result.ErrorType == (int)errorTypeList.Authority)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, result.Message, false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        deletedRows.Add(rcrd.RecId);
                    }
                }
                // Removal happens once, after the loop, so the selected row handles read before
                // the loop still point at the same records while each one is processed.
                OnlyTransfers.RemoveAll(r => deletedRows.Contains(r.RecId));
                gridControl4.RefreshDataSource();
                // Selection is cleared after the refresh, so no selection from this cancel carries
                // over to the next one.
                gridView4.ClearSelection();

            }

        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Paired by name with barButtonItem1_ItemClick, which opens a new transfer in
        /// islemTipi.Yeni mode.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        /// <summary>
        /// The grid double-click handler calls this item's PerformClick to open the focused row
        /// through the same path as the toolbar.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        /// <summary>
        /// Paired by name with barButtonItem5_ItemClick, the cancel handler that deletes the
        /// selected rows on the server.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        /// <summary>
        /// Filled in the constructor from yetki(formName), so what it holds depends on the formName
        /// key rather than the control Name.
        /// </summary>
        private System.Windows.Forms.BindingSource authorityBindingSource;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private System.Windows.Forms.BindingSource ReserDetailbindingSource;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl4;
        private DevExpress.XtraEditors.DateEdit dtHotelChckinEnd;
        private DevExpress.XtraEditors.DateEdit dtHotelChckinBgn;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        /// <summary>
        /// Main list grid. Its layout is saved and restored under Name, and RefreshDataSource is
        /// called on it after cancellations so removed records disappear.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit30;
        private System.Windows.Forms.BindingSource ResCustomer;
        /// <summary>
        /// Despite its name, this is a BindingSource. The constructor points it at
        /// BelteTixMain.Customerlist.
        /// </summary>
        private System.Windows.Forms.BindingSource Customer;
        private DevExpress.XtraGrid.Columns.GridColumn colTitler1;
        private DevExpress.XtraGrid.Columns.GridColumn colFirstName1;
        private DevExpress.XtraGrid.Columns.GridColumn colLastName1;
        private DevExpress.XtraGrid.Columns.GridColumn colPassNo1;
        private DevExpress.XtraGrid.Columns.GridColumn colBirthDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit31;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit24;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit26;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.DateEdit dtHotelChckOutEnd;
        private DevExpress.XtraEditors.DateEdit dtHotelChckOutBgn;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.DateEdit dtHotelRcrdEnd;
        private DevExpress.XtraEditors.DateEdit dtHotelRcrBegin;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl6;
        /// <summary>
        /// Its layout is saved and restored together with gridControl4 under the same Name key.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl6;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit25;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit28;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit34;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit35;
        private System.Windows.Forms.BindingSource CustomerInfoSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        /// <summary>
        /// Banded view behind gridControl4. GetFocusedRow feeds DetailOpen, GetSelectedRows feeds
        /// the cancel loop, RowCount guards the cancel, and the constructor applies UpdateGrid to
        /// it.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gridView4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReservation;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCheckinDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCheckOutDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAuthority2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode12;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode22;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode32;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReservation1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private DevExpress.XtraBars.BarButtonItem barButtonItem15;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecordUser1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUpdateUser1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUpdateDate1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReservation2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName1;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraBars.BarButtonItem barButtonItem16;
        private DevExpress.XtraBars.BarButtonItem barButtonItem17;
        private DevExpress.XtraBars.BarButtonItem barButtonItem18;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem19;
        private DevExpress.XtraBars.BarButtonItem barButtonItem20;
        private DevExpress.XtraBars.BarButtonItem barButtonItem21;
        private DevExpress.XtraBars.BarButtonItem barButtonItem22;
        private DevExpress.XtraBars.BarButtonItem barButtonItem23;
        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem24;
        private DevExpress.XtraBars.BarButtonItem barButtonItem25;
        private DevExpress.XtraBars.BarButtonItem barButtonItem26;
        private DevExpress.XtraBars.BarButtonItem barButtonItem27;
        private DevExpress.XtraBars.BarButtonItem barButtonItem28;
        private DevExpress.XtraBars.BarButtonItem barButtonItem29;
        private DevExpress.XtraBars.BarButtonItem barButtonItem30;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraBars.BarSubItem barSubItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem31;
        private DevExpress.XtraBars.BarButtonItem barButtonItem32;
        private DevExpress.XtraBars.BarButtonItem barButtonItem33;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private System.Windows.Forms.BindingSource UserListSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar2;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem34;
        private DevExpress.XtraBars.BarSubItem barSubItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem35;
        private DevExpress.XtraBars.BarButtonItem barButtonItem36;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrTransferPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrivalFlight;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrivalTransferDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrivalTransferType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBirthDate2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepTransferPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepartureFlight;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepartureTransferDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepartureTransferType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPassNo2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPassSerialNo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecId2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTcNo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTitler2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit37;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit38;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit36;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit39;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAge;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem37;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraBars.BarSubItem barSubItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem38;
        private DevExpress.XtraBars.BarButtonItem barButtonItem39;
        private DevExpress.XtraBars.BarButtonItem barButtonItem40;
        private DevExpress.XtraEditors.SimpleButton simpleButton8;
        private System.Windows.Forms.BindingSource HotelFormSource;
        private System.Windows.Forms.BindingSource OperatorFormSource;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit40;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit42;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit41;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit43;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit44;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit45;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit46;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit47;
        private DevExpress.XtraBars.BarSubItem barSubItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem41;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit48;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit49;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit50;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit51;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit54;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrivalCurrencyId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit52;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepartureCurrencyId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit53;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIsArrivalTransfer;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIsDepartureTransfer;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem42;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrivalHotel;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepartureHotel;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand11;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        /// <summary>
        /// Set directly to BelteTixMain.currencyList in the constructor, as regionBindingSource is
        /// to regionList. ServiceSource, by contrast, gets a filtered list.
        /// </summary>
        private System.Windows.Forms.BindingSource currencyBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtLastname;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtFirstname;
        private DevExpress.XtraBars.BarButtonItem barButtonItem43;
        private DevExpress.XtraBars.BarButtonItem barButtonItem44;
        private DevExpress.XtraBars.BarSubItem barSubItem8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem45;
        private DevExpress.XtraBars.BarButtonItem barButtonItem46;
        private DevExpress.XtraBars.BarButtonItem barButtonItem47;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHandingFeePrice;
        private DevExpress.XtraBars.BarSubItem barSubItem9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem48;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLock;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFullName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrivalFromId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrivalHotelId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepartureHotelId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepartureToId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private System.Windows.Forms.BindingSource regionBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrTransferType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepTransferType;
        private System.Windows.Forms.BindingSource ServiceSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem49;
        private DevExpress.XtraBars.BarSubItem barSubItem10;
        private DevExpress.XtraBars.BarButtonItem barButtonItem50;
        /// <summary>
        /// Hidden by the constructor after InitializeComponent, so its designer visibility has no
        /// effect at startup.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControlCsv;
        private DevExpress.XtraEditors.SimpleButton CsvSelectDate;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.DateEdit CsvTheDate;
        /// <summary>
        /// Paired by name with simpleButton2_Click, which calls datayenile.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.LookUpEdit CsvOpId;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem51;
        private DevExpress.XtraBars.BarSubItem barSubItem11;
        private DevExpress.XtraBars.BarButtonItem barButtonItem52;
        private DevExpress.XtraEditors.MemoEdit VouchertextEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colResLock;
        private DevExpress.XtraBars.BarSubItem barSubItem12;
        private DevExpress.XtraBars.BarButtonItem barButtonItem54;
        private DevExpress.XtraBars.BarButtonItem barButtonItem53;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem55;
        private DevExpress.XtraBars.BarButtonItem barButtonItem56;
        private DevExpress.XtraBars.BarButtonItem barButtonItem57;
        private DevExpress.XtraBars.BarSubItem barSubItem13;
        private DevExpress.XtraBars.BarButtonItem barButtonItem58;
        private DevExpress.XtraBars.BarButtonItem barButtonItem59;
        private DevExpress.XtraBars.BarButtonItem barButtonItem60;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuyPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand16;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.DateEdit dateEditUpdateEnd;
        private DevExpress.XtraEditors.DateEdit dateEditUpdateBegin;
    }
}
