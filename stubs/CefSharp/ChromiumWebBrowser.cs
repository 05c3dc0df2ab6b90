// Stand-in for the CefSharp embedded Chromium browser (CefSharp.WinForms.ChromiumWebBrowser and the event
// arguments HelpBrowser handles), written from HelpBrowser's calls. No page is rendered: the control shows
// the address it was asked to load as a link that opens it in the system's browser, and it raises the
// loading and address events as a load would.
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CefSharp
{
    public enum CefErrorCode { None = 0, Aborted = -3 }

    public class LoadErrorEventArgs : EventArgs
    {
        internal LoadErrorEventArgs(WinForms.ChromiumWebBrowser browser, CefErrorCode errorCode, string errorText, string failedUrl)
        { Browser = browser; ErrorCode = errorCode; ErrorText = errorText; FailedUrl = failedUrl; }
        public WinForms.ChromiumWebBrowser Browser { get; }
        public CefErrorCode ErrorCode { get; }
        public string ErrorText { get; }
        public string FailedUrl { get; }
    }

    public class LoadingStateChangedEventArgs : EventArgs
    {
        internal LoadingStateChangedEventArgs(bool isLoading) { IsLoading = isLoading; }
        public bool IsLoading { get; }
    }

    public class ConsoleMessageEventArgs : EventArgs
    {
        internal ConsoleMessageEventArgs(string message) { Message = message; }
        internal string Message { get; }
    }

    public class StatusMessageEventArgs : EventArgs
    {
        internal StatusMessageEventArgs(string value) { Value = value; }
        internal string Value { get; }
    }

    public class TitleChangedEventArgs : EventArgs
    {
        internal TitleChangedEventArgs(string title) { Title = title; }
        internal string Title { get; }
    }

    public class AddressChangedEventArgs : EventArgs
    {
        internal AddressChangedEventArgs(string address) { Address = address; }
        internal string Address { get; }
    }

    /// <summary>The answer of a script run in the page.</summary>
    public class JavascriptResponse
    {
        internal bool Success { get; set; }
        internal string Message { get; set; }
        public object Result { get; set; }
    }
}

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control
    {
        readonly LinkLabel link = new LinkLabel { Dock = DockStyle.Top, AutoSize = false, Height = 24, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
        readonly Label content = new Label { Dock = DockStyle.Fill, AutoSize = false };
        public ChromiumWebBrowser()
        {
            Controls.Add(content);
            Controls.Add(link);
            link.LinkClicked += (s, e) => { try { Process.Start(Address); } catch (Exception) { } };
        }
        public bool ActivateBrowserOnCreation { get; set; }
        internal bool IsBrowserInitialized { get; private set; }
        internal bool IsLoading { get; private set; }
        internal string Address { get; private set; }
        public event EventHandler IsBrowserInitializedChanged;
        public event EventHandler<LoadingStateChangedEventArgs> LoadingStateChanged;
        public event EventHandler<ConsoleMessageEventArgs> ConsoleMessage;
        public event EventHandler<StatusMessageEventArgs> StatusMessage;
        public event EventHandler<TitleChangedEventArgs> TitleChanged;
        public event EventHandler<AddressChangedEventArgs> AddressChanged;
        public event EventHandler<LoadErrorEventArgs> LoadError;

        /// <summary>Takes the address as loaded: shows it and raises the address and loading events.</summary>
        public void LoadUrl(string url)
        {
            // Here all these events fire at once, on the caller's thread, and the title passed is
            // the address; CefSharp loads asynchronously and raises them later, from its own
            // threads, with the page's title.
            Address = url;
            link.Text = url;
            content.Text = "";
            if (!IsBrowserInitialized) { IsBrowserInitialized = true; IsBrowserInitializedChanged?.Invoke(this, EventArgs.Empty); }
            AddressChanged?.Invoke(this, new AddressChangedEventArgs(url));
            IsLoading = true;
            LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs(true));
            TitleChanged?.Invoke(this, new TitleChangedEventArgs(url));
            IsLoading = false;
            LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs(false));
        }

        /// <summary>No page runs scripts here: the answer carries no result.</summary>
        public Task<JavascriptResponse> EvaluateScriptAsync(string script) => Task.FromResult(new JavascriptResponse { Success = false, Message = "no script engine" });
        /// <summary>
        /// Here this does nothing; CefSharp runs the script in the page's main frame.
        /// </summary>
        public void ExecuteScriptAsync(string script) { }
        /// <summary>
        /// Here the HTML is shown as plain text, while CefSharp renders it as the main frame's
        /// page.
        /// </summary>
        public void SetMainFrameDocumentContentAsync(string html) { content.Text = html; }
    }
}

namespace CefSharp.DevTools.DOM { internal static class NamespaceMarker { } }
namespace CefSharp.DevTools.Debugger { internal static class NamespaceMarker { } }
