/*
 * Converts a batch of raw camera files into standard image files as a wizard step, and shows
 * progress for each file in a virtual list view. ShowStep resets the shared state and starts a
 * BackgroundWorker. Its DoWork reads the save settings, walks Files and calls Convert for each
 * file; Convert picks an unused output name, decodes the raw file, can stretch color levels and
 * resize, and then saves with the chosen encoder. The worker and the UI share Files, currentIndex
 * and isCanceled: the worker updates each FileItem and calls ReportProgress, and the UI handler
 * resizes and repaints the list, which fetches rows on demand. Stop, disposal or the trial check
 * set isCanceled, and the worker checks it before each file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonLibrary.Components.Steps;
using CommonLibrary.Components;
using System.ComponentModel;
using CommonLibrary.BaseClasses;
using CommonLibrary.Classes;
using System.Drawing.Imaging;
using System.Drawing;
using EasyCR2Converter.Properties;
using System.IO;
using LibRawNet;


namespace EasyCR2Converter.Components
{
    public class ucProgressStep : ucStep
    {
        private System.ComponentModel.IContainer components;
        private ucBufferedPanel ucProgressPanel;
        private Button btnCancel;
        private ucBuferedListView lvProgress;
        private ColumnHeader clmName;
        private ColumnHeader clmStatus;
        private ImageList tempList;
        public string LastFolder { get; set; }
        public List<FileItem> Files { get; set; }
        private ColumnHeader clmSize;
        private ColumnHeader clmPath;
        private BackgroundWorker worker = new BackgroundWorker();
        /// <summary>
        /// Count of files the worker has finished. The UI reads it for the label, the progress bar
        /// and scrolling.
        /// </summary>
        private int currentIndex = 0;
        /// <summary>
        /// Stop flag. The Stop button, disposal and the trial check set it; the worker reads it
        /// between files.
        /// </summary>
        private bool isCanceled = false;
        private Label lblProgress;
        private ProgressBar pbProgress;
        private String CloseConfirmationTitle = StringTranslator.Translate("Confirmation");
        private String CloseConfirmationText = StringTranslator.Translate("Are you sure you want to stop progress?");
        /// <summary>
        /// These three defaults are overwritten from the settings at the start of every DoWork run.
        /// </summary>
        long compression = 100;
        SupportedImageFormat.SupportedImageTypes savetype = SupportedImageFormat.SupportedImageTypes.JPEG;
        string extension = "jpg";
        public ucProgressStep()
        {
            this.InitializeComponent();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);

            worker.WorkerReportsProgress = true;
            lvProgress.VirtualMode = true;
            // In virtual mode the list holds no items, so rows are built on demand from Files by
            // the handler below.
            lvProgress.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(lvProgress_RetrieveVirtualItem);
            this.Disposed += new EventHandler(ucProgressStep_Disposed);
        }
        private void lvProgress_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            // A row is always returned, even for an out-of-range index, because a virtual list
            // needs an item for every index it asks for.
            e.Item = new ListViewItem();
            FileItem file = null;
            if (e.ItemIndex < Files.Count && e.ItemIndex >= 0)
            {
                lock (Files)
                {
                    file = Files[e.ItemIndex];
                }
            }
            if (file != null)
            {
                e.Item.Text = file.Name;
                e.Item.SubItems.Add(file.Path);
                e.Item.SubItems.Add(file.Length.ToString());
                e.Item.SubItems.Add(file.Status);
                e.Item.ImageIndex = file.ImgIndex;
                // Index 3 is "clock_run.png" in tempList, which DoWork assigns while a file is
                // being converted, so the running row gets a light green background.
                if (e.Item.ImageIndex == 3)
                {
                    e.Item.BackColor = Color.FromArgb(0xE9, 0xFF, 0xE0);
                }
            }
            else
            {
                // The placeholder keeps the same four columns as a real row: the name plus three
                // sub-items.
                e.Item.Text = "";
                e.Item.SubItems.Add("");
                e.Item.SubItems.Add("");
                e.Item.SubItems.Add("");
            }
        }
        void ucProgressStep_Disposed(object sender, EventArgs e)
        {
            // Disposal stops the loop at the next file check, so the worker does not keep
            // converting for a control that is gone.
            isCanceled = true;
        }
        void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

            // The update is skipped when the control is no longer on a form.
            if (this.FindForm() != null)
            {
                // Scrolls to the current row before the list size is refreshed. The guard keeps
                // the index inside the old VirtualListSize.
                if (currentIndex < lvProgress.VirtualListSize)
                {
                    lvProgress.Items[currentIndex].EnsureVisible();
                }
                lvProgress.VirtualListSize = Files.Count;
                lvProgress.Invalidate();
                lblProgress.Text = String.Format(StringTranslator.Translate("{0} of {1}"),
                    currentIndex, Files.Count);
                // Maximum was set to Files.Count in ShowStep, and currentIndex only reaches that
                // count after the last file.
                pbProgress.Value = currentIndex;
            }
        }

        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {            
            this.BtnsEnableChange(false, true);
            this.ucProgressPanel.Visible = false;
            // The cancel check comes before the error check, so a stop caused by the Stop button,
            // disposal or the trial check shows the canceled text.
            if (isCanceled)
            {
                this.StepBottomText = StringTranslator.Translate("Convert is Cnacelled. Click Next to continue...");
            }
            else if (e.Error != null)
            {
                this.StepBottomText = e.Error.Message;
            }
            else {
                this.StepBottomText = StringTranslator.Translate("Convert is complete. Click Next to continue...");
            }
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The quality is clamped to 1..100. For example, 0 becomes 1 and 150 becomes 100.
            compression = Math.Max(1, BaseSettings<Settings>.GetSettings().SaveQuality);
            if (compression > 100) compression = 100;
            // The format name from the settings is parsed case-insensitively, so "jpeg" and "JPEG"
            // both match.
            savetype = (SupportedImageFormat.SupportedImageTypes)Enum.Parse(typeof(SupportedImageFormat.SupportedImageTypes), BaseSettings<Settings>.GetSettings().SaveImageFormat, true);
            extension = SupportedImageFormat.GetExtension(savetype);
            foreach (var file in Files)
            {
                try
                {
                    if (!isCanceled)
                    {
                        // ImgIndex and Status are changed on the worker thread; ReportProgress
                        // then makes the UI repaint the row.
                        file.ImgIndex = 3;
                        file.Status = StringTranslator.Translate("In Process");
                        worker.ReportProgress(0);
                        Convert(file);
                        // After each file, a true result from the trial check sets the stop flag,
                        // so the next pass through the loop breaks.
                        if (!isCanceled)
                            isCanceled = Limitation.GetInstance().TrialExpired(Resources.app, 0);
                    }
                    else
                    {
                        // Only the first file reached after a stop is marked "Canceled". The loop
                        // breaks before currentIndex is advanced, and later files keep their
                        // earlier status.
                        file.Status = StringTranslator.Translate("Canceled");
                        break;
                    }

                }
                catch (Exception ex)
                {
                    Log.Write(ex, Log.LogLevels.Error);
                    file.Status = ex.Message;
                    file.ImgIndex = 1;
                }
                currentIndex++;
                worker.ReportProgress(0);
            }
        }
        public override void ShowStep()
        {
            // Clears a previous cancel and count so the step can run again.
            isCanceled = false;
            currentIndex = 0;
            this.StepBottomText = StringTranslator.Translate("Please wait while convert is performed");
            // The " ..." suffix tells the user that a confirmation dialog will follow.
            btnCancel.Text = BaseSettings<Settings>.GetSettings().ConfirmProgressCancel ? StringTranslator.Translate("&Stop") + " ..." : StringTranslator.Translate("&Stop");

            if (this.BtnsEnableChange(false, false) && (Files != null))
            {
                // The list, the progress bar and the counters must all be set up before
                // RunWorkerAsync, because the worker starts reporting right away.
                lvProgress.VirtualListSize = Files.Count;
                btnCancel.Enabled = true;
                this.ucProgressPanel.Visible = true;
                pbProgress.Maximum = Files.Count;
                pbProgress.Value = 0;
                worker.RunWorkerAsync();
            }
            base.ShowStep();
        }

        /// <summary>
        /// Passes the sender as the UserState of a progress report.
        /// </summary>
        void stretchColorLevels_progressChanged(object sender, EventArgs e)
        {
            worker.ReportProgress(0, sender);
        }



        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (!BaseSettings<Settings>.GetSettings().ConfirmProgressCancel
                || MessageBox.Show(this, this.CloseConfirmationText, this.CloseConfirmationTitle, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // Stopping is cooperative: the file being converted finishes first, and the worker
                // stops at its next check.
                isCanceled = true;
                btnCancel.Enabled = false;
            }
        }
        private string GetNewFileName(FileItem file)
        {
            string ext = file.Extension;
            // Cuts the name at the first place the extension text appears. If Extension is ".CR2",
            // the name "IMG_1.CR2" becomes "IMG_1". The extension text must be present in the
            // name.
            string nameWithoutExt = file.Name.Remove(file.Name.IndexOf(ext));

            string TargetFolder = string.Empty;
            // Files are written next to the source unless SaveInTarget is on and a target folder
            // is set.
            if (!BaseSettings<TargetFolderSettings>.GetSettings().SaveInTarget || string.IsNullOrEmpty(BaseSettings<TargetFolderSettings>.GetSettings().TargetFolder))
            {
                TargetFolder = file.Path;
            }
            else
            {
                TargetFolder = BaseSettings<TargetFolderSettings>.GetSettings().TargetFolder;
            }
            // Adds a trailing separator so the folder and the name can be joined directly. The
            // folder must not be empty.
            if (TargetFolder[TargetFolder.Length - 1] != Path.DirectorySeparatorChar)
            {
                TargetFolder += Path.DirectorySeparatorChar;
            }
            LastFolder = TargetFolder;
            int cnt = 1;
            string newfile = String.Format("{0}{1}.{2}", TargetFolder, nameWithoutExt, extension);
            bool isMaximumReached = false;
            // Adds a counter until the name is free: "IMG_1.jpg", then "IMG_1_1.jpg",
            // "IMG_1_2.jpg" and so on. When cnt reaches 10000, right after "IMG_1_9999.jpg" is
            // formed, the loop stops and an empty string is returned.
            while (File.Exists(newfile))
            {
                newfile = String.Format("{0}{1}_{2}.{3}", TargetFolder, nameWithoutExt, cnt, extension);
                cnt++;
                if (cnt == 10000)
                {
                    isMaximumReached = true;
                    worker.ReportProgress(0, StringTranslator.Translate("Error: Can not create file. More than 10000 files with the same name."));
                    break;
                }
            }
            return isMaximumReached ? "" : newfile;
        }
        private static void SetPropertyItemString(Image srcImg, string value)
        {
        }
        /// <summary>
        /// Any exception from GetNewFileName or RawImage.FromFile reaches the catch in DoWork.
        /// Exceptions after decoding are caught here, and img is always disposed.
        /// </summary>
        public void Convert(FileItem file)
        {
            string newfilename = this.GetNewFileName(file);
            Bitmap img = null;
            using (RawImage ri = RawImage.FromFile(file.GetFullPath()))
            {
                // The raw decoder is disposed as soon as the bitmap has been produced, so only the
                // bitmap stays in memory.
                img = ri.ToBitmap();
            }
            if (img != null)
            {
                try
                {
                    if (BaseSettings<Settings>.GetSettings().AutoWhiteBalance)
                    {
                        worker.ReportProgress(0);
                        Graphics gr = Graphics.FromImage(img);
                        // Stretches the color levels using the black and white saturation
                        // settings, then draws the result back onto img.
                        Bitmap stretched = BitmapStretchColorLevels.StretchColorLevel(img, BaseSettings<Settings>.GetSettings().PixelsSaturatedToBlack, BaseSettings<Settings>.GetSettings().PixelsSaturatedToWhite);
                        if (BaseSettings<Settings>.GetSettings().UseDemoMode)
                        {
                            // In demo mode only the right half is replaced, and a white line marks
                            // the split, so the original and corrected halves sit side by side.
                            gr.DrawImage(
                            stretched,
                            new Rectangle(img.Width / 2, 0, img.Width / 2, img.Height), new Rectangle(img.Width / 2, 0, img.Width / 2, img.Height),
                            GraphicsUnit.Pixel);
                            gr.DrawLine(Pens.White, img.Width / 2, 0, img.Width / 2, img.Height);
                        }
                        else
                        {
                            gr.DrawImage(
                            stretched,
                            new Rectangle(0, 0, img.Width, img.Height), new Rectangle(0, 0, img.Width, img.Height),
                            GraphicsUnit.Pixel);
                        }
                        // The stretched copy is released unless it is img itself.
                        if (stretched != img)
                            stretched.Dispose();
                        gr.Dispose();
                        worker.ReportProgress(0);
                    }
                    

                    SetPropertyItemString(img, "EasyCR2Converter");
                    

                    if (BaseSettings<Settings>.GetSettings().UseReSize)
                    {
                        // The pre-resize bitmap is kept and disposed once the resized copy exists,
                        // so that only the new one stays in img.
                        Bitmap original = img;
                        img = ResizeImage(img);
                        original.Dispose();
                    }
                    

                    ImageCodecInfo info;
                    // Any format other than BMP, GIF and TIFF falls back to the JPEG codec.
                    switch (savetype)
                    {
                        case SupportedImageFormat.SupportedImageTypes.BMP:
                            info = GetEncoder(ImageFormat.Bmp);
                            break;
                        case SupportedImageFormat.SupportedImageTypes.GIF:
                            info = GetEncoder(ImageFormat.Gif);
                            break;
                        case SupportedImageFormat.SupportedImageTypes.TIFF:
                            info = GetEncoder(ImageFormat.Tiff);
                            break;
                        default:
                            info = GetEncoder(ImageFormat.Jpeg);
                            break;
                    }
                    System.Drawing.Imaging.Encoder myEncoder = System.Drawing.Imaging.Encoder.Quality;
                    EncoderParameters myEncoderParameters = new EncoderParameters(1);
                    // The quality value set up in DoWork is passed as the single encoder
                    // parameter.
                    EncoderParameter myEncoderParameter = new EncoderParameter(myEncoder, compression);
                    myEncoderParameters.Param[0] = myEncoderParameter;
                    // Save Image
                    img.Save(newfilename, info, myEncoderParameters);
                    myEncoderParameters.Dispose();
                    file.Status = StringTranslator.Translate("Success");
                    // Index 0 is "check.png" in tempList.
                    file.ImgIndex = 0;
                }
                catch (Exception e)
                {
                    Log.Write(e);
                    file.Status = e.Message;
                    file.ImgIndex = 1;
                }
                finally
                {
                    img.Dispose();
                }
            }
            worker.ReportProgress(0);
        }
        /// <summary>
        /// Computes the output size either from MaxSize or from a percentage, clamps it to at least
        /// 1x1, and can add a white border inside that size.
        /// </summary>
        public static Bitmap ResizeImage(Bitmap img)
        {
            Size newSize = img.Size;
            int MaxPixelsOut = BaseSettings<Settings>.GetSettings().MaxSize;
            if (BaseSettings<Settings>.GetSettings().AbsoluteSize)
            {
                // MaxSize is applied to the longer side, and the other side is rounded up. For
                // 4000x3000 with MaxSize 1000, the width becomes 1000 and the height
                // (1000*3000+3999)/4000 = 750. Images smaller than MaxSize are enlarged.
                if (newSize.Width <= newSize.Height)
                {
                    newSize.Height = MaxPixelsOut;
                    newSize.Width = (newSize.Height * img.Width + img.Height - 1) / img.Height;
                }
                else
                {
                    newSize.Width = MaxPixelsOut;
                    newSize.Height = (newSize.Width * img.Height + img.Width - 1) / img.Width;
                }
            }
            else
            {
                // Integer percentage scaling: 4000x3000 at 25 gives 1000x750.
                newSize.Width = newSize.Width * BaseSettings<Settings>.GetSettings().Percentage / 100;
                newSize.Height = newSize.Height * BaseSettings<Settings>.GetSettings().Percentage / 100;
            }
            newSize.Width = Math.Max(1, newSize.Width);
            newSize.Height = Math.Max(1, newSize.Height);

            Size btmSize = newSize;
            int border = BaseSettings<Settings>.GetSettings().Border;
            // The border sits inside the output size. For 1000x750 with a border of 10, the image
            // is scaled to 980x730 and drawn at (10,10) on a white 1000x750 bitmap.
            if (border > 0)
            {
                btmSize.Width -= (border * 2);
                btmSize.Height -= (border * 2);
                btmSize.Width = Math.Max(1, btmSize.Width);
                btmSize.Height = Math.Max(1, btmSize.Height);
                Bitmap bitmap = new Bitmap(newSize.Width, newSize.Height);
                using (Graphics gr = Graphics.FromImage(bitmap))
                using (Bitmap scaled = new Bitmap(img, btmSize))
                {
                    gr.FillRectangle(Brushes.White, 0, 0, newSize.Width, newSize.Height);
                    gr.DrawImage(scaled, border, border);
                }
                

                return bitmap;
            }
            return new Bitmap(img, newSize);
        }
        private ImageCodecInfo GetEncoder(ImageFormat format)
        {
            // Returns the first codec whose FormatID equals the format's Guid, or null when none
            // matches.
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();
            foreach (ImageCodecInfo codec in codecs)
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the list view, the progress panel and the image list. The order of the tempList
        /// images sets the ImgIndex values: 0 check, 1 forbidden, 2 clock, 3 clock_run.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucProgressStep));
            this.ucProgressPanel = new CommonLibrary.Components.ucBufferedPanel();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.lblProgress = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lvProgress = new CommonLibrary.Components.ucBuferedListView();
            this.clmName = new System.Windows.Forms.ColumnHeader();
            this.clmPath = new System.Windows.Forms.ColumnHeader();
            this.clmSize = new System.Windows.Forms.ColumnHeader();
            this.clmStatus = new System.Windows.Forms.ColumnHeader();
            this.tempList = new System.Windows.Forms.ImageList(this.components);
            this.ucProgressPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucProgressPanel
            // 
            this.ucProgressPanel.Controls.Add(this.pbProgress);
            this.ucProgressPanel.Controls.Add(this.lblProgress);
            this.ucProgressPanel.Controls.Add(this.btnCancel);
            this.ucProgressPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucProgressPanel.Location = new System.Drawing.Point(10, 394);
            this.ucProgressPanel.Name = "ucProgressPanel";
            this.ucProgressPanel.Size = new System.Drawing.Size(737, 35);
            this.ucProgressPanel.TabIndex = 10;
            // 
            // pbProgress
            // 
            this.pbProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pbProgress.Location = new System.Drawing.Point(0, 6);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(400, 23);
            this.pbProgress.TabIndex = 12;
            // 
            // lblProgress
            // 
            this.lblProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProgress.Location = new System.Drawing.Point(406, 6);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(208, 23);
            this.lblProgress.TabIndex = 11;
            this.lblProgress.Text = "...";
            this.lblProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Image = global::EasyCR2Converter.Properties.Resources.media_stop_red;
            this.btnCancel.Location = new System.Drawing.Point(620, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(117, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "S&top...";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lvProgress
            // 
            this.lvProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvProgress.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmName,
            this.clmPath,
            this.clmSize,
            this.clmStatus});
            this.lvProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvProgress.FullRowSelect = true;
            this.lvProgress.GridLines = true;
            this.lvProgress.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvProgress.Location = new System.Drawing.Point(10, 10);
            this.lvProgress.Name = "lvProgress";
            this.lvProgress.Size = new System.Drawing.Size(737, 384);
            this.lvProgress.SmallImageList = this.tempList;
            this.lvProgress.TabIndex = 12;
            this.lvProgress.UseCompatibleStateImageBehavior = false;
            this.lvProgress.View = System.Windows.Forms.View.Details;
            // 
            // clmName
            // 
            this.clmName.Text = "Name";
            this.clmName.Width = 200;
            // 
            // clmPath
            // 
            this.clmPath.Text = "Path";
            this.clmPath.Width = 160;
            // 
            // clmSize
            // 
            this.clmSize.Text = "Size";
            this.clmSize.Width = 100;
            // 
            // clmStatus
            // 
            this.clmStatus.Text = "Status";
            this.clmStatus.Width = 260;
            // 
            // tempList
            // 
            this.tempList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("tempList.ImageStream")));
            this.tempList.TransparentColor = System.Drawing.Color.Transparent;
            this.tempList.Images.SetKeyName(0, "check.png");
            this.tempList.Images.SetKeyName(1, "forbidden.png");
            this.tempList.Images.SetKeyName(2, "clock.png");
            this.tempList.Images.SetKeyName(3, "clock_run.png");
            // 
            // ucProgressStep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvProgress);
            this.Controls.Add(this.ucProgressPanel);
            this.Name = "ucProgressStep";
            this.Size = new System.Drawing.Size(757, 434);
            this.ucProgressPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #region Nested classes
        /// <summary>
        /// One file row in the list. A new item starts with the "clock.png" icon (index 2) and the
        /// "Wait" status until the worker reaches it.
        /// </summary>
        public class FileItem : FileRecordBase
        {
            public string Status { get; set; }
            public Bitmap Preview { get; set; }
            public int ImgIndex { get; set; }
            public FileItem()
            {
                this.Preview = null;
                this.ImgIndex = 2;
                this.Status = StringTranslator.Translate("Wait");
            }
        }
        #endregion
        /// <summary>
        /// A list box with double buffering turned on, which reduces flicker when it is redrawn.
        /// </summary>
        public class BufferedListBox : ListBox{
            public BufferedListBox(){
                this.DoubleBuffered = true;
            }
        }
    }
}
