/*
 * Shows a window whose option controls are bound to the user settings, and converts each listed
 * file with an external program on a background thread. Convert takes the non-blank lines of the
 * file box, and ConvertFiles works out each file's destination, probes its duration, builds the
 * arguments from the settings and waits until the process exits, runs past the time limit or a
 * stop is asked for. Progress lines read from the process's error stream update the status line,
 * and each outcome is logged and sent as a telemetry event. Settings can be exported to XML,
 * imported back or reset, after which the controls reread them.
 */
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.Extensibility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using FFMpegConverter.Properties;

namespace FFMpegConverter
{
    public class MainForm : Form
    {
        /// <summary>
        /// The choices for ColorSpaceType, by index. Each converts with ffmpeg's scale filter, which
        /// takes an untagged input as BT.601, and tags the output.
        /// </summary>
        internal static readonly List<ColorSpaceInfo> ColorSpaces = new List<ColorSpaceInfo>
        {
            new ColorSpaceInfo { Name = "BT.601", VideoFilter = "scale=out_color_matrix=bt601",
                ExtraOutputItems = new[] { "-colorspace smpte170m", "-color_primaries smpte170m", "-color_trc smpte170m" } },
            new ColorSpaceInfo { Name = "BT.709", VideoFilter = "scale=out_color_matrix=bt709",
                ExtraOutputItems = new[] { "-colorspace bt709", "-color_primaries bt709", "-color_trc bt709" } },
            new ColorSpaceInfo { Name = "BT.2020", VideoFilter = "scale=out_color_matrix=bt2020",
                ExtraOutputItems = new[] { "-colorspace bt2020nc", "-color_primaries bt2020", "-color_trc bt2020-10" } },
        };

        /// <summary>
        /// Maps the container named after "-f" to an output extension, and "matroska" is the one
        /// entry whose extension differs from its name; GetDestination keeps the source's extension
        /// for any other name.
        /// </summary>
        private static readonly Dictionary<string, string> Extensions = new Dictionary<string, string>
        {
            { "mp4", ".mp4" }, { "mov", ".mov" }, { "avi", ".avi" }, { "matroska", ".mkv" }, { "webm", ".webm" },
        };

        /// <summary>
        /// Matches a progress field such as "time=00:01:23.45", capturing hours (one or more
        /// digits), minutes and seconds with an optional fraction.
        /// </summary>
        private static readonly Regex TimePattern = new Regex(@"time=(\d+):(\d\d):(\d\d(?:\.\d+)?)");
        /// <summary>
        /// Shared by ExportTo and ImportFrom, so both write and read the same ExternalSettings
        /// layout.
        /// </summary>
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(ExternalSettings));

        /// <summary>
        /// With two columns, each AddSetting call fills one row: the setting's name as a label,
        /// then its control.
        /// </summary>
        private readonly TableLayoutPanel options = new TableLayoutPanel { Dock = DockStyle.Left, Width = 440, ColumnCount = 2, AutoScroll = true };
        private readonly TextBox filesBox = new TextBox { Dock = DockStyle.Top, Height = 160, Multiline = true, AcceptsReturn = true, WordWrap = false, ScrollBars = ScrollBars.Both, AllowDrop = true };
        private readonly TextBox logBox = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
        private readonly Label statusLine = new Label { Dock = DockStyle.Top, Height = 36 };
        private readonly Button convertButton = new Button { Text = "Convert", AutoSize = true };
        /// <summary>
        /// Internal so that tests can replace its channel; Outcome sets DisableTelemetry on it
        /// before each event.
        /// </summary>
        internal readonly TelemetryConfiguration telemetryConfiguration = TelemetryConfiguration.CreateDefault();
        private readonly TelemetryClient telemetry;
        /// <summary>
        /// Written on the UI thread by Stop and by closing the form, and read by the worker's wait
        /// loop, so volatile makes the worker see each change.
        /// </summary>
        private volatile bool stopRequested;
        /// <summary>
        /// Set when the window is closed during a run; the worker's completion callback then calls
        /// Close again.
        /// </summary>
        private bool closeWhenStopped;

