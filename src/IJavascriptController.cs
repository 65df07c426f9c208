namespace Widgets.Browser
{
    /// <summary>
    /// Adapter interface for JavaScript evaluation in the browser.
    /// </summary>
    public interface IJavascriptController
    {
        /// <summary>
        /// Runs the script and reports its result as a string through the completion callback.
        /// </summary>
        void EvalAsync(string script, System.Action<string> completion);
    }
}
