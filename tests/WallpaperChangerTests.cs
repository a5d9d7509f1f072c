/*
 * Tests that drive the wallpaper program through its settings window, `SettingsForm`. Each test
 * saves a `Wallpapers` object, opens a form with `Start`, and works the named controls and
 * handlers. It then checks the controls, the reloaded settings, the registry and the user32 log.
 * The constructor clears the settings file and moves the current directory to a scratch folder. It
 * also records how long the user32 log already is, so `User32Calls` and `WaitForChange` see only
 * this test's calls. `Dispose` closes every form and puts the directory and files back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using WallpaperChanger;
using Xunit;

namespace LORVOLIA.Tests
{
    /// <summary>
    /// The program's jobs through its settings window, on the desktop stand-ins that stubs/desktop.sh
    /// sets up (user32 log, registry keys, update server).
    /// </summary>
    public class WallpaperChangerTests : IDisposable
    {
        /// <summary>
        /// Deleted in both the constructor and `Dispose`, so a test that saves nothing (like the
        /// defaults test) finds no settings left from an earlier test.
        /// </summary>
        private static readonly string SettingsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Brightfield", "Wallpaper Changer", "Wallpapers.xml");
        /// <summary>
        /// Bitmap the change path is expected to write under the local app-data folder. Tests look
        /// for its path in the user32 log and read it back to check its size.
        /// </summary>
        private static readonly string WallpaperFile = Path.Combine(Application.LocalUserAppDataPath, "Brightfield_Wallpaper.bmp");
        /// <summary>
        /// Scratch folder for one test. It is the current directory while the test runs and is
        /// removed recursively in `Dispose`, together with every file `Image` wrote into it.
        /// </summary>
        private readonly string _folder = Repo.NewFolder();
        private readonly string _startFolder = Environment.CurrentDirectory;
        private readonly string _user32Log = Environment.GetEnvironmentVariable("USER32_LOG");
        /// <summary>
        /// Byte length of the log when the test began, or 0 if the log is missing. For example, if
        /// the log is 1200 bytes at construction, `User32Calls` reads from byte 1200 on, so calls
        /// made by earlier tests never count.
        /// </summary>
        private readonly long _logStart;
        /// <summary>
        /// Holds every form `Start` opened. Forms hidden by OK or Cancel stay here until `Dispose`
        /// disposes them.
        /// </summary>
        private readonly List<SettingsForm> _forms = new List<SettingsForm>();

        /// <summary>
        /// The settings file is deleted before any `Start`, so a form only sees settings the test
        /// saves afterwards.
        /// </summary>
        public WallpaperChangerTests()
        {
            File.Delete(SettingsFile);
            Environment.CurrentDirectory = _folder;
            _logStart = File.Exists(_user32Log) ? new FileInfo(_user32Log).Length : 0;
        }

        /// <summary>
        /// Restores the directory captured at construction. This also undoes tests that moved the
        /// current directory to `/proc`.
        /// </summary>
        public void Dispose()
        {
            _forms.ForEach(form => form.Dispose());
            Environment.CurrentDirectory = _startFolder;
            Directory.Delete(_folder, true);
            File.Delete(SettingsFile);
        }

        /// <summary>
        /// Creates, records and shows a form. Tests save their `Wallpapers` first, because the
        /// assertions right after `Start` expect the saved settings to be in place already.
        /// </summary>
        private SettingsForm Start()
        {
            SettingsForm form = new SettingsForm();
            _forms.Add(form);
            form.Show();
            return form;
        }

        /// <summary>
        /// Writes a blank PNG of `width`×`height` (40×30 by default) whatever the extension, so
        /// "a.JPG" also holds PNG data. A name such as "deeper/c.gif" gets its subfolder created
        /// first.
        /// </summary>
        private string Image(string name, int width = 40, int height = 30)
        {
            string path = Path.Combine(_folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (Bitmap bitmap = new Bitmap(width, height))
            {
                bitmap.Save(path, ImageFormat.Png);
            }
            return path;
        }

        /// <summary>
        /// Opens the log with `FileShare.ReadWrite` so it can be read while another writer keeps it
        /// open. It seeks to `_logStart` and returns only the text logged since the test began.
        /// </summary>
        private string User32Calls()
        {
            using (FileStream stream = new FileStream(_user32Log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                stream.Position = _logStart;
                return new StreamReader(stream).ReadToEnd();
            }
        }

        private static T Get<T>(SettingsForm form, string name)
        {
            return Ui.Get<T>(form, name);
        }

        /// <summary>
        /// Casts each playlist item to `Wallpaper` and takes its `FullPath`. An item of any other
        /// type would make the cast throw.
        /// </summary>
        private static string[] Playlist(SettingsForm form)
        {
            return Get<ListBox>(form, "uxPlaylistListBox").Items.Cast<Wallpaper>().Select(w => w.FullPath).ToArray();
        }

        [Fact]
        public void StartBringsBackThePlaylistAndTheOptions()
        {
            string first = Image("first.png");
            Wallpapers saved = new Wallpapers { Random = true, Sheduled = true, SheduledFrequency = 5, SheduledUnit = "Hour", Style = "Fit", PlaySound = true };
            saved.Items.Add(first);
            Wallpapers.Save(saved);

            SettingsForm form = Start();
            Assert.Equal(new[] { first }, Playlist(form));
            Assert.Equal("first.png", Get<ListBox>(form, "uxPlaylistListBox").Items[0].ToString());
            Assert.True(Get<CheckBox>(form, "uxRandomCheckBox").Checked);
            Assert.True(Get<CheckBox>(form, "uxPlaySoundCheckBox").Checked);
            Assert.False(Get<CheckBox>(form, "uxChangeOnStartupCheckBox").Checked);
            Assert.Equal("Fit", Get<ComboBox>(form, "uxWallpaperStyleComboBox").Text);
            Assert.Equal(5, Get<NumericUpDown>(form, "uxFrequencyNumericUpDown").Value);
            Timer timer = Get<Timer>(form, "uxChangePictureTimer");
            Assert.True(timer.Enabled);
            Assert.Equal(5 * 60 * 60 * 1000, timer.Interval);
            Assert.True(Get<NotifyIcon>(form, "uxNotifyIcon").Visible);
            Assert.Equal("1 item(s)", Get<Label>(form, "udFileCountLabel").Text);
        }

        [Fact]
        public void WithoutSavedSettingsTheDefaultsFitTheControls()
        {
            SettingsForm form = Start();
            Assert.Empty(Playlist(form));
            Assert.Equal("Minute", Get<ComboBox>(form, "uxUnitComboBox").Text);
            Assert.Equal("Stretch", Get<ComboBox>(form, "uxWallpaperStyleComboBox").Text);
            Assert.Equal(30, Get<NumericUpDown>(form, "uxFrequencyNumericUpDown").Value);
            Assert.False(Get<NumericUpDown>(form, "uxFrequencyNumericUpDown").Enabled);
        }

        [Theory]
        [InlineData(-10, "THIS TRIAL EXPIRES IN 20 DAYS")]
        [InlineData(-29, " - THIS TRIAL EXPIRES IN 1 DAY")]
        [InlineData(-40, "THIS TRIAL EXPIRED !")]
        public void TrialTextCountsTheDaysFromTheFirstStart(int firstStartDays, string text)
        {
            const string trialKey = "Software\\Brightfield\\Wallpaper Changer";
            object firstStart = Registry.CurrentUser.CreateSubKey(trialKey).GetValue("FirstStart");
            Registry.SetValue("HKEY_CURRENT_USER\\" + trialKey, "FirstStart", DateTime.Today.AddDays(firstStartDays).ToString("yyyy-MM-dd"));
            try
            {
                Assert.False(Registration.Check());
                SettingsForm form = Start();
                Assert.Equal(text, Get<Label>(form, "udTrialLabel").Text);
                Assert.True(Get<Button>(form, "uxRegistartionWallpaperButton").Visible);
            }
            finally
            {
                Registry.SetValue("HKEY_CURRENT_USER\\" + trialKey, "FirstStart", firstStart ?? DateTime.Today.ToString("yyyy-MM-dd"));
            }
        }

        [Fact]
        public void AddFilesAndFoldersThenDelete()
        {
            string single = Image("single.png");
            string pictures = Repo.NewFolder();
            foreach (string name in new[] { "a.JPG", "b.bmp", "notes.txt", "deeper/c.gif" })
            {
                // `Image` creates "deeper/c.gif" under `_folder`, so the move takes only the file
                // name. The next two lines then move `c.gif` into a `deeper` folder inside
                // `pictures`.
                File.Move(Image(name), Path.Combine(pictures, name.Replace("deeper/", "")));
            }
            Directory.CreateDirectory(Path.Combine(pictures, "deeper"));
            File.Move(Path.Combine(pictures, "c.gif"), Path.Combine(pictures, "deeper", "c.gif"));
            SettingsForm form = Start();
            ListBox playlist = Get<ListBox>(form, "uxPlaylistListBox");
            try
            {
                Ui.Run(() => Get<Button>(form, "uxAddSplitButton").PerformClick(), Ui.ChooseFile(single, "Open"));
                Assert.Equal(new[] { single }, Playlist(form));
                Ui.Run(() => Ui.Call(form, "uxAddFolderToolStripMenuItem_Click", null, EventArgs.Empty), Ui.ChooseHomeFolder(pictures));
                Ui.WaitFor(() => playlist.Items.Count == 3);
                Ui.Run(() => Ui.Call(form, "uxAddFolderAndSubfoldersToolStripMenuItem_Click", null, EventArgs.Empty), Ui.ChooseHomeFolder(pictures));
                Ui.WaitFor(() => playlist.Items.Count == 6);
            }
            finally
            {
                // Deleted in `finally` so a failed wait still removes the folder. The playlist
                // keeps only paths, so the checks below still pass.
                Directory.Delete(pictures, true);
            }
            // Sorted with ordinal comparison so the order does not depend on culture rules.
            Assert.Equal(new[] { "a.JPG", "a.JPG", "b.bmp", "b.bmp", "c.gif", "single.png" }, playlist.Items.Cast<object>().Select(i => i.ToString()).OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal("6 item(s)", Get<Label>(form, "udFileCountLabel").Text);

            // Items are captured before removal. Removing the selected indices 1 to 3 of six must
            // leave the objects that were at 0, 4 and 5, in that order.
            object[] items = playlist.Items.Cast<object>().ToArray();
            playlist.ClearSelected();
            playlist.SetSelected(1, true);
            playlist.SetSelected(2, true);
            playlist.SetSelected(3, true);
            Get<Button>(form, "uxRemoveLorvoliaSplitButton").PerformClick();
            Assert.Equal(new[] { items[0], items[4], items[5] }, playlist.Items.Cast<object>());
            Ui.Call(form, "uxDeleteAllFilesToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Empty(playlist.Items);
            Assert.Equal("0 item(s)", Get<Label>(form, "udFileCountLabel").Text);
        }

        [Fact]
        public void NoSecondFolderIsAskedForWhileASearchRuns()
        {
            SettingsForm form = Start();
            BackgroundWorker search = Get<BackgroundWorker>(form, "uxFolderReaderBackgroundWorker");
            using (System.Threading.ManualResetEvent release = new System.Threading.ManualResetEvent(false))
            {
                search.DoWork += delegate { release.WaitOne(); };
                Ui.Run(() => Ui.Call(form, "uxAddFolderToolStripMenuItem_Click", null, EventArgs.Empty), Ui.ChooseHomeFolder(_folder));
                Assert.True(search.IsBusy);
                Assert.Empty(Ui.Run(() => Ui.Call(form, "uxAddFolderAndSubfoldersToolStripMenuItem_Click", null, EventArgs.Empty)));
                // Released before waiting, so the worker finishes inside the `using` block and
                // before `Dispose` runs.
                release.Set();
                Ui.WaitFor(() => !search.IsBusy);
            }
        }

        [Fact]
        public void SelectingShowsTheInfoAndThePreviewInTheStyle()
        {
            string picture = Image("view.png", 200, 100);
            Wallpapers saved = new Wallpapers { Style = "Stretch" };
            saved.Items.Add(picture);
            Wallpapers.Save(saved);
            SettingsForm form = Start();

            Assert.Equal(picture, Get<Label>(form, "udFileLocationLabel").Text);
            Assert.Equal("PNG image", Get<Label>(form, "udFileTypeLabel").Text);
            Assert.Equal(new FileInfo(picture).Length + " bytes", Get<Label>(form, "udFileSizeLabel").Text);
            PictureBox preview = Get<PictureBox>(form, "uxDesktopPictureBox");
            Ui.WaitFor(() => preview.Image != null);
            Assert.Equal(preview.Size, preview.Image.Size);

            Get<ComboBox>(form, "uxWallpaperStyleComboBox").Text = "Tile";
            Assert.Null(preview.Image);
            Assert.NotNull(preview.BackgroundImage);
            Get<ComboBox>(form, "uxWallpaperStyleComboBox").Text = "Fit";
            Assert.Equal(new Size(preview.Width, preview.Width / 2), preview.Image.Size);
        }

        [Fact]
        public void BackgroundColourGoesToTheDesktop()
        {
            SettingsForm form = Start();
            Button colour = Get<Button>(form, "uxChangeBackgroundColorWallpaperButton");
            Color before = colour.BackColor;
            Ui.Run(() => Ui.Call(form, "uxChangeBackgroundColorWallpaperButton_Click", null, EventArgs.Empty), dialog =>
            {
                Control pick = Ui.Find<Control>(dialog, c => c.GetType().Name == "BaseColorControl").Controls[20];
                Ui.Call(pick, "OnClick", EventArgs.Empty);
                Ui.Press("OK")(dialog);
            });
            Assert.NotEqual(before, colour.BackColor);
            Assert.Contains(string.Format("SetSysColors element=1 color=#{0:X2}{1:X2}{2:X2}", colour.BackColor.R, colour.BackColor.G, colour.BackColor.B), User32Calls());
        }

        [Fact]
        public void OkSavesEverythingAndCancelThrowsTheChangesAway()
        {
            string picture = Image("saved.png");
            SettingsForm form = Start();
            Get<ListBox>(form, "uxPlaylistListBox").Items.Add(new Wallpaper(picture));
            Get<CheckBox>(form, "uxRandomCheckBox").Checked = true;
            Get<CheckBox>(form, "uxSheduleCheckBox").Checked = true;
            Get<CheckBox>(form, "uxStartProgramWithWindowsCheckBox").Checked = true;
            Get<ComboBox>(form, "uxUnitComboBox").Text = "Second";
            Get<NumericUpDown>(form, "uxFrequencyNumericUpDown").Value = 3;
            Assert.Equal(10, Get<NumericUpDown>(form, "uxFrequencyNumericUpDown").Value);
            Get<ComboBox>(form, "uxWallpaperStyleComboBox").Text = "Center";

            Get<Button>(form, "uxOkWallpaperButton").PerformClick();
            Assert.False(form.Visible);
            Wallpapers saved = Wallpapers.Load();
            Assert.Equal(new[] { picture }, saved.Items);
            Assert.True(saved.Random && saved.Sheduled && saved.StartProgramWhenWindowsStarts);
            Assert.Equal(new object[] { 10, "Second", "Center" }, new object[] { saved.SheduledFrequency, saved.SheduledUnit, saved.Style });
            Assert.Equal(10000, Get<Timer>(form, "uxChangePictureTimer").Interval);
            Assert.True(Get<Timer>(form, "uxChangePictureTimer").Enabled);
            using (RegistryKey run = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run"))
            {
                Assert.NotNull(run.GetValue("LORVOLIA Wallpaper Changer"));
            }

            Ui.Call(form, "uxSettingsToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.True(form.Visible);
            Get<CheckBox>(form, "uxRandomCheckBox").Checked = false;
            Get<CheckBox>(form, "uxSheduleCheckBox").Checked = false;
            Get<ListBox>(form, "uxPlaylistListBox").Items.Add(new Wallpaper(Image("unsaved.png")));
            Get<Button>(form, "uxCancelWallpaperButton").PerformClick();
            Assert.False(form.Visible);
            Assert.Equal(new[] { picture }, Playlist(form));
            Assert.True(Get<CheckBox>(form, "uxRandomCheckBox").Checked);
            Assert.True(Get<Timer>(form, "uxChangePictureTimer").Enabled);

            Ui.Call(form, "uxNotifyIcon_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Assert.True(form.Visible);
            Get<CheckBox>(form, "uxStartProgramWithWindowsCheckBox").Checked = false;
            Get<Button>(form, "uxOkWallpaperButton").PerformClick();
            using (RegistryKey run = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run"))
            {
                Assert.Null(run.GetValue("LORVOLIA Wallpaper Changer"));
            }
        }

        /// <summary>
        /// Minute × 2 gives 120,000 ms. Day × 30 would be 2,592,000,000 ms, which is more than
        /// `int.MaxValue` (2,147,483,647), so the interval is expected to stop at `int.MaxValue`.
        /// </summary>
        [Theory]
        [InlineData("Minute", 2, 120000)]
        [InlineData("Day", 30, int.MaxValue)]
        public void ScheduleSetsTheTimer(string unit, int frequency, int interval)
        {
            Wallpapers.Save(new Wallpapers { Sheduled = true, SheduledUnit = unit, SheduledFrequency = frequency });
            Assert.Equal(interval, Get<Timer>(Start(), "uxChangePictureTimer").Interval);
        }

        /// <summary>
        /// Counts every line starting with "SystemParametersInfo" since `_logStart`, so `changes`
        /// is cumulative within a test. It also waits until the change worker is idle, so files and
        /// settings are complete before the assertions.
        /// </summary>
        private void WaitForChange(SettingsForm form, int changes)
        {
            Ui.WaitFor(() => User32Calls().Split('\n').Count(l => l.StartsWith("SystemParametersInfo")) == changes && !Get<BackgroundWorker>(form, "uxChangePictureBackgroundWorker").IsBusy);
        }

        [Fact]
        public void ChangeNowTakesTheNextInTurnAndKeepsTheOrder()
        {
            string[] pictures = { Image("a.png", 50, 40), Image("b.png"), Image("c.png") };
            Wallpapers saved = new Wallpapers { Style = "Stretch" };
            saved.Items.AddRange(pictures);
            Wallpapers.Save(saved);
            SettingsForm form = Start();
            // As when the program starts from the Run key, the current directory is not writable.
            Environment.CurrentDirectory = "/proc";

            Ui.Call(form, "uxChangeWallpaperNowToolStripMenuItem_Click", null, EventArgs.Empty);
            WaitForChange(form, 1);
            Assert.Contains("SystemParametersInfo action=20 flags=3 file=" + WallpaperFile, User32Calls());
            using (Image written = System.Drawing.Image.FromFile(WallpaperFile))
            {
                Assert.Equal(new Size(50, 40), written.Size);
            }
            Assert.Equal(new[] { pictures[1], pictures[2], pictures[0] }, Wallpapers.Load().Items);
            Assert.Equal(pictures[0], Wallpapers.Load().LastWallpaperPath);
            using (RegistryKey desktop = Registry.CurrentUser.OpenSubKey("Control Panel\\Desktop"))
            {
                Assert.Equal(new object[] { "2", "0" }, new[] { desktop.GetValue("WallpaperStyle"), desktop.GetValue("TileWallpaper") });
            }

            // The schedule's tick changes it the same way.
            Ui.Call(form, "uxChangePictureTimer_Tick", null, EventArgs.Empty);
            // The second change is the log's second call, and it rotates the list again to c,a,b.
            WaitForChange(form, 2);
            Assert.Equal(new[] { pictures[2], pictures[0], pictures[1] }, Wallpapers.Load().Items);
        }

        [Fact]
        public void RandomNeverTakesTheLastOne()
        {
            string[] pictures = { Image("a.png"), Image("b.png") };
            Wallpapers saved = new Wallpapers { Random = true, LastWallpaperPath = pictures[0] };
            saved.Items.AddRange(pictures);
            Wallpapers.Save(saved);
            SettingsForm form = Start();
            for (int change = 1; change <= 3; change++)
            {
                string last = Wallpapers.Load().LastWallpaperPath;
                Ui.Call(form, "uxChangeWallpaperNowToolStripMenuItem_Click", null, EventArgs.Empty);
                WaitForChange(form, change);
                Ui.Call(form, "uxOkWallpaperButton_Click", null, EventArgs.Empty);
                Assert.NotEqual(last, Wallpapers.Load().LastWallpaperPath);
            }

            // A list that holds only the last one, twice, still changes.
            saved.Items = new List<string> { pictures[0], pictures[0] };
            Wallpapers.Save(saved);
            SettingsForm second = Start();
            Ui.Call(second, "uxChangeWallpaperNowToolStripMenuItem_Click", null, EventArgs.Empty);
            WaitForChange(second, 4);
        }

        [Theory]
        [InlineData("Fill")]
        [InlineData("Fit")]
        public void FillAndFitScaleTheWallpaperToTheScreen(string style)
        {
            Size screen = Screen.PrimaryScreen.Bounds.Size;
            string picture = style == "Fill" ? Image("small.png", 100, 100) : Image("large.png", screen.Width * 2, screen.Height);
            Wallpapers saved = new Wallpapers { Style = style, ChangeOnStartup = true };
            saved.Items.Add(picture);
            Wallpapers.Save(saved);

            // Change on startup: the window starts the change itself.
            SettingsForm form = Start();
            WaitForChange(form, 1);
            using (Image written = System.Drawing.Image.FromFile(WallpaperFile))
            {
                Size expected = style == "Fill" ? new Size(Math.Max(screen.Width, screen.Height), Math.Max(screen.Width, screen.Height)) : new Size(screen.Width, screen.Height / 2);
                Assert.Equal(expected, written.Size);
            }
        }

        [Fact]
        public void ClearSetsAnEmptyWallpaper()
        {
            SettingsForm form = Start();
            Environment.CurrentDirectory = "/proc";
            Ui.Call(form, "uxClearWallpaperToolStripMenuItem_Click", null, EventArgs.Empty);
            string empty = Path.Combine(Application.LocalUserAppDataPath, "empty.bmp");
            Assert.Contains("SystemParametersInfo action=20 flags=3 file=" + empty, User32Calls());
            Assert.True(File.Exists(empty));
        }

        [Fact]
        public void InfoShowsTheAboutBox()
        {
            SettingsForm form = Start();
            string version = null;
            Assert.Equal(new[] { "About", "About" }, Ui.Run(() =>
            {
                Get<Button>(form, "uxInfoWallpaperButton").PerformClick();
                Ui.Call(form, "uxInfoToolStripMenuItem_Click", null, EventArgs.Empty);
            }, about => { version = Ui.Find<Label>(about, l => l.Text.StartsWith("Version")).Text; Ui.Press("OK")(about); }));
            Assert.Equal("Version 1.0.0", version);
        }

        [Fact]
        public void UpdateButtonAndStartupCheckAskTheUpdateServer()
        {
            string title = null;
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            SettingsForm form = Start();
            Ui.Run(() => { Get<Button>(form, "uxCheckForUpdateWallpaperButton").PerformClick(); Ui.WaitFor(() => title != null); }, dialog => { title = dialog.Text; Ui.Press("No")(dialog); });
            Assert.Equal("New version available", title);

            Wallpapers.Save(new Wallpapers { CheckUpdateOnStartup = true });
            title = null;
            Ui.Run(() => { Start(); Ui.WaitFor(() => title != null); }, settings => { }, dialog => { title = dialog.Text; Ui.Press("No")(dialog); });
            Assert.Equal("New version available", title);
        }
    }
}
