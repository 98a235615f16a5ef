// Stand-in for the Android host.
using System.Reflection;
using weldevex;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

// Replays console lines as web view navigations or back presses, printing the top of the tracked
// history.
Host.Init();
var page = (ContentPage)new App().MainPage;
var webview = (WebView)page.Content;
var history = new Stack<string>();
webview.GoBackRequested += (sender, e) => history.Pop();
webview.Navigating += (sender, e) => { if (!e.Cancel) history.Push(e.Url); };
var line = ((UrlWebViewSource)webview.Source).Url;
do
{
    if (line != "back")
    {
        webview.SendNavigating(new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, line));
    }
    else if (!page.SendBackButtonPressed())
    {
        return;
    }
    ((IWebViewController)webview).CanGoBack = history.Count > 1;
    Console.WriteLine(history.Peek());
}
while ((line = Console.ReadLine()) != null);

namespace weldevex
{
    public class Host : DispatchProxy
    {
        protected override object Invoke(MethodInfo method, object[] args) => method.Name switch
        {
            "GetAssemblies" => new[] { typeof(App).Assembly },
            "get_RequestedTheme" => OSAppTheme.Unspecified,
            "GetSystemResources" => new ResourceDictionary(),
            _ => throw new NotSupportedException(),
        };

        public static void Init()
        {
            Device.PlatformServices = Create<IPlatformServices, Host>();
            DependencyService.RegisterSingleton(Create<ISystemResourcesProvider, Host>());
            SynchronizationContext.SetSynchronizationContext(new Looper());
        }
    }

    class Looper : SynchronizationContext
    {
        /// <summary>
        /// Runs the callback at once on the calling thread, unlike the base SynchronizationContext,
        /// which queues it to the thread pool.
        /// </summary>
        public override void Post(SendOrPostCallback callback, object state)
        {
            try
            {
                callback(state);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
    }
}
