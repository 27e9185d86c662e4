// Stand-in for Xamarin.Forms.Platform.Android's renderers and effects: a renderer makes the native
// control of a Xamarin.Forms element (EditText for an Entry, TextView for a Label) and hands it to
// the element's platform effects.
using System;
using Android.Content;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using AView = Android.Views.View;

[assembly: ExportRenderer(typeof(Entry), typeof(EntryRenderer))]
[assembly: ExportRenderer(typeof(Label), typeof(LabelRenderer))]
namespace Xamarin.Forms.Platform.Android
{
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }
        public TElement NewElement { get; }
    }

    public interface IVisualElementRenderer
    {
        VisualElement Element { get; }
        AView View { get; }
        void SetElement(VisualElement element);
    }

    public abstract class ViewRenderer<TView, TNativeView> : IVisualElementRenderer, IEffectControlProvider
        where TView : View where TNativeView : AView
    {
        protected ViewRenderer(Context context)
        {
            Context = context;
        }

        protected Context Context { get; }
        public TView Element { get; private set; }
        public TNativeView Control { get; private set; }
        VisualElement IVisualElementRenderer.Element => Element;
        AView IVisualElementRenderer.View => Control;

        public void SetElement(VisualElement element)
        {
            var oldElement = Element;
            Element = (TView)element;
            OnElementChanged(new ElementChangedEventArgs<TView>(oldElement, Element));
            // The element's effects are attached once the control exists.
            if (oldElement != null)
            {
                oldElement.EffectControlProvider = null;
            }
            Element.EffectControlProvider = this;
        }

        protected abstract TNativeView CreateNativeControl();

        protected virtual void OnElementChanged(ElementChangedEventArgs<TView> e)
        {
            if (Control == null)
            {
                Control = CreateNativeControl();
            }
        }

        void IEffectControlProvider.RegisterEffect(Effect effect)
        {
            if (effect is PlatformEffect platformEffect)
            {
                // The container is null here, unlike Xamarin.Forms, which gives the effect the
                // renderer's own view group.
                platformEffect.SetContainer(null);
                platformEffect.SetControl(Control);
            }
        }
    }

    public class EntryRenderer : ViewRenderer<Entry, EditText>
    {
        public EntryRenderer(Context context) : base(context)
        {
        }

        public EntryRenderer() : base(global::Android.App.Application.Context)
        {
        }

        /// <summary>
        /// The text is copied once, when the control is made; unlike Xamarin.Forms, later changes
        /// to the element's Text never reach the control.
        /// </summary>
        protected override EditText CreateNativeControl() => new EditText { Text = Element.Text };
    }

    public class LabelRenderer : ViewRenderer<Label, TextView>
    {
        public LabelRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// As with the Entry, Text is copied only at creation, and later changes are not passed on.
        /// </summary>
        protected override TextView CreateNativeControl() => new TextView { Text = Element.Text };
    }

    public abstract class PlatformEffect : PlatformEffect<global::Android.Views.ViewGroup, AView>
    {
    }

    public static class Platform
    {
        /// <summary>The renderer registered for the element's type (ExportRenderer), with the element set.</summary>
        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, Context context)
        {
            var type = Registrar.Registered.GetHandlerTypeForObject(element);
            var renderer = (IVisualElementRenderer)(type.GetConstructor(new[] { typeof(Context) }) != null
                ? Activator.CreateInstance(type, context)
                : Activator.CreateInstance(type));
            renderer.SetElement(element);
            return renderer;
        }
    }

    public static class ColorExtensions
    {
        public static global::Android.Graphics.Color ToAndroid(this Color self)
        {
            return new global::Android.Graphics.Color((byte)(255 * self.R), (byte)(255 * self.G), (byte)(255 * self.B), (byte)(255 * self.A));
        }
    }
}
