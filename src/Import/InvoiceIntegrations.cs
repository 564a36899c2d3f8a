/*
 * Reads e-invoice data into the form's `imports` list, shows it in the grid, and keeps a JSON
 * snapshot of that list next to the chosen file. Picking a transfer type reveals the path editor
 * and start button; the start button either parses an XML file of Invoice elements or reloads a
 * JSON list written earlier. The list, the path text in `sb_FilePath` and the grid binding are
 * shared by every handler. Each later edit (adding a note, marking a row imported, dropping rows)
 * changes the list, rewrites the JSON file and rebinds the grid. Double-clicking a row shows that
 * invoice's raw XML as a tree.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraEditors;
using System.Xml;
using BelteTix.Framework;
using BelteTix.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using System.Runtime;
using System.Xml.Linq;
using HtmlAgilityPack;
using DevExpress.XtraBars;
using System.Globalization;

namespace BelteTix.Import
{
    public partial class InvoiceIntegrations : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Starts as XML, but the start button stays hidden until the combo selection handler runs
        /// and sets this again.
        /// </summary>
        public InvoiceImportType importType = InvoiceImportType.XML;
        /// <summary>
        /// Rows shown in the grid and written to the JSON file; rebuilt on every start and replaced
        /// wholesale when rows are dropped.
        /// </summary>
        List<ImportInvoiceDto> imports = new List<ImportInvoiceDto>();
        /// <summary>
        /// Set only by the close-invoice handler, which also passes it to the match dialog.
        /// </summary>
        ImportInvoiceDto selected;
        public InvoiceIntegrations()
        {
            InitializeComponent();
        }

        private void InvoiceIntegrations_Load(object sender, EventArgs e)
        {
            this.localize(false, this.Name);
        }

        /// <summary>
        /// Index 0 selects XML and index 1 selects JSON; any other index only hides the path
        /// controls. With the designer sizes, the start button moves to X = 260 + 166 + 10 = 436,
        /// just right of the path editor.
        /// </summary>
        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            lc_filePath.Visible = false;
            sb_FilePath.Visible = false;
            if (comboBoxEdit1.SelectedIndex == 0)
            {
                importType = InvoiceImportType.XML;
                lc_filePath.Visible = true;
                sb_FilePath.Visible = true;

                Point referencePoint = sb_FilePath.Location;
                Point targetObjectPosition = sb_Start.Location;

                targetObjectPosition.X = referencePoint.X + sb_FilePath.Width + 10;

                sb_Start.Location = targetObjectPosition;
            }
            if (comboBoxEdit1.SelectedIndex == 1)
            {
                importType = InvoiceImportType.JSON;
                lc_filePath.Visible = true;
                sb_FilePath.Visible = true;

                Point referencePoint = sb_FilePath.Location;
                Point targetObjectPosition = sb_Start.Location;

                targetObjectPosition.X = referencePoint.X + sb_FilePath.Width + 10;

                sb_Start.Location = targetObjectPosition;
            }
            sb_Start.Visible = true;
        }

       

        private void btnEdtFilePath_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The path editor has a single button, index 0. The two branches differ only in the
            // file filter they offer.
            if (e.Button.Index == 0)
            {
                if (importType == InvoiceImportType.XML)
                {

                    using (OpenFileDialog openFileDialog = new OpenFileDialog())
                    {
                        openFileDialog.Filter = "XML dosyaları|*.xml|Tüm dosyalar|*.*";
                        openFileDialog.FilterIndex = 1;
                        openFileDialog.Title = "Lütfen Aktarım Yapılacak Dosyayı Seçiniz";



                        if (openFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            sb_FilePath.EditValue = openFileDialog.FileName;
                        }
                    }
                }
                if (importType == InvoiceImportType.JSON)
                {

                    using (OpenFileDialog openFileDialog = new OpenFileDialog())
                    {
                        openFileDialog.Filter = "Json dosyaları|*.json|Tüm dosyalar|*.*";
                        openFileDialog.FilterIndex = 1;
                        openFileDialog.Title = "Lütfen Aktarım Yapılacak Dosyayı Seçiniz";



                        if (openFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            sb_FilePath.EditValue = openFileDialog.FileName;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The grid is cleared before the path is checked, so a missing or unreadable path leaves
        /// an empty grid rather than the previous results.
        /// </summary>
        private void sb_Start_Click(object sender, EventArgs e)
        {

            imports = new List<ImportInvoiceDto>();
            setDatasource();

            if (string.IsNullOrEmpty(sb_FilePath.Text))
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Dosya seçiniz", false));
                return;
            }

            if (!System.IO.File.Exists(sb_FilePath.Text))
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Dosya bulunamadı", false));
                return;
            }

            if (importType == InvoiceImportType.XML)
                ImportFromXml();
            if (importType == InvoiceImportType.JSON)
                ImportLastJsonFile();

        }

        /// <summary>
        /// Expects the document's top-level node to be named ElementList, with Invoice elements
        /// directly under it; LocalName ignores any namespace prefix, so both prefixed and
        /// unprefixed names match. Anything else at either level is skipped.
        /// </summary>
        public void ImportFromXml()
        {

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(sb_FilePath.Text);

            XmlNodeList elemList = xmlDoc.ChildNodes;
            NumberFormatInfo nfi = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;

            // Ids run 1, 2, 3… in file order; UpdateSelectedRowAndSaveJson later finds rows by
            // this Id.
            int i = 1;

            foreach (XmlNode item in xmlDoc)
            {
                if (item.LocalName == "ElementList")
                {
                    foreach (XmlNode child in item)
                    {
                        if (child.LocalName == "Invoice")
                        {
                            ImportInvoiceDto dto = new ImportInvoiceDto();

                            dto.Id = i;
                            i++;
                            // Defaults to 1 so an invoice without a PricingExchangeRate element
                            // still has a usable rate.
                            dto.Rate = 1;

                            foreach (XmlNode child2 in child)
                            {
                                // An exception inside one child element is swallowed, so that
                                // field keeps its default value and parsing carries on with the
                                // next child.
                                try
                                {
                                    if (child2.Name == "cbc:Note")
                                    {
                                        if (child2.InnerText.Contains("JSON{") && child2.InnerText.Contains("VoucherNo"))
                                        {
                                            string val = child2.InnerText;
                                            // Cuts from the first '{' to the first '}' inclusive,
                                            // so only a flat object is captured whole. For
                                            // example, text like
                                            // `JSON{"VoucherNo":"V1","Name":"N"} ...` yields
                                            // `{"VoucherNo":"V1","Name":"N"}`.
                                            string json = val.Substring(val.IndexOf("{"), val.IndexOf("}") - val.IndexOf("{") + 1);
                                            dynamic parameterJson = JsonConvert.DeserializeObject(json);
                                            dto.Voucher = parameterJson.VoucherNo;
                                            dto.Guest = parameterJson.Name;
                                        }
                                        else if (child2.InnerText.Contains("#acc#"))
                                        {
                                            // The note is split on '|': the part before holds the
                                            // guest and the part after holds the voucher. For
                                            // example, "#acc# N|V1" gives the guest "N" and the
                                            // voucher "V1"; only leading spaces are trimmed from
                                            // the guest.
                                            dto.Voucher = child2.InnerText.Split('|')[1];
                                            dto.Guest = child2.InnerText.Split('|')[0].Replace("#acc#", "").TrimStart();
                                        }
                                        continue;
                                    }
                                    else if (child2.Name == "cbc:ID")
                                    {
                                        dto.InvoiceNo = child2.InnerText;
                                        continue;
                                    }
                                    else if (child2.Name == "cbc:IssueDate")
                                    {
                                        dto.InvoiceDate = Convert.ToDateTime(child2.InnerText);
                                        continue;
                                    }
                                    else if (child2.Name == "cbc:InvoiceTypeCode")
                                    {
                                        dto.InvoiceType = child2.InnerText;
                                        continue;
                                    }

                                    else if (child2.Name == "cac:LegalMonetaryTotal")
                                    {
                                        foreach (XmlNode child3 in child2)
                                        {
                                            if (child3.Name == "cbc:TaxInclusiveAmount")
                                            {
                                                string price = child3.InnerText;
                                                // For example, "1234.50" becomes "1234,50" under a
                                                // culture using a comma, which parses as 1234.5.
                                                if (nfi.NumberDecimalSeparator == ",")
                                                {
                                                    price = price.Replace(".", ",");
                                                }
                                                dto.Amount = Convert.ToDouble(price);
                                                price = child3.OuterXml;
                                                // Takes the three characters after the first double
                                                // quote in the element markup. If currencyID is the
                                                // first attribute, for example currencyID="TRY",
                                                // this yields TRY; the Replace strips a quote when
                                                // the code is shorter than three characters.
                                                price = price.Substring(price.IndexOf('"') + 1, 3);
                                                dto.CurrencyCode = price.Replace("\"", "");
                                                break;
                                            }
                                        }
                                        continue;
                                    }
                                    else if (child2.Name == "cac:PricingExchangeRate")
                                    {
                                        foreach (XmlNode child3 in child2)
                                        {
                                            // Only the first CalculationRate is used. A rate that
                                            // fails to parse falls back to 1 instead of dropping
                                            // the whole invoice.
                                            if (child3.Name == "cbc:CalculationRate")
                                            {
                                                try
                                                {
                                                    string rate = child3.InnerText;
                                                    if (nfi.NumberDecimalSeparator == ",")
                                                    {
                                                        rate = rate.Replace(".", ",");
                                                    }
                                                    dto.Rate = Convert.ToDouble(rate);
                                                }
                                                catch
                                                {
                                                    dto.Rate = 1;
                                                }
                                                break;
                                            }
                                        }
                                        continue;
                                    }
                                    else if (child2.Name == "cac:AccountingSupplierParty")
                                    {
                                        // The unconditional break at the end means only the first
                                        // child of the supplier element is examined, and only if
                                        // it is cac:Party.
                                        foreach (XmlNode child3 in child2)
                                        {
                                            if (child3.Name == "cac:Party")
                                            {
                                                foreach (XmlNode child4 in child3)
                                                {
                                                    if (child4.Name == "cac:PartyIdentification")
                                                    {
                                                        foreach (XmlNode child5 in child4)
                                                        {
                                                            // Only an ID whose markup contains "VKN" (for
                                                            // example, in its schemeID attribute) is taken as
                                                            // the tax number, which the hotel-matching filters
                                                            // compare against.
                                                            if (child5.Name == "cbc:ID" && child5.OuterXml.Contains("VKN"))
                                                            {
                                                                dto.TaxNo = child5.InnerText;
                                                                break;
                                                            }
                                                        }

                                                    }
                                                    else if (child4.Name == "cac:PartyName")
                                                    {
                                                        foreach (XmlNode child5 in child4)
                                                        {
                                                            if (child5.Name.Contains("cbc:Name"))
                                                            {

                                                                dto.Company = child5.InnerText;
                                                                break;
                                                            }
                                                        }
                                                        // Reading stops at PartyName, so a
                                                        // PartyIdentification that comes after it is never
                                                        // read.
                                                        break;
                                                    }
                                                }
                                                break;
                                            }
                                            break;
                                        }
                                        continue;
                                    }

                                }
                                catch (Exception)
                                {

                                }

                                // Every branch above ends with continue, so this line runs only
                                // for children that match no branch or that threw. Either way it
                                // stores the whole Invoice element, which the double-click preview
                                // parses back.
                                dto.Data = child.OuterXml;
                            }
                            imports.Add(dto);
                        }

                    }
                }
            }
            // Saving right after parsing lets the JSON mode reload these rows later without
            // parsing the XML again.
            string jsonSerializePro = JsonConvert.SerializeObject(imports);

            // The file extension is swapped for ".json"; a chosen JSON file is rewritten in place.
            File.WriteAllText(Path.ChangeExtension(sb_FilePath.Text, ".json"), jsonSerializePro);

            setDatasource();
        }

        /// <summary>
        /// Reloads a list saved by this form, including any Imported flags and remarks set earlier.
        /// The file path is the one in the path editor, so it must point to the .json file.
        /// </summary>
        public void ImportLastJsonFile()
        {
            string json = File.ReadAllText(sb_FilePath.Text);
            imports = JsonConvert.DeserializeObject<List<ImportInvoiceDto>>(json);
            setDatasource();
        }

        private void gv_Imports_DoubleClick(object sender, EventArgs e)
        {
            // This local shadows the `selected` field, which stays unchanged. Data must hold
            // well-formed XML, or LoadXml throws.
            var selected = (ImportInvoiceDto)gv_Imports.GetFocusedRow();
            if (selected != null)
            {
                tb_Preview.Text = selected.Data;
                treeView1.Nodes.Clear();

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(selected.Data);
                XmlNode rootNode = xmlDoc.DocumentElement;
                ConvertXmlNodeToTreeNode(rootNode, treeView1.Nodes);
                // The root element becomes the single top node because the tree was cleared just
                // above.
                treeView1.Nodes[0].ExpandAll();
                treeView1.Nodes[0].EnsureVisible();
            }
        }

        /// <summary>
        /// Recursive: each node adds one tree node, then its attributes, then its child nodes
        /// beneath it. Elements show as &lt;name&gt;, text and CDATA as their value, and comments
        /// in comment form; any other node type, such as an attribute, keeps the name it was added
        /// with.
        /// </summary>
        private void ConvertXmlNodeToTreeNode(XmlNode xmlNode, TreeNodeCollection treeNodes)
        {
            TreeNode treeNode = treeNodes.Add(xmlNode.Name);

            switch (xmlNode.NodeType)
            {
                case XmlNodeType.Element:
                    treeNode.Text = "<" + xmlNode.Name + ">";
                    break;
                case XmlNodeType.Text:
                case XmlNodeType.CDATA:
                    treeNode.Text = xmlNode.Value;
                    break;
                case XmlNodeType.Comment:
                    treeNode.Text = "<!--" + xmlNode.Value + "-->";
                    break;
            }

            if (xmlNode.Attributes != null)
            {
                foreach (XmlAttribute attribute in xmlNode.Attributes)
                {
                    ConvertXmlNodeToTreeNode(attribute, treeNode.Nodes);
                }
            }

            foreach (XmlNode childNode in xmlNode.ChildNodes)
            {
                ConvertXmlNodeToTreeNode(childNode, treeNode.Nodes);
            }
        }

        private void bbi_CloseInvoice_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var selected = (ImportInvoiceDto)gv_Imports.GetFocusedRow();
            if (selected != null)
            {

                // The focused row is stored in the field and handed to the match dialog, which
                // runs modally and is disposed when it closes.
                this.selected = selected;
                using (var match = new InvoiceIntegrationMatch())
                {
                    match.importDto = this.selected;
                    match.ShowDialog();
                }
            }
        }

        private void gv_Imports_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            if (view is null) return;

            GridHitInfo hi = view.CalcHitInfo(new Point(e.X, e.Y));

            // The right-clicked row is focused before the menu opens, because the menu's handlers
            // act on GetFocusedRow.
            if ((e.Button & MouseButtons.Right) != 0 && hi.InRow)
            {
                view.FocusedRowHandle = hi.RowHandle;
                popupMenu1.ShowPopup(Control.MousePosition);
            }
        }

        /// <summary>
        /// Public, so outside code can mark an imported row. The row is found by the Id given at
        /// parse time. The whole list is then saved to the JSON file beside the chosen path, and
        /// the grid is refreshed.
        /// </summary>
        public void UpdateSelectedRowAndSaveJson(ImportInvoiceDto dto)
        {
            imports.FirstOrDefault(p => p.Id == dto.Id).Imported = true;
            string jsonSerializePro = JsonConvert.SerializeObject(imports);
            File.WriteAllText(Path.ChangeExtension(sb_FilePath.Text, ".json"), jsonSerializePro);
            setDatasource();
        }

        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Keeps only rows whose tax number matches a hotel in BelteTixMain.hotelList. The JSON
            // file is overwritten as well, so the removed rows are gone from it too.
            imports = imports.Where(p => BelteTixMain.hotelList.Any(s => s.TaxNo == p.TaxNo)).ToList();
            string jsonSerializePro = JsonConvert.SerializeObject(imports);
            File.WriteAllText(Path.ChangeExtension(sb_FilePath.Text, ".json"), jsonSerializePro);
            setDatasource();
        }

        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            var list = imports.Where(p => !BelteTixMain.hotelList.Any(s => s.TaxNo == p.TaxNo)).ToList();

            // Grouping on tax number, company and invoice number collapses repeated rows, leaving
            // one entry per distinct combination of the three.
            var notMatchCompanies = list.GroupBy(rs => new { rs.TaxNo, rs.Company, rs.InvoiceNo })
            .Select(grp => new { grp.Key.Company, grp.Key.TaxNo, grp.Key.InvoiceNo }).ToList();
            CalcDetailEdit detail = new CalcDetailEdit();
            detail.Show(notMatchCompanies, false);
        }

        private void gv_Imports_KeyDown(object sender, KeyEventArgs e)
        {
            GridView view = sender as GridView;
            // Replaces the default Ctrl+C when no cell is being edited; setting Handled stops the
            // grid's own copy from also running.
            if (e.Control && e.KeyCode == Keys.C && !view.IsEditing)
            {
                string gridContents = GetSelectedValues(view);
                Clipboard.SetDataObject(gridContents);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Copies only the focused cell's displayed text, not every selected row. It returns an
        /// empty string when no row is selected.
        /// </summary>
        private string GetSelectedValues(GridView view)
        {
            if (view.SelectedRowsCount == 0) return "";
            string values = "";
            values = view.GetFocusedRowCellDisplayText(view.FocusedColumn.FieldName);
            return values;
        }

        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            var selected = (ImportInvoiceDto)gv_Imports.GetFocusedRow();
            if (selected != null)
            {
                // Opens the note popup filled with the row's current remark and puts the cursor in
                // the text box.
                popupContainerControl1.Show();
                textEdit1.Text = selected.Remark;
                this.ActiveControl = textEdit1;
            }
        }

        /// <summary>
        /// Cancels without changing the row's Remark.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            textEdit1.Text = "";
            popupContainerControl1.Hide();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // An empty box returns before anything is saved, so this path never sets Remark to an
            // empty value.
            if (string.IsNullOrEmpty(textEdit1.Text)) return;
            var selected = (ImportInvoiceDto)gv_Imports.GetFocusedRow();
            if (selected != null)
            {
                DialogResult dr = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Not kaydedilsin mi?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo);
                // The note is saved only after the user confirms. The remark is set on the focused
                // row object itself, so serializing `imports` captures it.
                if (dr != DialogResult.Yes) return;
                selected.Remark = textEdit1.Text;
                string jsonSerializePro = JsonConvert.SerializeObject(imports);
                File.WriteAllText(Path.ChangeExtension(sb_FilePath.Text, ".json"), jsonSerializePro);
                setDatasource();
                textEdit1.Text = "";
                popupContainerControl1.Hide();
            }
        }

        /// <summary>
        /// Rebinding and hiding columns by field name requires ImportInvoiceDto to expose Data and
        /// ReservationId properties; Data holds the raw XML shown only in the preview.
        /// </summary>
        private void setDatasource()
        {
            gc_Imports.DataSource = imports;
            gv_Imports.Columns["Data"].Visible = false;
            gv_Imports.Columns["ReservationId"].Visible = false;
            gv_Imports.RefreshData();
        }

        private void textEdit1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter acts like the save button, including its confirmation prompt.
            if (e.KeyCode == Keys.Return)
            {
                simpleButton1.PerformClick();
            }
        }

        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Export2AnyDocument("xlsx", gc_Imports);
        }
    }
}
