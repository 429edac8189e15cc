using System;
using System.IO;
using Inspector.Controler;

namespace MO3Inspector.Tests
{
    /// <summary>
    /// Runs each test in a new working folder holding a copy of the shipped Files/, as the
    /// program runs in its output folder; FilePath is built from it.
    /// </summary>
    public abstract class WorkingFolder : IDisposable
    {
        private readonly string previous = Environment.CurrentDirectory;
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "mo3-" + Guid.NewGuid().ToString("N"));

        protected WorkingFolder()
        {
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Files");
            Directory.CreateDirectory(Path.Combine(Folder, "Files"));
            foreach (string file in Directory.GetFiles(shipped))
                File.Copy(file, Path.Combine(Folder, "Files", Path.GetFileName(file)));
            Environment.CurrentDirectory = Folder;
            FilePath.FilePathSetting();
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = previous;
            Directory.Delete(Folder, true);
        }
    }
}
