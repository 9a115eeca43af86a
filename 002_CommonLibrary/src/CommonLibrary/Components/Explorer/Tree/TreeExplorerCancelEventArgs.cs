/*
 * Event data for tree explorer events that a handler can veto. It carries the affected node from
 * the base class plus a Cancel flag the handler may set.
 */
namespace CommonLibrary.Components.Explorer.Tree
{
    public class TreeExplorerCancelEventArgs : TreeExplorerEventArgs
    {
        // Fields
        private bool _cancel;

        // Properties
        public bool Cancel
        {
            get
            {
                return this._cancel;
            }
            set
            {
                this._cancel = value;
            }
        }

        // Methods
        public TreeExplorerCancelEventArgs(TreeNodeAdv node) : base(node)
        {
        }
    }
}
