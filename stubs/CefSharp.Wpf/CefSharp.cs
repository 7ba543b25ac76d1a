// Stand-in for CefSharp's browser types, which no registry here serves: only the types and
// members that the program names.
using System.Threading.Tasks;

namespace CefSharp
{
    public interface IContextMenuHandler
    {
        void OnBeforeContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model);

        bool OnContextMenuCommand(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags);

        void OnContextMenuDismissed(IWebBrowser browserControl, IBrowser browser, IFrame frame);

        bool RunContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback);
    }

    public interface IWebBrowser
    {
    }

    public interface IBrowser
    {
        IFrame MainFrame { get; }
    }

    public interface IFrame
    {
        /// <summary>
        /// Here the task gives the script's bare value, unlike CefSharp, which wraps it in a
        /// JavascriptResponse.
        /// </summary>
        Task<object> EvaluateScriptAsync(string script);
    }

    public interface IContextMenuParams
    {
    }

    public interface IMenuModel
    {
        void Clear();
    }

    public interface IRunContextMenuCallback
    {
    }

    public enum CefMenuCommand
    {
    }

    public enum CefEventFlags
    {
    }
}
