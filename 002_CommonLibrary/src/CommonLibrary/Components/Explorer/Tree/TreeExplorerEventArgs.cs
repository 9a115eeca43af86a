/*
 * Base event data for the tree explorer. It holds the node the event concerns, set at construction
 * and read-only afterwards.
 */
namespace CommonLibrary.Components.Explorer.Tree
{
    using System;

    public class TreeExplorerEventArgs : EventArgs
    {
        // Fields
        private TreeNodeAdv _node;

        // Properties
        public TreeNodeAdv Node
        {
            get { return _node; }
        }

        // Methods
        public TreeExplorerEventArgs(TreeNodeAdv node)
        {
            _node = node;
        }
    }
}
