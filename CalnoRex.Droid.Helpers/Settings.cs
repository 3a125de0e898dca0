/*
 * Static properties persist a general string, a URL string and a push-alert flag through the
 * Plugin.Settings store. Each getter reads its own key with a fallback default, and each setter
 * adds or replaces that key's entry.
 */
using Plugin.Settings;
using Plugin.Settings.Abstractions;

namespace CalnoRex.Droid.Helpers
{
    public static class Settings
    {
        private const string SettingsKey = "settings_key";
        static readonly string SettingsDefault = string.Empty;

        private const string urlToOpen = "UrlToOpen";
        static readonly string urlToOpenValue = string.Empty;

        private const string openPushAlerts = "openPushAlerts";
        static readonly bool openPushAlertsValue = false;

        /// <summary>
        /// Fetches CrossSettings.Current again on every access instead of caching it in a field.
        /// </summary>
        private static ISettings AppSettings
        {
            get
            {
                return CrossSettings.Current;
            }
        }

        public static string GeneralSettings
        {
            get
            {
                return AppSettings.GetValueOrDefault(SettingsKey, SettingsDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(SettingsKey, value);
            }
        }

        /// <summary>
        /// Until a value has been stored under this key, this returns an empty string rather than
        /// null.
        /// </summary>
        public static string UrlToOpen
        {
            get
            {
                return AppSettings.GetValueOrDefault(urlToOpen, urlToOpenValue);
            }
            set
            {
                AppSettings.AddOrUpdateValue(urlToOpen, value);
            }
        }

        /// <summary>
        /// Reads false when the key has never been written.
        /// </summary>
        public static bool OpenPushAlertsValue
        {
            get
            {
                return AppSettings.GetValueOrDefault(openPushAlerts, openPushAlertsValue);
            }
            set
            {
                AppSettings.AddOrUpdateValue(openPushAlerts, value);
            }
        }
    }
}
