/*
 * Contract for a module that reports supported file types by category and a timeline flag, and
 * handles file paths.
 */
using ObsaDex.ExtensibilityFramework;
using System.Collections.Generic;

namespace SharedManagedTypes.Extensibility
{
    public interface IImportMediaModule : IFeatureModule, IImportMediaExtension
    {
        Dictionary<string, string> SupportedFileTypesByCategory { get; }
        bool SupportedDirectlyOnTimeline { get; }
        /// <summary>
        /// By ref, so an implementation can swap in a different array for the caller.
        /// </summary>
        void HandleFiles(ref string[] filePaths);
    }
}