        public MainForm()
        {
            var settings = Settings.Default;
            // While Update is set, Upgrade copies the values saved for a previous version of the
            // settings, and clearing the flag keeps that from happening again.
            if (settings.Update)
            {
                settings.Upgrade();
                settings.Update = false;
            }
            telemetryConfiguration.InstrumentationKey = settings.ikey;
            // The client is created only after the key is assigned, so its events go out under
            // that key.
            telemetry = new TelemetryClient(telemetryConfiguration);

            Text = "FFMpegConverter";
            ClientSize = new Size(1100, 720);
            // Size.Empty means no placement has been saved, as after a reset, and the window then
            // keeps the 1100×720 client size and default position.
            if (settings.WinSize != Size.Empty)
            {
                StartPosition = FormStartPosition.Manual;
                Location = settings.WinLocation;
                Size = settings.WinSize;
                WindowState = settings.WinState;
            }

            // Each name must match a property of Settings, since it becomes the binding's data
            // member; StartTests checks that every user setting except Update and the window
            // placement is bound here.
            AddSetting("CmdFormat", Choice(settings.Formats, ComboBoxStyle.DropDown), "Text");
            AddSetting("Preset", Choice(settings.Presets, ComboBoxStyle.DropDownList), "Text");
            AddSetting("Crf", new TextBox(), "Text");
            AddSetting("PixFmt", Choice(settings.PixelFormats, ComboBoxStyle.DropDownList), "Text");
            AddSetting("MeMethod", Choice(settings.ME_Methods, ComboBoxStyle.DropDownList), "Text");
            AddSetting("Bf", Number(), "Value");
            AddSetting("StripAudio", new CheckBox(), "Checked");
            AddSetting("AudioOption", Choice(settings.AudioOptions, ComboBoxStyle.DropDown), "Text");
            AddSetting("AudioNormalization", new CheckBox(), "Checked");
            AddSetting("AudioFilter", new TextBox(), "Text");
            AddSetting("AutoDeinterlace", new CheckBox(), "Checked");
            AddSetting("CropEnable", new CheckBox(), "Checked");
            // Mono's Binding converts a Rectangle with no culture, which its RectangleConverter can't do.
            var cropRect = AddSetting("CropRect", new TextBox(), "Text");
            var rectangles = TypeDescriptor.GetConverter(typeof(Rectangle));
            cropRect.Format += (sender, e) => e.Value = rectangles.ConvertToString(null, CultureInfo.CurrentCulture, e.Value);
            cropRect.Parse += (sender, e) => e.Value = rectangles.ConvertFromString(null, CultureInfo.CurrentCulture, (string)e.Value);
            AddSetting("Scale", new CheckBox(), "Checked");
            AddSetting("Width", Number(), "Value");
            AddSetting("Height", Number(), "Value");
            AddSetting("EnableColorSpaceConversion", new CheckBox(), "Checked");
            // Bound by SelectedIndex, so the saved number is an index into ColorSpaces, and
            // BuildArguments reads the same list with it; the list's order gives the saved value
            // its meaning.
            AddSetting("ColorSpaceType", Choice(ColorSpaces, ComboBoxStyle.DropDownList), "SelectedIndex");
            AddSetting("FastStart", new CheckBox(), "Checked");
            AddSetting("HapChuncks", Number(), "Value");
            AddSetting("HapCompressor", new TextBox(), "Text");
            AddSetting("OutputPath", new TextBox(), "Text");
            AddSetting("MaxConversionMinutes", Number(), "Value");
            AddSetting("UseShellExecute", new CheckBox(), "Checked");
            // The list shows the enum's names, and the binding, with formatting on, converts the
            // chosen name back to a DeleteFileOptions value.
            AddSetting("DeleteFileOption", Choice(Enum.GetValues(typeof(DeleteFileOptions)), ComboBoxStyle.DropDownList), "Text");
            AddSetting("AllowDataCollection", new CheckBox(), "Checked");

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            var stopButton = new Button { Text = "Stop", AutoSize = true };
            var exportButton = new Button { Text = "Export…", AutoSize = true };
            var importButton = new Button { Text = "Import…", AutoSize = true };
            var resetButton = new Button { Text = "Reset", AutoSize = true };
            buttons.Controls.AddRange(new Control[] { convertButton, stopButton, exportButton, importButton, resetButton });
            // Stop only raises the flag; the worker notices it within one 250 ms wait and then
            // kills the process.
            convertButton.Click += (sender, e) => StartConversion();
            stopButton.Click += (sender, e) => stopRequested = true;
            exportButton.Click += (sender, e) => Export();
            importButton.Click += (sender, e) => Import();
            resetButton.Click += (sender, e) => Reset();
            // Only file drops are accepted, as copies; any other data shows the no-drop effect.
            filesBox.DragEnter += (sender, e) => e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
            filesBox.DragDrop += (sender, e) =>
            {
                // Each dropped path goes on its own line, the form StartConversion reads back from
                // filesBox.Lines.
                foreach (var path in (string[])e.Data.GetData(DataFormats.FileDrop))
                    filesBox.AppendText(path + Environment.NewLine);
            };

            // Docked controls are laid out from the last added to the first, so options takes the
            // left edge, filesBox, the buttons and the status line stack down from the top of what
            // remains, and logBox fills the rest.
            Controls.Add(logBox);
            Controls.Add(statusLine);
            Controls.Add(buttons);
            Controls.Add(filesBox);
            Controls.Add(options);
        }

