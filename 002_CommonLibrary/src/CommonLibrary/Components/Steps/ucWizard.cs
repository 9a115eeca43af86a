/*
 * Hosts a sequence of ucStep controls one at a time, with a painted header above and Back/Next
 * buttons below. Steps are registered with AddStep and linked by type: each step's NextStep names
 * the type of the step that follows. A stack of the steps already shown lets Back retrace the path
 * actually taken. Moving either way first asks the current step's LeaveStep, which can refuse the
 * move; then the target's load event is raised and the target is shown. Steps call SetButtons and
 * ShowStepTexts to change the buttons and the texts after they are shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CommonLibrary.Components.Steps
{
    /// <summary>
    /// The wizard: a header with the icon and the current step's title and description, the step
    /// itself, and below it the step's bottom text with the Back and Next buttons.
    /// </summary>
    public class ucWizard : UserControl
    {
        /// <summary>
        /// Every registered step, searched by runtime type when Next is pressed. Order matters only
        /// when two steps share a type, because Find returns the first match.
        /// </summary>
        private readonly List<ucStep> steps = new List<ucStep>();

        /// <summary>
        /// The steps shown before the current one, the last on top; Back returns to it.
        /// </summary>
        private readonly Stack<ucStep> shownSteps = new Stack<ucStep>();

        /// <summary>
        /// Null until the first AddStep and again after Clear. The header paint and the bottom text
        /// treat null as having no step.
        /// </summary>
        private ucStep currentStep;
        /// <summary>
        /// These three are read only by pnlHead_Paint, so their setters invalidate the head panel
        /// to redraw it.
        /// </summary>
        private Color stepHeaderBorderColor;
        private Color stepHeadTextColor;
        private Image stepIcon;

        private ucBufferedPanel pnlHead;
        private ucBufferedPanel pnlStep;
        private ucHorizontalSeparator sprBottom;
        private ucBufferedPanel pnlBottom;
        private ucLabel lblBottomText;
        private Button btnBack;
        private Button btnNext;

        #region Appearance

        /// <summary>
        /// The properties backed by a panel forward straight to that panel, which repaints itself.
        /// </summary>
        public Color StepBackground
        {
            get { return pnlStep.BackColor; }
            set { pnlStep.BackColor = value; }
        }

        public Image StepControlBackgroundImage
        {
            get { return pnlStep.BackgroundImage; }
            set { pnlStep.BackgroundImage = value; }
        }

        public Color StepHeadColor
        {
            get { return pnlHead.BackColor; }
            set { pnlHead.BackColor = value; }
        }

        public Image StepHeadBackgroundImage
        {
            get { return pnlHead.BackgroundImage; }
            set { pnlHead.BackgroundImage = value; }
        }

        public Color StepHeadTextColor
        {
            get { return stepHeadTextColor; }
            set { stepHeadTextColor = value; pnlHead.Invalidate(); }
        }

        public Color StepHeaderBorderColor
        {
            get { return stepHeaderBorderColor; }
            set { stepHeaderBorderColor = value; pnlHead.Invalidate(); }
        }

        public Image StepIcon
        {
            get { return stepIcon; }
            set { stepIcon = value; pnlHead.Invalidate(); }
        }

        #endregion

        public ucWizard()
        {
            InitializeComponent();
            btnBack.Text = StringTranslator.Translate(btnBack.Text);
            // Both buttons stay disabled until a step is added.
            SetButtons(false, false);
        }

        /// <summary>
        /// Adds a step; the first step added is shown.
        /// </summary>
        public void AddStep(ucStep step)
        {
            steps.Add(step);
            // Only the first step added is shown; the others wait until Next finds them by type.
            if (currentStep == null)
            {
                ShowStep(step);
            }
        }

        /// <summary>
        /// Removes and disposes all steps.
        /// </summary>
        public void Clear()
        {
            // The shown step is taken off the panel before every registered step is disposed.
            pnlStep.Controls.Clear();
            foreach (ucStep step in steps)
            {
                step.Dispose();
            }
            steps.Clear();
            shownSteps.Clear();
            // With no current step, the header repaints empty and the bottom text becomes blank.
            currentStep = null;
            ShowStepTexts();
            SetButtons(false, false);
        }

        internal void SetButtons(bool back, bool next)
        {
            btnBack.Enabled = back;
            btnNext.Enabled = next;
        }

        /// <summary>
        /// Shows the current step's title, description and bottom text.
        /// </summary>
        internal void ShowStepTexts()
        {
            lblBottomText.Text = currentStep != null ? currentStep.StepBottomText : string.Empty;
            // The title and description are drawn in pnlHead_Paint rather than held in labels, so
            // invalidating the head is what refreshes them.
            pnlHead.Invalidate();
        }

        /// <summary>
        /// Callers push onto or pop shownSteps before this call, so Back is enabled exactly when
        /// the stack holds a step to return to.
        /// </summary>
        private void ShowStep(ucStep step)
        {
            currentStep = step;
            pnlStep.Controls.Clear();
            step.Dock = DockStyle.Fill;
            pnlStep.Controls.Add(step);
            // A step with no NextStep is the last one, and its button reads Finish.
            btnNext.Text = StringTranslator.Translate(step.NextStep != null ? "&Next >" : "&Finish");
            // Set before ShowStep, so a step may change them there.
            SetButtons(shownSteps.Count > 0, true);
            ShowStepTexts();
            // The test step LastStep relies on this call coming last, so that the Next button it
            // disables stays disabled.
            step.ShowStep();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Finish closes the hosting form instead of moving on.
            if (currentStep.NextStep == null)
            {
                FindForm().Close();
                return;
            }

            // If no registered step has that type, nothing happens and the current step stays.
            ucStep next = steps.Find(s => s.GetType() == currentStep.NextStep);
            // LeaveStep(true) runs only when a target exists, and a false result cancels the move.
            if (next != null && currentStep.LeaveStep(true))
            {
                next.RaiseLoadStep();
                // The step being left is pushed so that Back can return to it.
                shownSteps.Push(currentStep);
                ShowStep(next);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // The popped step is not pushed again, so going back from the second step empties the
            // stack and disables Back.
            if (shownSteps.Count > 0 && currentStep.LeaveStep(false))
            {
                ucStep previous = shownSteps.Pop();
                previous.RaiseLoadStep();
                ShowStep(previous);
            }
        }

        private void pnlHead_Paint(object sender, PaintEventArgs e)
        {
            if (stepIcon != null)
            {
                // The icon fills a 48-pixel square at the left. The text starts at x 72, and its
                // width of Width - 84 leaves a 12-pixel right margin.
                e.Graphics.DrawImage(stepIcon, new Rectangle(12, 11, 48, 48));
            }
            if (currentStep != null)
            {
                using (Font titleFont = new Font(Font.FontFamily, 12F, FontStyle.Bold))
                {
                    TextRenderer.DrawText(e.Graphics, currentStep.StepTitle, titleFont, new Rectangle(72, 10, pnlHead.Width - 84, 24),
                        stepHeadTextColor, TextFormatFlags.EndEllipsis);
                }
                // The description wraps inside a 30-pixel-high box below the title and ends in an
                // ellipsis when it overflows.
                TextRenderer.DrawText(e.Graphics, currentStep.StepTitleDescription, Font, new Rectangle(72, 36, pnlHead.Width - 84, 30),
                    stepHeadTextColor, TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
            }
            using (Pen border = new Pen(stepHeaderBorderColor))
            {
                // Draws a one-pixel border along the bottom row of the 70-pixel head.
                e.Graphics.DrawLine(border, 0, pnlHead.Height - 1, pnlHead.Width, pnlHead.Height - 1);
            }
        }

        private void pnlHead_Resize(object sender, EventArgs e)
        {
            // Text width and ellipsis depend on the panel width, so a resize needs a full repaint.
            pnlHead.Invalidate();
        }

        /// <summary>
        /// Docking follows reverse add order: pnlBottom and the separator take the bottom, pnlHead
        /// takes the top, and pnlStep, added first, fills what is left.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlHead = new CommonLibrary.Components.ucBufferedPanel();
            this.pnlStep = new CommonLibrary.Components.ucBufferedPanel();
            this.sprBottom = new CommonLibrary.Components.ucHorizontalSeparator();
            this.pnlBottom = new CommonLibrary.Components.ucBufferedPanel();
            this.lblBottomText = new CommonLibrary.Components.ucLabel();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHead
            // 
            this.pnlHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHead.Location = new System.Drawing.Point(0, 0);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(784, 70);
            this.pnlHead.TabIndex = 0;
            this.pnlHead.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlHead_Paint);
            this.pnlHead.Resize += new System.EventHandler(this.pnlHead_Resize);
            // 
            // pnlStep
            // 
            this.pnlStep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStep.Location = new System.Drawing.Point(0, 70);
            this.pnlStep.Name = "pnlStep";
            this.pnlStep.Size = new System.Drawing.Size(784, 440);
            this.pnlStep.TabIndex = 1;
            // 
            // sprBottom
            // 
            this.sprBottom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.sprBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sprBottom.Location = new System.Drawing.Point(0, 510);
            this.sprBottom.Name = "sprBottom";
            this.sprBottom.Size = new System.Drawing.Size(784, 2);
            this.sprBottom.TabIndex = 2;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.lblBottomText);
            this.pnlBottom.Controls.Add(this.btnBack);
            this.pnlBottom.Controls.Add(this.btnNext);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 512);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(784, 50);
            this.pnlBottom.TabIndex = 3;
            // 
            // lblBottomText
            // 
            this.lblBottomText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBottomText.AutoEllipsis = true;
            this.lblBottomText.Location = new System.Drawing.Point(12, 13);
            this.lblBottomText.Name = "lblBottomText";
            this.lblBottomText.Size = new System.Drawing.Size(574, 23);
            this.lblBottomText.TabIndex = 2;
            this.lblBottomText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.Location = new System.Drawing.Point(592, 13);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(87, 23);
            this.btnBack.TabIndex = 1;
            this.btnBack.Text = "< &Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Location = new System.Drawing.Point(685, 13);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(87, 23);
            this.btnNext.TabIndex = 0;
            this.btnNext.Text = "&Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // ucWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlStep);
            this.Controls.Add(this.pnlHead);
            this.Controls.Add(this.sprBottom);
            this.Controls.Add(this.pnlBottom);
            this.Name = "ucWizard";
            this.Size = new System.Drawing.Size(784, 562);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
