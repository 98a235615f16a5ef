/*
 * Tests the app's one web view page on the stub host: its start URL, how it handles the back
 * button and which links it cancels. Each test builds a fresh App through Start, which first calls
 * Host.Init so Xamarin.Forms has platform services.
 */
using Xamarin.Forms;
using Xunit;

namespace weldevex
{
    public class JobTests
    {
        static WebView Start()
        {
            Host.Init();
            return (WebView)((ContentPage)new App().MainPage).Content;
        }

        [Fact]
        public void OpensPortal()
        {
            Assert.Equal("https://ak.portal.example/", ((UrlWebViewSource)Start().Source).Url);
        }

        [Fact]
        public void BackGoesBack()
        {
            var webview = Start();
            var wentBack = false;
            webview.GoBackRequested += (sender, e) => wentBack = true;
            // While CanGoBack is false the press is expected to be unhandled; once it is true, the
            // page should raise GoBackRequested and report the press handled.
            Assert.False(((Page)webview.Parent).SendBackButtonPressed());
            ((IWebViewController)webview).CanGoBack = true;
            Assert.True(((Page)webview.Parent).SendBackButtonPressed() && wentBack);
        }

        /// <summary>
        /// Portal links should navigate normally, and other hosts should have Cancel set during
        /// Navigating.
        /// </summary>
        [Theory]
        [InlineData("https://ak.portal.example/news", false)]
        [InlineData("https://vk.com/club1", true)]
        public void OnlyPortalLinksStay(string url, bool cancelled)
        {
            var args = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, url);
            Start().SendNavigating(args);
            Assert.Equal(cancelled, args.Cancel);
        }
    }
}
