// Stand-in for Mono.Android's views: Android.Views.View, Android.Widget's TextView and EditText,
// Android.Graphics' Color and PaintFlags, and Android.Graphics.Drawables.
using System;
using System.Globalization;
using Android.Graphics.Drawables;

namespace Android.Views
{
    public class View
    {
        /// <summary>The resource id the last SetBackgroundResource named (0 after Background is set).</summary>
        public int BackgroundResource { get; private set; }
        Drawable background;

        public Drawable Background
        {
            get { return background; }
            set { background = value; BackgroundResource = 0; }
        }

        /// <summary>
        /// This stub only records the resource id and leaves Background null, whereas Android's
        /// SetBackgroundResource loads that resource's drawable so Background then returns it.
        /// </summary>
        public void SetBackgroundResource(int resid)
        {
            background = null;
            BackgroundResource = resid;
        }
    }

    public class ViewGroup : View
    {
    }
}

namespace Android.Widget
{
    public class TextView : Android.Views.View
    {
        public Android.Graphics.PaintFlags PaintFlags { get; set; } = Android.Graphics.PaintFlags.AntiAlias;
        public string Text { get; set; }
    }

    public class EditText : TextView
    {
    }
}

namespace Android.Graphics
{
    [Flags]
    public enum PaintFlags
    {
        AntiAlias = 1,
        UnderlineText = 8
    }

    /// <summary>An ARGB colour; it converts to and from the packed int that Android passes around.</summary>
    public struct Color
    {
        readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public Color(byte r, byte g, byte b, byte a)
        {
            argb = (a << 24) | (r << 16) | (g << 8) | b;
        }

        public byte A => (byte)(argb >> 24);
        public byte R => (byte)(argb >> 16);
        public byte G => (byte)(argb >> 8);
        public byte B => (byte)argb;

        public int ToArgb() => argb;

        public static implicit operator int(Color color) => color.argb;

        /// <summary>"#RRGGBB" or "#AARRGGBB".</summary>
        public static Color ParseColor(string colorString)
        {
            // Only the hex forms parse here. Android's ParseColor also accepts colour names such
            // as "red" or "blue", which this stub rejects with an ArgumentException.
            var hex = colorString.TrimStart('#');
            if (!colorString.StartsWith("#") || (hex.Length != 6 && hex.Length != 8))
            {
                throw new ArgumentException("Unknown color", nameof(colorString));
            }
            var value = uint.Parse(hex, NumberStyles.HexNumber);
            return new Color((int)(hex.Length == 6 ? value | 0xFF000000 : value));
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable
    {
    }

    public class GradientDrawable : Drawable
    {
        public enum Orientation
        {
            TopBottom
        }

        readonly int[] colors;

        public GradientDrawable(Orientation orientation, int[] colors)
        {
            GradientOrientation = orientation;
            this.colors = (int[])colors.Clone();
        }

        public Orientation GradientOrientation { get; }

        public int[] GetColors() => (int[])colors.Clone();
    }
}
