/*
 * Builds a static page of tappable images under headings for videos, social media and an
 * affiliate, stacked vertically in that order. Each image has its own tap recognizer whose command
 * hands a fixed web address to the operating system, so taps leave the app instead of navigating
 * inside it. All layout is built once in the constructor, and no state is kept afterwards.
 */
using System;
using Xamarin.Forms;

namespace CalnoRex
{
    public class InfoPage : ContentPage
    {
        public InfoPage()
        {
            // Every image gets a 15-unit margin on all sides. Scale enlarges only the drawn image,
            // not the box that layout reserves for it, so this margin is what spaces the scaled
            // images apart.
            var thickness = new Thickness(15);
            var blueLink = Color.FromHex("#0000EE");
            // RGB 121, 30, 29 is the dark red used by the heading labels below.
            var maroon2 = Color.FromRgb(121, 30, 29);
            // Label.FontSize is a double, so this int converts implicitly to 24.0 on assignment.
            var fontSize = 24;

            // scale1 sizes the social images and scale2 sizes the video and affiliate images. Both
            // are 2.2 here, and changing one leaves the other group as it is.
            var scale1 = 2.2;

            var scale2 = 2.2;

            var stackFull = new StackLayout
            {
                Orientation = StackOrientation.Vertical
            };

            var socialLabel = new Label
            {
                TextColor = maroon2,
                FontSize = fontSize,
                Text = "Social Media",
                HorizontalTextAlignment = TextAlignment.Center
            };

            var videoContentLabel = new Label
            {
                TextColor = maroon2,
                FontSize = fontSize,
                Text = "Video Content:"
            };

            var stackPic = new StackLayout
            {
                Orientation = StackOrientation.Vertical
            };

            var facebookLabel = new Label
            {
                Text = "Facebook:",
                HorizontalOptions = LayoutOptions.StartAndExpand
            };

            // The collection initializer syntax on GestureRecognizers calls Add on the existing
            // read-only collection rather than assigning a new one.
            var twitterImage = new Image
            {
                Source = ImageSource.FromResource("CalnoRex.button_twitter.png"),
                Scale = scale1,
                Margin = thickness,
                GestureRecognizers =
                {
                    new TapGestureRecognizer
                    {
                        // Device.OpenUri passes the address to the system, which opens whatever
                        // browser or app handles it; the command runs again on every tap.
                        Command = new Command(() => Device.OpenUri(new Uri("https://twitter.com/IronPulse")))
                    }
                }
            };

            facebookLabel.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() => Device.OpenUri(new Uri("https://www.fb.com/IronPulseOfficial/")))
            });

            var facebookImage = new Image
            {
                Source = ImageSource.FromResource("CalnoRex.button_facebook.png"),
                Scale = scale1,
                Margin = thickness,
                GestureRecognizers =
                {
                    new TapGestureRecognizer
                    {
                        Command = new Command(() => Device.OpenUri(new Uri("https://www.fb.com/IronPulseOfficial/")))
                    }
                }
            };

            var instagramImage = new Image
            {
                Source = ImageSource.FromResource("CalnoRex.button_instagram.png"),
                Scale = scale1,
                Margin = thickness,
                GestureRecognizers =
                {
                    new TapGestureRecognizer
                    {
                       Command = new Command(() => Device.OpenUri(new Uri("https://www.instagram.com/ironpulse/")))
                    }
                }
            };

            var stackVideo = new StackLayout
            {
                Orientation = StackOrientation.Vertical
            };

            var mainChannelLabel = new Label
            {
                Text = "Videos",
                TextColor = maroon2,
                FontSize = fontSize,
                HorizontalTextAlignment = TextAlignment.Center
            };

            // The video images use scale2 instead of scale1 but otherwise follow the same
            // image-plus-tap pattern as the social images.
            var mainVideoImage = new Image
            {
                Source = ImageSource.FromResource("CalnoRex.button_youtube_main.png"),
                Margin = thickness,
                Scale = scale2,
                GestureRecognizers =
                {
                    new TapGestureRecognizer
                    {
                        Command = new Command(() => Device.OpenUri(new Uri("https://www.youtube.com/user/IronPulse")))
                    }
                }
            };

            var archiveImage = new Image
            {
                Source = ImageSource.FromResource("CalnoRex.button_youtube-archive.png"),
                Scale = scale2,
                Margin = thickness,
                GestureRecognizers =
                {
                    new TapGestureRecognizer
                    {
                        Command = new Command(() => Device.OpenUri(new Uri("https://www.youtube.com/channel/UC0000000000000000000000")))
                    }
                }
            };

            var affiliateLabel = new Label
            {
                Text = "Affiliate(s):",
                TextColor = maroon2,
                FontSize = fontSize,
                HorizontalTextAlignment = TextAlignment.Center
            };

            var myProteinImage = new Image
            {
                Source = ImageSource.FromResource("CalnoRex.button_lorvitec-off-myprotein.png"),
                Scale = scale2,
                Margin = thickness,
                GestureRecognizers =
                {
                    new TapGestureRecognizer
                    {
                        Command = new Command(() => Device.OpenUri(new Uri("http://tidd.ly/23ed28ea")))
                    }
                }
            };

            var stackAffiliate = new StackLayout
            {
                Orientation = StackOrientation.Vertical
            };

            // A StackLayout lays out children in the order they are added, so each group of Add
            // calls below fixes the top-to-bottom order on screen.
            stackAffiliate.Children.Add(affiliateLabel);
            stackAffiliate.Children.Add(myProteinImage);

            stackVideo.Children.Add(mainChannelLabel);
            stackVideo.Children.Add(mainVideoImage);
            stackVideo.Children.Add(archiveImage);

            stackPic.Children.Add(facebookImage);
            stackPic.Children.Add(twitterImage);
            stackPic.Children.Add(instagramImage);

            // The final vertical order is the videos group, the social heading, the social images,
            // then the affiliate group.
            stackFull.Children.Add(stackVideo);
            stackFull.Children.Add(socialLabel);
            stackFull.Children.Add(stackPic);
            stackFull.Children.Add(stackAffiliate);

            // Assigning Content once makes stackFull the page's whole visual tree.
            this.Content = stackFull;
        }
    }
}
