/*
 * Handles a few form events and writes transfer rows to an Excel worksheet as blocks grouped by
 * vehicle and date. ExcelCreate starts from a row pair (X, Y) and a column letter code H. For each
 * vehicle-date group it writes a date header and one nine-cell line per transfer. When the Dep or
 * Arr lists have entries, it also writes a grey summary line. At the end it stores the reached row
 * and column in the x, y and Harf fields, so the cursor travels through these fields and the rg
 * range.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BelteTix.Data;

using DevExpress.XtraBars.Docking;

using Microsoft.Office.Interop.Excel;

namespace BelteTix
{
    public partial class TransferOperationList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Cancelling every StartDocking event keeps the dock manager's panels from being docked by
        /// dragging.
        /// </summary>
        private void dockManager1_StartDocking(object sender, DockPanelCancelEventArgs e)
        {
            e.Cancel = true;
        }
        
        /// <summary>
        /// Puts the caret at the start with nothing selected whenever the begin date field gets
        /// focus.
        /// </summary>
        private void dtTransferBegin_Enter(object sender, EventArgs e)
        {
            dtTransferBegin.SelectionStart = 0;
            dtTransferBegin.SelectionLength = 0;
        }

        /// <summary>
        /// Same caret reset as the begin date field, for the end date field.
        /// </summary>
        private void dtTransferEnd_Enter(object sender, EventArgs e)
        {
            dtTransferEnd.SelectionStart = 0;
            dtTransferEnd.SelectionLength = 0;
        }

        /// <summary>
        /// H is an ASCII column letter code, 65 for A. X and Y are the top and bottom rows of each
        /// one-row range and always move together. rg is overwritten before use unless ol is empty.
        /// </summary>
        private void ExcelCreate(Range rg, Worksheet sayfa, int X, int Y, byte H, List<TransferInfo> ol)
        {
            // This shift plus the header's own +1 puts the date header two rows below the passed
            // position: X=5 becomes 6, the header lands on row 7, and data starts on row 8.
            X += 1;
            Y += 1;



            if (ol.Count > 0)
            {

                foreach (var item in ol)
                {
                    // Araclar holds the vehicle ids already written. A vehicle is written once
                    // per date, with the rows matching that date.
                    if (ol.TakeWhile(p => !ReferenceEquals(p, item)).Any(p => p.TourVehicleId == item.TourVehicleId && p.TransferDate == item.TransferDate)) { continue; }

                    // Matching on both vehicle id and date means the same vehicle on two dates
                    // yields two separate blocks.
                    var oitem = ol.Where(p => p.TourVehicleId == item.TourVehicleId && p.TransferDate == item.TransferDate).ToList();
                    // Add runs once per vehicle-date group, so a vehicle seen on two dates is
                    // added twice.
                    Araclar.Add(item.TourVehicleId);


                    // The header uses X+1 and Y+1 without changing them. The four increments below
                    // then step past it, so the first data line sits directly under the header.
                    rg = sayfa.Range[((char)H).ToString() + "" + Convert.ToString(X + 1), ((char)H).ToString() + "" + Convert.ToString(Y + 1)];

                    SetColums("Tarih:" + Convert.ToDateTime(item.TransferDate).ToShortDateString(), rg, false, 10, true, System.Drawing.Color.White, "C", System.Drawing.Color.Black, 5);


                    X++;
                    Y++;
                    X++;
                    Y++;

                    // Rows in a group share vehicle and date, so this sort effectively orders by
                    // hotel, then flight code.
                    foreach (var ar in oitem.OrderBy(p => p.TransferDate).ThenBy(c => c.TourVehicleId).ThenBy(v => v.HotelId).ThenBy(h => h.FlightCode).ToList())
                    {

                        rg = sayfa.Range[((char)H).ToString() + "" + Convert.ToString(X), ((char)H).ToString() + "" + Convert.ToString(Y)];
                        // With no operator a blank cell is still written, so the later columns
                        // keep their positions.
                        if (ar.OperatorId > 0)
                        {
                            SetColums(BelteTixMain.operatorList.Where(p => p.RecId == ar.OperatorId).FirstOrDefault().OperatorCode, rg, false, 9, false, System.Drawing.Color.White, "L", System.Drawing.Color.Black, 5);
                            H++;
                            rg = sayfa.Range[((char)H).ToString() + "" + Convert.ToString(X), ((char)H).ToString() + "" + Convert.ToString(Y)];
                        }
                        else
                        {
                            SetColums("", rg, false, 9, false, System.Drawing.Color.White, "L", System.Drawing.Color.Black, 5);
                            H++;
                            rg = sayfa.Range[((char)H).ToString() + "" + Convert.ToString(X), ((char)H).ToString() + "" + Convert.ToString(Y)];
                        }

                        SetColums(ar.FlightCode, rg, false, 9, false, System.Drawing.Color.White, "L", System.Drawing.Color.Black, 5);
                        H++;
                        rg = sayfa.Range[((char)H).ToString() + "" + Convert.ToString(X), ((char)H).ToString() + "" + Convert.ToString(Y)];
                        SetColums(Convert.ToDateTime(ar.FlightTime).ToShortTimeString(), rg, false, 9, false, System.Drawing.Color.White, "L", System.Drawing.Color.Black, 5);
                        H++;
                        rg = sayfa.Range[((char)H).ToString() + "" + Convert.ToString(X), ((char)H).ToString() + "" + Convert.ToString(Y)];
                        SetColums("", rg, false, 9, false, System.Drawing.Color.White, "L", System.Drawing.Color.Black, 5);
                        H++;
                        rg = sayfa.Range[((char)H).ToString() + "" + Convert.ToString(X), ((char)H).ToString() + "" + Convert.ToString(Y)];
                        // A hotel id with no match falls back to an empty string through ??.
                        SetColums(BelteTixMain.hotelList.Where(p => p.RecId == ar.HotelId).Select(p => p.HotelName).FirstOrDefault() ?? "", rg, false, 9, false, System.Drawing.Color.White, "L", System.Drawing.Color.Black, 5); H++;
                        rg = sayfa.Range[((char)H).ToString() + "" + Convert.ToString(X), ((char)H).ToString() + "" + Convert.ToString(Y)];
                        // Pax is adults plus children: 2 adults and 1 child show 3.
                        SetColums(Convert.ToString(ar.Adult + ar.Child), rg, false, 9, false, System.Drawing.Color.White, "L", System.Drawing.Color.Black, 5);
                        H++;
                        rg = sayfa.Range[((char)H).ToString() + "" + Convert.ToString(X), ((char)H).ToString() + "" + Convert.ToString(Y)];
                        SetColums(ar.GuideCode, rg, false, 9, false, System.Drawing.Color.White, "L", System.Drawing.Color.Black, 5);
                        H++;
                        rg = sayfa.Range[((char)H).ToString() + "" + Convert.ToString(X), ((char)H).ToString() + "" + Convert.ToString(Y)];
                        SetColums(ar.OperationCode, rg, false, 9, false, System.Drawing.Color.White, "L", System.Drawing.Color.Black, 5);
                        H++;
                        rg = sayfa.Range[((char)H).ToString() + "" + Convert.ToString(X), ((char)H).ToString() + "" + Convert.ToString(Y)];
                        SetColums(ar.VehicleRemark, rg, false, 9, false, System.Drawing.Color.White, "L", System.Drawing.Color.Black, 5);
                        H++;

                        // After the nine cells, H has moved nine letters: starting at A (65) it
                        // ends at J (74). Arr sets the next line to start at J and Dep sets it to
                        // A. If both lists have entries, Dep wins because it is checked last.
                        if (Arr.Count > 0)
                        {
                            H = 74;
                        }

                        if (Dep.Count > 0)
                        {
                            H = 65;
                        }

                        // Each transfer takes exactly one row.
                        X++;
                        Y++;
                        rg.Select();
                    }


                    // D to G line up with the blank, hotel, pax and guide columns of a block
                    // starting at A. This line reuses the row after the last transfer and does not
                    // advance X and Y, so the next header sits on the following row.
                    if (Dep.Count > 0)
                    {
                        if (oitem.Count > 0)
                        {
                            rg = sayfa.Range["D" + Convert.ToString(X), "D" + Convert.ToString(Y)];
                            SetColums("Toplam Pax:" + Convert.ToString(oitem.Sum(p => p.Adult + p.Child)), rg, false, 9, true, System.Drawing.Color.LightGray, "L", System.Drawing.Color.Black, 5);
                            rg = sayfa.Range["E" + Convert.ToString(X), "E" + Convert.ToString(Y)];
                            // Meeting place, time and remark come from the group's first row only.
                            SetColums("Buluşma Yeri:" + oitem[0].MpRemark, rg, false, 9, true, System.Drawing.Color.LightGray, "L", System.Drawing.Color.Black, 5);
                            rg = sayfa.Range["F" + Convert.ToString(X), "F" + Convert.ToString(Y)];
                            SetColums("Saati:" + Convert.ToDateTime(oitem[0].MeetingTime).ToShortTimeString(), rg, false, 9, true, System.Drawing.Color.LightGray, "L", System.Drawing.Color.Black, 5);
                            rg = sayfa.Range["G" + Convert.ToString(X), "G" + Convert.ToString(Y)];
                            SetColums("Açk:" + oitem[0].VehicleRemark, rg, false, 9, true, System.Drawing.Color.LightGray, "L", System.Drawing.Color.Black, 5);
                            rg.Select();
                        }

                    }
                    // M to P are the same column offsets for a block starting at J.
                    if (Arr.Count > 0)
                    {
                        if (oitem.Count > 0)
                        {
                            rg = sayfa.Range["M" + Convert.ToString(X), "M" + Convert.ToString(Y)];
                            SetColums("Toplam Pax:" + Convert.ToString(oitem.Sum(p => p.Adult + p.Child)), rg, false, 9, true, System.Drawing.Color.LightGray, "L", System.Drawing.Color.Black, 5);
                            rg = sayfa.Range["N" + Convert.ToString(X), "N" + Convert.ToString(Y)];
                            SetColums("Buluşma Yeri:" + oitem[0].MpRemark, rg, false, 9, true, System.Drawing.Color.LightGray, "L", System.Drawing.Color.Black, 5);
                            rg = sayfa.Range["O" + Convert.ToString(X), "O" + Convert.ToString(Y)];
                            SetColums("Saati:" + Convert.ToDateTime(oitem[0].MeetingTime).ToShortTimeString(), rg, false, 9, true, System.Drawing.Color.LightGray, "L", System.Drawing.Color.Black, 5);
                            rg = sayfa.Range["P" + Convert.ToString(X), "P" + Convert.ToString(Y)];
                            SetColums("Açk:" + oitem[0].VehicleRemark, rg, false, 9, true, System.Drawing.Color.LightGray, "L", System.Drawing.Color.Black, 5);
                            // Only this branch moves X and Y, by two rows: a summary on row 20
                            // puts the next group's header on row 23.
                            X++;
                            Y++;
                            rg.Select();
                            X++;
                            Y++;
                        }
                    }
                }
            }


            // Leaves the last written range selected; with an empty ol this is the range passed
            // in.
            rg.Select();

            // Writes the cursor back: X and Y hold the row after the last written line, and H
            // holds the column code left by the last transfer line.
            x = X;
            y = Y;
            Harf = H;

        }
    }
}
