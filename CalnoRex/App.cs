using Xamarin.Forms;


namespace CalnoRex
{
	/// <summary>
	/// Application root that wraps the home menu in a NavigationPage so the menu rows can push
	/// pages onto its stack.
	/// </summary>
	public class App : Application
	{
		public App()
		{
			// The root page of your application
            MainPage = new NavigationPage(new MainPage());

		}

		protected override void OnStart()
		{
            // Handle when your app starts
        }

		protected override void OnSleep()
		{
            // Handle when your app sleeps
        }

		protected override void OnResume()
		{
            // Handle when your app resumes
        }
	}
}
