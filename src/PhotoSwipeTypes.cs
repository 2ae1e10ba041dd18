namespace CloudDriveWasm
{
    /// <summary>
    /// One slide of the PhotoSwipe gallery, passed to the JS library as it is (its names).
    /// </summary>
    public class PhotoSwipeItem
    {
        public string src { get; set; }
        public string msrc { get; set; }
        public int w { get; set; }
        public int h { get; set; }
        public string title { get; set; }
        public string html { get; set; }
        public bool autoSize { get; set; }
    }

    public class PhotoSwipeOptions
    {
        public int index { get; set; }
    }

    /// <summary>
    /// A pending image-size request: the JS callback fills width and height and releases evt.
    /// </summary>
    public class ImageSizeCallbackData
    {
        public SemaphoreSlim evt { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }
}
