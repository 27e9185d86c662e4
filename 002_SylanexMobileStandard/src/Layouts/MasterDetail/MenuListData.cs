using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Sylanex.Mobile.Standard.SDK.Models.Enums;
using Sylanex.Mobile.Standard.SDK.Mvvm.Attributes;
using Sylanex.Mobile.Standard.SDK.Services;

namespace Sylanex.Mobile.Standard.Layouts.MasterDetail
{
    /// <summary>
    /// The side menu's items: one per plugin page (a view model marked with PluginIdentifier),
    /// then Sign out. The title is the plugin type's name with spaces, the icon its lower-case
    /// name.
    /// </summary>
    public class MenuListData : List<MenuItem>
    {
        public MenuListData(ISylanexServices sylanexServices, IList<TypeInfo> views)
        {
            foreach (var view in views ?? new List<TypeInfo>())
            {
                var plugin = view.GetCustomAttribute<PluginIdentifierAttribute>();
                if (plugin != null && !this.Any(m => m.PluginType == plugin.PluginType))
                    Add(Item(plugin.PluginType));
            }
            Add(Item(PluginType.SignOut));
        }

        static MenuItem Item(PluginType pluginType)
        {
            var name = pluginType.ToString();
            return new MenuItem
            {
                Title = Regex.Replace(name, "(?<=[a-z])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " "),
                Image = name.ToLowerInvariant() + ".png",
                PluginType = pluginType
            };
        }
    }
}
