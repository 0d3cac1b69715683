using System;
using System.IO;

namespace OnePad.Tests
{
    /// <summary>
    /// A folder of its own for each test, removed afterwards.
    /// </summary>
    public abstract class TempFolder : IDisposable
    {
        protected readonly string folder = Path.Combine(Path.GetTempPath(), "OnePad.Tests." + Guid.NewGuid().ToString("N"));

        protected TempFolder()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }
    }
}
