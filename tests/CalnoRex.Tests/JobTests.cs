using System;
using System.IO;
using System.Linq;
using CalnoRex.Droid.Helpers;
using CalnoRex.PhoneHost;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalnoRex.Tests
{
    /// <summary>Each job as a user does it: the app started by the phone stand-in and tapped through it.</summary>
    public class JobTests
    {
        readonly StringWriter output = new StringWriter();

        public JobTests()
        {
            // xUnit builds a new instance for each test, so each test captures only its own
            // console output.
            Console.SetOut(output);
        }

        static void Start(string urlToOpen = "")
        {
            // The setting persists in a file between tests, so it is set before App starts. An
            // empty value leaves App on the home menu.
            Settings.UrlToOpen = urlToOpen;
            Phone.Start();
            Phone.Draw();
        }

        static bool Shows(Element element, string text)
        {
            // Matches a Label or Button with exactly this text, or any logical descendant of one,
            // so a tappable container is found by the label inside it.
            return element is Label label && label.Text == text || element is Button button && button.Text == text
                || ((IElementController)element).LogicalChildren.Any(child => Shows(child, text));
        }

        static void Tap(string text)
        {
            // FindIndex gives -1 when no tappable view shows the text. That turns into
            // Phone.Tap(0), which fails the test with an out-of-range index.
            Phone.Tap(Phone.Tappable.FindIndex(view => Shows(view, text)) + 1);
            Phone.Draw();
        }

        string[] Lines(params string[] starts)
        {
            // Lines are trimmed because Draw indents nested elements. They are kept in the order
            // they were written, across every draw of the test.
            return output.ToString().Split('\n').Select(line => line.Trim()).Where(line => starts.Any(line.StartsWith)).ToArray();
        }

        [Fact]
        public void StartShowsHomeMenuWithoutNavigationBar()
        {
            Start();

            Assert.IsType<MainPage>(Phone.Front);
            Assert.False(NavigationPage.GetHasNavigationBar(Phone.Front));
            var rows = new[] { "Soundboard", "Shop", "Info", "Share" };
            Assert.Equal(rows.Length, Phone.Tappable.Count);
            for (var row = 0; row < rows.Length; row++)
                Assert.True(Shows(Phone.Tappable[row], rows[row]));
        }

        [Fact]
        public void SoundboardPlaysEachRowsClipAndStops()
        {
            Start();
            Tap("Soundboard");
            Assert.IsType<SoundboardPage>(Phone.Front);
            Assert.Equal(16, Phone.Tappable.Count);

            Tap("Bloho");
            Tap("Piano");
            Tap("Stop");

            // Only lines starting with Playing or Stopped are kept, in the order the three taps
            // produced them.
            Assert.Equal(new[] { "Playing InnerCity.mp3", "Playing GoodMorning.mp3", "Stopped" },
                Lines("Playing", "Stopped"));
        }

        [Fact]
        public void ShopOpensDefaultStoreWhenNoUrlIsStored()
        {
            Start();
            Tap("Shop");

            Assert.Equal(new[] { "web: http://ss1.us/a/1Q7IPY7X" }, Lines("web:"));
        }

        [Fact]
        public void StoredUrlOpensShopOnceAtStart()
        {
            Start("http://localhost/sale");

            Assert.IsType<ShoppingPage>(Phone.Front);
            // App empties the stored URL once it has opened it, so a later start goes to the home
            // menu.
            Assert.Equal("", Settings.UrlToOpen);
            // Back reports true because the shop page sits above MainPage on a navigation stack.
            Assert.True(Phone.Back());
            Assert.IsType<MainPage>(Phone.Front);
            Phone.Draw();
            Tap("Shop");
            // Both shop visits are listed: first the stored URL from start, then the default store
            // from the later tap.
            Assert.Equal(new[] { "web: http://localhost/sale", "web: http://ss1.us/a/1Q7IPY7X" }, Lines("web:"));
        }

        [Fact]
        public void InfoImagesOpenTheirLinks()
        {
            Start();
            Tap("Info");
            // Taps the Info page's first six tappable views in drawing order.
            for (var number = 1; number <= 6; number++)
                Phone.Tap(number);

            Assert.Equal(new[]
            {
                "Opening https://www.youtube.com/user/IronPulse",
                "Opening https://www.youtube.com/channel/UC0000000000000000000000",
                "Opening https://www.fb.com/IronPulseOfficial/",
                "Opening https://twitter.com/IronPulse",
                "Opening https://www.instagram.com/ironpulse/",
                "Opening http://tidd.ly/23ed28ea",
            }, Lines("Opening"));
        }

        [Fact]
        public void ShareHandsTitleMessageAndLinkToShareSheet()
        {
            Start();
            Tap("Share");

            Assert.Equal(new[] { "Sharing Iron Pulse Soundboard: You should check out the Iron Pulse Soundboard app on the app store! https://www.ironpulse.example/pages/app" },
                Lines("Sharing"));
        }

        [Fact]
        public void SplashReplacesItselfWithHomeMenu()
        {
            Start();
            Application.Current.MainPage = new SplashPage();
            // MainPage is set directly here, so Settle is needed to send Appearing to the splash
            // and then follow the page it switches to.
            Phone.Settle();

            Assert.IsType<NavigationPage>(Application.Current.MainPage);
            Assert.IsType<MainPage>(Phone.Front);
        }

        [Fact]
        public void EveryImageLoadsItsResource()
        {
            Start();
            Tap("Info");

            var images = output.ToString().Split('\n').Where(line => line.Contains("image: ")).ToArray();
            // Output accumulates, so this counts image lines from both the home menu drawn at
            // start and the Info page.
            Assert.Equal(5 + 6, images.Length);
            Assert.All(images, line => Assert.EndsWith("image: loads", line.Trim()));
        }
    }
}
