using System;
using System.IO;
using NeverTranslateNS;
using SystemInterface.IO;

namespace SharedManagedTypes
{
    /// <summary>
    /// Works only through the injected IDirectory and IFile, so tests can replace the file system
    /// with fakes.
    /// </summary>
    public class UniqueNameCreator : IUniqueNameCreator
    {
        private IDirectory _directory;
        private IFile _file;

        ///<param name="directory">IDirectory object</param>
        ///<param name="file">IFile object</param>
        public UniqueNameCreator(IDirectory directory, IFile file)
        {
            _directory = directory ?? throw new ArgumentNullException("directory");
            _file = file ?? throw new ArgumentNullException("file");
        }

        ///<summary>
        ///<param name="path">file or folder path</param>
        ///</summary>
        private void ThrowExceptionIfPathInvalid(string path)
        {
            if (String.IsNullOrWhiteSpace(path))
                throw new ArgumentException("Path is invalid".NeverTranslate());

            // A bare root such as "C:\" or "C:" has no name to number, so it is rejected. Trailing
            // backslashes are trimmed on both sides so "C:" and "C:\" compare equal.
            if (Path.GetPathRoot(path).TrimEnd('\\') == path.TrimEnd('\\'))
                throw new ArgumentException("Path is a root".NeverTranslate());
        }

