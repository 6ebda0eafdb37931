/*
 * Registry that keeps plug-ins in a list in the order they are added, shared through a static
 * Instance.
 */
using System.Collections.Generic;

namespace SharedManagedTypes.Extensibility
{
    public class ImportMediaExtensions : IImportMediaExtensions
    {
        /// <summary>
        /// Duplicates and null are accepted, and nothing is ever removed.
        /// </summary>
        List<IImportMediaExtension> _extensions = new List<IImportMediaExtension>();

        public static IImportMediaExtensions Instance { get; } = new ImportMediaExtensions();

        public void AddExtension(IImportMediaExtension importMediaExtension)
        {
            _extensions.Add(importMediaExtension);
        }

        public IEnumerable<IImportMediaExtension> GetExtensions()
        {
            // Returns the live list, so later additions appear in it, and adding during an
            // enumeration throws.
            return _extensions;
        }
    }
}
