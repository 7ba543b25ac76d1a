// Stand-in for CefSharp's ChromiumWebBrowser, which no registry here serves: not a browser of its
// own, but a control that hosts WPF's own WebBrowser.
using System;
using System.Threading.Tasks;
using System.Windows.Controls;

namespace CefSharp.Wpf
{
    public class ChromiumWebBrowser : ContentControl, IWebBrowser, IBrowser, IFrame
    {
        private readonly WebBrowser browser = new WebBrowser();
        private readonly TaskCompletionSource<bool> initialLoad = new TaskCompletionSource<bool>();

        public ChromiumWebBrowser()
        {
            Content = browser;
            browser.LoadCompleted += (sender, e) => initialLoad.TrySetResult(true);
        }

        public string Address
        {
            get { return browser.Source?.ToString(); }
            set { browser.Source = new Uri(value); }
        }

        /// <summary>
        /// Kept for the program to hand in; WPF's WebBrowser has no hook that would call it.
        /// </summary>
        public IContextMenuHandler MenuHandler { get; set; }

        public IFrame MainFrame
        {
            get { return this; }
        }

        /// <summary>
        /// Completes at the first page load. Safe to call from any thread.
        /// </summary>
        public Task WaitForInitialLoadAsync()
        {
            return initialLoad.Task;
        }

        public IBrowser GetBrowser()
        {
            return this;
        }

        /// <summary>
        /// Runs the script in the page at once, on the calling (UI) thread, and returns a finished
        /// task, so a caller that blocks on it does not wait for the dispatcher.
        /// </summary>
        public Task<object> EvaluateScriptAsync(string script)
        {
            return Task.FromResult(browser.InvokeScript("eval", script));
        }
    }
}
