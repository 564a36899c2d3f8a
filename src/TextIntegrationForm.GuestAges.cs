/*
 * Converts imported text reservations into booking objects and supports editing the import grid.
 * It builds an unsaved reservation header, packs guest ages into six fixed slots and resolves a
 * flight record from the Ucuslar list. It also fetches a cached reservation by id and deletes
 * selected grid rows. Deleting a row can also strip the matching room from Reservations, depending
 * on recr.Type. These members share the form's state: recr, Ucuslar, cashReservation,
 * Reservations, RezervasyonList and gridView1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using Renlator.Library;
using DevExpress.XtraGrid.Views.Layout;
using BelteTix.Framework;


namespace BelteTix
{
    public partial class TextIntegrationForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Returns a new, unsaved reservation (State Added, RecId 0) filled from the imported
        /// record. Authority comes from recr, and the record time and user are the current time and
        /// the logged-in user's code. The customer and detail lists start empty so callers can
        /// append to them.
        /// </summary>
        Reservation CreateNew(TextRezervasyon Orez1)
        {

            Reservation res = new Reservation();
            res.State = State.Added;
            res.RecId = 0;
            res.OperatorId = Orez1.OperatorId;
            res.Authority = recr.Authority;
            res.BeginDate = Orez1.CheckInDate;
            res.EndDate = Orez1.CheckOutDate;
            res.BuySaleDate = Orez1.SatisTarihi;
            res.RecordDate = DateTime.Now;
            res.RecordUser = BelteTixMain.bizimUser.UserCode;
            res.Voucher = Orez1.VoucherNumber;
            res.ReservationCustomers = new List<ReservationCustomer>();
            res.ReservationDetails = new List<ReservationDetail>();
            return res;
        }


        /// <summary>
        /// Always returns exactly six slots, one per guest in list order, with -1 for missing
        /// guests. Three guests aged 30, 28 and 5 give [30, 28, 5, -1, -1, -1], and an empty list
        /// gives six -1 values.
        /// </summary>
        List<short?> YasHesapla(List<TextRezervasyonMusteri> yaslar)
        {
            List<short?> ret = new List<short?>();

            // Pre-filling every slot with -1 is what an empty guest list returns, since the block
            // below is then skipped.
            ret.Add(-1);
            ret.Add(-1);
            ret.Add(-1);
            ret.Add(-1);
            ret.Add(-1);
            ret.Add(-1);

            if (yaslar.Count > 0)
            {
                if (yaslar.Count() >= 1)
                {
                    ret[0] = yaslar[0].Age;
                }
                else
                {
                    ret[0] = -1;
                }
                if (yaslar.Count() >= 2)
                {
                    ret[1] = yaslar[1].Age;
                }
                else
                {
                    ret[1] = -1;
                }
                if (yaslar.Count() >= 3)
                {
                    ret[2] = yaslar[2].Age;
                }
                else
                {
                    ret[2] = -1;
                }
                if (yaslar.Count() >= 4)
                {
                    ret[3] = yaslar[3].Age;
                }
                else
                {
                    ret[3] = -1;
                }
                if (yaslar.Count() >= 5)
                {
                    ret[4] = yaslar[4].Age;
                }
                else
                {
                    ret[4] = -1;
                }
                // With seven or more guests, guests after the sixth are ignored.
                if (yaslar.Count() >= 6)
                {
                    ret[5] = yaslar[5].Age;
                }
                else
                {
                    ret[5] = -1;
                }
            }
            return ret;
        }


        /// <summary>
        /// Has three lookup modes. With useFlightCode, only the code is matched. Otherwise both
        /// region codes must resolve through regionList, and the flight must match direction, code
        /// and both region ids. If either region is unknown, the result is null unless alltours is
        /// set.
        /// </summary>
        Flight GetFlightList(string code, byte RoundTrip, string fromname, string toname, bool useFlightCode = false)
        {
            // Null becomes empty and surrounding spaces are trimmed, so the comparisons below use
            // the trimmed codes.
            fromname = (fromname ?? "").Trim();
            toname = (toname ?? "").Trim();
            code = (code ?? "").Trim();
            Flight ret = new Flight();
            if (useFlightCode)
            {
                // Sorting by RecId descending makes the highest-numbered flight win when several
                // share the code. The result is null when none match.
                ret = Ucuslar.OrderByDescending(p => p.RecId).ToList().FirstOrDefault(r => r.FlightCode == code);
                return ret;
            }


            BelteTix.Data.Region fromreg = BelteTixMain.regionList.FirstOrDefault(c => c.RegionCode == fromname);
            BelteTix.Data.Region toreg = BelteTixMain.regionList.FirstOrDefault(c => c.RegionCode == toname);


            if (fromreg != null && toreg != null)
            {
                ret = Ucuslar.FirstOrDefault(c => c.RoundTrip == RoundTrip &&
                                  c.FlightCode == code &&
                                  c.FromId == fromreg.RecId &&
                                  c.ToId == toreg.RecId);
            }
            else
            {
                ret = null;
                // With alltours set, a flight with this code and direction only has to exist. The
                // entry coded "***" for that direction is then returned, or null if there is none.
                if (alltours)
                {
                    var list = Ucuslar.Where(c => c.FlightCode == code && c.RoundTrip == RoundTrip).ToList();
                    if (list.Count > 0)
                    {
                        ret = Ucuslar.FirstOrDefault(c => c.RoundTrip == RoundTrip && c.FlightCode == "***");
                    }
                }
            }

            return ret;
        }

        

        /// <summary>
        /// Returns the first cached reservation with this RecId, or null.
        /// </summary>
        Reservation GetReservationService1(int RecId)
        {
            return cashReservation.Where(p => p.RecId == RecId).FirstOrDefault();
        }


        private void barButtonItem10_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Answering No stops the method before anything is removed.
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Seçili Kayıtlar Silinecek Onaylıyor Musnuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                System.Windows.Forms.DialogResult.No) return;
            List<TextRezervasyon> deleteList = new List<TextRezervasyon>();
            int[] selectedRows = gridView1.GetSelectedRows();
            foreach (int i in selectedRows)
            {
                // This test depends only on recr.Type, not on the row, so it has the same result
                // for every row. Room cleanup runs for types 12 and above except the listed
                // values; for other types, rows only leave the grid.
                if (recr.Type >= 12 && recr.Type != 19 && recr.Type != 22 && recr.Type != 28 && recr.Type != 29 && recr.Type != 37 && recr.Type != 38 && recr.Type != 31 && recr.Type != 34 && recr.Type != 40 && recr.Type != 41)
                {
                    var otr = (TextRezervasyon)gridView1.GetRow(i);

                    // The row's room is removed from the reservation of its voucher that holds it.
                    var rs = Reservations.FirstOrDefault(r => r.Voucher == otr.VoucherNumber && r.Rooms.Any(s => s.RecId == otr.RecId));
                    if (rs != null) rs.Rooms.RemoveAll(r => r.RecId == otr.RecId);
                }
            }
            // Rows are deleted after the loop because deleting first would shift the handles that
            // GetRow reads.
            gridView1.DeleteSelectedRows();
            // Rebinding to RezervasyonList and refreshing makes the grid show the list after the
            // deletion.
            rezervasyonBindingSource.DataSource = RezervasyonList;
            gridControl1.RefreshDataSource();
        }
    }
}
