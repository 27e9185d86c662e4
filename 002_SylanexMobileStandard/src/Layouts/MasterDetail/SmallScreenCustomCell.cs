/*
 * Compact menu row that MenuPage uses when the screen height is under 580: a transparent
 * 48-unit-high row holding a 22-unit icon bound to Image and a white title bound to Title, laid
 * out side by side.
 */
using Xamarin.Forms;

namespace Sylanex.Mobile.Standard.Layouts.MasterDetail
{
    public class SmallScreenCustomCell : ViewCell
    {
        public SmallScreenCustomCell()
        {

            Image image = new Image();
            Grid outerCell = new Grid { VerticalOptions = LayoutOptions.CenterAndExpand };
            StackLayout view = new StackLayout { VerticalOptions = LayoutOptions.CenterAndExpand };
            Label label = new Label { VerticalOptions = LayoutOptions.CenterAndExpand };
            // The bindings resolve against each list item, so the item type needs Title and Image
            // properties.
            label.SetBinding(Label.TextProperty, "Title");
            image.SetBinding(Image.SourceProperty, "Image");
            label.FontSize = 20;
            image.HeightRequest = 22;
            image.Aspect = Aspect.AspectFill;
            image.VerticalOptions = LayoutOptions.CenterAndExpand;
            outerCell.HeightRequest = 48;
            outerCell.BackgroundColor = Color.Transparent;

            view.Orientation = StackOrientation.Horizontal;

            label.TextColor = Color.White;
            // This later assignment replaces the 20 set above, so titles render at 14.
            label.FontSize = 14;
            label.Margin = new Thickness(10, 0, 0, 0);

            view.Children.Add(image);
            view.Children.Add(label);
            view.Margin = new Thickness(10, 0, 0, 0);
            outerCell.Children.Add(view);

            View = outerCell;
        }
    }
}
