/*
 * Shows one note in an embedded Chromium browser whose address is built from the note id, with the
 * right-click menu removed. For the tags "history" and "recycle", a background task waits for the
 * first page load. It then reads the note's Content from the matching collection and passes it to
 * the page's setQuillContent function. For any other tag, only the page at the URL is shown.
 */
using CefSharp;
using CefSharp.Wpf;
using Newtonsoft.Json;
using SaaS.OfficialWebSite.Win.Domain;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace SaaS.OfficialWebSite.Win
{
    /// <summary>
    /// 详情页
    /// </summary>
    public partial class DetailWindow : Window
    {
        string _tag = "";
        string _id = "";
        public DetailWindow(string id, string keywords, string tag)
        {
            InitializeComponent();
            webBrowser.MenuHandler = new DisableContextMenuHandler();
            string url = $"https://notes.example/winnote?id={id}";

            webBrowser.AllowDrop = true;
            webBrowser.Address = url;
            _tag = tag;
            _id = id;
            // Load runs on the thread pool, so the constructor returns without waiting for the
            // page to load.
            System.Threading.Tasks.Task.Run(async () =>
            {
                await Load();
            });


        }
        private async Task Load()
        {
            await webBrowser.WaitForInitialLoadAsync();
            if (_tag == "history")
            {
                var content = DbContext.GetDb().GetCollection<Record>("recordhistorys").Query().Where(p => p.Id == _id).FirstOrDefault()?.Content ?? string.Empty;
                // Serializing turns the content into a quoted, escaped JavaScript string literal,
                // so quotes or line breaks in it cannot break the script. For example, He said
                // "hi" becomes "He said \"hi\"".
                content = Newtonsoft.Json.JsonConvert.SerializeObject(content);
                // The script call runs on the browser's UI thread, and the background task waits
                // there until the script has finished.
                webBrowser.Dispatcher.Invoke(() =>
                {
                    webBrowser.GetBrowser().MainFrame
                       .EvaluateScriptAsync("setQuillContent(" + content + ")").GetAwaiter().GetResult();
                });
            }
            if (_tag == "recycle")
            {
                var content = DbContext.GetDb().GetCollection<Record>("recorddeleteds").Query().Where(p => p.Id == _id).FirstOrDefault()?.Content ?? string.Empty;
                content = Newtonsoft.Json.JsonConvert.SerializeObject(content);
                webBrowser.Dispatcher.Invoke(() =>
                {
                    webBrowser.GetBrowser().MainFrame
                       .EvaluateScriptAsync("setQuillContent(" + content + ")").GetAwaiter().GetResult();
                });
            }
        }


    }

}
