// Stand-in for the outside library SystemInterface (not served by NuGet here): the two file system
// interfaces that UniqueNameCreator takes, with the one member it calls, and small classes that
// answer them from System.IO so a caller can hand in the real file system.
namespace SystemInterface.IO
{
    public interface IDirectory
    {
        bool Exists(string path);
    }

    public interface IFile
    {
        bool Exists(string path);
    }

    public class DirectoryWrap : IDirectory
    {
        public bool Exists(string path) => System.IO.Directory.Exists(path);
    }

    public class FileWrap : IFile
    {
        public bool Exists(string path) => System.IO.File.Exists(path);
    }
}
