// The program's user settings (Properties.Settings): kept per user by the .NET settings provider.
using System.Configuration;

namespace BelteTix.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>The folder the documents are saved under (its SDocument subfolder).</summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string path
        {
            get { return (string)this["path"]; }
            set { this["path"] = value; }
        }

        /// <summary>Lists by hotel group: a list asks for a hotel or a hotel group.</summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool HotelGroup
        {
            get { return (bool)this["HotelGroup"]; }
            set { this["HotelGroup"] = value; }
        }

        /// <summary>Catalogue rows are priced day by day after they are read.</summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool PriceCalculating
        {
            get { return (bool)this["PriceCalculating"]; }
            set { this["PriceCalculating"] = value; }
        }
    }
}
