/*
 * Edits meeting places on the generic code-list screen, with every server call going through
 * BelteTixMain.rClient, and Publish replacing the shared BelteTixMain.MeetingPlaceList with the
 * list it receives.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The meeting places (Buluşma Yeri) where guests meet their vehicle.</summary>
    public class MeetingPlaceList : CodeListForm<MeetingPlace>
    {
        /// <summary>
        /// MeetingPlaceCode is passed both as the third base argument and as the first field, just
        /// as Code is for markets.
        /// </summary>
        public MeetingPlaceList() : base("MeetingPlaces", "Buluşma Yeri", "MeetingPlaceCode",
            new CodeField("MeetingPlaceCode", "Kod", true),
            new CodeField("Remark", "Açıklama", true),
            new CodeField("Passive", "Pasif"))
        {
        }

        protected override List<MeetingPlace> LoadRows() => BelteTixMain.rClient.GetMeetingPlacelist();
        protected override returnMessage SaveRow(MeetingPlace row) => BelteTixMain.rClient.UpdateMeetingPlace(row);
        protected override returnMessage DeleteRow(MeetingPlace row) => BelteTixMain.rClient.DeleteMeetingPlace(row.RecId);
        protected override void Publish(List<MeetingPlace> fresh) => BelteTixMain.MeetingPlaceList = fresh;
    }
}
