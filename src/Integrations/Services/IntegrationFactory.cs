using System;
using BelteTix.Data;
using BelteTix.Integrations.Configs;
using BelteTix.Integrations.Contracts;
using BelteTix.WebApiClient;

namespace BelteTix.Integrations.Services
{
    /// <summary>
    /// Builds the reservation provider that a configuration's AppName names: "Temp" (reservations
    /// kept on the service), "Atcore" (an Atcore file), and the files that give import rows
    /// ("Slr", "SlrNew", "RenlatorExcel", "PalmaExcel").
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
                case "RenlatorExcel":
                case "PalmaExcel":
                    return new SlrReservationService(Client, AsFileConfig(config));
                default:
                    throw new Exception("nesne bulunamadı");
            }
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
