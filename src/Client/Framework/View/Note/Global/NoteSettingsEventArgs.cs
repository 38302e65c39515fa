/*
 * Carries one NoteSettings object as event data, set once in the constructor and read-only.
 */
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.Client.Framework.View.Note.Global
{
    public class NoteSettingsEventArgs : System.EventArgs
    {
        public NoteSettingsEventArgs(NoteSettings noteSettings)
        {
            NoteSettings = noteSettings;
        }

        public NoteSettings NoteSettings { get; }
    }
}
