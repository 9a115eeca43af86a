/*
 * Drives the EasyCR2Converter wizard steps through their real Windows Forms controls. It checks
 * converting raw photos, stopping, running a step again, storing settings, name collisions, output
 * formats, resizing and colour stretching. xUnit creates a new instance for each test, so the
 * constructor prepares the environment and sets the settings objects to a new user's defaults
 * before every test changes them. Controls are found by name through TestEnvironment.Find. A
 * conversion runs in the background, so tests poll until the wizard's Next button is enabled
 * again. They then check each FileItem's Status or the progress list, and the files written to
 * disk.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonLibrary.BaseClasses;
using CommonLibrary.BaseForms;
using CommonLibrary.Components.Steps;
using CommonLibrary.Forms;
using EasyCR2Converter;
using EasyCR2Converter.Components;
using Xunit;

namespace Tests
{
    public class ConverterTests
    {
        /// <summary>
        /// Conversion settings that the steps read and write; tests change them before a step runs
        /// and read them back afterwards.
        /// </summary>
        private readonly Settings settings = BaseSettings<Settings>.GetSettings();
        private readonly TargetFolderSettings target = BaseSettings<TargetFolderSettings>.GetSettings();

        public ConverterTests()
        {
            TestEnvironment.Prepare();
            // The defaults of a new user.
            settings.SaveImageFormat = "JPEG";
            settings.UseReSize = false;
            settings.AutoWhiteBalance = false;
            target.SaveInTarget = false;
            settings.ConfirmProgressCancel = true;
        }

        /// <summary>
        /// Builds a FileItem from a path, split by FileInfo into file name, directory and extension
        /// (with its leading dot); reading Length needs the file to exist, so photos are written
        /// before this is called.
        /// </summary>
        private static ucProgressStep.FileItem GetItem(string file)
        {
            FileInfo info = new FileInfo(file);
            return new ucProgressStep.FileItem { Name = info.Name, Path = info.DirectoryName, Extension = info.Extension, Length = info.Length };
        }

        /// <summary>
        /// Shows the progress step with the files in a wizard and waits until it is done.
        /// </summary>
        private static void Convert(params string[] files)
        {
            using (BaseWizardForm form = new BaseWizardForm())
            {
                form.Show();
                ucProgressStep step = new ucProgressStep { Files = files.Select(GetItem).ToList() };
                form.Wizard.AddStep(step);
                // Next stays disabled while the progress step converts, so its becoming enabled
                // marks the end of the run; only then is every file expected to report "Success".
                TestEnvironment.WaitUntil(() => TestEnvironment.Find<Button>(form, "btnNext").Enabled);
                Assert.All(step.Files, f => Assert.Equal("Success", f.Status));
            }
        }

        [Fact]
        public void MainFormConvertsTheSelectedRawPhotos()
        {
            // Two real raw photos and a text file with a raw extension, so the run has both
            // successful rows and a failed row.
            string photos = TestEnvironment.NewFolder();
            string output = TestEnvironment.NewFolder();
            TestEnvironment.WriteRawPhoto(photos, "first.cr2");
            TestEnvironment.WriteRawPhoto(photos, "second.cr2");
            File.WriteAllText(Path.Combine(photos, "broken.cr2"), string.Concat(Enumerable.Repeat("This is no raw photo. ", 100)));
            // Resizing to a longest side of 100 with no border; the first photo is then expected
            // at 100 by 75.
            settings.UseReSize = true;
            settings.AbsoluteSize = true;
            settings.MaxSize = 100;
            settings.Border = 0;

            using (MainForm form = new MainForm())
            {
                form.Show();
                Button next = TestEnvironment.Find<Button>(form, "btnNext");
                // These two clicks move past the pages before the folder tree, so CheckFolder can
                // find the folder there.
                next.PerformClick();
                next.PerformClick();
                TreeNode folder = TestEnvironment.CheckFolder(form, photos);
                folder.Expand();
                // The tree's order is not part of the check, so names are sorted before comparing.
                Assert.Equal(new[] { "broken.cr2", "first.cr2", "second.cr2" }, folder.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(n => n));
                next.PerformClick();
                TestEnvironment.Find<TextBox>(form, "tbTargetFolder").Text = output;
                TestEnvironment.Find<RadioButton>(form, "rbSaveInTarget").Checked = true;
                // Three more clicks reach the progress step, which starts converting at once; that
                // is why Next is disabled right after.
                next.PerformClick();
                next.PerformClick();
                next.PerformClick();
                Assert.False(next.Enabled);
                TestEnvironment.WaitUntil(() => next.Enabled);

                ListView rows = TestEnvironment.Find<ListView>(form, "lvProgress");
                // The progress list is virtual, so rows are read by index up to VirtualListSize,
                // keyed by the name column, with column 3 holding the status text.
                Dictionary<string, string> status = Enumerable.Range(0, rows.VirtualListSize)
                    .ToDictionary(i => rows.Items[i].Text, i => rows.Items[i].SubItems[3].Text);
                Assert.Equal("Success", status["first.cr2"]);
                Assert.Equal("Success", status["second.cr2"]);
                Assert.Equal("Unsupported file format or not RAW file", status["broken.cr2"]);
                // The failed file writes nothing, and the JPEG format replaces the raw extension
                // with ".jpg", so exactly two files are expected.
                Assert.Equal(new[] { "first.jpg", "second.jpg" }, Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(n => n));
                using (Image image = Image.FromFile(Path.Combine(output, "first.jpg")))
                {
                    Assert.Equal(ImageFormat.Jpeg, image.RawFormat);
                    Assert.Equal(new Size(100, 75), image.Size);
                }

                // Next moves on to the final page, whose link shows the target folder with a
                // trailing separator.
                next.PerformClick();
                Assert.Equal(output + Path.DirectorySeparatorChar, TestEnvironment.Find<Control>(form, "llTargetFolder").Text);
            }
        }

        [Fact]
        public void StopWithoutConfirmationCancelsTheFilesNotYetStarted()
        {
            // Without confirmation, Cancel stops the run without a dialog that would block the
            // test.
            settings.ConfirmProgressCancel = false;
            string folder = TestEnvironment.NewFolder();
            ucProgressStep step = new ucProgressStep { Files = new[] { "a.cr2", "b.cr2", "c.cr2" }.Select(n => GetItem(TestEnvironment.WriteRawPhoto(folder, n))).ToList() };
            using (BaseWizardForm form = TestEnvironment.ShowInWizard(step))
            {
                // Cancel is pressed right after the step is shown. The first file's status is not
                // checked; the second must be marked Canceled and the third must still be Wait.
                TestEnvironment.Find<Button>(step, "btnCancel").PerformClick();
                TestEnvironment.WaitUntil(() => TestEnvironment.Find<Button>(form, "btnNext").Enabled);

                Assert.Equal(new[] { "Canceled", "Wait" }, step.Files.Skip(1).Select(f => f.Status));
                Assert.Equal("Convert is Cnacelled. Click Next to continue...", TestEnvironment.Find<Label>(form, "lblBottomText").Text);
            }
        }

        [Fact]
        public void ProgressStepShownAgainCountsFromTheFirstFile()
        {
            string folder = TestEnvironment.NewFolder();
            ucProgressStep step = new ucProgressStep { Files = new[] { GetItem(TestEnvironment.WriteRawPhoto(folder, "photo.cr2")) }.ToList() };
            using (BaseWizardForm form = TestEnvironment.ShowInWizard(step))
            {
                Button next = TestEnvironment.Find<Button>(form, "btnNext");
                TestEnvironment.WaitUntil(() => next.Enabled);
                // Next and then Back shows the progress step again, which runs the same file a
                // second time and restarts its counter at the first file.
                next.PerformClick();
                TestEnvironment.Find<Button>(form, "btnBack").PerformClick();
                TestEnvironment.WaitUntil(() => next.Enabled);

                Assert.Equal("1 of 1", TestEnvironment.Find<Label>(step, "lblProgress").Text);
                Assert.Equal("Success", step.Files[0].Status);
            }
            // The first pass wrote photo.jpg, so the second pass took the counter name photo_1.jpg
            // instead of overwriting it.
            Assert.True(File.Exists(Path.Combine(folder, "photo_1.jpg")));
        }

        [Fact]
        public void ConversionSettingsStepStoresTheBalanceAndShowsTheNewSaveChoice()
        {
            // Demo mode starts off, so ticking the box later proves that Next stores the change.
            settings.UseDemoMode = false;
            ucConverterSettingsStep step = new ucConverterSettingsStep();
            using (BaseWizardForm form = TestEnvironment.ShowInWizard(step))
            using (Timer user = new Timer { Interval = 50 })
            {
                // In the settings dialog the user picks GIF and presses OK.
                user.Tick += delegate
                {
                    SettingsForm dialog = Application.OpenForms.OfType<SettingsForm>().FirstOrDefault();
                    // Ticks before the dialog opens, or after it closes, find nothing and do
                    // nothing.
                    if (dialog != null)
                    {
                        TestEnvironment.Find<ComboBox>(dialog, "cbFormat").SelectedItem = "GIF";
                        TestEnvironment.Find<Button>(dialog, "btnOk").PerformClick();
                    }
                };
                user.Start();
                TestEnvironment.Click(TestEnvironment.Find<Control>(step, "lncChangeSaveParams"));
                // The label is refreshed from the format just chosen in the dialog.
                Assert.Equal("The files will be saved as a GIF at 100% quality.", TestEnvironment.Find<Label>(step, "lblFormatSave").Text);

                TestEnvironment.Find<CheckBox>(step, "cbAutoWhiteBalance").Checked = true;
                TestEnvironment.Find<CheckBox>(step, "cbDemoMode").Checked = true;
                // Next writes the step's choices into the settings, which are checked once the
                // form is disposed.
                TestEnvironment.Find<Button>(form, "btnNext").PerformClick();
            }

            Assert.Equal("GIF", settings.SaveImageFormat);
            Assert.True(settings.AutoWhiteBalance);
            Assert.True(settings.UseDemoMode);
        }

        [Fact]
        public void ResizeSettingsStepStoresItsChoicesAndShowsThemAgain()
        {
            // Absolute sizing starts on, so choosing the percentage button must turn it off in the
            // stored settings.
            settings.AbsoluteSize = true;
            ucResizeSettingsStep step = new ucResizeSettingsStep();
            using (BaseWizardForm form = TestEnvironment.ShowInWizard(step))
            {
                TestEnvironment.Find<CheckBox>(step, "cbResize").Checked = true;
                TestEnvironment.Find<RadioButton>(step, "rbPercentage").Checked = true;
                TestEnvironment.Find<NumericUpDown>(step, "nudPercentage").Value = 40;
                TestEnvironment.Find<NumericUpDown>(step, "nudBorder").Value = 5;
                TestEnvironment.Find<Button>(form, "btnNext").PerformClick();
                Assert.True(settings.UseReSize);
                Assert.False(settings.AbsoluteSize);
                Assert.Equal(40, settings.Percentage);
                Assert.Equal(5, settings.Border);

                // Back shows the step again, which reloads its controls from the settings; with
                // percentage chosen, the maximum size box is disabled.
                TestEnvironment.Find<Button>(form, "btnBack").PerformClick();
                Assert.True(TestEnvironment.Find<RadioButton>(step, "rbPercentage").Checked);
                Assert.False(TestEnvironment.Find<NumericUpDown>(step, "nudMaxSize").Enabled);
                Assert.Equal(40, TestEnvironment.Find<NumericUpDown>(step, "nudPercentage").Value);
            }
        }

        [Fact]
        public void APhotoWhoseNameIsTakenGetsTheNextCounter()
        {
            string folder = TestEnvironment.NewFolder();
            string photo = TestEnvironment.WriteRawPhoto(folder, "photo.cr2");
            // The plain output name is already taken by an unrelated file, which must stay
            // untouched.
            File.WriteAllText(Path.Combine(folder, "photo.jpg"), "taken");

            // Converting the same photo twice takes the counters in order: photo_1.jpg and then
            // photo_2.jpg.
            Convert(photo, photo);

            Assert.Equal("taken", File.ReadAllText(Path.Combine(folder, "photo.jpg")));
            Assert.True(File.Exists(Path.Combine(folder, "photo_1.jpg")));
            Assert.True(File.Exists(Path.Combine(folder, "photo_2.jpg")));
        }

        [Theory]
        [InlineData("bmp", "bmp", "Bmp")]
        [InlineData("GIF", "gif", "Gif")]
        [InlineData("JPEG", "jpg", "Jpeg")]
        [InlineData("TIFF", "tiff", "Tiff")]
        public void PhotosAreSavedInTheChosenFormat(string format, string extension, string imageFormat)
        {
            string folder = TestEnvironment.NewFolder();
            settings.SaveImageFormat = format;
            // Saving in the target folder sends the output there, so the file is looked up by the
            // chosen format's extension, for example JPEG becomes photo.jpg.
            target.SaveInTarget = true;
            target.TargetFolder = TestEnvironment.NewFolder();

            Convert(TestEnvironment.WriteRawPhoto(folder, "photo.cr2"));

            using (Image image = Image.FromFile(Path.Combine(target.TargetFolder, "photo." + extension)))
            {
                // InlineData holds only constants, so the expected ImageFormat is looked up
                // through reflection by the name of its static property and compared by Guid.
                Assert.Equal(((ImageFormat)typeof(ImageFormat).GetProperty(imageFormat).GetValue(null)).Guid, image.RawFormat.Guid);
            }
        }

        [Fact]
        public void ResizeByPercentage()
        {
            settings.AbsoluteSize = false;
            settings.Percentage = 25;
            settings.Border = 0;

            // 25 percent of 640 by 480 gives 160 by 120.
            Assert.Equal(new Size(160, 120), ucProgressStep.ResizeImage(new Bitmap(640, 480)).Size);
        }

        [Fact]
        public void ResizeByTheLongestSideWithABorder()
        {
            settings.AbsoluteSize = true;
            settings.MaxSize = 100;
            settings.Border = 10;
            // An odd height keeps the width ratio from being a whole number; the black fill lets
            // the border be told apart from the picture.
            Bitmap portrait = new Bitmap(2000, 3001);
            using (Graphics g = Graphics.FromImage(portrait))
            {
                g.Clear(Color.Black);
            }

            Bitmap resized = ucProgressStep.ResizeImage(portrait);

            // The width is rounded up: (100 * 2000 + 3000) / 3001 = 67.
            Assert.Equal(new Size(67, 100), resized.Size);
            // The white border is drawn inside the 67 by 100 result: points within 10 pixels of an
            // edge, such as x 5 or y 95, are white, while the centre keeps the black of the
            // picture.
            Assert.Equal(Color.White.ToArgb(), resized.GetPixel(5, 50).ToArgb());
            Assert.Equal(Color.White.ToArgb(), resized.GetPixel(33, 95).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), resized.GetPixel(33, 50).ToArgb());
        }

        [Fact]
        public void ColourStretchMapsTheClippedRangeOntoTheFullRange()
        {
            // Grey levels 50 to 149, one pixel each.
            Bitmap image = new Bitmap(10, 10);
            for (int i = 0; i < 100; i++)
            {
                // Filled row by row, so (0,0) has level 50, (1,0) level 51, (0,5) level 100 and
                // (9,9) level 149.
                image.SetPixel(i % 10, i / 10, Color.FromArgb(50 + i, 50 + i, 50 + i));
            }

            // 1% of 100 pixels is one pixel clipped at each end: levels 51 to 149 stretch to 0-255.
            Bitmap stretched = image.StretchColorLevel(1.0, 1.0);

            // Level 50 is clipped and level 51 is the new bottom, so both become black; level 100
            // maps to (100 - 51) × 255 / 98 = 127.5, which is expected as 128.
            Assert.Equal(Color.FromArgb(0, 0, 0), stretched.GetPixel(0, 0));
            Assert.Equal(Color.FromArgb(0, 0, 0), stretched.GetPixel(1, 0));
            Assert.Equal(Color.FromArgb(128, 128, 128), stretched.GetPixel(0, 5));
            Assert.Equal(Color.FromArgb(255, 255, 255), stretched.GetPixel(9, 9));
            // Clipping 100 percent leaves no range to stretch, and the same bitmap object comes
            // back unchanged.
            Assert.Same(image, image.StretchColorLevel(100, 1.0));
        }
    }
}
