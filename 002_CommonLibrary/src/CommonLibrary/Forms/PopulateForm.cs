/*
 * Scans the files and directories a caller passes in on a background worker, building path-keyed
 * dictionaries of file records and directories while this dialog shows progress. The constructor
 * starts the scan at once through GetFiles, so the results are complete only after the dialog
 * closes with DialogResult.OK. Each checked entry that is an existing file is added directly, and
 * every other entry is walked recursively, with files matched against each '|'-separated mask.
 * Closing the form for any reason sets the shared cancel flag, which the worker checks between
 * files and directories.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary.BaseClasses;
using CommonLibrary.Components;
using System.IO;

namespace CommonLibrary.Forms
{
    public class PopulateForm<T> : Form
    {
        private IContainer components;
        private ucLabel lblSearchText;
        private Button btnCancel;
        private ProgressBar pbSearch;
        private ucLabel lblFound;

        public Dictionary<string, T> Files { get; set; }
        public Dictionary<string, DirectoryInfo> Directories { get; set; }
        public long FilesSize;
        /// <summary>
        /// Translated once; the {0} slot receives the running file count.
        /// </summary>
        private readonly string foundText = StringTranslator.Translate("Found: {0}");
        /// <summary>
        /// Set on the UI thread by FormClosing and read by the worker's loops, so a stop takes
        /// effect at their next check.
        /// </summary>
        private bool cancel;
        private readonly List<string> CheckedNodes = new List<string>();
        private readonly BackgroundWorker worker = new BackgroundWorker();
        private string FileMask = "*.*";
        public PopulateForm(List<string> checkedNodes, string fileMask)
        {
            InitializeComponent();
            Text = StringTranslator.Translate(Text);
            btnCancel.Text = StringTranslator.Translate(btnCancel.Text);
            lblSearchText.Text = "...";
            lblFound.Text = string.Format(foundText, 0);
            // Stays Cancel unless the worker finishes without being cancelled or failing.
            DialogResult = DialogResult.Cancel;
            FormClosing += PopulateForm_FormClosing;
            FileMask = fileMask;
            CheckedNodes = checkedNodes;
            GetFiles(fileMask);
        }

        private void PopulateForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            cancel = true;
            btnCancel.Enabled = false;
        }

        public List<string> GetFiles(string fileMask)
        {
            FilesSize = 0;
            Files = new Dictionary<string, T>();
            Directories = new Dictionary<string, DirectoryInfo>();
            worker.RunWorkerCompleted += worker_RunWorkerCompleted;
            worker.DoWork += worker_DoWork;
            worker.WorkerReportsProgress = true;
            worker.ProgressChanged += worker_ProgressChanged;
            worker.RunWorkerAsync();
            return new List<string>(Files.Keys);
        }
        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            lblSearchText.Text = e.UserState.ToString();
            lblFound.Text = string.Format(foundText, Files.Count);
        }
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // DialogResult is decided before Close, because the FormClosing event that Close
            // raises sets cancel to true.
            if (!cancel && e.Error == null)
                DialogResult = DialogResult.OK;
            Close();
        }
        private void AddFile(string key, FileInfo fileInfo)
        {
            // FilesSize adds up the byte lengths of every added file; for example, files of 100
            // and 250 bytes give 350.
            FilesSize += fileInfo.Length;
            // If T is not a FileRecordBase, record is null and the assignments below throw.
            T f = (T)Activator.CreateInstance(typeof(T));
            FileRecordBase record = f as FileRecordBase;
            record.Extension = fileInfo.Extension;
            record.Length = fileInfo.Length;
            record.Name = fileInfo.Name;
            record.Path = fileInfo.DirectoryName;
            Files.Add(key, f);
        }
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Files stays locked for the whole scan, including the recursive walk.
            lock (Files)
            {
                foreach (var node in CheckedNodes)
                {
                    if (cancel)
                        break;
                    if (File.Exists(node))
                    {
                        // A file listed twice, or one already found under a directory listed
                        // earlier, is stored only once under its path.
                        if (!Files.ContainsKey(node))
                            AddFile(node, new FileInfo(node));
                    }
                    else
                    {
                        // Entries that are not existing files are reported as progress and then
                        // treated as directories; RecursiveFindFiles ignores paths that are
                        // neither.
                        worker.ReportProgress(0, node);
                        RecursiveFindFiles(node);
                    }
                }
            }
        }

        private void RecursiveFindFiles(string path)
        {
            if (Directory.Exists(path))
            {
                // Any exception, such as denied access, ends the scan of this directory where it
                // happened; records added before it are kept.
                try
                {
                    // Dictionary.Add throws if this directory was already scanned, and the catch
                    // then skips the directory and its subtree.
                    Directories.Add(path, new DirectoryInfo(path));
                    // A mask such as "*.txt||*.doc" splits into three pieces; the empty middle
                    // piece is skipped, and a file matching several masks is added once because of
                    // ContainsKey.
                    string[] masks = FileMask.Split('|');
                    foreach (var filemask in masks)
                    {
                        if (string.IsNullOrEmpty(filemask))
                            continue;
                        foreach (var file in Directory.GetFiles(path, filemask))
                        {
                            // This break leaves only the current mask's loop; later masks still
                            // call GetFiles but stop at their first file.
                            if (cancel)
                                break;
                            if (!Files.ContainsKey(file))
                                AddFile(file, new FileInfo(file));
                        }
                    }
                    foreach (var directory in Directory.GetDirectories(path))
                    {
                        if (cancel)
                            break;
                        worker.ReportProgress(0, directory);
                        RecursiveFindFiles(directory);
                    }
                }
                catch { }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblSearchText = new ucLabel();
            btnCancel = new Button();
            pbSearch = new ProgressBar();
            lblFound = new ucLabel();
            SuspendLayout();
            // lblSearchText
            lblSearchText.AutoEllipsis = true;
            lblSearchText.Location = new Point(12, 38);
            lblSearchText.Name = "lblSearchText";
            lblSearchText.Size = new Size(442, 35);
            lblSearchText.TabIndex = 0;
            lblSearchText.Text = "...";
            // btnCancel
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(379, 83);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "&Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // pbSearch
            pbSearch.Location = new Point(12, 12);
            pbSearch.Name = "pbSearch";
            pbSearch.Size = new Size(442, 23);
            pbSearch.Style = ProgressBarStyle.Marquee;
            pbSearch.TabIndex = 2;
            pbSearch.Value = 100;
            // lblFound
            lblFound.AutoSize = true;
            lblFound.Location = new Point(12, 88);
            lblFound.Name = "lblFound";
            lblFound.Size = new Size(49, 13);
            lblFound.TabIndex = 3;
            lblFound.Text = "Found: 0";
            // PopulateForm
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(466, 118);
            Controls.Add(lblFound);
            Controls.Add(pbSearch);
            Controls.Add(btnCancel);
            Controls.Add(lblSearchText);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "PopulateForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Search for files";
            ResumeLayout(false);
            PerformLayout();
        }
    }

}
