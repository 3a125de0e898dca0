/*
 * Shows a full-size WebView at a fixed default address, or at Settings.UrlToOpen when that is
 * non-empty. It then clears the setting, so MainPage stops redirecting and later visits load the
 * default.
 */
using System;
using Xamarin.Forms;

namespace CalnoRex
{
    public class ShoppingPage : ContentPage
    {
        string urlToOpen = "http://ss1.us/a/1Q7IPY7X";

        public ShoppingPage()
        {
            if (!Droid.Helpers.Settings.UrlToOpen.Equals(string.Empty))
            {
                urlToOpen = Droid.Helpers.Settings.UrlToOpen;
            }

            var myWebView = new WebView()
            {
                Source = urlToOpen,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            Droid.Helpers.Settings.UrlToOpen = string.Empty;

            var stackFull = new StackLayout();
            stackFull.Children.Add(myWebView);

            Content = stackFull;
        }
    }
}
