namespace Widgets.Core
{
    /// <summary>
    /// Base of every widget.
    /// </summary>
    public abstract class AWidget
    {
    }
}
