using System.Collections.Generic;
using SystemInterface.IO;

namespace SharedManagedTypes.Tests
{
    /// <summary>
    /// Folders and files as two sets of paths.
    /// </summary>
    class FakeFileSystem : IDirectory, IFile
    {
        public HashSet<string> Folders { get; } = new HashSet<string>();
        public HashSet<string> Files { get; } = new HashSet<string>();

        bool IDirectory.Exists(string path) => Folders.Contains(path);
        bool IFile.Exists(string path) => Files.Contains(path);
    }
}
