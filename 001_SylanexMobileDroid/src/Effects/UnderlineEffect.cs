/*
 * Underlines the native Android TextView behind a Xamarin.Forms element by switching its
 * UnderlineText paint flag. The flag is set on attach, cleared on detach, and set again when the
 * element's Text or FormattedText changes.
 */
using System;
using System.ComponentModel;
using Android.Graphics;
using Android.Widget;
using Sylanex.Mobile.Droid.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ResolutionGroupName("SylanexApp")]
[assembly: ExportEffect(typeof(UnderlineEffect), "UnderlineEffect")]
namespace Sylanex.Mobile.Droid.Effects
{
    /// <summary>
    /// Shared code resolves this as "SylanexApp.UnderlineEffect", from the two assembly attributes
    /// above.
    /// </summary>
    public class UnderlineEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            SetUnderline(true);
        }
        protected override void OnDetached()
        {
            SetUnderline(false);
        }
        protected override void OnElementPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(args);
            // Only Text and FormattedText changes reapply the flag, and setting it again is
            // harmless because the OR leaves a flag that is already set unchanged.
            if (args.PropertyName == Label.TextProperty.PropertyName || args.PropertyName == Label.FormattedTextProperty.PropertyName)
            {
                SetUnderline(true);
            }
        }
        private void SetUnderline(bool underlined)
        {
            try
            {
                // If Control is not a TextView this cast throws, and if Control is null the next
                // line throws; in both cases the catch below logs the error and nothing changes.
                var label = (TextView)Control;

                if (underlined)
                {
                    // OR and AND-NOT change only the underline bit, so the view's other paint
                    // flags stay as they are.
                    label.PaintFlags |= PaintFlags.UnderlineText;
                }
                else
                {
                    label.PaintFlags &= ~PaintFlags.UnderlineText;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Cannot underline Label. Error: {0}", ex.Message);
            }
        }
    }
}
