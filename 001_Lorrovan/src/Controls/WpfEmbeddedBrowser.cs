using System;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;

namespace Lorrovan.Controls
{
    /// <summary>
    /// Window with an embedded browser for a web page of a service (login, authorization): it completes when the page
    /// navigates to the redirect address, or when the user closes the window.
    /// </summary>
    public class WpfEmbeddedBrowser : Window
    {
        public class Result
        {
            public Result(bool success, string info)
            {
                Success = success;
                Info = info;
            }

            public bool Success { get; }
            public string Info { get; }
        }

        private readonly string redirectUri;
        private readonly WebView2 webView = new WebView2();
        private readonly TaskCompletionSource<Result> completion = new TaskCompletionSource<Result>();

        private WpfEmbeddedBrowser(string title, string redirectUri)
        {
            this.redirectUri = redirectUri;
            Title = title;
            Width = 900;
            Height = 700;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            Content = webView;
        }

        // Opens the page at url (sending the bearer token, when given, in the Authorization header).
        // Success carries the query of the redirect address.
        public static Task<Result> InvokeAsync(string title, string url, string redirectUri, string bearer)
        {
            WpfEmbeddedBrowser browser = new WpfEmbeddedBrowser(title, redirectUri);
            browser.Show();
            browser.Navigate(url, bearer);
            return browser.completion.Task;
        }

        private async void Navigate(string url, string bearer)
        {
            try
            {
                await webView.EnsureCoreWebView2Async().ConfigureAwait(true);
                webView.CoreWebView2.NavigationStarting += CoreWebView2_NavigationStarting;
                if (string.IsNullOrEmpty(bearer))
                {
                    webView.CoreWebView2.Navigate(url);
                }
                else
                {
                    CoreWebView2WebResourceRequest request = webView.CoreWebView2.Environment.CreateWebResourceRequest(url, "GET", null, "Authorization: Bearer " + bearer);
                    webView.CoreWebView2.NavigateWithWebResourceRequest(request);
                }
            }
            catch (Exception ex)
            {
                // No WebView2 runtime, or the page could not be opened.
                completion.TrySetResult(new Result(false, ex.Message));
                Close();
            }
        }

        private void CoreWebView2_NavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            if (string.IsNullOrEmpty(redirectUri) || !e.Uri.StartsWith(redirectUri, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            e.Cancel = true;
            completion.TrySetResult(new Result(true, new Uri(e.Uri).Query.TrimStart('?')));
            Dispatcher.BeginInvoke(new Action(Close));
        }

        protected override void OnClosed(EventArgs e)
        {
            completion.TrySetResult(new Result(false, ""));
            webView.Dispose();
            base.OnClosed(e);
        }
    }
}
