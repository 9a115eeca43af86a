/*
 * Lets the user tick drives, folders and files in a checkbox tree and, on Next, turns the ticked
 * paths into the list Files. The tree starts with one node per drive. Every folder node carries
 * one blank placeholder child so that it can be expanded, and its real children are read from disk
 * only when it is first opened. On Next the whole tree is walked for ticked nodes, and their paths
 * go with the mask to PopulateForm, whose results replace Files; going back runs no search.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CommonLibrary.BaseClasses;
using CommonLibrary.Components.Explorer;
using CommonLibrary.Forms;

namespace CommonLibrary.Components.Steps
{
    /// <summary>
    /// Selection of the files to work on: a tree of the machine's drives and folders, and of the
    /// files that match the mask, each with a check box. On Next the checked files and folders are
    /// searched for files that match the mask, and Files holds them.
    /// </summary>
    public class ucExplorerStep<T> : ucStep where T : FileRecordBase, new()
    {
        private readonly bool showFiles;
        private readonly bool showHidden;
        private readonly string fileMask;
        private readonly bool showFileSize;
        private TreeView tvExplorer;

        /// <summary>
        /// The files found under the checked items when the step was last left with Next.
        /// </summary>
        public List<T> Files { get; set; }

        /// <param name="showFiles">Show the files that match the mask beside the folders.</param>
        /// <param name="showHidden">Show hidden folders and files too.</param>
        /// <param name="fileMask">Masks of the files, separated by '|', e.g. "*.orf".</param>
        /// <param name="showFileSize">Show each file's size after its name.</param>
        public ucExplorerStep(bool showFiles, bool showHidden, string fileMask, bool showFileSize)
        {
            this.showFiles = showFiles;
            this.showHidden = showHidden;
            this.fileMask = fileMask;
            this.showFileSize = showFileSize;
            this.Files = new List<T>();
            this.InitializeComponent();
            this.StepBottomText = StringTranslator.Translate("Click Next to continue...");
            this.BeforeStepChange += this.ucExplorerStep_BeforeStepChange;

            // Every drive is listed, ready or not; isReady keeps LoadChildren away from a drive
            // that is not ready, so such a drive expands to nothing.
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                MyNode node = new MyNode(drive.Name, false);
                node.Key = drive.RootDirectory.FullName;
                node.isReady = drive.IsReady;
                this.AddFolderNode(this.tvExplorer.Nodes, node);
            }
        }

        #region event handlers

        private void tvExplorer_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            MyNode node = (MyNode)e.Node;
            // A folder's children are loaded the first time it opens; until then it holds one
            // empty placeholder, so that it can be opened.
            if (node.Nodes.Count == 1 && !(node.Nodes[0] is MyNode))
            {
                node.Nodes.Clear();
                this.LoadChildren(node);
            }
        }

        /// <summary>
        /// Ticking a folder ticks none of its children; the folder's own path is collected, and
        /// finding the files under it is left to PopulateForm.
        /// </summary>
        private void tvExplorer_AfterCheck(object sender, TreeViewEventArgs e)
        {
            ((MyNode)e.Node).Checked = e.Node.Checked;
        }

        /// <summary>
        /// On Next, searches the checked items; the step stays when nothing is checked, the search
        /// is cancelled or no file is found.
        /// </summary>
        private void ucExplorerStep_BeforeStepChange(ucStep step, bool next, ref bool cancel)
        {
            if (!next)
            {
                return;
            }

            // A ticked folder and a ticked file inside it are both listed, the parent first.
            List<string> checkedPaths = new List<string>();
            this.CollectChecked(this.tvExplorer.Nodes, checkedPaths);
            if (checkedPaths.Count == 0)
            {
                MessageBox.Show(this, StringTranslator.Translate("Please, mark the files or folders to work on."), Application.ProductName);
                cancel = true;
                return;
            }

            // Only DialogResult.OK counts as a finished search; any other result, such as closing
            // the dialog, is treated as cancelled.
            using (PopulateForm<T> form = new PopulateForm<T>(checkedPaths, this.fileMask))
            {
                if (form.ShowDialog(this.FindForm()) != DialogResult.OK)
                {
                    MessageBox.Show(this, StringTranslator.Translate("The search was cancelled."), Application.ProductName);
                    cancel = true;
                }
                else if (form.Files.Count == 0)
                {
                    MessageBox.Show(this, StringTranslator.Translate("No files were found in the marked files and folders."), Application.ProductName);
                    cancel = true;
                }
                else
                {
                    // Files is replaced only here, so a cancelled or empty search keeps the list
                    // from the last successful Next.
                    this.Files = new List<T>(form.Files.Values);
                }
            }
        }

        #endregion

        #region other methods

        private void AddFolderNode(TreeNodeCollection nodes, MyNode node)
        {
            // The placeholder is a plain TreeNode, not a MyNode; tvExplorer_BeforeExpand uses that
            // to tell an unloaded folder, and CollectChecked skips it.
            node.Nodes.Add(new TreeNode());
            nodes.Add(node);
        }

        /// <summary>
        /// Subfolders go first as expandable nodes, then, when showFiles is set, the matching files
        /// go in as leaves. Both are sorted by name, ignoring case, and hidden items are dropped
        /// unless showHidden is set.
        /// </summary>
        private void LoadChildren(MyNode parent)
        {
            if (!parent.isReady)
            {
                return;
            }

            // A folder that cannot be read keeps whatever children were added before the error,
            // possibly none, and no message is shown.
            try
            {
                DirectoryInfo folder = new DirectoryInfo(parent.Key);
                DirectoryInfo[] folders = folder.GetDirectories();
                Array.Sort(folders, (a, b) => string.Compare(a.Name, b.Name, StringComparison.CurrentCultureIgnoreCase));
                foreach (DirectoryInfo child in folders)
                {
                    if (this.IsShown(child))
                    {
                        MyNode node = new MyNode(child.Name, false);
                        node.Key = child.FullName;
                        this.AddFolderNode(parent.Nodes, node);
                    }
                }

                if (this.showFiles)
                {
                    List<FileInfo> files = new List<FileInfo>();
                    // Each mask is searched on its own and all the hits are sorted together, so
                    // the masks interleave by name: "*.cr2|*.jpg" gives a.cr2, a.jpg, b.cr2.
                    foreach (string mask in this.fileMask.Split('|'))
                    {
                        if (!string.IsNullOrEmpty(mask))
                        {
                            files.AddRange(folder.GetFiles(mask));
                        }
                    }
                    files.Sort((a, b) => string.Compare(a.Name, b.Name, StringComparison.CurrentCultureIgnoreCase));
                    foreach (FileInfo file in files)
                    {
                        if (this.IsShown(file))
                        {
                            MyNode node = new MyNode(file.Name, true);
                            node.Key = file.FullName;
                            // Size uses the current culture's digit grouping, e.g. 1234567 bytes
                            // gives "1,234,567" in English; Text shows the size only when
                            // showFileSize is set.
                            node.Size = file.Length.ToString("N0");
                            if (this.showFileSize)
                            {
                                node.Text = string.Format("{0} ({1})", file.Name, node.Size);
                            }
                            parent.Nodes.Add(node);
                        }
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
            catch (IOException)
            {
            }
        }

        private bool IsShown(FileSystemInfo item)
        {
            return this.showHidden || (item.Attributes & FileAttributes.Hidden) == 0;
        }

        /// <summary>
        /// Walks the tree depth first and descends even under unticked nodes, but only into
        /// children already loaded, because an unopened folder holds just the placeholder.
        /// </summary>
        private void CollectChecked(TreeNodeCollection nodes, List<string> paths)
        {
            foreach (TreeNode node in nodes)
            {
                MyNode myNode = node as MyNode;
                if (myNode != null)
                {
                    if (myNode.Checked)
                    {
                        paths.Add(myNode.Key);
                    }
                    this.CollectChecked(node.Nodes, paths);
                }
            }
        }

        #endregion

        #region designer

        private void InitializeComponent()
        {
            this.tvExplorer = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // tvExplorer
            // 
            this.tvExplorer.CheckBoxes = true;
            this.tvExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvExplorer.Location = new System.Drawing.Point(10, 10);
            this.tvExplorer.Name = "tvExplorer";
            this.tvExplorer.Size = new System.Drawing.Size(737, 414);
            this.tvExplorer.TabIndex = 0;
            this.tvExplorer.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvExplorer_BeforeExpand);
            this.tvExplorer.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvExplorer_AfterCheck);
            // 
            // ucExplorerStep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tvExplorer);
            this.Name = "ucExplorerStep";
            this.Size = new System.Drawing.Size(757, 434);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
