/*
 * Builds the landing page: a logo followed by tappable rows for soundboard, shop, info and share,
 * each an image beside bold caption labels, all wrapped in a ScrollView. A row tap either pushes
 * another page onto the navigation stack or, for share, opens the system share sheet through
 * ShareTest. OnAppearing also reads the shared setting UrlToOpen and pushes ShoppingPage when it
 * holds an address. ShoppingPage clears that setting, so each stored address causes one redirect
 * rather than one on every return to this page.
 */
using System;
using Xamarin.Forms;

namespace CalnoRex
{
    public class MainPage : ContentPage
    {
        /// <summary>
        /// The donate row's tap command opens this address through Device.OpenUri.
        /// </summary>
        public const string paypalLink = "https://www.paypal.me/ironpulse";

        public MainPage()
        {
            // A four-value Thickness is left, top, right, bottom, so each row gets 10 units of
            // padding above, 20 below and none at the sides.
            var thickness = new Thickness(0, 10, 0, 20);

            var stackFull = new StackLayout
            {
                BackgroundColor = Color.White
            };

            var main_header_image = new Image
            {
                Aspect = Aspect.AspectFit,
                Scale = 2,
                Margin = new Thickness(0, 50)
            };
            main_header_image.Source = ImageSource.FromResource("CalnoRex.mainlogo.jpg");

            stackFull.Children.Add(main_header_image);

            // The recognizer is on the whole row StackLayout, so a tap on the image, the labels or
            // the padding between them triggers navigation.
            var stackSound = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = thickness,
                GestureRecognizers =
                {
                    new TapGestureRecognizer
                    {
                        // PushAsync is not awaited, so the command returns at once while the new
                        // page animates in.
                        Command = new Command(() => Navigation.PushAsync(new SoundboardPage()))
                    }
                }
            };

            var scale2 = 2.2;
            // Left 15, top 0, right 25, bottom 15; the wider right margin puts space between the
            // 2.2-scaled icon and the caption labels beside it.
            var thickness2 = new Thickness(15, 0, 25, 15);

            var soundImage = new Image
            {
                Scale = scale2,
                Margin = thickness2
            };
            soundImage.Source = ImageSource.FromResource("CalnoRex.elginfacewhitebg.png");

            // Centering vertically aligns the caption block with the middle of the taller image in
            // the horizontal row.
            var soundLabels = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center
            };

            soundLabels.Children.Add(new Label
            {
                Text = "Soundboard",
                FontAttributes = FontAttributes.Bold
            });

            soundLabels.Children.Add(new Label
            {
                Text = "Play Iron Pulse's catchphrases"
            });

            stackSound.Children.Add(soundImage);
            stackSound.Children.Add(soundLabels);

            var stackAppWear = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = thickness,
                GestureRecognizers =
                {
                    new TapGestureRecognizer
                    {
                        Command = new Command(() => {
                            Navigation.PushAsync(new ShoppingPage());
                        })
                    }
                }
            };


            var apparelImage = new Image
            {
                Scale = scale2,
                Margin = thickness2
            };
            apparelImage.Source = ImageSource.FromResource("CalnoRex.tshirtlogo.jpg");
            
            var appwearLabels = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center
            };

            appwearLabels.Children.Add(new Label
            {
                Text = "Shop",
                FontAttributes = FontAttributes.Bold
            });

            appwearLabels.Children.Add(new Label
            {
                Text = "Official gym apparel of Iron Pulse"
            });

            stackAppWear.Children.Add(apparelImage);
            stackAppWear.Children.Add(appwearLabels);

            var stackInfo = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = thickness,
                GestureRecognizers =
                {
                    new TapGestureRecognizer
                    {
                        Command = new Command(() => Navigation.PushAsync(new InfoPage()))
                    }
                }
            };

            var infoImage = new Image
            {
                Scale = scale2,
                Margin = thickness2
            };
            infoImage.Source = ImageSource.FromResource("CalnoRex.puglife.jpg");

            var infoLabels = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center
            };

            infoLabels.Children.Add(new Label
            {
                Text = "Info",
                FontAttributes = FontAttributes.Bold
            });


            stackInfo.Children.Add(infoImage);
            stackInfo.Children.Add(infoLabels);

            var stackShare = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = thickness,
                GestureRecognizers =
                {
                    new TapGestureRecognizer
                    {
                        // The command starts shareLink without waiting for it, so the share sheet
                        // opens independently of the tap handler returning.
                        Command = new Command(() => shareLink())
                    }
                }
            };

           

            var shareImage = new Image
            {
                Scale = scale2,
                Margin = thickness2
            };
            shareImage.Source = ImageSource.FromResource("CalnoRex.shareelgin.png");

            var shareLabels = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center
            };

            shareLabels.Children.Add(new Label
            {
                Text = "Share",
                FontAttributes = FontAttributes.Bold
            });


            stackShare.Children.Add(shareImage);
            stackShare.Children.Add(shareLabels);

            var stackDonate = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = thickness,
                GestureRecognizers =
                {
                    new TapGestureRecognizer
                    {
                        Command = new Command(() => Device.OpenUri(new Uri(paypalLink)))
                    }
                }
            };

            var donateImage = new Image
            {
                Scale = scale2,
                Margin = thickness2
            };
            
            donateImage.Source = ImageSource.FromResource("CalnoRex.download.png");

            var donateLabels = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center
            };

            donateLabels.Children.Add(new Label
            {
                Text = "Donate",
                FontAttributes = FontAttributes.Bold
            });


            stackDonate.Children.Add(donateImage);
            stackDonate.Children.Add(donateLabels);

            // These Add calls set the on-screen order under the logo: soundboard, shop, info, then
            // share.
            stackFull.Children.Add(stackSound);
            stackFull.Children.Add(stackAppWear);
            stackFull.Children.Add(stackInfo);
            stackFull.Children.Add(stackShare);

            // The ScrollView lets the column scroll when the logo, its margins and the rows are
            // taller than the screen.
            var scrollView = new ScrollView { Content = stackFull };

            this.Content = scrollView;
        }

        /// <summary>
        /// Builds a fixed title, message and app address and passes them to ShareTest.ShareUri. The
        /// await suspends this method until the share request completes.
        /// </summary>
        public async void shareLink()
        {
            string title = "Iron Pulse Soundboard";

            string message = "You should check out the Iron Pulse Soundboard app on the app store!";

            string uri = "https://www.ironpulse.example/pages/app";

            var st = new ShareTest();
            await st.ShareUri(uri, title, message);
        }

        /// <summary>
        /// Runs each time this page becomes visible, including when the user navigates back from a
        /// pushed page.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // A non-empty UrlToOpen means an address is waiting to be shown. The ShoppingPage
            // constructor resets it to empty, so when the user comes back here this check fails
            // and no second push happens.
            if (!Droid.Helpers.Settings.UrlToOpen.Equals(string.Empty))
            {
                Navigation.PushAsync(new ShoppingPage());
            }

            // HasNavigationBar is an attached property set per page, so hiding the bar here leaves
            // pages pushed on top of this one showing their bar by default.
            NavigationPage.SetHasNavigationBar(this, false);
        }
    }
}
