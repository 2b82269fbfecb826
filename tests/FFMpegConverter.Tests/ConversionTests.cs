/*
 * Checks conversions against real clips made with ffmpeg: the log, the status line, the files
 * produced and the exact argument strings. Each test starts from the default settings with a fresh
 * form, deletion set to Never unless a test chooses otherwise. ConvertFiles runs on the test
 * thread, which owns the form, so its UI calls run inline; one test instead clicks Convert and
 * pumps messages while the worker runs. A channel that keeps each item it is sent shows which
 * telemetry events go out.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FFMpegConverter.Properties;
using Microsoft.ApplicationInsights.Channel;
using Microsoft.ApplicationInsights.DataContracts;
using Xunit;

namespace FFMpegConverter.Tests
{
    public class ConversionTests : FormTest
    {
        public ConversionTests()
        {
            Open();
            // The default, Ask, would open a message box after each converted file.
            Settings.Default.DeleteFileOption = DeleteFileOptions.Never;
        }

        [Fact]
        public void ConvertsEachListedFileWithTheChosenOptions()
        {
            var settings = Settings.Default;
            var first = Clip("first.avi", 2);
            var second = Clip("second.avi", 2);
            var missing = Path.Combine(Folder, "missing.avi");
            var output = Directory.CreateDirectory(Path.Combine(Folder, "out")).FullName;
            var same = Path.Combine(output, "same.mp4");
            // With OutputPath set to this folder and an mp4 format, same.mp4 maps onto itself, so
            // it is skipped before its empty content is probed.
            File.WriteAllText(same, "");
            settings.OutputPath = output;
            settings.StripAudio = false;
            settings.CropEnable = true;
            settings.CropRect = new Rectangle(8, 4, 300, 200);
            settings.Scale = true;
            settings.Width = 150;
            settings.Height = -2;
            settings.EnableColorSpaceConversion = true;

            Form.ConvertFiles(new[] { first, missing, same, second });
            // DoEvents runs the status-line updates posted with BeginInvoke, so the label check
            // can see them.
            Application.DoEvents();

            Assert.Contains(string.Format(Resources.Converted, first), Log);
            Assert.Contains(string.Format(Resources.SourceFileDoesntExist, missing), Log);
            Assert.Contains(string.Format(Resources.SkippedSourceAndDestSame, same), Log);
            Assert.Contains(string.Format(Resources.Converted, second), Log);
            Assert.Contains(Controls.OfType<Label>(), label => label.Text.StartsWith($"\"{second}\" converting.") && label.Text.Contains("% done"));
            foreach (var name in new[] { "first.mp4", "second.mp4" })
                Assert.Equal("h264,150,100,bt709\naac,48000", Run(settings.ProbeProgram,
                    "-v error -show_entries stream=codec_name,width,height,color_space,sample_rate " +
                    $"-of csv=p=0 \"{Path.Combine(output, name)}\""));
            // Under Never, the source stays after a successful conversion.
            Assert.True(File.Exists(first));
        }

        [Fact]
        public void ArgumentsPutAudioAndFiltersWhereTheFormatSays()
        {
            var settings = Settings.Default;
            // Formats[16] writes HAP to mov, and the defaults turn on deinterlacing, audio
            // stripping and fast start; the string shows where the {5} options fall among the
            // format's own.
            settings.CmdFormat = settings.Formats[16];
            Assert.Equal("-i \"in.avi\" -c:v hap -format hap -chunks 4 -compressor snappy -pix_fmt yuvj420p " +
                "-an -vf yadif=deint=interlaced -movflags +faststart -y -f mov \"out.mov\"",
                MainForm.BuildArguments(settings, "in.avi", "out.mov"));

            settings.CmdFormat = settings.Formats[0];
            // With these off and color conversion off by default, no -vf appears, and the audio
            // option and loudness filter stand where {5} sits in Formats[0].
            settings.StripAudio = settings.AutoDeinterlace = settings.FastStart = false;
            Assert.Equal("-i \"in.avi\" -c:v libx264 -preset slow -crf 18 -pix_fmt yuvj420p -c:a aac -ac 2 -strict -2 -b:a 240k " +
                "-af loudnorm=I=-16:TP=-1.5:LRA=11 -ar 48k -me_method tesa -bf 16 -y -f mp4 \"out.mp4\"",
                MainForm.BuildArguments(settings, "in.avi", "out.mp4"));
        }

        [Theory]
        [InlineData(7, "out", "out/clip.mkv")]
        [InlineData(17, "", "clip.mov")]
        [InlineData(-1, "", "clip.avi")]
        public void DestinationTakesTheExtensionOfTheFormatsContainer(int format, string outputPath, string expected)
        {
            // Format 7 ends in matroska and 17 in mov, while the -1 case uses a format without
            // "-f", so the source's own .avi extension is kept.
            var cmdFormat = format < 0 ? "-i \"{0}\" \"{1}\"" : Settings.Default.Formats[format];
            Assert.Equal(Path.Combine("videos", expected), MainForm.GetDestination(Path.Combine("videos", "clip.avi"), cmdFormat,
                outputPath.Length == 0 ? "" : Path.Combine("videos", outputPath)));
        }

        [Fact]
        public void AlwaysDeletesTheSourceOnceConverted()
        {
            var clip = Clip("clip.avi", 1);
            Settings.Default.DeleteFileOption = DeleteFileOptions.Always;
            Form.ConvertFiles(new[] { clip });
            Assert.Contains(string.Format(Resources.ConvertedOriginalDeleted, clip), Log);
            Assert.False(File.Exists(clip));
            // With no OutputPath, the .mp4 lands next to the deleted source.
            Assert.True(File.Exists(Path.ChangeExtension(clip, ".mp4")));
        }

        [Fact]
        public void FailedRunGivesItsExitCode()
        {
            var clip = Clip("clip.avi", 1);
            // An unknown codec makes ffmpeg exit with code 1, which FailedError reports.
            Settings.Default.CmdFormat = "-i \"{0}\" -c:v no_such_codec -y -f mp4 \"{1}\"";
            Form.ConvertFiles(new[] { clip });
            Assert.Contains(string.Format(Resources.FailedError, clip, 1), Log);
        }

        [Fact]
        public void RunPastTheTimeLimitIsKilledAndTheNextFileFollows()
        {
            var clip = Clip("clip.avi", 10);
            var missing = Path.Combine(Folder, "missing.avi");
            // "-re" makes ffmpeg read its input at the native rate, so a 10 s clip runs for about
            // 10 s unless it is killed.
            Settings.Default.CmdFormat = "-re " + Settings.Default.CmdFormat;
            Settings.Default.MaxConversionMinutes = 0;
            var watch = Stopwatch.StartNew();
            Form.ConvertFiles(new[] { clip, missing });
            Assert.InRange(watch.Elapsed.TotalSeconds, 0, 5);
            // Joining both messages checks that the timed-out file's message comes right before
            // the missing file's, so the list went on after the kill.
            Assert.Contains(string.Format(Resources.TimedOut, clip) + string.Format(Resources.SourceFileDoesntExist, missing), Log);
        }

        [Fact]
        public void StopKillsTheRunAndEndsTheList()
        {
            var clip = Clip("clip.avi", 10);
            var next = Clip("next.avi", 1);
            Settings.Default.CmdFormat = "-re " + Settings.Default.CmdFormat;
            // The file list is the one box that accepts drops.
            Controls.OfType<TextBox>().Single(box => box.AllowDrop).Text = clip + Environment.NewLine + next;
            var convert = Controls.OfType<Button>().Single(button => button.Text == "Convert");
            var watch = Stopwatch.StartNew();
            convert.PerformClick();
            // Pumping messages lets the worker's Invoke calls run on this thread; Stop is clicked
            // once a second has passed.
            while (!Log.Contains(Resources.StoppedInUI) && watch.Elapsed.TotalSeconds < 8)
            {
                if (watch.Elapsed.TotalSeconds > 1)
                    Controls.OfType<Button>().Single(button => button.Text == "Stop").PerformClick();
                Application.DoEvents();
            }
            Assert.InRange(watch.Elapsed.TotalSeconds, 1, 5);
            // Only the stop message is logged: the stopped clip gets no outcome of its own and the
            // next file is never converted.
            Assert.Equal(Resources.StoppedInUI + Environment.NewLine, Log);
            Assert.False(File.Exists(Path.ChangeExtension(next, ".mp4")));
        }

        [Fact]
        public void UsageEventsGoOutOnlyWhileDataCollectionIsAllowed()
        {
            var channel = new RecordingChannel();
            // Events go to this channel instead of being sent, so the test can count them.
            Form.telemetryConfiguration.TelemetryChannel = channel;
            var missing = Path.Combine(Folder, "missing.avi");
            Settings.Default.AllowDataCollection = false;
            Form.ConvertFiles(new[] { missing });
            Assert.Empty(channel.Items);

            Settings.Default.AllowDataCollection = true;
            Form.ConvertFiles(new[] { missing });
            // With collection allowed, the missing file's outcome is the only item, an event named
            // after its resource.
            Assert.Equal(nameof(Resources.SourceFileDoesntExist), Assert.IsType<EventTelemetry>(Assert.Single(channel.Items)).Name);
        }

        private class RecordingChannel : ITelemetryChannel
        {
            public readonly List<ITelemetry> Items = new List<ITelemetry>();
            public bool? DeveloperMode { get; set; }
            public string EndpointAddress { get; set; }
            public void Send(ITelemetry item) => Items.Add(item);
            public void Flush() { }
            public void Dispose() { }
        }
    }
}
