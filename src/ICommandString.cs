namespace AslCmdBuilder
{
    /// <summary>
    /// A part of the command line that can write itself as arguments.
    /// </summary>
    public interface ICommandString
    {
        string CommandString { get; }
    }
}
