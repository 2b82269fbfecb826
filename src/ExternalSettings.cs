/*
 * Holds a plain, serializable copy of the converter's options, crop area and window position, size
 * and state. ImportSettings fills it from a Properties.Settings instance and ExportSettings writes
 * it back; both copy the same 19 properties, so the two stay symmetric.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FFMpegConverter
{
    /// <summary>
    /// The attribute lets runtime serializers that honour it include this type; every property is a
    /// public auto-property with its own setter.
    /// </summary>
    [Serializable]
    public class ExternalSettings
    {
        public string CmdFormat { get; set; }
        public string Preset { get; set; }
        public string Crf { get; set; }
        public string PixFmt { get; set; }
        public bool StripAudio { get; set; }
        public string OutputPath { get; set; }
        public bool Scale { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public string MeMethod { get; set; }
        public int Bf { get; set; }
        public int MaxConversionMinutes { get; set; }
        public string AudioOption { get; set; }
        public bool UseShellExecute { get; set; }
        public Point WinLocation { get; set; }
        public Size WinSize { get; set; }
        public FormWindowState WinState { get; set; }
        public Rectangle CropRect { get; set; }
        public bool CropEnable { get; set; }

        /// <summary>
        /// Overwrites each of the 19 properties with the settings value. Point, Size and Rectangle
        /// are structs and are copied by value, so later edits here do not reach the settings
        /// object. A null argument throws on the first read.
        /// </summary>
        internal void ImportSettings(Properties.Settings settings)
        {
            AudioOption = settings.AudioOption;
            Bf = settings.Bf;
            CmdFormat = settings.CmdFormat;
            Crf = settings.Crf;
            CropEnable = settings.CropEnable;
            CropRect = settings.CropRect;
            Height = settings.Height;
            MaxConversionMinutes = settings.MaxConversionMinutes;
            MeMethod = settings.MeMethod;
            OutputPath = settings.OutputPath;
            PixFmt = settings.PixFmt;
            Preset = settings.Preset;
            Scale = settings.Scale;
            StripAudio = settings.StripAudio;
            UseShellExecute = settings.UseShellExecute;
            Width = settings.Width;
            WinLocation = settings.WinLocation;
            WinSize = settings.WinSize;
            WinState = settings.WinState;
        }

        /// <summary>
        /// Assigns the same 19 properties back onto the settings. Nothing here saves them, so
        /// persisting is left to the caller.
        /// </summary>
        internal void ExportSettings(Properties.Settings settings)
        {
            settings.AudioOption = AudioOption;
            settings.Bf = Bf;
            settings.CmdFormat = CmdFormat;
            settings.Crf = Crf;
            settings.CropEnable = CropEnable;
            settings.CropRect = CropRect;
            settings.Height = Height;
            settings.MaxConversionMinutes = MaxConversionMinutes;
            settings.MeMethod = MeMethod;
            settings.OutputPath = OutputPath;
            settings.PixFmt = PixFmt;
            settings.Preset = Preset;
            settings.Scale = Scale;
            settings.StripAudio = StripAudio;
            settings.UseShellExecute = UseShellExecute;
            settings.Width = Width;
            settings.WinLocation = WinLocation;
            settings.WinSize = WinSize;
            settings.WinState = WinState;
        }
    }
}
