/*
 * Exports reference data to an XML file and works as a small helper for spreadsheet column names
 * and two form event handlers. FormatXml reads the tour dates and the season remark, then streams
 * countries, cities, hotel categories, hotels and an Airlines block from the shared BelteTixMain
 * lists through one XmlTextWriter under PriceLists/References. Hotels point back to the other
 * blocks by key: CountryId matches a Country RecId, MainRegionId matches a City RecId, and
 * category Code matches a Category entry. Alongside the writer, the method builds a hand-written
 * copy of the countries as a string. The event handlers keep ShowExcel in step with a check box
 * and clear lookup editors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.Office.Interop.Excel;
using System.Linq;
using BelteTix.Framework;
using BelteTix.Data;
using System.Xml;

namespace BelteTix
{
    public partial class ContractCatalogExcel : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The writer calls must stay balanced, because each WriteEndElement closes whichever
        /// element was opened most recently.
        /// </summary>
        void FormatXml(List<int> hotel, List<int> opList, int season, int curr, Int16 buysale)
        {
            GC.Collect();

            // Convert.ToDateTime gives DateTime.MinValue when EditValue is null and throws when
            // the value can't be converted.
            DateTime ssDate =Convert.ToDateTime(TourDateBegin.EditValue);
            DateTime ssEndDate = Convert.ToDateTime(TourDateEnd.EditValue);

            // If no season has this RecId, FirstOrDefault returns null and reading Remark throws a
            // NullReferenceException.
            string remarkSeason = BelteTixMain.SeasonList.FirstOrDefault(p => p.RecId == season).Remark;
         
            List<SpoExcelObject> opSet1nStart = new List<SpoExcelObject>();
         
            // The double-quote character wraps attribute values in the hand-built text. The
            // Countries tag opened here is closed only after the writer finishes.
            char a = '"';
            string aybuyuk = "<?xml version=" + a + "1.0" + a + " encoding=" + a + "utf-8" + a + "?>";
            aybuyuk = aybuyuk + "<PriceLists>";  
            aybuyuk = aybuyuk + "<References>";
            aybuyuk = aybuyuk + "<Countries>";
           
            // The target path is fixed. An existing file there is overwritten, and a missing drive
            // or folder makes the constructor throw.
            XmlTextWriter xmlOlustur = new XmlTextWriter("d:\\Deneme.xml", System.Text.Encoding.UTF8);
            
            // Writes the XML declaration, taking its encoding from the writer's UTF-8 setting.
            xmlOlustur.WriteStartDocument();

            xmlOlustur.WriteStartElement("PriceLists");

            xmlOlustur.WriteStartElement("References");

            xmlOlustur.WriteStartElement("Countries");


            // Each country becomes a Country element whose child elements hold its RecId, name and
            // code. The first child shares the parent's name.
            for (int i = 0; i < BelteTixMain.CountryList.Count; i++)
            {

                xmlOlustur.WriteStartElement("Country");
                xmlOlustur.WriteElementString("Country", BelteTixMain.CountryList[i].RecId.ToString());
                xmlOlustur.WriteElementString("LatinName", BelteTixMain.CountryList[i].CountryName);
                xmlOlustur.WriteElementString("Code", BelteTixMain.CountryList[i].CountryCode);
                xmlOlustur.WriteEndElement(); 

                // The string copy puts the same three values in attributes instead of child
                // elements.
                aybuyuk = aybuyuk + "<Country";
                aybuyuk = aybuyuk + " Country=" + a + BelteTixMain.CountryList[i].RecId + a;
                aybuyuk = aybuyuk + " LatinName=" + a + BelteTixMain.CountryList[i].CountryName + a;
                aybuyuk = aybuyuk + " Code=" + a + BelteTixMain.CountryList[i].CountryCode + a + "/>";
          
            }
            // Closes Countries, leaving References open for the blocks that follow.
            xmlOlustur.WriteEndElement();
            
            xmlOlustur.WriteStartElement("Cities");
         
            for (int i = 0; i < BelteTixMain.MainregionList.Count; i++)
            {

                xmlOlustur.WriteStartElement("City");
                xmlOlustur.WriteElementString("City", BelteTixMain.MainregionList[i].RecId.ToString());
                // For cities, the region's Remark is written as the LatinName.
                xmlOlustur.WriteElementString("LatinName", BelteTixMain.MainregionList[i].Remark);
                xmlOlustur.WriteElementString("Code", BelteTixMain.MainregionList[i].Code);
                xmlOlustur.WriteEndElement();
            }
            xmlOlustur.WriteEndElement();

            xmlOlustur.WriteStartElement("Categories");

            for (int i = 0; i < BelteTixMain.HotelCategoryList.Count; i++)
            {

                xmlOlustur.WriteStartElement("Category");
                // Category writes the Code, which hotels use below to refer to it. Name and
                // LatinName both carry the Remark.
                xmlOlustur.WriteElementString("Category", BelteTixMain.HotelCategoryList[i].Code.ToString());
                xmlOlustur.WriteElementString("Name", BelteTixMain.HotelCategoryList[i].Remark.ToString());
                xmlOlustur.WriteElementString("LatinName", BelteTixMain.HotelCategoryList[i].Remark);
                xmlOlustur.WriteEndElement();
            }
            xmlOlustur.WriteEndElement();

            xmlOlustur.WriteStartElement("Hotels");

            for (int i = 0; i < BelteTixMain.hotelList.Count; i++)
            {


                xmlOlustur.WriteStartElement("Hotel");
                xmlOlustur.WriteElementString("Hotel", BelteTixMain.hotelList[i].HotelCode.ToString());
                xmlOlustur.WriteElementString("Name", BelteTixMain.hotelList[i].HotelName.ToString());
                xmlOlustur.WriteElementString("LatinName", BelteTixMain.hotelList[i].HotelName);
                // CountryId and Region1.MainRegionId line up with the Country and City keys
                // written above. A hotel whose Region1 is null throws here.
                xmlOlustur.WriteElementString("Country", BelteTixMain.hotelList[i].CountryId.ToString());
                xmlOlustur.WriteElementString("City", BelteTixMain.hotelList[i].Region1.MainRegionId.ToString());

                // The hotel stores a category RecId but the export keys categories by Code, so the
                // Code is looked up. If no category matches, buCategory is null and the next line
                // throws.
                var buCategory = BelteTixMain.HotelCategoryList.Where(c => c.RecId == BelteTixMain.hotelList[i].HotelCategoryId).FirstOrDefault();
                xmlOlustur.WriteElementString("Category", buCategory.Code);
                xmlOlustur.WriteEndElement();


            }

            xmlOlustur.WriteEndElement();

            xmlOlustur.WriteStartElement("Airlines");

            // Entries in this block take the hotel RecId as their key, whereas the Hotels block
            // keys on HotelCode.
            for (int i = 0; i < BelteTixMain.hotelList.Count; i++)
            {

                xmlOlustur.WriteStartElement("Hotel");
                xmlOlustur.WriteElementString("Hotel", BelteTixMain.hotelList[i].RecId.ToString());
                xmlOlustur.WriteElementString("LatinName", BelteTixMain.hotelList[i].HotelName);
                xmlOlustur.WriteElementString("Code", BelteTixMain.hotelList[i].HotelCode);
                xmlOlustur.WriteEndElement();
            }
            xmlOlustur.WriteEndElement();

            // Closes References. WriteEndDocument then closes PriceLists, the only element still
            // open.
            xmlOlustur.WriteEndElement();

            xmlOlustur.WriteEndDocument();
            // Close flushes the buffered output and releases the file. Without it, the file can be
            // left incomplete or locked.
            xmlOlustur.Close();

            // Closes the hand-built tags in the reverse order they were opened.
            aybuyuk = aybuyuk + "</Countries>";
            aybuyuk = aybuyuk + "</References>";
            aybuyuk = aybuyuk + "</PriceLists>";

        }




        /// <summary>
        /// Maps a column number to a spreadsheet column name, with 65 meaning "A". Values 65 to 90
        /// become single letters by casting to char, and 91 to 142 come from the table below. For
        /// example, 91 gives "AA", 116 gives "AZ" and 117 gives "BA". Any value over 142 returns an
        /// empty string, and values under 65 return non-letter characters.
        /// </summary>
        string GetColumn(byte Harf)
        {
            // Stays empty for any input that no branch matches.
            string yazi = "";

            // This one comparison covers every value below 91, so even small numbers are cast
            // straight to a character.
            if (Harf < 91)
            {
                yazi = ((char)Harf).ToString();
            }
            else if (Harf == 91)
                yazi = "AA";
            else if (Harf == 92)
                yazi = "AB";
            else if (Harf == 93)
                yazi = "AC";
            else if (Harf == 94)
                yazi = "AD";
            else if (Harf == 95)
                yazi = "AE";
            else if (Harf == 96)
                yazi = "AF";
            else if (Harf == 97)
                yazi = "AG";
            else if (Harf == 98)
                yazi = "AH";
            else if (Harf == 99)
                yazi = "AI";
            else if (Harf == 100)
                yazi = "AJ";
            else if (Harf == 101)
                yazi = "AK";
            else if (Harf == 102)
                yazi = "AL";
            else if (Harf == 103)
                yazi = "AM";
            else if (Harf == 104)
                yazi = "AN";
            else if (Harf == 105)
                yazi = "AO";
            else if (Harf == 106)
                yazi = "AP";
            else if (Harf == 107)
                yazi = "AQ";
            else if (Harf == 108)
                yazi = "AR";
            else if (Harf == 109)
                yazi = "AS";
            else if (Harf == 110)
                yazi = "AT";
            else if (Harf == 111)
                yazi = "AU";
            else if (Harf == 112)
                yazi = "AV";
            else if (Harf == 113)
                yazi = "AW";
            else if (Harf == 114)
                yazi = "AX";
            else if (Harf == 115)
                yazi = "AY";
            else if (Harf == 116)
                yazi = "AZ";
            else if (Harf == 117)
                yazi = "BA";
            else if (Harf == 118)
                yazi = "BB";
            else if (Harf == 119)
                yazi = "BC";
            else if (Harf == 120)
                yazi = "BD";
            else if (Harf == 121)
                yazi = "BE";
            else if (Harf == 122)
                yazi = "BF";
            else if (Harf == 123)
                yazi = "BG";
            else if (Harf == 124)
                yazi = "BH";
            else if (Harf == 125)
                yazi = "BI";
            else if (Harf == 126)
                yazi = "BJ";
            else if (Harf == 127)
                yazi = "BK";
            else if (Harf == 128)
                yazi = "BL";
            else if (Harf == 129)
                yazi = "BM";
            else if (Harf == 130)
                yazi = "BN";
            else if (Harf == 131)
                yazi = "BO";
            else if (Harf == 132)
                yazi = "BP";
            else if (Harf == 133)
                yazi = "BQ";
            else if (Harf == 134)
                yazi = "BR";
            else if (Harf == 135)
                yazi = "BS";
            else if (Harf == 136)
                yazi = "BT";
            else if (Harf == 137)
                yazi = "BU";
            else if (Harf == 138)
                yazi = "BV";
            else if (Harf == 139)
                yazi = "BW";
            else if (Harf == 140)
                yazi = "BX";
            else if (Harf == 141)
                yazi = "BY";
            else if (Harf == 142)
                yazi = "BZ";
            // A byte can't go above 255, so the empty result is the only outcome for inputs from
            // 143 to 255.
            return yazi;

        }

        void HidecheckEdit1_CheckedChanged(object sender, EventArgs e)
        {
            // Copies the check box state into ShowExcel, so later reads of ShowExcel see the
            // latest choice.
            ShowExcel = HidecheckEdit1.Checked;



        }




        private void HotellookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the editor's predefined Delete button is handled. Every other button press
            // falls through with no effect.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                // The match is on exact runtime type, so a control of a class derived from either
                // editor is left unchanged. Setting EditValue to null clears the current
                // selection.
                if (sender.GetType() == typeof(SearchLookUpEdit))
                {
                    ((SearchLookUpEdit)sender).EditValue = null;
                }
                else if (sender.GetType() == typeof(LookUpEdit))
                {
                    ((LookUpEdit)sender).EditValue = null;
                }
            }
        }


    }
}
