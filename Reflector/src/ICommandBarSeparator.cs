namespace Reflector
{
    /// <summary>
    /// Represents a separator line between the items of a command bar.
    /// </summary>
    public interface ICommandBarSeparator : ICommandBarItem
    {
    }
}
