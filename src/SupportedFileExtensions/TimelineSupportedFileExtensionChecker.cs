/*
 * Supplies the timeline's import file-type filters: three built-in categories of wildcard
 * patterns, plus plug-ins that declare direct timeline support, which the constructor filters from
 * the registry and passes to an inherited method.
 */
using SharedManagedTypes.Extensibility;
using System.Collections.Generic;
using System.Linq;
using WPFElementsRes.Properties;

namespace SharedManagedTypes.SupportedFileExtensions
{
    public class TimelineSupportedFileExtensionChecker : SupportedFileExtensionChecker
    {
        /// <summary>
        /// Keys are localized category names, and a duplicate name would make the initializer
        /// throw.
        /// </summary>
        protected override Dictionary<string, string> _allCategories { get; } =
            new Dictionary<string, string>
            {
            { Resources.IDS_Import_Video_Files, "*.trec,*.avi,*.mp4,*.mpg,*.mpeg,*.mts,*.m2ts,*.wmv,*.mov,*.json" },
            { Resources.IDS_Import_Image_Files, "*.bmp,*.gif,*.jpg,*.jpeg,*.png,*.pdf,*.tif,*.tiff" },
            { Resources.IDS_Import_Audio_Files, "*.wav,*.mp3,*.wma,*.m4a" },
            };

        public TimelineSupportedFileExtensionChecker(IImportMediaExtensions importMediaExtensions) : base(importMediaExtensions)
        {
            // Add any extras the developer wants to be imported directly to the Timeline.
            AddFileExtensionsFromFeatures(ImportMediaExtensions.GetExtensions().Where(m => m.SupportedDirectlyOnTimeline));
        }
    }
}
