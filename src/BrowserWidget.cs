using System;
using System.Collections.Generic;

namespace Widgets.Browser
{
    /// <summary>
    /// Platform-abstract embedded web browser.
    /// </summary>
    public partial class BrowserWidget : Core.AWidget
    {
        public BrowserWidget()
        {
            // Each property stores its state in a bindable value, so all must exist before any
            // getter or setter runs.
            UrlValue = new Core.BindableValue<string>(null);
            HtmlValue = new Core.BindableValue<string>(null);
            JavascriptValue = new Core.BindableValue<IJavascriptController>(null);
            CurrentUrlValue = new Core.BindableValue<string>(null);
            // Starts null, so no navigation filter is set until a delegate is assigned.
            CanNavigateToValue = new Core.BindableValue<Func<string, bool>>(null);
            // Back and print start unavailable and progress starts at zero until a value is
            // assigned.
            CanGoBackValue = new Core.BindableValue<bool>(false);
            // Back, forward, reload and print actions are exposed as bindable callbacks rather
            // than methods.
            GoBackCallback = new Core.BindableCallback();
            GoForwardCallback = new Core.BindableCallback();
            ReloadCallback = new Core.BindableCallback();
            ProgressValue = new Core.BindableValue<int>(0);
            CanPrintValue = new Core.BindableValue<bool>(false);
            PrintCallback = new Core.BindableCallback();
            // Starts null, so the getter returns null until a dictionary is assigned.
            CredentialsValue = new Core.BindableValue<IReadOnlyDictionary<string, (string username, string password)>>(null);
        }

        /// <summary>
        /// The content displayed in the browser.
        /// </summary>
        public string Url
        {
            // Starts null, as do Html and CurrentUrl, until a value is assigned.
            get { return UrlValue.Value; }
            set { UrlValue.Value = value; }
        }

        // The content displayed in the browser. Can be used to display static HTML content.
        public string Html
        {
            get { return HtmlValue.Value; }
            set { HtmlValue.Value = value; }
        }

        // The JavaScript interop controller.
        public IJavascriptController Javascript
        {
            get { return JavascriptValue.Value; }
            set { JavascriptValue.Value = value; }
        }

        // The current page's URL being displayed in the browser.
        public string CurrentUrl
        {
            // Assigning here only updates the stored value; nothing in this class triggers
            // navigation from it.
            get { return CurrentUrlValue.Value; }
            set { CurrentUrlValue.Value = value; }
        }

        // The delegate for deciding whether the browser is allowed to navigate to a new URL.
        public Func<string, bool> CanNavigateTo
        {
            get { return CanNavigateToValue.Value; }
            set { CanNavigateToValue.Value = value; }
        }

        // Can navigate back to a previous page.
        public bool CanGoBack
        {
            get { return CanGoBackValue.Value; }
            set { CanGoBackValue.Value = value; }
        }

        // The progress of the current web page load.
        public int Progress
        {
            // Any int is accepted; this class places no range on the value.
            get { return ProgressValue.Value; }
            set { ProgressValue.Value = value; }
        }

        // Indicates whether the print function is available.
        public bool CanPrint
        {
            get { return CanPrintValue.Value; }
            set { CanPrintValue.Value = value; }
        }

        /// <summary>
        /// Credentials in the format of { username, password } for HTTP authentication, by page URL.
        /// </summary>
        public IReadOnlyDictionary<string, (string username, string password)> Credentials
        {
            get { return CredentialsValue.Value; }
            set { CredentialsValue.Value = value; }
        }
    }
}
