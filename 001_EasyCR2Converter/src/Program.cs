/*
 * Sets up logging and visual styles, shows the language picker on first start only and records
 * that the first start is over, then runs the main wizard form.
 */
namespace EasyCR2Converter
{
	using System;
	using System.Windows.Forms;
	using CommonLibrary.BaseClasses;
	using CommonLibrary.Forms;
	using CommonLibrary.GlobalException;
	using EasyCR2Converter.Components;

	internal static class Program
	{
		/// <summary>
		///     The main entry point for the application.
		/// </summary>
		[STAThread]
		private static void Main()
		{
			ErrorsCather catcher = new ErrorsCather();

			// Set log level to all
			Log.GetInstance().GetSettings().WriteLevel = Log.LogLevels.All;

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			// The language is chosen before MainForm is built, because the step constructors
			// translate their captions.
			if (BaseSettings<Settings>.GetSettings().FirstStart)
			{
				using (LanguageForm frm = new LanguageForm())
				{
					frm.ShowDialog();
				}

				// The flag is cleared however the dialog was closed, so the picker does not appear
				// again once this is saved.
				BaseSettings<Settings>.GetSettings().FirstStart = false;
				BaseSettings<Settings>.GetSettings().Save();
			}

			Application.Run(new MainForm());
		}
	}
}
