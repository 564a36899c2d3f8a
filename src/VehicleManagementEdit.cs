/*
 * Edits one TourVehicle record in place. Load binds the record to the editors and fills every
 * lookup from the shared BelteTixMain lists, or from fixed id lists built here. The Leave handlers
 * copy values between related fields: a chosen vehicle fills owner, driver, code and capacity; a
 * typed code selects a vehicle; a route fills the distance. Save copies the unbound editors back
 * into the record, sets its state and audit fields, and sends it through
 * BelteTixMain.rClient.UpdateVehicleManagement. myVehicle must be assigned before the form loads,
 * because Load reads it straight away.
 */
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class VehicleManagementEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The record being edited. Bound editors write straight into it. RecId &gt; 0 means an
        /// existing record; any other value means a new one.
        /// </summary>
        public TourVehicle myVehicle;
        public VehicleManagementEdit()
        {
            InitializeComponent();
        }
        private List<ServiceType> ServiceTypeList = new List<ServiceType>();
        /// <summary>
        /// Taken from BelteTixMain.VehicleCompanyList when the form is constructed. Used only to
        /// turn a vehicle's CompanyId into the FirmaCode shown as owner.
        /// </summary>
        public List<VehicleCompany> MyVehicleCompany = BelteTixMain.VehicleCompanyList;
        private void VehicleManagementEdit_Load(object sender, EventArgs e)
        {
            this.localize(false, this.Name);
            // Binding the record first lets every bound editor show its current values before the
            // lookup lists arrive.
            tourVehicleBindingSource.DataSource = myVehicle;
            List<Vehicle> VehicleList = BelteTixMain.VehicleList;
            // Writes each vehicle's type capacity range into its Code1 as "min-max", which the
            // vehicle lookup shows in its Cap column. For example, MinCapacity 14 and MaxCapacity
            // 19 give "14-19". If no type matches, ty is null, the exception is swallowed and that
            // vehicle's Code1 is left as it was.
            foreach (var item in VehicleList)
            {
                try
                {
                    VehicleType ty = BelteTixMain.VehicleTypeList.Where(p => p.RecId == item.VehicleTypeId).FirstOrDefault();
                    item.Code1 = ty.MinCapacity.ToString() + "-" + ty.MaxCapacity.ToString();
                }
                catch
                {
                }
            }
            vehicleBindingSource.DataSource = VehicleList;
            guideBindingSource.DataSource = BelteTixMain.guideList;
            driverBindingSource.DataSource = BelteTixMain.DriverList;
            // Only meeting places whose Passive flag is false are offered.
            meetingPlaceBindingSource.DataSource = BelteTixMain.MeetingPlaceList.Where(p => p.Passive == false).ToList();
            // The department list has fixed ids: 1, 2 and 3. Save treats id 2 as a tour and uses 3
            // as the default. Captions pass through kelimeKontrol with the form name.
            List<ContractRemarkId> ContractRemarkIdList = new List<ContractRemarkId>();
            ContractRemarkIdList.Add(new ContractRemarkId { RecId = 1, Remark = BelteTixMain.kelimeKontrol(this.Name, "Transfer", false) });
            ContractRemarkIdList.Add(new ContractRemarkId { RecId = 2, Remark = BelteTixMain.kelimeKontrol(this.Name, "Tur", false) });
            ContractRemarkIdList.Add(new ContractRemarkId { RecId = 3, Remark = BelteTixMain.kelimeKontrol(this.Name, "Diğer", false) });
            
            serviceTypeBindingSource.DataSource = ContractRemarkIdList;
            vehicleTypeBindingSource.DataSource = BelteTixMain.VehicleTypeList;
            // Service types are fetched from the service on every load, and those with SType 3 are
            // left out.
            ServiceTypeAllBindingSource.DataSource = BelteTixMain.rClient.GetServiceTypeList().Where(s => s.SType != 3).ToList();
            currencyBindingSource.DataSource = BelteTixMain.currencyList;
            routePlanningBindingSource.DataSource = BelteTixMain.RoutePlanningList;
            TaskTypebindingSource.DataSource = BelteTixMain.VehicleTaskType;
            // The sale type ids are fixed but listed out of numeric order. The editor stores RecId
            // into the record's SaleType, so the ids matter, not the position.
            List<ContractRemarkId> ContractRemarkIdListSale = new List<ContractRemarkId>();
            ContractRemarkIdListSale.Add(new ContractRemarkId { RecId = 2, Remark = BelteTixMain.kelimeKontrol(this.Name, "Free", false) });
            ContractRemarkIdListSale.Add(new ContractRemarkId { RecId = 1, Remark = BelteTixMain.kelimeKontrol(this.Name, "No Show", false) });
            ContractRemarkIdListSale.Add(new ContractRemarkId { RecId = 0, Remark = BelteTixMain.kelimeKontrol(this.Name, "Normal", false) });
            ContractRemarkIdListSale.Add(new ContractRemarkId { RecId = 3, Remark = BelteTixMain.kelimeKontrol(this.Name, "İptal", false) });
            ContractRemarkIdListSale.Add(new ContractRemarkId { RecId = 4, Remark = BelteTixMain.kelimeKontrol(this.Name, "Birleştirme", false) });
            ContractRemarkIdListSale.Add(new ContractRemarkId { RecId = 5, Remark = BelteTixMain.kelimeKontrol(this.Name, "Özel Fiyat", false) });
            ContractRemarkIdListSale.Add(new ContractRemarkId { RecId = 6, Remark = BelteTixMain.kelimeKontrol(this.Name, "Boş Çekilen Araç", false) });
            ContractRemarkIdListSale.Add(new ContractRemarkId { RecId = 7, Remark = BelteTixMain.kelimeKontrol(this.Name, "Diğer", false) });
            SaleTypebindingSource.DataSource = ContractRemarkIdListSale;
            if (myVehicle.RecId > 0)
            {
                // When CreateType is 0, the pax counts and the special-price switch are locked.
                // Save always sets CreateType to 1, so after one save here these fields stay
                // editable on later loads.
                if (myVehicle.CreateType == 0)
                {
                    textEdit1.Enabled = false;
                    textEdit2.Enabled = false;
                    textEdit3.Enabled = false;
                    checkEditSpecialPrice.Enabled = false;
                }
                if (myVehicle.Sms == 1)
                {
                    checkEdit1.Checked = true;
                }
                // A locked record disables every control placed directly on the form. This
                // includes the bar dock controls that host the Save bar.
                if (myVehicle.Lock == true)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kayıt kilitli.Güncelleme yapılamaz",false));
                    foreach (Control Ctrl in this.Controls)
                    {
                        Ctrl.Enabled = false;
                    }

                }
                // ServiceType and dateEdit1 have no data binding, so they are filled by hand here
                // and read back in Save.
                if (myVehicle.ServiceTypeId != null)
                {
                    ServiceType.EditValue = myVehicle.ServiceTypeId;
                }
                if (myVehicle.TourDate != null)
                {
                    dateEdit1.EditValue = myVehicle.TourDate.TourDate1;
                }
                // The single MeetingTime value is split into a time editor and a date editor using
                // current-culture short strings; Save joins them again. A null value converts to
                // DateTime.MinValue.
                MeetingTime.EditValue = Convert.ToDateTime(myVehicle.MeetingTime).ToShortTimeString();
                MeetingDate.EditValue = Convert.ToDateTime(myVehicle.MeetingTime).ToShortDateString();
                RemarkEdit.Text = myVehicle.Remark;
                // The cost, currency, local amount, special price and distance fields are filled
                // by hand here, and Save reads them back.
                CostAmount.Text = myVehicle.Cost.ToString();
                CostCurrency.EditValue = myVehicle.CostCurrencyId;
                LocalAmount.Text = myVehicle.LocalAmount.ToString();
                checkEditSpecialPrice.Checked = Convert.ToBoolean(myVehicle.SpecialPrice);
                Distance.EditValue = myVehicle.Distance;
                // Code and owner come from the first vehicle with a matching RecId. The owner is
                // filled only when that vehicle has a CompanyId.
                if (myVehicle.VehicleId != null)
                {
                    VehicleCode.Text = BelteTixMain.VehicleList.Where(v => v.RecId == myVehicle.VehicleId).Select(s => s.Code).FirstOrDefault();
                    int? vCompanyId = BelteTixMain.VehicleList.Where(v => v.RecId == myVehicle.VehicleId).Select(s => s.CompanyId).FirstOrDefault();
                    if (vCompanyId != null)
                    {
                        VehicleOwner.Text = MyVehicleCompany.Where(c => c.RecId == vCompanyId).Select(o => o.FirmaCode).FirstOrDefault()
                            .ToString();
                    }
                }
                // Shows the pax total and may raise the min/max capacity warnings as soon as the
                // form opens.
                Capacity.Text = Find_Capacity();
            }
            else
            {
                // A new record starts with zero pax and department 3.
                textEdit1.EditValue = 0;
                textEdit2.EditValue = 0;
                textEdit3.EditValue = 0;
                ServiceType.EditValue = 3;
            }
        }

        private void SaveButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Moving focus fires Leave on the editor being typed in, so its handler and binding
            // commit before the values are read below.
            dateEdit1.Focus();
            if (dateEdit1.EditValue == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen tarih giriniz.",false));
                return;
            }
            if (MeetingDate.EditValue == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen buluşma tarihi giriniz.", false));
                return;
            }
            // Called for its capacity warnings and for its EndEdit, which pushes bound values into
            // myVehicle. The returned total is not used, and the warnings do not stop the save.
            Find_Capacity();
            // Builds "d.M.yyyy H:m" from the date parts of MeetingDate and the hour and minute of
            // MeetingTime. Day 5, month 3, hour 9 and minute 7 give "5.3.<four-digit year> 9:7",
            // which is parsed with the invariant culture. Seconds are dropped.
            string Hour = Convert.ToDateTime(MeetingDate.EditValue).Day.ToString() + "." + Convert.ToDateTime(MeetingDate.EditValue).Month.ToString() + "." + Convert.ToDateTime(MeetingDate.EditValue).Year.ToString() + " " + Convert.ToDateTime(MeetingTime.EditValue).Hour.ToString() + ":" + Convert.ToDateTime(MeetingTime.EditValue).Minute.ToString();
            myVehicle.MeetingTime = DateTime.ParseExact(Hour, "d.M.yyyy H:m", System.Globalization.CultureInfo.InvariantCulture);
            myVehicle.CreateType = 1;
            if (myVehicle.RecId > 0) // Save Edit
            {
                myVehicle.State = State.Modified;
                myVehicle.UpdateDate = DateTime.Now;
                myVehicle.UpdateUser = BelteTixMain.bizimUser.UserCode;
            }
            else
            {
                myVehicle.State = State.Added;
                myVehicle.RecordDate = DateTime.Now;
                myVehicle.RecordUser = BelteTixMain.bizimUser.UserCode;
            }
            // A DBNull department falls back to 3.
            if (!Convert.IsDBNull(ServiceType.EditValue))
            {
                myVehicle.ServiceTypeId = Convert.ToInt32(ServiceType.EditValue);
            }
            else
            {
                myVehicle.ServiceTypeId = 3;
            }
            // For any department other than 2, the record is linked to the transfer TourDate the
            // service returns for the chosen date. If none comes back, the previous TourDate is
            // kept. Department 2 detaches the date and clears the record's tickets.
            if (myVehicle.ServiceTypeId != 2)
            {
                TourDate tdate = BelteTixMain.rClient.GetTransferTourDate(Convert.ToDateTime(dateEdit1.EditValue));
                if (tdate != null)
                {
                    myVehicle.TourDate = tdate;
                    myVehicle.TourDateId = tdate.RecId;
                }
            }
            else
            {
                myVehicle.TourDate = null;
                myVehicle.TourVehicleTickets.Clear();
            }
            myVehicle.Remark = RemarkEdit.Text.Trim();
            myVehicle.Sms = 0;
            // An empty or blank amount becomes 0. Otherwise the text is parsed as a double in the
            // current culture.
            myVehicle.LocalAmount = string.IsNullOrWhiteSpace(LocalAmount.Text) ? 0 : Convert.ToDouble(LocalAmount.Text);
            myVehicle.Cost = string.IsNullOrWhiteSpace(CostAmount.Text) ? 0 : Convert.ToDouble(CostAmount.Text);
            // A null currency or cost type is stored as 0 before sending.
            myVehicle.CostCurrencyId = myVehicle.CostCurrencyId == null ? 0 : myVehicle.CostCurrencyId;
            myVehicle.CostType = myVehicle.CostType == null ? (byte)0 : myVehicle.CostType;
            myVehicle.Distance = Convert.ToDouble(Distance.EditValue == null ? 0 : Distance.EditValue);
            if(checkEdit1.Checked)
            {
                myVehicle.Sms = 1;
            }
            else
            {
                myVehicle.Sms = 0;
            }
            // ErrorType 0 counts as success and closes the form. Any other value shows the
            // server's message and keeps the form open, so the user can correct and save again.
            returnMessage msg = BelteTixMain.rClient.UpdateVehicleManagement(myVehicle);
            if (msg.ErrorType == 0)
            {
                Close();
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    BelteTixMain.kelimeKontrol(this.Name, "Lütfen kontrol ediniz.", false)
                    +msg.Message);
            }

        }

        /// <summary>
        /// When the user leaves the vehicle lookup, the chosen vehicle's id is copied into the
        /// record, and its owner, driver and code are filled in. The code is also written into the
        /// record's OperationCode, and capacity is recomputed. Any exception is swallowed, leaving
        /// whatever was set before it.
        /// </summary>
        private void VehicleLookUpEdit_Leave(object sender, EventArgs e)
        {
            if (!Convert.IsDBNull(VehicleLookUpEdit.EditValue))
            {
                try
                {
                    myVehicle.VehicleId = Convert.ToInt32(VehicleLookUpEdit.EditValue);
                    int? vCompanyId = BelteTixMain.VehicleList.Where(v => v.RecId == Convert.ToInt32(VehicleLookUpEdit.EditValue)).Select(s => s.CompanyId).FirstOrDefault();
                    // Convert.ToString turns a missing FirmaCode into an empty string, so the
                    // owner box is cleared.
                    VehicleOwner.Text = Convert.ToString(MyVehicleCompany.Where(c => c.RecId == vCompanyId).Select(o => o.FirmaCode).FirstOrDefault());

                    Driver.EditValue = BelteTixMain.VehicleList.Where(v => v.RecId == Convert.ToInt32(VehicleLookUpEdit.EditValue)).Select(s => s.DriverId).FirstOrDefault();
                    VehicleCode.Text = BelteTixMain.VehicleList.Where(v => v.RecId == Convert.ToInt32(VehicleLookUpEdit.EditValue)).Select(s => s.Code).FirstOrDefault();
                    myVehicle.OperationCode = BelteTixMain.VehicleList.Where(v => v.RecId == Convert.ToInt32(VehicleLookUpEdit.EditValue)).Select(s => s.Code).FirstOrDefault();
                    Capacity.Text = Find_Capacity();
                }
                catch { }
            }
        }

        /// <summary>
        /// The vehicle type drives the capacity limits only when no vehicle is chosen, but the
        /// total is refreshed either way.
        /// </summary>
        private void VehicleType_Leave(object sender, EventArgs e)
        {
            Capacity.Text = Find_Capacity();
        }

        /// <summary>
        /// Enables the cost, currency and local amount editors only while special price is checked,
        /// and mirrors the check into myVehicle.SpecialPrice. This also runs when Load sets Checked
        /// and the value changes.
        /// </summary>
        private void checkEditSpecialPrice_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditSpecialPrice.Checked)
            {
                CostAmount.Enabled = true;
                CostCurrency.Enabled = true;
                LocalAmount.Enabled = true;
                myVehicle.SpecialPrice = true;
            }
            else
            {
                CostAmount.Enabled = false;
                CostCurrency.Enabled = false;
                LocalAmount.Enabled = false;
                myVehicle.SpecialPrice = false;
            }
        }

        private void CostAmount_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the chosen route's Distance into the distance editor. A DBNull selection leaves
        /// the distance as it was.
        /// </summary>
        private void Route_Leave(object sender, EventArgs e)
        {
            if (!Convert.IsDBNull(lkpRoute.EditValue)){
                Distance.EditValue = BelteTixMain.RoutePlanningList.Where(v => v.RecId == Convert.ToInt32(lkpRoute.EditValue)).Select(s => s.Distance).FirstOrDefault();
            }
        }

        private void VehicleCode_Leave(object sender, EventArgs e)
        {
            // Selects the first vehicle whose Code equals the typed text. No match gives a default
            // id that fails the > 0 test, so the selection is left unchanged. Setting EditValue
            // here does not run VehicleLookUpEdit_Leave, so owner and driver update only after the
            // lookup itself is left.
            if (VehicleCode.Text != "")
            {
                int? vid = BelteTixMain.VehicleList.Where(v => v.Code == VehicleCode.Text).Select(s => s.RecId).FirstOrDefault();
                if (vid > 0)
                {
                    VehicleLookUpEdit.EditValue = vid;
                }
            }
        }

        /// <summary>
        /// Returns adult + child + baby as text and shows a warning when the total falls outside
        /// the type's min/max. For example, 10 + 2 + 1 = 13 against a 14–19 type warns "Minimum:
        /// 14". The limits come from the chosen vehicle's type. Without a vehicle they come from
        /// the record's VehicleType, and without either the result is "0".
        /// </summary>
        private string Find_Capacity()
        {
            // EndEdit pushes the bound editors into myVehicle, so VehicleId and VehicleType are
            // current before they are tested.
            tourVehicleBindingSource.EndEdit();
            int SyralinCapacity = 0;
            int SyralinMaxCapacity = 0;
            int totalCapacity = 0;
            if (myVehicle.VehicleId > 0)
            {

                Vehicle v = BelteTixMain.VehicleList
                    .Where(p => p.RecId == myVehicle.VehicleId)
                    .FirstOrDefault();
                if (v.VehicleTypeId == null)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Araç üzerinde Araç Tipi tanımlı değil", false));
                }
                else
                {
                    SyralinCapacity = BelteTixMain.VehicleTypeList.Where(p => p.RecId == v.VehicleTypeId).FirstOrDefault().MinCapacity;
                    SyralinMaxCapacity = BelteTixMain.VehicleTypeList.Where(p => p.RecId == v.VehicleTypeId).FirstOrDefault().MaxCapacity;
                    // The three pax boxes are parsed as integers from their display text.
                    totalCapacity = Convert.ToInt32(textEdit1.Text) + Convert.ToInt32(textEdit2.Text) + Convert.ToInt32(textEdit3.Text);
                    if (totalCapacity < SyralinCapacity)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Minimum kapasiteye ulaşılmadı.Minimum:", false) + SyralinCapacity);
                    }
                    if (totalCapacity > SyralinMaxCapacity)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kapasite Aşılıyor.Maximum:", false) + SyralinMaxCapacity);
                    }
                }
            }
            else
            {
                if (myVehicle.VehicleType != null)
                {
                    VehicleType myVehicleType = BelteTixMain.VehicleTypeList
                        .Where(p => p.RecId == myVehicle.VehicleType).FirstOrDefault();

                    int minCap = myVehicleType.MinCapacity;
                    int maxCap = myVehicleType.MaxCapacity;

                    totalCapacity = Convert.ToInt32(textEdit1.Text) + Convert.ToInt32(textEdit2.Text) + Convert.ToInt32(textEdit3.Text);
                    if (totalCapacity < minCap)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Minimum kapasiteye ulaşılmadı.Minimum:", false) + minCap);
                    }
                    if (totalCapacity > maxCap)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kapasite Aşılıyor.Maximum:", false) + maxCap);
                    }
                }
            }
            return totalCapacity.ToString();
        }
    }
}
