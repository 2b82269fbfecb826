using System.CodeDom.Compiler;
using System.Collections.Specialized;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
namespace FFMpegConverter.Properties
{
    // This class allows you to handle specific events on the settings class:
    //  The SettingChanging event is raised before a setting's value is changed.
    //  The PropertyChanged event is raised after a setting's value is changed.
    //  The SettingsLoaded event is raised after the setting values are loaded.
    //  The SettingsSaving event is raised before the setting values are saved.
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.0.3.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(ApplicationSettingsBase.Synchronized(new Settings())));

        public Settings()
        {
        }

        private void SettingChangingEventHandler(object sender, System.Configuration.SettingChangingEventArgs e)
        {
        }

        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("ffmpeg.exe")]
        public string ConversionProg
        {
            get
            {
                return ((string)(this["ConversionProg"]));
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("-i \"{0}\" -c:v libx264 -preset {2} -crf {3} -pix_fmt {4} {5} -me_method {6} -bf {7} -y -f mp4 \"{1}\"")]
        public string CmdFormat
        {
            get
            {
                return ((string)(this["CmdFormat"]));
            }
            set
            {
                this["CmdFormat"] = value;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("slow")]
        public string Preset
        {
            get
            {
                return ((string)(this["Preset"]));
            }
            set
            {
                this["Preset"] = value;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("18")]
        public string Crf
        {
            get
            {
                return ((string)(this["Crf"]));
            }
            set
            {
                this["Crf"] = value;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("yuvj420p")]
        public string PixFmt
        {
            get
            {
                return ((string)(this["PixFmt"]));
            }
            set
            {
                this["PixFmt"] = value;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("True")]
        public bool StripAudio
        {
            get
            {
                return ((bool)(this["StripAudio"]));
            }
            set
            {
                this["StripAudio"] = value;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("True")]
        public bool Update
        {
            get
            {
                return ((bool)(this["Update"]));
            }
            set
            {
                this["Update"] = value;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("")]
        public string OutputPath
        {
            get
            {
                return ((string)(this["OutputPath"]));
            }
            set
            {
                this["OutputPath"] = value;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("False")]
        public bool Scale
        {
            get
            {
                return ((bool)(this["Scale"]));
            }
            set
            {
                this["Scale"] = value;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("0")]
        public int Width
        {
            get
            {
                return ((int)(this["Width"]));
            }
            set
            {
                this["Width"] = value;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("0")]
        public int Height
        {
            get
            {
                return ((int)(this["Height"]));
            }
            set
            {
                this["Height"] = value;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("tesa")]
        public string MeMethod
        {
            get
            {
                return ((string)(this["MeMethod"]));
            }
            set
            {
                this["MeMethod"] = value;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("16")]
        public int Bf
        {
            get
            {
                return ((int)(this["Bf"]));
            }
            set
            {
                this["Bf"] = value;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("30")]
        public int MaxConversionMinutes
        {
            get
            {
                return ((int)(this["MaxConversionMinutes"]));
            }
            set
            {
                this["MaxConversionMinutes"] = value;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("-c:a aac -ac 2 -strict -2 -b:a 240k")]
        public string AudioOption
        {
            get
            {
                return ((string)(this["AudioOption"]));
            }
            set
            {
                this["AudioOption"] = value;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("False")]
        public bool UseShellExecute
        {
            get
            {
                return ((bool)(this["UseShellExecute"]));
            }
            set
            {
                this["UseShellExecute"] = value;
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("-an")]
        public string NoAudio
        {
            get
            {
                return ((string)(this["NoAudio"]));
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("0, 0")]
        public Point WinLocation
        {
            get
            {
                return ((Point)(this["WinLocation"]));
            }
            set
            {
                this["WinLocation"] = value;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("0, 0")]
        public Size WinSize
        {
            get
            {
                return ((Size)(this["WinSize"]));
            }
            set
            {
                this["WinSize"] = value;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Normal")]
        public FormWindowState WinState
        {
            get
            {
                return ((FormWindowState)(this["WinState"]));
            }
            set
            {
                this["WinState"] = value;
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("ffprobe.exe")]
        public string ProbeProgram
        {
            get
            {
                return ((string)(this["ProbeProgram"]));
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("0, 0, 0, 0")]
        public Rectangle CropRect
        {
            get
            {
                return ((Rectangle)(this["CropRect"]));
            }
            set
            {
                this["CropRect"] = value;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("False")]
        public bool CropEnable
        {
            get
            {
                return ((bool)(this["CropEnable"]));
            }
            set
            {
                this["CropEnable"] = value;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Ask")]
        public DeleteFileOptions DeleteFileOption
        {
            get
            {
                return ((DeleteFileOptions)(this["DeleteFileOption"]));
            }
            set
            {
                this["DeleteFileOption"] = value;
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("YOUR_INSTRUMENTATION_KEY")]
        public string ikey
        {
            get
            {
                return ((string)(this["ikey"]));
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("True")]
        public bool FastStart
        {
            get
            {
                return ((bool)(this["FastStart"]));
            }
            set
            {
                this["FastStart"] = value;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("True")]
        public bool AllowDataCollection
        {
            get
            {
                return ((bool)(this["AllowDataCollection"]));
            }
            set
            {
                this["AllowDataCollection"] = value;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("True")]
        public bool AutoDeinterlace
        {
            get
            {
                return ((bool)(this["AutoDeinterlace"]));
            }
            set
            {
                this["AutoDeinterlace"] = value;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("False")]
        public bool EnableColorSpaceConversion
        {
            get
            {
                return ((bool)(this["EnableColorSpaceConversion"]));
            }
            set
            {
                this["EnableColorSpaceConversion"] = value;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("1")]
        public int ColorSpaceType
        {
            get
            {
                return ((int)(this["ColorSpaceType"]));
            }
            set
            {
                this["ColorSpaceType"] = value;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("True")]
        public bool AudioNormalization
        {
            get
            {
                return ((bool)(this["AudioNormalization"]));
            }
            set
            {
                this["AudioNormalization"] = value;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("loudnorm=I=-16:TP=-1.5:LRA=11 -ar 48k")]
        public string AudioFilter
        {
            get
            {
                return ((string)(this["AudioFilter"]));
            }
            set
            {
                this["AudioFilter"] = value;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("4")]
        public int HapChuncks
        {
            get
            {
                return ((int)(this["HapChuncks"]));
            }
            set
            {
                this["HapChuncks"] = value;
            }
        }

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("snappy")]
        public string HapCompressor
        {
            get
            {
                return ((string)(this["HapCompressor"]));
            }
            set
            {
                this["HapCompressor"] = value;
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">\r\n  <string>yuv420p</string>\r\n  <string>yuyv422</string>\r\n  <string>rgb24</string>\r\n  <string>rgba</string>\r\n  <string>bgr24</string>\r\n  <string>bgra</string>\r\n  <string>argb</string>\r\n  <string>abgr</string>\r\n  <string>yuv422p</string>\r\n  <string>yuv444p</string>\r\n  <string>yuv410p</string>\r\n  <string>yuv411p</string>\r\n  <string>yuvj420p</string>\r\n  <string>yuvj422p</string>\r\n  <string>yuvj444p</string>\r\n  <string>yuv422p10le</string>\r\n  <string>yuva420p</string>\r\n  <string>yuva422p10le</string>\r\n  <string>yuva444p10le</string>\r\n  <string>yuva422p16le</string>\r\n  <string>yuva444p16le</string>\r\n  <string>uyvy422</string>\r\n</ArrayOfString>")]
        public StringCollection PixelFormats
        {
            get
            {
                return ((StringCollection)(this["PixelFormats"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">\r\n  <string>placebo</string>\r\n  <string>veryslow</string>\r\n  <string>slower</string>\r\n  <string>slow</string>\r\n  <string>medium</string>\r\n  <string>fast</string>\r\n  <string>faster</string>\r\n  <string>veryfast</string>\r\n  <string>superfast</string>\r\n  <string>ultrafast</string>\r\n</ArrayOfString>")]
        public StringCollection Presets
        {
            get
            {
                return ((StringCollection)(this["Presets"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">\r\n  <string>tesa</string>\r\n  <string>full</string>\r\n  <string>esa</string>\r\n  <string>umh</string>\r\n  <string>hex</string>\r\n  <string>dia</string>\r\n  <string>epzs</string>\r\n  <string>zero</string>\r\n</ArrayOfString>")]
        public StringCollection ME_Methods
        {
            get
            {
                return ((StringCollection)(this["ME_Methods"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">\r\n  <string />\r\n  <string>-c:a aac -ac 2 -strict -2 -b:a 240k</string>\r\n  <string>-c:a aac -ac 2 -strict -2 -b:a 128k</string>\r\n  <string>-c:a aac -ac 2 -strict -2</string>\r\n  <string>-c:a copy</string>\r\n  <string>-c:a libfdk_aac -ac 2</string>\r\n  <string>-c:a libmp3lame</string>\r\n  <string>-c:a libvorbis</string>\r\n  <string>-c:a pcm_s16le </string>\r\n</ArrayOfString>")]
        public StringCollection AudioOptions
        {
            get
            {
                return ((StringCollection)(this["AudioOptions"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">\r\n  <string>-i \"{0}\" -c:v libx264 -preset {2} -crf {3} -pix_fmt {4} {5} -me_method {6} -bf {7} -y -f mp4 \"{1}\"</string>\r\n  <string>-i \"{0}\" -c:v libx265 -preset {2} -crf {3} -pix_fmt {4} {5} -bf {7} -y -f mp4 \"{1}\"</string>\r\n  <string>-i \"{0}\" -c:v qtrle -pix_fmt {4} {5} -y -f mov \"{1}\"</string>\r\n  <string>-i \"{0}\" -c:v rawvideo -pix_fmt {4} {5} -y -f avi \"{1}\"</string>\r\n  <string>-i \"{0}\" -c:v mpeg4 -vtag xvid -pix_fmt {4} {5} -y -f avi \"{1}\"</string>\r\n  <string>-i \"{0}\" -c:v wmv2 -pix_fmt {4} {5} -y -f avi \"{1}\"</string>\r\n  <string>-i \"{0}\" -c:v huffyuv -pix_fmt {4} {5} -y -f avi \"{1}\"</string>\r\n  <string>-i \"{0}\" -c:v libx264 -preset {2} -crf {3} -pix_fmt {4} {5} -me_method {6} -bf {7} -y -f matroska \"{1}\"</string>\r\n  <string>-i \"{0}\" -c:v libx264 -preset {2} -crf {3} -pix_fmt {4} {5} -me_method {6} -bf {7} -y -f mov \"{1}\"</string>\r\n  <string>-i \"{0}\" -c:v copy {5} -y -f mp4 \"{1}\"</string>\r\n  <string>-i \"{0}\" -c:v copy {5} -y -f matroska \"{1}\"</string>\r\n  <string>-i \"{0}\" -c:v copy {5} -y -f mov \"{1}\"</string>\r\n  <string>-i \"{0}\" -c:v libvpx -qmin 0 -qmax 10  -crf {3} -b:v 10M -pix_fmt {4} {5} -auto-alt-ref 0 -metadata:s:v:0 alpha_mode=\"1\" -y -f webm \"{1}\"</string>\r\n  <string>-i \"{0}\" -c:v libvpx -qmin 0 -qmax 10  -crf {3} -b:v 10M -pix_fmt {4} {5} -y -f webm \"{1}\"</string>\r\n  <string>-i \"{0}\" -c:v libvpx-vp9 -crf {3} -b:v 10M -pix_fmt {4} {5} -y -f webm \"{1}\"</string>\r\n  <string>-i \"{0}\" -c:v libvpx-vp9 -lossless 1 -pix_fmt {4} {5} -y -f webm \"{1}\"</string>\r\n  <string>-i \"{0}\" -c:v hap -format hap {8} -pix_fmt {4} {5} -y -f mov \"{1}\"</string>\r\n  <string>-i \"{0}\" -c:v hap -format hap_alpha {8} -pix_fmt {4} {5} -y -f mov \"{1}\"</string>\r\n  <string>-i \"{0}\" -c:v prores_ks -profile:v hq -pix_fmt {4} {5} -y -f mov \"{1}\"</string>\r\n  <string>-i \"{0}\" -c:v dnxhd -profile:v dnxhd -pix_fmt {4} {5} -y -f mov \"{1}\"</string>\r\n</ArrayOfString>")]
        public StringCollection Formats
        {
            get
            {
                return ((StringCollection)(this["Formats"]));
            }
        }
    }
}
