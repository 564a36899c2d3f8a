using System;
using System.Linq;
using BelteTix.Data;
using BelteTix.Integrations.Configs;
using BelteTix.Integrations.Contracts;
using BelteTix.Integrations.Services;
using BelteTix.WebApiClient;

namespace BelteTix.Integrations
{
    /// <summary>
    /// Builds the reservation provider that a configuration's AppName names: "Temp" (reservations
    /// kept on the service), "Atcore" (an Atcore file), and the files that give import rows
    /// (the JSON lists "Slr" and "SlrNew", the workbooks "RenlatorExcel" and "PalmaExcel"); sends
    /// a stop sale to the systems of its operators.
    /// </summary>
    public class IntegrationFactory
    {
        public RestClient Client { get; set; }

        public ReservationService CreateReservationProvider(IIntegrationConfig config)
        {
            if (config == null)
                throw new ArgumentNullException(nameof(config));
            switch (config.AppName)
            {
                case "Temp":
                    return new TempReservationService(Client);
                case "Atcore":
                    return new AtcoreReservationService(Client, AsFileConfig(config));
                case "Slr":
                case "SlrNew":
                    return new SlrReservationService(Client, AsFileConfig(config));
                case "RenlatorExcel":
                case "PalmaExcel":
                    return new ExcelReservationService(Client, AsFileConfig(config));
                default:
                    throw new Exception("nesne bulunamadı");
            }
        }

        /// <summary>Sends the stop sale to the service of each integration user that has one of its
        /// operators: logs in there with the user's first service configuration and hands it over.
        /// Fails when none of its operators has such a connection.</summary>
        public NotificationForWeb CreateStopSale(StopSaleInfo stopSaleInfo)
        {
            var notification = new NotificationForWeb { IsSuccess = true };
            var stopSale = Client.GetStopSale(stopSaleInfo.RecId);
            var operatorIds = (stopSale.StopSaleOperatorLists ?? new System.Collections.Generic.List<StopSaleOperatorList>()).Select(o => o.OperatorId.GetValueOrDefault()).ToList();
            var users = BelteTixMain.IntegrationUsers.Where(u => u.IntegrationOperatorPermissions != null && u.IntegrationOperatorPermissions.Any(p => operatorIds.Contains(p.OperatorId ?? 0))
                                                              && u.IntegrationServiceConfigs != null && u.IntegrationServiceConfigs.Any()).ToList();
            if (!users.Any())
            {
                notification.IsSuccess = false;
                notification.Errors.Add(new WebMessage { Description = "operator bağlantı bilgisi bulunamadı!" });
                return notification;
            }
            foreach (var user in users)
            {
                var config = user.IntegrationServiceConfigs.First();
                var partner = new RestClient(config.Address);
                if (partner.AgencyLogin(config.Username, config.Password).ErrorType != 0)
                {
                    notification.IsSuccess = false;
                    notification.Errors.Add(new WebMessage { Description = user.Name + ": Login işlemi başarısız" });
                    continue;
                }
                var sent = partner.AddStopSale(stopSale);
                notification.IsSuccess &= sent.IsSuccess;
                notification.Errors.AddRange(sent.Errors);
                notification.Descriptions.AddRange(sent.Descriptions);
            }
            return notification;
        }

        static AtcoreIntegrationConfig AsFileConfig(IIntegrationConfig config)
        {
            var file = config as AtcoreIntegrationConfig;
            if (file != null)
                return file;
            var plain = config as IntegrationConfig;
            return new AtcoreIntegrationConfig { AppName = config.AppName, FilePath = plain?.FilePath, OperatorId = plain?.OperatorId ?? 0 };
        }
    }
}
