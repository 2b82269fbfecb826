/*
 * Pairs a named video filter string with optional extra input and output items, printing as name
 * and filter joined by a colon.
 */
using System.Collections.Generic;

namespace FFMpegConverter
{
    public class ColorSpaceInfo
    {
        public string Name { get; set; } = string.Empty;
        public string VideoFilter { get; set; } = string.Empty;
        /// <summary>
        /// Unlike the strings, both item lists start as null until assigned.
        /// </summary>
        public IEnumerable<string> ExtraInputItems { get; set; }
        public IEnumerable<string> ExtraOutputItems { get; set; }
        public override string ToString()
        {
            return Name + ":" + VideoFilter;
        }
    }
}
