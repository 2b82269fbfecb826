/*
 * Checks, through the bound controls, that exported settings come back on import both on screen
 * and in the saved settings, and that Reset brings back the defaults and logs it.
 */
using System.IO;
using System.Windows.Forms;
using FFMpegConverter.Properties;
using Xunit;

namespace FFMpegConverter.Tests
{
    public class SettingsFileTests : FormTest
    {
        [Fact]
        public void ImportBringsBackWhatWasExportedAndResetTheDefaults()
        {
            Open();
            var file = Path.Combine(Folder, "preferences.xml");
            var scale = (CheckBox)Bound("Scale");
            var pixFmt = (ComboBox)Bound("PixFmt");
            Bound("Crf").Text = "20";
            Bound("CropRect").Text = "1, 2, 3, 4";
            scale.Checked = true;
            pixFmt.SelectedItem = "yuv444p";
            // The export holds Crf 20, crop 1, 2, 3, 4, scaling on and yuv444p, which the edits
            // below all change.
            Form.ExportTo(file);

            Bound("Crf").Text = "30";
            Bound("CropRect").Text = "5, 6, 7, 8";
            scale.Checked = false;
            pixFmt.SelectedItem = "rgb24";
            Form.ImportFrom(file);

            Assert.Equal("20", Bound("Crf").Text);
            Assert.Equal("1, 2, 3, 4", Bound("CropRect").Text);
            Assert.True(scale.Checked);
            Assert.Equal("yuv444p", pixFmt.Text);
            // Reload reads the stored settings, so this shows that ImportFrom saved what it read.
            Settings.Default.Reload();
            Assert.Equal("20", Settings.Default.Crf);

            Form.Reset();
            // These are the defaults: Crf 18, an empty crop, scaling off and yuvj420p.
            Assert.Equal("18", Bound("Crf").Text);
            Assert.Equal("0, 0, 0, 0", Bound("CropRect").Text);
            Assert.False(scale.Checked);
            Assert.Equal("yuvj420p", pixFmt.Text);
            Assert.Contains(Resources.ResetConfig, Log);
        }
    }
}