        /// <summary>
        /// With formatting on and OnPropertyChanged, each edit is converted and written to
        /// Settings.Default at once rather than when focus leaves; the returned binding lets a
        /// caller add its own Format and Parse handlers.
        /// </summary>
        private Binding AddSetting(string setting, Control control, string property)
        {
            options.Controls.Add(new Label { Text = setting, AutoSize = true, Anchor = AnchorStyles.Left });
            control.Dock = DockStyle.Fill;
            options.Controls.Add(control);
            return control.DataBindings.Add(property, Settings.Default, setting, true, DataSourceUpdateMode.OnPropertyChanged);
        }

        private static ComboBox Choice(IEnumerable items, ComboBoxStyle style)
        {
            // DropDown allows text that isn't in the list, as for command formats, while
            // DropDownList allows only the listed items; the wide drop-down shows long entries in
            // full.
            var combo = new ComboBox { DropDownStyle = style, DropDownWidth = 640 };
            foreach (var item in items)
                combo.Items.Add(item);
            // Mono's ComboBox raises no TextChanged when its selection changes, so the binding is written
            // here; this also assigns a default, which Mono's settings provider would save as empty.
            combo.SelectedIndexChanged += (sender, e) =>
            {
                foreach (Binding binding in combo.DataBindings)
                    binding.WriteValue();
            };
            return combo;
        }

        private static NumericUpDown Number()
        {
            // The lower bound of -2 allows the value that ffmpeg's scale filter reads as "keep the
            // aspect ratio with an even size": a 300×200 crop scaled to 150:-2 becomes 150×100.
            return new NumericUpDown { Minimum = -2, Maximum = 100000 };
        }

        /// <summary>
        /// Shows the settings' current values in their controls, after an import or a reset.
        /// </summary>
        private void ShowSettings()
        {
            // ReadValue copies each setting into its control, since the controls don't change on
            // their own when the settings change in code.
            foreach (Control control in options.Controls)
                foreach (Binding binding in control.DataBindings)
                    binding.ReadValue();
        }

