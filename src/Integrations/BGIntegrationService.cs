/*
 * Exports a contract's hotel prices to a CSV file instead of calling a remote service. The
 * constructor marks the instance authorized without any login. AddContract loads the contract,
 * asks rClient.CreateHotelPrice for price rows and writes one line per row to a file named after
 * the contract's RecId. Packages and special offers throw NotSupportedException.
 */
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace BelteTix.Integrations
{
    public class BGIntegrationService : IntegrationBase
    {
        public BGIntegrationService(IIntegrationConfig config) : base(config)
        {
            // No credentials are checked, so the guard in AddContract passes unless a caller sets
            // isAuthorized to false afterwards.
            isAuthorized = true;
        }

        public override NotificationForWeb AddContract(int id)
        {
            var notification = new NotificationForWeb();
            if (isAuthorized == false)
            {
                notification.IsSuccess = false;
                notification.Errors.Add(new WebMessage() { Description = "Login işlemi başarısız" });
                return notification;

            }
            else
            {
                var contractResult = BelteTixMain.rClient.GetContract(id);
                // A contract without a HotelId passes 0 here through GetValueOrDefault.
                var bgResult = BelteTixMain.rClient.CreateHotelPrice(contractResult.RecId, contractResult.HotelId.GetValueOrDefault(), 0);
                List<string> headerList = new List<string>();
                headerList.Add("hotelId");
                headerList.Add("currency");
                headerList.Add("roomName");
                headerList.Add("roomId");
                headerList.Add("boardName");
                headerList.Add("checkInDate");
                headerList.Add("duration");
                headerList.Add("numberOfAd");
                headerList.Add("numberOfChd");
                headerList.Add("minAdtAge");
                headerList.Add("ch1AgeMin");
                headerList.Add("ch1AgeMax");
                headerList.Add("ch2AgeMin");
                headerList.Add("ch2AgeMax");
                headerList.Add("ch3AgeMin");
                headerList.Add("ch3AgeMax");
                headerList.Add("price");
                headerList.Add("availRoomsCount");
                var csv = new StringBuilder();
                // Each row becomes one line through its own ToString, and rows are joined with
                // Environment.NewLine. AppendLine then adds a final break, so two rows give two
                // lines plus a trailing line break.
                var newLines = string.Join(Environment.NewLine, bgResult.Select(x => x.ToString()).ToArray());
                // The file name is the contract RecId plus .csv, for example RecId 42 gives 42.csv
                // in the fixed export folder.
                var filePath = string.Format("{0}\\{1}.csv", @"G:\OS\CSV\", contractResult.RecId);
                csv.AppendLine(newLines);
                // WriteAllText creates or overwrites the file, so exporting the same contract
                // again replaces the earlier CSV.
                File.WriteAllText(filePath, csv.ToString());
                // The returned notification is the one created at the start; no success flag or
                // message is set after writing.
                return notification;
            }
        }

        /// <summary>
        /// Packages can't be exported here, so IntegrationBuilder.CreateDiscount with an AppName of
        /// BG ends in this exception.
        /// </summary>
        public override NotificationForWeb AddPackage(IntPackage packet)
        {
            throw new NotSupportedException();
        }

        public override NotificationForWeb AddSpecialOffer()
        {
            throw new NotSupportedException();
        }
    }
}
