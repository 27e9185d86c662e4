using System.Collections.Generic;
using Sylanex.Mobile.Standard.SDK.Models.DataModels;
using Sylanex.Mobile.Standard.SDK.Models.Enums;

namespace Sylanex.Mobile.Standard.SDK.Services
{
    /// <summary>The app's local store; the app supplies the implementation.</summary>
    public interface IDatabaseService
    {
        List<Pages> Pages { get; }
        bool IsAuthenticated { get; }
        string Get(AppProperty property);
        void Set(AppProperty property, string value);
    }
}