        ///<summary>
        /// Adds a backslash to the end of the path, if there is none.
        ///<param name="path">Path</param>
        ///</summary>
        private void AddBackslashIfNeeded(ref string path)
        {
            // Path.GetDirectoryName returns "C:\" for a file at the root but "C:\a" deeper down,
            // so the separator is added only when missing. Null or empty stays as is, so the name
            // is then used with no folder part.
            if (!string.IsNullOrEmpty(path) && !path.EndsWith(@"\"))
                path = path + @"\";
        }

        /// <summary>
        ///     Calls GetUniqueNameByAppendingNumber with a default format of "{name}{suffix}{extension}".
        /// </summary>
        /// <param name="directoryPath">Folder whose name will be generated.</param>
        ///<param name="folderExtensionToIgnore">If a folder has this extension, we ignore it during folder name uniqueness checking.</param>
        /// <remarks>If any paths contains multiple dots, they will cause different behaviors and issue.
        /// Be sure to provide well formed paths.</remarks>
        /// <returns> The Directory.Name generated, never null</returns>
        public string GetUniqueDirectory(string directoryPath, string folderExtensionToIgnore = null)
        {
            ThrowExceptionIfPathInvalid(directoryPath);
            // A folder name counts as taken when either a folder or a file already has it, because
            // both cannot share one path.
            Func<string, bool> dirOrFileExists = dirName => _directory.Exists(dirName) || _file.Exists(dirName);
            // When the folder's extension matches the ignored one, ignoreFolderExtension is true,
            // so the counter goes before the extension. When it does not match, the whole name,
            // extension included, gets the counter at its end.
            var ignoreFolderExtension = folderExtensionToIgnore != null &&
                                        string.Compare(Path.GetExtension(directoryPath), folderExtensionToIgnore,
                                            StringComparison.CurrentCultureIgnoreCase) == 0;
            return GetUniqueNameByAppendingNumber(directoryPath, dirOrFileExists, ignoreFolderExtension);
        }

        /// <summary>
        ///     Calls GetUniqueNameByAppendingNumber with a default format of "{name}{suffix}{extension}".
        /// </summary>
        /// <param name="filePath">File whose name will be generated.</param>
        /// <remarks>If any paths contains multiple dots, they will cause different behaviors and issue.
        /// Be sure to provide well formed paths.</remarks>
        /// <returns> The file name generated, never null</returns>
        public string GetUniqueFileName(string filePath)
        {
            // Only files count as collisions here. A folder with the same name does not stop the
            // name being returned.
            ThrowExceptionIfPathInvalid(filePath);
            Func<string, bool> fileExists = fileName => _file.Exists(fileName);
            return GetUniqueNameByAppendingNumber(filePath, fileExists);
        }

        /// <summary> Attempt Unique name by appending numbers as needed
        /// starting with (1), (2), etc until we get a full path that does not collide (according to the hasCollision argument).
        /// If the Hamlet_1.camrec collides, then Hamlet_1(1).camrec will be tested.
        /// If we call it with a valid path with no file extension, it is treated as a path to a folder we want to create.
        /// Ex, if the path does not exist, @"C:\Hamlet_1.camrec" is a valid argument for initialName, which will generate a 
        /// Hamlet_1.camrec Folder.</summary>
        /// <param name="initialName">A full path of a file or folder, where we will use collision detection to insert a number in the format (#)
        /// where it will not collide when we name it. If a directory and file exist with the same name, it is considered a collision.</param>
        /// <param name="hasCollision">A function to determine whether there is a collision at a location</param>
        /// <param name="appendingBeforeExtension">If true, append (#) before the file extension, else after</param>
        /// <remarks>
        /// If you wish to append things before the extension, you may use the appendingBeforeExtension flag. This allows 
        /// the extension to be appended, like if the extension is not a camrec extension.
        /// </remarks>
        /// <returns>Returns a unique full path</returns>
        public string GetUniqueNameByAppendingNumber(string initialName, Func<string, bool> hasCollision,
            bool appendingBeforeExtension = true)
        {
            if (string.IsNullOrWhiteSpace(initialName))
                throw new ArgumentException("initialName cannot be null or empty".NeverTranslate(), "initialName");

            if (hasCollision == null)
                throw new ArgumentNullException("hasCollision");
            
            // This is null for a root path. The public entry points reject roots before this call.
            var pathName = Path.GetDirectoryName(initialName);
            AddBackslashIfNeeded(ref pathName);

            string fileName;
            string fileExtension;
            if (appendingBeforeExtension)
            {
                // Only the last dot splits name from extension. "a.b.txt" gives "a.b" and ".txt",
                // so the result is "a.b(1).txt".
                fileName = Path.GetFileNameWithoutExtension(initialName);
                fileExtension = Path.GetExtension(initialName);
            }
            else
            {
                // With no split, the counter goes after the full name. "Hamlet_1.camrec" becomes
                // "Hamlet_1.camrec(1)".
                fileName = Path.GetFileName(initialName);
                fileExtension = string.Empty;
            }

            // The first name tried is the original, unchanged. A counter is added only after it
            // collides.
            var newName = initialName;

            // Each try builds on the original name, so counters replace each other and never
            // stack. With "x.txt" and "x(1).txt" taken, the result is "x(2).txt", not
            // "x(1)(1).txt".
            var counter = 1;
            // There is no upper limit. A hasCollision that always returns true makes this loop
            // forever. The name found here can still be taken by another process before the caller
            // uses it.
            while (hasCollision(newName))
                newName = ($@"{pathName}{fileName}({counter++}){fileExtension}").NeverTranslate();

            return newName;
        }
    }

    public interface IUniqueNameCreator
    {
        /// <summary>
        ///     Calls GetUniqueNameByAppendingNumber with a default format of "{name}{suffix}{extension}".
        /// </summary>
        /// <param name="directoryPath">Folder whose name will be generated.</param>
        ///<param name="folderExtensionToIgnore">If a folder has this extension, we ignore it during folder name uniqueness checking.</param>
        /// <remarks>If any paths contains multiple dots, they will cause different behaviors and issue.
        /// Be sure to provide well formed paths.</remarks>
        /// <returns> The Directory.Name generated, never null</returns>
        string GetUniqueDirectory(string directoryPath, string folderExtensionToIgnore = null);

        /// <summary>
        ///     Calls GetUniqueNameByAppendingNumber with a default format of "{name}{suffix}{extension}".
        /// </summary>
        /// <param name="filePath">File whose name will be generated.</param>
        ///<returns> The file name generated, never null</returns>
        string GetUniqueFileName(string filePath);

        /// <summary> Attempt Unique name by appending numbers as needed
        /// starting with (1), (2), etc until we get a full path that does not collide (according to the hasCollision argument).
        /// If the Hamlet_1.camrec collides, then Hamlet_1(1).camrec will be tested.
        /// If we call it with a valid path with no file extension, it is treated as a path to a folder we want to create.
        /// Ex, if the path does not exist, @"C:\Hamlet_1.camrec" is a valid argument for initialName, which will generate a 
        /// Hamlet_1.camrec Folder.</summary>
        /// <param name="initialName">A full path of a file or folder, where we will use collision detection to insert a number in the format (#)
        /// where it will not collide when we name it. If a directory and file exist with the same name, it is considered a collision.</param>
        /// <param name="hasCollision">A function to determine whether there is a collision at a location</param>
        /// <param name="appendingBeforeExtension">If true, append (#) before the file extension, else after</param>
        /// <remarks>
        /// If you wish to append things before the extension, you may use the appendingBeforeExtension flag. This allows 
        /// the extension to be appended, like if the extension is not a camrec extension.
        /// </remarks>
        /// <returns>Returns a unique full path</returns>
        string GetUniqueNameByAppendingNumber(string initialName, Func<string, bool> hasCollision, bool appendingBeforeExtension = true);
    }
}
