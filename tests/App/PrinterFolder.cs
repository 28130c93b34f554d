/*
 * Gives each test its own writable printer folder. The constructor copies the stub tree, moves the
 * current directory into the copy, loads preferences from the test binaries' folder and creates
 * the log directory they name. Dispose returns to the earlier directory and deletes the copy.
 */
using System;
using System.IO;
using Com.HP.App.HPTools;

namespace Tests.App
{
    /// <summary>
    /// A copy of stubs/printer in a temporary folder, made the current directory with the program's
    /// preferences loaded; disposing restores the directory.
    /// </summary>
    public sealed class PrinterFolder : IDisposable
    {
        private readonly string _previous = Directory.GetCurrentDirectory();
        /// <summary>
        /// The "N" format gives 32 hex digits without dashes, so each instance gets a distinct
        /// folder.
        /// </summary>
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "printer-" + Guid.NewGuid().ToString("N"));

        public PrinterFolder()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Copy(System.IO.Path.Combine(bin, "..", "stubs", "printer"), Path);
            Directory.SetCurrentDirectory(Path);
            Preferences.Load(bin);
            // The log directory is created after the directory switch, so a relative path from
            // preferences resolves inside the copy.
            Directory.CreateDirectory((string)Preferences.GetValue("LogDirectory"));
        }

        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
            {
                File.Copy(file, System.IO.Path.Combine(to, System.IO.Path.GetFileName(file)));
            }
            foreach (string dir in Directory.GetDirectories(from))
            {
                Copy(dir, System.IO.Path.Combine(to, System.IO.Path.GetFileName(dir)));
            }
        }

        public void Dispose()
        {
            // The process leaves the folder before it is deleted, so it no longer sits inside it.
            Directory.SetCurrentDirectory(_previous);
            Directory.Delete(Path, true);
        }
    }
}
