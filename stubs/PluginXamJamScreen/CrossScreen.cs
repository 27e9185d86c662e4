// Stand-in for Plugin.XamJam.Screen: the screen size in device-independent units is host state with a
// phone's default (411 x 731); a test may set it as another phone would have.
namespace Plugin.XamJam.Screen
{
    public struct ScreenSize
    {
        public ScreenSize(double width, double height)
        {
            Width = width;
            Height = height;
        }

        public double Width { get; }
        public double Height { get; }
    }

    public class Screen
    {
        public ScreenSize Size { get; set; } = new ScreenSize(411, 731);
    }

    public static class CrossScreen
    {
        public static Screen Current { get; } = new Screen();
    }
}
