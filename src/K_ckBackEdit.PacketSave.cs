/*
 * Saves the kick-back packet being edited on this form after the user confirms, checks the inputs
 * and fills the packet's child collections from the on-screen choices. The single click handler
 * runs in a fixed order: it validates the controls, gives null date ranges open-ended defaults,
 * enforces the forced code fields, then syncs the room type, board, market, operator, operator
 * group and exclusion selections into oKb. The market, operator and group steps share the listAge
 * list of operator ids, and the exclusion step then prunes that list. The result is checked with
 * rClient.CheckPacketState, which may ask for a duplicate override, and saved with
 * rClient.UpdatePacket. On success the opening form gets the packet back and this form closes.
 * While the collections are rebuilt, oKb_PropertyChanged is detached from oKb.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraGrid.Views.Base;
using System.Text;

namespace BelteTix
{
    public partial class KıckBackEdit : DevExpress.XtraEditors.XtraForm
    {
       
       
       
        /// <summary>
        /// Handles the save button. Any validation failure or a No answer shows a message and
        /// returns with the form still open. Nothing reaches the server until every check has
        /// passed and the duplicate question, if asked, has been answered Yes.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        { 
            // Pushes any pending edit in the binding source into the bound object, so that checks
            // such as oKb.Authority and the date fields read current values.
            kbBindingSource.EndEdit();
            //Focus a alma
            textEdit2.Focus();

            // Rebuilds the three radio groups' items on every save, each with byte values.
            // radioGroup5 and radioGroup2 get 0 and 1, and radioGroup3 gets 0, 1 and 2, with
            // captions passed through kelimeKontrol with this form's name.
            radioGroup5.Properties.Items.Clear();
            radioGroup5.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem { Description = BelteTixMain.kelimeKontrol(this.Name, "Net"), Value = (byte)0 });
            radioGroup5.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem { Description = BelteTixMain.kelimeKontrol(this.Name, "Bürüt"), Value = (byte)1 });
            radioGroup2.Properties.Items.Clear();
            radioGroup2.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem { Description = BelteTixMain.kelimeKontrol(this.Name, "Default"), Value = (byte)0 });
            radioGroup2.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem { Description = BelteTixMain.kelimeKontrol(this.Name, "Kullanıcı Seçimi"), Value = (byte)1 });
            radioGroup3.Properties.Items.Clear();
            radioGroup3.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem { Description = BelteTixMain.kelimeKontrol(this.Name, "Tümüne uygulansın"), Value = (byte)0 });
            radioGroup3.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem { Description = BelteTixMain.kelimeKontrol(this.Name, "Sadece Yetişkinlere uygulansın"), Value =(byte) 1 });
            radioGroup3.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem { Description = BelteTixMain.kelimeKontrol(this.Name, "Sadece Çocuklara uygulansın"), Value = (byte)2 });
           
            // Collects the ids of operators that should end up in oKb.PacketOperatorLists. The
            // market, operator and group steps add to it, and the exclusion step removes from it.
            // It may hold duplicates, which is harmless because it is only queried with Contains
            // and RemoveAll.
            List<int> listAge = new List<int>();
            // The whole save runs only if the user answers Yes to this first confirmation.
            // Otherwise the handler ends without a message.
            if (DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kaydı Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // CiftKay starts from checkEdit1. When it is checked, a second Yes/No question,
                // worded for FrmType 1 or for any other value, decides whether it stays true.
                CiftKay = checkEdit1.Checked;
              #region Çift Kayıt Kontol Mesjaı
                if (CiftKay)
                {
                    if (DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, (FrmType == 1 ? "Alış " : "Satış ") + "Kısmınında oluşturulmasını onaylıyormusunuz?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        CiftKay = true;
                    }
                    else
                    {
                        CiftKay = false;
                    }
                }
              #endregion

                // The else-if chain that follows shows at most one message, for the first rule
                // that fails, and then skips the whole save. An empty packet name is checked
                // before the authority code.
                if (String.IsNullOrEmpty(textEdit2.Text))
                {
                    DialogResult result2 = DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kick Back Adı Yazınız"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (oKb.Authority == null)
                {
                    // oKb.Authority is read from the bound object, not from a control, which is
                    // why EndEdit was called first.
                    DialogResult result3 = DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Yetki kodunu Seçiniz"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }                
                else if (checkedListBoxControl1.CheckedItems.Count == 0)
                {
                    // At least one board item must be checked in checkedListBoxControl1, because
                    // the board cost sync further down builds its list only from the checked
                    // items.
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Pansiyon Seçimi yapılmadı"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (dtSaleBeg.Text == "" || dtSaleEnd.Text == "")
                {
                    // Both sales dates are required, while the check-in and stay ranges below may
                    // be left open. Their missing ends get defaults later on.
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Satış Tarihleri  boş geçilemez..."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (dtSaleEnd.DateTime < dtSaleBeg.DateTime)
                {
                    // Compares the full DateTime values. Equal begin and end dates pass this
                    // check.
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Satış bitiş tarihi başlangıç tarihinden küçük olamaz..."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (dtCheckEnd.Text != "" && dtCheckEnd.DateTime < dtCheckBeg.DateTime)
                {
                    // The check-in range is only compared when its end is filled. A blank end
                    // skips the test, because the null end later becomes the far-future default.
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Giriş bitiş tarihi başlangıç tarihinden küçük olamaz..."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (dtStyEnd.Text != "" && dtStyEnd.DateTime < dtStyBeg.DateTime)
                {
                    // The stay range follows the same rule as the check-in range: a blank end date
                    // is not compared.
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Konaklama bitiş tarihi başlangıç tarihinden küçük olamaz..."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (double.Parse(clEbAmount.Text == "" ? "0" : clEbAmount.Text) == 0 && double.Parse(spinEdit1.Text) == 0)
                {
                    // A blank clEbAmount counts as 0. The packet is rejected only when both
                    // clEbAmount and spinEdit1 are zero. For example, 0 with 5 passes, and 0 with
                    // 0 shows this message.
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kick Back yüzdesi yada tutarından en az biri girilmelidir..."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (dateEdit8.Text == "")
                {
                    // The record date in dateEdit8 is the last required field. Passing this point
                    // enters the save block.
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kayıt Tarihi boş geçilemez..."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {

                    #region Kick Back Kod1 Kod2 kod3 Denetimi
                    // Null date bounds become a far-future end or a far-past begin, which makes
                    // the ranges open-ended. These defaults are required because the (DateTime)
                    // casts used for CheckPacketState would fail on null values.
                    if (oKb.StayDateEnd == null)
                        oKb.StayDateEnd = new DateTime(2099, 12, 31);
                    if (oKb.StayDateBegin == null)
                        oKb.StayDateBegin = new DateTime(1900, 01, 1);
     
                    // The check-in range gets the same open-ended defaults as the stay range.
                    if (oKb.CheckinDateEnd == null)
                        oKb.CheckinDateEnd = new DateTime(2099, 12, 31);
                    if (oKb.CheckinDateBegin == null)
                        oKb.CheckinDateBegin = new DateTime(1900, 01, 1);

                    // The sales range is filled the same way, although the checks above already
                    // require both sales dates on screen.
                    if (oKb.SalesDateEnd == null)
                        oKb.SalesDateEnd = new DateTime(2099, 12, 31);
                    if (oKb.SalesDateBegin == null)
                        oKb.SalesDateBegin = new DateTime(1900, 01, 1);

                    // Only the upper bound exists for the maximum check-out date, so only a
                    // far-future default is set here.
                    if (oKb.MaxCheckOutDate == null)
                        oKb.MaxCheckOutDate = new DateTime(2099, 12, 31);

                    // Selects the code captions for this form whose Forced flag is 1. Each one
                    // names a Code1, Code2 or Code3 field that must not be empty before saving.
                    List<CodeCaption> kalist = BelteTixMain.codeCaptionList.Where(cl => cl.TableName == formName && cl.Forced == 1).ToList();
                    // Holds the caption of the entry being checked, so the warning can name the
                    // missing field.
                    string CodeCap = "";

                    foreach (var item in kalist)
                    {
                        // CodeName decides which pair of editors is read. Any name other than
                        // Code1, Code2 or Code3 is not checked.
                        string ccColName = item.CodeName;

                        CodeCap = item.Caption;

                        if (ccColName == "Code1")
                        {
                            // Reads the lookup editor when it is visible and the text editor
                            // otherwise, so the check follows whichever control the form is
                            // showing. A null EditValue converts to an empty string and fails the
                            // check. The return happens after the date defaults were written to
                            // oKb but before the property handler is detached.
                            if (string.IsNullOrEmpty(Convert.ToString(code1LookUpEdit.Visible ? code1LookUpEdit.EditValue : code1TextEdit.EditValue)))
                            {
                                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen " + CodeCap + " Seçiniz..."));
                                return;
                            }
                        }
                        if (ccColName == "Code2")
                        {
                            // Code2 uses the same visible-editor rule as Code1.
                            if (string.IsNullOrEmpty(Convert.ToString(code2LookUpEdit.Visible ? code2LookUpEdit.EditValue : code2TextEdit.EditValue)))
                            {
                                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen " + CodeCap + " Seçiniz..."));
                                return;
                            }
                        }
                        if (ccColName == "Code3")
                        {
                            // Code3 uses the same visible-editor rule as Code1.
                            if (string.IsNullOrEmpty(Convert.ToString(code3LookUpEdit.Visible ? code3LookUpEdit.EditValue : code3TextEdit.EditValue)))
                            {
                                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen " + CodeCap + " Seçiniz..."));
                                return;
                            }
                        }
                    }

                 
                    #endregion

                    
                    // Detaches oKb_PropertyChanged so that the many property assignments below do
                    // not reach it. The duplicate-refusal return and the save-failure branch
                    // reattach it before the form stays open. The success path closes the form
                    // without reattaching it.
                    oKb.PropertyChanged -= new PropertyChangedEventHandler(oKb_PropertyChanged);


                    // A new packet is marked Added before its children are synced. Later branches
                    // may set it to Modified, and the RecId check after the sync sets Added again
                    // for any unsaved packet.
                    if (islem == islemTipi.Yeni)
                    {
                        oKb.State = State.Added;
                    }

                    // Reused below as the list of selected ids for each section, first room types,
                    // then markets, operators and groups, and last exclusions.
                    List<int> chos = new List<int>();

                    // An end date with no time part is stretched to 23:59:59 of the same day, so
                    // the whole last day falls inside the sales range. An end of 00:00 becomes
                    // 23:59:59 of that day, while an end at 10:30 is left unchanged.
                    DateTime dtEnd = (DateTime)oKb.SalesDateEnd;
                    if (dtEnd.Hour == 0 && dtEnd.Minute == 0)
                        oKb.SalesDateEnd = new DateTime(dtEnd.Year, dtEnd.Month, dtEnd.Day, 23, 59, 59);



                    // A room type counts as chosen only when its row is checked in roomView and
                    // its RecId also exists in contractRoomTypeList. A checked row with no match
                    // in that list is ignored.
                    foreach (OperatorView oItem in roomView)
                    {
                        HotelRoomType ob = contractRoomTypeList.Where(cl => cl.RecId == oItem.RecId).FirstOrDefault();
                        if (ob != null && oItem.Check)
                        {
                            chos.Add(ob.RecId);
                        }
                    }

                    // Every room type child follows the same three-pass sync. Rows whose id was
                    // not chosen are marked Deleted. Deleted rows that were never saved are then
                    // dropped from the collection. Finally each chosen id either gets a new Added
                    // row or has its Deleted row set back to None.
                    foreach (PacketRoomType oItem in oKb.PacketRoomTypes)
                    {
                        if (!chos.Contains(Convert.ToInt32(oItem.HotelRoomTypeId)))
                        {
                            oItem.State = State.Deleted;
                        }
                    }

                    // Iterates over a ToList copy because rows are removed from the collection
                    // inside the loop. Rows with RecId 0 exist only in memory, so they are
                    // removed, while saved rows stay with State Deleted for the server to delete.
                    // For example, with chosen ids {5, 7}, an unsaved row for 9 is removed and a
                    // saved row for 9 stays marked Deleted.
                    foreach (PacketRoomType oItem in oKb.PacketRoomTypes.ToList<PacketRoomType>())
                    {
                        if (oItem.State == State.Deleted && oItem.RecId == 0)
                        {
                            oKb.PacketRoomTypes.Remove(oItem);
                        }
                    }

                    // Continuing the example, the existing row for 5 is kept and a new Added row
                    // for 7 is appended with PacketId set to the current oKb.RecId. That PacketId
                    // is 0 for a packet that has not been saved yet.
                    foreach (int marketId in chos)
                    {
                        // The room type lookup also requires PacketId to equal oKb.RecId. A row
                        // with a different PacketId is not found here, so a new row is added for
                        // that id.
                        var ov = oKb.PacketRoomTypes.Where(cl => cl.HotelRoomTypeId == marketId && cl.PacketId == oKb.RecId).FirstOrDefault();

                        if (ov == null)
                        {
                            PacketRoomType pm = new PacketRoomType();
                            pm.PacketId = oKb.RecId;
                            pm.HotelRoomTypeId = marketId;
                            pm.State = State.Added;
                            oKb.PacketRoomTypes.Add(pm);
                        }
                        else if (ov.State == State.Deleted) ov.State = State.None;
                    }



                    #region Pansiyon Seçme---------------------------------------------------------------

                    // Collects the board cost ids from the items checked in
                    // checkedListBoxControl1.
                    List<int> BoardCos = new List<int>();
                   

                    foreach (CheckedListBoxItem oItem in checkedListBoxControl1.CheckedItems)
                    {
                        // Looks up each checked item's value in oBoardCost. When the value is not
                        // found, FirstOrDefault returns 0 for int, and 0 is added to the list.
                        int id = oBoardCost.Where(cl => cl == (int)oItem.Value).FirstOrDefault();
                        BoardCos.Add(id);
                    }

                    // Board cost rows use the same three-pass sync as room types: mark unchosen
                    // rows Deleted, drop unsaved deleted rows, then add missing ids or revive
                    // deleted ones.
                    foreach (PacketBoardCost oItem in oKb.PacketBoardCosts)
                    {
                        if (!BoardCos.Contains(Convert.ToInt32(oItem.BoardCostId)))
                        {
                            oItem.State = State.Deleted;
                        }
                    }

                    foreach (PacketBoardCost oItem in oKb.PacketBoardCosts.ToList<PacketBoardCost>())
                    {
                        if (oItem.State == State.Deleted && oItem.RecId == 0)
                        {
                            oKb.PacketBoardCosts.Remove(oItem);
                        }
                    }

                    // As with room types, an existing row is matched on both BoardCostId and
                    // PacketId equal to oKb.RecId.
                    foreach (int marketId in BoardCos)
                    {
                        var ov = oKb.PacketBoardCosts.Where(cl => cl.BoardCostId == marketId && cl.PacketId == oKb.RecId).FirstOrDefault();

                        if (ov == null)
                        {
                            PacketBoardCost pm = new PacketBoardCost();
                            pm.PacketId = oKb.RecId;
                            pm.BoardCostId = marketId;
                            pm.State = State.Added;
                            oKb.PacketBoardCosts.Add(pm);
                        }
                        else if (ov.State == State.Deleted) ov.State = State.None;
                    }

                    #endregion

                    #region pazara özel

                    // The market section starts again with an empty id list.
                    chos.Clear();
                    chos = new List<int>();

                    // Builds a comma-separated list of the checked market codes for MarketRemark.
                    // For example, codes A and B produce "A,B," and TrimEnd turns that into "A,B".
                    StringBuilder ssComm = new StringBuilder();
                    List<OperatorView> marketList = marketView.Where(r => r.Check == true).ToList();
                    foreach (OperatorView oItem in marketList)
                    {
                        if (oItem != null)
                        {
                            chos.Add(oItem.RecId);
                            ssComm.Append(oItem.Code);
                            ssComm.Append(",");
                        }
                    }

                    // The packet is marked Modified only when the remark text changes. With no
                    // market checked, the remark is cleared and a saved packet (RecId > 0) is
                    // marked Modified, so the cleared remark is also sent.
                    if (ssComm.Length > 0)
                    {
                        if (oKb.MarketRemark != ssComm.ToString().TrimEnd(','))
                            oKb.State = State.Modified;

                        oKb.MarketRemark = ssComm.ToString().TrimEnd(',');
                    }
                    else
                    {
                        oKb.MarketRemark = string.Empty;
                        if (oKb.RecId > 0)
                            oKb.State = State.Modified;
                    }

                    // Market rows are synced the same way as room types, except that existing rows
                    // are matched on MarketId alone, without PacketId.
                    foreach (PacketMarket oItem in oKb.PacketMarkets)
                    {
                        if (!chos.Contains(Convert.ToInt32(oItem.MarketId)))
                        {
                            oItem.State = State.Deleted;
                        }
                    }

                    foreach (PacketMarket oItem in oKb.PacketMarkets.ToList<PacketMarket>())
                    {
                        if (oItem.State == State.Deleted && oItem.RecId == 0)
                        {
                            oKb.PacketMarkets.Remove(oItem);
                        }
                    }

                    foreach (int marketId in chos)
                    {
                        // Every checked market is processed, including ones that already had a
                        // row, so the market's operators are added to listAge on every save.
                        var oitem = oKb.PacketMarkets.Where(cl => cl.MarketId == marketId).FirstOrDefault();
                        if (oitem == null)
                        {
                            PacketMarket pm = new PacketMarket();
                            pm.MarketId = marketId;
                            pm.State = State.Added;
                            oKb.PacketMarkets.Add(pm);
                        }
                        else if (oitem.State == State.Deleted) oitem.State = State.None;

                        // A checked market brings in every operator of that market from
                        // BelteTixMain.operatorList. Each one is kept in listAge and gets a
                        // PacketOperatorLists row if it has none.
                        var chList = BelteTixMain.operatorList.Where(r => r.MarketId == marketId).Select(r => r.RecId).ToList();
                        // An operator that already has a PacketOperatorLists row is not added
                        // again. Its Deleted state, if any, is reset later by the pass that checks
                        // rows against listAge.
                        foreach (int chItem in chList)
                        {
                            listAge.Add(chItem);
                            PacketOperatorList pem = oKb.PacketOperatorLists.Where(r => r.OperatorId == chItem).FirstOrDefault();
                            if (pem == null)
                            {
                                PacketOperatorList pml = new PacketOperatorList();
                                pml.OperatorId = chItem;
                                pml.PacketId = oKb.RecId;
                                pml.State = State.Added;
                                oKb.PacketOperatorLists.Add(pml);
                            }
                        }
                    }

                    #endregion

                    #region Operatör

                    // The operator section gets a fresh id list, like the market section before
                    // it.
                    chos.Clear();
                    chos = new List<int>(); 

                    // OperatorRemark follows the same rule as MarketRemark: the checked operator
                    // codes are joined with commas, the packet is marked Modified when the text
                    // differs, and a saved packet is marked Modified when the remark is cleared.
                    StringBuilder ssComm3 = new StringBuilder();
                    List<OperatorView> opList = opView.Where(r => r.Check == true).ToList();
                    foreach (OperatorView oItem in opList)
                    {
                        if (oItem != null)
                        {
                            chos.Add(oItem.RecId);
                            ssComm3.Append(oItem.Code);
                            ssComm3.Append(",");
                        }
                    }
                    if (ssComm3.Length > 0)
                    {
                        if (oKb.OperatorRemark != ssComm3.ToString().TrimEnd(','))
                            oKb.State = State.Modified;
                        oKb.OperatorRemark = ssComm3.ToString().TrimEnd(',');
                    }
                    else
                    {
                        oKb.OperatorRemark = string.Empty;
                        if (oKb.RecId > 0)
                            oKb.State = State.Modified;
                    }

                    // Direct operator rows in PacketOperators use the same sync as markets,
                    // matched on OperatorId alone.
                    foreach (PacketOperator oItem in oKb.PacketOperators)
                    {
                        if (!chos.Contains(Convert.ToInt32(oItem.OperatorId)))
                        {
                            oItem.State = State.Deleted;
                        }
                    }

                    foreach (PacketOperator oItem in oKb.PacketOperators.ToList<PacketOperator>())
                    {
                        if (oItem.State == State.Deleted && oItem.RecId == 0)
                        {
                            oKb.PacketOperators.Remove(oItem);
                        }
                    }

                    foreach (int opId in chos)
                    {
                        // Directly chosen operators also go into listAge, next to those brought in
                        // by markets and groups, so they keep their PacketOperatorLists row.
                        listAge.Add(opId);
                        
                        var oitem = oKb.PacketOperators.Where(cl => cl.OperatorId == opId).FirstOrDefault();
                        if (oitem == null)
                        {
                            PacketOperator pm = new PacketOperator();
                            pm.OperatorId = opId;
                            pm.State = State.Added;
                            oKb.PacketOperators.Add(pm);
                        }
                        else if (oitem.State == State.Deleted) oitem.State = State.None;

                        // Adds a PacketOperatorLists row for a chosen operator that has none yet,
                        // so each directly chosen operator is listed even when no market or group
                        // brought it in.
                        PacketOperatorList packList = oKb.PacketOperatorLists.Where(cl => cl.OperatorId == opId).FirstOrDefault();
                        if (packList == null)
                        {
                            PacketOperatorList newPack = new PacketOperatorList();
                            newPack.OperatorId = opId;
                            newPack.PacketId = oKb.RecId;
                            newPack.State = State.Added;
                            oKb.PacketOperatorLists.Add(newPack);
                        }
                    }

                    #endregion

                    #region Operatör Grup

                    // The operator group section gets a fresh id list.
                    chos.Clear();
                    chos = new List<int>();

                    StringBuilder ssComm4 = new StringBuilder();
                    // GroupRemark is built from the checked group codes with the same comma
                    // joining and Modified rules as the market and operator remarks.
                    List<OperatorView> grpList = operatorGroupView.Where(r => r.Check == true).ToList();
                    foreach (OperatorView oItem in grpList)
                    {
                        if (oItem != null)
                        {
                            chos.Add(oItem.RecId);
                            ssComm4.Append(oItem.Code);
                            ssComm4.Append(",");
                        }
                    }
                    if (ssComm4.Length > 0)
                    {
                        if (oKb.GroupRemark != ssComm4.ToString().TrimEnd(','))
                            oKb.State = State.Modified;
                        oKb.GroupRemark = ssComm4.ToString().TrimEnd(',');
                    }
                    else
                    {
                        oKb.GroupRemark = string.Empty;
                        if (oKb.RecId > 0)
                            oKb.State = State.Modified;
                    }

                    foreach (PacketOperatorGroup oItem in oKb.PacketOperatorGroups)
                    {
                        if (!chos.Contains(Convert.ToInt32(oItem.OperatorGroupId)))
                        {
                            oItem.State = State.Deleted;
                        }
                    }

                    foreach (PacketOperatorGroup oItem in oKb.PacketOperatorGroups.ToList<PacketOperatorGroup>())
                    {
                        if (oItem.State == State.Deleted && oItem.RecId == 0)
                        {
                            oKb.PacketOperatorGroups.Remove(oItem);
                        }
                    }

                    // For each checked group, the group row is added or revived in
                    // PacketOperatorGroups, and every operator whose OperatorGroupId matches is
                    // added to listAge and given a PacketOperatorLists row if it has none.
                    foreach (int opId in chos)
                    {
                        var oitem = oKb.PacketOperatorGroups.Where(cl => cl.OperatorGroupId == opId).FirstOrDefault();
                        if (oitem == null)
                        {
                            PacketOperatorGroup pm = new PacketOperatorGroup();
                            pm.OperatorGroupId = opId;
                            pm.State = State.Added;
                            oKb.PacketOperatorGroups.Add(pm);
                        }
                        else if (oitem.State == State.Deleted) oitem.State = State.None;

                        // The group's members are taken from BelteTixMain.operatorList, the same
                        // source that the market section filters by MarketId.
                        var chList = BelteTixMain.operatorList.Where(r => r.OperatorGroupId == opId).Select(r => r.RecId).ToList();
                        foreach (int chItem in chList)
                        {
                            listAge.Add(chItem);
                            PacketOperatorList pem = oKb.PacketOperatorLists.Where(r => r.OperatorId == chItem).FirstOrDefault();
                            if (pem == null)
                            {
                                PacketOperatorList pml = new PacketOperatorList();
                                pml.OperatorId = chItem;
                                pml.PacketId = oKb.RecId;
                                pml.State = State.Added;
                                oKb.PacketOperatorLists.Add(pml);
                            }
                        }
                    }

                    #endregion

                    #region Hariç

                    // The exclusion section has to run after the market, operator and group
                    // sections, because it removes ids from the listAge they built.
                    chos.Clear();
                    chos = new List<int>();

                    // Every checked exclusion row takes its operator out of listAge, removing all
                    // duplicates, and gets a PackettOperatorDifs row if it has none. For example,
                    // if market M brings operators 3 and 4, operator 5 is chosen directly, group G
                    // brings 4 and 6, and 4 is excluded, then listAge ends as {3, 5, 6}.
                    List<OperatorView> haricList = haricView.Where(r => r.Check == true).ToList();
                    foreach (OperatorView oSira in haricList)
                    {
                        if (oSira != null)
                        {
                            chos.Add(oSira.RecId);
                            if (listAge.Contains(oSira.RecId))
                                listAge.RemoveAll(x => x == oSira.RecId);
                            // An exclusion row is matched only by OperatorId, and a new one gets
                            // PacketId set to the current oKb.RecId.
                            if (!oKb.PackettOperatorDifs.Any(r => r.OperatorId == oSira.RecId))
                            {
                                BelteTix.Data.PackettOperatorDif itm = new BelteTix.Data.PackettOperatorDif();
                                itm.OperatorId = oSira.RecId;
                                itm.PacketId = oKb.RecId;
                                itm.State = State.Added;
                                oKb.PackettOperatorDifs.Add(itm);
                            }
                        }
                    }

                    // Exclusion rows whose operator is no longer checked are marked Deleted, and
                    // rows that are checked again are set back to None. This pass does not remove
                    // unsaved deleted exclusion rows from the collection. OperatorId.Value
                    // requires every row to have an operator id.
                    foreach (PackettOperatorDif oItem in oKb.PackettOperatorDifs)
                    {
                        if (!chos.Contains(oItem.OperatorId.Value))
                        {
                            oItem.State = State.Deleted;
                        }
                        else if (oItem.State == State.Deleted) oItem.State = State.None;
                    }
                    // Every operator list row is checked against the final listAge. In the
                    // example, the row for 4 is marked Deleted and the rows for 3, 5 and 6 stay or
                    // are set back to None. This includes rows added earlier in this save that
                    // were later excluded.
                    foreach (PacketOperatorList oItem in oKb.PacketOperatorLists)
                    {
                        if (!listAge.Contains(oItem.OperatorId.Value))
                        {
                            oItem.State = State.Deleted;
                        }
                        else if (oItem.State == State.Deleted) oItem.State = State.None;
                    }

                    // Unsaved operator list rows that ended up Deleted, such as an operator added
                    // by a market and then excluded, are dropped here, using a ToList copy as in
                    // the other sections.
                    foreach (PacketOperatorList oItem in oKb.PacketOperatorLists.ToList<PacketOperatorList>())
                    {
                        if (oItem.State == State.Deleted && oItem.RecId == 0)
                        {
                            oKb.PacketOperatorLists.Remove(oItem);
                        }
                    }

                    #endregion

                    // FrmType decides the buy or sale side of the packet, and PacketType is always
                    // 2 for packets saved by this form.
                    oKb.BuySale = FrmType;
                    oKb.PacketType = 2;

                    // Any packet without a RecId is forced back to Added, even if a remark change
                    // above set it to Modified.
                    if (oKb.RecId == 0)
                        oKb.State = State.Added;

                    // The operator and room type ids sent to the duplicate check include rows that
                    // are marked Deleted but still in the collection. A room type row with a null
                    // id is sent as 0.
                    List<int> OperatorList = oKb.PacketOperatorLists.Select(r => (int)r.OperatorId).ToList();
                    List<int> RoomTypeList = oKb.PacketRoomTypes.Select(r => r.HotelRoomTypeId.GetValueOrDefault(0)).ToList();

                    // The date ranges can be cast directly because every null bound was given a
                    // default before the sync.
                    FilterDateInfo sales = new FilterDateInfo();
                    sales.BeginDate = (DateTime)oKb.SalesDateBegin;
                    sales.EndDate = (DateTime)oKb.SalesDateEnd;

                    FilterDateInfo stays = new FilterDateInfo();
                    stays.BeginDate = (DateTime)oKb.StayDateBegin;
                    stays.EndDate = (DateTime)oKb.StayDateEnd;

                    FilterDateInfo checks = new FilterDateInfo();
                    checks.BeginDate = (DateTime)oKb.CheckinDateBegin;
                    checks.EndDate = (DateTime)oKb.CheckinDateEnd;

                    FilterDayInfo days = new FilterDayInfo();
                    // Null stay-day bounds are sent as 0, and null PacketStyle, PacketPercent and
                    // Amount are also passed as 0.
                    days.BeginDay = oKb.StayDaysBegin == null ? (short) 0 : (short)oKb.StayDaysBegin;
                    days.EndDay = oKb.StayDaysEnd == null ? (short)0 : (short)oKb.StayDaysEnd;

                    // Asks the server whether a matching packet already exists for this hotel,
                    // side, operators, date ranges, room types and amounts. The current RecId is
                    // passed as well.
                    returnMessage oRet = BelteTixMain.rClient.CheckPacketState(
                                                    oKb.RecId
                                                    , (int)oKb.HotelId
                                                    , (short)oKb.BuySale
                                                    , OperatorList
                                                    , sales
                                                    , stays
                                                    , checks
                                                    , (short)oKb.PacketType
                                                    , oKb.PacketStyle == null ? (short)0 : (short)oKb.PacketStyle
                                                    , RoomTypeList
                                                    , days
                                                    , oKb.PacketPercent == null ? 0 : (double)oKb.PacketPercent
                                                    , oKb.Amount == null ? 0 : (double)oKb.Amount);

                    // ErrorType 3 is handled as a duplicate found. Yes continues to the save,
                    // while No reattaches the property handler and leaves the form open without
                    // saving. Any other ErrorType from this check does not stop the save.
                    if (oRet.ErrorType == 3)
                    {
                        DialogResult result2 = DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name,"Aynı paket daha önce kaydedilmiş yinede devam etmek istiyormusunuz?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result2 == DialogResult.Yes)
                        {
                        }  
                        else
                        {
                            oKb.PropertyChanged += new PropertyChangedEventHandler(oKb_PropertyChanged);
                            return;
                        }
                    }

                    // The wait cursor is reset on both outcomes of UpdatePacket below.
                    this.Cursor = Cursors.WaitCursor;

                    returnMessage oRetA;
                    // Sends the whole packet with the State of each row, and the server result
                    // decides which branch runs.
                    oRetA = BelteTixMain.rClient.UpdatePacket(oKb);

                    // On failure the handler is reattached and the server message is shown through
                    // kelimeKontrol. Child rows keep the states set above, so saving again
                    // rebuilds them from the same selections.
                    if (oRetA.ErrorType != 0)
                    {
                        this.Cursor = Cursors.Default;
                        oKb.PropertyChanged += new PropertyChangedEventHandler(oKb_PropertyChanged);

                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, oRetA.Message));
                    }
                    else
                    {
                        // Takes the id the server returned, which for a new packet replaces the 0
                        // used until now.
                        oKb.RecId = oRetA.RecId;

                        this.Cursor = Cursors.Default;

                        // The combination form opens for every new packet, and for an edited
                        // packet only when its sales begin or end differs from OrjKB.
                        if (islem == islemTipi.Yeni)
                        {
                            OpenCombinationForm();
                        }
                        else
                        {
                            // Compares the current sales dates with those in OrjKB, so a changed
                            // stay or check-in range alone does not reopen the combination form.
                            if (oKb.SalesDateBegin != OrjKB.SalesDateBegin ||
                                oKb.SalesDateEnd != OrjKB.SalesDateEnd)
                            {
                                OpenCombinationForm();
                            }
                        }

                        // Hands the saved packet back to the form that opened this one. Exact type
                        // matches are used, so only a ContractList, ContractEdit or PacketList
                        // opener is notified.
                        if (acanForm.GetType() == typeof(ContractList))
                        {
                            ((ContractList)acanForm).PacketHelp(oKb);
                        }
                        if (acanForm.GetType() == typeof(ContractEdit))
                        {
                            ((ContractEdit)acanForm).PacketLoad(oKb);
                        }
                        if (acanForm.GetType() == typeof(PacketList))
                        {
                            ((PacketList)acanForm).PacketLoad(oKb);
                        }

                        // Resets the packet's own State to None after the save and opener
                        // notification, then closes the form.
                        oKb.State = State.None;

                        this.Close();
                    }
                }
            }
        }

	}

	
}
