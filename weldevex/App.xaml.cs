/*
 * Starts the app by loading its XAML resources and showing MainPage as the root page; the
 * lifecycle hooks are empty.
 */
using Xamarin.Forms;

namespace weldevex
{
    public partial class App : Application
    {

        public App()
        {
            InitializeComponent();

            MainPage = new MainPage();
        }

        protected override void OnStart()
        {
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }
    }
}
