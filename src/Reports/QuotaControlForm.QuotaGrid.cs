/*
 * Builds and paints a quota grid with one row per room type and one column per day, for the chosen
 * hotel and operator. The search handler checks the filters and fetches the quota rows and the
 * waiting temporary quota requests from the remote client. It pivots them into a DataTable whose
 * date cells hold two slash-separated numbers followed by single-letter flags, then rebuilds the
 * banded view with a fixed room-type band and one band per month. The custom-draw handler parses
 * that same cell text back, strips the flags from the shown text and picks the shown numbers and
 * background colour from the numbers, the flags and the form's check boxes.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;


namespace BelteTix.Reports
{
    public partial class QuotaControlForm : XtraForm
    {
        /// <summary>
        /// Sets the wait cursor and splash before validating, so every early return ahead of the
        /// try block must undo both itself; from the try onward the finally block does it.
        /// </summary>
        private void SearchButton_Click(object sender, EventArgs e)
        {
            int roomTypeId;
            // Convert.ToInt32 of a null EditValue gives 0, so an empty selector sends 0 to the
            // query.
            roomTypeId=Convert.ToInt32(searchLookUpEdit3.EditValue);  
            Cursor = Cursors.WaitCursor;
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            if (BeginDateEditor.EditValue == null)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Başlangıç tarihi seçiniz", false));
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                Cursor = Cursors.Default;
                return;
            }
            DateTime dateBegin = Convert.ToDateTime(this.BeginDateEditor.EditValue);
            // With no end date the range is left open up to the start of 2099.
            DateTime dateEnd = Convert.ToDateTime("01.01.2099");
            if (EndDateEditor.EditValue != null)
            {
                // Moves the end to 23:59 of the chosen day so quotas on that day still fall inside
                // the range; for example 15 March becomes 15 March 23:59.
                DateTime a = Convert.ToDateTime(this.EndDateEditor.EditValue);
                a = a.AddHours(23);
                dateEnd = a.AddMinutes(59);
            }
            int operatorId = Convert.ToInt32(this.OperatorSearchLookUpEdit.EditValue);
            int hotelId = Convert.ToInt32(this.HotelSearchLookUpEdit.EditValue);
            if (hotelId == 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Otel seçiniz", false));
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                Cursor = Cursors.Default;
                return;
            }
            if (operatorId == 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operator seçiniz", false));
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                Cursor = Cursors.Default;
                return;
            }


            string RoomType = "";
            // The room type text filter is sent only when the editor also shows text; otherwise an
            // empty string goes to the query.
            if (searchLookUpEdit1.EditValue != null && !string.IsNullOrEmpty(searchLookUpEdit1.Text))
            {
                RoomType = searchLookUpEdit1.EditValue.ToString();
            }




            try
            {
            list = BelteTixMain.rClient.GetQuotaControlList(dateBegin, dateEnd, operatorId, hotelId, BalonSelection.EditValue.ToString(), RoomType, roomTypeId);
            TempQuotaRequest r = new TempQuotaRequest();
            r.OperatorId = operatorId;
            r.HotelId = hotelId;
            r.QuotaDateBegin = dateBegin;
            r.QuotaDateEnd = dateEnd;
            r.RecDateBegin = new DateTime(1, 1, 1);
            r.RecDateEnd = new DateTime(1, 1, 1);
            // Only waiting requests are fetched; they later mark cells with "/x".
            r.OnlyWaiting = true;
            r.RegionId = 0;
            var tmpQuotaList = BelteTixMain.rClient.GetTempQuotaList(r);
            this.bindingSource1.DataSource = list;
            // Distinct room type ids in the order they first appear; each becomes one grid row.
            List<int> RoomTypeIds = list.GroupBy(p => p.RoomTypeId).Select(s => s.Key).ToList();
            resourceTable = new DataTable();
            bandedGridView1.Columns.Clear();
            resourceTable.Columns.Add("RoomTypeCode");
            resourceTable.Columns.Add("RoomTypeId");


            // Adds a date column whenever an item's date differs from the previous item's, so each
            // date must arrive in one run: a date returning after another would repeat a column
            // name, which DataTable rejects with an exception. For example, items dated 1, 1 and 2
            // March 2025 give columns 010325 and 020325.
            DateTime cur = new DateTime(1, 1, 1);
            foreach (var item in list)
            {
                if (cur == new DateTime(1, 1, 1) || cur != item.QuotaDate)
                {
                    cur = item.QuotaDate;
                    resourceTable.Columns.Add(cur.ToString("ddMMyy"));
                }
            }
            foreach (int i in RoomTypeIds)
            {
                DataRow row = resourceTable.NewRow();
                // Columns are visited in table order: code, id, then the date columns.
                foreach (DataColumn c in resourceTable.Columns)
                {
                    if (c.Caption == "RoomTypeCode")
                    {
                        row["RoomTypeCode"] = list.Where(p => p.RoomTypeId == i).Select(s => s.RoomTypeCode).FirstOrDefault();
                    }
                    else if (c.Caption == "RoomTypeId")
                    {
                        row["RoomTypeId"] = i;
                    }
                    else
                    {
                        // Day, month and two-digit year are read back from the "ddMMyy" column
                        // name, so the match covers the full date.
                        int day = Convert.ToInt32(c.Caption.Substring(0, 2));
                        int mont = Convert.ToInt32(c.Caption.Substring(2, 2));
                        int yr = Convert.ToInt32(c.Caption.Substring(4, 2));
                        // The cell starts from the DisplayValue of the first item for this room
                        // type and date; the draw handler reads its first two slash parts as
                        // integers.
                        var celValue = list.Where(p => p.RoomTypeId == i && p.QuotaDate.Day == day && p.QuotaDate.Month == mont && p.QuotaDate.Year % 100 == yr).Select(s => s.DisplayValue).FirstOrDefault();
                        // When no item matches, sellDate is DateTime.MinValue, and the request
                        // check below is then false because it needs BeginDate on or after today.
                        var sellDate = list.Where(p => p.RoomTypeId == i && p.QuotaDate.Day == day && p.QuotaDate.Month == mont && p.QuotaDate.Year % 100 == yr).Select(s => s.QuotaDate).FirstOrDefault();
                        // A room type with no entry for this date shows "0/0".
                        if (string.IsNullOrEmpty(celValue)) celValue = "0/0";
                        // "/x" marks an unconfirmed request that starts today or later and whose
                        // range covers this date.
                        bool currContain = tmpQuotaList.Any(p => p.RoomTypeId == i && sellDate >= p.BeginDate && sellDate <= p.EndDate && p.BeginDate >= DateTime.Today && p.Confirmed == false);
                        if (currContain)
                        {
                            celValue += "/x";
                        }

                        int isStop = list.Where(p => p.RoomTypeId == i && p.QuotaDate.Day == day && p.QuotaDate.Month == mont && p.QuotaDate.Year % 100 == yr).Select(s => s.isStop).FirstOrDefault();
                        if (isStop > 0)
                        {
                            celValue += "/y";
                        }

                        // At most one of "/q", "/o", "/b" and "/z" is added, in that priority:
                        // free sale over open sale, open sale over blockade, blockade over salable
                        // room. A day with both OpenSale and Blokade set gets "/o" only.
                        int freeSale = list.Where(p => p.RoomTypeId == i && p.QuotaDate.Day == day && p.QuotaDate.Month == mont && p.QuotaDate.Year % 100 == yr).Select(s => s.FreeSale).FirstOrDefault();
                        if (freeSale > 0)
                        {
                            celValue += "/q";
                        }
                        else
                        {

                            int OpenSale = list.Where(p => p.RoomTypeId == i && p.QuotaDate.Day == day && p.QuotaDate.Month == mont && p.QuotaDate.Year % 100 == yr).Select(s => s.OpenSale).FirstOrDefault();
                            if (OpenSale > 0)
                            {
                                celValue += "/o";
                            }
                            else
                            {
                                int isBlokade = list.Where(p => p.RoomTypeId == i && p.QuotaDate.Day == day && p.QuotaDate.Month == mont && p.QuotaDate.Year % 100 == yr).Select(s => s.Blokade).FirstOrDefault();
                                if (isBlokade > 0)
                                {
                                    celValue += "/b";
                                }
                                else
                                {
                                    int isSalsble = list.Where(p => p.RoomTypeId == i && p.QuotaDate.Day == day && p.QuotaDate.Month == mont && p.QuotaDate.Year % 100 == yr).Select(s => s.SalableRoom).FirstOrDefault();
                                    if (isSalsble > 0)
                                    {
                                        celValue += "/z";

                                    }

                                }
                            }

                        }
                        // "/r" is added independently of the chain above; a stopped open-sale day
                        // that can be resold becomes, for example, "3/10/y/o/r".
                        int isReSalsble = list.Where(p => p.RoomTypeId == i && p.QuotaDate.Day == day && p.QuotaDate.Month == mont && p.QuotaDate.Year % 100 == yr).Select(s => s.ReSalable).FirstOrDefault();
                        if (isReSalsble > 0)
                        {
                            celValue += "/r";
                        }


                        row[c.Caption] = celValue;
                    }

                }
                resourceTable.Rows.Add(row);
            }
            // With no rows the method returns before binding, so the previous data source stays on
            // the grid while the view's columns were already cleared above.
            if (resourceTable.Rows.Count == 0)
            {
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                Cursor = Cursors.Default;
                return;
            }
            gridControl1.DataSource = resourceTable;
            gridControl1.RefreshDataSource();
            // PopulateColumns creates one view column per DataTable column; the band code below
            // places and captions them.
            bandedGridView1.PopulateColumns();
            cur = new DateTime(1, 1, 1);
            int mon = 0;
            string Name1 = "";
            bandedGridView1.Bands.Clear();
            // Auto width is turned off so the fixed pixel widths set below are used as given.
            bandedGridView1.OptionsView.ColumnAutoWidth = false;
            // The left-fixed band keeps the room type code in view while the day columns scroll.
            DevExpress.XtraGrid.Views.BandedGrid.GridBand roomTypeBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand()
            {
                Caption = "Oda Tipi",
                Name = "RoomType",
                Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left
            };
            bandedGridView1.Bands.Add(roomTypeBand);
            
            bandedGridView1.Columns["RoomTypeCode"].OwnerBand = roomTypeBand;
            bandedGridView1.Columns["RoomTypeCode"].Caption = "Oda Tipi";
            bandedGridView1.Columns["RoomTypeCode"].Visible = true;
            bandedGridView1.Columns["RoomTypeCode"].Width = 300;
            bandedGridView1.Columns["RoomTypeCode"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            // The id column stays in the view, hidden, so each row still carries its room type id.
            bandedGridView1.Columns["RoomTypeId"].OwnerBand = roomTypeBand;
            bandedGridView1.Columns["RoomTypeId"].Caption = "RoomTypeId";
            bandedGridView1.Columns["RoomTypeId"].Visible = false;
            bandedGridView1.Columns["RoomTypeId"].Width = 20;
            bandedGridView1.Columns["RoomTypeId"].VisibleIndex = -1;

            foreach (var item in list)
            {
                // Starts a new month band each time the month or year changes between consecutive
                // items. This also relies on the list being ordered by date.
                if (mon == 0 || mon != item.QuotaDate.Month || cur.Year != item.QuotaDate.Year)
                {
                    mon = item.QuotaDate.Month;
                    cur = item.QuotaDate;
                    // The month name comes from the current culture; month 3 of 2025 under an
                    // English culture gives the caption "March-2025".
                    Name1 =CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(mon);



                    DevExpress.XtraGrid.Views.BandedGrid.GridBand mustalega = new DevExpress.XtraGrid.Views.BandedGrid.GridBand()
                    {
                        Caption = Name1 +item.QuotaDate.ToString("-yyyy"),
                        Name = Name1
                    };
                    bandedGridView1.Bands.Add(mustalega);

                    foreach (DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bc in bandedGridView1.Columns)
                    {
                        // Skips the two room type columns; their field names would not match the
                        // month-year pattern anyway.
                        if (bc.Name == "RoomTypeCode" || bc.Name == "RoomTypeId")
                        {

                        }
                        else
                        {
                            // Characters 2-5 of the field name hold the month and year. Only the
                            // columns of the current month are attached to this band and captioned
                            // with their day.
                            string kolon = bc.FieldName.Substring(2, 4);
                            if (kolon != item.QuotaDate.ToString("MMyy")) continue;
                            bc.MinWidth = 50;
                            bc.Caption = bc.FieldName.Substring(0, 2);
                            bc.Width = 50;
                            bc.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                            bc.Visible = true;
                            bc.OwnerBand = mustalega;

                        }
                    }
                }

            }
            // Each month band is sized to its day columns at 50 pixels each, for example 31 days
            // give 1550; the room type band keeps its own width.
            foreach (DevExpress.XtraGrid.Views.BandedGrid.GridBand mustalega in bandedGridView1.Bands)
            {
                mustalega.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                if (mustalega.Name == "RoomType")
                {

                }
                else
                    mustalega.Width = mustalega.Columns.Count*50;
            }
            // Lets users select individual cells, including several at once.
            bandedGridView1.OptionsSelection.MultiSelect = true;
            bandedGridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            }
            finally
            {
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
            Cursor = Cursors.Default;
            }
        }



        /// <summary>
        /// Reads the cell text built by SearchButton_Click: removes the flag letters from the shown
        /// text, then parses the raw value to choose the colour and which numbers appear.
        /// </summary>
        private void bandedGridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {

            e.DisplayText = e.DisplayText.Replace("/x", "").Replace("/y", "").Replace("/z", "").Replace("/q", "").Replace("/o", "").Replace("/b", "").Replace("/r", "");
            // Any exception while parsing, such as a null cell value or a non-numeric first or
            // second part, is swallowed and the cell keeps the flag-stripped text with default
            // colours.
            try
            {
                // Cells without a slash, such as the room type code, keep their default drawing.
                if (e.CellValue.ToString().Contains("/"))
                {
                    string[] tmpValues = e.CellValue.ToString().Split('/');
                    int a1 = Convert.ToInt32(tmpValues[0]);
                    int a2 = Convert.ToInt32(tmpValues[1]);
                    Decimal doul1 = 0;
                    // The first number as a percentage of the second stays 0 when the second is 0,
                    // which avoids dividing by zero.
                    if (a2 != 0)
                    {
                        doul1 =Convert.ToDecimal(a1) / Convert.ToDecimal(a2) * 100;
                    }
                    // The checks run in order, so a later match overrides an earlier one: 5/10 is
                    // green, 8/10 and 10/10 reach 80 and 100 percent and turn tomato, and 12/10
                    // turns sienna; any zero gives floral white.
                    if (a1 == 0 && a2 == 0)
                        e.Appearance.BackColor = System.Drawing.Color.FloralWhite;
                    if (a1 > 0 && a2 == 0)
                        e.Appearance.BackColor = System.Drawing.Color.FloralWhite;
                    if (a1 == 0 && a2 > 0)
                        e.Appearance.BackColor = System.Drawing.Color.FloralWhite;
                    if (a1 > 0 && a2 > 0 && a1 < a2)
                        e.Appearance.BackColor = System.Drawing.Color.MediumSeaGreen;
                    if (doul1 >= 80 && doul1 <= 100)
                    {
                        e.Appearance.BackColor = System.Drawing.Color.Tomato;//80-100 arası
                    }
                    if (a1 > 0 && a2 > 0 && a1 > a2)
                        e.Appearance.BackColor = System.Drawing.Color.Sienna;

                    // With the stop box checked, a stopped day carrying none of z, q, o or b shows
                    // its second number as 0; since tmpValues[1] itself is changed, the
                    // single-number display below also shows 0.
                    if (tmpValues.Any(p => p == "y") && checkEditStop.Checked == true && !tmpValues.Any(p => p == "z") && !tmpValues.Any(p => p == "q") && !tmpValues.Any(p => p == "o") && !tmpValues.Any(p => p == "b"))
                    {
                        tmpValues[1] = "0";
                        e.DisplayText = tmpValues[0] + "/" + tmpValues[1];
                    }


                    // Sold box unchecked shows only the second number; otherwise, quota box
                    // unchecked shows only the first; both checked keep the two-number text.
                    if (checkEditSold.Checked == false)
                    {
                        e.DisplayText = tmpValues[1];
                    }
                    else if (checkEditQuato.Checked == false)
                    {
                        e.DisplayText = tmpValues[0];
                    }

                    // Stopped days without the salable flag turn gray when the stop box is
                    // checked; the flag colours below can still override this.
                    if (tmpValues.Any(p => p == "y") && checkEditStop.Checked == true && !tmpValues.Any(p => p == "z"))
                    {
                        e.Appearance.BackColor = System.Drawing.Color.Gray;
                    }

                    // A pending request's plum overrides every other flag colour; otherwise the
                    // flag checks run in order and the last match wins, so "/o/r" ends gold.
                    if (tmpValues.Any(p => p == "x"))
                    {
                        e.Appearance.BackColor = System.Drawing.Color.Plum;
                    }
                    else
                    {
                        if (tmpValues.Any(p => p == "z"))
                        {
                            e.Appearance.BackColor = System.Drawing.Color.Yellow;
                        }
                        if (tmpValues.Any(p => p == "q"))
                        {
                            e.Appearance.BackColor = System.Drawing.Color.Lime;
                        }
                        if (tmpValues.Any(p => p == "o"))
                        {
                            e.Appearance.BackColor = System.Drawing.Color.Turquoise;
                        }
                        if (tmpValues.Any(p => p == "b"))
                        {
                            e.Appearance.BackColor = System.Drawing.Color.Pink;
                        }
                        if (tmpValues.Any(p => p == "r"))
                        {
                            e.Appearance.BackColor = System.Drawing.Color.Gold;
                        }
                    }

                }
            }
            catch
            {

            }


        }


    }
}
