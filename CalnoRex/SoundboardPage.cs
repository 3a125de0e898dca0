/*
 * Builds a scrollable soundboard with a centered Stop button on top and fifteen tappable text rows
 * below it, each row tied to one audio file name. Every row is a padded StackLayout around a
 * Label. The Label's TapGestureRecognizer runs a Command that calls startElgin with a hard-coded
 * file name. startElgin and stopElgin both fetch the same shared CrossSimpleAudioPlayer.Current
 * instance, so Stop acts on whatever file that player last loaded. Each tap loads its file into
 * that one player. The order on screen follows the order rows are added to the container, not the
 * order they are declared.
 */
using System;
using Xamarin.Forms;
using Plugin.SimpleAudioPlayer;

namespace CalnoRex
{
	public class SoundboardPage : ContentPage
	{
        public SoundboardPage() {
            // Shared by every row label, so changing it here resizes all fifteen entries at once;
            // the Stop button sets no FontSize and keeps its default.
            int fontSize = 24;
            // Passed to Thickness(boxPadding), which applies 10 to all four sides of each row;
            // taps inside this padding play nothing because the gesture recognizer is on the
            // Label, not on the row.
            int boxPadding = 10;
            Color fontColor = Color.White;
            // Used only as the Stop button background; fontColor, by contrast, is shared by the
            // row labels and the button text.
            Color btColor = Color.Red;
            Color black = Color.Black;
            // Background for the rows that alternate with black; components 18, 31, 31 out of 255
            // give a dark tone just off black, so the rows read as subtle stripes.
            Color box =Color.FromRgb(18,31,31);


            // Root column that holds the Stop area and all rows; its black background shows in any
            // space below the last row.
            StackLayout container = new StackLayout()
            {
                Orientation = StackOrientation.Vertical,
                BackgroundColor = Color.Black
            };
            // First row. Backgrounds alternate by suffix: layout and the even suffixes up to
            // layout14 use box, and the odd suffixes use black. Adding, removing or reordering a
            // row means swapping colors to keep the stripe pattern.
            StackLayout layout = new StackLayout()
            {
                BackgroundColor = box,
                Padding = new Thickness(boxPadding),
                Children = {
                    new Label()
                    {
                        // The visible text and the file name are set separately, and here they
                        // differ, so renaming a sound means editing both the Text and the string
                        // passed to startElgin.
                        Text = "Bloho",
                        FontSize = fontSize,
                        TextColor = fontColor,
                        GestureRecognizers = {
                            new TapGestureRecognizer {
                                // Each Command closure captures its own literal file name and runs
                                // on every tap, so repeated taps load and play the same file again
                                // through startElgin.
                                Command = new Command(() => {
                                    startElgin("InnerCity.mp3");
                                })
                            }
                        }
                    }
                }
            };
            // Second row, with the black background, continuing the alternation that runs down to
            // layout14.
            StackLayout layout1 = new StackLayout()
            {
                BackgroundColor = black,
                Padding = new Thickness(boxPadding),
                Children = {
                    new Label()
                    {
                        Text = "CERO",
                        FontSize = fontSize,
                        TextColor = fontColor,
                        GestureRecognizers = {
                            new TapGestureRecognizer {
                                Command = new Command(() => {
                                    startElgin("CERO.mp3");
                                })
                            }
                        }
                    }
                }
            };
            StackLayout layout2 = new StackLayout()
            {
                BackgroundColor = box,
                Padding = new Thickness(boxPadding),
                Children = {
                    new Label()
                    {
                        Text = "Champion",
                        FontSize = fontSize,
                        TextColor = fontColor,
                        GestureRecognizers = {
                            new TapGestureRecognizer {
                                Command = new Command(() => {
                                    startElgin("ReturningChampion.mp3");
                                })
                            }
                        }
                    }
                }
            };
            StackLayout layout3 = new StackLayout()
            {
                BackgroundColor = black,
                Padding = new Thickness(boxPadding),
                Children = {
                    new Label()
                    {
                        Text = "CrossShit",
                        FontSize = fontSize,
                        TextColor = fontColor,
                        GestureRecognizers = {
                            new TapGestureRecognizer {
                                Command = new Command(() => {
                                    startElgin("NoGains.mp3");
                                })
                            }
                        }
                    }
                }
            };
            StackLayout layout4 = new StackLayout()
            {
                BackgroundColor = box,
                Padding = new Thickness(boxPadding),
                Children = {
                    new Label()
                    {
                        Text = "Dingleberry",
                        FontSize = fontSize,
                        TextColor = fontColor,
                        GestureRecognizers = {
                            new TapGestureRecognizer {
                                Command = new Command(() => {
                                    startElgin("Dingleberry.mp3");
                                })
                            }
                        }
                    }
                }
            };
            StackLayout layout5 = new StackLayout()
            {
                BackgroundColor = black,
                Padding = new Thickness(boxPadding),
                Children = {
                    new Label()
                    {
                        Text = "Dipshit",
                        FontSize = fontSize,
                        TextColor = fontColor,
                        GestureRecognizers = {
                            new TapGestureRecognizer {
                                Command = new Command(() => {
                                    startElgin("Dipshit.mp3");
                                })
                            }
                        }
                    }
                }
            };
            StackLayout layout6 = new StackLayout()
            {
                BackgroundColor = box,
                Padding = new Thickness(boxPadding),
                Children = {
                    new Label()
                    {
                        Text = "Fair Enough",
                        FontSize = fontSize,
                        TextColor = fontColor,
                        GestureRecognizers = {
                            new TapGestureRecognizer {
                                Command = new Command(() => {
                                    startElgin("FairEnough.mp3");
                                })
                            }
                        }
                    }
                }
            };
            StackLayout layout7 = new StackLayout()
            {
                BackgroundColor = black,
                Padding = new Thickness(boxPadding),
                Children = {
                    new Label()
                    {
                        Text = "Fucktard",
                        FontSize = fontSize,
                        TextColor = fontColor,
                        GestureRecognizers = {
                            new TapGestureRecognizer {
                                Command = new Command(() => {
                                    startElgin("Fucktard.mp3");
                                })
                            }
                        }
                    }
                }
            };
            StackLayout layout8 = new StackLayout()
            {
                BackgroundColor = box,
                Padding = new Thickness(boxPadding),
                Children = {
                    new Label()
                    {
                        Text = "L5",
                        FontSize = fontSize,
                        TextColor = fontColor,
                        GestureRecognizers = {
                            new TapGestureRecognizer {
                                Command = new Command(() => {
                                    // File names reach the player exactly as written, so each one
                                    // must match the name of a packaged audio file, including the
                                    // .mp3 extension.
                                    startElgin("L5.mp3");
                                })
                            }
                        }
                    }
                }

            };
            StackLayout layout9 = new StackLayout()
            {
                BackgroundColor = black,
                Padding = new Thickness(boxPadding),
                Children = {
                    new Label()
                    {
                        // This label's text gives no hint of the file it plays, so when tracing a
                        // sound, search by file name rather than by label.
                        Text = "Piano",
                        FontSize = fontSize,
                        TextColor = fontColor,
                        GestureRecognizers = {
                            new TapGestureRecognizer {
                                Command = new Command(() => {
                                    startElgin("GoodMorning.mp3");
                                })
                            }
                        }
                    }
                }

            };
            StackLayout layout10 = new StackLayout()
            {
                BackgroundColor = box,
                Padding = new Thickness(boxPadding),
                Children = {
                    new Label()
                    {
                        Text = "Estrogen Stack",
                        FontSize = fontSize,
                        TextColor = fontColor,
                        GestureRecognizers = {
                            new TapGestureRecognizer {
                                Command = new Command(() => {
                                    startElgin("EstrogenStack.mp3");
                                })
                            }
                        }
                    }
                }

            };
            StackLayout layout11 = new StackLayout()
            {
                BackgroundColor = black,
                Padding = new Thickness(boxPadding),
                Children = {
                    new Label()
                    {
                        Text = "Towel pull",
                        FontSize = fontSize,
                        TextColor = fontColor,
                        GestureRecognizers = {
                            new TapGestureRecognizer {
                                Command = new Command(() => {
                                    startElgin("TowelPull.mp3");
                                })
                            }
                        }
                    }
                }

            };
            StackLayout layout12 = new StackLayout()
            {
                BackgroundColor = box,
                Padding = new Thickness(boxPadding),
                Children = {
                    new Label()
                    {
                        Text = "Venice",
                        FontSize = fontSize,
                        TextColor = fontColor,
                        GestureRecognizers = {
                            new TapGestureRecognizer {
                                Command = new Command(() => {
                                    startElgin("Venice.mp3");
                                })
                            }
                        }
                    }
                }

            };
            StackLayout layout13 = new StackLayout()
            {
                BackgroundColor = black,
                Padding = new Thickness(boxPadding),
                Children = {
                    new Label()
                    {
                        Text = "ZERO 1",
                        FontSize = fontSize,
                        TextColor = fontColor,
                        GestureRecognizers = {
                            new TapGestureRecognizer {
                                Command = new Command(() => {
                                    startElgin("ZERO1.mp3");
                                })
                            }
                        }
                    }
                }

            };
            // Last row, with the box background, so a row added after it should use black to keep
            // the alternation.
            StackLayout layout14 = new StackLayout()
            {
                BackgroundColor = box,
                Padding = new Thickness(boxPadding),
                Children = {
                    new Label()
                    {
                        Text = "ZERO 2",
                        FontSize = fontSize,
                        TextColor = fontColor,
                        GestureRecognizers = {
                            new TapGestureRecognizer {
                                Command = new Command(() => {
                                    startElgin("ZERO2.mp3");
                                })
                            }
                        }
                    }
                }

            };




            // Stop control; its Clicked handler is attached further down, after the surrounding
            // layouts are built, which works because the handler needs only this button instance.
            Button stopBtn = new Button();
            stopBtn.Text = "Stop"; // Assign Button text
            // Width and height are requests that the layout may adjust; together they set the
            // intended 100 by 50 footprint of the centered button.
            stopBtn.WidthRequest = 100;
            stopBtn.HeightRequest = 50;
            stopBtn.TextColor = fontColor;
            stopBtn.BackgroundColor = btColor;

            //Centering Button to middle
            StackLayout stackLayout2 = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Padding = new Thickness(8, 15, 8, 8),
                Children = { stopBtn }
            };

