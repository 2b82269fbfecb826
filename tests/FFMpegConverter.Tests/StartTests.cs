/*
 * Checks that a new window opens at the saved placement, binds every user setting except Update
 * and the placement to a control with the defaults shown, and that on closing it saves both edits
 * and its new location.
 */
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FFMpegConverter.Properties;
using Xunit;

namespace FFMpegConverter.Tests
{
    public class StartTests : FormTest
    {
        [Fact]
        public void ShowsEverySettingAndKeepsChangesAndPlacementAfterClose()
        {
            var settings = Settings.Default;
            // The placement is saved before Open, so the constructor places the window from it.
            settings.WinLocation = new Point(40, 30);
            settings.WinSize = new Size(700, 500);
            settings.Save();
            Open();

            Assert.False(settings.Update);
            Assert.Equal(new Rectangle(40, 30, 700, 500), Form.Bounds);
            // Each user-scoped setting, apart from Update and the three placement values, must be
            // bound exactly once; comparing the sorted names catches both missing and duplicate
            // bindings.
            var userSettings = settings.Properties.Cast<SettingsProperty>()
                .Where(property => property.Attributes[typeof(UserScopedSettingAttribute)] != null)
                .Select(property => property.Name).Except(new[] { "Update", "WinLocation", "WinSize", "WinState" });
            var bound = Controls.SelectMany(control => control.DataBindings.Cast<Binding>())
                .Select(binding => binding.BindingMemberInfo.BindingField);
            Assert.Equal(userSettings.OrderBy(name => name), bound.OrderBy(name => name));
            Assert.Equal("slow", Bound("Preset").Text);
            Assert.Equal(16, ((NumericUpDown)Bound("Bf")).Value);
            Assert.Equal("0, 0, 0, 0", Bound("CropRect").Text);
            Assert.Equal(1, ((ComboBox)Bound("ColorSpaceType")).SelectedIndex);
            Assert.Equal("Ask", Bound("DeleteFileOption").Text);

            Bound("Crf").Text = "23";
            ((ComboBox)Bound("Preset")).SelectedIndex = 0;
            Bound("CropRect").Text = "8, 4, 300, 200";
            Form.Location = new Point(60, 50);
            // Closing saves the settings, so Reload shows what was stored: the edited values, the
            // moved location and the unchanged size.
            Form.Close();
            settings.Reload();

            Assert.Equal("23", settings.Crf);
            Assert.Equal("placebo", settings.Preset);
            Assert.Equal(new Rectangle(8, 4, 300, 200), settings.CropRect);
            Assert.Equal("yuvj420p", settings.PixFmt);
            Assert.Equal(new Point(60, 50), settings.WinLocation);
            Assert.Equal(new Size(700, 500), settings.WinSize);
        }
    }
}
