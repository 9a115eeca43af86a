namespace CommonLibrary.Components.Explorer.Tree
{
    /// <summary>
    /// A row of the explorer tree, as the explorer event arguments carry it.
    /// </summary>
    public class TreeNodeAdv
    {
    }
}
