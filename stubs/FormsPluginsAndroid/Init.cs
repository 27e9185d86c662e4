// Stand-in for the Android set-up calls of ZXing.Net.Mobile.Forms, DLToolkit FlowListView,
// FFImageLoading.Forms and ImageCircle: their renderers draw nothing off a phone, so each Init
// only notes that it ran.
namespace ZXing.Net.Mobile.Forms.Android
{
    public static class Platform
    {
        public static bool Initialized { get; private set; }

        public static void Init() => Initialized = true;
    }
}

namespace DLToolkit.Forms.Controls
{
    public static class FlowListView
    {
        public static bool Initialized { get; private set; }

        public static void Init() => Initialized = true;
    }
}

namespace FFImageLoading.Forms.Platform
{
    public static class CachedImageRenderer
    {
        public static bool? FastRenderers { get; private set; }

        public static void Init(bool? enableFastRenderer) => FastRenderers = enableFastRenderer;
    }
}

namespace ImageCircle.Forms.Plugin.Droid
{
    public static class ImageCircleRenderer
    {
        public static bool Initialized { get; private set; }

        public static void Init() => Initialized = true;
    }
}
