/*
 * Contract for a registry that collects import-media plug-ins and returns them for enumeration.
 */
using System.Collections.Generic;

namespace SharedManagedTypes.Extensibility
{
    public interface IImportMediaExtensions
    {
        IEnumerable<IImportMediaExtension> GetExtensions();
        void AddExtension(IImportMediaExtension importMediaExtension);
    }
}
