/*
 * Prepares a DevExpress form whose filter lookups are fed from lists held statically by
 * BelteTixMain: hotels, operators and seasons. The constructor builds the controls, and the Load
 * handler then localizes the form, points each binding source at its shared list, presets the date
 * range to the whole current year and preselects one operator by its code. Load also hides one
 * panel and fixes the text colours of eleven labels, replacing whatever the designer set, because
 * it runs after the constructor's setup. The long run of fields below declares the layout's
 * controls and editors, among them a banded grid, several lookup editors and checked combo boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;

using BelteTix.Data;
using BelteTix.WebApiClient;
using DevExpress.XtraGrid.Columns;
using Renlator.Library;

using DevExpress.XtraBars;

namespace BelteTix.Reports
{
    public partial class QuotaControlForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Created empty with the form, so code that reads it before any results exist sees zero
        /// QuotaControlObject items instead of null.
        /// </summary>
        List<QuotaControlObject> list = new List<QuotaControlObject>();
        /// <summary>
        /// Unlike the list above, this table is not created at construction, so it stays null until
        /// something assigns it.
        /// </summary>
        DataTable resourceTable;
        /// <summary>
        /// The constructor only builds the controls; no data is loaded here, which leaves that work
        /// to the Load handler, where every control already exists.
        /// </summary>
        public QuotaControlForm()
        {
            // Must run before Load: every control the Load handler touches, from the date editors
            // to the binding sources, is created by this call, and using them earlier would hit
            // null fields.
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form is first shown, after the constructor, so every value set here
        /// replaces a designer default. The steps run in this order: localize, bind hotels and
        /// operators, set the date and operator defaults, hide the panel, colour the labels, and
        /// bind seasons last.
        /// </summary>
        private void QuotaControlForm_Load(object sender, EventArgs e)
        {
            // Localization comes first, keyed by the form's Name, before any binding or default
            // value is applied.
            this.localize(false, this.Name);
            // Binds directly to the shared list held by BelteTixMain rather than a copy, so the
            // lookup reflects that list as it stands when the form loads.
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            // Operators follow the same shared-list binding, and the operator preselection below
            // reads this same list, so the binding and the default both see the list as it is at
            // load time.
            operatorBindingSource.DataSource = BelteTixMain.operatorList; 
            // Defaults the period to the whole calendar year of today's date. Both bounds are
            // built at midnight, so for a year Y the range is 1 January Y 00:00 through 31
            // December Y 00:00, and the end value marks the start of the last day rather than its
            // end; counted inclusively, that is 365 days, or 366 in a leap year.
            BeginDateEditor.EditValue = new DateTime(DateTime.Today.Year, 1, 1);
            EndDateEditor.EditValue = new DateTime(DateTime.Today.Year, 12, 31);
            // Preselects the operator whose OperatorCode equals "SLR" by exact, case-sensitive
            // comparison, storing its RecId rather than the operator object. If several rows share
            // that code, the first in list order wins. If none matches, FirstOrDefault yields the
            // default value of RecId's type, for example 0 for an int, and that becomes the editor
            // value.
            OperatorSearchLookUpEdit.EditValue = BelteTixMain.operatorList.Where(p => p.OperatorCode == "SLR").Select(s => s.RecId).FirstOrDefault();
            // Starts hidden on every load, and nothing in this handler shows it again, so it stays
            // out of view until other code sets Visible to true.
            this.panelControlSalableRoom.Visible = false;
            // Eleven labels get fixed colours here, numbers 6 to 13 and 15 to 17, with 14 left
            // alone. Because Load runs after InitializeComponent, these override any ForeColor
            // chosen in the designer.
            this.labelControl6.ForeColor = Color.Gray;
            this.labelControl7.ForeColor = Color.Yellow;
            this.labelControl8.ForeColor = Color.Plum;
            this.labelControl9.ForeColor = Color.Lime;
            this.labelControl10.ForeColor = Color.Turquoise;
            this.labelControl11.ForeColor = Color.MediumSeaGreen;
            this.labelControl12.ForeColor = Color.Tomato;
            this.labelControl13.ForeColor = Color.Sienna;
            this.labelControl15.ForeColor = Color.FloralWhite;
            this.labelControl16.ForeColor = Color.Pink;
            this.labelControl17.ForeColor = Color.Gold;
            // Bound last, after the filter defaults, again by reference to the shared season list
            // held by BelteTixMain.
            seasonBindingSource.DataSource = BelteTixMain.SeasonList;
        }

        /// <summary>
        /// These three flags all start false, and as instance fields they begin cleared again in
        /// each new form.
        /// </summary>
        private bool createStop = false;
        private bool FreeSale = false;
        private bool blokade = false;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton SearchButton;
        /// <summary>
        /// Holds the year-end default set in Load. EditValue is typed object, so readers must cast
        /// it back to DateTime, and the same holds for BeginDateEditor.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit EndDateEditor;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.DateEdit BeginDateEditor;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit34;
        private DevExpress.XtraEditors.SearchLookUpEdit HotelSearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        /// <summary>
        /// hotelBindingSource, operatorBindingSource and seasonBindingSource are the only sources
        /// the Load handler points at shared lists. The other binding sources declared here are not
        /// touched by it.
        /// </summary>
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        /// <summary>
        /// Its EditValue holds an operator RecId, as assigned in the Load handler, not an operator
        /// code or object, so any code comparing against it must use RecId values.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit OperatorSearchLookUpEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorCode;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private System.Windows.Forms.BindingSource bindingSource1;
        /// <summary>
        /// checkEditSold, checkEditQuato and checkEditStop are not touched by Load, so their
        /// checked state when the form opens is whatever the designer set.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditSold;
        private DevExpress.XtraEditors.CheckEdit checkEditQuato;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        /// <summary>
        /// A banded grid view groups its columns under header bands, so a column's position is set
        /// within its band rather than across the whole view.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit13;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit14;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit15;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit16;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit19;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit20;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit17;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit18;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit21;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit22;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit23;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit24;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit25;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit26;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit27;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit28;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit29;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView11;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView12;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colPlate;
        private DevExpress.XtraGrid.Columns.GridColumn colMark;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView13;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView14;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverCode;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverName;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView15;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideCode;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideName;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit6;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView16;
        private DevExpress.XtraGrid.Columns.GridColumn colMeetingPlaceCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit7;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView17;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicleCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit8;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView18;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark3;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit9;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView19;
        private DevExpress.XtraGrid.Columns.GridColumn colCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark4;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit6;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit10;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn colCode3;
        private DevExpress.XtraGrid.Columns.GridColumn colPlate1;
        private DevExpress.XtraGrid.Columns.GridColumn colModel;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit11;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverName1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit12;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicleCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit30;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit13;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraGrid.Columns.GridColumn colCode4;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark6;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark21;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit31;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit14;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private DevExpress.XtraGrid.Columns.GridColumn colCode5;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark7;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit15;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private DevExpress.XtraGrid.Columns.GridColumn colCode6;
        private DevExpress.XtraGrid.Columns.GridColumn colPlate2;
        private DevExpress.XtraGrid.Columns.GridColumn colModel1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit16;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView10;
        private DevExpress.XtraGrid.Columns.GridColumn colCode7;
        private DevExpress.XtraGrid.Columns.GridColumn colPlate3;
        private DevExpress.XtraGrid.Columns.GridColumn colModel2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit17;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView20;
        private DevExpress.XtraGrid.Columns.GridColumn colCode8;
        private DevExpress.XtraGrid.Columns.GridColumn colPlate4;
        private DevExpress.XtraGrid.Columns.GridColumn colModel3;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit18;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit19;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colCode9;
        private DevExpress.XtraGrid.Columns.GridColumn colPlate5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit32;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit33;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit35;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit36;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        /// <summary>
        /// A checked combo box lets several items be ticked at once. Its EditValue is the checked
        /// values joined into one string with the editor's separator character, so readers must
        /// split it to get individual values.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit BalonSelection;
        private DevExpress.XtraEditors.CheckEdit checkEditStop;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        /// <summary>
        /// The panel that Load hides when the form opens, together with whatever controls it
        /// contains.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControlSalableRoom;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.TextEdit Txt_SalableRoom;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private System.Windows.Forms.BindingSource hotelRoomTypesBindingSource;
        private System.Windows.Forms.BindingSource bindingSource2;
        private DevExpress.XtraGrid.Columns.GridColumn colCode21;
        /// <summary>
        /// Despite its name, this is a CheckedComboBoxEdit, not a SearchLookUpEdit, so it allows
        /// multiple ticked items and carries the same joined-string EditValue as BalonSelection.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit searchLookUpEdit1;
        private System.Windows.Forms.BindingSource bindingSource3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        /// <summary>
        /// This one is a real SearchLookUpEdit with its own popup grid view, unlike
        /// searchLookUpEdit1 above.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId6;
        /// <summary>
        /// Receives BelteTixMain.SeasonList as the last step of Load. Before Load runs, this
        /// handler has set no data source on it.
        /// </summary>
        private System.Windows.Forms.BindingSource seasonBindingSource;
        /// <summary>
        /// Unlike labels 6 to 13 and 15 to 17, this label gets no colour in Load and keeps its
        /// designer settings.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl18;
    }
}
