/*
 * Lists the stored report layouts of the chosen category, and also the deleted ones when the check
 * is ticked, then adds or deletes layouts from the bar. Yeni opens a file picker and hands the
 * file to AddLayout, which uploads it with a number-prefixed name and an MD5 hash. Sil marks the
 * focused layout deleted after a yes. Both actions end in List(), which reloads the grid through
 * LoadRows with the current filter values. The category lookup is filled on Load from
 * BelteTixMain.ReportKatgorileri, sorted by number.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>Kullanıcı Raporları: the report layouts the users stored for each report category (the
    /// layouts the report screens offer and ReportTool syncs into the report folder); a layout file is
    /// added to a category, or a layout is marked deleted.</summary>
    public class UserReportDesigns : Reports.ReportFilterForm
    {
        internal readonly LookUpEdit categoryLookUp;
        internal readonly CheckEdit deletedCheck;
        protected internal readonly BarButtonItem newItem = new BarButtonItem { Caption = "Yeni" };
        protected internal readonly BarButtonItem deleteItem = new BarButtonItem { Caption = "Sil" };

        public UserReportDesigns() : base("Kullanıcı Raporları")
        {
            categoryLookUp = LookupFilter("categoryLookUp", "Rapor Kategorisi", null, "Remark");
            deletedCheck = CheckFilter("deletedCheck", "Silinenler de");
            foreach (var item in new[] { deleteItem, newItem })
            {
                barManager1.Items.Add(item);
                // Each item is inserted at link index 1. deleteItem goes in first and newItem then
                // pushes it along, so the bar reads: first existing link, Yeni, Sil, then the
                // rest.
                bar1.LinksPersistInfo.Insert(1, new LinkPersistInfo(item));
            }
            newItem.ItemClick += (s, e) => ChooseLayout();
            deleteItem.ItemClick += (s, e) => DeleteFocused();
            Column("ReportKategori", "Kategori No");
            Column("KategoriName", "Kategori");
            Column("ReportFileName", "Dosya");
            Column("UpdateDate", "Güncelleme");
            Column("Deleted", "Silindi");
            Load += (s, e) =>
            {
                // The category number goes into RecId and the shown text joins the number and its
                // caption. For example, category 17 with caption "X" shows as "17 X".
                categoryLookUp.Properties.DataSource = BelteTixMain.ReportKatgorileri.OrderBy(k => k.Key).Select(k => new ContractRemarkId { RecId = k.Key, Remark = k.Key + " " + k.Value }).ToList();
                List();
            };
        }

        /// <summary>
        /// Passes the chosen category number and the deleted check's state to the server query.
        /// </summary>
        protected override IList LoadRows() => BelteTixMain.rClient.GetUserReportDesigns(Id(categoryLookUp), deletedCheck.Checked);

        void ChooseLayout()
        {
            // The filter offers .repx layouts first, with any file as a second choice.
            using (var dialog = new OpenFileDialog { Filter = "Rapor (*.repx)|*.repx|*.*|*.*" })
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    AddLayout(dialog.FileName);
        }

        /// <summary>Stores the layout file for the chosen category, named with the category's number as
        /// ReportTool expects ("017_Name.repx"); false (after telling why) when no category is chosen.</summary>
        public bool AddLayout(string path)
        {
            int category = Id(categoryLookUp);
            // A category number of 0 counts as none chosen. The warning is assembled from words
            // translated through kelimeKontrol.
            if (category == 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Rapor Kategorisi", false) + " " + BelteTixMain.kelimeKontrol(Name, "seçiniz", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Pads the number to three digits: 17 gives "017", while 1234 stays "1234" because
            // PadLeft never cuts.
            string prefix = category.ToString().PadLeft(3, '0');
            // A file whose name already starts with the padded number keeps its name. For category
            // 17, "Name.repx" is sent as "017_Name.repx".
            string name = Path.GetFileName(path);
            byte[] file = File.ReadAllBytes(path);
            // The hash is the MD5 of the file's bytes as upper-case hex with the dashes removed.
            // KategoriName is empty when the number is missing from ReportKatgorileri. The record
            // goes out as State.New.
            using (var md5 = MD5.Create())
                BelteTixMain.rClient.updateReport(new AgencyReport
                {
                    ReportKategori = category,
                    KategoriName = BelteTixMain.ReportKatgorileri.TryGetValue(category, out var caption) ? caption : "",
                    ReportFileName = name.StartsWith(prefix) ? name : prefix + "_" + name,
                    ReportHash = BitConverter.ToString(md5.ComputeHash(file)).Replace("-", ""),
                    ReportFile = file,
                    Deleted = 0,
                    UpdateDate = DateTime.Now,
                    State = State.New,
                });
            // Reloads the grid so the new layout shows under the current filters.
            List();
            return true;
        }

        /// <summary>Marks the focused layout deleted (ReportTool then removes its file) after the user's yes.</summary>
        public void DeleteFocused()
        {
            // Does nothing when no row is focused, when the focused row is not an AgencyReport, or
            // when the row is already deleted.
            if (!(gridView1.GetFocusedRow() is AgencyReport row) || row.Deleted != 0) return;
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kayıt silinsin mi?", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // Edits the record as the server returns it for this RecId, not the grid's row object.
            var stored = BelteTixMain.rClient.getReport(row.RecId);
            stored.Deleted = 1;
            stored.UpdateDate = DateTime.Now;
            // Marks the record as a change to an existing one, unlike the New state AddLayout
            // sends.
            stored.State = State.Updated;
            BelteTixMain.rClient.updateReport(stored);
            List();
        }
    }
}
