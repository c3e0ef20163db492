/*
 * Wraps System.IO for UTF-8 text files and folders; create and delete do nothing when the target
 * already exists or is missing.
 */
using System.IO;
using System.Text;

namespace MelteLio.Common.Utils
{
    /// <summary>
    /// Text files (UTF-8) and folders by physical path.
    /// </summary>
    public static class FileOprate
    {
        public static string ReadFile(string path)
        {
            return File.ReadAllText(path, Encoding.UTF8);
        }

        public static void WriteFile(string path, string content)
        {
            File.WriteAllText(path, content, Encoding.UTF8);
        }

        public static void FileCreate(string path)
        {
            // File.Create returns an open stream, which is disposed at once so the new empty file
            // is not held open.
            if (!File.Exists(path)) File.Create(path).Dispose();
        }

        public static void FileDel(string path)
        {
            if (File.Exists(path)) File.Delete(path);
        }

        public static void FolderCreate(string path, string name)
        {
            // CreateDirectory also creates missing parent folders and does nothing if the folder
            // exists.
            Directory.CreateDirectory(Path.Combine(path, name));
        }
    }
}
