using Xamarin.Forms;

namespace Sylanex.Mobile.Standard.SDK.Controls
{
    /// <summary>An Entry drawn with an underline of UnderLineColor (by the platform's renderer).</summary>
    public class LineEntry : Entry
    {
        public static readonly BindableProperty UnderLineColorProperty =
            BindableProperty.Create(nameof(UnderLineColor), typeof(Color), typeof(LineEntry), Color.Default);

        public Color UnderLineColor
        {
            get { return (Color)GetValue(UnderLineColorProperty); }
            set { SetValue(UnderLineColorProperty, value); }
        }
    }
}
