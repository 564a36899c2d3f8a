using System.Collections.Generic;
using System.Linq;

namespace BelteTix
{
    public partial class ReservationOperatorServiceEdit: DevExpress.XtraEditors.XtraForm
    {
        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            textEdit1.Focus();
            if (islem != islemTipi.Izleme)
            {
                int? c1 = -1, c2 = -1, c3 = -1, c4 = -1, c5 = -1, c6 = -1;


                int ca = 1;

                byte BuyDayCount = (byte)(oReservationDetail.BuyCheckOutDate.Value - oReservationDetail.BuyCheckinDate.Value).Days;
                byte SaleDayCount = (byte)(oReservationDetail.SaleCheckOutDate.Value - oReservationDetail.SaleCheckinDate.Value).Days;


                List<PCustomer> cust = Custom.Where(r => r.check).OrderBy(r => r.Yas).ToList();
                System.Collections.Generic.List<short> a = new System.Collections.Generic.List<short>();
                foreach (PCustomer d in cust)
                {
                    if (d.Titler == "Chd")
                    {
                        if (ca == 1) c1 = d.Yas;
                        if (ca == 2) c2 = d.Yas;
                        if (ca == 3) c3 = d.Yas;
                        if (ca == 4) c4 = d.Yas;
                        if (ca == 5) c5 = d.Yas;
                        if (ca == 6) c6 = d.Yas;
                        ca++;
                    }
                    else
                    {
                        if (d.Titler == "Mr" || d.Titler == "Mrs")
                            a.Add(d.Yas);
                    }
                }


                BuySale = false;
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                System.Collections.Generic.List<int> ListPacketId = PacketUsed.Where(r => r.BuySale == 0).Select(r => r.RecId).ToList();

                List<BelteTix.Data.PriceList> oprs = new List<BelteTix.Data.PriceList>();
                double oprTot = 0;
                double proTot = 0;
                var BuyContract = OtherContract.Where(r => r.RecId == oReservationDetail.BuyInvContractId).FirstOrDefault();
                var SaleContract = OtherContract2.Where(r => r.RecId == oReservationDetail.SaleInvContractId).FirstOrDefault();
                if (oReservationDetail.BuyInvContractId != null && islem == islemTipi.Yeni)
                {
                    int[] EChilds;
                    int EChild;
                    if (BuyContract.ChildCalc == 1)
                        cust = Custom.Where(r => r.check).OrderBy(r => r.Yas).ToList();
                    if (BuyContract.ChildCalc == 2)
                        cust = Custom.Where(r => r.check).OrderByDescending(r => r.Yas).ToList();
                    EChilds = ReturnChildAge(cust, false, oReservationDetail.BuyChild ?? 0);
                    EChild = (oReservationDetail.BuyChild ?? 0) + (oReservationDetail.Baby ?? 0);
                    var rom = oReservationDetail.BuyAccommodationType * oReservationDetail.RoomNumber;
                    oprs = BelteTixMain.rClient.SearchHotels(oReservationDetail.BuyOperatorId.GetValueOrDefault(0), 0, oReservationDetail.BuyCheckinDate.Value, oReservationDetail.BuyCheckOutDate.Value, oReservationDetail.BuyHotelId.Value, new List<int>(), rom.Value, EChild, EChilds.ToList(), true, oReservationDetail.BuyRoomTypeId.Value, 0, oReservationDetail.RecId, oReservationDetail.BuySaleDate.Value,
                        oReservationDetail.BuyInvContractId.Value, 0, 0, a, ListPacketId,
                        oReservationDetail.BuyInvContractId2 ?? 0,
                        oReservationDetail.SaleDate.Value, oReservationDetail.HoneyMoon ?? 0, oReservationDetail.BuyBoardId ?? 0, false, false, false, false, 0, true, false, false, 0, 0, 0, new List<int>(), true, new List<int>(), null, false, 0, 0, oReservationDetail.PacketCode, oReservationDetail.SpoCode, false, 0, oReservationDetail.CalcAcommodationType ?? 0, new List<int>(), oReservationDetail.CalcChild ?? 0, false, false, false, false, false);
                    if (oprs != null)
                    {
                        oprTot = oprs.Sum(r => (double)r.Price);
                    }
                }
                else
                {
                    oprTot = oReservationDetail.BuyAmount ?? 0;


                }
                ListPacketId = PacketUsed.Where(r => r.BuySale == 1).Select(r => r.RecId).ToList();
                if (oReservationDetail.SaleInvContractId != null && islem == islemTipi.Yeni)
                {
                    int[] EChilds;
                    int EChild;
                    if (SaleContract.ChildCalc == 1)
                        cust = Custom.Where(r => r.check).OrderBy(r => r.Yas).ToList();
                    if (SaleContract.ChildCalc == 2)
                        cust = Custom.Where(r => r.check).OrderByDescending(r => r.Yas).ToList();
                    EChilds = ReturnChildAge(cust, false, oReservationDetail.SaleChild ?? 0);
                    EChild = (oReservationDetail.SaleChild ?? 0) + (oReservationDetail.Baby ?? 0);
                    var rom = oReservationDetail.SaleAccommodationType * oReservationDetail.RoomNumber;
                    oprs = BelteTixMain.rClient.SearchHotels(oReservationDetail.SaleOperatorId.GetValueOrDefault(0), 0, oReservationDetail.SaleCheckinDate.Value, oReservationDetail.SaleCheckOutDate.Value, oReservationDetail.SaleHotelId.Value, new List<int>(), rom.Value, EChild, EChilds.ToList(), true, oReservationDetail.SaleRoomTypeId.Value, 1, oReservationDetail.RecId, oReservationDetail.BuySaleDate.Value,
                        oReservationDetail.SaleInvContractId.Value, 0, 0, a, ListPacketId,
                        oReservationDetail.SaleInvContractId2 ?? 0,
                        oReservationDetail.SaleDate.Value, oReservationDetail.HoneyMoon ?? 0, oReservationDetail.SaleBoardId ?? 0, false, false, false, false, 0, true, false, false, 0, 0, 0, new List<int>(), true, new List<int>(), null, false, 0, 0, oReservationDetail.PacketCode, oReservationDetail.SpoCode, false, 0, oReservationDetail.CalcAcommodationType ?? 0, new List<int>(), oReservationDetail.CalcChild ?? 0, false, false, false, false, false);
                    if (oprs != null)
                    {
                        proTot = oprs.Sum(r => (double)r.Price);
                    }
                }
                else
                {

                    proTot = oReservationDetail.Amount ?? 0;


                }
                this.Cursor = System.Windows.Forms.Cursors.Default;


            }

        }
        private void gridView17_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {

        }
       public bool BuyLock { get; set; }
        public bool SaleLock { get; set; }

