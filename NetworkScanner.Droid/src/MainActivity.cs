/*
 * Starts the Android app: the launcher activity sets its tab and toolbar layouts, initializes
 * Xamarin.Forms and the ad banner renderer, then loads the shared App.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Xamarin.Forms.Platform.Android;

namespace NetworkScanner.Droid
{
    [Activity(Label = "@string/app_name", Theme = "@style/MyTheme", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class MainActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            // These must be set before base.OnCreate and LoadApplication so the Forms activity has
            // its tab and toolbar layouts when it builds its views.
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            base.OnCreate(bundle);

            Xamarin.Forms.Forms.Init(this, bundle);

            Xamarinos.AdMob.Forms.Android.AdBannerRenderer.Init(new[] { "YOUR_TEST_DEVICE_ID" });

            var keystoneText = this.Resources.GetString(Resource.String.KeyStoneText);

            LoadApplication(new App());
        }
    }
}
