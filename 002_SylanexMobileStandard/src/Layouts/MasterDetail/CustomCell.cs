using Xamarin.Forms;

namespace Sylanex.Mobile.Standard.Layouts.MasterDetail
{
    /// <summary>
    /// Menu row used on screens 580 high or more: a 60-high row with a 30-high icon and 16-point
    /// text. It binds each item's Title and Image.
    /// </summary>
    public class CustomCell : ViewCell
    {
        public CustomCell()
        {
            Image image = new Image();
            Grid outerCell = new Grid { VerticalOptions = LayoutOptions.CenterAndExpand };
            StackLayout view = new StackLayout { VerticalOptions = LayoutOptions.CenterAndExpand };
            Label label = new Label { VerticalOptions = LayoutOptions.CenterAndExpand };
            label.SetBinding(Label.TextProperty, "Title");
            image.SetBinding(Image.SourceProperty, "Image");
            image.HeightRequest = 30;
            image.Aspect = Aspect.AspectFill;
            image.VerticalOptions = LayoutOptions.CenterAndExpand;
            outerCell.HeightRequest = 60;
            outerCell.BackgroundColor = Color.Transparent;

            view.Orientation = StackOrientation.Horizontal;

            label.TextColor = Color.FromHex("#1D1D26");
            label.FontSize = 16;
            label.Margin = new Thickness(10, 0, 0, 0);

            view.Children.Add(image);
            view.Children.Add(label);
            view.Margin = new Thickness(10, 0, 0, 0);
            outerCell.Children.Add(view);

            View = outerCell;
        }
    }
}
