/*
 * Contract for a plug-in that contributes file-type patterns per category and handles imported
 * file paths.
 */
using System.Collections.Generic;

namespace SharedManagedTypes.Extensibility
{
    public interface IImportMediaExtension
    {
        Dictionary<string, string> SupportedFileTypesByCategory { get; }
        bool SupportedDirectlyOnTimeline { get; }
        void HandleFiles(ref string[] filePaths);
    }
}
