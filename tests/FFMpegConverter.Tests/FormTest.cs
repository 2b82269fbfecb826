/*
 * Gives each test a fresh temp folder and the default settings, and, through Open, a shown
 * MainForm; Dispose removes both. Helpers find any control in the form's tree, the control bound
 * to a named setting and the log text, make test clips with ffmpeg and run a program for its
 * trimmed output. Parallel runs are turned off for the assembly, because every test shares
 * Settings.Default and its saved file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FFMpegConverter.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FFMpegConverter.Tests
{
    /// <summary>
    /// Starts each test from the default settings, with the main window shown and a folder of its own.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        /// <summary>
        /// A new GUID for each test instance keeps the folders of different tests apart.
        /// </summary>
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        protected MainForm Form;

        protected FormTest()
        {
            // Mono's Reset resets only the values that have been loaded.
            _ = Settings.Default.Update;
            Settings.Default.Reset();
            Directory.CreateDirectory(Folder);
        }

        protected void Open()
        {
            Form = new MainForm();
            Form.Show();
        }

        protected IEnumerable<Control> Controls => All(Form);

        /// <summary>
        /// Single throws when no control, or more than one, is bound to the setting.
        /// </summary>
        protected Control Bound(string setting) => Controls.Single(control =>
            control.DataBindings.Cast<Binding>().Any(binding => binding.BindingMemberInfo.BindingField == setting));

        /// <summary>
        /// The log is the form's only read-only text box.
        /// </summary>
        protected string Log => Controls.OfType<TextBox>().Single(box => box.ReadOnly).Text;

        /// <summary>
        /// A clip of testsrc video and sine audio, made with ffmpeg.
        /// </summary>
        protected string Clip(string name, int seconds)
        {
            var path = Path.Combine(Folder, name);
            Run(Settings.Default.ConversionProg, $"-v error -f lavfi -i testsrc=size=320x240:rate=25:duration={seconds} " +
                $"-f lavfi -i sine=duration={seconds} -c:v mpeg4 -c:a mp3 -y \"{path}\"");
            return path;
        }

        protected static string Run(string program, string arguments)
        {
            var startInfo = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(startInfo))
            {
                // Output is read to the end before waiting, so a full pipe can't stall the
                // process.
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // A failing command therefore fails the test that ran it.
                Assert.Equal(0, process.ExitCode);
                return output.Trim();
            }
        }

        private static IEnumerable<Control> All(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(control => new[] { control }.Concat(All(control)));

        public void Dispose()
        {
            Form?.Dispose();
            // Deleting recursively also removes the clips and outputs that the test made.
            Directory.Delete(Folder, true);
        }
    }
}
