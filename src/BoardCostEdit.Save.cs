/*
 * Validates the board cost edit form and saves it through one handler. A failed check shows a
 * message and returns, which leaves the form open. After the checks pass, the handler fills in
 * empty date bounds and sets the State of the packet and of each child collection. The child
 * collections are rooms, markets, operators, operator groups, exclusions and the resolved operator
 * list, and each is matched to what is checked in its grid view. The whole BoardCost is then sent
 * through rClient.UpdatePacket. On success it opens the combination form when needed, tells the
 * opening form, and marks the packet InSync.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BelteTix {
	public partial class BoardCostEdit: DevExpress.XtraEditors.XtraForm {
void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
		{
		
			// Every message text goes through BelteTixMain.kelimeKontrol with the form name.
			// Answering No skips straight to Close.
			if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kaydı Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// EndEdit commits pending binding edits into BoardCost. Moving focus to textEdit2
				// takes focus away from whichever editor held it before the controls are read.
				boardCostSource.EndEdit();
				textEdit2.Focus();


				// The checks run in this order, and the first one that fails is the only message
				// shown. Sale dates are required. Check-in and stay end dates are compared only
				// when they are filled in.
				if (string.IsNullOrEmpty(textEdit2.Text))
				{
					DialogResult dlgResultx = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, " Adı Yazınız"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				if (BoardCost.Authority == null)
				{
					DialogResult dlgResultx = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Yetki kodunu Seçiniz"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				if (BoardCost.BoardId == null)
				{
					DialogResult dlgResultx = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Pansiyon Seçiniz"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				} 
				if (dtSaleBeg.Text == "" || dtSaleEnd.Text == "")
				{
					XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Satış Tarihleri  boş geçilemez..."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				if (dtSaleEnd.DateTime < dtSaleBeg.DateTime)
				{
					XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Satış bitiş tarihi başlangıç tarihinden büyük olamaz..."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				if (dtCheckEnd.Text != "" && dtCheckEnd.DateTime < dtCheckBeg.DateTime)
				{
					XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Giriş bitiş tarihi başlangıç tarihinden küçük olamaz..."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				if (dtStyEnd.Text != "" && dtStyEnd.DateTime < dtStyBeg.DateTime)
				{
					XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Konaklama bitiş tarihi başlangıç tarihinden küçük olamaz..."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				if (dtSave.Text == "")
				{
					XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kayıt Tarihi boş geçilemez..."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				if (gridView7.HasColumnErrors)
				{
					XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Konaklama tutar girişinde hata var"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}





				// Reads the required code fields for this form from codeCaptionList (Forced == 1).
				// Only Code1, Code2 and Code3 are checked, and any other CodeName is ignored. Each
				// check reads the lookup editor if it is visible and the text editor if not. For
				// example, a required Code2 with its lookup hidden and an empty code2TextEdit
				// shows "Lütfen <caption> Seçiniz..." and stops the save.
				var validItems = (from cl in BelteTixMain.codeCaptionList where cl.TableName == formName && cl.Forced == 1 select cl).ToList();
				string caption = "";
				foreach (CodeCaption cItem in validItems)
				{
					string field = cItem.CodeName;
					caption = cItem.Caption;
					if (field == "Code1")
					{

						if (string.IsNullOrEmpty(Convert.ToString(code1LookUpEdit.Visible ? code1LookUpEdit.EditValue : code1TextEdit.EditValue)))
						{
							XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen " + caption + " Seçiniz..."));
							return;
						}
					}
					if (field == "Code2")
					{
						if (string.IsNullOrEmpty(Convert.ToString(code2LookUpEdit.Visible ? code2LookUpEdit.EditValue : code2TextEdit.EditValue)))
						{
							XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen " + caption + " Seçiniz..."));
							return;
						}
					}
					if (field == "Code3")
					{
						if (string.IsNullOrEmpty(Convert.ToString(code3LookUpEdit.Visible ? code3LookUpEdit.EditValue : code3TextEdit.EditValue)))
						{
							XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen " + caption + " Seçiniz..."));
							return;
						}
					}

				}


				// Detached so that the default dates and State assignments below do not reach
				// BoardCost_PropertyChanged.
				BoardCost.PropertyChanged -= new PropertyChangedEventHandler(BoardCost_PropertyChanged);
				// An empty date bound is replaced with a fixed far-past begin or far-future end
				// before sending, so no range goes out null.
				if (BoardCost.StayDateEnd == null) BoardCost.StayDateEnd = new DateTime(2099, 12, 31);
				if (BoardCost.StayDateBegin == null) BoardCost.StayDateBegin = new DateTime(1900, 1, 1);
				if (BoardCost.CheckinDateEnd == null) BoardCost.CheckinDateEnd = new DateTime(2099, 12, 31);
				if (BoardCost.CheckinDateBegin == null) BoardCost.CheckinDateBegin = new DateTime(1900, 1, 1);
				if (BoardCost.SalesDateEnd == null) BoardCost.SalesDateEnd = new DateTime(2099, 12, 31);
				if (BoardCost.SalesDateBegin == null) BoardCost.SalesDateBegin = new DateTime(1900, 1, 1);




				if (islem == islemTipi.Yeni)
				{
					BoardCost.State = State.New;
				}






				// With RoomPax 0, both price collections are emptied. The loops over pChildList
				// and pAdultPrice then add every removed item back as Deleted.
				if (BoardCost.RoomPax == 0)
				{
					BoardCost.PacketChilds.Clear();
					BoardCost.PacketAccAdultPrices.Clear();
				}



				// Rows with RecId 0 have not been saved yet, so they become New and get the
				// packet's RecId. For a new packet that RecId is still 0. Saved rows become
				// Modified unless they are already marked Deleted.
				foreach (PacketChild item in BoardCost.PacketChilds)
				{
					if (item.RecId == 0)
					{
						item.State = State.New;
						item.PacketId = BoardCost.RecId;
					}
					else
					{
						if (item.State != State.Deleted) item.State = State.Modified;
					}

				}


				// Any row in pChildList whose RecId no longer appears in PacketChilds is added
				// back with State Deleted, so its removal is sent with the packet.
				foreach (PacketChild item in pChildList)
				{
					PacketChild it = BoardCost.PacketChilds.Where(cl => cl.RecId == item.RecId).FirstOrDefault();
					if (it == null)
					{
						item.State = State.Deleted;
						BoardCost.PacketChilds.Add(item);
					}

				}




				// Unlike child rows, every saved adult price row is set to Modified, with no check
				// for Deleted.
				foreach (PacketAccAdultPrice item in BoardCost.PacketAccAdultPrices)
				{
					if (item.RecId == 0)
					{
						item.State = State.New;
						item.PacketId = BoardCost.RecId;
					}
					else
					{
						item.State = State.Modified;
					}
				}


				foreach (PacketAccAdultPrice item in pAdultPrice)
				{
					PacketAccAdultPrice it = BoardCost.PacketAccAdultPrices.Where(cl => cl.RecId == item.RecId).FirstOrDefault();
					if (it == null)
					{
						item.State = State.Deleted;
						BoardCost.PacketAccAdultPrices.Add(item);
					}

				}






				// A room type counts only if it is checked in roomView and also present in
				// contractRoomTypeList.
				List<int> tabIdList = new List<int>();
				foreach (OperatorView oItem in roomView)
				{
					HotelRoomType op = contractRoomTypeList.Where(cl => cl.RecId == oItem.RecId).FirstOrDefault();
					if (op != null && oItem.Check)
					{
						tabIdList.Add(op.RecId);
					}
				}

				// Each sync below follows the same three steps. First, mark the rows missing from
				// the selection Deleted. Next, drop Deleted rows that were never saved (RecId 0),
				// since there is nothing to delete on the server. Last, add a New row for each
				// selected id that has no row yet.
				foreach (PacketRoomType item in BoardCost.PacketRoomTypes)
				{
					if (!tabIdList.Contains(Convert.ToInt32(item.HotelRoomTypeId)))
					{
						item.State = State.Deleted;
					}
				}

				foreach (PacketRoomType item in BoardCost.PacketRoomTypes.ToList())
				{
					if (item.State == State.Deleted && item.RecId == 0)
					{
						BoardCost.PacketRoomTypes.Remove(item);
					}
				}


				foreach (int marketId in tabIdList)
				{
					// Here a room type row matches only when its PacketId also equals the packet's
					// RecId.
					PacketRoomType op = BoardCost.PacketRoomTypes.Where(cl => cl.HotelRoomTypeId == marketId && cl.PacketId == BoardCost.RecId).FirstOrDefault();
					if (op == null)
					{
						PacketRoomType enr = new PacketRoomType();
						enr.PacketId = BoardCost.RecId;
						enr.HotelRoomTypeId = marketId;
						enr.State = State.New;
						BoardCost.PacketRoomTypes.Add(enr);
					}
				}

				// From here on, tabIdList collects the resolved operator ids. It merges the
				// operators of checked markets, checked operators and the operators of checked
				// groups, then removes the excluded ones, and finally feeds PacketOperatorLists.
				tabIdList.Clear();
				tabIdList = new List<int>();


				List<int> opList = new List<int>();

				StringBuilder ler = new StringBuilder();
				// Checked codes are joined with commas, so "DE" and "UK" give "DE,UK". The same
				// pattern builds OperatorRemark and GroupRemark below.
				var markets = marketView.Where(r => r.Check).ToList();
				foreach (OperatorView oItem in markets)
				{
					if (oItem != null)
					{
						opList.Add(oItem.RecId);
						ler.Append(oItem.Code);
						ler.Append(",");
					}
				}


				if (ler.Length > 0)
				{
					// A changed remark marks the packet Modified. With nothing checked, a saved
					// packet (RecId > 0) is marked Modified even if the remark was already empty.
					if (BoardCost.MarketRemark != ler.ToString().TrimEnd(',')) BoardCost.State = State.Modified;
					BoardCost.MarketRemark = ler.ToString().TrimEnd(',');
				}
				else
				{
					BoardCost.MarketRemark = string.Empty;
					if (BoardCost.RecId > 0) BoardCost.State = State.Modified;
				}




				foreach (PacketMarket item in BoardCost.PacketMarkets)
				{
					if (!opList.Contains(Convert.ToInt32(item.MarketId)))
					{

						item.State = State.Deleted;
					}
				}


				foreach (PacketMarket item in BoardCost.PacketMarkets.ToList())
				{
					if (item.State == State.Deleted && item.RecId == 0)
					{
						BoardCost.PacketMarkets.Remove(item);
					}
				}


				foreach (int marketId in opList)
				{
					PacketMarket op = BoardCost.PacketMarkets.Where(cl => cl.MarketId == marketId).FirstOrDefault();
					if (op == null)
					{
						PacketMarket enr = new PacketMarket();
						enr.MarketId = marketId;
						enr.State = State.New;
						BoardCost.PacketMarkets.Add(enr);
					}

					// Every operator in BelteTixMain.operatorList whose MarketId matches a checked
					// market is added once to tabIdList.
					List<int> opr = BelteTixMain.operatorList.Where(r => r.MarketId == marketId).Select(r => r.RecId).ToList();
					foreach (int opId in opr)
					{
						if (!tabIdList.Contains(opId))
						{
							tabIdList.Add(opId);
						}
					}

				}



				opList.Clear();
				opList = new List<int>();


				StringBuilder lee = new StringBuilder();
				var operators = opView.Where(r => r.Check).ToList();
				foreach (OperatorView oItem in operators)
				{
					if (oItem != null)
					{
						opList.Add(oItem.RecId);
						lee.Append(oItem.Code);
						lee.Append(",");
					}
				}


				if (lee.Length > 0)
				{
					if (BoardCost.OperatorRemark != lee.ToString().TrimEnd(',')) BoardCost.State = State.Modified;
					BoardCost.OperatorRemark = lee.ToString().TrimEnd(',');
				}
				else
				{
					BoardCost.OperatorRemark = string.Empty;
					if (BoardCost.RecId > 0) BoardCost.State = State.Modified;
				}




				foreach (PacketOperator item in BoardCost.PacketOperators)
				{
					if (!opList.Contains(Convert.ToInt32(item.OperatorId)))
					{

						item.State = State.Deleted;
					}
				}


				foreach (PacketOperator item in BoardCost.PacketOperators.ToList())
				{
					if (item.State == State.Deleted && item.RecId == 0)
					{
						BoardCost.PacketOperators.Remove(item);
					}
				}


				// Directly checked operators join tabIdList too, with duplicates skipped.
				foreach (int opId in opList)
				{
					if (!tabIdList.Contains(opId))
					{
						tabIdList.Add(opId);
					}
					PacketOperator op = BoardCost.PacketOperators.Where(cl => cl.OperatorId == opId).FirstOrDefault();
					if (op == null)
					{
						PacketOperator enr = new PacketOperator();
						enr.OperatorId = opId;
						enr.State = State.New;
						BoardCost.PacketOperators.Add(enr);
					}
				}


				opList.Clear();
				opList = new List<int>();


				StringBuilder lem = new StringBuilder();
				var operatorGroup = operatorGroupView.Where(r => r.Check).ToList();
				foreach (OperatorView oItem in operatorGroup)
				{
					if (oItem != null)
					{
						opList.Add(oItem.RecId);
						lem.Append(oItem.Code);
						lem.Append(",");
					}
				}

				if (lem.Length > 0)
				{
					if (BoardCost.GroupRemark != lem.ToString().TrimEnd(',')) BoardCost.State = State.Modified;
					BoardCost.GroupRemark = lem.ToString().TrimEnd(',');
				}
				else
				{
					BoardCost.GroupRemark = string.Empty;
					if (BoardCost.RecId > 0) BoardCost.State = State.Modified;
				}




				foreach (PacketOperatorGroup item in BoardCost.PacketOperatorGroups)
				{
					if (!opList.Contains(Convert.ToInt32(item.OperatorGroupId)))
					{

						item.State = State.Deleted;
					}
				}


				foreach (PacketOperatorGroup item in BoardCost.PacketOperatorGroups.ToList())
				{
					if (item.State == State.Deleted && item.RecId == 0)
					{
						BoardCost.PacketOperatorGroups.Remove(item);
					}
				}


				foreach (int opId in opList)
				{
					PacketOperatorGroup op = BoardCost.PacketOperatorGroups.Where(cl => cl.OperatorGroupId == opId).FirstOrDefault();
					if (op == null)
					{
						PacketOperatorGroup enr = new PacketOperatorGroup();
						enr.OperatorGroupId = opId;
						enr.State = State.New;
						BoardCost.PacketOperatorGroups.Add(enr);
					}

					// Operators belonging to a checked group are merged in as well. For example,
					// market 5 gives operators 11 and 12, and a checked operator 20 makes the list
					// {11, 12, 20}.
					List<int> opr = BelteTixMain.operatorList.Where(r => r.OperatorGroupId == opId).Select(r => r.RecId).ToList();
					foreach (int oItem in opr)
					{
						if (!tabIdList.Contains(oItem))
						{
							tabIdList.Add(oItem);
						}
					}


				}



				// Operators checked in haricView are taken out of tabIdList and kept as
				// PackettOperatorDifs. Continuing the example, checking 12 leaves {11, 20}. Dif
				// rows whose operator is no longer checked are marked Deleted.
				List<int> opSeciliList = new List<int>();
				var operatorUse = haricView.Where(r => r.Check).ToList();
				foreach (OperatorView oItem in operatorUse)
				{
					if (oItem != null)
					{
						opSeciliList.Add(oItem.RecId);
						if (tabIdList.Contains(oItem.RecId))
						{
							tabIdList.Remove(oItem.RecId);
						}


						if (!BoardCost.PackettOperatorDifs.Any(r => r.OperatorId == oItem.RecId))
						{
							PackettOperatorDif op = new PackettOperatorDif();
							op.OperatorId = oItem.RecId;
							op.PacketId = BoardCost.RecId;
							op.State = State.New;
							BoardCost.PackettOperatorDifs.Add(op);
						}



					}

				}

				foreach (PackettOperatorDif item in BoardCost.PackettOperatorDifs)
				{
					if (!opSeciliList.Contains((int)item.OperatorId))
					{

						item.State = State.Deleted;
					}
				}


				// PacketOperatorLists is synced against the final tabIdList with the same three
				// steps used for the other collections.
				foreach (PacketOperatorList item in BoardCost.PacketOperatorLists)
				{
					if (!tabIdList.Contains((int)item.OperatorId))
					{

						item.State = State.Deleted;
					}
				}


				foreach (PacketOperatorList item in BoardCost.PacketOperatorLists.ToList())
				{
					if (item.State == State.Deleted && item.RecId == 0)
					{
						BoardCost.PacketOperatorLists.Remove(item);
					}
				}


				foreach (int opId in tabIdList)
				{
					PacketOperatorList op = BoardCost.PacketOperatorLists.Where(cl => cl.OperatorId == opId).FirstOrDefault();
					if (op == null)
					{
						PacketOperatorList enr = new PacketOperatorList();
						enr.OperatorId = opId;
						enr.PacketId = BoardCost.RecId;
						enr.State = State.New;
						BoardCost.PacketOperatorLists.Add(enr);
					}

				}



				// BuySale takes the numeric value of FrmType, and PacketType is fixed at 6.
				BoardCost.BuySale = Convert.ToInt16(FrmType);
				BoardCost.PacketType = 6;

				// A packet that has never been saved is sent as New whatever islem says.
				if (BoardCost.RecId == 0)
					BoardCost.State = State.New;

				Cursor = Cursors.WaitCursor;
				// UpdatePacket is a synchronous call, so the wait cursor is shown for as long as
				// it blocks.
				returnMessage rMessage = BelteTixMain.rClient.UpdatePacket(BoardCost);
				Cursor = Cursors.Default;
				// When the save fails, the server message is shown, State is not reset to InSync,
				// and the form still closes below.
				if (rMessage.ErrorType != ErrorTypes.Normal)
				{
					XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, rMessage.Message));
				}
				else
				{
					// The RecId returned by the server is stored, so the combination form and the
					// opening form both see the saved packet.
					BoardCost.RecId = rMessage.RecId;

					if (islem == islemTipi.Yeni)
					{
						OpenCombinationForm();
					}
					else
					{
						// When editing, the combination form reopens only if either sale date
						// differs from OrjBoardCost.
						if (BoardCost.SalesDateBegin != OrjBoardCost.SalesDateBegin || BoardCost.SalesDateEnd != OrjBoardCost.SalesDateEnd)
						{
							OpenCombinationForm();
						}
					}


					// The opener is matched by its exact type, so a subclass of ContractList or
					// ContractEdit is not notified.
					if (acanForm.GetType() == typeof(ContractList))
					{
						((ContractList)acanForm).PacketHelp(BoardCost);
					}
					if (acanForm.GetType() == typeof(ContractEdit))
					{
						((ContractEdit)acanForm).PacketLoad(BoardCost);
					}
					// InSync is set only after a successful save and after the opening form has
					// been told.
					BoardCost.State = State.InSync;
				}




			}




			// Reached after the user declines, and after any save attempt whether it succeeded or
			// failed. Failed validation returns before this line, so the form stays open for
			// correction.
			this.Close();
		}

	}
}
