// Stand-in for Xamarin.Essentials' Android Platform: the activity forwards permission results to it.
using Android.Content.PM;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        /// <summary>
        /// Essentials completes the permission requests it made itself; this stand-in makes none
        /// (nothing here asks for a permission), so a result has nothing to complete.
        /// </summary>
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }
    }
}
