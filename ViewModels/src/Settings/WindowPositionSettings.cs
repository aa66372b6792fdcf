/*
 * Window size, offsets and maximized flag, saved with the application settings.
 */
using Newtonsoft.Json;

namespace ViewModels.Settings
{
    public class WindowPositionSettings
    {
        public int WindowWidth { get; set; }
        public int WindowHeight { get; set; }
        public int TopOffset { get; set; }
        public int LeftOffset { get; set; }
        public bool IsWindowMaximized { get; set; }

        /// <summary>
        /// Not written to JSON. Valid when the window is maximized or both dimensions are positive,
        /// so the all-zero default is not valid.
        /// </summary>
        [JsonIgnore]
        public bool IsValid => IsWindowMaximized || (WindowWidth > 0 && WindowHeight > 0);
    }
}
