using System;
using System.Windows.Forms;

namespace CommonLibrary.Components.Steps
{
    /// <summary>
    /// Raised on the step being left; setting cancel keeps it.
    /// </summary>
    public delegate void BeforeStepChangeEventHandler(ucStep step, bool next, ref bool cancel);

    /// <summary>
    /// Raised on the step that has been left.
    /// </summary>
    public delegate void AfterStepChangeEventHandler(ucStep step, bool next);

    /// <summary>
    /// Raised on the step about to be shown.
    /// </summary>
    public delegate void LoadStepEventHandler(ucStep step);

    /// <summary>
    /// A step of the wizard (ucWizard). Next leaves it for the step of type NextStep.
    /// </summary>
    public class ucStep : UserControl
    {
        private string stepBottomText;

        public event BeforeStepChangeEventHandler BeforeStepChange;

        public event AfterStepChangeEventHandler AfterStepChange;

        public event LoadStepEventHandler OnLoadStep;

        /// <summary>
        /// Type of the step that Next leads to; without one, Next closes the wizard's window.
        /// </summary>
        public Type NextStep { get; set; }

        public string StepTitle { get; set; }

        public string StepTitleDescription { get; set; }

        /// <summary>
        /// Text beside the wizard's buttons; a change shows at once while the step is shown.
        /// </summary>
        public string StepBottomText
        {
            get
            {
                return stepBottomText;
            }
            set
            {
                stepBottomText = value;
                if (Wizard != null)
                {
                    Wizard.ShowStepTexts();
                }
            }
        }

        /// <summary>
        /// The wizard that shows this step, or null.
        /// </summary>
        private ucWizard Wizard
        {
            get
            {
                Control c = Parent;
                while (c != null && !(c is ucWizard))
                {
                    c = c.Parent;
                }
                return c as ucWizard;
            }
        }

        public ucStep()
        {
            Padding = new Padding(10);
            BackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// Called each time the wizard shows the step, after it has set its buttons.
        /// </summary>
        public virtual void ShowStep()
        {
        }

        /// <summary>
        /// Enables or disables the wizard's Back and Next buttons; false when the step is in no
        /// wizard.
        /// </summary>
        public bool BtnsEnableChange(bool back, bool next)
        {
            ucWizard wizard = Wizard;
            if (wizard == null)
            {
                return false;
            }
            wizard.SetButtons(back, next);
            return true;
        }

        /// <summary>
        /// Raises BeforeStepChange and then, unless cancelled, AfterStepChange; true when the step
        /// may be left.
        /// </summary>
        internal bool LeaveStep(bool next)
        {
            bool cancel = false;
            if (BeforeStepChange != null)
            {
                BeforeStepChange(this, next, ref cancel);
            }
            if (cancel)
            {
                return false;
            }
            if (AfterStepChange != null)
            {
                AfterStepChange(this, next);
            }
            return true;
        }

        internal void RaiseLoadStep()
        {
            if (OnLoadStep != null)
            {
                OnLoadStep(this);
            }
        }
    }
}
