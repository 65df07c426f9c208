/*
 * Declares the BrowserWidget's bindable members, which work in two directions. The application
 * sets the URL, HTML, JavaScript controller, navigation filter and credentials for a platform to
 * follow. The platform writes the current URL, back and print availability, and progress for the
 * application to read.
 */
using System;
using System.Collections.Generic;

namespace Widgets.Browser
{
    public partial class BrowserWidget
    {
        // The bindable state behind each property, and the action callbacks, to which a platform
        // implementation binds.
        public Core.BindableValue<string> UrlValue { get; }
        public Core.BindableValue<string> HtmlValue { get; }
        public Core.BindableValue<IJavascriptController> JavascriptValue { get; }
        public Core.BindableValue<string> CurrentUrlValue { get; }
        public Core.BindableValue<Func<string, bool>> CanNavigateToValue { get; }
        public Core.BindableValue<bool> CanGoBackValue { get; }
        public Core.BindableCallback GoBackCallback { get; }
        public Core.BindableCallback GoForwardCallback { get; }
        public Core.BindableCallback ReloadCallback { get; }
        public Core.BindableValue<int> ProgressValue { get; }
        public Core.BindableValue<bool> CanPrintValue { get; }
        public Core.BindableCallback PrintCallback { get; }
        /// <summary>
        /// Each entry pairs a username with a password, and the tests key the entries by URL.
        /// </summary>
        public Core.BindableValue<IReadOnlyDictionary<string, (string username, string password)>> CredentialsValue { get; }
    }
}
