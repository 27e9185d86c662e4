/*
 * Queues work on the UI thread behind IDeviceService, which Navigator takes in its constructor.
 */
using System;

namespace Sylanex.Mobile.Standard.SDK.Mvvm
{
    public interface IDeviceService
    {
        void BeginInvokeOnMainThread(Action action);
    }

    /// <summary>The device's services, through Xamarin.Forms' Device.</summary>
    public class FormsDeviceService : IDeviceService
    {
        public void BeginInvokeOnMainThread(Action action)
        {
            // Returns at once; the action runs later on the UI thread.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(action);
        }
    }
}
