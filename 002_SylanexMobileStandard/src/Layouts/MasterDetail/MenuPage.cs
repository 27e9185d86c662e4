/*
 * Builds the slide-out menu page: a dark header with a round profile picture, a welcome line and
 * the email address, above a white list of menu entries whose items come from MenuListData. The
 * constructor creates the list and stores it in Menu before calling Initalize, which reads Menu to
 * pick its row template and to place it in the layout. The picture comes from a Base64 string
 * stored under UserPhoto, with a bundled avatar when none is stored. Tapping the picture pushes
 * the user profile view as the detail and sends a "HideMenu" message so the owning page closes the
 * menu.
 */
using ImageCircle.Forms.Plugin.Abstractions;
using Sylanex.Mobile.Standard.SDK.Extentions;
using Sylanex.Mobile.Standard.SDK.Models.Enums;
using Sylanex.Mobile.Standard.SDK.Services;
using Sylanex.Mobile.Standard.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace Sylanex.Mobile.Standard.Layouts.MasterDetail
{
    /// <summary>
    /// Menu and ProfileImage are public because RootPage attaches its selection handler to Menu and
    /// reloads ProfileImage.Source each time the menu opens.
    /// </summary>
    public class MenuPage : ContentPage, INotifyPropertyChanged
    {
        public ListView Menu { get; set; }
        ISylanexServices sylanexServices { get; set; }
        public CircleImage ProfileImage { get; set; }
        public MenuPage(ISylanexServices sylanexServices
            , IList<TypeInfo> views
            , string userName
            , string email
            , string iconFileName = null
            , string backgroundColor = "333333"
            , string textColor = "AAAAAA")
        {
            this.sylanexServices = sylanexServices;
            Icon = (FileImageSource)iconFileName;
            Title = Title;
            BackgroundColor = Color.White;
           
             // CustomCell is the default row template; Initalize may replace it with the compact
             // cell on short screens.
             DataTemplate cellMenuListBox = new DataTemplate(typeof(CustomCell));
            ListView listViewMenu = new ListView
            {
                ItemsSource = new MenuListData(sylanexServices, views),
                ItemTemplate = cellMenuListBox,
                BackgroundColor = Color.White,
                SeparatorColor = Color.LightGray,
                SeparatorVisibility = SeparatorVisibility.Default,
                HasUnevenRows = true,
                Margin = new Thickness(0, 0, 0, 0)
            };
            // Menu must be set before Initalize runs, because Initalize dereferences it to change
            // the template and to add it to the grid.
            Menu = listViewMenu;

            Initalize(views, userName, email, backgroundColor, cellMenuListBox);
        }
        private void Initalize(IList<TypeInfo> views, string userName, string email, string backgroundColor, DataTemplate cellMenuListBox)
        {
            Grid layout = new Grid()
            {
                BackgroundColor = Color.White,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };

            // The two star rows share the height 1.4 : 3, so the header gets about 32% and the
            // list about 68% (1.4 / 4.4 ≈ 0.32).
            layout.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1.4, GridUnitType.Star) });
            layout.RowDefinitions.Add(new RowDefinition { Height = new GridLength(3, GridUnitType.Star) });

            int profileImageWidth = 140;
            int imageViewWidth = 120;
            int userNameSize = 16;

            // Screens shorter than 580 units get the compact layout. For example, a height of 568
            // switches to SmallScreenCustomCell with 14-point text, while 640 keeps CustomCell and
            // 16-point text.
            var size = Plugin.XamJam.Screen.CrossScreen.Current.Size;
            if (size.Height < 580)
            {
                // Reassigning the parameter only changes the local variable; the list picks up the
                // new template through the assignment to Menu.ItemTemplate on the next line.
                cellMenuListBox = new DataTemplate(typeof(SmallScreenCustomCell));
                Menu.ItemTemplate = cellMenuListBox;
                userNameSize = 14;
            }

            Grid contentView = new Grid
            {
                BackgroundColor = Color.FromHex("#1D1D26"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            StackLayout stackLayout = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center,
                BackgroundColor = Color.FromHex("#1D1D26"),
            };

            Grid gridLayout = new Grid
            {
                HeightRequest = imageViewWidth,
                WidthRequest = imageViewWidth,
                Margin = new Thickness(0, 15, 0, 0),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            StackLayout innerLayout = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.FromHex("#1D1D26"),
                Spacing = 2,
            };

            //CircleImage
            ProfileImage = new CircleImage
            {
                HeightRequest = profileImageWidth,
                MinimumHeightRequest = profileImageWidth,
                MinimumWidthRequest = profileImageWidth,
                WidthRequest = profileImageWidth,
                Aspect = Aspect.AspectFill,
                BorderColor = Color.White,
                BorderThickness = 2,
                AutomationId = "profileImg"
            };
            // The outer catch absorbs a failing database read. The inner catch absorbs text that
            // is not valid Base64, and in that case Source is left unset, so no picture and no
            // avatar appears.
            try
            {
                var photoString = sylanexServices.Database.Get(AppProperty.UserPhoto);
                if (!string.IsNullOrWhiteSpace(photoString))
                {
                    try
                    {
                        var userPhoto = Convert.FromBase64String(photoString);
                        // The factory creates a new MemoryStream over the same decoded bytes on
                        // each call, so the image can be loaded again without reusing a consumed
                        // stream.
                        var photo = ImageSource.FromStream(() => { return new System.IO.MemoryStream(userPhoto); });
                        ProfileImage.Source = photo;
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    // An empty or whitespace-only stored value falls back to the bundled avatar
                    // file.
                    ProfileImage.Source = ImageSource.FromFile("Avatar.png");
                }
            }
            catch (Exception)
            {
            }
            var tapGestureRecognizer = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            tapGestureRecognizer.Tapped += ProfilePictureTapped;
            ProfileImage.GestureRecognizers.Add(tapGestureRecognizer);
           
            View userNameView = new ContentView()
            {
                Content = new Label()
                {
                    TextColor = Color.FromHex("#FFFFFF"),
                    Text = "Welcome " + userName.FirstCharToUpper(),
                    FontSize = userNameSize,
                    FontAttributes = FontAttributes.Bold,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center
                },
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(0, -5, 0, 0)
            };
            View emailView = new ContentView()
            {
                Content = new Label()
                {
                    TextColor = Color.FromHex("#FFFFFF"),
                    Text = email,
                    FontSize = userNameSize,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center
                },
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(0, 0, 0, 0)
            };
            // These AutomationId values, together with "profileImg", give UI automation stable
            // names for the list and the picture.
            Menu.AutomationId = "lbMenu";

            // The header nests as contentView (grid) → stackLayout → gridLayout holding the
            // picture, followed by innerLayout holding the name and email labels.
            innerLayout.Children.Add(userNameView);
            innerLayout.Children.Add(emailView);
            gridLayout.Children.Add(ProfileImage);
            stackLayout.Children.Add(gridLayout);
            stackLayout.Children.Add(innerLayout);
            contentView.Children.Add(stackLayout);

            layout.Children.Add(contentView);
            layout.Children.Add(Menu);

            // This places stackLayout in row 0 of its parent contentView; contentView itself stays
            // in the outer grid's row 0 by default, and Menu goes to row 1, the larger one.
            Grid.SetRow(stackLayout, 0);
            Grid.SetRow(Menu, 1);
            Content = layout;
        }

        private void ProfilePictureTapped(object sender, EventArgs e)
        {
            // The push is not awaited, so the "HideMenu" message goes out while the navigation is
            // still starting.
            sylanexServices.Navigator.DetailPushAsync<UserProfileViewModel>();
            try
            {
                // RootPage subscribes to this message and sets IsPresented to false; any exception
                // from sending is swallowed.
                MessagingCenter.Send<App>(App.instance, "HideMenu");
            }
            catch (Exception)
            {

            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// When no name is passed, the caller's member name fills propertyName.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
