using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>
    /// The prices of one room type of a special offer: its accommodation types (pax mixes) in
    /// gridView1 and its price periods in gridView2. The SPO screen sets HotelId, rooms (the offer's
    /// room types), AcanForm and ORoomType and shows it modally; its other pieces
    /// hold its handlers.
    /// </summary>
    public partial class SpoPrices : XtraForm
    {
        /// <summary>The hotel of the offer.</summary>
        public int HotelId;
        /// <summary>The offer's room types (the copy buttons write into them).</summary>
        public List<PacketSpoRoomType> rooms = new List<PacketSpoRoomType>();
        /// <summary>The form that opened the prices (the SPO screen); refreshed after a save.</summary>
        public object AcanForm { get => acanForm; set => acanForm = value; }
        private object acanForm;
        private islemTipi islem;
        private PacketSpoRoomType oRoomType;
        /// <summary>The room type whose prices are shown; the same object as oRoomType.</summary>
        public PacketSpoRoomType ORoomType { get => oRoomType; set => oRoomType = value; }
        private List<ContractEdit.MarketSelection> oRoom = new List<ContractEdit.MarketSelection>();
        private List<ContractEdit.MarketSelection> oRoom2 = new List<ContractEdit.MarketSelection>();
        private PacketAccommodationType EditAcc;
        private PacketAccommodationType newAcc;
        private PacketAccommodationType orjAcc;
        private PacketPeriod EditPeriod;
        private PacketPeriod newperiod;
        private PacketPeriod orjinalPrice;
        private bool esc;

        private System.ComponentModel.IContainer components = null;
        private SimpleButton simpleButton1;
        private SimpleButton simpleButton3;
        private SimpleButton simpleButton4;
        private SimpleButton simpleButton5;
        private SimpleButton simpleButton6;
        private SimpleButton simpleButton7;
        private SimpleButton simpleButton8;
        private SimpleButton simpleButton10;
        private SimpleButton kopyalaSimpleButton;
        private SimpleButton kopyalaSimpleButton2;
        private PopupContainerEdit popupContainerEdit1;
        private PopupContainerEdit popupContainerEdit2;
        private SearchLookUpEdit roomTypeSearchLookUpEdit;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private TextEdit EkleTutar;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private SpinEdit maxYetSpinEdit;
        private SpinEdit maxCocSpinEdit;
        private SpinEdit maxPaxSpinEdit;
        private System.Windows.Forms.BindingSource spoRoomTypesBindingSource;
        private System.Windows.Forms.BindingSource spoAccommodationTypesBindingSource;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colAdult;
        private DevExpress.XtraGrid.Columns.GridColumn colChild;
        private DevExpress.XtraGrid.Columns.GridColumn colChild1Begin;
        private DevExpress.XtraGrid.Columns.GridColumn colChild1End;
        private DevExpress.XtraGrid.Columns.GridColumn colChild2Begin;
        private DevExpress.XtraGrid.Columns.GridColumn colChild2End;
        private DevExpress.XtraGrid.Columns.GridColumn colChild3Begin;
        private DevExpress.XtraGrid.Columns.GridColumn colChild3End;
        private DevExpress.XtraGrid.Columns.GridColumn colChild4Begin;
        private DevExpress.XtraGrid.Columns.GridColumn colChild4End;
        private DevExpress.XtraGrid.Columns.GridColumn colChild5Begin;
        private DevExpress.XtraGrid.Columns.GridColumn colChild5End;
        private DevExpress.XtraGrid.Columns.GridColumn colChild6Begin;
        private DevExpress.XtraGrid.Columns.GridColumn colChild6End;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraGrid.Columns.GridColumn colBeginDate;
        private DevExpress.XtraGrid.Columns.GridColumn colEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn colBasicRoomPrice;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit2;

        public SpoPrices()
        {
            InitializeComponent();
        }

        /// <summary>Binds the room type's accommodation types and periods and lists the offer's other
        /// room types for the copy pickers.</summary>
        private void SpoPrices_Load(object sender, EventArgs e)
        {
            if (ORoomType == null) return;
            ORoomType.PacketAccommodationTypes = ORoomType.PacketAccommodationTypes ?? new List<PacketAccommodationType>();
            ORoomType.PacketPeriods = ORoomType.PacketPeriods ?? new List<PacketPeriod>();
            foreach (PacketSpoRoomType room in (rooms ?? new List<PacketSpoRoomType>()).Where(r => r.RecId != ORoomType.RecId))
            {
                string name = room.HotelRoomType?.Remark ?? Convert.ToString(room.HotelRoomTypeId);
                oRoom.Add(new ContractEdit.MarketSelection { RecId = room.RecId, Remark = name });
                oRoom2.Add(new ContractEdit.MarketSelection { RecId = room.RecId, Remark = name });
            }
            spoRoomTypesBindingSource.DataSource = ORoomType;
            spoAccommodationTypesBindingSource.DataSource = ORoomType.PacketAccommodationTypes.OrderBy(r => r.Adult).ThenBy(r => r.Child).ToList();
            gridControl1.DataSource = spoAccommodationTypesBindingSource;
            gridControl2.DataSource = ORoomType.PacketPeriods;
        }

        /// <summary>A period the period dialog stored: its values replace the shown period's (or it is added).</summary>
        internal void PeriodSaved(PacketPeriod period)
        {
            var shown = ORoomType.PacketPeriods.FirstOrDefault(p => p.RecId == period.RecId);
            if (shown == null) ORoomType.PacketPeriods.Add(shown = new PacketPeriod { RecId = period.RecId, PacketRoomTypeId = ORoomType.RecId });
            shown.BeginDate = period.BeginDate;
            shown.EndDate = period.EndDate;
            shown.BasicRoomPrice = period.BasicRoomPrice;
            shown.State = State.Unchanged;
            gridControl2.RefreshDataSource();
        }

        /// <summary>The answer to an accommodation type's save: an error is shown; a new row takes the
        /// id the service gave it and joins the room type's list; the opening SPO screen is refreshed.</summary>
        private void oClient_updateSpoAccommodationTypeCompleted(BelteTix.Framework.returnMessage oMessage)
        {
            if (oMessage.ErrorType != BelteTix.Framework.ErrorType.Success)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, oMessage.Message));
                return;
            }
            if (islem == islemTipi.Yeni && !ORoomType.PacketAccommodationTypes.Any(p => p.RecId == oMessage.RecId))
            {
                EditAcc.RecId = oMessage.RecId;
                EditAcc.PacketSpoRoomType = ORoomType;
                ORoomType.PacketAccommodationTypes.Add(EditAcc);
            }
            if (acanForm is SpoEdit spo)
                spo.viewYenile(oRoomType, true);
        }
    }
}
