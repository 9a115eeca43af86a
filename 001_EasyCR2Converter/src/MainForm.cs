/*
 * Runs the main wizard window for converting CR2 photos. Init creates one instance of each step,
 * links them by naming the type of the step that follows, and registers them in order: welcome,
 * registration, file selection, target folder, conversion settings, resize settings, progress and
 * finish. Event handlers carry data between steps. The chosen files pass to the progress step when
 * the explorer step is left, and the finish step receives the folder the conversion last wrote to.
 * The finish step can ask for the whole chain to be rebuilt, which reruns Init.
 */
using System;

namespace EasyCR2Converter
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using CommonLibrary.BaseForms;
	using CommonLibrary.Components.Steps;
	using CommonLibrary.GlobalException;
	using EasyCR2Converter.Components;
	using EasyCR2Converter.Properties;

	public class MainForm : BaseWizardForm
	{
		/// <summary>
		/// File pattern: it is lower-cased for the explorer step filter and shown unchanged in that
		/// step's description.
		/// </summary>
		public const string EXTENSION = "*.CR2";

		private ucWelcomeStep welcomeStep;

		private ucRegistrationStep registrationStep;
		private ucExplorerStep<ucProgressStep.FileItem> explorerStep;
		private ucTargetFolderStep targetfolderStep;
		private ucConverterSettingsStep convertersettingsStep;
		private ucResizeSettingsStep resizesettingsStep;
		private ucProgressStep progressStep;
		private ucFinishStep finishStep;
		private IContainer components;

		public MainForm()
		{
            this.InitializeComponent();
            this.ProgrammSettingsRSAKey = @"<RSAKeyValue><Modulus>wqrjvoYwL78mA9ZhFtusktKlA78E+kzHk0vMLqRQd5rGT0uruI40H46E+KCD6N2mqNOfr2Kalf5u89A+Cvmq9dF3sZWM7GxrmYFBqnkQXwaIVHbr9kI2K9q1ungREyHiiNioiigP49P0l+HPlysWaQLDyfQnIFEiodAeHc3wpfk=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";			
			this.Init();
		}

		#region init and load step methods

		/// <summary>
		/// Init can run more than once, through ReInitApp, so it builds fresh step instances each
		/// time and replaces the old fields instead of reusing them.
		/// </summary>
		private void Init()
		{
			// root
			this.welcomeStep = new ucWelcomeStep();
			// Steps are linked by type rather than by instance, so each step type is added only
			// once.
			this.welcomeStep.NextStep = typeof(ucRegistrationStep);
			this.registrationStep = new ucRegistrationStep();
			this.registrationStep.NextStep = typeof(ucExplorerStep<ucProgressStep.FileItem>);

			// select files
			this.explorerStep = new ucExplorerStep<ucProgressStep.FileItem>(true, false, EXTENSION.ToLower(), false);
			// Welcome and registration have no numbered title; the count of six starts at file
			// selection.
			this.explorerStep.StepTitle = StringTranslator.Translate("Step 1 of 6: Select Data Source");
			this.explorerStep.StepTitleDescription = string.Format(StringTranslator.Translate("Mark the files or folders (disk) with photos in format {0}"), EXTENSION);
			this.explorerStep.NextStep = typeof(ucTargetFolderStep);
			// The file list is handed over after leaving the explorer step, so the progress step
			// gets the selection as it stood at that moment.
			this.explorerStep.AfterStepChange += this.explorerStep_AfterStepChange;


            // target folder
            this.targetfolderStep = new ucTargetFolderStep(true, false);
            this.targetfolderStep.StepTitle = StringTranslator.Translate("Step 2 of 6: Where will save files?");
            this.targetfolderStep.NextStep = typeof(ucConverterSettingsStep);
		
			// ratio settings
			this.convertersettingsStep = new ucConverterSettingsStep();
			this.convertersettingsStep.NextStep = typeof(ucResizeSettingsStep);
			this.convertersettingsStep.StepBottomText = StringTranslator.Translate("Click Next to continue...");
		    this.convertersettingsStep.StepTitle = StringTranslator.Translate("Step 3 of 6: Conversion settings");
		
			// resize settings
			this.resizesettingsStep = new ucResizeSettingsStep();
			this.resizesettingsStep.NextStep = typeof(ucProgressStep);
			this.resizesettingsStep.StepBottomText = StringTranslator.Translate("Click Next to continue...");
		    this.resizesettingsStep.StepTitle = StringTranslator.Translate("Step 4 of 6: Resize settings");
		
			// resize
			this.progressStep = new ucProgressStep();
			this.progressStep.NextStep = typeof(ucFinishStep);
			this.progressStep.StepTitle = StringTranslator.Translate("Step 5 of 6: Conversion");
			this.progressStep.StepBottomText = StringTranslator.Translate("Click Next to continue...");
						
			// finish
			this.finishStep = new ucFinishStep();
			this.finishStep.StepTitle = StringTranslator.Translate("Step 6 of 6: Task completed");
			// Restarting from the finish step reruns Init, which resets every step to a new
			// instance.
			this.finishStep.ReInitApp += this.finishStep_ReInitApp;
			this.finishStep.OnLoadStep += this.finishStep_OnLoadStep;
		
			// add steps to wizard
			this.Wizard.Clear();
			// The AddStep order matches the NextStep chain set above.
			this.Wizard.AddStep(this.welcomeStep);
			this.Wizard.AddStep(this.registrationStep);
			this.Wizard.AddStep(this.explorerStep);
			this.Wizard.AddStep(this.targetfolderStep);
			this.Wizard.AddStep(this.convertersettingsStep);
			this.Wizard.AddStep(this.resizesettingsStep);
            this.Wizard.AddStep(this.progressStep);
			this.Wizard.AddStep(this.finishStep);
		}

		private void finishStep_OnLoadStep(ucStep step)
		{
			// The folder the progress step recorded last is preferred; when it is null or empty,
			// the target folder from the saved folder settings is used.
			string sLastFolder = this.progressStep.LastFolder;
			(step as ucFinishStep).TargetFolder = string.IsNullOrEmpty(sLastFolder)
							? CommonLibrary.BaseClasses.BaseSettings<TargetFolderSettings>.GetSettings().TargetFolder
							: sLastFolder;
		}

		private void finishStep_ReInitApp(object sender, EventArgs e)
		{
			this.Init();
		}

		private void explorerStep_AfterStepChange(ucStep step, bool next)
		{
			// Runs on leaving in either direction, since the next flag is ignored, so going back
			// also copies the current selection.
			this.progressStep.Files = this.explorerStep.Files;
		}

		#endregion

		#region designer

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
			this.SuspendLayout();
			// 
			// Wizard
			// 
			this.Wizard.ForeColor = SystemColors.ControlText;
			this.Wizard.Size = new Size(784, 562);
			this.Wizard.StepBackground = Color.FromArgb(240, 240, 240);
			this.Wizard.StepHeaderBorderColor = Color.Silver;
			this.Wizard.StepControlBackgroundImage = Resources.paper_fibers_white;
			this.Wizard.StepHeadBackgroundImage = Resources.paper_fibers_white;
			this.Wizard.StepHeadColor = Color.LightGray;
			this.Wizard.StepHeadTextColor = Color.DimGray;
			this.Wizard.StepIcon = Resources.app;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(784, 562);
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MinimumSize = new Size(800, 600);
			this.Name = "MainForm";
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "MainForm";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
