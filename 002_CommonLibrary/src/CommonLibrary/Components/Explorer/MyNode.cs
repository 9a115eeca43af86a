/*
 * A tree node that records whether it stands for a file, plus a key, size text and checked flag on
 * top of the base Node.
 */
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary.Components.Explorer.Tree;

namespace CommonLibrary.Components.Explorer
{
    public class MyNode : Node
    {
        #region Implementation
        public bool isFile { get; set; }
        public bool isReady { get; set; }
        public string Key { get; set; }
        public string Size { get; set; }
        public bool Checked { get; set; }
        #endregion
        
        public MyNode(string text, bool _isfile)
            : base(text)
        {
            isFile = _isfile;
            // Every node built through this constructor starts ready.
            isReady = true;
        }
    }
}
