namespace CommonLibrary.Components.Explorer.Tree
{
    /// <summary>
    /// Drawing state of one explorer row, as TreeExplorerRowDrawEventArgs carries it.
    /// </summary>
    public class DrawContext
    {
    }
}
