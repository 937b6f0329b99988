using ValreVex.AutoLoadPlus.SpeechEditor.Models;

namespace ValreVex.AutoLoadPlus.SpeechEditor.Configuration
{
    /// <summary>
    /// The speech editor's current project, shared by its form and dialogs.
    /// </summary>
    public static class AppSettings
    {
        /// <summary>
        /// The project being edited.
        /// </summary>
        public static Project currentProject { get; set; }

        /// <summary>
        /// The folder the current project was opened from.
        /// </summary>
        public static string currentProjectFolder { get; set; }
    }
}
