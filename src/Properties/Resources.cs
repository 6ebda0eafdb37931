namespace WPFElementsRes.Properties
{
    /// <summary>
    /// Category labels of the supported file types.
    /// </summary>
    public static class Resources
    {
        public static string IDS_Import_Video_Files => "Video Files";
        public static string IDS_Import_Image_Files => "Image Files";
        public static string IDS_Import_Audio_Files => "Audio Files";
    }
}
