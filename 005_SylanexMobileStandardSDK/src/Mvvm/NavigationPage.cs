namespace Sylanex.Mobile.Standard.SDK.Mvvm
{
    /// <summary>A NavigationPage that tells a popped page's view model (OnPopped).</summary>
    public class NavigationPage : Xamarin.Forms.NavigationPage
    {
        public NavigationPage(Xamarin.Forms.Page root) : base(root)
        {
            Popped += (sender, e) => (e.Page?.BindingContext as ViewModelBase)?.OnPopped();
        }
    }
}
