/*
 * Builds and exports a special-offer (SPO) report from the form's filter editors, and saves and
 * restores editor values in the current user's registry. The bar-button handler first checks that
 * no sub-region code equals a hotel code. It then reads dates, lookups and SPO ids and narrows the
 * cached hotel, sub-region and operator id lists through the selected groups, hotel, region,
 * operators and market. It sends everything in one GetSpoExcel call and passes the rows to
 * CreateExcel. LoadRegedit and SetRegedit share one value-name scheme, control name plus "_" plus
 * kategori, under HKCU\Software\BelteTix, so a value written by one can be read back by the other.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.WebApiClient;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using System.Linq.Expressions;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using Microsoft.Win32;

namespace BelteTix
{
    public partial class SpoExcel : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs the whole export: it validates input, resolves the id filters in a fixed order
        /// (hotel group, hotel, region group, sub-region, operator group, operator, market, ticked
        /// hotels), and stops early with a message on any failed check.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Resets three form fields to their starting values on every run, before any check can
            // return.
            basIndex = 1; Rowi = 6; Colin = 3;
     
            DateTime RecBeginDate = Convert.ToDateTime(RecBegdateEdit2.EditValue);
            DateTime RecEndDate = Convert.ToDateTime(RecEnddateEdit1.EditValue);
            UpdateBeginDate = Convert.ToDateTime(UpdateBegindateEdit2.EditValue);
            UpdateEndDate = Convert.ToDateTime(UpdateEnddateEdit1.EditValue);
            List<string> BolgeKodu = BelteTixMain.SubregionList.Select(p => p.Code).ToList();
            List<string> OtelKodlari = BelteTixMain.hotelList.Select(p => p.HotelCode).ToList();
            // Finds codes used both as a sub-region code and a hotel code. For example, sub-region
            // codes {ANT, KEM} and hotel codes {KEM, X1} give {KEM}, and any match blocks the
            // export.
            List<string> OtelBolgeKodu = BolgeKodu.Where(p => OtelKodlari.Contains(p)).ToList();
            if (OtelBolgeKodu.Count > 0)
            {
                string kodlar = "";
                foreach (var i in OtelBolgeKodu)
                {
                    // Each code is followed by CRLF and a comma, so "KEM" followed by "X" shows as
                    // "KEM", then ",X", then "," on the following lines.
                    kodlar += i + "\r\n,";
                }
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Otel Kodu Ve Bölge Kodu Aynı Olamaz ", false) + kodlar, "");
            }
            else
            {

                string Fiyatsiz = Convert.ToString(checkedComboBoxEdit1.EditValue);
                // Contains tests the editor's text form, so this confirmation appears whenever the
                // checked value string has the character 4 in it; answering No leaves the method
                // before anything is saved.
                if (Fiyatsiz.Contains("4") == true)
                {
                    DialogResult Sonuc =
  XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name,"Fiyatsız seçimi yapıldı.Devam edilsin mi?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo);
                    if (Sonuc == DialogResult.No)
                    {
                        return;
                    }
                }
                // Saves the checked-combo selection only after the confirmation has passed, so a
                // cancelled run does not overwrite the stored value.
                SetRegedit(checkedComboBoxEdit1);  
                BeginDate = TourDateBegin.DateTime;
                EndDate = TourDateEnd.DateTime;
                List<int> Otel = new List<int>();
                // Collects the RecIds of every ticked hotel row; the list stays empty when nothing
                // is ticked.
                if (HotelView.Any(r => r.Check == true))
                {
                    Otel = HotelView.Where(r => r.Check == true).Select(r => r.RecId).ToList(); ;
                }
                // HotelId is set only when exactly one hotel is ticked. Otherwise it is reset to 0.
                if (Otel.Count == 1)
                {
                    HotelId = Otel[0];
                }
                else
                {
                    HotelId = 0;
                }
                // A null lookup value becomes 0, and 0 means "not chosen" in the filter steps
                // below.
                HotelGroupId = Convert.ToInt32(OtelGrplookUpEdit1.EditValue??0);
                OperatorGroupId = Convert.ToInt32(OperatorGrplookUpEdit1.EditValue??0);
                OperatorId = Convert.ToInt32(OperatorlookUpEdit2.EditValue??0);
                SubRegionId = Convert.ToInt32(subRegionLookUpEdit.EditValue??0);
                SubRegionGroupId = Convert.ToInt32(BolgeGrplookUpEdit1.EditValue??0);
                // The radio group's index is sent as is; with nothing selected it is -1.
                BuySale = Convert.ToSByte(radioGroup1.SelectedIndex);
                SeasonId = Convert.ToInt32(SeasonlookUpEdit1.EditValue??0);
                List<int> Spoid = new List<int>();
                try
                {
                    // Split always yields at least one part, so an empty box gives one empty part,
                    // which Convert.ToInt32 rejects; the box must hold numbers such as "0" or
                    // "12,15". Parts equal to "0" are skipped, so "0" alone sends an empty SPO
                    // list.
                    string[] Spoids = SpoIdtxt.Text.Split(',');
                    foreach (var s in Spoids)
                    {
                        if (s != "0")
                        {
                            Spoid.Add(Convert.ToInt32(s));
                        }

                    }
                }
                catch
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Spo Id hatalı"));
                    return;
                }
                // The season is checked after the SPO ids, so a bad SPO id is reported first.
                if (SeasonId == 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen Sezon Seçiniz"));
                    return;
                }
                CurrId = Convert.ToInt32(CurrlookUpEdit1.EditValue??0);
                // Each filter starts from every cached hotel, sub-region and operator id and is
                // narrowed by the steps below.
                List<int> Oteller = BelteTixMain.hotelList.Select(p => p.RecId).ToList();
                List<int> Bolgeler= BelteTixMain.SubregionList.Select(p => p.RecId).ToList();
                List<int> AnaBolgeler = BelteTixMain.MainregionList.Select(p => p.RecId).ToList();
                List<int> Operatorler= BelteTixMain.operatorList.Select(p => p.RecId).ToList();
                if (HotelGroupId != 0)
                {

                    if (HotelGroupId != null)
                    {
                    // Asks the web API client for the group and keeps only the hotels that are
                    // group members, then sets Bolgeler to the distinct sub-regions of those
                    // hotels.
                    FormGroup Hotelgroup = BelteTixMain.rClient.GetFormGroupId((int)HotelGroupId);
                   var  Oteler=   Hotelgroup.FormGroupDetails.Select(p => p.FormId).ToList();
                   Oteller = Oteller.Where(p => Oteler.Contains(p)).ToList();
                   var oteles = BelteTixMain.hotelList.Where(p => Oteller.Contains(p.RecId)).ToList();
                   var SubRegions = oteles.Select(p => p.Region1.SubRegionId).ToList();
                    // Grouping on the value and taking each key removes duplicates: hotels 5, 7
                    // and 9 in sub-regions 2, 2 and 4 give Bolgeler {2, 4}.
                    var RowCount = SubRegions.GroupBy(c => new { cl = c }).Select(g => new { g.Key.cl }).ToList();
                   Bolgeler=RowCount.Select(p => p.cl).ToList();
                    }




                }
                if (HotelId != 0)
                {
                    if (HotelId != null)
                    {
                        // Intersects with the current Oteller, so a hotel outside the chosen hotel
                        // group leaves Oteller empty. Bolgeler is still rebuilt from that hotel's
                        // own sub-region.
                        Oteller = Oteller.Where(p => p == HotelId).ToList();
                        var oteles = BelteTixMain.hotelList.Where(p => p.RecId == HotelId).ToList();
                        var SubRegions = oteles.Select(p => p.Region1.SubRegionId).ToList();
                        var RowCount = SubRegions.GroupBy(c => new { cl = c }).Select(g => new { g.Key.cl }).ToList();
                        Bolgeler = RowCount.Select(p => p.cl).ToList();
                    }




                }
                // Region group: intersects Bolgeler with the group, then keeps the hotels of
                // Oteller that lie in those sub-regions.
                if (SubRegionGroupId != 0)
                {

                    if (SubRegionGroupId != null)
                    {
                        FormGroup BolgeGroup = BelteTixMain.rClient.GetFormGroupId((int)SubRegionGroupId);
                        var Bolgesc = BolgeGroup.FormGroupDetails.Select(p => p.FormId).ToList();
                        Bolgeler = Bolgeler.Where(p => Bolgesc.Contains(p)).ToList();
                        // Because the hotel steps ran first, the region filters can only shrink
                        // Oteller further.
                        Oteller = BelteTixMain.hotelList.Where(p=> Bolgeler.Contains(p.Region1.SubRegionId) && Oteller.Contains(p.RecId)).ToList().Select(c=>c.RecId).ToList();
                      
                    }




                }

                // Single sub-region works the same way. Oteller keeps its hotels of that
                // sub-region, within whatever Bolgeler already holds.
                if (SubRegionId != 0)
                {

                    if (SubRegionId != null)
                    {
                        // For example, Bolgeler {2, 4} with sub-region 4 gives {4}; sub-region 3
                        // gives an empty list, and then Oteller is empty too.
                        Bolgeler = Bolgeler.Where(p => p == SubRegionId).ToList();
                        Oteller = BelteTixMain.hotelList.Where(p => Bolgeler.Contains(p.Region1.SubRegionId) && Oteller.Contains(p.RecId)).ToList().Select(c => c.RecId).ToList();
                    }
                }
                if (OperatorGroupId != 0)
                {

                    if (OperatorGroupId != null)
                    {
                        // Narrows the operator ids to members of the operator group fetched from
                        // the server; a single operator chosen next narrows this result again.
                        FormGroup OperatorGroup = BelteTixMain.rClient.GetFormGroupId((int)OperatorGroupId);
                        var Operators = OperatorGroup.FormGroupDetails.Select(p => p.FormId).ToList();
                        Operatorler = Operatorler.Where(p => Operators.Contains(p)).ToList();
                    }
                }
                if (OperatorId != 0)
                {

                    if (OperatorId != null)
                    {
                        Operatorler = Operatorler.Where(p => p == OperatorId).ToList();
                    }


                }
                // With neither an operator nor an operator group chosen, the request carries an
                // empty operator list instead of every operator.
                if (Convert.ToInt32(OperatorlookUpEdit2.EditValue) == 0 && Convert.ToInt32(OperatorGrplookUpEdit1.EditValue) == 0)
                {
                    Operatorler.Clear();
                }

                // An unset date edit gives 0001-01-01, which is sent as 1900-01-01 instead; the
                // record and update dates read at the top get no such replacement.
                if (BeginDate == new DateTime(1, 1, 1))
                {
                    BeginDate = new DateTime(1900, 1, 1);
                }
                if (EndDate == new DateTime(1, 1, 1))
                {
                    EndDate = new DateTime(1900, 1, 1);
                }
                // The control ids depend on the combo index: index 1 adds 2 only when the checked
                // value contains "2", and index 8 adds 99. Any other index leaves the list empty.
                List<int> KontrolId = new List<int>();
                if(comboBoxEdit1.SelectedIndex==1)
                {
                    if (Fiyatsiz.Contains("2") == true)
                    {
                        KontrolId.Add(2);
                    }
                }
                if (comboBoxEdit1.SelectedIndex == 8)
                {
                    KontrolId.Add(99);
                }

                if (Convert.ToInt32(lookUpEdit1.EditValue) > 0)
                {
                    // A chosen market replaces the operator list outright with that market's
                    // operators. This discards the operator and operator-group filters and the
                    // clearing above.
                    Operatorler = BelteTixMain.operatorList.Where(c => c.MarketId == Convert.ToInt32(lookUpEdit1.EditValue)).Select(f => f.RecId).ToList();



                }


                if (Otel.Count > 0)
                {
                    // Ticked hotels replace Oteller wholesale, so hotel-group and region narrowing
                    // has no effect on hotels when any row is ticked. For example, ticking hotels
                    // 5 and 8 sends {5, 8} whatever region group is set.
                    Oteller = Otel.ToList();
                }
                // Sends every resolved filter in a single server call; the returned rows go
                // straight to CreateExcel.
                List< SpoExcelObject> RoomAllotments = BelteTixMain.rClient.GetSpoExcel(BeginDate, EndDate,
Oteller, Operatorler, SeasonId, CurrId, BuySale, RecBeginDate, RecEndDate,KontrolId, UpdateBeginDate, UpdateEndDate,Spoid);

                this.CreateExcel(RoomAllotments, false, "", "", "", "");

            }
        }

        /// <summary>
        /// Loads a control's saved value from HKCU\Software\BelteTix. The value name is "&lt;control
        /// name&gt;_&lt;kategori&gt;". When regRootDegerler does not list that name, a default is
        /// written instead: the current index for a RadioGroup, "1"/"0" for a CheckEdit, "" for the
        /// checked-combo and grid lookups, and "0" for the others. The key must already exist,
        /// because OpenSubKey would return null.
        /// </summary>
        private void LoadRegedit(object owner)
        {
            // GetType() is compared for exact equality, so a control of a type derived from one of
            // these editor types matches no branch and is left unchanged.
            if (owner.GetType() == typeof(RadioGroup))
            {
                if (regRootDegerler.Contains(((RadioGroup)owner).Name + "_" + kategori.ToString()) == false)
                {
                    // A first-time name stores the current index, so the next load restores this
                    // same selection.
                    Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((RadioGroup)owner).Name + "_" + kategori.ToString(), ((RadioGroup)owner).SelectedIndex);
                }
                else
                {
                    ((RadioGroup)owner).EditValue = Convert.ToInt32(Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix").GetValue(((RadioGroup)owner).Name + "_" + kategori.ToString()).ToString().Trim());
                }
            }
            if (owner.GetType() == typeof(LookUpEdit))
            {
                if (regRootDegerler.Contains(((LookUpEdit)owner).Name + "_" + kategori.ToString()) == false)
                {
                    Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((LookUpEdit)owner).Name + "_" + kategori.ToString(), "0");
                }
                else
                {
                    ((LookUpEdit)owner).EditValue = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix").GetValue(((LookUpEdit)owner).Name + "_" + kategori.ToString()).ToString().Trim();
                }
            }
            if (owner.GetType() == typeof(CheckEdit))
            {
                if (regRootDegerler.Contains(((CheckEdit)owner).Name + "_" + kategori.ToString()) == false)
                {
                    if (((CheckEdit)owner).Checked)
                    {
                        Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((CheckEdit)owner).Name + "_" + kategori.ToString(), "1");
                    }
                    else
                    {
                        Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((CheckEdit)owner).Name + "_" + kategori.ToString(), "0");
                    }

                }
                else
                {
                    // Only the exact trimmed string "1" checks the box; any other stored value
                    // unchecks it.
                    if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix").GetValue(((CheckEdit)owner).Name + "_" + kategori.ToString()).ToString().Trim() == "1")
                    {
                        ((CheckEdit)owner).Checked = true;
                    }
                    else
                    {
                        ((CheckEdit)owner).Checked = false;
                    }
                }
            }
            if (owner.GetType() == typeof(SearchLookUpEdit))
            {
                if (regRootDegerler.Contains(((SearchLookUpEdit)owner).Name + "_" + kategori.ToString()) == false)
                {
                    Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((SearchLookUpEdit)owner).Name + "_" + kategori.ToString(), "0");
                }
                else
                {
                    ((SearchLookUpEdit)owner).EditValue = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix").GetValue(((SearchLookUpEdit)owner).Name + "_" + kategori.ToString()).ToString().Trim();
                }
            }
            if (owner.GetType() == typeof(CheckedComboBoxEdit))
            {
                if (regRootDegerler.Contains(((CheckedComboBoxEdit)owner).Name + "_" + kategori.ToString()) == false)
                {
                    using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true))
                        key.SetValue(((CheckedComboBoxEdit)owner).Name + "_" + kategori.ToString(), "");
                }
                else
                {
                    // ToString on GetValue's result needs the named value to be present in the key
                    // whenever regRootDegerler lists the name.
                    using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix"))
                        ((CheckedComboBoxEdit)owner).EditValue = key.GetValue(((CheckedComboBoxEdit)owner).Name + "_" + kategori.ToString()).ToString().Trim();
                }
            }         
            if (owner.GetType() == typeof(GridLookUpEdit))
            {
                if (regRootDegerler.Contains(((GridLookUpEdit)owner).Name + "_" + kategori.ToString()) == false)
                {
                    Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((GridLookUpEdit)owner).Name + "_" + kategori.ToString(), "");
                }
                else
                {
                    ((GridLookUpEdit)owner).EditValue = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix").GetValue(((GridLookUpEdit)owner).Name + "_" + kategori.ToString()).ToString().Trim();
                }
            }
            if (owner.GetType() == typeof(BarEditItem))
            {
                if (regRootDegerler.Contains(((BarEditItem)owner).Name + "_" + kategori.ToString()) == false)
                {
                    Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((BarEditItem)owner).Name + "_" + kategori.ToString(), "0");
                }
                else
                {
                    ((BarEditItem)owner).EditValue = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix").GetValue(((BarEditItem)owner).Name + "_" + kategori.ToString()).ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Writes the control's current value under the same name that LoadRegedit reads, so the
        /// next load restores it. Each branch opens the key for writing, and the key must already
        /// exist.
        /// </summary>
        private void SetRegedit(object owner)
        {
            if (owner.GetType() == typeof(RadioGroup))
            {
                // SelectedIndex -1 (no selection) is stored as "0", so a later load selects index
                // 0.
                if (((RadioGroup)owner).SelectedIndex!=-1)
                Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((RadioGroup)owner).Name + "_" + kategori.ToString(), ((RadioGroup)owner).SelectedIndex.ToString());
                else
                    Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((RadioGroup)owner).Name + "_" + kategori.ToString(), "0");
            }
            if (owner.GetType() == typeof(LookUpEdit))
            {
                // The edit value object is written as is; RegistryKey.SetValue throws
                // ArgumentNullException on null, so this editor needs a value when it is saved.
                Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((LookUpEdit)owner).Name + "_" + kategori.ToString(), ((LookUpEdit)owner).EditValue);
            }
            if (owner.GetType() == typeof(CheckEdit))
            {
                if (((CheckEdit)owner).Checked)
                {
                    Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((CheckEdit)owner).Name + "_" + kategori.ToString(), "1");
                }
                else
                {
                    Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((CheckEdit)owner).Name + "_" + kategori.ToString(), "0");
                }
            }
            if (owner.GetType() == typeof(SearchLookUpEdit))
            {
                Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((SearchLookUpEdit)owner).Name + "_" + kategori.ToString(), ((SearchLookUpEdit)owner).EditValue);
            }
            if (owner.GetType() == typeof(CheckedComboBoxEdit))
            {
                Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((CheckedComboBoxEdit)owner).Name + "_" + kategori.ToString(), ((CheckedComboBoxEdit)owner).EditValue);
            }        
            if (owner.GetType() == typeof(GridLookUpEdit))
            {
                Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((GridLookUpEdit)owner).Name + "_" + kategori.ToString(), ((GridLookUpEdit)owner).EditValue );
            }
            if (owner.GetType() == typeof(BarEditItem))
            {
                // A null bar-item value is replaced with "0" on the item itself, so the item also
                // shows 0 after saving.
                if (((BarEditItem)owner).EditValue == null)
                {
                    ((BarEditItem)owner).EditValue = "0";
                }
                Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((BarEditItem)owner).Name + "_" + kategori.ToString(), ((BarEditItem)owner).EditValue);
            }
        }
    }
}
