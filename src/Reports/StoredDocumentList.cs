/*
 * Lists uploaded documents for an upload-date period and a document-type text, and adds open and
 * delete buttons to the toolbar. Opening, from the button or a double-click on the grid, fetches
 * the focused row's full record, writes its bytes under a temporary folder and passes that path to
 * Process.Start. Deleting asks for confirmation, calls the service, then reloads through List.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace BelteTix.Reports
{
    /// <summary>Mobil Dökümanlar: the documents the mobile application uploaded in the period (of a type),
    /// opened from the list or deleted.</summary>
    public class StoredDocumentList : ReportFilterForm
    {
        internal readonly DateEdit dateBegin, dateEnd;
        internal readonly TextEdit typeEdit;
        protected internal readonly BarButtonItem openItem = new BarButtonItem { Caption = "Aç" };
        protected internal readonly BarButtonItem deleteItem = new BarButtonItem { Caption = "Sil" };

        public StoredDocumentList() : base("Mobil Dökümanlar")
        {
            (dateBegin, dateEnd) = PeriodFilter("date", "Yükleme Tarihi");
            typeEdit = TextFilter("typeEdit", "Döküman Tipi");
            // Each item is inserted at link position 1, so deleteItem goes in first and openItem,
            // inserted after it, ends up before it: Aç then Sil.
            foreach (var item in new[] { deleteItem, openItem })
            {
                barManager1.Items.Add(item);
                bar1.LinksPersistInfo.Insert(1, new LinkPersistInfo(item));
            }
            openItem.ItemClick += (s, e) => OpenFocused();
            deleteItem.ItemClick += (s, e) => DeleteFocused();
            gridView1.DoubleClick += (s, e) => OpenFocused();
            Column("RecordDate", "Yükleme Tarihi");
            Column("DocumentType", "Tip");
            Column("FileName", "Dosya");
            Column("Voucher", "Voucher");
            Column("Remark", "Açıklama");
            Column("RecordUser", "Yükleyen");
        }

        protected override IList LoadRows() => BelteTixMain.rClient.GetStoredDocumentList(Day(dateBegin), Day(dateEnd), TextOf(typeEdit));

        /// <summary>Writes the focused document's file to the temporary folder and opens it; the path
        /// written (null when nothing is focused).</summary>
        public string OpenFocused()
        {
            // No focused row, or a row that is not a StoredDocument, ends the method before any
            // request.
            if (!(gridView1.GetFocusedRow() is StoredDocument row)) return null;
            var document = BelteTixMain.rClient.GetStoredDocument(row.RecId);
            // A missing document or null content returns null and writes nothing.
            if (document?.Content == null) return null;
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "BelteTix", "Documents")).FullName;
            // The RecId prefix keeps files with the same name apart, Path.GetFileName drops any
            // folder part, and a blank name becomes "document", so record 42 with no name gives
            // 42_document.
            string path = Path.Combine(folder, document.RecId + "_" + Path.GetFileName(string.IsNullOrWhiteSpace(document.FileName) ? "document" : document.FileName));
            File.WriteAllBytes(path, document.Content);
            // A failure to start the file only shows a warning with its path, and the written path
            // is still returned.
            try { System.Diagnostics.Process.Start(path); }
            catch (Exception)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Dosya açılamadı", false) + "\n" + path, BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return path;
        }

        /// <summary>Deletes the focused document after the user's yes and lists again.</summary>
        public void DeleteFocused()
        {
            if (!(gridView1.GetFocusedRow() is StoredDocument row)) return;
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kayıt silinsin mi?", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            BelteTixMain.rClient.DeleteStoredDocument(row.RecId);
            List();
        }
    }
}
