/*
 * Maps filter fields to the lists their values are chosen from, and uses that map in two places:
 * to pick an editor for a new filter value, and to paint stored filter values readably.
 * shemaOlustur fills the form's shemamiz list with one FilterShema per table-and-field pair. Each
 * entry names a data list, its value and display members, the lookup columns and a DataListName
 * tag. When the field picker changes, lookUpEdit2_EditValueChanged finds the pair in shemamiz and
 * shows a lookup bound to that list, or else a plain editor chosen from the field's data type in
 * InfoList. gridView1_CustomDrawCell looks up the same pair for each painted row and replaces the
 * raw value with the list entry's display member, so shemaOlustur has to run before either handler
 * can find anything.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Data.Filtering;
using DevExpress.Utils.Menu;
using BelteTix.Data;
using BelteTix.Samo.Data;
using BelteTix.WebApiClient;
using BelteTix.Framework;
using BelteTix.Integrations;
using Newtonsoft.Json;
using Renlator.Library;
using DevExpress.XtraEditors.Repository;
namespace BelteTix
{
    public partial class CommissionEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Appends entries to shemamiz without clearing it first. Every lookup in this file takes
        /// the first entry with a matching TableName and FieldName, so a later entry for the same
        /// pair is never reached. Each entry is a fresh FilterShema, so pointing oSchema at a new
        /// object after Add leaves the entries already in the list unchanged.
        /// </summary>
        private void shemaOlustur()
        {
            // Region filters store the region's RecId as an Int32 and show RegionCode;
            // Hotels.Region and Hotels.TransferRegion below share the same region list.
            FilterShema oSchema = new FilterShema();
            // DataList holds the regionList object itself, cast to List<Region>; the lookup editor
            // binds to this object when the field is picked.
            oSchema.DataList = (List<BelteTix.Data.Region>)BelteTixMain.regionList;
            oSchema.DisplayMember = "RegionCode";
            oSchema.FieldName = "Region";
            oSchema.FieldType = System.TypeCode.Int32;
            oSchema.TableName = "Hotels";
            oSchema.ValueMember = "RecId";
            oSchema.DataListName = "regionList";

            // Each ColumnList item is a pair: index 0 is the data field shown as a lookup column
            // and index 1 is its caption. lookUpEdit2_EditValueChanged reads exactly these two
            // indexes.
            oSchema.ColumnList = new List<string[]>();
            oSchema.ColumnList.Add(new string[] { "RegionCode", "Bölge Kodu" });
            oSchema.ColumnList.Add(new string[] { "RegionName", "Bölge Adı" });
            shemamiz.Add(oSchema);
            oSchema = new FilterShema();
            oSchema.DataList = (List<BelteTix.Data.Region>)BelteTixMain.regionList;
            oSchema.DisplayMember = "RegionCode";
            oSchema.FieldName = "TransferRegion";
            oSchema.FieldType = System.TypeCode.Int32;
            oSchema.TableName = "Hotels";
            oSchema.ValueMember = "RecId";
            oSchema.DataListName = "regionList";

            oSchema.ColumnList = new List<string[]>();
            oSchema.ColumnList.Add(new string[] { "RegionCode", "Bölge Kodu" });
            oSchema.ColumnList.Add(new string[] { "RegionName", "Bölge Adı" });
            shemamiz.Add(oSchema);

            // Adds up to three code-field entries per form in oKodluFormlist, one for each of
            // Code1, Code2 and Code3 that has a caption with at least one default value. These
            // entries use the form name as both TableName and FormName. Their DataListName
            // "codeCaptionList" tells gridView1_CustomDrawCell to look the caption up again
            // instead of reading a global list.
            foreach (kodluFormlar okf in oKodluFormlist)
            {

                // A caption counts only when its CodeName and TableName match and its CodeDefaults
                // list is non-empty; if several match, the first one is used.
                CodeCaption code1 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code1" && cl.TableName == okf.FormAdi && cl.CodeDefaults.Count > 0).FirstOrDefault();
                CodeCaption code2 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code2" && cl.TableName == okf.FormAdi && cl.CodeDefaults.Count > 0).FirstOrDefault();
                CodeCaption code3 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code3" && cl.TableName == okf.FormAdi && cl.CodeDefaults.Count > 0).FirstOrDefault();
                // A form with no usable caption for any of the three codes adds nothing.
                if (code1 == null && code2 == null && code3 == null)
                    continue;
                if (code1 != null)
                {
                    oSchema = new FilterShema();
                    // The values offered are the caption's CodeDefaults, stored by Code as a
                    // string and shown by Remark; a default with Code "A" saves "A" into the
                    // filter.
                    oSchema.DataList = code1.CodeDefaults;
                    oSchema.DisplayMember = "Remark";
                    oSchema.FieldName = "Code1";
                    oSchema.FieldType = System.TypeCode.String;
                    oSchema.TableName = okf.FormAdi;
                    oSchema.ValueMember = "Code";
                    oSchema.DataListName = "codeCaptionList";
                    oSchema.FormName = okf.FormAdi;
                    oSchema.ColumnList = new List<string[]>();
                    oSchema.ColumnList.Add(new string[] { "Code", "Kod" });
                    oSchema.ColumnList.Add(new string[] { "Remark", "Açıklama" });
                    shemamiz.Add(oSchema);
                }
                if (code2 != null)
                {
                    oSchema = new FilterShema();
                    oSchema.DataList = code2.CodeDefaults;
                    oSchema.DisplayMember = "Remark";
                    oSchema.FieldName = "Code2";
                    oSchema.FieldType = System.TypeCode.String;
                    oSchema.TableName = okf.FormAdi;
                    oSchema.ValueMember = "Code";
                    oSchema.DataListName = "codeCaptionList";
                    oSchema.FormName = okf.FormAdi;
                    oSchema.ColumnList = new List<string[]>();
                    oSchema.ColumnList.Add(new string[] { "Code", "Kod" });
                    oSchema.ColumnList.Add(new string[] { "Remark", "Açıklama" });
                    shemamiz.Add(oSchema);
                }
                if (code3 != null)
                {
                    oSchema = new FilterShema();
                    oSchema.DataList = code3.CodeDefaults;
                    oSchema.DisplayMember = "Remark";
                    oSchema.FieldName = "Code3";
                    oSchema.FieldType = System.TypeCode.String;
                    oSchema.TableName = okf.FormAdi;
                    oSchema.ValueMember = "Code";
                    oSchema.DataListName = "codeCaptionList";
                    oSchema.FormName = okf.FormAdi;
                    oSchema.ColumnList = new List<string[]>();
                    oSchema.ColumnList.Add(new string[] { "Code", "Kod" });
                    oSchema.ColumnList.Add(new string[] { "Remark", "Açıklama" });
                    shemamiz.Add(oSchema);
                }
            }


            oSchema = new FilterShema();
            oSchema.DataList = (List<TourType>)BelteTixMain.tourTypeList;
            oSchema.DisplayMember = "TourTypeCde";
            oSchema.FieldName = "TourType";
            oSchema.FieldType = System.TypeCode.Int32;
            oSchema.TableName = "Tours";
            oSchema.ValueMember = "RecId";
            oSchema.DataListName = "tourTypeList";

            oSchema.ColumnList = new List<string[]>();
            oSchema.ColumnList.Add(new string[] { "TourTypeCde", "Tur Kodu" });
            oSchema.ColumnList.Add(new string[] { "TourTypeName", "Tur Adı" });
            shemamiz.Add(oSchema);

            oSchema = new FilterShema();
            oSchema.DataList = (List<GuideType>)BelteTixMain.guideTypeList;
            oSchema.DisplayMember = "GuidTypeCode";
            oSchema.FieldName = "GuideType";
            oSchema.FieldType = System.TypeCode.Int32;
            oSchema.TableName = "Guides";
            oSchema.ValueMember = "RecId";
            oSchema.DataListName = "guideTypeList";

            oSchema.ColumnList = new List<string[]>();
            oSchema.ColumnList.Add(new string[] { "GuidTypeCode", "Rehber Tip Kodu" });
            oSchema.ColumnList.Add(new string[] { "GuideTypeRemark", "Rehber Tip Adı" });
            shemamiz.Add(oSchema);

            oSchema = new FilterShema();
            // Sex values are stored by the string in Value rather than by a RecId, so FieldType is
            // String and gridView1_CustomDrawCell matches them with a quoted expression.
            oSchema.DataList = (List<Sex>)BelteTixMain.sexList;
            oSchema.DisplayMember = "Name";
            oSchema.FieldName = "Sex";
            oSchema.FieldType = System.TypeCode.String;
            oSchema.TableName = "Guides";
            oSchema.ValueMember = "Value";
            oSchema.DataListName = "sexList";

            oSchema.ColumnList = new List<string[]>();
            oSchema.ColumnList.Add(new string[] { "Value", "Kodu" });
            oSchema.ColumnList.Add(new string[] { "Name", "Adı" });
            shemamiz.Add(oSchema);

            oSchema = new FilterShema();
            // Education entries use Name as both value and display member, so the stored filter
            // value is the name text itself and the lookup has a single column.
            oSchema.DataList = (List<Egitim>)BelteTixMain.egitimList;
            oSchema.DisplayMember = "Name";
            oSchema.FieldName = "Study";
            oSchema.FieldType = System.TypeCode.String;
            oSchema.TableName = "Guides";
            oSchema.ValueMember = "Name";
            oSchema.DataListName = "egitimList";

            oSchema.ColumnList = new List<string[]>();
            oSchema.ColumnList.Add(new string[] { "Name", "Eğitim" });
            shemamiz.Add(oSchema);

            oSchema = new FilterShema();
            // Language filters are keyed to the GuidLanguages table, not Guides, and are shown by
            // LanguageRemark rather than by code.
            oSchema.DataList = (List<Language>)BelteTixMain.languageList;
            oSchema.DisplayMember = "LanguageRemark";
            oSchema.FieldName = "Language";
            oSchema.FieldType = System.TypeCode.Int32;
            oSchema.TableName = "GuidLanguages";
            oSchema.ValueMember = "RecId";
            oSchema.DataListName = "languageList";

            oSchema.ColumnList = new List<string[]>();
            oSchema.ColumnList.Add(new string[] { "LanguageCode", "Dil Kodu" });
            oSchema.ColumnList.Add(new string[] { "LanguageRemark", "Açıklama" });
            shemamiz.Add(oSchema);

            oSchema = new FilterShema();
            oSchema.DataList = (List<Country>)BelteTixMain.CountryList;
            oSchema.DisplayMember = "CountryCode";
            oSchema.FieldName = "Country";
            oSchema.FieldType = TypeCode.Int32;
            oSchema.TableName = "Guides";
            oSchema.ValueMember = "RecId";
            oSchema.DataListName = "CountryList";

            oSchema.ColumnList = new List<string[]>();
            oSchema.ColumnList.Add(new string[] { "CountryCode", "Ülke Kodu" });
            oSchema.ColumnList.Add(new string[] { "CountryName", "Ülke Adı" });
            shemamiz.Add(oSchema);

            // SubRegionId and MainRegionId on Regions, and MainRegionId on SubRegions, are
            // separate entries because lookups are keyed by table as well as by field.
            oSchema = new FilterShema();
            oSchema.DataList = (List<SubRegion>)BelteTixMain.SubregionList;
            oSchema.DisplayMember = "Code";
            oSchema.FieldName = "SubRegionId";
            oSchema.FieldType = System.TypeCode.Int32;
            oSchema.TableName = "Regions";
            oSchema.ValueMember = "RecId";
            oSchema.DataListName = "SubregionList";

            oSchema.ColumnList = new List<string[]>();
            oSchema.ColumnList.Add(new string[] { "Code", "Grup Kodu" });
            oSchema.ColumnList.Add(new string[] { "Remark", "Grup Adı" });
            shemamiz.Add(oSchema);


            oSchema = new FilterShema();
            oSchema.DataList = (List<MainRegion>)BelteTixMain.MainregionList;
            oSchema.DisplayMember = "Code";
            oSchema.FieldName = "MainRegionId";
            oSchema.FieldType = System.TypeCode.Int32;
            oSchema.TableName = "Regions";
            oSchema.ValueMember = "RecId";
            oSchema.DataListName = "MainregionList";

            oSchema.ColumnList = new List<string[]>();
            oSchema.ColumnList.Add(new string[] { "Code", "Grup Kodu" });
            oSchema.ColumnList.Add(new string[] { "Remark", "Grup Adı" });
            shemamiz.Add(oSchema);

            oSchema = new FilterShema();
            oSchema.DataList = (List<MainRegion>)BelteTixMain.MainregionList;
            oSchema.DisplayMember = "Code";
            oSchema.FieldName = "MainRegionId";
            oSchema.FieldType = System.TypeCode.Int32;
            oSchema.TableName = "SubRegions";
            oSchema.ValueMember = "RecId";
            oSchema.DataListName = "MainregionList";

            oSchema.ColumnList = new List<string[]>();
            oSchema.ColumnList.Add(new string[] { "Code", "Grup Kodu" });
            oSchema.ColumnList.Add(new string[] { "Remark", "Grup Adı" });
            shemamiz.Add(oSchema);

            oSchema = new FilterShema();
            oSchema.DataList = (List<CountryGroup>)BelteTixMain.CountryGroupList;
            oSchema.DisplayMember = "CountryGroupCode";
            oSchema.ValueMember = "RecId";
            oSchema.TableName = "Countries";
            oSchema.FieldName = "CountryGroup";
            oSchema.FieldType = System.TypeCode.Int32;
            oSchema.DataListName = "CountryGroupList";

            oSchema.ColumnList = new List<string[]>();
            oSchema.ColumnList.Add(new string[] { "CountryGroupCode", "Ülke Grup Kodu" });
            oSchema.ColumnList.Add(new string[] { "CountryGroupName", "Ülke Grup Adı" });
            shemamiz.Add(oSchema);

            oSchema = new FilterShema();
            oSchema.DataList = (List<Sex>)BelteTixMain.sexList;
            oSchema.DisplayMember = "Name";
            oSchema.FieldName = "Sex";
            oSchema.FieldType = System.TypeCode.String;
            oSchema.TableName = "Customers";
            oSchema.ValueMember = "Value";
            oSchema.DataListName = "sexList";

            oSchema.ColumnList = new List<string[]>();
            oSchema.ColumnList.Add(new string[] { "Value", "Kodu" });
            oSchema.ColumnList.Add(new string[] { "Name", "Adı" });
            shemamiz.Add(oSchema);

            oSchema = new FilterShema();
            oSchema.DataList = (List<Egitim>)BelteTixMain.egitimList;
            oSchema.DisplayMember = "Name";
            oSchema.FieldName = "Study";
            oSchema.FieldType = System.TypeCode.String;
            oSchema.TableName = "Customers";
            oSchema.ValueMember = "Name";
            oSchema.DataListName = "egitimList";

            oSchema.ColumnList = new List<string[]>();
            oSchema.ColumnList.Add(new string[] { "Name", "Eğitim" });
            shemamiz.Add(oSchema);

            // This Customers entry is keyed by the field name Countrys, so it is matched only when
            // the picker or a filter row uses that exact name.
            oSchema = new FilterShema();
            oSchema.DataList = (List<Country>)BelteTixMain.CountryList;
            oSchema.DisplayMember = "CountryCode";
            oSchema.ValueMember = "RecId";
            oSchema.TableName = "Customers";
            oSchema.FieldName = "Countrys";
            oSchema.DataListName = "CountryList";
            oSchema.FieldType = TypeCode.Int32;

            oSchema.ColumnList = new List<string[]>();
            oSchema.ColumnList.Add(new string[] { "CountryCode", "Ülke Kodu" });
            oSchema.ColumnList.Add(new string[] { "CountryName", "Ülke Adı" });
            shemamiz.Add(oSchema);

            oSchema = new FilterShema();
            // ChiefGuide and Guide on Tickets both draw from guideList; each is stored by RecId
            // and shown by GuideCode.
            oSchema.DataList = (List<Guide>)BelteTixMain.guideList;
            oSchema.DisplayMember = "GuideCode";
            oSchema.FieldName = "ChiefGuide";
            oSchema.FieldType = System.TypeCode.Int32;
            oSchema.TableName = "Tickets";
            oSchema.ValueMember = "RecId";
            oSchema.DataListName = "guideList";

            oSchema.ColumnList = new List<string[]>();
            oSchema.ColumnList.Add(new string[] { "GuideCode", "Rehber Kodu" });
            oSchema.ColumnList.Add(new string[] { "GuideName", "Rehber Adı" });
            shemamiz.Add(oSchema);

            oSchema = new FilterShema();
            oSchema.DataList = (List<Guide>)BelteTixMain.guideList;
            oSchema.DisplayMember = "GuideCode";
            oSchema.FieldName = "Guide";
            oSchema.FieldType = System.TypeCode.Int32;
            oSchema.TableName = "Tickets";
            oSchema.ValueMember = "RecId";
            oSchema.DataListName = "guideList";

            oSchema.ColumnList = new List<string[]>();
            oSchema.ColumnList.Add(new string[] { "GuideCode", "Rehber Kodu" });
            oSchema.ColumnList.Add(new string[] { "GuideName", "Rehber Adı" });
            shemamiz.Add(oSchema);


            oSchema = new FilterShema();
            oSchema.DataList = (List<Hotel>)BelteTixMain.hotelList;
            oSchema.DisplayMember = "HotelCode";
            oSchema.FieldName = "Hotel";
            oSchema.FieldType = System.TypeCode.Int32;
            oSchema.TableName = "Tickets";
            oSchema.ValueMember = "RecId";
            oSchema.DataListName = "hotelList";

            oSchema.ColumnList = new List<string[]>();
            oSchema.ColumnList.Add(new string[] { "HotelCode", "Otel Kodu" });
            oSchema.ColumnList.Add(new string[] { "HotelName", "Otel Adı" });
            shemamiz.Add(oSchema);

            oSchema = new FilterShema();
            oSchema.DataList = (List<Operator>)BelteTixMain.operatorList;
            oSchema.DisplayMember = "OperatorCode";
            oSchema.FieldName = "Operator";
            oSchema.FieldType = System.TypeCode.Int32;
            oSchema.TableName = "Tickets";
            oSchema.ValueMember = "RecId";
            oSchema.DataListName = "operatorList";

            oSchema.ColumnList = new List<string[]>();
            oSchema.ColumnList.Add(new string[] { "OperatorCode", "Operatör Kodu" });
            oSchema.ColumnList.Add(new string[] { "OperatorName", "Operatör Adı" });
            shemamiz.Add(oSchema);

            oSchema = new FilterShema();
            // The lookup lists the SuplierCode and Title1 columns, and a chosen supplier is
            // displayed by Title1 rather than by its code.
            oSchema.DataList = (List<Supplier>)BelteTixMain.supplierList;
            oSchema.DisplayMember = "Title1";
            oSchema.FieldName = "SupplierId";
            oSchema.FieldType = System.TypeCode.Int32;
            oSchema.TableName = "TicketCharges";
            oSchema.ValueMember = "RecId";
            oSchema.DataListName = "supplierList";

            oSchema.ColumnList = new List<string[]>();
            oSchema.ColumnList.Add(new string[] { "SuplierCode", "Esnaf Kodu" });
            oSchema.ColumnList.Add(new string[] { "Title1", "Ünvan" });
            shemamiz.Add(oSchema);

            oSchema = new FilterShema();
            oSchema.DataList = (List<Service>)BelteTixMain.ServiceList;
            oSchema.DisplayMember = "ServiceName";
            oSchema.FieldName = "ServisId";
            oSchema.FieldType = System.TypeCode.Int32;
            oSchema.TableName = "TicketCharges";
            oSchema.ValueMember = "RecId";
            oSchema.DataListName = "ServiceList";

            oSchema.ColumnList = new List<string[]>();
            oSchema.ColumnList.Add(new string[] { "ServiceCode", "Hizmet Kodu" });
            oSchema.ColumnList.Add(new string[] { "ServiceName", "Hizmet Adı" });
            shemamiz.Add(oSchema);

            oSchema = new FilterShema();
            // Currency filters store the currency's RecId and show CurrencyName, both in the
            // editor and in the grid.
            oSchema.DataList = (List<BelteTix.Data.Currency>)BelteTixMain.currencyList;
            oSchema.DisplayMember = "CurrencyName";
            oSchema.FieldName = "CurrencyId";
            oSchema.FieldType = System.TypeCode.Int32;
            oSchema.TableName = "TicketCharges";
            oSchema.ValueMember = "RecId";
            oSchema.DataListName = "currencyList";

            oSchema.ColumnList = new List<string[]>();
            oSchema.ColumnList.Add(new string[] { "CurencyCode", "Döviz Kodu" });
            oSchema.ColumnList.Add(new string[] { "CurrencyName", "Döviz Adı" });
            shemamiz.Add(oSchema);

            // The packet picker reads the form's oPacketList rather than a BelteTixMain list. The
            // schema holds the reference oPacketList has at this point.
            oSchema = new FilterShema();
            oSchema.DataList = (List<CommFilterPacket>)oPacketList;
            oSchema.DisplayMember = "Packet";
            oSchema.FieldName = "TourPacketId";
            oSchema.FieldType = System.TypeCode.Int32;
            oSchema.TableName = "Tickets";
            oSchema.ValueMember = "RecId";
            oSchema.DataListName = "TourPacketList";

            // Packet lookups list three columns: tour code, tour name, and the packet name that
            // also serves as display text.
            oSchema.ColumnList = new List<string[]>();
            oSchema.ColumnList.Add(new string[] { "TourCode", "Tur Kodu" });
            oSchema.ColumnList.Add(new string[] { "TourName", "Tur Adı" });
            oSchema.ColumnList.Add(new string[] { "Packet", "Paket" });
            shemamiz.Add(oSchema);

            // Operator appears twice, on Tickets and on Operators; both entries draw from
            // operatorList and store RecId.
            oSchema = new FilterShema();
            oSchema.DataList = (List<Operator>)BelteTixMain.operatorList;
            oSchema.DisplayMember = "OperatorCode";
            oSchema.FieldName = "Operator";
            oSchema.FieldType = System.TypeCode.Int32;
            oSchema.TableName = "Operators";
            oSchema.ValueMember = "RecId";
            oSchema.DataListName = "operatorList";

            oSchema.ColumnList = new List<string[]>();
            oSchema.ColumnList.Add(new string[] { "OperatorCode", "Operator Kodu" });
            oSchema.ColumnList.Add(new string[] { "OperatorName", "Operator Adı" });
            shemamiz.Add(oSchema);

            // TicketCustomers.PacketId shares the TourPacketList tag with Tickets.TourPacketId, so
            // both are painted from the form's oPacketList.
            oSchema = new FilterShema();
            oSchema.DataList = (List<CommFilterPacket>)oPacketList;
            oSchema.DisplayMember = "Packet";
            oSchema.FieldName = "PacketId";
            oSchema.FieldType = System.TypeCode.Int32;
            oSchema.TableName = "TicketCustomers";
            oSchema.ValueMember = "RecId";
            oSchema.DataListName = "TourPacketList";

            oSchema.ColumnList = new List<string[]>();
            oSchema.ColumnList.Add(new string[] { "TourCode", "Tur Kodu" });
            oSchema.ColumnList.Add(new string[] { "TourName", "Tur Adı" });
            oSchema.ColumnList.Add(new string[] { "Packet", "Paket" });
            shemamiz.Add(oSchema);

        }
        /// <summary>
        /// Runs when the field picker changes and prepares the value editor for that field. A field
        /// with a shemamiz entry gets akilliLookUpEdit bound to that entry's list. Any other field
        /// gets a calc, text or date editor chosen from its DataType in InfoList. Both paths record
        /// the DataType in the form's dataType field, and lookUpmi records whether the lookup is in
        /// use.
        /// </summary>
        private void lookUpEdit2_EditValueChanged(object sender, EventArgs e)
        {
            // A cleared picker leaves the current editor as it is.
            if (fieldLookUpEdit.EditValue == null)
                return;
            // Work starts only when the picker value is non-blank and its selected row carries a
            // TableName column value, which is needed to key the schema lookup.
            if (fieldLookUpEdit.EditValue.ToString().Trim() != "" && fieldLookUpEdit.GetColumnValue("TableName") != null)
            {
                // The field must have an entry in InfoList, because _tableInfo.DataType is read in
                // both branches below; this match uses the picker value without trimming.
                var _tableInfo = InfoList.Where(cl => cl.FieldName == fieldLookUpEdit.EditValue.ToString()).FirstOrDefault();

                // The schema is found by both table and field name, trimmed, so Sex on Guides and
                // Sex on Customers each resolve to their own entry.
                FilterShema zamiMi = shemamiz.Where(cl => cl.TableName == fieldLookUpEdit.GetColumnValue("TableName").ToString().Trim()
                    && cl.FieldName == fieldLookUpEdit.EditValue.ToString().Trim()).FirstOrDefault();
                if (zamiMi != null)
                {
                    // DataSource, DisplayMember and ValueMember come straight from the entry: for
                    // Hotels.Region the editor lists regionList, shows RegionCode and saves RecId.
                    akilliLookUpEdit.Properties.DataSource = zamiMi.DataList;
                    akilliLookUpEdit.Properties.DisplayMember = zamiMi.DisplayMember;
                    akilliLookUpEdit.Properties.ValueMember = zamiMi.ValueMember;
                    // Columns are cleared before being rebuilt; otherwise columns from the
                    // previously chosen field would stay in the dropdown.
                    akilliLookUpEdit.Properties.Columns.Clear();
                    foreach (string[] kollar in zamiMi.ColumnList)
                    {

                        // One LookUpColumnInfo is built per ColumnList pair, and the order of the
                        // pairs sets the column order in the dropdown.
                        DevExpress.XtraEditors.Controls.LookUpColumnInfo kolon = new DevExpress.XtraEditors.Controls.LookUpColumnInfo();
                        kolon.FieldName = kollar[0];
                        kolon.Caption = kollar[1];
                        akilliLookUpEdit.Properties.Columns.Add(kolon);
                    }
                    // Only the lookup is touched in this branch: the other editors keep their
                    // visibility, and the lookup is raised above them in z-order.
                    akilliLookUpEdit.BringToFront();
                    akilliLookUpEdit.Visible = true;
                    lookUpmi = true;
                }
                else
                {
                    // All four editors are hidden first so that only the one matching the data
                    // type is shown afterwards; a DataType other than the five handled below
                    // leaves none visible.
                    akilliCalcEdit.Visible = false;
                    akilliDateEdit.Visible = false;
                    akilliTextEdit.Visible = false;
                    akilliLookUpEdit.Visible = false;
                    if (_tableInfo.DataType == "Int32")
                    {
                        // Int32 fields use the calc editor with mask n0, a number with no decimal
                        // places.
                        akilliCalcEdit.Properties.Mask.EditMask = "n0";
                        akilliCalcEdit.BringToFront();
                        akilliCalcEdit.Visible = true;
                    }
                    if (_tableInfo.DataType == "String")
                    {
                        akilliTextEdit.BringToFront();
                        akilliTextEdit.Visible = true;
                        // String fields cap input at the field's MaxLenght from InfoList.
                        akilliTextEdit.Properties.MaxLength = _tableInfo.MaxLenght;
                    }
                    // Decimal and Double share the calc editor with mask n6, up to six decimal
                    // places. Because the same editor serves Int32, the mask is set again on every
                    // switch between field types.
                    if (_tableInfo.DataType == "Decimal" || _tableInfo.DataType == "Double")
                    {
                        akilliCalcEdit.BringToFront();
                        akilliCalcEdit.Visible = true;
                        akilliCalcEdit.Properties.Mask.EditMask = "n6";
                    }
                    // Date fields use an advancing-caret mask with the short date pattern d.
                    if (_tableInfo.DataType == "DateTime")
                    {
                        akilliDateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
                        akilliDateEdit.Visible = true;
                        akilliDateEdit.Properties.Mask.EditMask = "d";
                    }
                    lookUpmi = false;
                }
                // dataType is set from InfoList in both branches, so a lookup field still carries
                // its underlying type, for example Int32 for Hotels.Region.
                dataType = _tableInfo.DataType;


            }
        }

        /// <summary>
        /// Paints the value column of the filter grid. It first shows the row's typed value
        /// according to its FieldType code. Then, if the row's table and field have a shemaOlustur
        /// entry, it replaces that text with the matching list entry's display member, so a region
        /// stored as RecId 42 appears as its RegionCode.
        /// </summary>
        private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Only gridColumn1 is changed; every other column keeps the grid's default text.
            if (e.Column == gridColumn1)
            {
                // Null rows are skipped and keep the default text.
                var oRow = (CommissionFilter)gridView1.GetRow(e.RowHandle);
                if (oRow != null)
                {
                    // FieldType is a one-letter code: D selects DateTimeValue, I IntValue, N
                    // DecimalValue and S StringValue. A null or empty value, or any other code,
                    // leaves the default display text.
                    if (oRow.FieldType == "D")
                    {
                        // ToShortDateString formats with the current culture's short date pattern.
                        if (oRow.DateTimeValue.HasValue) { e.DisplayText = oRow.DateTimeValue.Value.ToShortDateString(); }
                    }
                    if (oRow.FieldType == "I")
                    {
                        if (oRow.IntValue.HasValue) { e.DisplayText = oRow.IntValue.Value.ToString(); }
                    }
                    if (oRow.FieldType == "N")
                    {
                        if (oRow.DecimalValue.HasValue) { e.DisplayText = oRow.DecimalValue.Value.ToString(); }
                    }
                    if (oRow.FieldType == "S")
                    {
                        if (!string.IsNullOrEmpty(oRow.StringValue)) { e.DisplayText = oRow.StringValue; }
                    }

                    // Uses the same table-and-field key as lookUpEdit2_EditValueChanged; rows
                    // whose pair has no entry keep the typed text set above.
                    FilterShema oShema = shemamiz.Where(cl => cl.TableName == oRow.TableName &&
                        cl.FieldName == oRow.FieldName).FirstOrDefault();
                    if (oShema != null)
                    {
                        // A new DataTable is built on every paint of a matching cell. If no tag
                        // below matches DataListName, _sub stays this empty table, its Rows.Count
                        // is 0 and the typed text remains.
                        DataTable _sub = new DataTable();
                        // The tag alone chooses which list to read; the entry's own DataList is
                        // not used here, so the current contents of the named list decide the
                        // text.
                        if (oShema.DataListName == "regionList") { _sub = BelteTixMain.regionList.CopyToDataTable(); }
                        if (oShema.DataListName == "tourTypeList") { _sub = BelteTixMain.tourTypeList.CopyToDataTable(); }
                        if (oShema.DataListName == "guideTypeList") { _sub = BelteTixMain.guideTypeList.CopyToDataTable(); }
                        if (oShema.DataListName == "sexList") { _sub = BelteTixMain.sexList.CopyToDataTable(); }
                        if (oShema.DataListName == "egitimList") { _sub = BelteTixMain.egitimList.CopyToDataTable(); }
                        if (oShema.DataListName == "languageList") { _sub = BelteTixMain.languageList.CopyToDataTable(); }
                        if (oShema.DataListName == "CountryList") { _sub = BelteTixMain.CountryList.CopyToDataTable(); }
                        if (oShema.DataListName == "SubregionList") { _sub = BelteTixMain.SubregionList.CopyToDataTable(); }
                        if (oShema.DataListName == "MainregionList") { _sub = BelteTixMain.MainregionList.CopyToDataTable(); }
                        if (oShema.DataListName == "CountryGroupList") { _sub = BelteTixMain.CountryGroupList.CopyToDataTable(); }
                        if (oShema.DataListName == "guideList") { _sub = BelteTixMain.guideList.CopyToDataTable(); }
                        if (oShema.DataListName == "hotelList") { _sub = BelteTixMain.hotelList.CopyToDataTable(); }
                        if (oShema.DataListName == "operatorList") { _sub = BelteTixMain.operatorList.CopyToDataTable(); }
                        if (oShema.DataListName == "supplierList") { _sub = BelteTixMain.supplierList.CopyToDataTable(); }
                        if (oShema.DataListName == "ServiceList") { _sub = BelteTixMain.ServiceList.CopyToDataTable(); }
                        if (oShema.DataListName == "currencyList") { _sub = BelteTixMain.currencyList.CopyToDataTable(); }
                        // TourPacketList reads the form's current oPacketList, not the reference
                        // the entry stored when it was built.
                        if (oShema.DataListName == "TourPacketList") { _sub = oPacketList.CopyToDataTable(); }
                        if (oShema.DataListName == "MarketList") { _sub = BelteTixMain.MarketList.CopyToDataTable(); }
                        // Code fields have no shared global list, so the caption is found again
                        // from the row's FieldName (Code1, Code2 or Code3) and the entry's
                        // FormName.
                        if (oShema.DataListName == "codeCaptionList")
                        {
                            // The caption must still match, with at least one default, as it did
                            // when shemaOlustur built the entry, because twmi is dereferenced on
                            // the next line.
                            CodeCaption twmi = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == oRow.FieldName &&
                                    cl.TableName == oShema.FormName && cl.CodeDefaults.Count > 0).FirstOrDefault();
                            _sub = twmi.CodeDefaults.CopyToDataTable();
                            if (_sub.Rows.Count > 0)
                            {
                                // Code fields always match the Code column against StringValue.
                                // Single quotes are doubled for Select expression syntax, so a
                                // value O'K becomes Code='O''K', and a null StringValue is matched
                                // as an empty string.
                                DataRow dr = _sub.Select("Code='" + (oRow.StringValue ?? "").Replace("'", "''") + "'").FirstOrDefault();
                                if (dr != null)
                                {
                                    // DisplayMember is Remark for code fields, so the remark
                                    // replaces the raw code.
                                    e.DisplayText = dr[oShema.DisplayMember].ToString();
                                }
                            }
                        }
                        else
                        {
                            // For a non-string entry whose row has no IntValue, no row is selected
                            // and the typed text stays; string entries treat a null StringValue as
                            // empty.
                            if (_sub.Rows.Count > 0)
                            {
                                // The expression is built as ValueMember=IntValue, for example
                                // "RecId=42", or as a quoted StringValue for string fields. The
                                // first matching row supplies the display text.
                                DataRow dr = oShema.FieldType == TypeCode.String
                                    ? _sub.Select(oShema.ValueMember + "='" + (oRow.StringValue ?? "").Replace("'", "''") + "'").FirstOrDefault()
                                    : (oRow.IntValue.HasValue ? _sub.Select((oShema.ValueMember + "=" + oRow.IntValue.ToString())).FirstOrDefault() : null);
                                if (dr != null)
                                {
                                    // For Tickets.Hotel with IntValue 7, this selects RecId=7 and
                                    // shows that hotel's HotelCode.
                                    e.DisplayText = dr[oShema.DisplayMember].ToString();
                                }
                            }
                        }

                    }

                }
            }
        }
    }

}
