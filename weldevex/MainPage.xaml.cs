/*
 * Shows one web view opened on a fixed site, walks back through its history on the back button,
 * and sends other links to the system browser.
 */
using Xamarin.Forms;
using Xamarin.Essentials;

using System;

namespace weldevex
{
    public partial class MainPage : ContentPage
    {
        readonly string main_source = "https://ak.portal.example/";

        public MainPage()
        {
            InitializeComponent();
            webview.Source = main_source;
        }

        protected override bool OnBackButtonPressed()
        {
            // Обработать кнопку назад на webview
            if (webview.CanGoBack == true)
            {
                webview.GoBack();
                return true;
            }

            return base.OnBackButtonPressed();
        }

        // Иначе не работают ссылки vk
        public async void WebView_Navigating(object sender, WebNavigatingEventArgs args)
        {
            // This is a prefix match, so any address that begins with main_source, subpages
            // included, stays inside the web view.
            if (args.Url.StartsWith(main_source))
            {
                return;
            }
            // Cancelling before opening keeps the web view from also loading the outside page.
            args.Cancel = true;
            await Browser.OpenAsync(args.Url);
        }
    }
}
