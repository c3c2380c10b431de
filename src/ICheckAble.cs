namespace AslCmdBuilder
{
    /// <summary>
    /// An entry that the user can check in a list.
    /// </summary>
    public interface ICheckAble
    {
        bool Checked { get; set; }
    }
}
