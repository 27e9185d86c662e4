using System.Collections.Generic;
using Xamarin.Forms;

namespace Sylanex.Mobile.Standard.Controls
{
    /// <summary>
    /// Puts popups over a page's content: the content, whenever it is set, is placed in an
    /// AbsoluteLayout that fills the page, with each popup above it at its requested place.
    /// </summary>
    public class PopupPageInitializer
    {
        readonly ContentPage page;
        readonly List<Popup> popups = new List<Popup>();
        readonly AbsoluteLayout layer = new AbsoluteLayout();

        public PopupPageInitializer(ContentPage page)
        {
            this.page = page;
            page.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == ContentPage.ContentProperty.PropertyName)
                    Wrap();
            };
        }

        public void Add(Popup popup)
        {
            popups.Add(popup);
            Wrap();
        }

        void Wrap()
        {
            var content = page.Content;
            if (content == layer)
                return;
            layer.Children.Clear();
            if (content != null)
                layer.Children.Add(content, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);
            foreach (var popup in popups)
                layer.Children.Add(popup, new Rectangle(popup.XPositionRequest, popup.YPositionRequest, popup.ContentWidthRequest, popup.ContentHeightRequest), AbsoluteLayoutFlags.All);
            page.Content = layer;
        }
    }
}
