/*
 * Runs a BrowserWidget from the command line, with a list of visited URLs playing the platform's
 * role. Each URL change is checked against the application's https-only filter, then recorded and
 * loaded. One back step is taken at the end.
 */
using System;
using System.Collections.Generic;
using Widgets.Browser;

var widget = new BrowserWidget();

// Stand-in for the platform's browser view: a real browser engine is not part of this project.
var history = new List<string>();
void Load()
{
    widget.CurrentUrlValue.Value = history[history.Count - 1];
    widget.ProgressValue.Value = 100;
    widget.CanGoBackValue.Value = history.Count > 1;
}
widget.UrlValue.Changed += url =>
{
    var canNavigateTo = widget.CanNavigateToValue.Value;
    if (canNavigateTo != null && !canNavigateTo(url))
    {
        Console.WriteLine($"refused {url}");
        return;
    }
    history.Add(url);
    Load();
};
widget.GoBackCallback.Bind(() =>
{
    history.RemoveAt(history.Count - 1);
    Load();
});

// The application.
widget.CanNavigateTo = url => url.StartsWith("https://");
foreach (var url in args)
{
    widget.Url = url;
    Console.WriteLine($"current {widget.CurrentUrl}, progress {widget.Progress}, can go back {widget.CanGoBack}");
}
// This is checked first because going back removes the last entry and reloads the one before it.
if (widget.CanGoBack)
{
    widget.GoBackCallback.Invoke();
    Console.WriteLine($"back to {widget.CurrentUrl}");
}
