namespace CommonLibrary.Components.Explorer.Tree
{
    using System.Windows.Forms;

    /// <summary>
    /// A node of the explorer tree; it is shown by a TreeView as it is.
    /// </summary>
    public class Node : TreeNode
    {
        public Node(string text) : base(text)
        {
        }
    }
}
