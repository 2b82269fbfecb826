/*
 * Holds a video's duration, current time and start and end timestamps, and defines the delete-file
 * choices that the DeleteFileOption setting stores.
 */
using System;

namespace FFMpegConverter
{
    internal class VideoFileInfo
    {
        public TimeSpan Duration { get; set; }
        public TimeSpan CurrentTime { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
    }
    /// <summary>
    /// The DeleteFileOption setting defaults to Ask, which is the value zero.
    /// </summary>
    [Serializable]
    public enum DeleteFileOptions { Ask = 0, Never = 1, Always = 2}
}
