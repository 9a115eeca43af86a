/*
 * Event data for drawing one row of the tree explorer. It extends the standard paint arguments,
 * with the graphics and clip rectangle passed through to PaintEventArgs. It adds the node, its
 * DrawContext, the row index and the row's rectangle. All four extra values are set once in the
 * constructor and exposed read-only.
 */
namespace CommonLibrary.Components.Explorer.Tree
{
    using System.Drawing;
    using System.Windows.Forms;

    public class TreeExplorerRowDrawEventArgs : PaintEventArgs
    {
        // Fields
        private TreeNodeAdv _node;
        private DrawContext _context;
        private int _row;
        private Rectangle _rowRect;

        public DrawContext Context
        {
            get
            {
                return this._context;
            }
        }

        public TreeNodeAdv Node
        {
            get
            {
                return this._node;
            }
        }

        public int Row
        {
            get
            {
                return this._row;
            }
        }

        public Rectangle RowRect
        {
            get
            {
                return this._rowRect;
            }
        }

        public TreeExplorerRowDrawEventArgs(Graphics graphics, Rectangle clipRectangle, TreeNodeAdv node, DrawContext context, int row, Rectangle rowRect) : base(graphics, clipRectangle)
        {
            this._node = node;
            this._context = context;
            this._row = row;
            this._rowRect = rowRect;
        }
    }
}
