namespace NeverTranslateNS
{
    /// <summary>
    /// Marks text that is never translated.
    /// </summary>
    public static class NeverTranslateExtensions
    {
        /// <returns>The string unchanged.</returns>
        public static string NeverTranslate(this string text) => text;
    }
}
