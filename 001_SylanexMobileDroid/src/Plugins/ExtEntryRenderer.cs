/*
 * Android renderer for the shared LineEntry control that replaces the native entry's background
 * with a drawable that shows only a line along the bottom edge in the control's UnderLineColor.
 * When a new element attaches, the renderer sets the RoundedEntry resource and then assigns a
 * top-to-bottom gradient of 21 transparent stops followed by one accent stop. Because gradient
 * stops are spaced evenly, the accent fades in only over the last 1/21 of the height; on a
 * 42-pixel-tall entry that is the bottom 2 pixels.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Sylanex.Mobile.Standard.SDK.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(LineEntry), typeof(Sylanex.Mobile.Droid.Plugins.ExtEntryRenderer))]

namespace Sylanex.Mobile.Droid.Plugins
{
    public class ExtEntryRenderer : Xamarin.Forms.Platform.Android.EntryRenderer
    {
        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
            // A null NewElement means the renderer is being detached, so no styling is applied.
            if (e.NewElement == null) return;
            // The as-cast expects a LineEntry, the type this renderer is exported for; for any
            // other Entry it would give null, and reading UnderLineColor would then throw.
            Xamarin.Forms.Color accentColor = (e.NewElement as LineEntry).UnderLineColor;
            if (Control != null)
            {
                Control.SetBackgroundResource(Resource.Drawable.RoundedEntry); // to remove the underline
                GradientDrawable gradientDrawable = new GradientDrawable(GradientDrawable.Orientation.TopBottom,
                    new int[] {
                        Color.Transparent.ToAndroid(),
                        Color.Transparent.ToAndroid(),
                        Color.Transparent.ToAndroid(),
                        Color.Transparent.ToAndroid(),
                        Color.Transparent.ToAndroid(),
                        Color.Transparent.ToAndroid(),
                        Color.Transparent.ToAndroid(),
                        Color.Transparent.ToAndroid(),
                        Color.Transparent.ToAndroid(),
                        Color.Transparent.ToAndroid(),
                        Color.Transparent.ToAndroid(),
                        Color.Transparent.ToAndroid(),
                        Color.Transparent.ToAndroid(),
                        Color.Transparent.ToAndroid(),
                        Color.Transparent.ToAndroid(),
                        Color.Transparent.ToAndroid(),
                        Color.Transparent.ToAndroid(),
                        Color.Transparent.ToAndroid(),
                        Color.Transparent.ToAndroid(),
                        Color.Transparent.ToAndroid(),
                        Color.Transparent.ToAndroid(), // <=== COLOR for your RECTANGLE
                        accentColor.ToAndroid()}); // <=== COLOR for the underline
                // Assigning Background replaces the drawable set by the resource call above, so
                // the gradient is what the entry shows.
                Control.Background = gradientDrawable;
            }
        }


    }
}
