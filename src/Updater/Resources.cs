/*
 * Reads the embedded resource named UNotepad.exe from the running assembly and returns a fresh
 * byte array of its contents on every property access.
 */
using System.IO;
using System.Reflection;

namespace UNotepad_Updater
{
    static class Resources
    {
        public static byte[] UNotepad
        {
            get
            {
                // The resource name must match exactly, because GetManifestResourceStream returns
                // null for an unknown name and CopyTo then throws.
                using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream("UNotepad.exe"))
                using (MemoryStream m = new MemoryStream())
                {
                    s.CopyTo(m);
                    return m.ToArray();
                }
            }
        }
    }
}
