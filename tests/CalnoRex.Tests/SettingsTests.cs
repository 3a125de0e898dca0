/*
 * Checks that Settings reads empty strings and false before anything is stored, then reads back
 * each value written. It deletes the stub's settings.txt first, so earlier runs and other tests
 * leave no values behind.
 */
using System;
using System.IO;
using CalnoRex.Droid.Helpers;
using Xunit;

namespace CalnoRex.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ReadsDefaultsUntilSavedThenKeepsWhatIsSaved()
        {
            File.Delete(Path.Combine(AppContext.BaseDirectory, "settings.txt"));
            Assert.Equal("", Settings.GeneralSettings);
            Assert.Equal("", Settings.UrlToOpen);
            Assert.False(Settings.OpenPushAlertsValue);

            Settings.GeneralSettings = "general";
            Settings.UrlToOpen = "http://localhost/shop?a=1";
            Settings.OpenPushAlertsValue = true;

            Assert.Equal("general", Settings.GeneralSettings);
            Assert.Equal("http://localhost/shop?a=1", Settings.UrlToOpen);
            Assert.True(Settings.OpenPushAlertsValue);
        }
    }
}
