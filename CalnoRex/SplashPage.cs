/*
 * Shows a bare loading label with no navigation bar, then on appearing replaces the app's main
 * page with a NavigationPage rooted at MainPage.
 */
using Xamarin.Forms;

namespace CalnoRex
{
    public class SplashPage : ContentPage
    {
        public SplashPage()
        {
            NavigationPage.SetHasNavigationBar(this, false);

            Content = new StackLayout
            {
                Children = {
					new Label { Text = "Loading..." }
				}
            };
        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();

            Application.Current.MainPage
                = new NavigationPage(new MainPage());
        }

    }
}
