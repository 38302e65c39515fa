/*
 * Holds the note category and note settings change event names, both module-bus keys.
 */
namespace PELDEBEX.Client.Framework.Note.Global
{
    public static class NoteModuleInfo
    {
        public const string NoteCategoryChanged = "Note.NoteCategoryChanged";
        public const string NoteSettingsChanged = "Note.NoteSettingsChanged";
    }
}