        private void StartConversion()
        {
            // The list is read here on the UI thread, and the worker gets only this array.
            var files = filesBox.Lines.Where(line => !string.IsNullOrWhiteSpace(line)).ToArray();
            stopRequested = false;
            // A disabled Convert button is what OnFormClosing takes to mean that a run is in
            // progress.
            convertButton.Enabled = false;
            // A background thread doesn't keep the application running; once the list is done, the
            // button is enabled again on the UI thread and a close requested meanwhile is carried
            // out.
            new Thread(() =>
            {
                ConvertFiles(files);
                OnUI(() =>
                {
                    convertButton.Enabled = true;
                    if (closeWhenStopped)
                        Close();
                });
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Works through the files in order, reading the settings' current values for each file; a
        /// missing source or one that would overwrite itself is logged and skipped, and a stop ends
        /// the whole list.
        /// </summary>
        internal void ConvertFiles(IEnumerable<string> files)
        {
            var settings = Settings.Default;
            foreach (var source in files)
            {
                if (!File.Exists(source))
                {
                    Outcome(nameof(Resources.SourceFileDoesntExist), source);
                    continue;
                }
                var destination = GetDestination(source, settings.CmdFormat, settings.OutputPath);
                // Full paths let a relative and an absolute spelling of one file compare equal,
                // and the comparison ignores case, so "Clip.MP4" and "clip.mp4" count as the same
                // file.
                if (string.Equals(Path.GetFullPath(source), Path.GetFullPath(destination), StringComparison.OrdinalIgnoreCase))
                {
                    Outcome(nameof(Resources.SkippedSourceAndDestSame), source);
                    continue;
                }
                // Duration is zero when the probe gives no number, which makes ShowProgress skip
                // its estimate; StartTime serves both the time limit and the estimate.
                var info = new VideoFileInfo { Duration = ProbeDuration(source), StartTime = DateTime.Now };
                // Error output can be redirected only without the shell, so with UseShellExecute
                // on, the program shows its own window and no progress reaches the status line.
                var startInfo = new ProcessStartInfo(settings.ConversionProg, BuildArguments(settings, source, destination))
                {
                    UseShellExecute = settings.UseShellExecute,
                    RedirectStandardError = !settings.UseShellExecute,
                    CreateNoWindow = !settings.UseShellExecute,
                };
                // A limit of zero minutes ends the wait after the first 250 ms poll, and the run
                // is then killed.
                var limit = TimeSpan.FromMinutes(settings.MaxConversionMinutes);
                using (var process = Process.Start(startInfo))
                {
                    if (!settings.UseShellExecute)
                    {
                        // These events come in on a thread-pool thread, one line at a time and
                        // null at the end of the stream.
                        process.ErrorDataReceived += (sender, e) => ShowProgress(source, info, e.Data);
                        process.BeginErrorReadLine();
                    }
                    // Polls every 250 ms and leaves the loop when the process exits, a stop is
                    // asked for or the elapsed time passes the limit.
                    while (!stopRequested && !process.WaitForExit(250) && DateTime.Now - info.StartTime <= limit)
                    {
                    }
                    // A process still running here was stopped or ran out of time; the WaitForExit
                    // that follows waits for it to end and for the redirected error stream to
                    // finish.
                    var killed = !process.HasExited;
                    if (killed)
                        process.Kill();
                    process.WaitForExit();
                    // Checked before the other outcomes, so a stopped run logs only StoppedInUI
                    // and the files after it are never started.
                    if (stopRequested)
                    {
                        Outcome(nameof(Resources.StoppedInUI));
                        return;
                    }
                    // Outcomes are tested in order: killed, then a non-zero exit code, then
                    // deletion; since && binds tighter than ||, the dialog appears only when the
                    // option is Ask.
                    if (killed)
                        Outcome(nameof(Resources.TimedOut), source);
                    else if (process.ExitCode != 0)
                        Outcome(nameof(Resources.FailedError), source, process.ExitCode);
                    else if (settings.DeleteFileOption == DeleteFileOptions.Always
                        || settings.DeleteFileOption == DeleteFileOptions.Ask && AskToDelete(source, destination))
                    {
                        File.Delete(source);
                        Outcome(nameof(Resources.ConvertedOriginalDeleted), source);
                    }
                    else
                        Outcome(nameof(Resources.Converted), source);
                }
            }
        }

        /// <summary>
        /// The source's name, in OutputPath or else the source's folder, with the extension of the
        /// container that the command's "-f" names; without one, the source's own extension.
        /// </summary>
        internal static string GetDestination(string source, string cmdFormat, string outputPath)
        {
            // "-f" must start a token, and the first such one wins; without one, group 1 is empty,
            // which matches no key. "… -y -f mp4 "{1}"" gives "mp4" and so ".mp4", and "-f
            // matroska" gives ".mkv".
            var format = Regex.Match(cmdFormat, @"(?<!\S)-f\s+(\w+)").Groups[1].Value;
            var extension = Extensions.TryGetValue(format, out var known) ? known : Path.GetExtension(source);
            // For example, "videos/clip.avi" with a format ending in "-f mov" and no output path
            // gives "videos/clip.mov".
            var folder = string.IsNullOrEmpty(outputPath) ? Path.GetDirectoryName(source) : outputPath;
            return Path.Combine(folder, Path.GetFileNameWithoutExtension(source) + extension);
        }

        /// <summary>
        /// CmdFormat is a composite format string: {0} source, {1} destination, {2} preset, {3}
        /// crf, {4} pixel format, {5} the extra options built here, {6} motion estimation method,
        /// {7} b-frames and {8} the HAP options; a format uses only the slots it names.
        /// </summary>
        internal static string BuildArguments(Settings settings, string source, string destination)
        {
            var colorSpace = settings.EnableColorSpaceConversion ? ColorSpaces[settings.ColorSpaceType] : null;
            var filters = new List<string>();
            // Filters run in list order, so deinterlacing comes first and scaling sizes the
            // cropped frame: a 300×200 crop of 320×240 scaled to 150:-2 comes out 150×100.
            if (settings.AutoDeinterlace)
                filters.Add("yadif=deint=interlaced");
            if (settings.CropEnable)
            {
                var crop = settings.CropRect;
                filters.Add($"crop={crop.Width}:{crop.Height}:{crop.X}:{crop.Y}");
            }
            if (settings.Scale)
                filters.Add($"scale={settings.Width}:{settings.Height}");
            if (colorSpace != null)
                filters.Add(colorSpace.VideoFilter);

            var extra = new List<string>();
            // Either the NoAudio options or the audio options, plus the loudness filter when
            // normalization is on, never both.
            if (settings.StripAudio)
                extra.Add(settings.NoAudio);
            else
            {
                extra.Add(settings.AudioOption);
                if (settings.AudioNormalization)
                    extra.Add("-af " + settings.AudioFilter);
            }
            // All filters join into one comma-separated -vf chain, and only when at least one is
            // set.
            if (filters.Count > 0)
                extra.Add("-vf " + string.Join(",", filters));
            if (colorSpace?.ExtraOutputItems != null)
                extra.AddRange(colorSpace.ExtraOutputItems);
            if (settings.FastStart)
                extra.Add("-movflags +faststart");

            // Always built, but it reaches the arguments only through formats that use {8}.
            var hap = $"-chunks {settings.HapChuncks} -compressor {settings.HapCompressor}";
            var arguments = string.Format(settings.CmdFormat, source, destination, settings.Preset, settings.Crf,
                settings.PixFmt, string.Join(" ", extra), settings.MeMethod, settings.Bf, hap);
            // Input items must come before the first "-i " to apply to the input; without one,
            // IndexOf gives -1 and Math.Max puts them at the start.
            if (colorSpace?.ExtraInputItems != null)
                arguments = arguments.Insert(Math.Max(0, arguments.IndexOf("-i ")), string.Join(" ", colorSpace.ExtraInputItems) + " ");
            return arguments;
        }

        /// <summary>
        /// Asks the probe program for the container duration alone, printed as a bare number of
        /// seconds, and gives zero when the output doesn't parse as a number.
        /// </summary>
        private static TimeSpan ProbeDuration(string source)
        {
            var startInfo = new ProcessStartInfo(Settings.Default.ProbeProgram,
                $"-v error -show_entries format=duration -of default=noprint_wrappers=1:nokey=1 \"{source}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                CreateNoWindow = true,
            };
            using (var probe = Process.Start(startInfo))
            {
                // The output is read to the end before waiting, so the probe can't block on a full
                // output pipe while this thread waits for it to exit.
                var output = probe.StandardOutput.ReadToEnd();
                probe.WaitForExit();
                return double.TryParse(output.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds)
                    ? TimeSpan.FromSeconds(seconds) : TimeSpan.Zero;
            }
        }

        /// <summary>
        /// Estimates the end time from the share done so far. With a 60 s duration and
        /// "time=00:00:15.00", done is 0.25; if 10 s have passed, the total is 10 / 0.25 = 40 s, so
        /// the estimated end is StartTime plus 40 s.
        /// </summary>
        private void ShowProgress(string source, VideoFileInfo info, string line)
        {
            var match = TimePattern.Match(line ?? string.Empty);
            if (!match.Success)
                return;
            info.CurrentTime = TimeSpan.FromHours(int.Parse(match.Groups[1].Value))
                + TimeSpan.FromMinutes(int.Parse(match.Groups[2].Value))
                + TimeSpan.FromSeconds(double.Parse(match.Groups[3].Value, CultureInfo.InvariantCulture));
            var done = info.Duration > TimeSpan.Zero ? info.CurrentTime.TotalSeconds / info.Duration.TotalSeconds : 0;
            // Lines that arrive while the duration or the position is still zero leave the status
            // line as it is, and this also avoids dividing by zero.
            if (done <= 0)
                return;
            info.EndTime = info.StartTime + TimeSpan.FromTicks((long)((DateTime.Now - info.StartTime).Ticks / done));
            var text = string.Format(Resources.Converting, source,
                string.Format("{0:0}% done, ending about {1:T}", done * 100, info.EndTime));
            // BeginInvoke posts the update without waiting, so reading the error stream is not
            // held up by the UI thread.
            BeginInvoke((Action)(() => statusLine.Text = text));
        }

        private bool AskToDelete(string source, string destination)
        {
            var answer = DialogResult.No;
            // OnUI waits for the dialog, so the answer is set before it is read; No stays the
            // answer unless Yes is clicked.
            OnUI(() => answer = MessageBox.Show(this, string.Format(Resources.WouldYouLikeToDelete, source, destination),
                Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question));
            return answer == DialogResult.Yes;
        }

        /// <summary>
        /// Logs a file's outcome, the message of that name, and sends it as an event while
        /// AllowDataCollection is on.
        /// </summary>
        private void Outcome(string name, params object[] args)
        {
            // Set just before each event, so a change to AllowDataCollection applies to the next
            // outcome.
            telemetryConfiguration.DisableTelemetry = !Settings.Default.AllowDataCollection;
            telemetry.TrackEvent(name);
            // The resource name serves both as the event name and as the key of the message, whose
            // placeholders the args fill.
            Log(Resources.ResourceManager.GetString(name, Resources.Culture), args);
        }

        private void Log(string message, params object[] args)
        {
            var text = string.Format(message, args);
            // A newline is added only when the message doesn't already end with one.
            OnUI(() => logBox.AppendText(text.EndsWith("\n") ? text : text + Environment.NewLine));
        }

        private void OnUI(Action action)
        {
            // Invoke runs the action on the UI thread and waits for it to finish, which
            // AskToDelete needs in order to read the answer it sets.
            if (InvokeRequired)
                Invoke(action);
            else
                action();
        }

        private void Export()
        {
            using (var dialog = new SaveFileDialog { Filter = "XML files|*.xml|All files|*.*" })
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    ExportTo(dialog.FileName);
        }

        private void Import()
        {
            using (var dialog = new OpenFileDialog { Filter = "XML files|*.xml|All files|*.*" })
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    ImportFrom(dialog.FileName);
        }

        internal void ExportTo(string path)
        {
            // Settings.Default is handed to a new ExternalSettings object, which is then
            // serialized; File.Create replaces any existing file.
            var external = new ExternalSettings();
            external.ImportSettings(Settings.Default);
            using (var stream = File.Create(path))
                Serializer.Serialize(stream, external);
        }

        internal void ImportFrom(string path)
        {
            // A file that can't be deserialized throws before anything is saved.
            using (var stream = File.OpenRead(path))
                ((ExternalSettings)Serializer.Deserialize(stream)).ExportSettings(Settings.Default);
            // Saving makes the imported values persist, and ShowSettings then brings them into the
            // controls.
            Settings.Default.Save();
            ShowSettings();
        }

        internal void Reset()
        {
            // Restores and stores the defaults; the bindings are reread afterwards so the controls
            // show them.
            Settings.Default.Reset();
            Log(Resources.ResetConfig);
            ShowSettings();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // A running conversion is stopped first; the window closes once it has.
            if (!convertButton.Enabled)
            {
                stopRequested = closeWhenStopped = true;
                e.Cancel = true;
                return;
            }
            // When the window is minimized or maximized, RestoreBounds holds its normal placement,
            // so the next start opens with that and WinState brings back the state.
            var bounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
            Settings.Default.WinLocation = bounds.Location;
            Settings.Default.WinSize = bounds.Size;
            Settings.Default.WinState = WindowState;
            Settings.Default.Save();
            // Flush sends any events still buffered before the process ends.
            telemetry.Flush();
        }
    }
}
