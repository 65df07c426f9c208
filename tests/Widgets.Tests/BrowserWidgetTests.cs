/*
 * Checks each direction of the widget's bindings. Content the application assigns reaches Changed
 * handlers or can be read back through the bindable values. State the platform writes comes back
 * through the widget's properties. Invoking an action callback runs the handler bound to it.
 */
using System;
using System.Collections.Generic;
using Widgets.Browser;
using Xunit;

namespace Widgets.Tests
{
    public class BrowserWidgetTests
    {
        /// <summary>
        /// Calls its completion before EvalAsync returns, so the result can be asserted straight
        /// away without awaiting.
        /// </summary>
        private class Controller : IJavascriptController
        {
            public void EvalAsync(string script, Action<string> completion) { completion("ran " + script); }
        }

        [Fact]
        public void ContentSetByAppReachesBoundHandlers()
        {
            var widget = new BrowserWidget();
            var seen = new List<string>();
            // Both handlers append to one list, so the expected order shows that each assignment
            // raised its own Changed event in turn.
            widget.UrlValue.Changed += seen.Add;
            widget.HtmlValue.Changed += seen.Add;
            widget.Url = "https://a.example/";
            widget.Html = "<p>hi</p>";
            Assert.Equal(new[] { "https://a.example/", "<p>hi</p>" }, seen);
        }

        [Fact]
        public void StateReportedByPlatformIsWhatAppReads()
        {
            var widget = new BrowserWidget();
            widget.CurrentUrlValue.Value = "https://b.example/";
            widget.CanGoBackValue.Value = true;
            widget.ProgressValue.Value = 40;
            widget.CanPrintValue.Value = true;
            Assert.Equal("https://b.example/", widget.CurrentUrl);
            Assert.True(widget.CanGoBack);
            Assert.Equal(40, widget.Progress);
            Assert.True(widget.CanPrint);
        }

        [Fact]
        public void WhatAppSetsIsWhatPlatformConsults()
        {
            var widget = new BrowserWidget();
            widget.CanNavigateTo = url => url.StartsWith("https:");
            widget.Credentials = new Dictionary<string, (string username, string password)> { ["https://c.example/"] = ("ann", "pw") };
            widget.Javascript = new Controller();
            // "http:" does not match the "https:" prefix, so the stored predicate returns false.
            Assert.False(widget.CanNavigateToValue.Value("http://c.example/"));
            Assert.Equal(("ann", "pw"), widget.CredentialsValue.Value["https://c.example/"]);
            string result = null;
            // The completion has already set result by the time the assertion runs.
            widget.JavascriptValue.Value.EvalAsync("1+1", r => result = r);
            Assert.Equal("ran 1+1", result);
        }

        [Fact]
        public void ActionsRunBoundHandlers()
        {
            var widget = new BrowserWidget();
            // Invoking a callback before any handler is bound must leave the test running.
            widget.ReloadCallback.Invoke();
            var ran = new List<string>();
            widget.GoBackCallback.Bind(() => ran.Add("back"));
            widget.GoForwardCallback.Bind(() => ran.Add("forward"));
            widget.ReloadCallback.Bind(() => ran.Add("reload"));
            widget.PrintCallback.Bind(() => ran.Add("print"));
            // Each Invoke runs only its own handler, so the list order matches the order of
            // invocation.
            widget.GoBackCallback.Invoke();
            widget.GoForwardCallback.Invoke();
            widget.ReloadCallback.Invoke();
            widget.PrintCallback.Invoke();
            Assert.Equal(new[] { "back", "forward", "reload", "print" }, ran);
        }
    }
}
