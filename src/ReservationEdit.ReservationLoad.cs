/*
 * Loads a reservation into the edit form, keeps each detail line's group codes in step with the
 * header, and rebinds the detail grid. Show is the entry point: it resets the allowed line types,
 * builds a new Reservation or fetches an existing one, sets the purchase, sale and transfer lock
 * flags, drops customers found only in cancelled lines, stores a serialized copy in orjRes, then
 * binds and displays the form. datayenile merges one edited detail into ReservationDetails and
 * calls DetailRefresh, which filters and rebinds the grid. ReservationEdit_Load restores saved
 * layouts, and any property change on the reservation marks it Modified.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class ReservationEdit : XtraForm
    {
        /// <summary>
        /// Customer ids that occur in cancelled (Iptal) lines but in no other line; Show rebuilds
        /// the list on every call and removes those customers from ReservationCustomers, so it
        /// stays empty for new reservations.
        /// </summary>
        public List<int?> PasiveCustomers { get; set; }

        /// <summary>
        /// Merges one edited detail into oReservation.ReservationDetails. When the product card box
        /// is checked, the detail is not Unchanged and its hotel is known, the header group codes
        /// are first rebuilt from that detail and the box is cleared.
        /// </summary>
        public void datayenile(ReservationDetail oDetail)
        {
            if (chProductCard.Checked)
            {
                Hotel hotel = BelteTixMain.hotelList.FirstOrDefault(r => r.RecId == oDetail.HotelId.GetValueOrDefault());
                // With no matching hotel the header codes are left as they are and the box stays
                // checked.
                if (hotel != null && oDetail.State != State.Unchanged)
                {
                    oReservation.GroupCode1 = hotel.HotelCode;
                    // Day then month, each padded to two digits: a check-in on 5 March gives
                    // "0503".
                    oReservation.GroupCode3 = oDetail.CheckinDate.Value.Day.ToString().PadLeft(2, '0') + oDetail.CheckinDate.Value.Month.ToString().PadLeft(2, '0');
                    // Night count: check-in 5 March and check-out 12 March gives "07"; PadLeft
                    // only pads, so 120 nights gives "120".
                    oReservation.GroupCode4 = (oDetail.CheckOutDate.Value - oDetail.CheckinDate.Value).Days.ToString().PadLeft(2, '0');
                    oReservation.GroupCode5 = "01";

                    // Clearing the box means later edits copy the existing header codes instead of
                    // rebuilding them.
                    chProductCard.Checked = false;

                    var customer = oReservation.ReservationCustomers.FirstOrDefault();
                    if (customer != null)
                    {
                        // Looks up the first customer's source flight in oInfo and takes its
                        // FromId; with no match FirstOrDefault yields 0, the region step is
                        // skipped and GroupCode2 keeps its previous value.
                        int regionId = oInfo.Where(r => r.RecId == customer.SrcFlightId).Select(r => r.FromId.GetValueOrDefault()).FirstOrDefault();
                        if (regionId > 0)
                        {
                            BelteTix.Data.Region region = BelteTixMain.flightRegions.FirstOrDefault(r => r.RecId == regionId);
                            if (region != null) oReservation.GroupCode2 = region.RegionCode;
                        }
                    }
                }
            }

            // Runs for every detail, checked box or not, so each saved line carries the header's
            // current five codes.
            oDetail.GroupCode1 = oReservation.GroupCode1;
            oDetail.GroupCode2 = oReservation.GroupCode2;
            oDetail.GroupCode3 = oReservation.GroupCode3;
            oDetail.GroupCode4 = oReservation.GroupCode4;
            oDetail.GroupCode5 = oReservation.GroupCode5;

            // Added lines are appended and linked to the header through its RecId.
            if (oDetail.State == State.Added)
            {
                oDetail.ReservationId = oReservation.RecId;
                oReservation.ReservationDetails.Add(oDetail);
            }
            else
            {
                // Any other state replaces the entry with the same RecId in place, so that line
                // must already be in the list.
                int itemId = oReservation.ReservationDetails.FindIndex(p => p.RecId == oDetail.RecId);
                oReservation.ReservationDetails[itemId] = oDetail;

                // A RecId below 1 marks a line that has no stored id yet; it is set back to Added
                // rather than keeping the state the edit gave it.
                if (oDetail.RecId < 1)
                {
                    oReservation.ReservationDetails[itemId].State = State.Added;
                }
            }

            DetailRefresh();
        }

        /// <summary>
        /// Detaches the grid, rebuilds its list from the visible lines ordered by OrderNumber and
        /// reloads the room types for the distinct hotels those lines use.
        /// </summary>
        void DetailRefresh()
        {
            try
            {
                gridControl1.DataSource = null;
                // Deleted lines and lines without a type or whose type is not in oReservationStatus
                // are hidden. Show fills that list with Satis and Eslestirme.
                List<ReservationDetail> oDetail = oReservation.ReservationDetails.Where(r => r.State != State.Deleted && r.ReservationType.HasValue && oReservationStatus.Contains(r.ReservationType.Value)).OrderBy(r => r.OrderNumber).ToList();

                // The stays' room type column names each stay's hotel room among the rooms of their hotels.
                RoomType.DataSource = BelteTixMain.rClient.GetHotelRoomTypelistAll(oDetail.Select(r => r.HotelId).Distinct().ToList());
                DetailBindingSource.DataSource = oDetail;
                gridControl1.DataSource = DetailBindingSource;
                gridControl1.RefreshDataSource();
                gridControl2.RefreshDataSource();
            }
            catch (Exception ex)
            {
                // Any failure, including the room type fetch, is only shown as a message; if it
                // happens before the rebind, gridControl1 keeps the null data source set above.
                XtraMessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// The layout is saved under Name + "Default" before the stored layout for Name is loaded,
        /// so the saved copy is the one the form was built with.
        /// </summary>
        private void ReservationEdit_Load(object sender, EventArgs e)
        {
            BelteTixMain.savelayout(Name + "Default", layoutControl1);

            BelteTixMain.loadGrid(Name, gridControl2);
            BelteTixMain.loadlayout(Name, layoutControl1);
            BelteTixMain.loadGrid(Name, gridControl1);

            foreach (Gridler item in Gridlist)
            {
                RightControl(item.bangGrid, item.Grid);
            }

            // Customer captions are set only when the reservation has customers.
            if (oReservation.ReservationCustomers.Any()) { CustomerCaption(); }

            operatorSearchLookUpEdit.Focus();

            // In Duzeltme mode simpleButton1 is disabled here; Show disables it for Izleme.
            if (islem == islemTipi.Duzeltme)
            {
                simpleButton1.Enabled = false;
            }
            this.localize(false, Name);
        }

        /// <summary>
        /// Prepares the form for a mode (islemTipi), loads or creates the reservation and shows the
        /// form. recId is used only when the mode is not Yeni.
        /// </summary>
        public void Show(islemTipi iIslem, int recId, int detailId)
        {


            this.islem = iIslem;
            FormDetailId = detailId;

            // Cleared first so repeated calls do not accumulate types; only Satis and Eslestirme
            // lines reach the grid.
            oReservationStatus.Clear();
            oReservationStatus.Add((byte)Npr1250.Satis);
            oReservationStatus.Add((byte)Npr1250.Eslestirme);

            PasiveCustomers = new List<int?>();

            if (islem == islemTipi.Yeni)
            {
                oReservation = new Reservation();
                oReservation.ReservationCustomers = new List<ReservationCustomer>();
                oReservation.ReservationDetails = new List<ReservationDetail>();
                oReservation.SaleDate = DateTime.Today;
                // A new reservation takes the first entry of yetki as its authority when there is
                // one.
                if (yetki.Count > 0) oReservation.Authority = yetki[0].RecId;
            }
            else
            {
                List<int> TransferIds = new List<int>();
                oReservation = BelteTixMain.rClient.GetReservationService1(recId);

                //Kilidi olup olmadığı kontrol ediliyor
                foreach (ReservationDetail orDetail in oReservation.ReservationDetails)
                {
                    // BuyLock and SaleLock are only set here, never reset, so a single locked line
                    // is enough to set the form-wide flag.
                    bool BuyControl = orDetail.InvoiceCalcControls.Any(r => r.ServiceType == 1 && r.BuySale == 0 && r.Lock == true); //Alış için kilitli ise
                    bool SaleControl = orDetail.InvoiceCalcControls.Any(r => r.ServiceType == 1 && r.BuySale == 1 && r.Lock == true); //Satış için kilitli ise


                    if (BuyControl) BuyLock = true;
                    if (SaleControl) SaleLock = true;

                    if (BuyControl || SaleControl)
                    {
                        foreach (ReservationDetailCustomer orDetailCus in orDetail.ReservationDetailCustomers)
                        {
                            // Every customer on a locked line is added once to LockedCustomers; a
                            // null CustomerId is added as 0.
                            if (!LockedCustomers.Contains(orDetailCus.CustomerId.GetValueOrDefault()))
                                LockedCustomers.Add(orDetailCus.CustomerId.GetValueOrDefault());
                        }
                    }
                }

                if (oReservation.ReservationCustomers.Any())
                {
                    // Only customers with a positive id are fetched from the service.
                    List<int> customerIds = oReservation.ReservationCustomers.Where(r => r.CustomerId > 0).Select(r => r.CustomerId.GetValueOrDefault()).ToList();

                    if (customerIds.Any())
                    {
                        List<Customer> customers = BelteTixMain.rClient.GetReservationByCustomer(customerIds);
                        if (customers != null && customers.Any())
                        {
                            foreach (ReservationCustomer reservationCustomer in oReservation.ReservationCustomers)
                            {
                                // Each reservation customer gets its matching Customer, or null
                                // when the service returned none.
                                Customer cus = customers.FirstOrDefault(r => r.RecId == reservationCustomer.CustomerId);
                                reservationCustomer.Customer = cus;
                                if (cus == null) continue;

                                // After the assignment above cus and reservationCustomer.Customer
                                // are the same object, so this only replaces a null Age with 0.
                                cus.Age = reservationCustomer.Customer.Age.GetValueOrDefault(0);

                                // The age is recomputed at the reservation's BeginDate only when a
                                // real birth date is present and CalcAge is 0; BeginDate must then
                                // have a value.
                                if (reservationCustomer.Customer.BirthDate.HasValue && reservationCustomer.Customer.BirthDate != new DateTime(1, 1, 1) && reservationCustomer.Customer.CalcAge == 0)
                                {
                                    cus.BirthDate = reservationCustomer.Customer.BirthDate.Value;
                                    cus.Age = (byte)BelteTixMain.AgeCalc(oReservation.BeginDate.Value, reservationCustomer.Customer.BirthDate.Value);
                                }
                            }
                        }
                    }


                    //Rezervasyonu iptal Edilmiş Kişileri Bulup Cikarıyorum
                    foreach (ReservationDetail Detail in oReservation.ReservationDetails.Where(r => r.ReservationType == (byte)Npr1250.Iptal).ToList())
                    {
                        // Example: customer 7 in a cancelled line and in a sale line is added here
                        // and removed again below, so it stays on the reservation.
                        List<int?> PasiveCustomerIDs = Detail.ReservationDetailCustomers.Select(r => r.CustomerId).ToList();
                        PasiveCustomers.AddRange(PasiveCustomerIDs);
                    }

                    //Rezervasyonu iptal Edilmiş Kişi iptal hariç başka rezervasyonda var ise silmiyorum
                    foreach (ReservationDetail Detail in oReservation.ReservationDetails.Where(r => r.ReservationType != (byte)Npr1250.Iptal).ToList())
                    {
                        List<int?> NotPasiveCustomerIDs = Detail.ReservationDetailCustomers.Select(r => r.CustomerId).ToList();
                        // RemoveAll drops every occurrence, including duplicates added from
                        // several cancelled lines.
                        PasiveCustomers.RemoveAll(r => NotPasiveCustomerIDs.Contains(r));
                    }

                    if (BelteTixMain.RenlatorParamater.ReservationLockForVehicle.GetValueOrDefault()) //Rezervasyondaki akıllı araç işaretli watha iptal olmamış transferi kilitler gösterir.
                    {
                        foreach (ReservationDetail Detail in oReservation.ReservationDetails.Where(r => r.ReservationType < 3).ToList())
                        {
                            // Missing transfer ids become 0 and are still collected.
                            List<int> TransferArrIds = Detail.ReservationDetailCustomers.Select(r => r.TransferArrId.GetValueOrDefault()).ToList();
                            List<int> TransferDepIds = Detail.ReservationDetailCustomers.Select(r => r.TransferDepId.GetValueOrDefault()).ToList();

                            TransferIds.AddRange(TransferArrIds);
                            TransferIds.AddRange(TransferDepIds);
                        }
                    }



                    if (PasiveCustomers.Any())
                    {
                        // Because the list holds int?, a null id taken from a cancelled line also
                        // removes reservation customers whose CustomerId is null.
                        oReservation.ReservationCustomers.RemoveAll(r => PasiveCustomers.Contains(r.CustomerId)); //Pasif olanların silme
                    }

                    if (TransferIds.Any())
                    {
                        // TransferType 1 sets TransferBuyLock and 2 sets TransferSaleLock; other
                        // types change nothing. The id list is filled only when the vehicle lock
                        // parameter is on.
                        List<TransferOperation> Tranksferops = BelteTixMain.rClient.GetTransferOperationById(TransferIds);

                        foreach (TransferOperation item in Tranksferops)
                        {
                            if (item.TransferType == 1)
                                TransferBuyLock = true;

                            if (item.TransferType == 2)
                                TransferSaleLock = true;
                        }
                    }
                }

                // Needs both BeginDate and EndDate; new reservations skip this step.
                FlightSourceRefresh(oReservation.BeginDate.Value, oReservation.EndDate.Value);

                // The copy is taken after passive customers are removed and before any user edit.
                orjRes = BelteTixMain.DataContractSerialization<Reservation>(oReservation);
                this.Text = "Voucher No :" + oReservation.Voucher;
                VoucherNo = oReservation.Voucher;
            }

            if (iIslem == islemTipi.Izleme)
            {
                this.readOnlyYap();
                barButtonItem1.Enabled = false;
                gridView4.OptionsBehavior.Editable = false;
                simpleButton1.Enabled = false;
                barButtonItem2.Enabled = false;
            }

            // Subscribing only after loading means the changes made above do not mark the
            // reservation Modified.
            oReservation.PropertyChanged += new PropertyChangedEventHandler(oReservation_PropertyChanged);
            ReservationBindingSource.DataSource = oReservation;
            DetailRefresh();

            gridView6.Columns["OrderNumber"].SortOrder = ColumnSortOrder.Ascending;



            // Each of Code1, Code2 and Code3 needs a caption entry for formName, since its
            // CodeDefaults is read without a null check.
            CodeCaption oCaption1 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code1" && cl.TableName == formName).FirstOrDefault();
            CodeCaption oCaption2 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code2" && cl.TableName == formName).FirstOrDefault();
            CodeCaption oCaption3 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code3" && cl.TableName == formName).FirstOrDefault();

            // When defaults exist the text editor is unbound and hidden and the lookup is fed the
            // defaults; otherwise the lookup is unbound and hidden. Code2 and Code3 follow the
            // same rule.
            if (oCaption1.CodeDefaults.Count > 0)
            {
                code1TextEdit.DataBindings.Clear();
                code1TextEdit.Visible = false;

                codeDefaultsBindingSource.DataSource = oCaption1.CodeDefaults;

            }
            else
            {
                code1LookUpEdit.DataBindings.Clear();
                code1LookUpEdit.Visible = false;
            }

            if (oCaption2.CodeDefaults.Count > 0)
            {
                code2TextEdit.DataBindings.Clear();
                code2TextEdit.Visible = false;
                codeDefaultsBindingSource1.DataSource = oCaption2.CodeDefaults;
            }
            else
            {
                code2LookUpEdit.DataBindings.Clear();
                code2LookUpEdit.Visible = false;
            }

            if (oCaption3.CodeDefaults.Count > 0)
            {
                code3TextEdit.DataBindings.Clear();
                code3TextEdit.Visible = false;
                codeDefaultsBindingSource2.DataSource = oCaption3.CodeDefaults;
            }
            else
            {
                code3LookUpEdit.DataBindings.Clear();
                code3LookUpEdit.Visible = false;
            }


            List<LabelControl> oLblController = new List<LabelControl>();
            oLblController.Add(labelControl1);
            oLblController.Add(labelControl2);
            oLblController.Add(labelControl3);
            oTool.UpdateLabel(oLblController, formName);

            // Calls the parameterless Form.Show, not this overload; on first display it raises
            // Load, so ReservationEdit_Load runs after the data is bound.
            this.Show();
        }

        /// <summary>
        /// Any property change marks the reservation Modified, even one that restores the loaded
        /// value.
        /// </summary>
        void oReservation_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            oReservation.State = State.Modified;
        }
    }
}
