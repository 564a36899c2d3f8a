/*
 * A partial form class that builds and drives the purchase room-type detail grids and the operator
 * selection for package combining. When a room row in gridView4 is expanded, a banded detail view
 * is built once per room RecId and cached in viewList2, with one unbound column per period ordered
 * by begin date. Custom drawing builds the accommodation title from adult and child type lists,
 * and bolds period cells that have a stored price. Other handlers gather checked markets,
 * operators and operator groups into an operator id list for PacketCombineList, and uncheck
 * operator, market or group choices that clash with ones already checked.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class SpoEdit : XtraForm
    {
        /// <summary>
        /// Maps each base cell font to a bold copy of it, so oView_CustomDrawCell2 creates at most
        /// one bold font per distinct base font rather than one per drawn cell. Entries are never
        /// removed here.
        /// </summary>
        private readonly Dictionary<System.Drawing.Font, System.Drawing.Font> boldCellFonts = new Dictionary<System.Drawing.Font, System.Drawing.Font>();

        private void checkedListBoxControl4_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {

        }
        /// <summary>
        /// Supplies the detail view for an expanded gridView4 row. A row that is not a
        /// PacketSpoRoomType leaves e.DefaultView unset, so the grid keeps its own default detail
        /// view.
        /// </summary>
        private void gridView4_MasterRowGetLevelDefaultView(object sender, MasterRowGetLevelDefaultViewEventArgs e)
        {
            try
            {
                BandedGridView view;

                // The room comes from the row in the event arguments.
                PacketSpoRoomType oRoom = gridView4.GetRow(e.RowHandle) as PacketSpoRoomType;

                if (oRoom != null)
                {
                    // Views are keyed by room RecId, so expanding the same room again reuses the
                    // cached view and its event subscriptions. Checking with TryGetValue first
                    // keeps Add from throwing on a second expand.
                    if (!viewList2.TryGetValue(oRoom.RecId, out view))
                    {
                        view = viewOlustur2(oRoom);
                        viewList2.Add(oRoom.RecId, view);
                    }

                    e.DefaultView = view;
                }
            }
            catch (Exception es)
            {
                // An exception from the lookup or from viewOlustur2, such as a period with a null
                // date, is shown as a message and swallowed. The expand then goes on without the
                // custom view.
                MessageBox.Show(es.Message);
            }
        }
        /// <summary>
        /// Builds a read-only banded view with two bands. The first band holds the accommodation
        /// title, Multiplier and Value columns, and the second holds one column per period of the
        /// room. Hidden Adult and Child columns are added after best-fitting and serve only as sort
        /// keys.
        /// </summary>
        private BandedGridView viewOlustur2(PacketSpoRoomType oType)
        {
            BandedGridView oView = new BandedGridView(gridControl1);
            oView.OptionsView.ShowGroupPanel = false;
            oView.OptionsView.ColumnAutoWidth = false;
            oView.OptionsView.AllowHtmlDrawHeaders = true;
            oView.OptionsView.ShowBands = false;
            oView.OptionsCustomization.AllowBandMoving = false;
            oView.OptionsCustomization.AllowColumnMoving = false;
            // With master view mode off, this detail view opens no further detail levels of its
            // own.
            oView.OptionsDetail.EnableMasterViewMode = false;
            oView.OptionsBehavior.Editable = false;


            var bandRenlator = new GridBand() { Caption = "Formüller" };
            oView.Bands.Add(bandRenlator);

            // This column has no FieldName, so its text comes only from oView_CustomDrawCell2.
            // That handler finds the column by the caption "Konaklama Tipi", so changing the
            // caption leaves the cell blank.
            var colType = new BandedGridColumn()
            {
                Caption = "Konaklama Tipi",
                Name = "bandedGridColumn1",
                Visible = true,
                OptionsColumn=
                {
                    AllowEdit=false
                },
                Width=200
            };
            bandRenlator.Columns.Add(colType);

            var colMultiplier = new BandedGridColumn()
            {
                Caption = "*",
                FieldName = "Multiplier",
                Name = "colMultiplier",
                Visible=true,
                Width=40,
                AppearanceHeader =
                {
                    Options =
                    {
                        UseTextOptions=true
                    },
                    TextOptions =
                    {
                        HAlignment = DevExpress.Utils.HorzAlignment.Center
                    }
                }
            };
            bandRenlator.Columns.Add(colMultiplier);

            var colValue = new BandedGridColumn()
            {
                Caption = "Ç.Y",
                FieldName = "Value",
                Name = "colValue",
                Visible = true,
                Width = 40,
                AppearanceHeader =
                {
                    Options =
                    {
                        UseTextOptions=true
                    },
                    TextOptions =
                    {
                        HAlignment = DevExpress.Utils.HorzAlignment.Center
                    }
                }
            };
            bandRenlator.Columns.Add(colValue);

            var bandPer = new GridBand() { Caption = "Periodlar" };
            oView.Bands.Add(bandPer);

            if (oType != null)
            {
                int iPer = 0;
                // Period columns are ordered by begin date and named ColRenlator0, ColRenlator1 and so
                // on by that order; their values are unbound decimals supplied by
                // oView2_CustomUnboundColumnData.
                foreach (var cl in oType.PacketPeriods.OrderBy(cl => cl.BeginDate))
                {
                    // The header is HTML (AllowHtmlDrawHeaders): begin and end dates on separate
                    // lines, then a red marker when AccommodationType is 1 and a blue one
                    // otherwise, followed by BasicRoomPrice. BeginDate.Value and EndDate.Value
                    // throw on a null date, and the catch in the expand handler reports it. Tag
                    // holds the period RecId as text, which the draw handler turns back into an
                    // int.
                    var oCol = new BandedGridColumn()
                    {
                        Name = "ColRenlator" + iPer.ToString(),
                        FieldName = "ColRenlator" + iPer.ToString(),
                        Visible=true,
                        AppearanceHeader =
                    {
                        Options =
                        {
                            UseTextOptions=true
                        },
                        TextOptions =
                        {
                            HAlignment = DevExpress.Utils.HorzAlignment.Center,
                            WordWrap=DevExpress.Utils.WordWrap.Wrap
                        }
                    },
                        Caption = cl.BeginDate.Value.ToShortDateString()+"<br>"+cl.EndDate.Value.ToShortDateString()+"<br>"+(cl.AccommodationType==1 ? "<color=red>Grş." : "<color=blue>Kon.")+" ("+cl.BasicRoomPrice.ToString()+")</color>",
                        UnboundType = DevExpress.Data.UnboundColumnType.Decimal,
                        OptionsColumn =
                        {
                            AllowEdit = false
                        },
                        DisplayFormat =
                        {
                            FormatType = DevExpress.Utils.FormatType.Numeric,
                            FormatString = "0.##"
                        },
                        Tag = cl.RecId.ToString().Trim()
                    };
                    // The counter goes up after the column is built, so the first period by date
                    // is ColRenlator0.
                    iPer++;

                    bandPer.Columns.Add(oCol);

                }

            }

            // Best-fit runs before the hidden Adult and Child columns are added, so only the
            // visible columns are measured.
            oView.BestFitColumns();

            // These handlers are attached once per built view; because views are cached, a room's
            // view never subscribes twice.
            oView.CustomDrawCell += oView_CustomDrawCell2;
            oView.CustomUnboundColumnData += oView2_CustomUnboundColumnData;
            oView.DoubleClick += oView_DoubleClick;
            oView.CellValueChanged += oView_CellValueChanged;

            var colAdult = new BandedGridColumn()
            {
                FieldName = "Adult",
                Name = "colAdult",
                Visible = false
            };
            bandRenlator.Columns.Add(colAdult);

            var colCh = new BandedGridColumn()
            {
                FieldName = "Child",
                Name = "colChild",
                Visible = false
            };
            bandRenlator.Columns.Add(colCh);

            // Rows sort by Adult, then Child, both ascending. For example, 1 adult + 0 children,
            // then 1 adult + 1 child, then 2 adults + 0 children.
            oView.SortInfo.AddRange(new GridColumnSortInfo[] { new GridColumnSortInfo(colAdult, DevExpress.Data.ColumnSortOrder.Ascending),new GridColumnSortInfo(colCh, DevExpress.Data.ColumnSortOrder.Ascending) });

            return oView;
        }
        /// <summary>
        /// Handles two kinds of cell: the title column and the period columns. For the title, it
        /// finds the room in oBuySpoRoom through PacketRoomTypeId, then that room's hotel type in
        /// RoomTypeList. Adult, Child and the age bounds then become text; for example, Adult 2,
        /// Child 1, Child1Begin 0 and Child1End 6 give the remark of AdultTypeList[1] + "+" + the
        /// remark of ChildTypeList[0] + "(0-6)".
        /// </summary>
        private void oView_CustomDrawCell2(object sender, RowCellCustomDrawEventArgs e)
        {

            if (e.Column.Caption == "Konaklama Tipi")
            {
                BandedGridView view = sender as BandedGridView;

                // Only rows of exactly type PacketAccommodationType are drawn; for any other row
                // the method returns before the period branch as well.
                if (view.GetRow(e.RowHandle).GetType() != typeof(PacketAccommodationType))
                    return;

                PacketAccommodationType oType = (PacketAccommodationType)view.GetRow(e.RowHandle);

                if (oType != null)
                {
                    string sTitle = string.Empty;
                    
                    PacketSpoRoomType oRoom = oBuySpoRoom.Where(r => r.RecId == oType.PacketRoomTypeId.Value).FirstOrDefault();

                    RoomType oRType = BelteTixMain.RoomTypeList.Where(r => r.RecId == oRoom.HotelRoomType.RoomTypeId).FirstOrDefault();

                    
                    // The adult list is chosen by StdFam, and indexes are one-based counts shifted
                    // to zero. StdFam 0 uses AdultTypeList and a positive value uses
                    // FamAdultTypeList. A negative StdFam matches neither branch, so the adult
                    // part stays empty.
                    if (oRType.StdFam == 0)
                    {
                        sTitle = BelteTixMain.AdultTypeList[Convert.ToInt32(oType.Adult - 1)].Remark;
                    }

                    if (oRType.StdFam > 0)
                    {
                        sTitle = BelteTixMain.FamAdultTypeList[Convert.ToInt32(oType.Adult - 1)].Remark;
                    }

                    // A child count of 0 adds no child remark. The age pairs after it are still
                    // appended whenever they are set.
                    if (oType.Child > 0)
                    {
                        sTitle += "+";
                        sTitle += BelteTixMain.ChildTypeList[Convert.ToInt32(oType.Child - 1)].Remark;
                    }

                    // Each begin and end value is appended on its own. A begin with no end
                    // therefore gives text such as "(2-" with no closing bracket, and an end with
                    // no begin gives "12)".
                    if (oType.Child1Begin != null)
                    {
                        sTitle += "(" + oType.Child1Begin.ToString()+ "-";
                    }

                    if (oType.Child1End != null)
                    {
                        sTitle += oType.Child1End.ToString()+")";
                    }

                    if (oType.Child2Begin != null)
                    {
                        sTitle += "(" + oType.Child2Begin.ToString()+"-";
                    }

                    if (oType.Child2End != null)
                    {
                        sTitle += oType.Child2End.ToString()+ ")";
                    }

                    if (oType.Child3Begin != null)
                    {
                        sTitle += "(" + oType.Child3Begin.ToString() + "-";
                    }
                    if (oType.Child3End != null)
                    {
                        sTitle += oType.Child3End.ToString() + ")";
                    }

                    if (oType.Child4Begin != null)
                    {
                        sTitle += "(" + oType.Child4Begin.ToString() + "-";
                    }
                    if (oType.Child4End != null)
                    {
                        sTitle += oType.Child4End.ToString() + ")";
                    }

                    if (oType.Child5Begin != null)
                    {
                        sTitle += "(" + oType.Child5Begin.ToString() + "-";
                    }
                    if (oType.Child5End != null)
                    {
                        sTitle += oType.Child5End.ToString() + ")";
                    }

                    e.DisplayText = sTitle;
                }
            }

            // A period cell is bolded when this accommodation type has a PacketRoomPrice whose
            // period is the column's Tag and whose PacketAccommodationTypeId is the row's RecId.
            // Without such a price the font stays as drawn. The number itself comes from
            // oView2_CustomUnboundColumnData.
            if (e.Column.Name.StartsWith("ColRenlator"))
            {
                BandedGridView view = sender as BandedGridView;

                if (view.GetRow(e.RowHandle).GetType() != typeof(PacketAccommodationType))
                    return;

                PacketAccommodationType oType = (PacketAccommodationType)view.GetRow(e.RowHandle);

                int periodId = Convert.ToInt32(e.Column.Tag);

                PacketRoomPrice bp = oType.PacketRoomPrices.Where(cl => cl.PacketPeriodId == periodId && cl.PacketAccommodationTypeId == oType.RecId).FirstOrDefault();

                if (bp != null)
                {
                    System.Drawing.Font font;
                    // Reuses the bold variant already made for this base font; a new one is
                    // created and stored only on the first miss.
                    if (!boldCellFonts.TryGetValue(e.Appearance.Font, out font))
                    {
                        font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
                        boldCellFonts.Add(e.Appearance.Font, font);
                    }
                    e.Appearance.Font = font;
                }

            }
        }
        /// <summary>
        /// Focuses and expands each gridView5 master row in turn, which asks the grid for every
        /// row's detail. It then leaves row 0 focused with all details collapsed.
        /// </summary>
        private void lookRoundType_EditValueChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < gridView5.RowCount; i++)
            {
                gridView5.FocusedRowHandle = i;
                gridView5.ExpandMasterRow(i);
            }

            gridView5.FocusedRowHandle = 0;
            gridView5.CollapseAllDetails();
        }
        private void checkedListBoxControl1_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {

        }
        /// <summary>
        /// Builds the operator ids passed to PacketCombineList from three sources, in order:
        /// operators whose market is checked, operators checked directly, and operators whose group
        /// is checked. The lists are appended without de-duplication, so an operator reached
        /// through more than one source appears more than once.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<int> marketList = new List<int>();
            List<int> operatorList = new List<int>();
            List<int> operatorGroupList = new List<int>();

            if (marketView.Any(r => r.Check))
            {
                marketList.AddRange(marketView.Where(r => r.Check).Select(r => r.MarketId).ToList());
            }

            // With no market checked, marketList is empty and this query adds nothing. An operator
            // with a null MarketId is compared as 0.
            var sList = BelteTixMain.operatorList.Where(r => marketList.Contains(r.MarketId.GetValueOrDefault())).Select(r => r.RecId).ToList();

            operatorList.AddRange(sList);

            if (opView.Any(r => r.Check))
            {
                sList = opView.Where(r => r.Check).Select(r => r.RecId).ToList();
                operatorList.AddRange(sList);
            }
            if (operatorGroupView.Any(r => r.Check))
            {
                operatorGroupList.AddRange(operatorGroupView.Where(r => r.Check).Select(r => r.GroupId).ToList());
            }

            sList = BelteTixMain.operatorList.Where(r => operatorGroupList.Contains(r.OperatorGroupId.GetValueOrDefault())).Select(r => r.RecId).ToList();
            operatorList.AddRange(sList);

            // Once IsChangeCombination has set ShowCombination to true, nothing here sets it back.
            // That value reaches the list as NotCombination.
            if (IsChangeCombination)
                ShowCombination = true;

            PacketCombineList oList = new PacketCombineList() { Owner = this, board = true, ActivePackets = this.ActivePackets, PacketBindingStyle = this.PacketBindingStyle };
            oList.NotCombination = this.ShowCombination;
            oList.Show(oSpo, operatorList);
        }
        /// <summary>
        /// Refuses to check an operator in gridView19 when its market or its operator group is
        /// already checked. Each clash shows its own message, so both can appear, and the box is
        /// unchecked. Unchecking raises this event again, but Checked is then false, so nothing
        /// more happens.
        /// </summary>
        private void repositoryItemCheckEdit7_CheckedChanged(object sender, EventArgs e)
        {
            var checkEdit = sender as CheckEdit;

            if (checkEdit.Checked)
            {
                OperatorView oView = (OperatorView)gridView19.GetFocusedRow();

                if (oView != null)
                {
                    bool bMark = false;
                    bool bGr = false;

                    if (marketView.Any(r => r.MarketId == oView.MarketId && r.Check))
                    {
                        bMark = true;
                    }

                    if (operatorGroupView.Any(r => r.GroupId == oView.GroupId && r.Check))
                    {
                        bGr = true;
                    }

                    if (bMark)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Market grubuna dahil operator secilmiş"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        checkEdit.Checked = false;
                    }

                    if (bGr)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operator grubuna dahil operator secilmiş"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        checkEdit.Checked = false;
                    }

                }


            }
        }
        /// <summary>
        /// The reverse rule for gridView20: checking is allowed only when the focused row's market
        /// or its operator group is already checked. When neither is checked, a message is shown
        /// and the box is unchecked.
        /// </summary>
        private void repositoryItemCheckEdit8_CheckedChanged(object sender, EventArgs e)
        {
            var checkEdit = sender as CheckEdit;

            if (checkEdit.Checked)
            {
                OperatorView oView = (OperatorView)gridView20.GetFocusedRow();

                if (oView != null)
                {
                    bool bMark = false;
                    bool bGr = false;

                    if (!marketView.Any(r => r.MarketId == oView.MarketId && r.Check))
                    {
                        bMark = true;
                    }

                    if (!operatorGroupView.Any(r => r.GroupId == oView.GroupId && r.Check))
                    {
                        bGr = true;
                    }

                    if (bMark && bGr)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operator veya market Grubu seçilmemiş"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        checkEdit.Checked = false;
                    }
                }


            }
        }
        /// <summary>
        /// Closing the editor writes the check value to the row at once. The Check flags read by
        /// the other handlers then reflect the click without the user leaving the cell.
        /// </summary>
        private void repositoryItemCheckEdit7_CheckStateChanged(object sender, EventArgs e)
        {
            gridView19.CloseEditor();
        }
        private void repositoryItemCheckEdit8_CheckStateChanged(object sender, EventArgs e)
        {
            gridView20.CloseEditor();
        }
        /// <summary>
        /// The focused gridView27 row's RecId is treated as an operator group id, and each operator
        /// in that group is tested. bOp is set when opView has a checked row with that operator's
        /// group. bMGr is set when that operator's market is checked in marketView. For example, if
        /// the group has operators in markets 1 and 3 and market 3 is checked, the market clash
        /// message is shown and the box is unchecked.
        /// </summary>
        private void repositoryItemCheckEdit19_CheckedChanged(object sender, EventArgs e)
        {
            var checkEdit = sender as CheckEdit;

            if (checkEdit.Checked)
            {
                OperatorView oView = (OperatorView)gridView27.GetFocusedRow();

                if (oView != null)
                {
                    bool bOp = false;
                    bool bMGr = false;

                    List<Operator> listOper = BelteTixMain.operatorList.Where(r => r.OperatorGroupId == oView.RecId).ToList();

                    foreach (var conMar in listOper)
                    {
                        if (opView.Any(r => r.GroupId == conMar.OperatorGroupId && r.Check))
                        {
                            bOp = true;
                        }

                        if (marketView.Any(r => r.MarketId == conMar.MarketId.GetValueOrDefault() && r.Check))
                        {
                            bMGr = true;
                        }
                    }

                    if (bOp)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operator grubuna dahil operator secilmiş"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        checkEdit.Checked = false;
                    }
                    if (bMGr)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operator grubu ile  Seçili marketler çakışıyor"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        checkEdit.Checked = false;
                    }

                }


            }
        }
        /// <summary>
        /// Same commit-on-change step as the handlers for gridView19 and gridView20, here for
        /// gridView27.
        /// </summary>
        private void repositoryItemCheckEdit19_CheckStateChanged(object sender, EventArgs e)
        {
            gridView27.CloseEditor();
        }
    }
}
