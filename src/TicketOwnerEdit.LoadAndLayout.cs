using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>The part of the ticket entry (a ticket owner's tickets): the total line's
    /// rows, the opening of the screen (layouts, rights, the owner and its tickets) and the saving of the ticket grid's
    /// layout as a named report.</summary>
    public partial class TicketOwnerEdit
    {
        /// <summary>One ticket's net price in its currency, summed by currency into the total line.</summary>
        private class totals
        {
            public string Curr { get; set; }
            public decimal Amount { get; set; }
        }

        /// <summary>Opens on the owner that Show named (a new one for 0): the saved grid and panel layouts, the user's
        /// rights on the "Genel" authority of TicketOwners, the owner's remark and its tickets.</summary>
        private void TicketOwnerEdit_Load(object sender, EventArgs e)
        {
            BelteTixMain.loadGrid(Name, gridControl3);
            BelteTixMain.loadGrid(Name, gridControl2);
            BelteTixMain.loadGrid(Name, gridControl4);
            BelteTixMain.loadGrid(Name, gridControl5);
            BelteTixMain.loadGrid(Name, gridControl6);
            BelteTixMain.AddDefaultLayout(layoutControl1, Name);
            BelteTixMain.loadlayout(Name, layoutControl1);

            var authority = BelteTixMain.AuthorityList.FirstOrDefault(cl => cl.FormName == "TicketOwners" && cl.Remark == "Genel");
            if (authority != null)
            {
                duzeltYetkili = BelteTixMain.YetkiKontrol("TicketOwners", authority.RecId, islemTipi.Duzeltme);
                yeniYetkli = BelteTixMain.YetkiKontrol("TicketOwners", authority.RecId, islemTipi.Yeni);
                iptalYetkili = BelteTixMain.YetkiKontrol("TicketOwners", authority.RecId, islemTipi.Iptal);
                kopyaYetkili = BelteTixMain.YetkiKontrol("TicketOwners", authority.RecId, islemTipi.Kopyala);
            }
            bandedGridView1.OptionsView.NewItemRowPosition = yeniYetkli ? NewItemRowPosition.Bottom : NewItemRowPosition.None;
            simpleButton4.Enabled = iptalYetkili;

            oTicketOwner = (lnOwnerId > 0 ? BelteTixMain.rClient.GetTicketOwnerlist().FirstOrDefault(o => o.RecId == lnOwnerId) : null) ?? new TicketOwner();
            textEdit2.EditValue = oTicketOwner.Remark;
            OwnerChanged = false;
            pivotReportBindingSource.DataSource = BelteTixMain.rClient.GetPivotReportList().Where(p => p.Category == category).ToList();

            this.localize(false, Name);
            datayenile();
        }

        /// <summary>Saves the ticket grid's layout: over the report chosen in the bar, or as a new report with the code
        /// and remark of the popup; then the report list is read again.</summary>
        public void UpdateGridLoyat()
        {
            if (XtraMessageBox.Show(this, BelteTixMain.kelimeKontrol(Name, "Kaydı onaylıyormusunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            int reportId = Convert.ToInt32(barEditItem2.EditValue as string == "" ? 0 : barEditItem2.EditValue ?? 0);
            PivotReport report;
            if (reportId != 0)
            {
                report = BelteTixMain.rClient.GetPivotReport(reportId);
                report.State = State.Modified;
            }
            else
            {
                if (string.IsNullOrEmpty(codeTextEdit.Text))
                    return;
                report = new PivotReport { Code = codeTextEdit.Text, Remark = remarkTextEdit.Text, State = State.Added };
            }
            report.Category = category;
            report.UserCode = BelteTixMain.bizimUser.UserCode;
            using (var stream = new MemoryStream())
            {
                gridControl3.MainView.SaveLayoutToStream(stream);
                report.XmlData = Encoding.UTF8.GetString(stream.ToArray());
            }
            returnMessage message = BelteTixMain.rClient.UpdatePivotReport(report);
            if (message.ErrorType != 0)
            {
                XtraMessageBox.Show(this, message.Message, BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            popupControlContainer3.Hide();
            pivotReportBindingSource.DataSource = BelteTixMain.rClient.GetPivotReportList().Where(p => p.Category == category).ToList();
            codeTextEdit.Text = string.Empty;
            remarkTextEdit.Text = string.Empty;
        }
    }
}
