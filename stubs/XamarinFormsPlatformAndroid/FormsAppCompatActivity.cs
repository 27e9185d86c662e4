// Stand-in for Xamarin.Forms.Platform.Android's FormsAppCompatActivity: the activity that hosts a
// Xamarin.Forms Application.
using Android.App;
using Android.OS;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : Activity
    {
        /// <summary>The layouts the real activity inflates for its tab bar and toolbar.</summary>
        public static int TabLayoutResource { get; set; }
        public static int ToolbarResource { get; set; }

        Application application;
        bool started;

        protected void LoadApplication(Application application)
        {
            this.application = application;
            Xamarin.Forms.Application.SetCurrentApplication(application);
        }

        /// <summary>The app gets its start the first time the activity starts, later a resume.</summary>
        protected override void OnStart()
        {
            base.OnStart();
            if (application == null)
            {
                return;
            }
            if (started)
            {
                application.SendResume();
            }
            else
            {
                started = true;
                application.SendStart();
            }
        }
    }
}
