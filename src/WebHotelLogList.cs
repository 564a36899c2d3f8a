namespace BelteTix
{
    /// <summary>The web hotel log of a reservation line: the change log the service keeps of the line
    /// (ReservationDetail rows), opened from the line's edit screen.</summary>
    public class WebHotelLogList : LogList
    {
        /// <summary>The reservation line whose log is shown.</summary>
        public int ReservationDetailId { get => RecId; set { RecId = value; TableName = "ReservationDetail"; FieldName = ""; } }

        public WebHotelLogList()
        {
            Name = "WebHotelLogList";
            Text = "Web Otel Log";
        }
    }
}
