/*
 * Handles the ticket list form's toolbar clicks and its first display. Two clicks open child
 * windows inside the main form, one of them only after a check against the user's own or group
 * form rights, and another click resets the layout. When first shown, the form restores grid and
 * layout settings, sets up the code column editors, sets the date range to today and loads the
 * data. It then reads edit, new and cancel permissions into flags that control the grid's new-item
 * row and a button. A wait form stays up for the whole show sequence.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using BelteTix.Data;
using Renlator.Library;
using BelteTix.Import;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class TicketList : XtraForm
    {
        private void barButtonItem1_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            TicketTempForm ioclTemp = new TicketTempForm();
            // The child window is parented to whichever open form is registered under the name
            // MainForm.
            ioclTemp.MdiParent = Application.OpenForms["MainForm"];
            ioclTemp.Show();
        }

        private void barButtonItem14_ItemClick(object sender, ItemClickEventArgs e)
        {

            // Rights come from the user's own list when UseGroupRight is null or 0, otherwise from
            // the user's group. Either way, access needs at least one entry whose trimmed FormName
            // matches and whose Allowed is 1; otherwise a message is shown and no window opens.
            if (BelteTixMain.bizimUser.UseGroupRight == null || BelteTixMain.bizimUser.UseGroupRight == 0)
            {

                if (BelteTixMain.bizimUser.UserFormRights.Where(cl => cl.FormName.Trim() == "CrossDefination" && cl.Allowed == 1).Count() == 0)
                {

                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bu ekran için yetkiniz yok"));
                    return;
                }
            }
            else
            {
                if (BelteTixMain.bizimUser.UserGroup1.UserGroupFormRights.Where(cl => cl.FormName.Trim() == "CrossDefination" && cl.Allowed == 1).Count() == 0)
                {

                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bu ekran için yetkiniz yok"));
                    return;
                }
            }

            CrossDefination ioclTemp = new CrossDefination();

            // Owner and MdiParent both point to the main form, so the child opens inside it.
            ioclTemp.Owner = Application.OpenForms["MainForm"];
            ioclTemp.MdiParent = Application.OpenForms["MainForm"];
            ioclTemp.Show();
        }

        private void barButtonItem15_ItemClick(object sender, ItemClickEventArgs e)
        {
            BelteTixMain.resetLayout(layoutControl1, this.Name);
        }

        private void TicketList_Shown(object sender, EventArgs e)
        {
            // The wait form is shown only if it is not already visible and closed at the end only
            // if it is visible, so an already visible splash is used rather than opened twice.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }

            // The checkbox state is read from a stored value keyed by form name plus control name,
            // falling back to its current state as text; Convert.ToBoolean accepts "True" or
            // "False" in any letter case.
            checkEdit1.Checked = Convert.ToBoolean(ExportExcelTool.LoadRegedit(this.Name + checkEdit1.Name, checkEdit1.Checked.ToString()));
            // The cast keeps the boxed value an Int16 rather than an Int32.
            barEditItem2.EditValue = (short)1;

            BelteTixMain.loadGrid(this.Name, gridControl1);
            BelteTixMain.loadGrid(this.Name, gridControl3);
            BelteTixMain.loadGrid(this.Name, gridControl2);
            BelteTixMain.loadGrid(this.Name, gridControl4);
            BelteTixMain.loadGrid(this.Name, gridControl5);
            BelteTixMain.loadGrid(this.Name, gridControl6);
            BelteTixMain.AddDefaultLayout(this.layoutControl1, this.Name);
            BelteTixMain.loadlayout(this.Name, this.layoutControl1);

            CodeCaption codeCaption1 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code1" && cl.TableName == "Tickets").FirstOrDefault();
            CodeCaption codeCaption2 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code2" && cl.TableName == "Tickets").FirstOrDefault();
            CodeCaption codeCaption3 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code3" && cl.TableName == "Tickets").FirstOrDefault();

            // A lookup editor replaces the plain column editor only when the caption has default
            // values; otherwise the column keeps its designer editor and the binding source stays
            // unbound.
            if (codeCaption1.CodeDefaults.Count > 0)
            {
                colCode1.ColumnEdit = repositoryCode1;
                codeDefaultsBindingSource.DataSource = codeCaption1.CodeDefaults;
            }

            if (codeCaption2.CodeDefaults.Count > 0)
            {
                colCode2.ColumnEdit = repositoryCode2;
                codeDefaultsBindingSource1.DataSource = codeCaption2.CodeDefaults;
            }

            if (codeCaption3.CodeDefaults.Count > 0)
            {
                colCode3.ColumnEdit = repositoryCode3;
                codeDefaultsBindingSource2.DataSource = codeCaption3.CodeDefaults;
            }

            // Both ends of the range start at today before datayenile loads the data.
            this.beginDateEdit.DateTime = DateTime.Today;
            this.endDateEdit.DateTime = DateTime.Today;

            oTool.checklayoutRight("Tickets", layoutControl1);
            datayenile();


            #region yetki

            // The first authority entry for Tickets marked Genel supplies the RecId that every
            // SecControl call below checks against.
            var tAuthority = BelteTixMain.AuthorityList.Where(cl => cl.FormName == "Tickets" && cl.Remark == "Genel").Select(cl => new { RecId = cl.RecId }).FirstOrDefault();

            int tParid = tAuthority.RecId;

            // An empty trimmed result from SecControl means the operation is allowed; the flags
            // are only ever set to true here.
            string sonuc = BelteTixMain.SecControl("Tickets", tParid, islemTipi.Duzeltme).ToString().Trim();
            if (sonuc.Length == 0)
            {
                duzeltYetkili = true;
            }

            sonuc = BelteTixMain.SecControl("Tickets", tParid, islemTipi.Yeni).ToString().Trim();
            if (sonuc.Length == 0)
            {
                yeniYetkli = true;
            }

            sonuc = BelteTixMain.SecControl("Tickets", tParid, islemTipi.Iptal).ToString().Trim();
            if (sonuc.Length == 0)
            {
                iptalYetkili = true;
            }

            // Without new-record permission the grid shows no new-item row; with it, the row sits
            // at the bottom.
            if (!yeniYetkli)
            {
                bandedGridView1.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
            }
            else
            {
                bandedGridView1.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            }

            // simpleButton4 is only disabled here and never re-enabled.
            if (!iptalYetkili)
            {
                simpleButton4.Enabled = false;
            }

            sonuc = BelteTixMain.SecControl("Tickets", tParid, islemTipi.Kilit).ToString().Trim();
            #endregion


            // Custom summaries leave the values to the view's CustomSummaryCalculate handler; the
            // format shows thousands separators and up to two decimals.
            this.bandedGridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                                        new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Custom, "CollectAmount", this.colCollectAmount, "0:###,###,###.##", "1"),
                                        new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Custom, "Discount", this.colDiscount, "0:###,###,###.##", "1"),
                                        new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Custom, "NetPrice", this.colNetPrice, "0:###,###,###.##", "1"),
                                        new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Custom, "DiscountPlus", this.colNetPrice, "0:###,###,###.##", "1"),
                                        new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Custom, "TourPrice", this.colTourPrice, "0:###,###,###.##", "1")
            });

            // Each radio item's description is passed through kelimeKontrol with the form name,
            // and the result replaces the text in place.
            for (int i = 0; i < repositoryItemRadioGroup1.Items.Count; i++)
            {
                repositoryItemRadioGroup1.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, repositoryItemRadioGroup1.Items[i].Description);
            }

            // The lookup shows each entry's Remark and stores its value property in the cell.
            repositoryItemLookUpEdit26.DataSource = BelteTixMain.TicketNoShowTypeList;
            repositoryItemLookUpEdit26.DisplayMember = "Remark";
            repositoryItemLookUpEdit26.ValueMember = "value";

            // Localization runs after the captions above are set.
            this.localize(false, this.Name);
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on explicit disposal, before the base form
            // releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
