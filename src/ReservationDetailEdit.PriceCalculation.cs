/*
 * Works out a reservation line's buy and sale totals and passes them to a special-price form. It
 * also validates transfer fields on customer grid rows, opens quota and contract-selection forms,
 * and rebuilds room and sale-contract lists when the buy contract lookup changes. The price
 * handler gathers the checked customers from Custom. It prices each side either through
 * rClient.SearchHotels or from the stored amount, then passes both totals to ResSpecialPrice.
 * gridView17_ValidateRow fills ErrorText and e.Valid, which gridView17_InvalidRowException shows.
 * lookUpEdit9_EditValueChanged refills Room, CntRoom, KontratSatis and the binding sources, and
 * writes contract ids into oReservationDetail.
 */
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.Integrations;
using BelteTix.Samo;
using BelteTix.WebApiClient;
using Renlator.Library;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class ReservationDetailEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Builds the adult age list from the checked customers and prices the buy side, then the
        /// sale side. It then opens ResSpecialPrice non-modally with both totals, the customer list
        /// and the night counts. Nothing happens when islem is islemTipi.Izleme.
        /// </summary>
        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
           

            // Moving focus off the editor being edited lets it post its pending value before
            // oReservationDetail is read below.
            textEdit1.Focus();

            if (islem != islemTipi.Izleme)
            {

                int ChildAccaoAge = -1;
                int ChildAccaoAge1 = -1;
                int ChildAccaoAge2 = -1;
                int ChildAccaoAge3 = -1;
                int ChildAccaoAge4 = -1;
                int ChildAccaoAge5 = -1;


                int Chc = 1;
                // Night count is the whole-day difference cast to byte; for example, check-in on
                // the 1st and check-out on the 8th gives 7. Both buy dates must have values, or
                // the nullable-to-TimeSpan cast throws. The same holds for the sale dates on the
                // next lines.
                TimeSpan difDate = (TimeSpan)(this.oReservationDetail.BuyCheckOutDate - this.oReservationDetail.BuyCheckinDate);
                byte difDay = (byte)difDate.Days;
                TimeSpan difDate2 = (TimeSpan)(this.oReservationDetail.SaleCheckOutDate - this.oReservationDetail.SaleCheckinDate);
                byte difDay2 = (byte)difDate2.Days;
                // Checked customers in ascending age order. This order reaches ResSpecialPrice
                // unless a contract's ChildCalc replaces it below.
                var clist = Custom.Where(r => r.check == true).OrderBy(r => r.Yas).ToList();
                List<short> AdoultList = new List<short>();
                // Customers titled "Chd" advance the Chc counter. Those titled "Mr" or "Mrs" add
                // their age to AdoultList, which both SearchHotels calls receive. Any other title
                // is skipped. For example, Chd 4, Mr 35 and Chd 9 in age order leave Chc at 3 and
                // AdoultList as [35].
                clist.ForEach(r =>
                {
                    if (r.Titler == "Chd") {
                        if (Chc == 1)
                            ChildAccaoAge = r.Yas;
                        if (Chc == 2)
                            ChildAccaoAge1 = r.Yas;
                        if (Chc == 3)
                            ChildAccaoAge2 = r.Yas;
                        if (Chc == 4)
                            ChildAccaoAge3 = r.Yas;
                        if (Chc == 5)
                            ChildAccaoAge4 = r.Yas;
                        if (Chc == 6)
                            ChildAccaoAge5 = r.Yas;

                        Chc++;
                    }
                    else {
                        if (r.Titler == "Mr" || r.Titler == "Mrs")
                            AdoultList.Add(r.Yas);
                    }

                });
                BuySale = false;

                // The wait cursor covers both SearchHotels calls and is reset only after the sale
                // total is known.
                this.Cursor = Cursors.WaitCursor;

                // Packet ids already used on the buy side (BuySale 0) go to the buy search; dt is
                // rebuilt with BuySale 1 before the sale search.
                var dt = PacketUsed.Where(r => r.BuySale == 0).Select(r => r.RecId).ToList();

              


                List<PriceList> retpast = new List<PriceList>();
                double total = 0, total2 = 0;

              


                // A contract id that matches nothing in the loaded lists gives null, which sends
                // that side to its stored amount.
                var OInv = OtherContract.Where(r => r.RecId == oReservationDetail.BuyInvContractId).FirstOrDefault();
                var OInv2 = OtherContract2.Where(r => r.RecId == oReservationDetail.SaleInvContractId).FirstOrDefault();

                // New lines are priced live from the buy contract when it is one of the loaded buy
                // contracts. Otherwise (no contract, 0, or one not loaded), and in every other mode,
                // the stored buy amount is used as is, or 0 when it is null.
                if (OInv != null && islem == islemTipi.Yeni)
                {                    
                    // ChildCalc 1 sorts by age ascending, 2 descending, and any other value keeps
                    // the ascending order built above.
                    if (OInv.ChildCalc ==1)
                    {
                        clist = Custom.Where(r => r.check == true).OrderBy(r => r.Yas).ToList();
                    }
                    if (OInv.ChildCalc == 2)
                    {
                        clist = Custom.Where(r => r.check == true).OrderByDescending(r => r.Yas).ToList();
                    }

                    // ReturnChildAge receives the ordered list, the checkbox state and the buy
                    // child count. Its result becomes the child age list. When checkEdit12 is
                    // unchecked, babies count as children: BuyChild 2 and Baby 1 give cchild 3.
                    int[] chage = ReturnChildAge(clist, checkEdit12.Checked, oReservationDetail.BuyChild ?? 0);
                    int cchild = (oReservationDetail.BuyChild ?? 0);
                    if (!checkEdit12.Checked)
                        cchild += (oReservationDetail.Baby ?? 0);
                    // Room-count argument is the accommodation type value times the number of
                    // rooms, so type 2 with 3 rooms gives 6. RoomNumber must have a value.
                    int croomcount = ((byte)oReservationDetail.BuyAccommodationType) * (oReservationDetail.RoomNumber.Value);

                    // The twelfth argument, 0, marks this as the buy side; the sale call passes 1.
                    // Every .Value read here requires the field to be set, or the call throws
                    // before any request is made.
                    retpast = BelteTixMain.rClient.SearchHotels(

                        oReservationDetail.BuyOperatorId.GetValueOrDefault(0)
                        , 0
                        , oReservationDetail.BuyCheckinDate.Value
                        , oReservationDetail.BuyCheckOutDate.Value
                        , oReservationDetail.BuyHotelId.Value
                        , new List<int>()
                        , croomcount
                        , cchild
                         , chage.ToList()
                        , true
                        , oReservationDetail.BuyRoomTypeId.Value
                        , 0
                        , oReservationDetail.RecId
                        , oReservationDetail.BuySaleDate.Value
                          , oReservationDetail.BuyInvContractId.Value
                        , 0
                        , 0
                         , AdoultList
                        , dt
                        , oReservationDetail.BuyInvContractId2.GetValueOrDefault()
                        , oReservationDetail.SaleDate.Value
                        , oReservationDetail.HoneyMoon.GetValueOrDefault()
                        , oReservationDetail.BuyBoardId.GetValueOrDefault()
                        , false
                        , false
                        , false
                        , false
                        , 0
                        , true
                        , false
                        , false
                        , 0
                        , 0
                        , 0
                        , new List<int>()
                        , true
                        , new List<int>()
                        , null
                        , false
                        , 0
                        , 0
                        , oReservationDetail.PacketCode
                          , oReservationDetail.SpoCode
                        , false
                        , 0
                        , (byte)(oReservationDetail.CalcAcommodationType ?? 0)
                        , new List<int>()
                        , (byte)(oReservationDetail.CalcChild ?? 0)
                        , false
                        , false
                        , false
                        , false
                        , false
                        );

                  

                    // The buy total is the sum of Price over the returned rows, so rows priced
                    // 100, 120 and 80 give 300. A null result leaves total at 0. Each returned row
                    // must carry a price for Price.Value to succeed.
                    if (retpast != null)
                    {
                        var xlist = retpast;

                        total = xlist.Sum(r => r.Price.Value);
                    }

                }
                else
                {
                    // For example, a stored BuyAmount of 450 becomes the total unchanged, and null
                    // becomes 0.
                    total = oReservationDetail.BuyAmount.GetValueOrDefault(0);

                }

                dt = PacketUsed.Where(r => r.BuySale == 1).Select(r => r.RecId).ToList();
                // Same rule as the buy side: priced live only from a loaded sale contract.
                if (OInv2 != null && islem == islemTipi.Yeni)
                {

                    if (OInv2.ChildCalc == 1)
                    {
                        clist = Custom.Where(r => r.check == true).OrderBy(r => r.Yas).ToList();
                    }
                    if (OInv2.ChildCalc == 2)
                    {
                        clist = Custom.Where(r => r.check == true).OrderByDescending(r => r.Yas).ToList();
                    }


                    // clist may already have been reordered by the buy contract's ChildCalc. It is
                    // reordered again only when the sale contract's ChildCalc is 1 or 2. Otherwise
                    // the sale search and ResSpecialPrice get the buy-side order.
                    int[] chage = ReturnChildAge(clist, checkEdit13.Checked, oReservationDetail.SaleChild ?? 0);

                    int cchild = (oReservationDetail.SaleChild ?? 0);
                    // Same baby rule as the buy side, driven by checkEdit13 and SaleChild.
                    if (!checkEdit13.Checked)
                        cchild += (oReservationDetail.Baby ?? 0);

                    int croomcount = ((byte)oReservationDetail.SaleAccommodationType) * (oReservationDetail.RoomNumber.Value);

                    // Mirrors the buy call with sale ids and side 1. BuySaleDate is still the
                    // fourteenth argument here.
                    retpast = BelteTixMain.rClient.SearchHotels(
                    oReservationDetail.SaleOperatorId.GetValueOrDefault(0)
                        , 0
                        , oReservationDetail.SaleCheckinDate.Value
                        , oReservationDetail.SaleCheckOutDate.Value
                        , oReservationDetail.SaleHotelId.Value
                        , new List<int>()
                        , croomcount
                        , cchild
                        , chage.ToList()
                        , true
                        , oReservationDetail.SaleRoomTypeId.Value
                        , 1
                        , oReservationDetail.RecId
                        , oReservationDetail.BuySaleDate.Value
                        , oReservationDetail.SaleInvContractId.Value
                        , 0
                        , 0
                        ,AdoultList
                        , dt
                        ,oReservationDetail.SaleInvContractId2.GetValueOrDefault()
                        , oReservationDetail.SaleDate.Value
                         ,oReservationDetail.HoneyMoon.GetValueOrDefault()
                         , oReservationDetail.SaleBoardId.GetValueOrDefault()
                         ,false
                         ,false
                         ,false
                         ,false
                         ,0
                         ,true
                         ,false
                         ,false
                         ,0
                         ,0
                         ,0
                         ,new List<int>()
                         ,true
                         ,new List<int>()
                         ,null
                         ,false
                         ,0
                         ,0
                         ,oReservationDetail.PacketCode
                         , oReservationDetail.SpoCode
                         ,false
                         ,0
                         ,(byte)(oReservationDetail.CalcAcommodationType??0)
                         ,new List<int>()
                         ,   (byte)(oReservationDetail.CalcChild??0)
                         ,false
                         ,false
                         ,false
                         ,false
                         ,false
                        );

                  

                    if (retpast != null)
                    {
                        var xlist = retpast;

                        // Same summing rule as the buy total; a null result leaves total2 at 0.
                        total2 = xlist.Sum(r => r.Price.Value);
                    }
                }
                else
                {
                    // For example, a stored Amount of 520 becomes total2, and null becomes 0.
                    total2 = oReservationDetail.Amount.GetValueOrDefault(0);
                }


                this.Cursor = Cursors.Default;

                // The form gets the reservation's operator and the line's overall check-in and
                // check-out dates. It also gets a list of the daily details and, through Show,
                // both totals, the invoice calc controls, clist and both night counts. Show is
                // always passed islemTipi.Yeni, whatever islem is.
                ResSpecialPrice rs = new ResSpecialPrice();
                rs.Owner = this;
                rs.ReservationDetail = oReservationDetail;
                rs.OperatorId = oRes.OperatorId.GetValueOrDefault(0);
                rs.CheckinDate = this.oReservationDetail.CheckinDate.Value;
                rs.CheckOutDate = this.oReservationDetail.CheckOutDate.Value;
                rs.DailyDetail = oReservationDetail.ResDailyDetails.ToList();
                rs.Show(islemTipi.Yeni, total, total2, oReservationDetail.InvoiceCalcControls.ToList(), clist, difDay, difDay2);

             
            }
        }

        /// <summary>
        /// Checks the focused PCustomer's source and target transfer fields. Messages are appended
        /// to ErrorText, so a row failing several checks reports all of them. Each failing check
        /// marks a column and sets e.Valid to false.
        /// </summary>
        private void gridView17_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {

            // Clearing earlier text and column marks stops errors from a previous attempt from
            // carrying over.
            e.ErrorText = "";
            gridView17.ClearColumnErrors();
            PCustomer oCustomer = (PCustomer)gridView17.GetFocusedRow();

            // Source checks run only when SrcTransfer is 1; other values skip them.
            if (oCustomer.SrcTransfer == 1)
            {
                // At least one of flight, region or hotel must be non-zero.
                if (oCustomer.SrcFlightId == 0 && oCustomer.SrcRegionId == 0 && oCustomer.SrcHotelId == 0)
                {
                    e.ErrorText += "Otel,Uçak,Bölge den Birini Seçmelisiniz...\r\n";

                    // Each column error shows the text accumulated so far, not only this check's
                    // message.
                    gridView17.SetColumnError(colSrc1ID, e.ErrorText);

                    e.Valid = false;

                }

                // Passing the first check is not enough for a hotel pick. Hotel 12 with flight 0
                // and region 0 passes the first check but fails here.
                if (oCustomer.SrcFlightId == 0 && oCustomer.SrcHotelId > 0)
                {
                    e.ErrorText += " Geliş Uçağı Seçilmedi \r\n";

                    gridView17.SetColumnError(colSrc1ID, e.ErrorText);

                    e.Valid = false;

                }

                if (!oCustomer.SrcTransferDate.HasValue)
                {
                    e.ErrorText += "Geliş Transfer tarihini Giriniz...\r\n";

                    gridView17.SetColumnError(colSrc4ID, e.ErrorText);

                    e.Valid = false;
                }

            }




            // Target checks run only when TrgTransfer is 1. The missing-point rule marks three
            // columns, and there is no hotel-without-flight rule on this side.
            if (oCustomer.TrgTransfer == 1)
            {
                if (oCustomer.TrgFlightId == 0 && oCustomer.TrgRegionId == 0 && oCustomer.TrgHotelId == 0)
                {
                    e.ErrorText += "Otel,Uçak,Bölge den Birini Seçmelisiniz...\r\n";

                    gridView17.SetColumnError(colTrg1ID, e.ErrorText);
                    gridView17.SetColumnError(colTrg2ID, e.ErrorText);
                    gridView17.SetColumnError(colTrg3ID, e.ErrorText);

                    e.Valid = false;

                }

                if (!oCustomer.TrgTransferDate.HasValue)
                {
                    e.ErrorText += "Geliş Transfer tarihini Giriniz...\r\n";

                    gridView17.SetColumnError(colTrg4ID, e.ErrorText);

                    e.Valid = false;
                }

            }
        }

        /// <summary>
        /// NoAction replaces the grid's own reaction to an invalid row with this message box. The
        /// box shows the accumulated ErrorText and a caption, both passed through kelimeKontrol.
        /// </summary>
        private void gridView17_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;

            DevExpress.XtraEditors.XtraMessageBox.Show(

BelteTixMain.kelimeKontrol(this.Name, e.ErrorText, false),
BelteTixMain.kelimeKontrol(this.Name, "Kayıt Hata", false),
  MessageBoxButtons.OK,
   MessageBoxIcon.Error
);

        }

        /// <summary>
        /// Quota is checked on the buy contract's QuotaContractId when it is positive, else on the
        /// buy invoice contract id. For example, QuotaContractId 0 and BuyInvContractId 57 give 57.
        /// The buy room type, dates and operator must be set.
        /// </summary>
        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            var  conAlis = OtherContract.Where(r => r.RecId == oReservationDetail.BuyInvContractId).FirstOrDefault();
          int sid=  conAlis.QuotaContractId > 0 ? conAlis.QuotaContractId : oReservationDetail.BuyInvContractId.GetValueOrDefault(0);
            var quota = BelteTixMain.rClient.CheckResQuota(
                sid
                , oReservationDetail.BuyRoomTypeId.Value
                , oReservationDetail.BuyCheckinDate.Value
                , oReservationDetail.BuyCheckOutDate.Value
                , oReservationDetail.BuyOperatorId.Value
                , (int)oReservationDetail.BuyAccommodationType.GetValueOrDefault());

            // The quota form opens modally only when at least one quota row comes back; with none,
            // nothing is shown.
            if (quota.Any())
            {
                ResGuaranteQuota rw = new ResGuaranteQuota();
                rw.oQuota = quota;
                if (rw.ShowDialog() == DialogResult.OK)
                { }
            }

        }

        /// <summary>
        /// On leaving a non-empty lookUpEdit9, focus moves on to lookUpEdit10.
        /// </summary>
        private void lookUpEdit9_Leave(object sender, EventArgs e)
        {
           
            // A null or empty EditValue is skipped.
            if (!string.IsNullOrEmpty(Convert.ToString(lookUpEdit9.EditValue)))
            {
                var as1 = (int)lookUpEdit9.EditValue;
               
                lookUpEdit10.Focus();
            }

        }

        private void lookUpEdit9_Leave_1(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Convert.ToString(lookUpEdit9.EditValue)))
            {
            }
        }

        /// <summary>
        /// Reloads the room info for the chosen buy contract and rebuilds the room and adult-type
        /// lists from it. It then narrows the sale contracts to those tied to it. An empty value or
        /// 0 changes nothing.
        /// </summary>
        private void lookUpEdit9_EditValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Convert.ToString(lookUpEdit9.EditValue)))
            {
                var as1 = (int)lookUpEdit9.EditValue;
                if (as1 == 0)
                    return;

               

                // CntRoom is replaced here and stays as shared state for the room and adult
                // filtering below.
                CntRoom = BelteTixMain.rClient.GetContractRoomInfo(as1);

                // The same Room list is cleared, refilled and bound to both room sources, so both
                // always show the same entries.
                Room.Clear();
                var x = KontratAlis.FirstOrDefault(r => r.RecId == as1);
                oReservationDetail.ContractId = as1;

                // EndEdit pushes the new ContractId into the bound data before the lists are
                // rebuilt.
                ReservationBindingSource.EndEdit();

                // Grouping by remark and room type gives one entry per distinct pair. Three rows
                // of type 5 with one remark give one entry, while a type with two remarks gives
                // two entries with the same RecId.
                var result = from rs in CntRoom
                             group rs by new
                             {
                                 rs.RoomRemark
                             ,
                                 rs.HotelRoomTypeId
                             }
                             into grup
                             select new
                             {
                                 grup.Key.RoomRemark
                             ,
                                 grup.Key.HotelRoomTypeId
                             };

                foreach (var item in result)
                {
                    Room.Add(new ContractRemarkId { RecId = item.HotelRoomTypeId, Remark = item.RoomRemark });
                }

                HotelRoomTypeSource.DataSource = Room;
                BuyRoomSource.DataSource = Room;
                // When a room type is already chosen, both adult sources are narrowed to the Adult
                // values on rows for that type whose ChildInfo is empty. Rows with Adult 2 and 3
                // leave only adult types 2 and 3. With no such rows, the room type is reset to 0.
                if (oReservationDetail.RoomTypeId > 0)
                {
                    var idler = CntRoom.Where(r => r.ChildInfo == "" && r.HotelRoomTypeId == oReservationDetail.RoomTypeId).Select(r => r.Adult).ToList();
                    if(idler.Count>0)
                    {
                        adultTypeBindingSource.DataSource = BelteTixMain.AdultTypeList.Where(r => idler.Contains(r.Adults)).ToList();
                        BuyAdoultSource.DataSource = BelteTixMain.AdultTypeList.Where(r => idler.Contains(r.Adults)).ToList();
                        xy = true;
                    }
                    else
                    {
                        oReservationDetail.RoomTypeId = 0;
                        ReservationBindingSource.EndEdit();
                    }

                }

                // Sale contracts are those whose BuyContractId is the chosen contract and whose
                // BuySale is 1. ContractSaleSource2 still lists every sale contract.
                KontratSatis = KontratAlis.Where(rs => rs.BuyContractId == as1 && rs.BuySale == 1).ToList();
                ReservationBindingSource.EndEdit();
                ContractSaleSource.DataSource = KontratSatis;
                ContractSaleSource2.DataSource = KontratAlis.Where(rs =>  rs.BuySale == 1).ToList();

                // Exactly one match selects it automatically; none or several leave SaleContractId
                // as it was.
                if (KontratSatis.Count == 1)
                {
                    oReservationDetail.SaleContractId = KontratSatis[0].RecId;
                }
                // BuyInvContractId, which the price and quota handlers look up, follows the new
                // choice only while ilkAcilis is false.
                if (!ilkAcilis)
                {
                    oReservationDetail.BuyInvContractId = as1;
                }
            }
        }
        /// <summary>
        /// Opens ReservationSelectContract non-modally for the reservation's operator, passing the
        /// packets already used on the daily details. Each daily detail must have a PacketId, and
        /// oRes.OperatorId must be set.
        /// </summary>
        private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
                     
                        ReservationSelectContract rs = new ReservationSelectContract();


                        rs.UsedPackets = oReservationDetail.ResDailyDetails.Select(r => r.PacketId.Value).ToList();
                        rs.Owner = this;
                        rs.AcanForm = this;
                        rs.Detail = this.oReservationDetail;

                        rs.Show(oRes.OperatorId.Value);
                    




        }

        private void dateEdit1_EditValueChanged(object sender, EventArgs e)
        {

        }
       
    }
}
