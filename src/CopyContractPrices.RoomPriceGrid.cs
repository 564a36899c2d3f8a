/*
 * Collects the settings for a contract price copy in a dialog, and the caller reads them after the
 * dialog closes with OK. On load it does several things: it localizes the editors, pulls the
 * contract's packets, markets, operators, operator groups, excluded operators and boards through
 * BelteTixMain.rClient, ticks the matching rows, and records the original ids in the old* lists.
 * It then builds a DataTable of room types with numbered per-period columns, and the spin editors
 * fill those columns in bulk. On confirm, the button handler copies the editor values into
 * properties. It compares the current selections with the recorded originals and may ask whether
 * the operators apply to the packets. CheckOperatorState relies on the old* lists that the load
 * handler creates, so the load handler must run first.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class CopyContractPrices : XtraForm
    {
        /// <summary>
        /// Returns true when any of the four check lists (markets, price groups, operators,
        /// excluded operators) differs from the ids recorded at load. Each list is compared in both
        /// directions with Except, so both added and removed ids count, and order and duplicates do
        /// not. Example: oldOperators {3,5} with {5,7} now checked gives added {7} and removed {3},
        /// so the result is true. If {3,5} is checked again, both differences are empty and that
        /// group adds nothing.
        /// </summary>
        public bool CheckOperatorState()
        {
            bool stateChange = false;
            bool oldmarket = false;
            bool oldoperator = false;
            bool oldop_group = false;
            bool oldoperatorannulation = false;

            List<int> seciliMarketler = oMarketView.Where(r => r.Check).Select(r => r.MarketId).ToList();
            List<int> secilenMarket = seciliMarketler.Except(oldMarkets).ToList();
            List<int> deleteMarket = oldMarkets.Except(seciliMarketler).ToList();

            if (secilenMarket.Any() || deleteMarket.Any())
                oldmarket = true;

            List<int> seciliGruplar = oPriceGroup.Where(r => r.Check).Select(r => r.GroupId).ToList();
            List<int> secilenGroup = seciliGruplar.Except(oldGroups).ToList();
            List<int> deleteGroup = oldGroups.Except(seciliGruplar).ToList();
            if (secilenGroup.Any() || deleteGroup.Any())
                oldop_group = true;

            List<int> seciliOperator = oOperatorView.Where(r => r.Check).Select(r => r.RecId).ToList();
            List<int> secilenOperator = seciliOperator.Except(oldOperators).ToList();
            List<int> deleteOperator = oldOperators.Except(seciliOperator).ToList();
            if (secilenOperator.Any() || deleteOperator.Any())
                oldoperator = true;

            List<int> seciliAnulasyon = oHaricView.Where(r => r.Check).Select(r => r.RecId).ToList();
            List<int> secilenAnulasyon = seciliAnulasyon.Except(oldDiff).ToList();
            List<int> deleteAnulasyon = oldDiff.Except(seciliAnulasyon).ToList();
            if (secilenAnulasyon.Any() || deleteAnulasyon.Any())
                oldoperatorannulation = true;

            if (oldoperatorannulation | oldoperator | oldop_group | oldmarket)
                stateChange = true;

            return stateChange;
        }


        /// <summary>
        /// Copies the dialog's editor values into the properties the caller uses. The hotel and
        /// quota type editors must hold values, because EditValue is unboxed straight to int.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.HotelId = (int)hotelSearchLookUpEdit.EditValue;
            this.QuotaType = (int)lkpQuotaType.EditValue;
            this.Percent = Convert.ToDouble(spinEdit1.EditValue.ToString());
            this.Parity = Convert.ToDouble(spParite.EditValue.ToString());
            this.MatOperator = radioGroup3.SelectedIndex;

            // The question is only asked when some selection differs from what was loaded. A No
            // answer leaves isUserSelectOperator unchanged rather than setting it to false.
            bool opState = CheckOperatorState();
            if (opState)
            {
                DialogResult soru = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Seçilen operatorler seçilen paketlere de uygulansın mı?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (soru == DialogResult.Yes)
                    isUserSelectOperator = true;
            }

            // Setting DialogResult on the dialog closes it. The caller then reads the values
            // stored above.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Fills and localizes the editors, loads the contract's related data and marks what the
        /// contract already uses. The last steps build the room grid and, when asked, take the
        /// hotel's markup as the default percent. These steps run in order because later ones read
        /// fields that earlier ones set.
        /// </summary>
        private void CopyContractPrices_Load(object sender, EventArgs e)
        {
            FormExtensions.localize(this, false, this.Name);

            for (int i = 0; i < radioGroup3.Properties.Items.Count; i++)
                radioGroup3.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, radioGroup3.Properties.Items[i].Description);

            // The rounding items are replaced by index, so the designer list must already contain
            // at least four entries.
            comboBoxEdit1.EditValue = BelteTixMain.kelimeKontrol(this.Name, "Yuvarlamasın");
            comboBoxEdit1.Properties.Items[0] = BelteTixMain.kelimeKontrol(this.Name, "Yuvarlamasın");
            comboBoxEdit1.Properties.Items[1] = BelteTixMain.kelimeKontrol(this.Name, "Alta Yuvarlasın");
            comboBoxEdit1.Properties.Items[2] = BelteTixMain.kelimeKontrol(this.Name, "Üste Yuvarlasın");
            comboBoxEdit1.Properties.Items[3] = BelteTixMain.kelimeKontrol(this.Name, "0,5 Alt/Üst yuvarlasın");
            // radioGroup2 is rebuilt with byte values 0 and 1, so code that reads its EditValue
            // gets a byte.
            radioGroup2.Properties.Items.Clear();
            radioGroup2.Properties.Items.Add(new RadioGroupItem()
            {
                Description = BelteTixMain.kelimeKontrol(this.Name, "Özel Fiyat Çarpandan Oluşsun"),
                Value = (byte)0
            });
            radioGroup2.Properties.Items.Add(new RadioGroupItem()
            {
                Description = BelteTixMain.kelimeKontrol(this.Name, "Özel Fiyat Kişi Sayısına Göre Oluşsun"),
                Value = (byte)1
            });

            comboBoxEdit1.Text = "Yuvarlamasın";
            // Quota remark choices with fixed RecIds 1 to 3, each bound with a localized label.
            List<ContractRemarkId> contractRemarkIdList = new List<ContractRemarkId>();
            contractRemarkIdList.Add(new ContractRemarkId() { RecId = 1, Remark = BelteTixMain.kelimeKontrol(this.Name, "Normal") });
            contractRemarkIdList.Add(new ContractRemarkId() { RecId = 2, Remark = BelteTixMain.kelimeKontrol(this.Name, "Garanti") });
            contractRemarkIdList.Add(new ContractRemarkId() { RecId = 3, Remark = BelteTixMain.kelimeKontrol(this.Name, "Sor-Sat") });
            KontenjanSource.DataSource = contractRemarkIdList;

            // Each of these contract dates is read with .Value, so the contract must have all four
            // dates set or the load fails.
            dateEdit4.EditValue = this.cont.StayDateBegin.Value;
            dateEdit3.EditValue = this.cont.StayDateEnd.Value;
            contractDateDateEdit.EditValue = this.cont.ContractDate.Value;
            dateEdit9.EditValue = this.cont.ContractDateEnd.Value;

            // One remote call per related list, all keyed by the contract's RecId. Only the
            // packets and boards are kept in fields; the other lists are used below to tick rows.
            this.oPacket = BelteTixMain.rClient.GetContractPacketInfo(this.cont.RecId);
            List<ContractMarket> lcMarket = BelteTixMain.rClient.GetContractMarketList(this.cont.RecId);
            List<ContractOperator> oContractOperators = BelteTixMain.rClient.GetContractOperators(this.cont.RecId);
            List<ContractOperatorGroup> oContractOperatorGroup = BelteTixMain.rClient.GetContractOpGroup(this.cont.RecId);
            List<ContractOperatorDif> oContractOperatorDif = BelteTixMain.rClient.GetContractOperatorDif(this.cont.RecId);
            this.oBoardList = BelteTixMain.rClient.GetBoardCostList(this.cont.RecId);

            // For the YurtDisi product type, the board, quota and child-price controls are hidden
            // and the labels are renamed. Rack rate inputs are shown instead, and four caption
            // entries are registered for the room grid's period columns.
            if (ProductType == ProductType.YurtDisi)
            {
                groupControl3.Visible = false;
                checkEdit3.Visible = false;
                checkEdit2.Visible = false;
                labelControl4.Visible = false;
                spinEdit3.Visible = false;
                lkpQuotaType.Visible = false;
                labelControl38.Visible = false;
                popupContainerEdit6.Visible = false;
                labelControl6.Visible = false;
                labelControl15.Text = "Periodlar:";
                grpRoom.Text = "Oyun";
                colRoomTypeId.Caption = "Oyun Tipi";
                labelControl2.Text = "Agency Rate Tutar:";
                labelControl1.Text = "Agency Rate Yüzde:";
                chSpecial.Visible = false;
                lblRackRateAmount.Visible = true;
                lblRackRatePercent.Visible = true;
                spRackRateAmount.Visible = true;
                spRackRatePercent.Visible = true;
                labelControl1.Left = lblRackRatePercent.Left;
                labelControl2.Left = lblRackRatePercent.Left;
                roomColumnInfo.Add("ColPeriodPercent", "Agency Yüzde");
                roomColumnInfo.Add("ColPeriodAdult", "Agency Tutar");
                roomColumnInfo.Add("ColPeriodRackRatePercent", "Rack Rate yüzde");
                roomColumnInfo.Add("ColPeriodRackRateAmount", "Rack Rate Tutar");

                colHotel.Visible = true;
            }
            else
            {
                // Other product types register only the percent and adult captions, and the hotel
                // column stays hidden.
                roomColumnInfo.Add("ColPeriodPercent", BelteTixMain.kelimeKontrol(this.Name, "Yüzde"));
                roomColumnInfo.Add("ColPeriodAdult", BelteTixMain.kelimeKontrol(this.Name, "Yetişkin"));
                colHotel.Visible = false;
            }

            byte productType = (byte)this.ProductType;
            // Hotels are limited to those whose IsProduct equals the form's product type. A null
            // IsProduct compares as 0.
            this.hotelBindingSource.DataSource = BelteTixMain.hotelList.Where<Hotel>(r => r.IsProduct.GetValueOrDefault() == productType).ToList();
            for (int i = 0; i < radioGroup1.Properties.Items.Count; i++)
                radioGroup1.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, radioGroup1.Properties.Items[i].Description);
            for (int i = 0; i < radioGroup2.Properties.Items.Count; i++)
                radioGroup2.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, radioGroup2.Properties.Items[i].Description);

            contractRoomTypeList = BelteTixMain.rClient.getContractRoomtypeList(this.cont.RecId);

            // Ticks every board the contract already has and flags the main board. Boards are
            // matched on boardRecord.RecId equal to BoardId, and MainBoard is only ever set to
            // true here, never cleared.
            foreach (BoardCost item in oBoardList)
            {
                foreach (ContractBoardInfo boardRecord in boardInfo)
                {
                    if (boardRecord.RecId == item.BoardId)
                    {
                        boardRecord.Check = true;
                        if (item.MainBoard == true)
                            boardRecord.MainBoard = true;
                    }
                }
            }
            gridControl23.RefreshDataSource();
            // The board selector is read-only here and shows the contract's stored board remark as
            // text.
            popupContainerEdit6.Enabled = false;
            popupContainerEdit6.Text = cont.BoardRemark;

            // The baseline lists start empty on each load, then fill with the ids found on the
            // contract. CheckOperatorState later compares against them.
            oldMarkets = new List<int>();
            oldOperators = new List<int>();
            oldGroups = new List<int>();
            oldDiff = new List<int>();

            // For each saved operator, every matching row in the check list is ticked and its id
            // is kept as the baseline. A null OperatorId is recorded as 0.
            foreach (ContractOperator it in oContractOperators)
            {
                oOperatorView.Where(r => r.RecId == it.OperatorId).ToList().ForEach(r => r.Check = true);
                this.oldOperators.Add(it.OperatorId.GetValueOrDefault());
            }
            foreach (ContractOperatorDif it in oContractOperatorDif)
            {
                oHaricView.Where(r => r.RecId == it.OperatorId).ToList().ForEach(r => r.Check = true);
                this.oldDiff.Add(it.OperatorId.GetValueOrDefault());
            }

            foreach (ContractMarket it in lcMarket)
            {
                oMarketView.Where(r => r.RecId == it.MarketId).ToList().ForEach(r => r.Check = true);
                this.oldMarkets.Add(it.MarketId.GetValueOrDefault());
            }

            // Group rows are matched on RecId, but the baseline stores OperatorGroupId.
            // CheckOperatorState compares it with the checked rows' GroupId values.
            foreach (ContractOperatorGroup it in oContractOperatorGroup)
            {
                oPriceGroup.Where(r => r.RecId == it.OperatorGroupId).ToList().ForEach(r => r.Check = true);
                this.oldGroups.Add(it.OperatorGroupId.GetValueOrDefault());
            }

            // Varsayılan olarak paketlerin aktif olanları işaretlenir.
            oPacket.Where(p => p.Active.Equals(true)).ToList().ForEach(r => r.Check = true);
            // Binds the packet grid after the active packets are ticked, so the grid shows those
            // ticks.
            this.PacketSource.DataSource = oPacket;
            hotelSearchLookUpEdit.EditValue = HotelId;
            // Computed after all the ticks above, so oldSelectedOperators is the effective
            // operator set of the contract as saved.
            this.oldSelectedOperators = this.ReturnOperatorList();
            // Builds the room table before the markup step below. Setting spinEdit1 raises its
            // change handler, which writes into the rows that now exist.
            this.OdaBilgisi(cont.RecId); // Oda Bilgisi atama

            // A positive IntegrationMarkUp on the selected hotel replaces the percent default. A
            // zero or missing markup keeps the current value.
            if (UpdatePercent)
            {
                if (HotelId > 0)
                {
                    Hotel otel = BelteTixMain.hotelList.Where(p => p.RecId.Equals(HotelId)).FirstOrDefault();
                    if (otel.IntegrationMarkUp.GetValueOrDefault() > 0)
                        spinEdit1.EditValue = otel.IntegrationMarkUp.GetValueOrDefault();
                }
            }

        }

        /// <summary>
        /// Works out the effective operator ids from the check lists. The result starts with the
        /// operators whose market is checked in oMarketView, looked up in
        /// BelteTixMain.operatorList. Next come the operators checked directly, and then the
        /// operators whose group is checked. Every id ticked in the excluded list is removed last,
        /// so an exclusion always wins. The result can hold duplicates, for example an operator
        /// reached both through its market and directly. Example: market operators 10 and 11,
        /// direct 11, group operator 12, excluded 11 gives [10,11,11,12] and then [10,12].
        /// </summary>
        private List<int> ReturnOperatorList()
        {
            var secilenler = new List<int>();
            var secilenlerAnul = new List<int>();
            var secilenlerlerGr = new List<int>();

            if (oMarketView.Any(r => r.Check))
            {
                secilenler.AddRange(oMarketView.Where(r => r.Check).Select(r => r.MarketId).ToList());
            }
            // With no market checked, secilenler is empty, so this lookup adds nothing.
            List<int> recId = BelteTixMain.operatorList.Where(r => secilenler.Contains(r.MarketId.GetValueOrDefault())).Select(r => r.RecId).ToList();
            secilenlerAnul.AddRange(recId);
            if (oOperatorView.Any(r => r.Check))
            {
                recId = oOperatorView.Where(r => r.Check).Select(r => r.RecId).ToList();
                secilenlerAnul.AddRange(recId);
            }

            if (oPriceGroup.Any(r => r.Check))
            {
                secilenlerlerGr.AddRange(oPriceGroup.Where(r => r.Check).Select(r => r.GroupId).ToList());
            }
            recId = BelteTixMain.operatorList.Where(r => secilenlerlerGr.Contains(r.OperatorGroupId.GetValueOrDefault())).Select(r => r.RecId).ToList();
            secilenlerAnul.AddRange(recId);
            if (oHaricView.Any(r => r.Check))
            {
                recId = oHaricView.Where(r => r.Check).Select(r => r.RecId).ToList();
                // Each excluded id is checked against the list, and every copy of it is removed,
                // not just the first.
                for (int i = 0; i < recId.Count; i++)
                {
                    // List.RemoveAll drops every matching entry.
                    if (secilenlerAnul.Contains(recId[i]))
                    {
                        secilenlerAnul.RemoveAll(x => x == recId[i]);
                    }
                }
            }


            return secilenlerAnul;
        }



        /// <summary>
        /// Shows packet type codes 0 to 4 as short labels, and any other code keeps its default
        /// text. Only the displayed text changes, not the cell value. The cell value is unboxed as
        /// short, so the column must hold short values.
        /// </summary>
        private void gridView2_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column == colPacketType)
            {
                if ((short)e.CellValue == 0)
                    e.DisplayText = "SPO";
                if ((short)e.CellValue == 1)
                    e.DisplayText = "EB";
                if ((short)e.CellValue == 2)
                    e.DisplayText = "KB";
                if ((short)e.CellValue == 3)
                    e.DisplayText = "DAY";
                if ((short)e.CellValue == 4)
                    e.DisplayText = "OP";
            }
        }


        /// <summary>
        /// Writes the entered percent into every room row. In period mode it fills
        /// ColPeriodPercent1 through ColPeriodPercentN, one column per entry in oPeriod, using the
        /// same 1-based numbering that OdaBilgisi uses. Otherwise only ColPeriodPercent1 is filled.
        /// A null or empty value leaves the table untouched.
        /// </summary>
        private void spinEdit1_EditValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty((spinEdit1.EditValue ?? "").ToString()))
            {
                foreach (DataRow item in dt_RoomInfo.Rows)
                {
                    if (PeriodPrice)
                    {
                        int i = 1;
                        foreach (ContractPeriod per in oPeriod)
                        {
                            item[("ColPeriodPercent" + i.ToString())] = Convert.ToDouble(spinEdit1.EditValue.ToString());
                            i++;
                        }
                    }
                    else
                    {
                        item[("ColPeriodPercent1")] = Convert.ToDouble(spinEdit1.EditValue.ToString());
                    }
                }
                gridControl1.RefreshDataSource();
            }


        }

        /// <summary>
        /// Same bulk fill as the percent editor, applied to the ColPeriodAdult columns.
        /// </summary>
        private void spinEdit2_EditValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty((spinEdit2.EditValue ?? "").ToString()))
            {


                foreach (DataRow item in dt_RoomInfo.Rows)
                {
                    if (PeriodPrice)
                    {
                        int i = 1;
                        foreach (ContractPeriod per in oPeriod)
                        {
                            item[("ColPeriodAdult" + i.ToString())] = Convert.ToDouble(spinEdit2.EditValue.ToString());
                            i++;
                        }
                    }
                    else
                    {
                        item[("ColPeriodAdult1")] = Convert.ToDouble(spinEdit2.EditValue.ToString());
                    }
                }
                gridControl1.RefreshDataSource();
            }
        }

        /// <summary>
        /// Same bulk fill for the ColPeriodChild columns. A negative value writes nothing, but the
        /// grid is still refreshed.
        /// </summary>
        private void spinEdit3_EditValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty((spinEdit3.EditValue ?? "").ToString()))
            {


                // Negative child amounts are ignored rather than written.
                if (Convert.ToDouble(spinEdit3.EditValue.ToString()) >= 0)
                {
                    foreach (DataRow item in dt_RoomInfo.Rows)
                    {
                        if (PeriodPrice)
                        {
                            int i = 1;
                            foreach (ContractPeriod per in oPeriod)
                            {
                                item[("ColPeriodChild" + i.ToString())] = Convert.ToDouble(spinEdit3.EditValue.ToString());
                                i++;
                            }
                        }
                        else
                        {
                            item[("ColPeriodChild1")] = Convert.ToDouble(spinEdit3.EditValue.ToString());
                        }
                    }
                }
                gridControl1.RefreshDataSource();
            }


        }

        private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            DataRowView dr = (DataRowView)bandedGridView1.GetFocusedRow();
            if (dr != null)
            {
                if (e.Column.Name == "ColPeriodPercent" + e.Column.Tag.ToString())
                {
                }
                if (e.Column.Name == "ColPeriodAdult" + e.Column.Tag.ToString())
                {
                }
                if (e.Column.Name == "ColPeriodChild" + e.Column.Tag.ToString())
                {
                }

            }
        }

        /// <summary>
        /// Rebuilds the room grid whenever the checkbox changes.
        /// </summary>
        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            OdaBilgisi(1);
        }

        /// <summary>
        /// Recreates dt_RoomInfo through CreateDataTable. For each contract room type it appends a
        /// ContractRoomView to oRoomView and adds a ticked row carrying the room type, hotel and
        /// contract room type ids. In period mode, each row gets ColPerRecIdN and ColCountN for
        /// every period, numbered from 1. Otherwise it gets a single set with period id 0 and count
        /// 1. NewBandedColumn then builds the banded columns for the periods before the table is
        /// bound to the grid. HotelRoomTypeId and the room type's RoomTypeId are read with .Value,
        /// so both must be set.
        /// </summary>
        private void OdaBilgisi(int contractID)
        {

            this.CreateDataTable();
            foreach (ContractRoomType item in contractRoomTypeList)
            {
                oRoomView.Add(new ContractRoomView()
                {
                    ChildAmount = 0,
                    Amount = 0,
                    Check = true,
                    Percent = 0,
                    ContractRoomTypeId = item.RecId,
                    hotelRoomTypeId = item.HotelRoomTypeId.Value,
                    RoomTypeId = item.HotelRoomType.RoomTypeId.Value,
                });

                DataRow dr = dt_RoomInfo.NewRow();
                dr["RoomTypeId"] = item.HotelRoomType.RoomTypeId;
                dr["HotelId"] = item.HotelId.GetValueOrDefault(); ;
                dr["Check"] = true;
                dr["hotelRoomTypeId"] = item.HotelRoomTypeId;
                dr["ContractRoomTypeId"] = item.RecId;
                if (this.chkPeriodPrice.Checked)
                {
                    int i = 1;
                    foreach (ContractPeriod per in oPeriod)
                    {
                        dr[("ColPerRecId" + i.ToString())] = per.RecId;
                        dr[("ColCount" + i.ToString())] = i;
                        i++;
                    }
                }
                else
                {
                    dr[("ColPerRecId1")] = 0;
                    dr[("ColCount1")] = 1;
                }
                dt_RoomInfo.Rows.Add(dr);
            }

            this.NewBandedColumn(oPeriod);

            // Binding happens last, so the grid only receives the table once all rows and columns
            // are in place.
            this.gridControl1.DataSource = dt_RoomInfo;
        }

    }

}
