/*
 * Base class for connectors created by reflection. It holds the login flag that each connector
 * sets in its constructor and declares the three send operations.
 */
using BelteTix.Data;
using System;

namespace BelteTix.Integrations
{
    public abstract class IntegrationBase : ICloneable, IDisposable
    {
        public bool isAuthorized { get; set; }
        public IntegrationBase(IIntegrationConfig config)
        {

        }
        /// <summary>
        /// MemberwiseClone is shallow, so a clone shares reference fields such as the agency
        /// RestClient.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
        public abstract NotificationForWeb AddContract(int id);
        public abstract NotificationForWeb AddPackage(IntPackage packet);
        public abstract NotificationForWeb AddSpecialOffer();
    }
}
