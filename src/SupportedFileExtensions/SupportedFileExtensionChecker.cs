using SharedManagedTypes.Extensibility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SharedManagedTypes.SupportedFileExtensions
{
    /// <summary>
    /// Tells whether a file is supported, from its extension and the wildcard patterns of each category.
    /// </summary>
    public abstract class SupportedFileExtensionChecker
    {
        protected IImportMediaExtensions ImportMediaExtensions { get; }

        /// <summary>
        /// Keys are category labels; values are comma-separated wildcard patterns, e.g. "*.wav,*.mp3".
        /// </summary>
        protected abstract Dictionary<string, string> _allCategories { get; }

        protected SupportedFileExtensionChecker(IImportMediaExtensions importMediaExtensions)
        {
            ImportMediaExtensions = importMediaExtensions;
        }

        /// <summary>
        /// Merges each handler's categories into _allCategories; a label already there gets the
        /// handler's patterns appended after a comma.
        /// </summary>
        protected void AddFileExtensionsFromFeatures(IEnumerable<IImportMediaExtension> features)
        {
            foreach (var category in features.SelectMany(f => f.SupportedFileTypesByCategory))
            {
                _allCategories[category.Key] = _allCategories.TryGetValue(category.Key, out var patterns)
                    ? patterns + "," + category.Value
                    : category.Value;
            }
        }

        /// <summary>
        /// True when the file's extension matches one of the patterns of any category, case ignored.
        /// </summary>
        public bool IsSupported(string filePath)
        {
            var pattern = "*" + Path.GetExtension(filePath);
            return _allCategories.Values.SelectMany(p => p.Split(','))
                .Any(p => string.Equals(p.Trim(), pattern, StringComparison.OrdinalIgnoreCase));
        }
    }
}
