/*
 * Shows a borderless, top-most splash window that fades in and closes itself a short while after
 * being told to. SplashForm_Load zeroes Opacity and starts a 10 ms timer, and each tick in
 * timer_Tick raises Opacity by 0.03 until it reaches 1. ThisClose only sets a flag. The timer
 * closes the form once it is fully opaque and more than a second has passed since the first tick
 * that saw the flag.
 */
using System;
using System.Windows.Forms;

using CommonLibrary.Components;
using System.Drawing;

namespace CommonLibrary.Forms
{
    /// <summary>
    /// SplashForm class implementation
    /// </summary>
    public class SplashForm : Form
    {
        #region Private Fields

        #region Closing Control

        /// <summary>
        /// Form opening timer interval
        /// </summary>
        private const int TIMER_INTERVAL = 10;

        /// <summary>
        /// Initializing load timer
        /// </summary>
        Timer timer;

        /// <summary>
        /// Closing timestamp
        /// </summary>
        DateTime stamp = DateTime.MinValue;

        #endregion

        /// <summary>
        ///Opacity change value
        /// </summary>
        private double m_dblOpacityIncrement = 0.03;

        /// <summary>
        /// Indicates wheter form is in closing process
        /// </summary>
        private bool isClosing = false;
        #endregion

        #region Rendering Fields

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Loading label
        /// </summary>
        private Label lbl;

        /// <summary>
        /// Loading progress bar
        /// </summary>
        private ProgressBar pbLoading;

        private ucBufferedPanel ucBufferedPanel1;
        private PictureBox pictureBox1;

        #endregion

        #region Constructor, Destructor

        /// <summary>
        /// Constructor
        /// </summary>
        public SplashForm()
        {
            // Window settings are applied after InitializeComponent so they replace the designer
            // values.
            InitializeComponent();

            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;

            this.TopMost = true;
            this.ShowInTaskbar = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            // The timer is only started in SplashForm_Load, so it does not tick before the form is
            // shown.
            this.timer = new Timer();
            this.timer.Interval = TIMER_INTERVAL;
            this.timer.Tick += new EventHandler(timer_Tick);

            this.Load += new EventHandler(SplashForm_Load);

            lbl.Text = StringTranslator.Translate(lbl.Text);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Control form show in thread safe mode
        /// </summary>
        public void ThisShow()
        {
            // Calls Show through ControlSafeInvoker.SafeInvoke; showing raises Load, which starts
            // the fade.
            ControlSafeInvoker.SafeInvoke(this, new MethodInvoker(() => Show()), true);
        }

        /// <summary>
        /// Control form close 
        /// </summary>
        public void ThisClose()
        {
            // Closing is deferred to timer_Tick; if this is called during the fade-in, the
            // one-second wait starts only after Opacity reaches 1.
            isClosing = true;
        }
        #endregion

        #region Timers Events

        /// <summary>
        /// System timer tick event
        /// </summary>
        void timer_Tick(object sender, EventArgs e)
        {
            if (m_dblOpacityIncrement > 0)
            {
                if (Opacity < 1)
                {
                    // At 0.03 per tick the fade takes 34 ticks, about 340 ms at the nominal
                    // interval, because 33 ticks give only 0.99; the Opacity property keeps the
                    // value within 0 to 1.
                    Opacity += m_dblOpacityIncrement;
                }
                else
                {
                    if (isClosing)
                    {
                        // stamp stays DateTime.MinValue until the first tick after ThisClose,
                        // which marks the start of the wait.
                        if (stamp == DateTime.MinValue)
                        {
                            stamp = DateTime.Now;
                        }

                        // Ticks keep arriving at the timer interval, so the form closes on the
                        // first tick after more than 1000 ms.
                        if ((DateTime.Now - stamp).TotalMilliseconds > 1000)
                        {
                            timer.Stop();
                            this.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Actions on form load
        /// </summary>
        void SplashForm_Load(object sender, EventArgs e)
        {
            // Opacity is zeroed before the timer starts so the fade begins from fully transparent.
            Opacity = 0;
            this.timer.Start();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ucBufferedPanel1 = new CommonLibrary.Components.ucBufferedPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pbLoading = new System.Windows.Forms.ProgressBar();
            this.lbl = new System.Windows.Forms.Label();
            this.ucBufferedPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // ucBufferedPanel1
            // 
            this.ucBufferedPanel1.BackgroundImage = global::CommonLibrary.Properties.Resources.back_innerpages;
            this.ucBufferedPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucBufferedPanel1.Controls.Add(this.pictureBox1);
            this.ucBufferedPanel1.Controls.Add(this.pbLoading);
            this.ucBufferedPanel1.Controls.Add(this.lbl);
            this.ucBufferedPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucBufferedPanel1.Location = new System.Drawing.Point(0, 0);
            this.ucBufferedPanel1.Name = "ucBufferedPanel1";
            this.ucBufferedPanel1.Size = new System.Drawing.Size(423, 166);
            this.ucBufferedPanel1.TabIndex = 2;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::CommonLibrary.Properties.Resources.melvaria_logo;
            this.pictureBox1.Location = new System.Drawing.Point(119, 35);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(199, 40);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // pbLoading
            // 
            this.pbLoading.Location = new System.Drawing.Point(66, 84);
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new System.Drawing.Size(289, 23);
            this.pbLoading.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pbLoading.TabIndex = 1;
            this.pbLoading.Value = 100;
            // 
            // lbl
            // 
            this.lbl.BackColor = System.Drawing.Color.Transparent;
            this.lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl.ForeColor = System.Drawing.Color.DarkGray;
            this.lbl.Location = new System.Drawing.Point(66, 110);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(289, 29);
            this.lbl.TabIndex = 0;
            this.lbl.Text = "Loading... Please wait";
            this.lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SplashForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(423, 166);
            this.Controls.Add(this.ucBufferedPanel1);
            this.Name = "SplashForm";
            this.Text = "SplashForm";
            this.ucBufferedPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
