// Stand-in for the Plugin.Settings package (Xam.Plugins.Settings), which is not served here.
// Values live in a plain text file beside the running program, one key=value a line, so they
// survive a restart as the phone's preferences do.
using System;
using System.IO;
using System.Linq;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        string GetValueOrDefault(string key, string defaultValue);
        bool GetValueOrDefault(string key, bool defaultValue);
        bool AddOrUpdateValue(string key, string value);
        bool AddOrUpdateValue(string key, bool value);
    }
}

namespace Plugin.Settings
{
    public static class CrossSettings
    {
        public static ISettings Current { get; } = new FileSettings();
    }

    class FileSettings : ISettings
    {
        static readonly string FilePath = Path.Combine(AppContext.BaseDirectory, "settings.txt");

        static string[] Lines => File.Exists(FilePath) ? File.ReadAllLines(FilePath) : new string[0];

        public string GetValueOrDefault(string key, string defaultValue)
        {
            var line = Lines.FirstOrDefault(l => l.StartsWith(key + "="));
            return line == null ? defaultValue : line.Substring(key.Length + 1);
        }

        public bool GetValueOrDefault(string key, bool defaultValue)
        {
            return bool.Parse(GetValueOrDefault(key, defaultValue.ToString()));
        }

        public bool AddOrUpdateValue(string key, string value)
        {
            var others = Lines.Where(l => !l.StartsWith(key + "="));
            File.WriteAllLines(FilePath, others.Concat(new[] { key + "=" + value }));
            return true;
        }

        public bool AddOrUpdateValue(string key, bool value)
        {
            return AddOrUpdateValue(key, value.ToString());
        }
    }
}
