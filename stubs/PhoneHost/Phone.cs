// Stand-in for the phone: the Android head and a Xamarin.Forms platform can't be had here (no
// Android workload; Xamarin.Forms.Platform.GTK is not served; WPF doesn't run here). It is not a
// renderer: this console program loads App, sends Appearing and Disappearing as the phone does,
// draws the front page as text and takes typed taps. The system browser writes the address.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace CalnoRex.PhoneHost
{
    public class Phone : IPlatformServices, ISystemResourcesProvider
    {
        public static Page Front { get; private set; }
        public static List<View> Tappable { get; } = new List<View>();

        public static void Main()
        {
            Start();
            Draw();
            string line;
            while ((line = Console.ReadLine()) != null && line != "quit")
            {
                if (line == "back")
                {
                    if (!Back())
                        return;
                }
                else if (int.TryParse(line, out var number) && number >= 1 && number <= Tappable.Count)
                    Tap(number);
                else
                {
                    Console.WriteLine("Type a number to tap, back or quit.");
                    continue;
                }
                Draw();
            }
        }

        public static void Start()
        {
            Device.PlatformServices = new Phone();
            DependencyService.Register<ISystemResourcesProvider, Phone>();
            Front = null;
            new App();
            Settle();
        }

        public static void Tap(int number)
        {
            var view = Tappable[number - 1];
            if (view is Button button)
                ((IButtonController)button).SendClicked();
            foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>())
                tap.Command?.Execute(tap.CommandParameter);
            Settle();
        }

        /// <summary>The phone's back button; false when the app is at its root and closes.</summary>
        public static bool Back()
        {
            var handled = Application.Current.MainPage.SendBackButtonPressed();
            Settle();
            return handled;
        }

        /// <summary>Brings the app's current page to the front, following pushes made while appearing.</summary>
        public static void Settle()
        {
            for (var page = Current(); page != Front; page = Current())
            {
                var old = Front;
                Front = page;
                ((IPageController)old)?.SendDisappearing();
                ((IPageController)page).SendAppearing();
            }
        }

        static Page Current()
        {
            var page = Application.Current.MainPage;
            while (page is IPageContainer<Page> container)
                page = container.CurrentPage;
            return page;
        }

        public static void Draw()
        {
            var bar = Front.Parent is NavigationPage && NavigationPage.GetHasNavigationBar(Front) ? " (navigation bar)" : "";
            Console.WriteLine("== " + Front.GetType().Name + bar + " ==");
            Tappable.Clear();
            Draw(Front, "");
        }

        static void Draw(Element element, string indent)
        {
            var text = element is Label label ? label.Text
                : element is Button button ? button.Text
                : element is Image image ? "image: " + (Loads(image.Source) ? "loads" : "missing")
                : element is WebView web ? "web: " + (web.Source as UrlWebViewSource)?.Url
                : null;
            var view = element as View;
            if (view is Button || view != null && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
            {
                Tappable.Add(view);
                text = "[" + Tappable.Count + "] " + (text ?? element.GetType().Name);
            }
            if (text != null)
            {
                Console.WriteLine(indent + text);
                indent += "  ";
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
                Draw(child, indent);
        }

        static bool Loads(ImageSource source)
        {
            using (var stream = (source as IStreamImageSource)?.GetStreamAsync().Result)
                return stream != null;
        }

        public void OpenUriAction(Uri uri) => Console.WriteLine("Opening " + uri);
        /// <summary>
        /// Runs the action at once on the calling thread, whereas a Xamarin.Forms platform queues
        /// it to run later on the UI thread.
        /// </summary>
        public void BeginInvokeOnMainThread(Action action) => action();
        public bool IsInvokeRequired => false;
        public string RuntimePlatform => Device.Android;
        public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        /// <summary>
        /// Gives 14 for every named size and element type, whereas a platform returns a size that
        /// depends on them.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        public Ticker CreateTicker() => throw new NotSupportedException();
        public string GetHash(string input) => throw new NotSupportedException();
        public string GetMD5Hash(string input) => throw new NotSupportedException();
        public Color GetNamedColor(string name) => throw new NotSupportedException();
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
        public void QuitApplication() => throw new NotSupportedException();
        /// <summary>
        /// Throws, so Device.StartTimer fails here instead of scheduling the callback as a platform
        /// does.
        /// </summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
    }
}
