using Sylanex.Mobile.Standard.SDK.Models.Enums;

namespace Sylanex.Mobile.Standard.Layouts.MasterDetail
{
    /// <summary>
    /// One row of the side menu: the text and icon the cells bind, and the page it opens.
    /// </summary>
    public class MenuItem
    {
        public string Title { get; set; }
        public string Image { get; set; }
        public PluginType PluginType { get; set; }
    }
}