            // Horizontal wrapper whose only child is the padded button stack. Centering on both
            // axes here and in stackLayout2 keeps the button in the middle. That inner padding
            // (left 8, top 15, right 8, bottom 8) adds extra space above it.
            StackLayout eqStack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Children = {
                    stackLayout2
                }

            };

            //Clicked Button Functions for Player
            stopBtn.Clicked += stopElgin;

            // Added first so the Stop button sits above every row; because it is inside the same
            // scrolled container, it scrolls out of view with the rows.
            container.Children.Add(eqStack);

            // Rows are added in declaration order, and this order, not the variable names, decides
            // what appears from top to bottom.
            container.Children.Add(layout);
            container.Children.Add(layout1);
            container.Children.Add(layout2);
            container.Children.Add(layout3);
            container.Children.Add(layout4);
            container.Children.Add(layout5);
            container.Children.Add(layout6);
            container.Children.Add(layout7);
            container.Children.Add(layout8);
            container.Children.Add(layout9);
            container.Children.Add(layout10);
            container.Children.Add(layout11);
            container.Children.Add(layout12);
            container.Children.Add(layout13);
            container.Children.Add(layout14);

            // Wrapping the column in a ScrollView lets the Stop area and fifteen rows scroll when
            // they are taller than the screen; without it the lower rows could be cut off.
            this.Content = new ScrollView
            {
                Content = container
            };
        }
        //Stops the playing sound
        protected void stopElgin(object sender, EventArgs e)
        {
            // Fetches the plugin's shared player, the same instance that startElgin loads into, so
            // this stops whichever file was most recently loaded and played.
            var player = CrossSimpleAudioPlayer.Current;
            // The sender and event args are ignored; the signature only matches the Button.Clicked
            // event so the handler can be attached directly.
            player.Stop();
        }
        //Starts the sound
        protected void startElgin(String fileName) {
            // Every row tap goes through this method; it keeps no state of its own and relies on
            // the plugin's single shared player.
            var player = CrossSimpleAudioPlayer.Current;
            // Load must come before Play so the player holds the new file; the name is passed on
            // unchanged, with no check that the file exists.
            player.Load(fileName);
            // Starts playback right after loading; no volume, looping or completion handling is
            // set here, so those follow the plugin's defaults.
            player.Play();

        }
    }
}
