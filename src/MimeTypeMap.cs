/*
 * Sorts files into kinds by extension and maps extensions to MIME types. Every extension set
 * ignores case, so ".JPG" matches ".jpg". Each playable video or audio set is a subset of the
 * wider video or audio set. MediaExtensions joins the image, video and audio sets. GetMimeType
 * uses a separate table that covers fewer extensions than the sets and falls back to a generic
 * binary type.
 */
namespace CloudDriveWasm
{
    /// <summary>
    /// Unknown is the enum's default value (0).
    /// </summary>
    public enum MediaType
    {
        Unknown,
        Image,
        Video,
        VideoPlayable,
        Audio,
        AudioPlayable,
        Other
    }

    /// <summary>
    /// File extensions (lower case, with the dot) by kind, and the MIME type of an extension.
    /// </summary>
    public static class MimeTypeMap
    {
        /// <summary>
        /// Makes a set that ignores case, so Contains(".PNG") is true when ".png" was added.
        /// </summary>
        static HashSet<string> Set(params string[] extensions) => new HashSet<string>(extensions, StringComparer.OrdinalIgnoreCase);

        public static readonly HashSet<string> ImageExtensions = Set(".jpg", ".jpeg", ".png", ".gif", ".bmp", ".webp", ".svg", ".ico", ".heic", ".tif", ".tiff");
        public static readonly HashSet<string> VideoPlayableExtensions = Set(".mp4", ".webm", ".m4v", ".ogv", ".mov");
        public static readonly HashSet<string> VideoExtensions = Set(".mp4", ".webm", ".m4v", ".ogv", ".mov", ".mkv", ".avi", ".wmv", ".flv", ".ts", ".rmvb", ".mpg", ".mpeg", ".3gp");
        public static readonly HashSet<string> AudioPlayableExtensions = Set(".mp3", ".wav", ".ogg", ".m4a", ".aac", ".flac", ".opus");
        public static readonly HashSet<string> AudioExtensions = Set(".mp3", ".wav", ".ogg", ".m4a", ".aac", ".flac", ".opus", ".wma", ".ape", ".amr", ".mid");
        /// <summary>
        /// Duplicates such as ".mp4" collapse into one entry. The case-insensitive comparer is
        /// passed again because Concat yields plain strings, not sets.
        /// </summary>
        public static readonly HashSet<string> MediaExtensions = new HashSet<string>(ImageExtensions.Concat(VideoExtensions).Concat(AudioExtensions), StringComparer.OrdinalIgnoreCase);
        public static readonly HashSet<string> WordExtensions = Set(".doc", ".docx", ".odt", ".rtf");
        public static readonly HashSet<string> ExcelExtensions = Set(".xls", ".xlsx", ".ods", ".csv");
        public static readonly HashSet<string> PowerpointExtensions = Set(".ppt", ".pptx", ".odp");
        public static readonly HashSet<string> ArchiveExtensions = Set(".zip", ".rar", ".7z", ".tar", ".gz", ".bz2", ".xz");
        public static readonly HashSet<string> DiscImageExtensions = Set(".iso", ".img", ".dmg");
        public static readonly HashSet<string> SubtitleExtensions = Set(".srt", ".ass", ".ssa", ".vtt", ".sub");

        /// <summary>
        /// Keys include the leading dot. Only some extensions from the sets above have entries, so
        /// ".heic", ".flv" or ".wma" fall through to the default in GetMimeType.
        /// </summary>
        static readonly Dictionary<string, string> MimeTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            [".jpg"] = "image/jpeg", [".jpeg"] = "image/jpeg", [".png"] = "image/png", [".gif"] = "image/gif", [".bmp"] = "image/bmp",
            [".webp"] = "image/webp", [".svg"] = "image/svg+xml", [".ico"] = "image/x-icon", [".tif"] = "image/tiff", [".tiff"] = "image/tiff",
            [".mp4"] = "video/mp4", [".m4v"] = "video/mp4", [".webm"] = "video/webm", [".ogv"] = "video/ogg", [".mov"] = "video/quicktime",
            [".mkv"] = "video/x-matroska", [".avi"] = "video/x-msvideo", [".ts"] = "video/mp2t",
            [".mp3"] = "audio/mpeg", [".wav"] = "audio/wav", [".ogg"] = "audio/ogg", [".m4a"] = "audio/mp4", [".aac"] = "audio/aac",
            [".flac"] = "audio/flac", [".opus"] = "audio/opus",
            [".txt"] = "text/plain", [".html"] = "text/html", [".htm"] = "text/html", [".css"] = "text/css", [".js"] = "text/javascript",
            [".json"] = "application/json", [".xml"] = "application/xml", [".pdf"] = "application/pdf", [".zip"] = "application/zip",
            [".srt"] = "application/x-subrip", [".vtt"] = "text/vtt"
        };

        public static string GetMimeType(string extension)
        {
            // Null skips the lookup. A bare "png" gets a dot added and matches ".png". ".PNG" also
            // matches through the case-insensitive comparer.
            if (extension != null && MimeTypes.TryGetValue(extension.StartsWith(".") ? extension : "." + extension, out var mime))
                return mime;
            // Returned for null and for any extension not in the table.
            return "application/octet-stream";
        }
    }
}
