/*
 * Tests the expected naming in UniqueNameCreator: a number in brackets before the extension, and
 * counting up from the base name. Empty, blank and root paths are rejected. A directory keeps an
 * ignored extension at the end. A caller can supply its own collision test.
 */
using System;
using System.IO;
using Xunit;

namespace SharedManagedTypes.Tests
{
    public class UniqueNameCreatorTests
    {
        /// <summary>
        /// One fake serves as both the directory and the file source, so a name taken by either
        /// kind counts as taken.
        /// </summary>
        readonly FakeFileSystem _fileSystem = new FakeFileSystem();
        readonly UniqueNameCreator _creator;

        public UniqueNameCreatorTests()
        {
            _creator = new UniqueNameCreator(_fileSystem, _fileSystem);
        }

        [Fact]
        public void GetUniqueFileName_NumbersTakenNameBeforeExtensionWithoutStacking()
        {
            Assert.Equal(@"C:\clips\x.txt", _creator.GetUniqueFileName(@"C:\clips\x.txt"));
            _fileSystem.Files.Add(@"C:\clips\x.txt");
            Assert.Equal(@"C:\clips\x(1).txt", _creator.GetUniqueFileName(@"C:\clips\x.txt"));
            _fileSystem.Files.Add(@"C:\clips\x(1).txt");
            // The count restarts from the base name, so the result is x(2).txt and never
            // x(1)(1).txt.
            Assert.Equal(@"C:\clips\x(2).txt", _creator.GetUniqueFileName(@"C:\clips\x.txt"));
        }

        [Fact]
        public void GetUniqueFileName_RejectsEmptyPathAndRoot()
        {
            Assert.Throws<ArgumentException>(() => _creator.GetUniqueFileName(""));
            Assert.Throws<ArgumentException>(() => _creator.GetUniqueFileName("  "));
            // The root of the temp path, such as C:\ on Windows, has no file name to number.
            Assert.Throws<ArgumentException>(() => _creator.GetUniqueFileName(Path.GetPathRoot(Path.GetTempPath())));
        }

        [Fact]
        public void GetUniqueDirectory_KeepsIgnoredExtensionAtEnd()
        {
            _fileSystem.Folders.Add(@"C:\clips\Proj.camrec");
            // The extension is matched with case ignored, so ".CAMREC" matches ".camrec" and the
            // number goes before it.
            Assert.Equal(@"C:\clips\Proj(1).camrec", _creator.GetUniqueDirectory(@"C:\clips\Proj.camrec", ".CAMREC"));
        }

        [Fact]
        public void GetUniqueDirectory_NumbersWholeNameAndCountsFileAsTaken()
        {
            _fileSystem.Files.Add(@"C:\clips\My.Folder");
            // ".Folder" is not the ignored extension, so the number goes after the whole name. A
            // file at that path counts as taken.
            Assert.Equal(@"C:\clips\My.Folder(1)", _creator.GetUniqueDirectory(@"C:\clips\My.Folder", ".camrec"));
        }

        [Fact]
        public void GetUniqueNameByAppendingNumber_UsesCallersCollisionTest()
        {
            // The test returns true for a taken name. Hamlet.camrec, Hamlet(1) and Hamlet(2)
            // contain no "(3)", so they count as taken. Hamlet(3).camrec is the first free name.
            Assert.Equal(@"C:\clips\Hamlet(3).camrec",
                _creator.GetUniqueNameByAppendingNumber(@"C:\clips\Hamlet.camrec", name => !name.Contains("(3)")));
            Assert.Throws<ArgumentException>(() => _creator.GetUniqueNameByAppendingNumber(null, name => false));
            Assert.Throws<ArgumentNullException>(() => _creator.GetUniqueNameByAppendingNumber(@"C:\clips\Hamlet.camrec", null));
        }
    }
}
