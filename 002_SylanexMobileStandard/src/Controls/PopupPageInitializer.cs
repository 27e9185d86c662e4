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
        View content;

        public PopupPageInitializer(ContentPage page)
        {
            this.page = page;
            // New content is swapped for the layer; the page lets go of the content before it
            // takes the layer, so the layer takes the content once it is the page's child.
            page.ChildAdded += (sender, e) =>
            {
                if (e.Element == layer)
                    Fill();
                else
                    Wrap();
            };
        }

        public void Add(Popup popup)
        {
            popups.Add(popup);
            if (page.Content == layer)
                Fill();
            else
                Wrap();
        }

        void Wrap()
        {
            content = page.Content;
            page.Content = layer;
        }

        void Fill()
        {
            layer.Children.Clear();
            if (content != null)
                layer.Children.Add(content, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);
            foreach (var popup in popups)
                layer.Children.Add(popup, new Rectangle(popup.XPositionRequest, popup.YPositionRequest, popup.ContentWidthRequest, popup.ContentHeightRequest), AbsoluteLayoutFlags.All);
        }
    }
}
