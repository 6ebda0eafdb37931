/*
 * Tests that the timeline checker accepts built-in types in any letter case. It should add a
 * handler's patterns only when the handler is registered before the checker is built and is
 * flagged for the timeline. A module is registered like any handler.
 */
using System.Collections.Generic;
using SharedManagedTypes.Extensibility;
using SharedManagedTypes.SupportedFileExtensions;
using Xunit;

namespace SharedManagedTypes.Tests
{
    public class TimelineSupportedFileExtensionCheckerTests
    {
        /// <summary>
        /// Its properties are settable, so each test can give a handler its own categories and
        /// timeline flag.
        /// </summary>
        class Handler : IImportMediaExtension
        {
            public Dictionary<string, string> SupportedFileTypesByCategory { get; set; }
            public bool SupportedDirectlyOnTimeline { get; set; }
            public void HandleFiles(ref string[] filePaths) { }
        }

        /// <summary>
        /// Both a handler and an IImportMediaModule, to show that a module passes through
        /// AddExtension as a handler.
        /// </summary>
        class Module : Handler, IImportMediaModule { }

        /// <summary>
        /// xUnit makes a new instance of the test class for each test, so each test starts with an
        /// empty registry.
        /// </summary>
        readonly ImportMediaExtensions _registry = new ImportMediaExtensions();

        static Handler NewHandler(string label, string patterns, bool onTimeline) => new Handler
        {
            SupportedFileTypesByCategory = new Dictionary<string, string> { { label, patterns } },
            SupportedDirectlyOnTimeline = onTimeline,
        };

        [Fact]
        public void AcceptsBuiltInTypesWhateverTheirCase()
        {
            var checker = new TimelineSupportedFileExtensionChecker(_registry);
            Assert.True(checker.IsSupported(@"C:\clips\clip.MP4"));
            Assert.True(checker.IsSupported(@"C:\clips\still.png"));
            Assert.True(checker.IsSupported(@"C:\clips\voice.Wav"));
            // A .txt file is not in any built-in category, so it is rejected.
            Assert.False(checker.IsSupported(@"C:\clips\notes.txt"));
        }

        [Fact]
        public void AcceptsOnlyTypesOfHandlersFlaggedForTimelineWhenMade()
        {
            _registry.AddExtension(NewHandler("Caption Files", "*.srt,*.vtt", true));
            _registry.AddExtension(NewHandler("Project Files", "*.proj", false));
            // The checker is built after the first two handlers and before the third. That order
            // decides the three results below.
            var checker = new TimelineSupportedFileExtensionChecker(_registry);
            _registry.AddExtension(NewHandler("Late Files", "*.late", true));

            Assert.True(checker.IsSupported(@"C:\clips\talk.vtt"));
            // The .proj handler is registered, but its timeline flag is false, so its patterns are
            // never added.
            Assert.False(checker.IsSupported(@"C:\clips\a.proj"));
            Assert.False(checker.IsSupported(@"C:\clips\a.late"));
        }

        [Fact]
        public void HandlerCategoryWithBuiltInLabelAddsToIt()
        {
            // The label matches a built-in category, so the .webm pattern is appended to it. The
            // test expects both .webm and the built-in .avi to be accepted.
            _registry.AddExtension(NewHandler("Video Files", "*.webm", true));
            var checker = new TimelineSupportedFileExtensionChecker(_registry);
            Assert.True(checker.IsSupported(@"C:\clips\a.webm"));
            Assert.True(checker.IsSupported(@"C:\clips\a.avi"));
        }

        [Fact]
        public void ModuleIsRegisteredLikeAnyHandler()
        {
            IImportMediaModule module = new Module
            {
                SupportedFileTypesByCategory = new Dictionary<string, string> { { "Caption Files", "*.srt" } },
                SupportedDirectlyOnTimeline = true,
            };
            _registry.AddExtension(module);
            Assert.True(new TimelineSupportedFileExtensionChecker(_registry).IsSupported(@"C:\clips\talk.srt"));
        }
    }
}
