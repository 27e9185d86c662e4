using System;
using Sylanex.Mobile.Standard.SDK.Models.Enums;

namespace Sylanex.Mobile.Standard.SDK.Mvvm.Attributes
{
    /// <summary>Marks a view model as the page of a menu plugin.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class PluginIdentifierAttribute : Attribute
    {
        public PluginIdentifierAttribute(PluginType pluginType)
        {
            PluginType = pluginType;
        }

        public PluginType PluginType { get; }
    }
}
