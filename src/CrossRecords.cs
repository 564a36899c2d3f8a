/*
 * Lets the user pick an operator and edit that operator's codes for local hotels, room types,
 * boards and regions, one grid per tab. Getir fills all four lists. Hotel and room lists arrive
 * through async service calls whose completion callbacks bind the data, while the shared progress
 * dialog is shown modally. Board and region lists are loaded synchronously. Every list is padded
 * with blank rows for local items that have no mapping, so the user can type a new code anywhere.
 * Hotel rows track edits with a State flag set as cells change, while the other three lists keep
 * the loaded values in Old* fields and compare them at save time. TAMAM sends the changed rows to
 * the service and then reloads everything.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class CrossRecords : XtraForm
    {
        /// <summary>
        /// Rows of the region grid. BolgeleriGetir rebuilds it, BolgeleriBosalt clears it and
        /// BolgeCaprazlamalariniKaydet reads it to find edits.
        /// </summary>
        List<MyCrossRegion> myCrossRegionList = new List<MyCrossRegion>();

        public CrossRecords()
        {
            // The lookup binding sources are pointed at the shared lists in BelteTixMain so the
            // lookup columns can turn stored RecIds into hotel names, board codes and region
            // names.
            InitializeComponent();
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            boardBindingSource.DataSource = BelteTixMain.BoardList;
            RegionBindingSource.DataSource = BelteTixMain.regionList;
            // Sizes the form by the golden ratio: height is the screen height divided by 1.618 and
            // width is that height times 1.618. On a 1080 pixel screen, 1080 / 1.618 = 667.47,
            // truncated to 667, and 667 * 1.618 = 1079.2, truncated to 1079.
            Height = (int)(Screen.PrimaryScreen.Bounds.Height / 1.618033988749894M);
            Width = (int)(Height * 1.618033988749894M);
        }

        /// <summary>
        /// Hides the inherited Show and always opens modally, returning the ShowDialog result. With
        /// a positive id the operator is preselected and all tabs are loaded before the dialog
        /// appears. Setting EditValue also raises EditValueChanged, which enables the Getir button.
        /// </summary>
        public new DialogResult Show(int operatorId = 0)
        {
            if (operatorId > 0)
            {
                ledtOperator.EditValue = operatorId;
                Getir();
            }
            return ShowDialog();
        }

        /// <summary>
        /// Returns 0 while no operator is chosen. Otherwise it unboxes EditValue as an int, which
        /// holds because the lookup's ValueMember is RecId.
        /// </summary>
        int GetOperatorRecId()
        {
            if (ledtOperator.EditValue != null)
                return (int)ledtOperator.EditValue;
            else
                return 0;
        }

        /// <summary>
        /// Rows of the hotel grid. The service list is used as is and then extended with blank
        /// rows, and each row's State flag records what saving must do.
        /// </summary>
        List<CrossHotelOperator> crossList = new List<CrossHotelOperator>();

        private void gvOtel_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Only edits to the operator's hotel code change a row's State. Rows already marked
            // New stay New so they are inserted. Loaded rows become Update when the code is
            // non-empty and Delete when it is cleared to "".
            if (e.Column == colOperatorHotelCode)
            {
                CrossHotelOperator oRow = gvOtel.GetRow(e.RowHandle) as CrossHotelOperator;
                if (oRow.State != State.New)
                {
                    if (oRow.OperatorHotelCode != "")
                    {
                        oRow.State = State.Update;
                    }
                    else
                    {
                        oRow.State = State.Delete;
                    }
                }
            }
        }

        void Bosalt()
        {
            // Empties the four tab lists and detaches their grids, using the same helpers the
            // individual loaders use.
            OtelleriBosalt();
            OdalariBosalt();
            PansiyonlariBosalt();
            BolgeleriBosalt();
        }

        void Getir()
        {
            // Wait cursor for the whole load. The finally restores it even if one of the loaders
            // throws.
            Cursor = Cursors.WaitCursor;
            try
            {
                int operatorRecId = GetOperatorRecId();
                try
                {
                    // OtelleriGetir and OdalariGetir each block in the progress dialog's
                    // ShowDialog until their completion callback closes it. Because of that, the
                    // board and region loads below start only after both earlier lists have been
                    // bound.
                    OtelleriGetir(operatorRecId);
                }
                finally { }
                try
                {
                    OdalariGetir(operatorRecId);
                }
                finally { }
                PansiyonlariGetir(operatorRecId);
                BolgeleriGetir(operatorRecId);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void sbtnGetir_Click(object sender, EventArgs e)
        {
            Getir();
        }
        void OtelleriGetir(int operatorRecId)
        {
            // Starts the async fetch and then shows the shared progress dialog modally.
            // oClient_GetCrossHotelOperatorListCompleted closes the dialog when the data arrives.
            BelteTixMain.rClient.GetCrossHotelOperatorListAsync(operatorRecId, oClient_GetCrossHotelOperatorListCompleted);
            BelteTixMain.oProgress.ShowDialog();
        }

        void OtelleriBosalt()
        {
            // Clearing only when there are rows, and nulling the DataSource, detaches the grid
            // before its list changes.
            if (crossList.Count > 0)
            {
                crossList.Clear();
                crossHotelOperatorBindingSource.DataSource = null;
            }
        }
        /// <summary>
        /// Completion callback for the hotel fetch. The operator id is read again from the lookup
        /// when the callback runs, so blank rows get the operator selected at that moment.
        /// </summary>
        void oClient_GetCrossHotelOperatorListCompleted(List<CrossHotelOperator> e)
        {
            int operatorRecId = GetOperatorRecId();
            OtelleriBosalt();
            // The received list becomes crossList itself, so the blank rows added below are
            // appended to the service's own list.
            crossList = e;
            crossHotelOperatorBindingSource.DataSource = crossList;
            // Appends a blank New row, carrying the operator id, for each hotel that has no
            // mapping. For example, with hotels 5, 7 and 9 and a returned mapping only for 7,
            // blank rows are added for 5 and 9 and the grid shows three rows.
            foreach (Hotel oHotel in BelteTixMain.hotelList)
            {
                int cnt = (from cl in crossList
                           where cl.HotelRecId == oHotel.RecId
                           select cl).Count();
                if (cnt == 0)
                {
                    crossList.Add(new CrossHotelOperator() { Authority = 0, Code1 = string.Empty, Code2 = string.Empty, Code3 = string.Empty, HotelRecId = oHotel.RecId, OperatorHotelCode = string.Empty, OperatorRecId = operatorRecId, State = State.New });
                }
            }
            // Rows were added after the list was bound, so the binding is reset to make the grid
            // show them.
            crossHotelOperatorBindingSource.ResetBindings(false);
            BelteTixMain.oProgress.Close();
            // Replaces the closed progress dialog with a new instance so the next loader can show
            // one.
            BelteTixMain.oProgress = new ProgessDialog();
        }

        void OdalariGetir(int operatorRecId)
        {
            // Same pattern as OtelleriGetir: async fetch, then a modal progress dialog that the
            // completion callback closes.
            BelteTixMain.rClient.GetCrossRoomTypeListAsync(operatorRecId, oClient_GetCrossRoomTypeListCompleted);
            BelteTixMain.oProgress.ShowDialog();
        }

        void OdalariBosalt()
        {
            if (myRoomTypeList.Count > 0)
            {
                myRoomTypeList.Clear();
                crossRoomTypeBindingSource.DataSource = null;
            }
        }

        /// <summary>
        /// Rows of the room grid. Each row keeps its loaded values in Old* fields so
        /// OdaCaprazlamalariniKaydet can detect edits.
        /// </summary>
        List<MyRoomType> myRoomTypeList = new List<MyRoomType>();

        void oClient_GetCrossRoomTypeListCompleted(List<CrossRoomType> e)
        {
            int operatorRecId = GetOperatorRecId();
            OdalariBosalt();
            // The rows are built from a synchronous GetCrossRoomTypeList call for the current
            // operator, matched against the hotel room types.
            List<CrossRoomType> OdaListesi = BelteTixMain.rClient.GetCrossRoomTypeList(operatorRecId);
            // The hotel room type list does not depend on the operator, so it is fetched once per
            // form instance and reused on every later load.
            if (hotelRoomTypeList.Count < 1)
            {
                hotelRoomTypeList = BelteTixMain.rClient.GetAllHotelRoomTypeList();
            }
            // Produces exactly one grid row for each hotel room type, whether or not the operator
            // has a mapping for it.
            for (int roomTypeSyc = 0; roomTypeSyc < hotelRoomTypeList.Count; roomTypeSyc++)
            {
                bool devamet = false;
                CrossRoomType myRows = new CrossRoomType();
                // Display code of the room type, taken from the shared RoomTypeList by RoomTypeId.
                string tempRoomTypeCode = 
                    (from rtc in BelteTixMain.RoomTypeList
                     where rtc.RecId == hotelRoomTypeList[roomTypeSyc].RoomTypeId
                     select new { rtc.Code }).FirstOrDefault().Code;
                try
                {
                    myRows =
                        (from crtl in OdaListesi
                         where crtl.HotelRoomTypeRecId == hotelRoomTypeList[roomTypeSyc].RecId
                         select crtl).FirstOrDefault();
                }
                catch
                {
                    // If the lookup throws, devamet sends this room type to the blank-row branch.
                    devamet = true;

                }
                // A stored mapping is shown only when its code is non-empty; a mapping with an
                // empty code appears as a blank row. The Old* copies equal the current values, so
                // a row nobody edits is skipped at save.
                if (myRows != null && !devamet && !string.IsNullOrEmpty(myRows.OperatorRoomCode))
                {
                    myRoomTypeList.Add(new MyRoomType()
                    {
                        RecId = myRows.RecId,
                        HotelRoomTypeRecId = myRows.HotelRoomTypeRecId,
                        OperatorRecId = operatorRecId,
                        OperatorRoomCode = myRows.OperatorRoomCode,
                        OldOperatorRoomCode = myRows.OperatorRoomCode,
                        OperatorAdult = myRows.OperatorAdult,
                        OldOperatorAdult = myRows.OperatorAdult,
                        OperatorChild = myRows.OperatorChild,
                        OldOperatorChild = myRows.OperatorChild,
                        OperatorInfant = myRows.OperatorInfant,
                        OldOperatorInfant = myRows.OperatorInfant,
                        BeginDate = myRows.BeginDate,
                        OldBeginDate = myRows.BeginDate,
                        EndDate = myRows.EndDate,
                        OldEndDate = myRows.EndDate,
                        HotelId = hotelRoomTypeList[roomTypeSyc].HotelId,
                        RoomTypeCode = tempRoomTypeCode
                    });
                }
                else
                {
                    // A blank row has RecId 0 and an empty old code. If the user types a code
                    // here, the save step marks the row New.
                    myRoomTypeList.Add(new MyRoomType()
                    {
                        RecId = 0,
                        HotelRoomTypeRecId = hotelRoomTypeList[roomTypeSyc].RecId,
                        OperatorRecId = operatorRecId,
                        OperatorRoomCode = string.Empty,
                        OldOperatorRoomCode = string.Empty,
                        OperatorAdult = null,
                        OldOperatorAdult = null,
                        OperatorChild = null,
                        OldOperatorChild = null,
                        OperatorInfant = null,
                        OldOperatorInfant = null,
                        BeginDate = null,
                        OldBeginDate = null,
                        EndDate = null,
                        OldEndDate = null,
                        HotelId = hotelRoomTypeList[roomTypeSyc].HotelId,
                        RoomTypeCode = tempRoomTypeCode
                    });
                }

            }
            crossRoomTypeBindingSource.DataSource = myRoomTypeList;
            BelteTixMain.oProgress.Close();
            BelteTixMain.oProgress = new ProgessDialog();
        }

        void PansiyonlariBosalt()
        {
            if (myCrossBoardList.Count > 0)
            {
                myCrossBoardList.Clear();
                bindingSource1.DataSource = null;
            }
        }
        void PansiyonlariGetir(int operatorRecId)
        {
            // Board rows are built synchronously, without the progress dialog.
            PansiyonlariBosalt();

            List<CrossBoard> crossBoards = BelteTixMain.rClient.GetCrossBoardList(operatorRecId);
            int rowHotelRecId = 0;
            // rowHotelRecId and rowBoardRecId skip an id only when it equals the one just before
            // it. For example, board ids [2, 2, 3, 2] produce rows for 2, 3 and 2.
            for (int hotelBoardSyc = 0; hotelBoardSyc < BelteTixMain.hotelList.Count; hotelBoardSyc++)
            {
                int aktifHotelId = BelteTixMain.hotelList[hotelBoardSyc].RecId;
                if (aktifHotelId != rowHotelRecId)
                {
                    rowHotelRecId = aktifHotelId;
                    // Board ids for this hotel come from its contracts, so the grid offers only
                    // boards the hotel actually sells.
                    List<int> tempBoards = BelteTixMain.rClient.GetBooardTypeFromContract(aktifHotelId);
                    int rowBoardRecId = 0;
                    for (int boardSyc = 0; boardSyc < tempBoards.Count; boardSyc++)
                    {
                        int aktifBoardId = tempBoards[boardSyc];
                        if (aktifBoardId != rowBoardRecId)
                        {
                            rowBoardRecId = aktifBoardId;
                            bool devamet = false;
                            CrossBoard currentRowCrossBoard = new CrossBoard();
                            try
                            {
                                currentRowCrossBoard =
                                    (from cbl in crossBoards
                                     where cbl.HotelRecId == aktifHotelId
                                     && cbl.BoardRecId == aktifBoardId
                                     select cbl).FirstOrDefault();
                            }
                            catch
                            {
                                devamet = true;
                            }
                            // As in the room tab, an existing mapping counts only when its code is
                            // non-empty. Otherwise a blank row is added.
                            if (currentRowCrossBoard != null && !devamet && !string.IsNullOrEmpty(currentRowCrossBoard.OperatorBoardCode))
                            {
                                myCrossBoardList.Add(new MyCrossBoard()
                                {
                                    RecId = currentRowCrossBoard.RecId,
                                    HotelRecId = currentRowCrossBoard.HotelRecId,
                                    OperatorRecId = currentRowCrossBoard.OperatorRecId,
                                    BoardRecId = currentRowCrossBoard.BoardRecId,
                                    OperatorBoardCode = currentRowCrossBoard.OperatorBoardCode,
                                    OldOperatorBoardCode = currentRowCrossBoard.OperatorBoardCode
                                });
                            }
                            else
                            {
                                // A blank row keeps RecId 0 and null codes. Typing a code makes
                                // the old and new codes differ, and the save step then marks the
                                // row New.
                                myCrossBoardList.Add(new MyCrossBoard()
                                {
                                    HotelRecId = aktifHotelId,
                                    OperatorRecId = operatorRecId,
                                    BoardRecId = aktifBoardId
                                });
                            }
                        }
                    }

                }
            }

            // The grid is bound only after the list is complete, so no reset is needed here.
            bindingSource1.DataSource = myCrossBoardList;
        }
        void BolgeleriBosalt()
        {
            if (myCrossRegionList.Count > 0)
            {
                myCrossRegionList.Clear();
                crossRegionBindingSource.DataSource = null;
            }
        }
        void BolgeleriGetir(int operatorRecId)
        {
            BolgeleriBosalt();
            // Builds one row per local region and takes its values from the first service mapping
            // found for that region.
            List<CrossRegion> regList = BelteTixMain.rClient.GetCrossRegionList(operatorRecId);

            foreach (BelteTix.Data.Region oRegion in BelteTixMain.regionList)
            {
                CrossRegion myReg = (from cl in regList
                                     where cl.RegionRecId == oRegion.RecId
                                     select cl).FirstOrDefault();
                if (myReg == null)
                {
                    // Unmapped regions get empty strings for both the old and the new code. An
                    // untouched row therefore compares equal and is not saved.
                    myCrossRegionList.Add(new MyCrossRegion()
                    {
                        OperatorRecId = operatorRecId,
                        RegionRecId = oRegion.RecId,
                        OperatorRegionCode = string.Empty,
                        OldOperatorRegionCode = string.Empty
                    });
                }
                else
                {

                    myCrossRegionList.Add(new MyCrossRegion()
                    {
                        RecId = myReg.RecId,
                        OperatorRecId = operatorRecId,
                        RegionRecId = oRegion.RecId,
                        OperatorRegionCode = myReg.OperatorRegionCode,
                        OldOperatorRegionCode = myReg.OperatorRegionCode
                    });
                }

            }

            crossRegionBindingSource.DataSource = myCrossRegionList;
        }
        private void bbiTAMAM_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Moving focus to the operator lookup takes it off the grids, so an open cell editor
            // commits its value before the lists are read.
            if (ledtOperator.CanFocus)
                ledtOperator.Focus();
            // The four tabs are saved one after another. Getir then reloads every tab, so new rows
            // get their RecIds from the service and the Old* snapshots match the saved state. The
            // form stays open.
            OtelCaprazlamalariniKaydet();
            OdaCaprazlamalariniKaydet();
            PansiyonCaprazlamalariniKaydet();
            BolgeCaprazlamalariniKaydet();
            Getir();

        }

        void OtelCaprazlamalariniKaydet()
        {
            bool devamet = false;
            List<CrossHotelOperator> go = new List<CrossHotelOperator>();
            try
            {
                // Sends cleared rows marked Delete, plus Update and New rows that have a code. A
                // blank New row is left out, so it is never inserted. All selected rows go to the
                // service in one batch call.
                go =
                    (from cl in crossList
                     where
                     (cl.State == State.Delete && cl.OperatorHotelCode == "")
                     ||
                     (cl.State == State.Update && cl.OperatorHotelCode != "")
                     ||
                     (cl.State == State.New && cl.OperatorHotelCode != "")
                     select cl).ToList();
            }
            catch (Exception)
            {
                devamet = true;
            }

            if (!devamet && go != null && go.Count > 0)
            {
                returnMessage oResult = BelteTixMain.rClient.UpdateCrossHotelList(go);
                if (oResult.ErrorType != ErrorTypes.Success)
                {
                    XtraMessageBox.Show(oResult.Message);
                }
            }

        }

        void OdaCaprazlamalariniKaydet()
        {
            bool devamet = false;
            List<MyRoomType> gol = new List<MyRoomType>();
            try
            {
                // A row counts as changed if any of its six editable values differs from its Old*
                // copy.
                gol =
                    (from gl in myRoomTypeList
                     where
                     (gl.OldOperatorRoomCode != gl.OperatorRoomCode
                     || gl.OldBeginDate != gl.BeginDate
                     || gl.OldEndDate != gl.EndDate
                     || gl.OldOperatorAdult != gl.OperatorAdult
                     || gl.OldOperatorChild != gl.OperatorChild
                     || gl.OldOperatorInfant != gl.OperatorInfant)
                     select gl).ToList();

            }
            catch (Exception)
            {
                devamet = true;
            }

            if (!devamet && gol != null && gol.Count > 0)
            {
                foreach (MyRoomType item in gol)
                {
                    CrossRoomType myoRooms = new CrossRoomType()
                    {
                        RecId = item.RecId,
                        HotelRoomTypeRecId = item.HotelRoomTypeRecId,
                        OperatorRecId = item.OperatorRecId,
                        OperatorRoomCode = item.OperatorRoomCode,
                        OperatorAdult = item.OperatorAdult,
                        OperatorChild = item.OperatorChild,
                        OperatorInfant = item.OperatorInfant,
                        BeginDate = item.BeginDate,
                        EndDate = item.EndDate,
                    };
                    // The action is chosen from the old and new codes. A loaded "DBL" cleared to
                    // "" becomes Delete. A blank row given "DBL" becomes New. A loaded "DBL" with
                    // only the adult count changed becomes Update. Each row is sent to the service
                    // separately.
                    if (item.OperatorRoomCode == string.Empty)
                        myoRooms.State = State.Delete;
                    else if (string.IsNullOrEmpty(item.OldOperatorRoomCode)  && item.OperatorRoomCode != string.Empty)
                        myoRooms.State = State.New;
                    else
                        myoRooms.State = State.Update;

                    BelteTixMain.rClient.UpdateCrossRoomType(myoRooms);
                }

            }
        }

        void PansiyonCaprazlamalariniKaydet()
        {
            bool devamet = false;
            List<MyCrossBoard> gol = new List<MyCrossBoard>();
            try
            {
                // Only the board code is editable, so it is the only value compared.
                gol =
                    (from gl in myCrossBoardList
                     where
                     gl.OldOperatorBoardCode != gl.OperatorBoardCode
                     select gl).ToList();
            }
            catch (Exception)
            {
                devamet = true;
            }

            if (!devamet && gol != null && gol.Count > 0)
            {
                foreach (MyCrossBoard item in gol)
                {
                    CrossBoard myobrd = new CrossBoard()
                    {
                        RecId = item.RecId,
                        HotelRecId = item.HotelRecId,
                        OperatorRecId = item.OperatorRecId,
                        BoardRecId = item.BoardRecId,
                        OperatorBoardCode = item.OperatorBoardCode,
                    };
                    // Same rules as the room tab: an empty code means Delete, a first code means
                    // New, and anything else is Update. The result is checked per row, so several
                    // failures show several message boxes.
                    if (item.OperatorBoardCode == string.Empty)
                        myobrd.State = State.Delete;
                    else if (string.IsNullOrEmpty(item.OldOperatorBoardCode) && !string.IsNullOrEmpty(item.OperatorBoardCode))
                        myobrd.State = State.New;
                    else
                        myobrd.State = State.Update;

                    returnMessage oResult = BelteTixMain.rClient.UpdateCrossBoard(myobrd);
                    if (oResult.ErrorType != ErrorTypes.Success)
                    {
                        XtraMessageBox.Show(oResult.Message);
                    }
                }

            }
        }

        void BolgeCaprazlamalariniKaydet()
        {
            bool devamet = false;
            List<MyCrossRegion> gol = new List<MyCrossRegion>();
            try
            {
                // Picks the region rows whose code differs from the loaded code.
                gol =
                    (from gl in myCrossRegionList
                     where
                     gl.OldOperatorRegionCode != gl.OperatorRegionCode
                     select gl).ToList();
            }
            catch (Exception)
            {
                devamet = true;
            }

            if (!devamet && gol != null && gol.Count > 0)
            {
                foreach (MyCrossRegion item in gol)
                {
                    CrossRegion myobRegion = new CrossRegion()
                    {
                        RecId = item.RecId,
                        OperatorRecId = item.OperatorRecId,
                        RegionRecId = item.RegionRecId,
                        OperatorRegionCode = item.OperatorRegionCode,
                    };
                    // A null or empty code means Delete, a first code on a row with no old code
                    // means New, and anything else is Update.
                    if (string.IsNullOrEmpty(item.OperatorRegionCode))
                        myobRegion.State = State.Delete;
                    else if (string.IsNullOrEmpty(item.OldOperatorRegionCode) && item.OperatorRegionCode != string.Empty)
                        myobRegion.State = State.New;
                    else
                        myobRegion.State = State.Update;

                    BelteTixMain.rClient.UpdateCrossRegion(myobRegion);
                }

            }
        }


        private void CrossRecords_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape reaches it even while a grid has focus.
            // Setting DialogResult closes the modal form and goes through the FormClosing
            // confirmation.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        void ButtonDurumu()
        {
            // Getir is enabled only while an operator is selected. It is refreshed on load and on
            // every change of the lookup.
            sbtnGetir.Enabled = ledtOperator.EditValue != null;
        }
        private void CrossRecords_Load(object sender, EventArgs e)
        {
            ButtonDurumu();
        }

        private void ledtOperator_Properties_EditValueChanged(object sender, EventArgs e)
        {
            ButtonDurumu();
        }

        /// <summary>
        /// Cache of all hotel room types, filled the first time room rows are built.
        /// </summary>
        List<HotelRoomType> hotelRoomTypeList = new List<HotelRoomType>();

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Closes without saving. Edits left in the lists are never sent, and the FormClosing
            // confirmation still runs.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Room grid row. The current values are bound to the grid and the Old* fields hold what
        /// was loaded. HotelId and RoomTypeCode are shown only in columns that do not allow
        /// editing.
        /// </summary>
        class MyRoomType
        {
            public int RecId { get; set; }
            public int HotelRoomTypeRecId { get; set; }
            public int OperatorRecId { get; set; }
            public string OperatorRoomCode { get; set; }
            public byte? OperatorAdult { get; set; }
            public byte? OperatorChild { get; set; }
            public byte? OperatorInfant { get; set; }
            public DateTime? BeginDate { get; set; }
            public DateTime? EndDate { get; set; }


            public string OldOperatorRoomCode { get; set; }
            public byte? OldOperatorAdult { get; set; }
            public byte? OldOperatorChild { get; set; }
            public byte? OldOperatorInfant { get; set; }
            public DateTime? OldBeginDate { get; set; }
            public DateTime? OldEndDate { get; set; }
            public int? HotelId { get; set; }
            public string RoomTypeCode { get; set; }
        }

        /// <summary>
        /// Board grid row. OldOperatorBoardCode holds the loaded code so a save can tell New,
        /// Update and Delete apart.
        /// </summary>
        class MyCrossBoard
        {
            public int RecId { get; set; }
            public int HotelRecId { get; set; }
            public int OperatorRecId { get; set; }
            public int BoardRecId { get; set; }
            public string OperatorBoardCode { get; set; }
            public string OldOperatorBoardCode { get; set; }
        }

        /// <summary>
        /// Region grid row. OldOperatorRegionCode holds the loaded code for the same change test.
        /// </summary>
        class MyCrossRegion
        {
            public int RecId { get; set; }
            public int OperatorRecId { get; set; }
            public int RegionRecId { get; set; }
            public string OperatorRegionCode { get; set; }
            public string OldOperatorRegionCode { get; set; }
        }

        /// <summary>
        /// Rows of the board grid. PansiyonlariGetir builds it and PansiyonCaprazlamalariniKaydet
        /// reads it.
        /// </summary>
        List<MyCrossBoard> myCrossBoardList = new List<MyCrossBoard>();

        private void CrossRecords_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close asks for confirmation, including TAMAM-free exits through Vazgeç or
            // Escape. No is the default button, and answering No cancels the close so the dialog
            // stays open.
            e.Cancel = (XtraMessageBox.Show("Karşılıklar bölümünden çıkacak mısınız?", "Dikkat",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                == DialogResult.No);
        }
    }
}
