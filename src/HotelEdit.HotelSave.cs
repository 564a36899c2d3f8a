/*
 * Validates and saves a hotel record being edited, and handles closing, keyboard and room-type
 * grid events for the same form. SaveChanges first commits pending editor and binding-source edits
 * into the shared otel object. It then runs a chain of checks, each of which can show a message
 * and stop the save. When all pass, it reconciles otel's child collections with the user's current
 * selections by setting each child's State, and sends the hotel to the server asynchronously. The
 * room-type grid handlers keep each row's State current as cells change, and FormClosing compares
 * otel.State to warn about unsaved changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;

using BelteTix.Data;
using Microsoft.Win32;
using BelteTix.Framework;

namespace BelteTix
{
    public partial class HotelEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Every check that fails shows a message and returns without saving, so the server is
        /// contacted only after all checks pass. In edit mode, one server call can also stop the
        /// save.
        /// </summary>
        private void SaveChanges()
        {
            // Moving focus between the two text edits makes the editor that had focus hand its
            // value to its binding before the grids and binding sources below are committed.
            textEdit3.Focus();
            textEdit4.Focus();
            // CloseEditor and EndEdit push values still being typed into otel and its child lists,
            // so the checks below read what the user sees.
            gridView19.CloseEditor();
            gridView11.CloseEditor();
            hotelBindingSource.EndEdit();
            hotelRoomTypesBindingSource.EndEdit();
            hotelChildAgesBindingSource.EndEdit();

            // Runs before any other check and before the confirmation question, so a bad character
            // in the code or name rejects the save at once.
            if (!CharacterCheck())
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", "Kod ya da ad bölümünde geçersiz karakter"));
                return;
            }
            if (islem == islemTipi.Duzeltme)
            {
                #region Aktarım için kullanılan kategorilerin kodları değiştirilemez.
                // Only a changed code triggers this check. If the registry flag loaded in
                // HotelEdit_Load is false, the server's IsUsedAnyWhere result decides: any
                // non-blank message is shown and blocks the save.
                if (oldCode != Convert.ToString(textEdit1.EditValue))
                {
                    if (HotelCodeChange == false)
                    {
                        returnMessage msg = BelteTixMain.rClient.IsUsedAnyWhere(formName, otel.RecId);
                        if (msg.Message.ToString().Trim().Length > 0)
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", msg.Message.ToString().Trim()));
                            return;
                        }
                    }
                }                
                #endregion

                // A changed transfer region on a hotel that is in use only shows a warning. The
                // save still goes on.
                if (transBolgeDegisti)
                {
                    bool inUse = BelteTixMain.rClient.isUsingHotel(otel.RecId);
                    if (inUse)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", "Transfer Bölgesini değiştirdiniz...\r\n Bu Otelin rezervasyonlarını tekrar hesaplatınız."), BelteTixMain.kelimeKontrol("HotelEdit", "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }

            // Validate() must succeed and the user must answer Yes; otherwise the method ends
            // without a message.
            if (this.Validate() == true && MessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", "Kaydı Onaylıyor Musunuz?"), "Dikkat", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // EmptyControl receives the code text, the name text and the yetkiKodu lookup
                // value. It returns the message text to show, and any non-empty result stops the
                // save.
                string EmptyMessages = BelteTixMain.EmptyControl(textEdit1.Text, textEdit2.Text, Convert.ToString(yetkiKoduLookUpEdit.EditValue));
                if (EmptyMessages.Length > 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", EmptyMessages), BelteTixMain.kelimeKontrol("HotelEdit", "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    // GetValueOrDefault treats null the same as 0, so an unset country or Confirme
                    // value fails this check.
                    if (otel.CountryId.GetValueOrDefault() == 0)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", "Ülke seçilmemiş"), BelteTixMain.kelimeKontrol("HotelEdit", "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else if (otel.Confirme.GetValueOrDefault() == 0)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", "Otel Konfirmesi seçilmemiş"), BelteTixMain.kelimeKontrol("HotelEdit", "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else
                    {
                        // Only captions configured for the "Hotels" table with Forced equal to 1
                        // are checked. Captions whose CodeName is not Code1, Code2 or Code3 match
                        // no branch and are ignored.
                        List<CodeCaption> capList = BelteTixMain.codeCaptionList.Where(cl => cl.TableName == "Hotels" && cl.Forced == Convert.ToByte(1)).ToList();
                        string msg = "";
                        foreach (CodeCaption cap in capList)
                        {
                            string code = cap.CodeName;
                            msg = cap.Caption;
                            if (code == "Code1")
                            {
                                // Each code is read from its lookup when the lookup is visible,
                                // otherwise from its text edit. An empty string, such as the one
                                // the lookup's delete button sets, counts as missing.
                                if (string.IsNullOrEmpty(Convert.ToString(code1LookUpEdit.Visible ? code1LookUpEdit.EditValue : code1TextEdit.EditValue)))
                                {
                                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", "Lütfen " + msg + " Seçiniz..."));
                                    return;
                                }
                            }
                            if (code == "Code2")
                            {
                                if (string.IsNullOrEmpty(Convert.ToString(code2LookUpEdit.Visible ? code2LookUpEdit.EditValue : code2TextEdit.EditValue)))
                                {
                                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", "Lütfen " + msg + " Seçiniz..."));
                                    return;
                                }
                            }
                            if (code == "Code3")
                            {
                                if (string.IsNullOrEmpty(Convert.ToString(code3LookUpEdit.Visible ? code3LookUpEdit.EditValue : code3TextEdit.EditValue)))
                                {
                                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", "Lütfen " + msg + " Seçiniz..."));
                                    return;
                                }
                            }
                        }

                        // On failure, focus moves to the category lookup so the user can fill it
                        // in straight away.
                        if (otel.HotelCategoryId.GetValueOrDefault(0) == 0)
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", "Lütfen Kategori Seçiniz"));
                            lookUpEdit1.Focus();
                            return;
                        }


                        // The handler is detached so the bulk changes below do not raise
                        // otel_PropertyChanged. The duplicate room-type abort further down
                        // reattaches it before returning.
                        otel.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(otel_PropertyChanged);
                        if (islem == islemTipi.Yeni)
                        {
                            otel.State = BelteTix.Data.State.New;
                        }

                        // Null line and arrival numbers are sent as 0.
                        if (!otel.LineNummer.HasValue) { otel.LineNummer = 0; }
                        if (!otel.ArrivalNummer.HasValue) { otel.ArrivalNummer = 0; }

                        // The transfer region is always overwritten with Region, so any separate
                        // value it held is lost on save.
                        otel.TransferRegion = otel.Region;

                        // Trimming comes after CharacterCheck and the server check, so surrounding
                        // spaces never block a save but are removed before sending.
                        otel.HotelCode = otel.HotelCode.Trim();
                        otel.HotelName = otel.HotelName.Trim();
                        List<int> FeatureId = new List<int>();
                        List<int> HotelCompanies = new List<int>();

                        #region operetör bağlantıları için
                        List<HotelOperatorConnectionInfo> selectedConnections = new List<HotelOperatorConnectionInfo>();

                        // Reconciliation runs only if the connection list has entries. With an
                        // empty list, the existing operator services are left as they are.
                        if (oConnectionInfo.Any())
                        {
                            List<HotelOperatorConnectionInfo> checkedConnections = oConnectionInfo.Where(r => r.Check).ToList<HotelOperatorConnectionInfo>();
                            foreach (HotelOperatorConnectionInfo item in checkedConnections)
                            {
                                if (item != null)
                                    selectedConnections.Add(item);
                            }

                            //artık checki falseolan servisleri sil
                            foreach (HotelOperatorService operatorService in otel.HotelOperatorServices)
                            {
                                // Existing services whose ServiceId matches no checked
                                // connection's RecId are marked Deleted, so the server can remove
                                // them.
                                if (!(selectedConnections.Any(r => r.RecId == operatorService.ServiceId) == true))
                                {
                                    operatorService.State = BelteTix.Data.State.Deleted;
                                }
                            }
                            //statesi delete ve o operatora ait firmalar kayıt edilmemiş ise(yeni girilmiş gibi) 
                            //tamamen temizleidk
                            foreach (HotelOperatorService cl in otel.HotelOperatorServices.ToList())
                            {
                                // The loop runs over a copy so rows can be removed from the live
                                // collection. A Deleted row with RecId 0 was never stored, so it
                                // is dropped instead of being sent as a delete.
                                if (cl.State == BelteTix.Data.State.Deleted && cl.RecId == 0)
                                { otel.HotelOperatorServices.Remove(cl); }
                            }


                            // Adds a New service for each checked connection that has no matching
                            // row yet. Matched rows keep their current State.
                            foreach (HotelOperatorConnectionInfo connection in selectedConnections)
                            {
                                HotelOperatorService otelOperator = otel.HotelOperatorServices.Where(cl => cl.ServiceId == connection.RecId).FirstOrDefault();
                                if (otelOperator == null)
                                {
                                    HotelOperatorService newService = new HotelOperatorService();
                                    newService.ServiceId = connection.RecId;
                                    newService.IntegrationId = connection.IntegrationId;
                                    newService.State = BelteTix.Data.State.New;
                                    newService.OperatorId = connection.OperatorId;
                                    newService.HotelId = otel.RecId;
                                    otel.HotelOperatorServices.Add(newService);
                                }
                            }
                        }

                        #endregion

                        // Companies follow the same three steps as operator services, matched on
                        // CompanyId. Example: existing rows for companies 4 (RecId 12) and 6
                        // (RecId 0) with 4 and 9 checked give 6 marked Deleted and then removed, 9
                        // added as New, and 4 unchanged.
                        if (oCompanyInfo.Any())
                        {
                            List<HotelCompanyInfo> checkedCompanies = oCompanyInfo.Where(r => r.Check).ToList<HotelCompanyInfo>();
                            foreach (HotelCompanyInfo item in checkedCompanies)
                            {
                                if (item != null)
                                    HotelCompanies.Add(item.RecId);
                            }

                            //artık checki falseolan firmaları sil
                            foreach (HotelCompany cl in otel.HotelCompanies)
                            {
                                // CompanyId is converted with Convert.ToInt32 before the lookup in
                                // the list of checked ids.
                                if (!HotelCompanies.Contains(Convert.ToInt32(cl.CompanyId)))
                                {
                                    cl.State = BelteTix.Data.State.Deleted;
                                }
                            }
                            //statesi delete ve o operatora ait firmalar kayıt edilmemiş ise(yeni girilmiş gibi) 
                            //tamamen temizleidk
                            foreach (HotelCompany cl in otel.HotelCompanies.ToList())
                            {
                                // Removes companies that were added and unchecked again before
                                // ever being saved, so no delete is sent for them.
                                if (cl.State == BelteTix.Data.State.Deleted && cl.RecId == 0)
                                { otel.HotelCompanies.Remove(cl); }
                            }


                            foreach (int selectedCompanyId in HotelCompanies)
                            {
                                HotelCompany otelCompany = otel.HotelCompanies.Where(cl => cl.CompanyId == selectedCompanyId).FirstOrDefault();
                                if (otelCompany == null)
                                {
                                    HotelCompany newCompany = new HotelCompany();
                                    newCompany.CompanyId = selectedCompanyId;
                                    newCompany.State = BelteTix.Data.State.New;
                                    newCompany.HotelId = otel.RecId;
                                    otel.HotelCompanies.Add(newCompany);
                                }
                            }
                        }
                        // Features use the same sync, matched on FeatureId, and are skipped
                        // entirely when oFeatureInfo is empty.
                        if (oFeatureInfo.Any())
                        {
                            List<HotelFeatureInfo> checkedFeatures = oFeatureInfo.Where(r => r.Check).ToList<HotelFeatureInfo>();
                            foreach (HotelFeatureInfo item in checkedFeatures)
                            {
                                if (item != null)
                                    FeatureId.Add(item.RecId);
                            }

                            //artık checki falseolan özellikleri sil
                            foreach (HotelFeature cl in otel.HotelFeatures)
                            {
                                if (!FeatureId.Contains(Convert.ToInt32(cl.FeatureId)))
                                {
                                    cl.State = BelteTix.Data.State.Deleted;
                                }
                            }
                            //statesi delete ve o operatora ait Featurelar kayıt edilmemiş ise(yeni girilmiş gibi) 
                            //tamamen temizleidk
                            foreach (HotelFeature cl in otel.HotelFeatures.ToList())
                            {
                                if (cl.State == BelteTix.Data.State.Deleted && cl.RecId == 0)
                                { otel.HotelFeatures.Remove(cl); }
                            }


                            // Adds a New feature row for each checked id not already in
                            // otel.HotelFeatures.
                            foreach (int selectedFeatureId in FeatureId)
                            {
                                HotelFeature otelFeature = otel.HotelFeatures.Where(cl => cl.FeatureId == selectedFeatureId).FirstOrDefault();
                                if (otelFeature == null)
                                {
                                    HotelFeature newFeature = new HotelFeature();
                                    newFeature.FeatureId = selectedFeatureId;
                                    newFeature.State = BelteTix.Data.State.New;
                                    newFeature.HotelId = otel.RecId;
                                    otel.HotelFeatures.Add(newFeature);
                                }
                            }
                        }
                        // The check runs after the child collections have been changed, so a
                        // duplicate stops the save with those State changes already applied to
                        // otel.
                        if (otel.HotelRoomTypes.Count > 0)
                        {
                            foreach (HotelRoomType item in otel.HotelRoomTypes)
                            {
                                // Each row is counted together with every other row that has the
                                // same RoomTypeId and is neither Deleted nor Passive. Example: two
                                // active rows with RoomTypeId 3 give a count of 2, and the save
                                // stops.
                                List<HotelRoomType> HotelRoomTypes = otel.HotelRoomTypes.Where(p => p.RoomTypeId == item.RoomTypeId && p.State != BelteTix.Data.State.Deleted && p.Passive == false).ToList();
                                if (HotelRoomTypes.Count > 1)
                                {
                                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", "Aynı Oda Tipi Mevcut...\r\n"));
                                    // Reattaches the handler detached above, because this is the
                                    // only return after that point.
                                    otel.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(otel_PropertyChanged);
                                    return;
                                }
                            }
                        }

                        #region Otel Satıcalacak Operatorler
                        // Operators missing from usedOperator are marked Deleted. Unlike the
                        // blocks above, this always runs, so an empty usedOperator marks every
                        // authorized operator Deleted.
                        foreach (HotelAuthorizedOperatorList item in otel.HotelAuthorizedOperatorLists)
                        {
                            if (!usedOperator.Any(p => p.RecId == item.OperatorId))
                                item.State = BelteTix.Data.State.Deleted;
                        }
                        // Existing entries for used operators are marked Updated and missing ones
                        // are added as New, so every operator in usedOperator is sent with a
                        // State.
                        foreach (OperatorView item in usedOperator)
                        {
                            HotelAuthorizedOperatorList opList = otel.HotelAuthorizedOperatorLists.FirstOrDefault(p => p.OperatorId == item.RecId);
                            if (opList == null)
                            {
                                opList = new HotelAuthorizedOperatorList();
                                opList.HotelId = otel.RecId;
                                opList.OperatorId = item.RecId;
                                opList.State = BelteTix.Data.State.New;
                                otel.HotelAuthorizedOperatorLists.Add(opList);
                            }
                            else
                            {
                                opList.State = BelteTix.Data.State.Updated;
                            }
                        }
                        #endregion

                        // The call returns before the server answers. rClient_UpdateHotelCompleted
                        // receives the result.
                        BelteTixMain.rClient.UpdateHotelAsync(otel, rClient_UpdateHotelCompleted);

                        // Shows the wait form only if it is not already visible, so it is not
                        // opened twice.
                        if (!BelteTixMain.Splash.IsSplashFormVisible)
                            BelteTixMain.Splash.ShowWaitForm();

                    }
                }
            }
        }

        /// <summary>
        /// Returns false as soon as HotelCode or HotelName contains any of the listed characters.
        /// Example: a code of "AB/1" contains "/" and fails.
        /// </summary>
        private bool CharacterCheck()
        {
            bool returnValue = true;
            // The six characters are the single quote, backslash, slash, equals sign, greater-than
            // and less-than.
            string invalidChars = "'\\/=><";

            // Each character is turned into a one-character string and searched for in both
            // fields. The loop stops at the first match.
            foreach (string s in invalidChars.Select(c => c.ToString()))
            {
                if (otel.HotelCode.Contains(s) || otel.HotelName.Contains(s))
                {
                    returnValue = false;
                    break;
                }
            }

            return returnValue;
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// A closing confirmation appears only when otel.State is Updated, so other states close
        /// without asking.
        /// </summary>
        private void UserEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // EndEdit runs first so a value still being edited is written to otel before its State
            // is read.
            hotelBindingSource.EndEdit();

            if (otel.State == BelteTix.Data.State.Updated)
            {
                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", "Değişiklik Yaptınız.Çıkışı Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol("HotelEdit", "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    // Answering No cancels the close and leaves the form open with its edits.
                    e.Cancel = true;
                }
            }
        }



        /// <summary>
        /// Escape closes the form. It then asks for confirmation through UserEdit_FormClosing if
        /// there are changes.
        /// </summary>
        private void UserEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // While lookUpEdit3 or crossHotelSpinEdit has its popup open, Escape is left for
                // the popup instead of closing the form.
                if (lookUpEdit3.IsPopupOpen == false && crossHotelSpinEdit.IsPopupOpen == false)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// The sender is cast to GridLookUpEdit, so this handler must only be attached to controls
        /// of that type.
        /// </summary>
        private void code1LookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The delete button sets an empty string rather than null. The forced-code check in
            // SaveChanges treats the empty string as missing.
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                ((GridLookUpEdit)sender).EditValue = "";
            }
        }

        /// <summary>
        /// Translates the form and radio-group texts, shows whether the hotel is in use, and reads
        /// the code-change flag from the registry.
        /// </summary>
        private void HotelEdit_Load(object sender, EventArgs e)
        {
            this.localize(false, this.Name);
            for (int i = 0; i < radioGroup1.Properties.Items.Count; i++)
            {
                // Radio item descriptions are translated one by one and written back in place.
                radioGroup1.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, radioGroup1.Properties.Items[i].Description);
            }

            ExportExcelTool.ChangeControlDefaults(searchLookUpEdit3);
            ExportExcelTool.ChangeControlDefaults(searchLookUpEdit4);
            ExportExcelTool.ChangeControlDefaults(lookUpEdit5);

            // Any error from the in-use check is swallowed, leaving kullanimlabel with whatever
            // text it already had.
            try
            {
                bool inUse = BelteTixMain.rClient.isUsingHotel(otel.RecId);
                if (inUse)
                {
                    kullanimlabel.Text = BelteTixMain.kelimeKontrol("HotelEdit", "Otel Kullanımda");
                }
                else
                {
                    kullanimlabel.Text = "";
                }

            }
            catch { }

            // CreateSubKey opens HKEY_CURRENT_USER\Software\BelteTix, creating the key if it is
            // missing, and the key is disposed after use.
            using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\BelteTix"))
            {
                string[] valueNames = key.GetValueNames();
                // When the value does not exist it is written as "0", and HotelCodeChange keeps
                // its current value for this session.
                if (!valueNames.Contains("HotelCodeChange"))
                {
                    key.SetValue("HotelCodeChange", "0");
                }
                else
                {
                    string codeChangeValue = Convert.ToString(key.GetValue("HotelCodeChange")).Trim();
                    // Any trimmed value other than "0" turns the flag on. For example, "1" or
                    // "yes" gives true, and " 0 " gives false.
                    HotelCodeChange = (codeChangeValue == "0") ? false : true;
                }
            }
        }


        /// <summary>
        /// Keeps the focused room type's State current. When its room type changes, this handler
        /// fills its remark and warns about duplicates.
        /// </summary>
        private void gridView4_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (gridView4.RowCount > 0)
            {
                HotelRoomType currentRoomType = (HotelRoomType)gridView4.GetFocusedRow();
                if (currentRoomType != null)
                {
                    // Rows already marked New stay New, so they are inserted rather than updated.
                    if (currentRoomType.State != BelteTix.Data.State.New)
                    {
                        currentRoomType.State = BelteTix.Data.State.Updated;
                    }
                }


                //Aynı oda olduğunda uyarı vermek için
                if (e.Column == colRoomTypeId)
                {
                    // Fills in an empty remark from the matching entry in
                    // BelteTixMain.RoomTypeList. A remark already typed is kept.
                    if (string.IsNullOrEmpty(currentRoomType.Remark))
                    {
                        currentRoomType.Remark = BelteTixMain.RoomTypeList.Where(r => r.RecId == currentRoomType.RoomTypeId).Select(r => r.Remark).FirstOrDefault();
                    }


                    // This first count ignores Passive rows but, unlike SaveChanges, includes
                    // Deleted ones. A count above 1 means another active row already has this room
                    // type.
                    List<HotelRoomType> HotelRoomTypes = otel.HotelRoomTypes.Where(p => p.RoomTypeId == currentRoomType.RoomTypeId && p.Passive == false).ToList();

                    if (HotelRoomTypes.Count > 1)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", "Aynı Oda Tipi Mevcut...\r\n"));
                        // After the warning, barButtonItem3 is clicked in code, and the handler
                        // stops without the passive check below.
                        barButtonItem3.PerformClick();
                        return;
                    }
                    else
                    {
                        // This second count includes Passive rows, so a clash only with a passive
                        // row gets its own message.
                        HotelRoomTypes = otel.HotelRoomTypes.Where(p => p.RoomTypeId == currentRoomType.RoomTypeId).ToList();
                        if (HotelRoomTypes.Count > 1)
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", "Aynı Oda Tipi Pasif Olarak Mevcut...\r\n"));
                            barButtonItem3.PerformClick();
                            return;
                        }
                    }


                }
            }
        }

        private void gridView4_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
        }

        /// <summary>
        /// Posts the focused row's edits whenever focus moves to another column, so
        /// CellValueChanged and validation see committed values.
        /// </summary>
        private void gridView4_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            gridView4.UpdateCurrentRow();
        }

        /// <summary>
        /// Starts each new room-type row as New for this hotel, with MaxAdult, MaxChildren,
        /// MaxGuest and MinPaidAdult set to 0.
        /// </summary>
        private void gridView4_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            HotelRoomType currentRoomType = (HotelRoomType)gridView4.GetFocusedRow();
            if (currentRoomType != null)
            {
                currentRoomType.State = BelteTix.Data.State.New;
                currentRoomType.HotelId = otel.RecId;
                currentRoomType.MaxAdult = Convert.ToByte(0);
                currentRoomType.MaxChildren = Convert.ToByte(0);
                currentRoomType.MaxGuest = Convert.ToByte(0);
                currentRoomType.MinPaidAdult = Convert.ToByte(0);
            }
        }

        /// <summary>
        /// Shows row validation errors in a translated message box.
        /// </summary>
        private void gridView4_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            // NoAction turns off the grid's own handling of the invalid row, so only the message
            // box below appears.
            e.ExceptionMode = ExceptionMode.NoAction;
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", e.ErrorText), BelteTixMain.kelimeKontrol("HotelEdit", "Hata"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
