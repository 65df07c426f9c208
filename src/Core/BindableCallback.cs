using System;

namespace Widgets.Core
{
    /// <summary>
    /// An action that the application invokes and a platform implementation handles.
    /// </summary>
    public class BindableCallback
    {
        private Action handler;

        // Attaches the platform's handler.
        public void Bind(Action handler)
        {
            this.handler = handler;
        }

        // Runs the bound handler; does nothing while none is bound.
        public void Invoke()
        {
            handler?.Invoke();
        }
    }
}
