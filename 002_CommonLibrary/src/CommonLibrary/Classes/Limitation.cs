using System;
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary.BaseClasses;
using CommonLibrary.Forms;

namespace CommonLibrary.Classes
{
    /// <summary>
    /// The trial of an unregistered paid program. It runs from the program's first start, which is
    /// kept with the settings.
    /// </summary>
    public class Limitation
    {
        /// <summary>
        /// Length of the trial in days where the caller gives none.
        /// </summary>
        private const int DefaultTrialDays = 30;

        private static Limitation instance;

        private Limitation()
        {
            LicenseSettings settings = BaseSettings<LicenseSettings>.GetSettings();
            if (settings.TrialStart == DateTime.MinValue)
            {
                settings.TrialStart = DateTime.Now;
                settings.Save();
            }
        }

        public static Limitation GetInstance()
        {
            if (instance == null)
            {
                instance = new Limitation();
            }
            return instance;
        }

        /// <summary>
        /// Whole days of the trial left, 0 once it is over. A clock set back before the trial's
        /// start leaves none.
        /// </summary>
        /// <param name="trialDays">Length of the trial in days; 0 gives the default 30.</param>
        public int TrialDaysLeft(int trialDays)
        {
            DateTime start = BaseSettings<LicenseSettings>.GetSettings().TrialStart;
            if (DateTime.Now < start)
            {
                return 0;
            }
            double left = (trialDays > 0 ? trialDays : DefaultTrialDays) - (DateTime.Now - start).TotalDays;
            return left > 0 ? (int)Math.Ceiling(left) : 0;
        }

        /// <summary>
        /// True when a paid, unregistered program's trial is over; the trial notice is shown with
        /// the image first. A registered or free program, or one within its trial, gives false.
        /// </summary>
        /// <param name="image">The program's image for the notice.</param>
        /// <param name="trialDays">Length of the trial in days; 0 gives the default 30.</param>
        public bool TrialExpired(Image image, int trialDays)
        {
            if (ProgrammResourse._ProgrammResourse.ProgrammType == ProgrammResourse.ProgrammTypeEnum.Free
                || RSA.IsRegistered || TrialDaysLeft(trialDays) > 0)
            {
                return false;
            }

            // The notice is shown on the thread of the program's first window, as the caller may
            // be a background worker.
            MethodInvoker show = delegate
            {
                using (TrialForm form = new TrialForm(image))
                {
                    form.ShowDialog();
                }
            };
            if (Application.OpenForms.Count > 0)
            {
                Application.OpenForms[0].SafeInvoke(show, true);
            }
            else
            {
                show();
            }
            return true;
        }
    }
}
