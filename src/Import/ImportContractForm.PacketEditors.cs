/*
 * Opens packet editor forms, checks imported contracts against definition matches, loads contracts
 * already imported for an operator, and reads grid text for the contract import form.
 * OpenPacketEdit picks an editor by packet type after a SecControl check and gives each editor
 * this form as acanForm. CalcDefinitionErrors walks sourceContracts, finds the matching row in
 * newContracts by RecId, marks it with IntegrationStatus and GroupRemark, and then binds
 * newContracts to bs_SourceContract. MonitorImportedContracts refills importedContracts for the
 * current operatorId while a wait form is shown.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix.Import
{
    public partial class ImportContractForm : XtraForm
    {
        /// <summary>
        /// Packet types 0 to 4 each have their own editor, and any other PacketType opens nothing.
        /// Each branch calls SecControl with its own key and stops with a message if the result is
        /// not blank. Otherwise it opens the editor in Duzeltme mode for the packet's RecId and
        /// HotelId. HotelId must have a value because .Value is read, while BuySale and ContractId
        /// fall back to their defaults.
        /// </summary>
        private void OpenPacketEdit(Packet oPacket)
        {
            if (oPacket.PacketType == 0)//Pasifik Otel
            {
                // A non-empty trimmed result from SecControl is treated as a refusal text. It is
                // passed through kelimeKontrol and shown, and the editor is not opened.
                var sAuthority = BelteTixMain.SecControl("Spoes", oPacket.Authority, islemTipi.Duzeltme).ToString().Trim();
                if (sAuthority.Length > 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, sAuthority), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                SpoEdit frm = new SpoEdit();
                frm.PacketBindingStyle = PacketBindingStyle.xCommandPattern;
                frm.ActivePackets = true;
                frm.acanForm = this;
                // Unlike the other branches, the type 0 editor receives 0 as its last argument
                // instead of the packet's ContractId.
                frm.Show(islemTipi.Duzeltme, oPacket.RecId, oPacket.HotelId.Value, oPacket.BuySale.GetValueOrDefault(), 0);
            }

            if (oPacket.PacketType == 1)//Pasifik Early Booking
            {
                var sAuthority = BelteTixMain.SecControl("EB", oPacket.Authority, islemTipi.Duzeltme).ToString().Trim();
                if (sAuthority.Length > 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, sAuthority), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                EarlyEdit frm = new EarlyEdit();
                frm.PacketBindingStyle = PacketBindingStyle.xCommandPattern;
                frm.ActivePackets = true;
                frm.acanForm = this;
                frm.Show(islemTipi.Duzeltme, oPacket.RecId, oPacket.HotelId.Value, oPacket.BuySale.GetValueOrDefault(), oPacket.ContractId.GetValueOrDefault());
            }

            if (oPacket.PacketType == 2)//Pasifik KickBack
            {
                var sAuthority = BelteTixMain.SecControl("KB", oPacket.Authority, islemTipi.Duzeltme).ToString().Trim();
                if (sAuthority.Length > 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, sAuthority), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                KıckBackEdit frm = new KıckBackEdit();
                frm.PacketBindingStyle = PacketBindingStyle.xCommandPattern;
                frm.ActivePackets = true;
                frm.acanForm = this;
                frm.Show(islemTipi.Duzeltme, oPacket.RecId, oPacket.HotelId.Value, oPacket.BuySale.GetValueOrDefault(), oPacket.ContractId.GetValueOrDefault());
            }
            if (oPacket.PacketType == 3)//Pasifik Day Promotion
            {
                var sAuthority = BelteTixMain.SecControl("DAY", oPacket.Authority, islemTipi.Duzeltme).ToString().Trim();
                if (sAuthority.Length > 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, sAuthority), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                DayPromotion frm = new DayPromotion();
                frm.PacketBindingStyle = PacketBindingStyle.xCommandPattern;
                frm.ActivePackets = true;
                frm.acanForm = this;
                frm.Show(islemTipi.Duzeltme, oPacket.RecId, oPacket.HotelId.Value, oPacket.BuySale.GetValueOrDefault(), oPacket.ContractId.GetValueOrDefault());
            }
            if (oPacket.PacketType == 4)//Pasifik Other Promotion
            {
                var sAuthority = BelteTixMain.SecControl("OP", oPacket.Authority, islemTipi.Duzeltme).ToString().Trim();
                if (sAuthority.Length > 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, sAuthority), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                OtherPromotion frm = new OtherPromotion();
                frm.PacketBindingStyle = PacketBindingStyle.xCommandPattern;
                frm.ActivePackets = true;
                frm.acanForm = this;
                frm.Show(islemTipi.Duzeltme, oPacket.RecId, oPacket.HotelId.Value, oPacket.BuySale.GetValueOrDefault(), oPacket.ContractId.GetValueOrDefault());
            }

        }

        /// <summary>
        /// Each contract starts with status 1 and an empty remark. Every failed lookup sets the
        /// status to 0 and appends its label followed by a dash. A match only counts if it has the
        /// right MatchType, the same SourceId and a MatchingId above 0. For example, a contract
        /// whose hotel and season have no usable match ends with status 0 and a remark of hotel
        /// label, dash, season label, dash.
        /// </summary>
        void CalcDefinitionErrors()
        {

            foreach (var cnt in sourceContracts)
            {
                // This newContracts row is the one that is marked and later shown, while the
                // source contract is only read.
                var contract = newContracts.Where(p => p.RecId == cnt.RecId).FirstOrDefault();
                contract.IntegrationStatus = 1;
                contract.GroupRemark = "";


                var hotelRoomType = definitionMatches.Where(x => x.MatchType == MatchType.Hotel && x.SourceId == cnt.HotelId && x.MatchingId > 0).FirstOrDefault();
                if (hotelRoomType == null)
                {
                    contract.IntegrationStatus = 0;
                    contract.GroupRemark = contract.GroupRemark + BelteTixMain.kelimeKontrol(this.Name, "Otel Çaprazlama") + "-";
                }

                var season = definitionMatches.Where(x => x.MatchType == MatchType.Season && x.SourceId == cnt.SeasonId && x.MatchingId > 0).FirstOrDefault();
                if (season == null)
                {
                    contract.IntegrationStatus = 0;
                    contract.GroupRemark = contract.GroupRemark + BelteTixMain.kelimeKontrol(this.Name, "Sezon Çaprazlama") + "-";
                }

                var currency = definitionMatches.Where(x => x.MatchType == MatchType.Currency && x.SourceId == cnt.CurrencyId && x.MatchingId > 0).FirstOrDefault();
                if (currency == null)
                {
                    contract.IntegrationStatus = 0;
                    contract.GroupRemark = contract.GroupRemark + BelteTixMain.kelimeKontrol(this.Name, "Döviz Çaprazlama") + "-";
                }

                // The room and board loops stop at the first unmatched item, so each label is
                // added at most once however many rooms or boards lack a match.
                foreach (var room in cnt.ContractRoomTypes)
                {
                    var roomType = definitionMatches.Where(x => x.MatchType == MatchType.RoomType && x.SourceId == room.HotelRoomTypeId && x.MatchingId > 0).FirstOrDefault();
                    if (roomType == null)
                    {
                        contract.IntegrationStatus = 0;
                        contract.GroupRemark = contract.GroupRemark + BelteTixMain.kelimeKontrol(this.Name, "Oda Çaprazlama") + "-";
                        break;
                    }
                }

                foreach (var room in cnt.BoardCosts)
                {
                    var board = definitionMatches.Where(x => x.MatchType == MatchType.Board && x.SourceId == room.BoardId && x.MatchingId > 0).FirstOrDefault();

                    if (board == null)
                    {
                        contract.IntegrationStatus = 0;
                        contract.GroupRemark = contract.GroupRemark + BelteTixMain.kelimeKontrol(this.Name, "Pansiyon Çaprazlama") + "-";
                        break;
                    }

                }
            }
            // Binding happens after every contract has been marked, so the grid shows the final
            // statuses.
            bs_SourceContract.DataSource = newContracts;
        }

        void MonitorImportedContracts()
        {
            // The list is replaced first, so when operatorId is 0 or less it ends empty. In that
            // case bs_ImportedContracts is not rebound, because that only happens inside the
            // branch.
            importedContracts = new List<BuyContractInfo>();

            if (operatorId > 0)
            {

                // A wait form is opened only when none is already showing. The finally block
                // closes any visible one, even if the service call throws.
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }
                ContractRequest _ContractRequest = new ContractRequest()
                {
                    BuySale = 0,
                    IsShowOnline = false,
                    IsActive = false,
                    OperatorList = new List<int>() { operatorId },
                    SourceIdExists=true
                };
                try
                {
                    // The request already asks for BuySale 0, and the result is filtered to
                    // BuySale 0 again before it is bound.
                    importedContracts = BelteTixMain.rClient.GetContractlist(_ContractRequest).Where(p => p.BuySale == 0).ToList();
                    bs_ImportedContracts.DataSource = importedContracts;
                }
                finally
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                }
            }


        }
        /// <summary>
        /// Only the focused row's display text in the focused column is returned, even though the
        /// selection count is checked first. With no selected rows the result is an empty string.
        /// </summary>
        private string GetSelectedValues(DevExpress.XtraGrid.Views.Grid.GridView view)
        {
            if (view.SelectedRowsCount == 0) return "";

            String tmp = "";

            tmp = view.GetFocusedRowCellDisplayText(view.FocusedColumn.FieldName);



            return tmp;
        }

    }
}