        public bool SaleDefaultPacket { get; set; }
        public bool BuyDefaultPacket { get; set; }
        private void gridView17_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
            DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, e.ErrorText), BelteTixMain.kelimeKontrol(Name, "Kayıt Hata"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
        }

        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BelteTix.Data.ContractRemarkId BuyContract = OtherContract.Where(r => r.RecId == oReservationDetail.BuyInvContractId).FirstOrDefault();

            int ContractId = BuyContract != null && BuyContract.QuotaContractId > 0 ? BuyContract.QuotaContractId : oReservationDetail.BuyInvContractId.GetValueOrDefault(0);
            List<BelteTix.Data.ContractQuotaControl> quota = BelteTixMain.rClient.CheckResQuota(ContractId, oReservationDetail.BuyRoomTypeId.Value, oReservationDetail.BuyCheckinDate.Value, oReservationDetail.BuyCheckOutDate.Value, oReservationDetail.BuyOperatorId.Value, (int)oReservationDetail.BuyAccommodationType.GetValueOrDefault());
            if (quota.Any())
            {
                ResGuaranteQuota f = new ResGuaranteQuota();
                f.oQuota = quota;
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {

                }
                else
                {

                }
            }

        }

        private void lookUpEdit9_Leave(object sender, System.EventArgs e)
        {

        }


        public bool PacketChose { get; set; }
        private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ReservationSelectContract rs = new ReservationSelectContract();
            rs.UsedPackets = oReservationDetail.ResDailyDetails.Select(r => r.PacketId.Value).ToList();

            rs.Owner = this;
            rs.AcanForm = this;
            rs.Detail = oReservationDetail;
            rs.Show(oRes.OperatorId.Value);
        }

        private void simpleButton2_Click(object sender, System.EventArgs e)
        {
            if (oReservationDetail.RecId > 0)
            {
                WebHotelLogList ss = new WebHotelLogList();
                ss.ReservationDetailId = oReservationDetail.RecId;
                ss.ShowDialog();
            }
        }
        private void Logshow(string fieldName)
        {
            int recId = 0;
            int authority = 0;
            string TableName = string.Empty;
            if (oReservationDetail.RecId > 0)
            {
                recId = oReservationDetail.RecId;
                authority = oReservationDetail.Authority.Value;
                TableName = "ReservationDetail";
            }

            string sec = BelteTixMain.SecControl(formName, authority, islemTipi.Log).ToString().Trim();
            if (sec.Length > 0)
            {
                System.Windows.Forms.MessageBox.Show(BelteTixMain.kelimeKontrol(Name, sec), BelteTixMain.kelimeKontrol(Name, "Dikkat"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            else
            {
                LogList Log = new LogList();
                Log.TableName = TableName;
                Log.RecId = recId;
                Log.FieldName = fieldName;
                Log.ShowDialog();
            }
        }
        private void simpleButton1_Click(object sender, System.EventArgs e)
        {
            if (oReservationDetail.RecId > 0)
            {
                WebHotelLogList ss = new WebHotelLogList();
                ss.ReservationDetailId = oReservationDetail.RecId;
                ss.ShowDialog();
            }
        }
        private void simpleButton3_Click(object sender, System.EventArgs e)
        {
            Logshow("OpConfirme");
        }


        private void simpleButton4_Click(object sender, System.EventArgs e)
        {
            Logshow("OpConfirmeDate");
        }
        private void simpleButton5_Click(object sender, System.EventArgs e)
        {
            Logshow("ReservationType");
        }

        private void lookUpEdit7_EditValueChanged(object sender, System.EventArgs e)
        {

        }

        private void barButtonItem7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (oReservationDetail.BuyInvContractId.GetValueOrDefault() > 0)
            {
                ContractEdit ss = new ContractEdit();
                ss.CallerForm = this;
                ss.Show(islemTipi.Duzeltme, oReservationDetail.BuyInvContractId.Value, 0);
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Alış Kontratı bulunamadı");
            }
        }

        private void barButtonItem8_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (oReservationDetail.SaleInvContractId.GetValueOrDefault() > 0)
            {
                ContractEdit ss = new ContractEdit();
                ss.CallerForm = this;
                ss.Show(islemTipi.Duzeltme, oReservationDetail.SaleInvContractId.Value, 1);
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Satış Kontratı bulunamadı");
            }
        }

        private void dtSaleCheckinDate_EditValueChanged(object sender, System.EventArgs e)
        {

        }

        private void gridLookUpEdit5_EditValueChanged(object sender, System.EventArgs e)
        {

        }

        private void lookUpEdit8_EditValueChanged(object sender, System.EventArgs e)
        {

        }

        private void dtStyEnd_Leave(object sender, System.EventArgs e)
        {
            var a = dtStyBeg.DateTime;
            if (dtStyBeg.DateTime != new System.DateTime(1, 1, 1) && dtStyEnd.DateTime != new System.DateTime(1, 1, 1) && dtStyEnd.DateTime != new System.DateTime(1, 1, 1))
            {
                spDay.EditValue = (dtStyEnd.DateTime - dtStyBeg.DateTime).TotalDays;
                ReservationBindingSource.EndEdit();
                Custom.Where(r => r.check && r.TrgTransfer == 1).ToList().ForEach(r => r.TrgTransferDate = (System.DateTime)dtStyEnd.EditValue);
                grdCustomer.RefreshDataSource();
            }
        }

        private void dtStyBeg_Leave(object sender, System.EventArgs e)
        {
            var a = dtStyBeg.DateTime;
            if (dtStyBeg.DateTime > new System.DateTime(1900, 1, 1) && dtStyBeg.DateTime < new System.DateTime(2099, 1, 1) && dtStyEnd.DateTime != new System.DateTime(1, 1, 1) && dtStyEnd.DateTime != new System.DateTime(1, 1, 1))
            {
                oReservationDetail.CheckinDate = dtStyBeg.DateTime;
                oReservationDetail.BuyCheckinDate = oReservationDetail.CheckinDate;
                oReservationDetail.SaleCheckinDate = oReservationDetail.CheckinDate;
                spDay.EditValue = (dtStyEnd.DateTime - dtStyBeg.DateTime).TotalDays;
                System.DateTime beg = (System.DateTime)dtStyBeg.EditValue;
                ReservationBindingSource.EndEdit();
                if (acilisTarih)
                {
                    Custom.Where(r => r.check && r.SrcTransfer == 1).ToList().ForEach(r => r.SrcTransferDate = beg);
                    grdCustomer.RefreshDataSource();
                }
                acilisTarih = true;

            }

        }
        private void repositoryItemSearchLookUpEdit3_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((DevExpress.XtraEditors.SearchLookUpEdit)sender).EditValue = 0;

            }
        }
        private void repositoryItemCheckEdit2_CheckedChanged(object sender, System.EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit che = sender as DevExpress.XtraEditors.CheckEdit;
            if (che.Checked)
            {
                PCustomer dr = (PCustomer)gridView17.GetFocusedRow();
                if (dr != null)
                {
                    dr.TrgTransferDate = oReservationDetail.CheckOutDate;
                }

            }
        }

        public System.Collections.Generic.List<int> SpecialBuyPacket { get; set; }
        public System.Collections.Generic.List<int> SpecialSalePacket { get; set; }
        private void lookUpEdit10_EditValueChanged(object sender, System.EventArgs e)
        {

        }

        private void code1LookUpEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((DevExpress.XtraEditors.GridLookUpEdit)sender).EditValue = "";
            }
        }

        private void ReservationDetailEdit_Shown(object sender, System.EventArgs e)
        {
            if (PacketChose)
            {
                ReservationSelectContract rs = new ReservationSelectContract();
                rs.UsedPackets = oReservationDetail.ResDailyDetails.Select(r => r.PacketId.Value).ToList();

                rs.Owner = this;
                rs.AcanForm = this;
                rs.Detail = oReservationDetail;
                rs.Show(oRes.OperatorId.Value);
            }
        }
    }
}
