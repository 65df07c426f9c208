using System;

namespace Widgets.Core
{
    /// <summary>
    /// A value that a platform implementation follows through <see cref="Changed"/>.
    /// </summary>
    public class BindableValue<T>
    {
        private T value;

        public BindableValue(T value)
        {
            this.value = value;
        }

        // Raised with the new value each time Value is set.
        public event Action<T> Changed;

        public T Value
        {
            get { return value; }
            set
            {
                this.value = value;
                Changed?.Invoke(value);
            }
        }
    }
}
