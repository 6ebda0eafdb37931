/*
 * Registers a caption handler that offers .srt and .vtt files for the timeline, then prints, for
 * each command-line path, whether the timeline checker accepts it and a free file name for it on
 * the real file system.
 */
using System;
using System.Collections.Generic;
using SharedManagedTypes;
using SharedManagedTypes.Extensibility;
using SharedManagedTypes.SupportedFileExtensions;
using SystemInterface.IO;

class CaptionImport : IImportMediaExtension
{
    public Dictionary<string, string> SupportedFileTypesByCategory { get; } =
        new Dictionary<string, string> { { "Caption Files", "*.srt,*.vtt" } };
    public bool SupportedDirectlyOnTimeline => true;
    public void HandleFiles(ref string[] filePaths) { }
}

static class Program
{
    static void Main(string[] args)
    {
        if (args.Length == 0)
        {
            Console.WriteLine("usage: dotnet run --project example -- <paths>");
            return;
        }
        // This has to run before the checker is built, because the tests expect a checker to use
        // only the handlers registered when it is made.
        ImportMediaExtensions.Instance.AddExtension(new CaptionImport());
        var checker = new TimelineSupportedFileExtensionChecker(ImportMediaExtensions.Instance);
        var creator = new UniqueNameCreator(new DirectoryWrap(), new FileWrap());
        foreach (var path in args)
            Console.WriteLine($"{path}: {(checker.IsSupported(path) ? "accepted" : "not accepted")} on the timeline, free name {creator.GetUniqueFileName(path)}");
    }
}
