/*
 * Starts the shared App on Android after setting up Xamarin.Essentials and Xamarin.Forms with this
 * activity.
 */
using Android.App;
using Android.OS;

[assembly: UsesPermission(Android.Manifest.Permission.Internet)]

namespace weldevex.Droid
{
    [Activity(Label = "weldevex", MainLauncher = true)]
    public class MainActivity : Xamarin.Forms.Platform.Android.FormsApplicationActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            Xamarin.Forms.Forms.Init(this, savedInstanceState);
            // Comes after Forms.Init, because App builds Xamarin.Forms pages.
            LoadApplication(new App());
        }
    }
}
