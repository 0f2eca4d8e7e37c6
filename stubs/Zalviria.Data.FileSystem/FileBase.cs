// Stand-in for the maker's Zalviria.Data.FileSystem library, which cannot be had: the base of the
// file-backed data classes.
using System;
using System.IO;

namespace Zalviria.Data.FileSystem
{
    /// <summary>
    /// Reads and writes the whole text of the file named by FileName; a file not yet written reads
    /// as empty, and writing creates its folder.
    /// </summary>
    public abstract class FileBase : IDisposable
    {
        public string FileName { get; set; }

        protected virtual string Read()
        {
            return File.Exists(FileName) ? File.ReadAllText(FileName) : string.Empty;
        }

        protected virtual void Write(string data)
        {
            string folder = Path.GetDirectoryName(FileName);
            if (!string.IsNullOrEmpty(folder))
                Directory.CreateDirectory(folder);
            File.WriteAllText(FileName, data);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) { }
    }
}
