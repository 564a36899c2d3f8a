using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using BelteTix.Data;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Repository;
using Renlator.Library;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.Utils;
using DevExpress.XtraBars;
using BelteTix.Framework;

namespace BelteTix
{
    public partial class TransferVehicleEdit : DevExpress.XtraEditors.XtraForm
    {
        private void KaydetbarButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            textEdit1.Focus();
            if (checkEdit2.Checked != true)
            {
                if (searchLookUpEdit5.EditValue == null || Convert.IsDBNull(searchLookUpEdit5.EditValue))
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Güzergah seçiniz!"));
                    return;
                }
                if (searchLookUpEdit4.EditValue == null || Convert.IsDBNull(searchLookUpEdit4.EditValue))
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Buluşma Yeri seçiniz!"));
                    return;
                }
                if (dateEdit1.EditValue == null || Convert.IsDBNull(dateEdit1.EditValue))
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Buluşma Tarihi seçiniz!"));
                    return;
                }

                if (searchLookUpEdit3.EditValue == null || Convert.IsDBNull(searchLookUpEdit3.EditValue))
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Plaka seçiniz!"));
                    return;
                }
                if (searchLookUpEdit2.EditValue == null || Convert.IsDBNull(searchLookUpEdit2.EditValue))
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Şöför seçiniz!"));
                    return;
                }
            }
            if (checkEdit1.Checked)
            {
                if (txtspinEdit2.EditValue == null || Convert.IsDBNull(txtspinEdit2.EditValue))
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Döviz cinsi seçiniz!"));
                    return;
                }
                try
                {
                    if (Convert.ToInt32(txtspinEdit2.EditValue) == 0)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Döviz cinsi seçiniz!"));
                        return;
                    }
                }
                catch
                {


                }

            }
            tourVehicleBindingSource.EndEdit();
            int? capacity = 0;
            int? vehiclecapacity = 0;
            int? selectedvehiclecapacity = 0;
            string maxcapacity = "";
            List<VehicleType> vehicleTypes = new List<VehicleType>();
            foreach (TransferInfo i in selectedTransferInfo)
                capacity += i.Adult + i.Child;

            int[] selectedRows = gridView1.GetSelectedRows();
            foreach (int row in selectedRows)
            {
                TourVehicle oVehicle = (TourVehicle)gridView1.GetRow(row);
                vehiclecapacity = BelteTixMain.VehicleTypeList.Where(x => x.RecId == oVehicle.VehicleType).Select(r => r.MaxCapacity).FirstOrDefault();
                maxcapacity = BelteTixMain.VehicleTypeList.Where(x => x.RecId == oVehicle.VehicleType).Select(r => r.VehicleCode).FirstOrDefault();
                selectedvehiclecapacity = oVehicle.Adult + oVehicle.Child;
            }
            if ((vehiclecapacity < (capacity + selectedvehiclecapacity)) || (vehiclecapacity < capacity))
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Araç Kapasitesi : " + vehiclecapacity + " (" + maxcapacity + ")" + "\r\nAraçtaki Kişi Sayısı : " + selectedvehiclecapacity + "\r\nSeçilen Kişi Sayısı (Bebek Hariç) : " + capacity) + "", BelteTixMain.kelimeKontrol(this.Name, "Dikkat Araç Kapasitesi Aşıldı"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            if (oTourVehicle.VehicleType > 0)
                oTourVehicle.OperationCode = BelteTixMain.VehicleTypeList.Where(p => p.RecId == oTourVehicle.VehicleType).Select(s => s.VehicleCode).FirstOrDefault();
            if (!string.IsNullOrEmpty(Convert.ToString(CodegridLookUpEdit2.EditValue)))
            {
                if (BelteTixMain.RenlatorParamater.UpdateVehicleType)
                    oTourVehicle.VehicleId = BelteTixMain.VehicleList.Where(p => p.Code == CodegridLookUpEdit2.EditValue.ToString()).Select(s => s.RecId).FirstOrDefault();
            }
            if (BelteTixMain.RenlatorParamater.UseGroupCodeForTabelaOnVehicle == true)
            {
                oTourVehicle.TabelaNo = oTourVehicle.GroupCode;
            }
            if (!Ekle)
            {
                if (SecondVehicle)
                {
                    oTourVehicle.MainRecId = TransferInfoList[0].TourVehicleId;
                }

                if (!TopluDuzeltme)
                {
                    if (islem == islemTipi.Yeni)
                    {
                        if (oTourVehicle != null)
                        {
                            TransferInfo transferInfo = ((TransferOperationList)Application.OpenForms["TransferOperationList"]).TransferInfoList.Where(p => p.DutyCode == (oTourVehicle.DutyCode ?? "")).FirstOrDefault<TransferInfo>();
                            if (transferInfo != null)
                            {
                                if ((transferInfo.DutyCode ?? "") != "")
                                {
                                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Görev No Mevcut"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return;
                                }
                            }
                            if ((oTourVehicle.GroupCode ?? "") != "")
                            {

                                GroupCodeControlFilter Control = new GroupCodeControlFilter();
                                Control.GroupCode = oTourVehicle.GroupCode;
                                Control.RecId = oTourVehicle.RecId;
                                Control.TaskType = oTourVehicle.TaskType;
                                Control.TourDate = TransferDate;


                                returnMessage cResult = BelteTixMain.rClient.CheckVehicleGroupCode(Control);
                                if (cResult.Message == "block")
                                {
                                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Gurup No Mevcut"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return;
                                }
                            }

                            TourDate tDate;
                            tDate = BelteTixMain.rClient.GetTransferTourDate(TransferDate);
                            if (tDate != null)
                            {
                                if (!TopluDuzeltme)
                                {
                                    oTourVehicle.RecId = 0;
                                    oTourVehicle.State = State.New;
                                    oTourVehicle.TourDate = tDate;
                                    oTourVehicle.TourDateId = tDate.RecId;
                                    oTourVehicle.TransferVehicle = "REZTRANS";
                                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                                    {
                                        BelteTixMain.Splash.ShowWaitForm();
                                    }
                                    int peopleCount = 0;

                                    if (oTourVehicle.VehicleType > 0)
                                    {
                                        VehicleType selectedVehicle = BelteTixMain.VehicleTypeList.Where(p => p.RecId == oTourVehicle.VehicleType).FirstOrDefault();
                                        peopleCount = TransferInfoList.Sum(p => p.Adult + p.Child);
                                        if (peopleCount < selectedVehicle.MinCapacity)
                                        {
                                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Minimum kapasiteye ulaşılmadı.Minimum:") + selectedVehicle.MinCapacity);
                                        }
                                        if (peopleCount > selectedVehicle.MaxCapacity)
                                        {
                                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kapasite Aşılıyor.Maximum:") + selectedVehicle.MaxCapacity);
                                        }

                                    }

                                    if ((oTourVehicle.OperationCode ?? "").Length > 10)
                                        oTourVehicle.OperationCode = oTourVehicle.OperationCode.Substring(0, 10);
                                    oTourVehicle.CreateType = 0;
                                    if (!Convert.IsDBNull(searchLookUpEdit5.EditValue))
                                    {
                                        oTourVehicle.Distance = BelteTixMain.RoutePlanningList.Where(v => v.RecId == Convert.ToInt32(searchLookUpEdit5.EditValue)).Select(s => s.Distance).FirstOrDefault() ?? 0;
                                    }
                                    if (TransferInfoList.Count > 0)
                                    {
                                        if (TransferInfoList[0].TransferType.HasValue)
                                        {
                                            List<int?> hotelids = TransferInfoList.Select(t => t.HotelId).ToList();
                                            List<Hotel> orderhotels = BelteTixMain.hotelList.Where(h => hotelids.Contains(h.RecId))
                                                .OrderBy(o => TransferInfoList[0].TransferType == 1 ? o.LineNummer : o.ArrivalNummer)
                                                .ToList();
                                            if (orderhotels.Count > 0)
                                            {
                                                oTourVehicle.StartPlace = orderhotels.Select(s => s.HotelName).First();
                                                oTourVehicle.ReturnPlace = orderhotels.Select(s => s.HotelName).Last();
                                                oTourVehicle.StartTime = TransferInfoList.Where(p => p.HotelId == orderhotels.Select(s => s.RecId).First()).Select(s => s.PickUpTime).First();
                                                oTourVehicle.EndTime = TransferInfoList.Where(p => p.HotelId == orderhotels.Select(s => s.RecId).Last()).Select(s => s.PickUpTime).First();
                                            }
                                            oTourVehicle.TransferTypeId = TransferInfoList[0].ServiceType;
                                        }
                                    }
                                    if (aractipilookup.EditValue != null)
                                    {
                                        if (!string.IsNullOrEmpty(aractipilookup.EditValue.ToString()))
                                        {
                                            VehicleType tipi = BelteTixMain.VehicleTypeList.Where(r => r.VehicleCode == aractipilookup.EditValue.ToString().Trim()).FirstOrDefault();
                                            if (tipi != null)
                                                oTourVehicle.VehicleType = tipi.RecId;
                                        }
                                    }
                                    oTourVehicle.ServiceTypeId = 1;
                                    returnMessage sonuc = BelteTixMain.rClient.UptateTransferVehicle(oTourVehicle, TransferInfoList);
                                    if (BelteTixMain.Splash.IsSplashFormVisible)
                                    {
                                        BelteTixMain.Splash.CloseWaitForm();
                                    }
                                    if (sonuc.ErrorType != ErrorType.OK)
                                    {
                                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, sonuc.Message));
                                        return;
                                    }
                                    List<int> deleteTasks = new List<int>();
                                    foreach (TransferInfo t in TransferInfoList)
                                    {
                                        if (t.RecId > 0)
                                        {
                                            if (!deleteTasks.Contains(t.RecId))
                                            {
                                                deleteTasks.Add(t.RecId);
                                            }
                                        }
                                    }

                                    List<int> selecteddurumlar = TransferInfoList.Select(p => p.RecId).ToList();

                                    ((TransferOperationList)Application.OpenForms["TransferOperationList"]).Guncelle(islem, sonuc.RecId, selecteddurumlar);
                                    this.Close();
                                }
                            }
                        }
                    }
                }
                if (TopluDuzeltme)
                {
                    ((TransferOperationList)Application.OpenForms["TransferOperationList"]).TopluGuncelle(oTourVehicle, textEdit5.EditValue.ToString());
                    this.Close();
                    return;
                }

                if (aractipilookup.EditValue != null)
                {
                    if (!BelteTixMain.RenlatorParamater.UpdateVehicleType)
                    {
                        if (!string.IsNullOrEmpty(aractipilookup.EditValue.ToString()))
                        {
                            VehicleType tipi = BelteTixMain.VehicleTypeList.Where(r => r.VehicleCode == aractipilookup.EditValue.ToString().Trim()).FirstOrDefault();
                            if (tipi != null)
                                oTourVehicle.VehicleType = tipi.RecId;
                        }
                    }
                }

                if (islem == islemTipi.Duzeltme)
                {
                    TransferInfo transferInfo = ((TransferOperationList)Application.OpenForms["TransferOperationList"]).TransferInfoList.Where(p => (p.DutyCode == (oTourVehicle.DutyCode ?? "") && p.TourVehicleId != oTourVehicle.RecId)).FirstOrDefault<TransferInfo>();
                    if (transferInfo != null)
                    {
                        if ((transferInfo.DutyCode ?? "") != "")
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Görev No Mevcut"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                    if ((oTourVehicle.GroupCode ?? "") != "")
                    {

                        GroupCodeControlFilter Control = new GroupCodeControlFilter();
                        Control.GroupCode = oTourVehicle.GroupCode;
                        Control.RecId = oTourVehicle.RecId;
                        Control.TaskType = oTourVehicle.TaskType;
                        Control.TourDate = TransferDate;


                        returnMessage cResult = BelteTixMain.rClient.CheckVehicleGroupCode(Control);
                        if (cResult.Message == "block")
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Gurup No Mevcut"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }


                    if (oTourVehicle.VehicleType > 0)
                    {
                        int minCapacity = BelteTixMain.VehicleTypeList.Where(p => p.RecId == oTourVehicle.VehicleType.GetValueOrDefault()).FirstOrDefault().MinCapacity;
                        int maxCapacity = BelteTixMain.VehicleTypeList.Where(p => p.RecId == oTourVehicle.VehicleType.GetValueOrDefault()).FirstOrDefault().MaxCapacity;
                        int peopleCount = TransferInfoList.Sum(p => p.Adult + p.Child);
                        if (peopleCount < minCapacity)
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Minimum kapasiteye ulaşılmadı.Minimum:") + minCapacity);
                        }
                        if (peopleCount > maxCapacity)
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kapasite Aşılıyor.Maximum:") + maxCapacity);
                        }
                    }

                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.ShowWaitForm();
                    }

                    if ((oTourVehicle.OperationCode ?? "").Length > 10)
                        oTourVehicle.OperationCode = oTourVehicle.OperationCode.Substring(0, 10);

                    oTourVehicle.CreateType = 0;
                    if (!Convert.IsDBNull(searchLookUpEdit5.EditValue))
                    {
                        oTourVehicle.Distance = BelteTixMain.RoutePlanningList.Where(v => v.RecId == Convert.ToInt32(searchLookUpEdit5.EditValue)).Select(s => s.Distance).FirstOrDefault() ?? 0;
                    }
                    if (TransferInfoList.Count > 0)
                    {
                        if (TransferInfoList[0].TransferType.HasValue)
                        {
                            List<int?> hotelids = TransferInfoList.Select(t => t.HotelId).ToList();
                            List<Hotel> orderhotels = BelteTixMain.hotelList.Where(h => hotelids.Contains(h.RecId))
                                .OrderBy(o => TransferInfoList[0].TransferType == 1 ? o.LineNummer : o.ArrivalNummer)
                                .ToList();
                            if (orderhotels.Count > 0)
                            {
                                oTourVehicle.StartPlace = orderhotels.Select(s => s.HotelName).First();
                                oTourVehicle.ReturnPlace = orderhotels.Select(s => s.HotelName).Last();
                            }
                        }

                    }
                    returnMessage sonuc = BelteTixMain.rClient.UptateTransferVehicle(oTourVehicle, TransferInfoList);
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                    if (sonuc.ErrorType != ErrorType.OK)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, sonuc.Message));
                        return;
                    }

                    List<int> deleteTasks = new List<int>();
                    foreach (TransferInfo t in TransferInfoList)
                    {
                        if (t.RecId > 0)
                        {
                            if (!deleteTasks.Contains(t.RecId))
                            {
                                deleteTasks.Add(t.RecId);
                            }
                        }
                    }

                    List<int> selecteddurumlar = TransferInfoList.Select(p => p.RecId).ToList();

                    ((TransferOperationList)Application.OpenForms["TransferOperationList"]).Guncelle(islem, sonuc.RecId, selecteddurumlar);
                    this.Close();
                }
            }

            if (Ekle)
            {
                oTourVehicle = (TourVehicle)this.gridView1.GetFocusedRow();
                if (oTourVehicle == null)
                {
                    return;
                }
                List<int> selecteddurumlar = TransferInfoList.Select(p => p.RecId).ToList();
                if (gelisyeri.GetValueOrDefault() == 0)
                    ((TransferOperationList)Application.OpenForms["TransferOperationList"]).SecilenlereEkle(oTourVehicle);

                    if (gelisyeri == 1)
                        ((TransferOperationDetail)Application.OpenForms["TransferOperationDetail"]).SecilenlereEkle(oTourVehicle, yon.GetValueOrDefault());
                
                this.Close();
            }
        }
    }
}
