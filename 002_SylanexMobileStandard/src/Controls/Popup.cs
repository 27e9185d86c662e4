using System;
using Xamarin.Forms;

namespace Sylanex.Mobile.Standard.Controls
{
    /// <summary>
    /// A panel shown over a page. Position and size are fractions of the page (0 to 1); it starts
    /// hidden, Show and Hide toggle it, and a tap on it raises Tapped.
    /// </summary>
    public class Popup : ContentView
    {
        public double XPositionRequest { get; set; } = .5;
        public double YPositionRequest { get; set; } = .5;
        public double ContentWidthRequest { get; set; } = .5;
        public double ContentHeightRequest { get; set; } = .5;

        public View Body
        {
            get { return Content; }
            set { Content = value; }
        }

        public event EventHandler<PopupTappedEventArgs> Tapped;

        public Popup()
        {
            IsVisible = false;
            var tap = new TapGestureRecognizer();
            tap.Tapped += (sender, e) => Tapped?.Invoke(this, new PopupTappedEventArgs(this));
            GestureRecognizers.Add(tap);
        }

        public void Show()
        {
            IsVisible = true;
        }

        public void Hide()
        {
            IsVisible = false;
        }
    }
}
