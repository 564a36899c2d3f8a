/*
 * Turns an XML file of reservation records into ReservationImport objects, converts LINQ to XML
 * documents into XmlDocument objects, and lets two grid views copy the focused cell's text with
 * Ctrl+C. Renlator_Standart reads one file, maps each integrationformat element to a
 * ReservationImport, and stores the finished list in riList. Both grid KeyDown handlers share
 * GetSelectedValues. They only act when the grid is not in edit mode, so normal editor copying
 * still works while a cell is being edited.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;

namespace BelteTix
{
    public partial class TextIntegrationForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set to true at the start of every Renlator_Standart call, even when the file is skipped
        /// because its path lacks ".xml".
        /// </summary>
        private bool renlator = false;
        private void gridControl1_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Builds the XmlDocument by loading it from a reader over the XDocument. The declaration
        /// is added afterwards from document.Declaration as the first node, so the version,
        /// encoding and standalone values carry over when present.
        /// </summary>
        public static System.Xml.XmlDocument GetXmlDocument(XDocument document)
        {
            using (var xmlReader = document.CreateReader())
            {
                var xmlDocument = new System.Xml.XmlDocument();
                xmlDocument.Load(xmlReader);

                if (document.Declaration != null)
                {
                    var xmlDeclaration = xmlDocument.CreateXmlDeclaration(document.Declaration.Version, document.Declaration.Encoding, document.Declaration.Standalone);
                    xmlDocument.InsertBefore(xmlDeclaration, xmlDocument.FirstChild);
                }
                return xmlDocument;
            }
        }
        /// <summary>
        /// The whole file is read into memory and parsed in one step. If no
        /// ArrayOfIntegrationformat element exists, FirstOrDefault returns null and the following
        /// Descendants call throws NullReferenceException.
        /// </summary>
        private void Renlator_Standart(string filePath)
        {
            renlator = true;
            // Files whose path does not contain ".xml" are skipped silently and riList keeps its
            // earlier value. The check ignores case and matches anywhere in the path, not
            // only the extension.
            if (filePath.IndexOf(".xml", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                var doc = XDocument.Parse(File.ReadAllText(filePath));
                // Only the first ArrayOfIntegrationformat element is used. Its integrationformat
                // elements are matched at any depth below it.
                IEnumerable<XElement> arrayOfIntegrationformat = doc.Descendants("ArrayOfIntegrationformat").FirstOrDefault().Descendants("integrationformat");

                // Each property takes the text of the first descendant with the given name. A
                // missing element makes First throw InvalidOperationException, and bad date or
                // number text makes Convert throw FormatException. ToList runs the mapping at
                // once, so a single failing record leaves riList unchanged. ReservationType "1",
                // "2" and "3" map ImportType and Turu to "Yeni", "Degisiklik" and "İptal", and any
                // other value gives "". For example, "3" gives "İptal" with CancelReservation
                // true, while "2" gives "Degisiklik" with CancelReservation false. The remark text
                // fills four remark properties.
                riList = arrayOfIntegrationformat.Select(cl => new ReservationImport
                {
                    AccomAdultPax = 0,
                    AccomChildCount = 0,
                    AccomType = "",
                    Adi = cl.Descendants("firstname").First().Value,
                    AktarilmayacakOtel = false,
                    BirthDate = Convert.ToDateTime(cl.Descendants("birthdate").First().Value),
                    BuyAmount = 0,
                    BuyRemark = cl.Descendants("remark").First().Value,
                    CancelDate = "",
                    CancelReservation = (cl.Descendants("ReservationType").First().Value == "3" ? true : false),
                    CheckInDate = Convert.ToDateTime(cl.Descendants("checkindate").First().Value),
                    CheckOutDate = Convert.ToDateTime(cl.Descendants("checkoutdate").First().Value),
                    Code1 = "",
                    Code2 = "",
                    Code3 = "",
                    confirmed = false,
                    CrossBoardId = 0,
                    CrossHotelId = 0,
                    CrossRoomTypeId = 0,
                    DontRecordMessage = "",
                    DonusHavaalaniKodu = cl.Descendants("departureFrom").First().Value,
                    DonusUcagiKodu = cl.Descendants("departureflight").First().Value,
                    DonusUcusTarihi = Convert.ToDateTime(cl.Descendants("departuredate").First().Value),
                    ErrorMessage = "",
                    FullRowText = "",
                    GecelemeSayisi = 0,
                    GidisHavaalaniKodu = cl.Descendants("arrivalFrom").First().Value,
                    GidisUcakKodu = cl.Descendants("arrivalflight").First().Value,
                    GidisUcusSaati = "",
                    GidisUcusTarihi = Convert.ToDateTime(cl.Descendants("arrivaldate").First().Value),
                    GroupId = 0,
                    ImportType = (cl.Descendants("ReservationType").First().Value == "1" ? "Yeni" : cl.Descendants("ReservationType").First().Value == "2" ? "Degisiklik" : cl.Descendants("ReservationType").First().Value == "3" ? "İptal" : ""),
                    KalkisHavaalani = cl.Descendants("arrivalFrom").First().Value,
                    KayitVar = false,
                    OdadakiKacinciKisi = Convert.ToInt32(cl.Descendants("personorder").First().Value),
                    OdaSayisi = Convert.ToInt32(cl.Descendants("roomcount").First().Value),
                    OperatorCode = cl.Descendants("operatorcode").First().Value,
                    OperatorId = 0,
                    OpOdaTipi = cl.Descendants("roomcode").First().Value,
                    OpOtelKodu = cl.Descendants("hotelcode").First().Value,
                    OpPansiyonTipi = cl.Descendants("boardcode").First().Value,
                    Opsiyonlu = Convert.ToInt32(cl.Descendants("Option").First().Value),
                    Passive = false,
                    RecId = 0,
                    ReservationRecId = 0,
                    ReservationRemark = cl.Descendants("remark").First().Value,
                    ResInfo = "",
                    SaleAmount = 0,
                    SaleRemark = cl.Descendants("remark").First().Value,
                    SatisTarihi = Convert.ToDateTime(cl.Descendants("salesdate").First().Value),
                    SiraNo = 0,
                    Soyadi = cl.Descendants("lastname").First().Value,
                    TextOperatorCode = cl.Descendants("operatorcode").First().Value,
                    Transfer = "",
                    TrType = "",
                    Turu = (cl.Descendants("ReservationType").First().Value == "1" ? "Yeni" : cl.Descendants("ReservationType").First().Value == "2" ? "Degisiklik" : cl.Descendants("ReservationType").First().Value == "3" ? "İptal" : ""),
                    Unvan = cl.Descendants("titler").First().Value,
                    varisHavaalaniKodu = cl.Descendants("departureTo").First().Value,
                    VarisUcusSaati = "",
                    VoucherNumber = cl.Descendants("voucher").First().Value,
                    VoucherRemark = cl.Descendants("remark").First().Value,
                    Yasi = Convert.ToInt32(cl.Descendants("age").First().Value)
                }).ToList();

            }
        }

        /// <summary>
        /// Ctrl+C copies only when the grid is not editing. Setting Handled stops the key press
        /// from being processed further.
        /// </summary>
        private void gridView1_KeyDown(object sender, KeyEventArgs e)
        {
            GridView view = sender as GridView;
            if (e.Control && e.KeyCode == Keys.C)
                if (!view.IsEditing)
                {
                    string copyText = GetSelectedValues(view);
                    // Clipboard.SetDataObject without the copy flag keeps the text only while the
                    // application runs.
                    Clipboard.SetDataObject(copyText);
                    e.Handled = true;
                }

        }

        /// <summary>
        /// Returns "" when no rows are selected. Otherwise it returns only the focused cell's
        /// display text, as formatted in the grid. For example, with three rows selected and focus
        /// on a cell in the second, only that one cell is copied.
        /// </summary>
        private string GetSelectedValues(GridView view)
        {
            if(view.SelectedRowsCount == 0) return "";
            string text = "";
            text = view.GetFocusedRowCellDisplayText(view.FocusedColumn.FieldName);

            return text;
        }

        /// <summary>
        /// Same Ctrl+C behaviour as gridView1_KeyDown, for the second grid.
        /// </summary>
        private void gridView2_KeyDown(object sender, KeyEventArgs e)
        {
            GridView view = sender as GridView;
            if(e.Control && e.KeyCode == Keys.C)
                if (!view.IsEditing)
                {
                    string copyText = GetSelectedValues(view);
                    Clipboard.SetDataObject(copyText);
                    e.Handled = true;
                }

        }
    }
}
