/*
 * Forwards pop events to view models: each page removed, whether popped singly or by a pop to
 * root, gets OnPopped on its ViewModelBase binding context.
 */
namespace Sylanex.Mobile.Standard.SDK.Mvvm
{
    /// <summary>A NavigationPage that tells a popped page's view model (OnPopped).</summary>
    public class NavigationPage : Xamarin.Forms.NavigationPage
    {
        public NavigationPage(Xamarin.Forms.Page root) : base(root)
        {
            Popped += (sender, e) => (e.Page?.BindingContext as ViewModelBase)?.OnPopped();
            PoppedToRoot += (sender, e) =>
            {
                // With no popped-pages list the loop simply runs zero times.
                foreach (var page in (e as Xamarin.Forms.PoppedToRootEventArgs)?.PoppedPages ?? new Xamarin.Forms.Page[0])
                    (page.BindingContext as ViewModelBase)?.OnPopped();
            };
        }
    }
}
