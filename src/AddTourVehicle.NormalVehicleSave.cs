/*
 * Validates the vehicle-assignment form and saves the tour vehicle in oTourVehicle through
 * BelteTixMain.rClient. NormalVehicle checks the required selections and the currency, then
 * compares the passenger count of eklenecekBiletler with the vehicle type's capacity range, and
 * asks the user to confirm. For a new record it rebuilds the ticket links and passenger totals,
 * merges driver, guide and plate names into comma-joined strings, and adds automatic cost lines.
 * It then sets task type, distance and the start and end hotels, saves through
 * UpdateTourVehicleForTransfer, refreshes the opening TourOperation or TourOperation2 form and
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;

namespace BelteTix
{
    public partial class AddTourVehicle : DevExpress.XtraEditors.XtraForm
    {
        #region Normal Transfer Şekli
        /// <summary>
        /// Every failed check shows a message and returns before anything is sent, so the form
        /// stays open for correction. Capacity warnings answered with Yes set over, and that skips
        /// the general confirmation later.
        /// </summary>
        private void NormalVehicle()
        {
            // When checkEdit2 is ticked, the five required-selection checks below are skipped
            // entirely. Each check treats both null and DBNull as an empty selection.
            if (!checkEdit2.Checked)
            {
                if (searchLookUpEdit5.EditValue == null || Convert.IsDBNull(searchLookUpEdit5.EditValue))
                {
                    XtraMessageBox.Show (BelteTixMain.kelimeKontrol(Name ,"Güzergah seçiniz!",false));
                    return;
                }
                if (searchLookUpEdit4.EditValue == null || Convert.IsDBNull(searchLookUpEdit4.EditValue))
                {
                    XtraMessageBox.Show (BelteTixMain.kelimeKontrol(Name ,"Buluşma Yeri seçiniz!",false));
                    return;
                }
                if (dateEdit1.EditValue == null || Convert.IsDBNull(dateEdit1.EditValue))
                {
                    XtraMessageBox.Show (BelteTixMain.kelimeKontrol(Name ,"Buluşma Tarihi seçiniz!",false));
                    return;
                }
                if (searchLookUpEdit3.EditValue == null || Convert.IsDBNull(searchLookUpEdit3.EditValue))
                {
                    XtraMessageBox.Show (BelteTixMain.kelimeKontrol(Name ,"Plaka seçiniz!",false));
                    return;
                }
                if (searchLookUpEdit2.EditValue == null || Convert.IsDBNull(searchLookUpEdit2.EditValue))
                {
                    XtraMessageBox.Show (BelteTixMain.kelimeKontrol(Name ,"Şöför seçiniz!",false));
                    return;
                }
            }
            // Currency is required only when checkEdit1 is ticked. An empty lookup and a numeric
            // value of 0 are both rejected with the same message.
            if (checkEdit1.Checked)
            {
                if (lookUpEdit10.EditValue == null || Convert.IsDBNull(lookUpEdit10.EditValue))
                {
                    XtraMessageBox.Show (BelteTixMain.kelimeKontrol(Name ,"Döviz cinsi seçiniz!",false));
                    return;
                }
                else
                {
                    // A value that cannot be converted to int is swallowed by the empty catch and
                    // passes this check. Only a numeric zero returns early.
                    try
                    {
                        int kuid = Convert.ToInt32(lookUpEdit10.EditValue);
                        if (kuid == 0)
                        {
                            XtraMessageBox.Show (BelteTixMain.kelimeKontrol(Name ,"Döviz cinsi seçiniz!",false));
                            return;
                        }
                    }
                    catch
                    {

                    }
                }
            }
            // True once the user has accepted a below-minimum or above-maximum passenger count.
            // The general confirmation is then not asked a second time.
            bool over = false;
            if (eklenecekBiletler.Count > 0)
            {
                // Babies are not counted, and a null count becomes 0. Example: tickets with 2
                // adults + 1 child and 3 adults + null child give 3 + 3 = 6.
                int toplankapasite = eklenecekBiletler.Sum(c => c.Adult.GetValueOrDefault() + c.Child.GetValueOrDefault());
                if (oTourVehicle.VehicleType > 0)
                {
                    // The vehicle type comes from the cached list by RecId. Answering No to either
                    // capacity prompt abandons the save with nothing changed on the server.
                    VehicleType oVehicleType = BelteTixMain.VehicleTypeList.Where(p => p.RecId == oTourVehicle.VehicleType).FirstOrDefault();
                    if (toplankapasite < oVehicleType.MinCapacity)
                    {
                        if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, BelteTixMain.kelimeKontrol(Name, "Minimum kapasiteye ulaşılmadı.Minimum:", false) + oVehicleType.MinCapacity.ToString() + ".Kaydı onaylıyormusunuz?", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }
                        over = true;
                    }
                    if (toplankapasite > oVehicleType.MaxCapacity)
                    {
                        if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kapasite Aşılıyor.Maximum:", false) + oVehicleType.MaxCapacity.ToString() + BelteTixMain.kelimeKontrol(Name, ".Kaydı Onaylıyormusunuz?", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }
                        over = true;
                    }
                }
            }

            #region Normal Transfer Şekli
            string memobilet = memoEdit1.Text;
            // EndEdit pushes pending edits from the bound controls into the data source. This lets
            // the checks below read oTourVehicle as shown on screen.
            tourVehicleBindingSource.EndEdit();
            if (oTourVehicle.VehicleType > 0)
            {
                // The operation code is copied from the vehicle type's VehicleCode. It becomes
                // null when no cached type has that RecId.
                oTourVehicle.OperationCode = BelteTixMain.VehicleTypeList.Where(p => p.RecId == oTourVehicle.VehicleType).Select(s => s.VehicleCode).FirstOrDefault();
            }
            DialogResult aktar = DialogResult.None;
            if (over)
            {
                aktar = DialogResult.Yes;
            }
            else
            {
                // Only a Yes here, or an earlier accepted capacity warning, lets the save
                // continue. Any other answer skips the whole block and leaves the form open.
                aktar = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kaydı onaylıyormusunuz?", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }

            if (aktar == DialogResult.Yes)
            {
                // The free-text vehicle is required only when vehicle management is off and no
                // vehicle type is set. An operation type is required in every case, because
                // lookUpEdit5's value sets TaskType below.
                if ((String.IsNullOrEmpty(textEdit2.Text.Trim()) && !BelteTixMain.RenlatorParamater.UseVehicleManagement) &&
                    oTourVehicle.VehicleType.GetValueOrDefault() == 0 )
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Araç Giriniz", false),
                             BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK,
                             MessageBoxIcon.Warning);
                    return;
                }
                else if (lookUpEdit5.ItemIndex == -1)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operasyon Tipi Seçiniz", false),
                             BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // With this parameter on, the tabela number is overwritten with the group code
                // before saving.
                if(BelteTixMain.RenlatorParamater.UseGroupCodeForTabelaOnVehicle == true)
                {
                    oTourVehicle.TabelaNo = oTourVehicle.GroupCode;
                }
                // When the form was opened from TourOperation or TourOperation2, that form checks
                // the vehicle first. A non-zero ErrorType lets the user continue or abort. For
                // TourOperation the instance is fetched from Application.OpenForms by name rather
                // than taken from OpenedForm.
                if (OpenedForm != null)
                {
                    returnMessage a = new returnMessage();
                    if (OpenedForm.GetType() == typeof(TourOperation))
                    {
                        a = ((TourOperation)Application.OpenForms["TourOperation"]).replaceVehicleControl(oTourVehicle);
                    }
                    if ((OpenedForm.GetType() == typeof(TourOperation2)))
                    {
                        a = ((TourOperation2)OpenedForm).replaceVehicleControl(oTourVehicle);
                        
                    }
                    if (a.ErrorType != 0)
                    {
                        //eğer transfer işlemlerinde aynı kodlu araç varsa kontrol
                        if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Aynı Kodda Araç Var, Devam Etmek İstiyor Musunuz? ", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                        {

                            return;
                        }
                    }

                }
          
                // For a new record, the ticket links and the adult, baby and child totals are
                // reset. They are then rebuilt from the merged ticket list, so saving more than
                // once does not accumulate them.
                if (islem == islemTipi.Yeni)
                {
                    //eğer transfer ise birden çok kez eklendiğinde Biletlerin kendine atmadan tekrar tekrar eklemesini sağlar
                    oTourVehicle.TourVehicleTickets.Clear();
                    oTourVehicle.Adult = 0;
                    oTourVehicle.Baby = 0;
                    oTourVehicle.Child = 0;
                    // An unset meeting time defaults to the tour date. If reading Odate.TourDate1
                    // throws, for example because Odate is null, today's date is used instead.
                    if (oTourVehicle.MeetingTime == DateTime.MinValue || oTourVehicle.MeetingTime == null)
                    {
                        try
                        {
                            oTourVehicle.MeetingTime = Odate.TourDate1;
                        }
                        catch
                        {
                            oTourVehicle.MeetingTime = DateTime.Today;
                        }
                    }
                    // Merging starts from the names already stored on the vehicle, with null
                    // treated as an empty string.
                    String rehberler = oTourVehicle.Guides ?? "";
                    String soforler = oTourVehicle.Drivers ?? "";
                    String araclar = oTourVehicle.Vehicles ?? "";
                    if (eklenecekBiletler != null)
                    {
                        //birden fazla bilet seçimi yapıldığında mükerrer bilet eklenmesini engellemek için
                        foreach (Ticket Oticket in eklenecekBiletler)
                        {
                            // A ticket is added to Oticlist only if no ticket with the same RecId
                            // is already there. After the assignment, eklenecekBiletler and
                            // Oticlist are the same list, holding the earlier tickets plus the new
                            // ones.
                            if (Oticlist != null)
                            {
                                Ticket xx = (from p in Oticlist where p.RecId == Oticket.RecId select p).FirstOrDefault();
                                if (xx == null)
                                {
                                    Oticlist.Add(Oticket);
                                }
                            }
                        }
                        eklenecekBiletler = Oticlist;

                        //list update amacıyla eklendi
                        List<DateTime?> updatelist = eklenecekBiletler.GroupBy(r => r.TourDate1.TourDate1).Select(r => r.Key).ToList();

                        // One pass per ticket. The name merges are idempotent, so only the first
                        // pass changes the strings unless the lists change. Each pass creates one
                        // ticket link and adds that ticket's passengers.
                        foreach (Ticket id in eklenecekBiletler)
                        {
                            //Eğer birden fazla bilet seçilirse araçların da seçilmesi amacıyla
                            if (Araclar != null)
                            {
                                foreach (string item2 in Araclar)
                                {
                                    // Names are kept as one comma-joined string with a trailing
                                    // comma, for example "A,B,". A name is appended only if the
                                    // list does not already contain it, so looping once per
                                    // ticket adds no repeats.
                                    if (!araclar.Split(',').Contains(item2))
                                    {
                                        araclar = araclar + item2 + ",";
                                    }
                                }
                            }
                            // Eğer birden fazla bilet seçilirse soforlerin de atanmasi amacıyla
                            if (Soforler != null)
                            {
                                // Drivers follow the same append-if-missing rule on soforler.
                                foreach (String item2 in Soforler)
                                {
                                    if (!soforler.Split(',').Contains(item2))
                                    {
                                        soforler = soforler + item2 + ",";
                                    }
                                }
                            }
                            //Eğer birden fazla bilet seçilirse Reheber isimlerinin atanması amacıyla
                            if (Rehberler != null)
                            {
                                // Guides follow the same append-if-missing rule on rehberler.
                                foreach (String item2 in Rehberler)
                                {
                                    if (!rehberler.Split(',').Contains(item2))
                                    {
                                        rehberler = rehberler + item2 + ",";
                                    }
                                }
                            }
                            // Each previously selected vehicle is marked for update. It gets the
                            // current driver name, guide code and plate appended if missing, so
                            // those records also list this assignment. The lookups use
                            // oTourVehicle's ids, so the same names are offered on every ticket
                            // pass.
                            if (seciliArac != null)
                            {
                                foreach (TourVehicle item2 in seciliArac)
                                {
                                    item2.State = State.Update;
                                    Driver oDriver = BelteTixMain.DriverList.Where(p => p.RecId == oTourVehicle.DriverId).FirstOrDefault();
                                    Guide oGuide = BelteTixMain.guideList.Where(p => p.RecId == oTourVehicle.GuideId).FirstOrDefault();
                                    Vehicle oVehicle = BelteTixMain.VehicleList.Where(p => p.RecId == oTourVehicle.VehicleId).FirstOrDefault();
                                    if (oDriver != null)
                                    {
                                        if (!item2.Drivers.Split(',').Contains(oDriver.DriverName))
                                        {
                                            item2.Drivers = item2.Drivers + oDriver.DriverName.ToString() + ",";
                                        }
                                    }
                                    if (oGuide != null)
                                    {
                                        if (!item2.Guides.Split(',').Contains(oGuide.GuideCode))
                                        {
                                            item2.Guides = item2.Guides + oGuide.GuideCode.ToString() + ",";
                                        }
                                    }
                                    if (oVehicle != null)
                                    {
                                        if (!item2.Vehicles.Split(',').Contains(oVehicle.Plate))
                                        {
                                            item2.Vehicles = item2.Vehicles + oVehicle.Plate.ToString() + ",";
                                        }
                                    }
                                }
                            }
                            // Each ticket gets its own link with Transfer set to 0. It points at
                            // oTourVehicle.RecId as it stands before the save.
                            TourVehicleTicket oTicket = new TourVehicleTicket();
                            oTicket.State = State.Insert;
                            oTicket.Transfer = 0;
                            oTicket.TicketId = id.RecId;
                            oTicket.TourVehicle = oTourVehicle.RecId;
                            // The merged strings are written back on every pass. The values after
                            // the last ticket are the ones that get saved.
                            oTourVehicle.Guides = rehberler;
                            oTourVehicle.Drivers = soforler;
                            oTourVehicle.Vehicles = araclar;
                            //if the ticket is going to transfer from another voucher(s)
                            if (seciliArac != null)
                            {
                                foreach (TourVehicle item2 in seciliArac)
                                {
                                    foreach (TourVehicleTicket item3 in item2.TourVehicleTickets)
                                    {
                                        if (item3.TicketId == id.RecId)
                                        {
                                            oTicket.TransferId = item3.TourVehicle;
                                        }
                                    }
                                }
                            }
                            oTourVehicle.TourVehicleTickets.Add(oTicket);
                            // Totals are net of cancellations. Example: a ticket with Adult 4 and
                            // CancelAdult 1 adds 3 adults.
                            oTourVehicle.Adult = oTourVehicle.Adult + (id.Adult - id.CancelAdult);
                            oTourVehicle.Baby = oTourVehicle.Baby + (id.Baby - id.CancelBaby);
                            oTourVehicle.Child = oTourVehicle.Child + (id.Child - id.CancelChild);
                        }
                    }
                }
                // TourDateId is set only when Odate exists and has a non-zero RecId. Otherwise the
                // id already on the vehicle is kept.
                if (Odate != null)
                {
                    if (Odate.RecId != 0)
                    {
                        oTourVehicle.TourDateId = Odate.RecId;
                    }
                }
                // The related tour date object is cleared, leaving TourDateId as the only date
                // link on the record sent.
                oTourVehicle.TourDate = null;
                // Operation type maps to task type: 3 gives 3, 2 and 4 give 6, and 1 gives 5. Any
                // other value, including a null selection that converts to 0, leaves TaskType
                // unchanged.
                int tip = Convert.ToInt32(lookUpEdit5.EditValue);
                // operasyon tipi (transfer başlangıç transfer bitiş giriliyor)
                if (tip == 3)
                {
                    oTourVehicle.TaskType = 3;
                }
                if (tip == 2)
                {
                    oTourVehicle.TaskType = 6;
                }
                if (tip == 4)
                {
                    oTourVehicle.TaskType = 6;
                }
                if (tip == 1)
                {
                    oTourVehicle.TaskType = 5;
                }
                // Charges and shops of any loaded linked ticket are set to null before the vehicle
                // is sent.
                foreach (TourVehicleTicket item in oTourVehicle.TourVehicleTickets)
                {
                    if (item.Ticket != null)
                    {
                        item.Ticket.TicketCharges = null;
                        item.Ticket.TicketShops = null;
                    }
                }
                // For an existing record with a guide, the stored copy is fetched from the server.
                // GuideChanged is set to 1 when the guide id differs from the stored one.
                if (oTourVehicle.State == State.Update)
                {
                    if (oTourVehicle.GuideId != null)
                    {
                        TourVehicle xx = BelteTixMain.rClient.GetTourVehicle(oTourVehicle.RecId);
                        if (oTourVehicle.GuideId != xx.GuideId)
                        {
                            oTourVehicle.GuideChanged = 1;
                        }
                    }
                }
                oTourVehicle.CreateType = 0;
                // Distance is taken from the route planning list for the selected route. It falls
                // back to 0 when no route matches or its distance is null. A null selection
                // converts to RecId 0.
                if (! Convert.IsDBNull(searchLookUpEdit5.EditValue))
                {
                    oTourVehicle.Distance = BelteTixMain.RoutePlanningList.Where(v => v.RecId == Convert.ToInt32(searchLookUpEdit5.EditValue)).Select(s => s.Distance).FirstOrDefault() ?? 0;
                }
                if (eklenecekBiletler.Count > 0)
                {
                    List<int?> hotelids = eklenecekBiletler.Select(t => t.Hotel).ToList();
                    List<Hotel> orderhotels = BelteTixMain.hotelList.Where(h => hotelids.Contains(h.RecId)).OrderBy(o => index == 2 ? o.ArrivalNummer : o.LineNummer).ToList();
                    if (orderhotels.Count > 0)
                    {
                        oTourVehicle.StartPlace = orderhotels.Select(s => s.HotelName).First();
                        oTourVehicle.ReturnPlace = orderhotels.Select(s => s.HotelName).Last();
                        oTourVehicle.StartTime = eklenecekBiletler.Where(p => p.Hotel == orderhotels.Select(s => s.RecId).First()).Select(s => s.PickUpTime).First();
                        oTourVehicle.EndTime = eklenecekBiletler.Where(p => p.Hotel == orderhotels.Select(s => s.RecId).Last()).Select(s => s.PickUpTime).First();
                    }
                }
                oTourVehicle.ServiceTypeId = 2;
                try
                {
                    // The wait form is shown only if not already visible. It is closed on each way
                    // out of the try: server error, success or exception.
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.ShowWaitForm();
                    }
                    if (islem == islemTipi.Yeni)
                    {
                        // Automatic costs apply only to new records. The request uses the vehicle
                        // type and the tour date fetched by TourDateId, which is 0 when unset.
                        // Each returned definition becomes a new cost line marked for insert.
                        TourVehicleAutoCostDefRequest req = new TourVehicleAutoCostDefRequest();
                        var tourdatedefs = BelteTixMain.rClient.GetTourDate(oTourVehicle.TourDateId.GetValueOrDefault());
                        req.VehicleTypeId = oTourVehicle.VehicleType.GetValueOrDefault();
                        req.TourDate = tourdatedefs.TourDate1;
                        req.TourId = tourdatedefs.TourId;
                        List<TourVehicleCostDef> costlists = BelteTixMain.rClient.GetTourVehiclCostDefAuto(req);
                        if (costlists.Count > 0)//maliyet kalemi tanımlanmışmı
                        {
                            foreach (TourVehicleCostDef item in costlists)
                            {
                                TourVehicleCost othis = new TourVehicleCost();
                                othis.State = State.Insert;
                                othis.TourVehicleCostDefId = item.RecId;
                                othis.Cost = item.Amount;
                                othis.CurrId = item.CurrId;
                                othis.Remark = item.Remark;
                                othis.TourVehicleId = oTourVehicle.RecId;
                                oTourVehicle.TourVehicleCosts.Add(othis);
                            }
                        }
                    }
                    // The vehicle is saved together with digerleri and seciliArac. A non-zero
                    // ErrorType shows the server message and keeps the form open.
                    returnMessage c = BelteTixMain.rClient.UpdateTourVehicleForTransfer(oTourVehicle, digerleri, seciliArac);
                    if (c.ErrorType != 0)
                    {
                        if (BelteTixMain.Splash.IsSplashFormVisible)
                        {
                            BelteTixMain.Splash.CloseWaitForm();
                        }
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name ,c.Message,false));
                        return;
                    }
                    // Runs with the record id returned by the save, only after that save
                    // succeeded.
                    returnMessage clr = BelteTixMain.rClient.UpdateTicketShopCustomer(c.RecId);
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                    // The opening form refreshes its meeting data for the saved id, and passes
                    // empty lists for shops, charges and ticket links. Close runs only after this.
                    if (OpenedForm?.GetType() == typeof(TourOperation))
                    {
                        ((TourOperation)OpenedForm).BulusmaGuncelle(c.RecId, islem, new List<TicketShop>(), new List<TicketCharge>(), new List<TourVehicleTicket>());
                    }
                    if (OpenedForm?.GetType() == typeof(TourOperation2))
                    {
                        ((TourOperation2)OpenedForm).BulusmaGuncelle(c.RecId, islem, new List<TicketShop>(), new List<TicketCharge>(), new List<TourVehicleTicket>());
                    }
                    Close();
                }
                catch (Exception zx)
                {
                    // Any exception raised during the save closes the wait form and shows the
                    // exception message. The form stays open, and changes already made to
                    // oTourVehicle remain in memory.
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                    XtraMessageBox.Show(zx.Message);
                }
            }
            #endregion
        }

        #endregion Normal Transfer Şekli
    }
}
