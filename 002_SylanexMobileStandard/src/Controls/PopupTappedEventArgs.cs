/*
 * Carries the Popup whose tap raised Popup.Tapped, so a handler knows which popup was tapped.
 */
using System;

namespace Sylanex.Mobile.Standard.Controls
{
    public class PopupTappedEventArgs : EventArgs
    {
        public Popup Popup { get; }

        public PopupTappedEventArgs(Popup popup)
        {
            Popup = popup;
        }
    }
}
