/*
 * Imports flight passenger lists from two file layouts into the shared olist collection and shows
 * them in gridView5. GetPrimeFlight reads a comma-separated file with one passenger per row.
 * GetSlrFlight reads a fixed-column text report, where header lines set the flight date, route and
 * flight number that later passenger lines inherit. Both look up the operator by
 * recr.OperatorRecId and fill TrList rows. On any row error they show the line and exception and
 * stop without binding the grid. After a full read they set transfer, show the dock panels, bind
 * olist, open only OtelAdi for editing and attach the two validation handlers.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;


using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

using BelteTix.Data;
using BelteTix.Integrations;
using Renlator.Library;

namespace BelteTix
{
    public partial class TextIntegrationForm : XtraForm
    {
        public void GetPrimeFlight(string filePath)
        {
            // The match is case-sensitive and may occur anywhere in the path, so a name ending in
            // .CSV returns without a message.
            if (!filePath.Contains(".csv"))
            {
                return;
            }
            if (!File.Exists(filePath)) 
            {
                return;



            }

            // FirstOrDefault gives null when no operator matches; the first row that reaches the
            // OperatorCode read then throws, and the catch ends the import.
            Operator o = BelteTixMain.operatorList.Where(p => p.RecId == recr.OperatorRecId).FirstOrDefault();

            using (System.IO.StreamReader sr = new System.IO.StreamReader(filePath, Encoding.GetEncoding("iso-8859-9")))
            {
                String line = string.Empty;
                while ((line = sr.ReadLine()) != null)
                {
                    try
                    {
                        if (!String.IsNullOrEmpty(line))
                        {
                            // Quotes are stripped while splitting on commas, so a quoted value
                            // may hold a comma and stays one field.
                            string[] datalist = BelteTix.Transport.TransportForms.OnlyTransfersList.SplitCsvLine(line).Select(f => f.Replace("\"", "")).ToArray();

                            // Rows with an empty second field are skipped. A row with fewer than
                            // sixteen fields throws on a later index and aborts the whole import.
                            if (String.IsNullOrEmpty(datalist[1]))
                                continue;

                            // Skips the header row, which is recognised by its first-column label.
                            if (datalist[0].Contains("EXTERNEVORGANGSNUMMER"))
                                continue;

                            TrList aa = new TrList();
                            aa.Voucher = datalist[1];
                            aa.OtelAdi = datalist[2];
                            // Only the exact value "return" in column 13 gives "D"; any other
                            // text, including "Return", gives "A".
                            aa.Yonu = datalist[13] == "return" ? "D" : "A";

                            // A row matching an existing entry on Voucher, OtelAdi and Yonu is
                            // dropped, so loading the same or an overlapping file again does not
                            // double rows already in olist.
                            if (olist.Any(p => p.Voucher == aa.Voucher && p.OtelAdi == aa.OtelAdi && p.Yonu == aa.Yonu))
                                continue;

                            aa.OpretatorKodu = o.OperatorCode;
                            aa.OpretatorAdi = o.OperatorName;
                            aa.Tip = "Y";
                            aa.Ucus = datalist[8] + " " + datalist[12];
                            aa.From = datalist[6];
                            aa.Statu = "";
                            aa.To = datalist[7];
                            // Arrival rows take column 10 and departure rows take column 9.
                            aa.VarisSaati = aa.Yonu == "A" ? datalist[10] : datalist[9];
                            // Convert.ToDateTime parses with the current culture; an unparsable
                            // date throws and aborts the import.
                            aa.Tarih = Convert.ToDateTime(datalist[11].ToString());

                            aa.isim = datalist[15];
                            aa.Soyisim = datalist[14];
                            olist.Add(aa);
                        }
                    }
                    catch (Exception exp)
                    {
                        // Returning here leaves the rows already added in olist but skips the grid
                        // binding below.
                        XtraMessageBox.Show(line + "\r\n" + exp.Message + "\r\n" + exp.StackTrace); return;
                    }
                }
            }

            transfer = true;

            dockPanel1.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            dockPanel2.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            dockPanel3.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;

            dockPanel4.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            // Each Anchor assignment replaces the previous one, so only Top remains.
            dockPanel4.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            dockPanel4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            dockPanel4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            dockPanel4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            gridControl5.DataSource = olist;


            gridView5.OptionsBehavior.Editable = true;

            // All columns are locked first, then OtelAdi alone is reopened for editing.
            foreach (GridColumn gc in gridView5.Columns)
            {
                gc.OptionsColumn.AllowEdit = false;
                if (gc.FieldName == "OtelAdi") gc.OptionsColumn.AllowEdit = true;
            }


            // Removing before adding keeps exactly one subscription per handler when an import
            // runs more than once on the same form.
            gridView5.InvalidValueException -= new InvalidValueExceptionEventHandler(GridView5_InvalidValueException);
            gridView5.ValidatingEditor -= new BaseContainerValidateEditorEventHandler(GridView5_ValidatingEditor);
            gridView5.InvalidValueException += new InvalidValueExceptionEventHandler(GridView5_InvalidValueException);
            gridView5.ValidatingEditor += new BaseContainerValidateEditorEventHandler(GridView5_ValidatingEditor);

        }

        public void GetSlrFlight(string filePath)
        {
            if (!filePath.Contains(".txt") && !filePath.Contains(".TXT"))
            {
                return;
            };
            if (!File.Exists(filePath))
            {
                return;
            };

            // The wait form stays up for the whole read and is closed both on error and after the
            // loop.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.ShowWaitForm();

            Operator o = BelteTixMain.operatorList.Where(p => p.RecId == recr.OperatorRecId).FirstOrDefault();

            using (System.IO.StreamReader sr = new System.IO.StreamReader(filePath, Encoding.GetEncoding("iso-8859-9")))
            {
                String line = string.Empty;

                // These three values carry over from header lines to every passenger line after
                // them, until the next header replaces them. A passenger line before any ROUTE or
                // FLIGHT-NO. header throws on the Substring calls below and ends the import.
                DateTime Tarih = new DateTime(1, 1, 1);
                string Route = "";
                string flightno = "";

                while ((line = sr.ReadLine()) != null)
                {
                    try
                    {
                        if (!String.IsNullOrEmpty(line))
                        {
                            // Header lines have their label at column 25 and their value from
                            // column 38. The length check keeps the label Substring in range, and
                            // a value is read up to the read width or the end of the line.
                            if (line.Length > 47 && line.Substring(25, 11) == "FLIGHT-DATE")
                            {
                                Tarih = Convert.ToDateTime(line.Substring(38, 8).Trim());
                                continue;
                            }

                            if (line.Length > 47 && line.Substring(25, 5) == "ROUTE")
                            {
                                Route = line.Substring(38, Math.Min(15, line.Length - 38)).Trim();
                                continue;
                            }

                            if (line.Length > 47 && line.Substring(25, 10) == "FLIGHT-NO.")
                            {
                                flightno = line.Substring(38, Math.Min(27, line.Length - 38)).Trim();
                                continue;
                            }

                            DateTime dt;
                            // A passenger line is recognised by a length over 70 and a parsable
                            // date in the eight characters from column 57; other lines are
                            // skipped.
                            if (line.Length > 70 && DateTime.TryParse(line.Substring(57, 8), out dt))
                            {
                                TrList aa = new TrList();
                                // The voucher is everything from column 69 to the end of the line.
                                aa.Voucher = line.Substring(69, line.Length - 69).Trim();
                                aa.OtelAdi = line.Substring(37, 19).Trim();

                                // Direction comes from the SlrReturn flag for the whole file, not
                                // from the line.
                                aa.Yonu = SlrReturn ? "D" : "A";
                                aa.OpretatorKodu = o.OperatorCode;
                                aa.OpretatorAdi = o.OperatorName;
                                aa.Tip = "Y";
                                // flightno must be at least 27 characters long: the flight number
                                // is read from position 0, the departure time from 13 and the
                                // arrival time from 22.
                                aa.Ucus = flightno.Substring(0, 10).Trim();
                                // Route must be at least 9 characters; for example, "ABC - XYZ"
                                // gives From "ABC" and To "XYZ".
                                aa.From = Route.Substring(0, 3).Trim();
                                aa.Statu = "";
                                aa.To = Route.Substring(6, 3).Trim();
                                aa.Saat = flightno.Substring(13, 5);
                                aa.VarisSaati = flightno.Substring(22, 5);
                                aa.Tarih = Tarih; 
                                // The date string was already checked by TryParse above, so this
                                // conversion is expected to succeed.
                                aa.DTarih = Convert.ToDateTime(line.Substring(57, 8));
                                // The name field in columns 14 to 36 holds "Surname,Given". A
                                // field without a comma throws on words[1] and aborts the import.
                                string adsoyad = line.Substring(14, 23);
                                string[] words = adsoyad.Split(',');
                                aa.isim = words[1].Trim();
                                aa.Soyisim = words[0].Trim();
                                olist.Add(aa);
                            }
                        }
                    }
                    catch (Exception exp)
                    {
                        // The wait form is closed here because the return below skips the close
                        // after the loop.
                        if (BelteTixMain.Splash.IsSplashFormVisible)
                            BelteTixMain.Splash.CloseWaitForm();
                        XtraMessageBox.Show(line + "\r\n" + exp.Message + "\r\n" + exp.StackTrace); return;
                    }
                }
            }

            if (BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.CloseWaitForm();



            transfer = true;

            dockPanel1.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            dockPanel2.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            dockPanel3.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;

            dockPanel4.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            dockPanel4.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            dockPanel4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            dockPanel4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            dockPanel4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            gridControl5.DataSource = olist;


            gridView5.OptionsBehavior.Editable = true;

            foreach (GridColumn gc in gridView5.Columns)
            {
                gc.OptionsColumn.AllowEdit = false;
                if (gc.FieldName == "OtelAdi") gc.OptionsColumn.AllowEdit = true;
            }


            gridView5.InvalidValueException -= new InvalidValueExceptionEventHandler(GridView5_InvalidValueException);
            gridView5.ValidatingEditor -= new BaseContainerValidateEditorEventHandler(GridView5_ValidatingEditor);
            gridView5.InvalidValueException += new InvalidValueExceptionEventHandler(GridView5_InvalidValueException);
            gridView5.ValidatingEditor += new BaseContainerValidateEditorEventHandler(GridView5_ValidatingEditor);

        }


        void GridView5_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // Every edited value is marked invalid, so an edit of OtelAdi is never committed to
            // the row.
            e.Valid = false;
        }
        void GridView5_InvalidValueException(object sender, InvalidValueExceptionEventArgs e)
        {
            ColumnView vw = sender as ColumnView;
            if (vw == null) return;
            // NoAction suppresses the grid's default error message, and HideEditor closes the
            // editor without saving the entered value.
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
            vw.HideEditor();

        }



    }
}
