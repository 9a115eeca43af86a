/*
 * Builds a settings dialog with a left menu and a content panel. The menu holds one item per
 * control from SettingsControls.GetSettingsControls(), and the content panel shows one of those
 * controls at a time. The constructor wires events and then calls Init, which loads every control,
 * adds its menu item and shows the control for the type passed in, or else the first one. Clicking
 * a menu item calls MakeVisible, which swaps the page in the content panel. On closing, the
 * controls are saved only when DialogResult is OK, which btnOk_Click sets.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonLibrary.Components;
using CommonLibrary.Components.Settings;
using CommonLibrary.Classes;
using CommonLibrary.BaseForms;

namespace CommonLibrary.Forms
{
    /// <summary>
    /// SettingsForm class realization
    /// </summary>
    public class SettingsForm : Form
    {
        #region Private Fields

        /// <summary>
        /// Selected class type
        /// </summary>
        private Type selectedType;

        #endregion

        #region Rendering fields

        /// <summary>
        /// Designer components container
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Control panel
        /// </summary>
        private CommonLibrary.Components.ucBufferedPanel pnlControl;

        /// <summary>
        /// Vertical separator object
        /// </summary>
        private CommonLibrary.Components.ucVerticalSeparator sprLeft;

        /// <summary>
        /// Main content panel
        /// </summary>
        private CommonLibrary.Components.ucBufferedPanel pnlContent;

        /// <summary>
        /// Cancel button object
        /// </summary>
        private Button btnCancel;

        /// <summary>
        /// Ok button object
        /// </summary>
        private Button btnOk;

        /// <summary>
        /// Bottom horizontal separator
        /// </summary>
        private ucHorizontalSeparator sprtBottom;

        /// <summary>
        /// Left-docked panel that receives one ucSettingsMenuItem per settings control in Init; its
        /// ControlAdded handler reorders each new item.
        /// </summary>
        private ucBufferedPanel pnlMenuContainer;

        /// <summary>
        /// Product copyright label
        /// </summary>
        private ucLabel lblProductCopiright;

        #endregion

        #region Constructor, Destructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_selectedType">Type of selected setting</param>
        public SettingsForm(Type _selectedType)
        {
            // Stored before InitializeComponent and used only at the end of Init to choose the
            // first page; null or a type with no entry falls back to the first control.
            selectedType = _selectedType;

            InitializeComponent();

            // If any open form is a BaseWizardForm, the content panel takes its wizard step
            // background; with several, the last one enumerated wins.
            foreach (Form f in Application.OpenForms)
                if (f is BaseWizardForm)
            {
                this.pnlContent.BackColor = (f as BaseWizardForm).Wizard.StepBackground;
            }

            // Both buttons close the form; the pages are saved on closing only after OK, so Cancel,
            // Escape or the close box discard the changes.
            this.FormClosing += new FormClosingEventHandler(SettingsForm_FormClosing);

            this.btnCancel.Click += new EventHandler(btnCancel_Click);
            this.btnOk.Click += new EventHandler(btnOk_Click);

            this.pnlMenuContainer.ControlAdded += new ControlEventHandler(pnlMenuContainer_ControlAdded);

            lblProductCopiright.Text = ProgrammInfo.Instance.Copyright;

            // Captions are translated after InitializeComponent, so the designer text acts as the
            // lookup key.
            this.btnCancel.Text = StringTranslator.Translate(this.btnCancel.Text);
            this.btnOk.Text = StringTranslator.Translate(this.btnOk.Text);

            // Init runs last, after the ControlAdded handler is attached, so every menu item it
            // adds passes through pnlMenuContainer_ControlAdded.
            Init();
        }

        void pnlMenuContainer_ControlAdded(object sender, ControlEventArgs e)
        {
            // Moves each newly added menu item to the front of the container's z-order as soon as
            // it is added.
            e.Control.BringToFront();
        }
        #endregion

        #region Actions

        void btnOk_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close so SettingsForm_FormClosing sees OK and saves the
            // pages.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel carries DialogResult.Cancel from the designer, so the closing handler
            // skips saving.
            this.Close();
        }

        #endregion

        #region Menu Create

        /// <summary>
        /// Initialize menu object
        /// </summary>
        private void Init()
        {
            Dictionary<Type, BaseSettingsControl> list = SettingsControls.GetSettingsControls();
            if (list != null)
            {
                foreach (BaseSettingsControl c in list.Values)
                {
                    // Each control is loaded before its menu item exists, so pages open with
                    // stored values; Save in SettingsForm_FormClosing is the counterpart.
                    c.Load();

                    ucSettingsMenuItem item = new ucSettingsMenuItem();

                    item.Title = c.FormTitle;
                    item.SettingType = c.GetType();
                    item.Icon = c.Ico;
                    this.pnlMenuContainer.Controls.Add(item);

                    item.Click += new EventHandler(item_Click);
                }
                MakeVisible(selectedType);
            }
        }

        /// <summary>
        /// Menu item click event
        /// </summary>
        void item_Click(object sender, EventArgs e)
        {
            (sender as ucSettingsMenuItem).IsActive = true;
            // The clicked item is marked active here; MakeVisible also marks the item whose
            // SettingType matches the shown control.
            MakeVisible((sender as ucSettingsMenuItem).SettingType);
        }

        /// <summary>
        /// show desired window according to selected type
        /// </summary>
        private void MakeVisible(Type type)
        {
            BaseSettingsControl target = null;

            Dictionary<Type, BaseSettingsControl> list = SettingsControls.GetSettingsControls();

            // When type is null or has no entry, the first value in the dictionary's enumeration
            // order is used; with an empty dictionary target stays null and nothing changes.
            if (type != null && list.ContainsKey(type))
                target = list[type];
            else
                if (list.Count > 0)
            {
                target = new List<BaseSettingsControl>(list.Values)[0];
            }

            if (target != null)
            {
                target.Dock = DockStyle.Fill;

                // Clearing first keeps a single page in the content panel; Clear only detaches the
                // old page, so its edited values remain for Save.
                this.pnlContent.Controls.Clear();
                this.pnlContent.Controls.Add(target);
                this.Text = target.FormTitle;

                foreach (Control c in this.pnlMenuContainer.Controls)
                {
                    // Items are matched by the exact runtime type of the control, the same value
                    // Init stored in SettingType.
                    if (c is ucSettingsMenuItem && (c as ucSettingsMenuItem).SettingType == target.GetType())
                    {
                        (c as ucSettingsMenuItem).IsActive = true;
                    }
                }
            }
        }

        #endregion

        void SettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Dictionary<Type, BaseSettingsControl> list = SettingsControls.GetSettingsControls();
            if (list != null && this.DialogResult == DialogResult.OK)
            {
                // Every control in the dictionary is saved, including pages the user never opened.
                foreach (BaseSettingsControl c in list.Values)
                {
                    c.Save();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only when disposing managed resources, then lets the
            // base form clean up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docked controls are laid out from the last added to the first. pnlMenuContainer and then
        /// sprLeft take the left edge, and pnlControl and then sprtBottom take the bottom.
        /// pnlContent, added first, fills what remains from 177,0.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlContent = new CommonLibrary.Components.ucBufferedPanel();
            this.sprLeft = new CommonLibrary.Components.ucVerticalSeparator();
            this.pnlMenuContainer = new CommonLibrary.Components.ucBufferedPanel();
            this.sprtBottom = new CommonLibrary.Components.ucHorizontalSeparator();
            this.pnlControl = new CommonLibrary.Components.ucBufferedPanel();
            this.lblProductCopiright = new CommonLibrary.Components.ucLabel();
            this.btnOk = new System.Windows.Forms.Button();
            this.pnlControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(440, 13);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // pnlContent
            // 
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(177, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(527, 378);
            this.pnlContent.TabIndex = 4;
            // 
            // sprLeft
            // 
            this.sprLeft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.sprLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.sprLeft.Location = new System.Drawing.Point(175, 0);
            this.sprLeft.Name = "sprLeft";
            this.sprLeft.Size = new System.Drawing.Size(2, 430);
            this.sprLeft.TabIndex = 2;
            // 
            // pnlMenuContainer
            // 
            this.pnlMenuContainer.BackColor = System.Drawing.Color.White;
            this.pnlMenuContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMenuContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlMenuContainer.Name = "pnlMenuContainer";
            this.pnlMenuContainer.Size = new System.Drawing.Size(175, 430);
            this.pnlMenuContainer.TabIndex = 0;
            // 
            // sprtBottom
            // 
            this.sprtBottom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.sprtBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sprtBottom.Location = new System.Drawing.Point(177, 378);
            this.sprtBottom.Name = "sprtBottom";
            this.sprtBottom.Size = new System.Drawing.Size(527, 2);
            this.sprtBottom.TabIndex = 3;
            // 
            // pnlControl
            // 
            this.pnlControl.BackgroundImage = global::CommonLibrary.Properties.Resources.paper_fibers_white;
            this.pnlControl.Controls.Add(this.lblProductCopiright);
            this.pnlControl.Controls.Add(this.btnCancel);
            this.pnlControl.Controls.Add(this.btnOk);
            this.pnlControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlControl.Location = new System.Drawing.Point(177, 380);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new System.Drawing.Size(527, 50);
            this.pnlControl.TabIndex = 1;
            // 
            // lblProductCopiright
            // 
            this.lblProductCopiright.AutoEllipsis = true;
            this.lblProductCopiright.AutoSize = true;
            this.lblProductCopiright.BackColor = System.Drawing.Color.Transparent;
            this.lblProductCopiright.Location = new System.Drawing.Point(6, 18);
            this.lblProductCopiright.Name = "lblProductCopiright";
            this.lblProductCopiright.Size = new System.Drawing.Size(92, 13);
            this.lblProductCopiright.TabIndex = 28;
            this.lblProductCopiright.Text = "#ProductCopiright";
            this.lblProductCopiright.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(359, 13);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(704, 430);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.sprtBottom);
            this.Controls.Add(this.pnlControl);
            this.Controls.Add(this.sprLeft);
            this.Controls.Add(this.pnlMenuContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "SettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.pnlControl.ResumeLayout(false);
            this.pnlControl.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
