/*
 * Base for every item the file browser lists, including cloud files and folders, roots, local
 * folders and search results. Subclasses supply the path, size, times, capability flags, URLs and
 * asynchronous file operations. The base derives the rest from Name: a lowercased extension cached
 * on first use, a MediaType classified once from the MimeTypeMap extension sets, and icon names
 * built from both. It also tracks selection with a hook into subclasses, reads GPS coordinates
 * from image metadata, builds player links from the download and playlist URLs, and treats two
 * items as equal when their FullPathName matches.
 */
using CloudDriveSrv.Protos;
using CloudDriveWasm.Data;
using System.Linq;
using System.Text.Json.Serialization;
using SpaceInfo = CloudDriveWasm.Data.SpaceInfo;
using CloudAPI = CloudDriveWasm.Data.CloudAPI;

namespace CloudDriveWasm.DataBase;

/// <summary>
/// Signed decimal degrees: east and north are positive, west and south negative. The default value
/// is 0,0.
/// </summary>
public struct GPSCoordinates
{
    public double Longitude { get; set; }
    public double Latitude { get; set; }
}

public struct SortOptions
{
    public string SortID { get; set; }
    public bool IsAscending { get; set; }
}

public abstract class SelectableItemBase
{
    private const string IDPrefix = "ID_";
    /// <summary>
    /// Cache for Extension; null means not computed yet. It is set once and never reset by this
    /// class, so it keeps the extension of the Name first seen.
    /// </summary>
    private string ext;
    /// <summary>
    /// Backing field, written directly by SetIsSelected so selection can change without calling
    /// OnIsSelectedChanged.
    /// </summary>
    private bool isSelected;
    /// <summary>
    /// Left out of JSON serialization of the item.
    /// </summary>
    [JsonIgnore]
    public string DropClass { get; set; } = "";

    public abstract string Name { get; }
    public abstract string FullPathName { get; }
    public abstract long Size { get; }
    public abstract DateTime CreateTime { get; }
    public abstract DateTime WriteTime { get; }
    public abstract DateTime AccessTime { get; }
    public abstract bool HasCloudProperties { get; }
    public abstract CloudProperties DetailProperties { get; }
    public abstract ulong? DirCacheTime { get; }
    public abstract CloudAPI CloudAPI { get; }

    public abstract object UserData { get; }


    public abstract bool CanSearch { get; }

    public abstract bool CanMount { get; }
    public abstract bool CanUnmount { get; }
    public abstract bool CanOfflineDownload { get; }
    public abstract bool CanAddSharedLink { get; }
    public abstract bool CanPermanentlyDelete { get; }
    public abstract bool CanCreateEncryptedFolder { get; }
    public abstract bool CanSyncFileChangesFromCloud { get; }
    public abstract bool IsDirectory { get; }

    public abstract bool CanDirectAccessThumbnailURL { get; }
    public abstract bool IsCloudRoot { get; }
    public abstract bool IsRoot { get; }

    public abstract bool IsCloudDirectory { get; }
    public abstract bool IsCloudItem { get; }

    public abstract bool IsSearchResult { get; }

    public abstract bool IsLocalFolder { get; }

    public abstract int FileEncryptionType { get; }

    public  abstract bool CanLock { get; }

    /// <summary>
    /// Unknown means not classified yet. MediaType fills this on first read and keeps the result,
    /// and since Unknown is only the marker, a classified item never ends as Unknown.
    /// </summary>
    private MediaType _mediaType = MediaType.Unknown;
    /// <summary>
    /// This and the dimension and MetaData members are public fields, not properties, so
    /// System.Text.Json skips them under its default options.
    /// </summary>
    public SortOptions SortOption = new SortOptions() { SortID = "name", IsAscending = true };

    /// <summary>
    /// Width and height both start at -1, a value no real size takes.
    /// </summary>
    public RectDimensions PreviewDimension = new RectDimensions() { Width = -1, Height = -1};
    public RectDimensions FullDimension = new RectDimensions() { Width = -1, Height = -1 };

    /// <summary>
    /// Called by the IsSelected setter on every assignment, even when the value is unchanged, and
    /// by SetIsSelected only when updateState is true.
    /// </summary>
    public abstract void OnIsSelectedChanged();

    public abstract string ShareCode { get; }

    public abstract string ThumbnailURL { get; }

    public abstract string PreviewURL { get; }

    public abstract string DownloadFileURL { get; }

    public abstract string PreviewFileURL { get; }

    public abstract string PlayListURL { get; }
    public abstract string MpvplayURL { get; }

    public abstract Task<List<SelectableItemBase>> GetSubFiles(CancellationToken token, bool forceRefresh = false);

    public abstract Task<List<SelectableItemBase>> GetSearchResult(CancellationToken token, string searchfor, bool fuzzyMatch, bool forceRefresh = false);
    public abstract Task<CloudProperties> GetCloudProperties(bool force, CancellationToken token);

    public abstract Task<SpaceInfo> GetSpaceInfo(bool force, CancellationToken token);

    public abstract Task<List<MembershipInfo>> GetMemberships(CancellationToken token);

    public abstract Task Rename(string newName);

    public abstract Task<string> GetOriginalPath(CancellationToken token);

    public abstract Task<SelectableItemBase> FindFileByPath(string path);

    public abstract Task<SelectableItemBase> CreateFolder(string name);

    public abstract Task MountFileToCurrent();

    public abstract Task UnmountArchive();

    /// <summary>
    /// Built from Name alone, so "a.txt" gives "ID_a.txt", and two items with the same name in
    /// different folders share an ID.
    /// </summary>
    public virtual string ID => IDPrefix + Name;

    public virtual bool ReadOnly => false;

    /// <summary>
    /// The checks run in order and the first match wins, so an extension listed in both the
    /// playable and the plain video sets becomes VideoPlayable. An extension found in none of the
    /// sets becomes Other. The result is computed once per object.
    /// </summary>
    public MediaType MediaType
    {
        get
        {
            if (_mediaType == MediaType.Unknown)
            {
                if (MimeTypeMap.ImageExtensions.Contains(Extension))
                {
                    _mediaType = MediaType.Image;
                }
                else if (MimeTypeMap.VideoPlayableExtensions.Contains(Extension))
                {
                    _mediaType = MediaType.VideoPlayable;
                }
                else if (MimeTypeMap.VideoExtensions.Contains(Extension))
                {
                    _mediaType = MediaType.Video;
                }
                else if (MimeTypeMap.AudioPlayableExtensions.Contains(Extension))
                {
                    _mediaType = MediaType.AudioPlayable;
                }
                else if (MimeTypeMap.AudioExtensions.Contains(Extension))
                {
                    _mediaType = MediaType.Audio;
                }
                else
                {
                    _mediaType = MediaType.Other;
                }
            }

            return _mediaType;
        }
    }
    public bool IsImage => MediaType == MediaType.Image;
    public bool IsVideo => MediaType == MediaType.Video || MediaType == MediaType.VideoPlayable;
    public bool IsAudio => MediaType == MediaType.Audio || MediaType == MediaType.AudioPlayable;
    /// <summary>
    /// Unlike IsImage, IsVideo and IsAudio, this excludes directories and tests the separate
    /// MediaExtensions set instead of MediaType.
    /// </summary>
    public bool IsMedia => !IsDirectory && (MimeTypeMap.MediaExtensions.Contains(Extension));
    /// <summary>
    /// Plain Video and Audio do not count; only images and the two Playable kinds do.
    /// </summary>
    public bool IsPlayable => MediaType == MediaType.Image || MediaType == MediaType.VideoPlayable || MediaType == MediaType.AudioPlayable;
    
    public string MimeType => MimeTypeMap.GetMimeType(Extension);

    /// <summary>
    /// GetExtension keeps the dot and takes only the last one, so "Movie.Final.MKV" gives ".mkv"
    /// and a name without a dot gives an empty string. A null Name makes GetExtension return null,
    /// and ToLowerInvariant then throws.
    /// </summary>
    public string Extension
    {
        get
        {
            if (ext == null)
            {
                ext = System.IO.Path.GetExtension(Name).ToLowerInvariant();
            }

            return ext;
        }
    }

    /// <summary>
    /// Setting this always calls OnIsSelectedChanged; use SetIsSelected to change the flag
    /// silently.
    /// </summary>
    public bool IsSelected
    {
        get
        {
            return isSelected;
        }
        set
        {
            isSelected = value;
            OnIsSelectedChanged();
        }
    }

    /// <summary>
    /// With updateState false, only the field changes. With true, it acts like the IsSelected
    /// setter.
    /// </summary>
    public void SetIsSelected(bool selected, bool updateState)
    {
        isSelected = selected;

        if (updateState)
        {
            OnIsSelectedChanged();
        }
    }

    /// <summary>
    /// Derived from ShareCode alone: any non-empty code counts as shared.
    /// </summary>
    public virtual bool IsShared
    {
        get
        {
            return !string.IsNullOrEmpty(ShareCode);
        }
    }

    /// <summary>
    /// Nothing in this class assigns it, so it stays null until set from outside; HasGPSInfo and
    /// GetGPSCoordinates read it.
    /// </summary>
    public Dictionary<string, string> MetaData = null;
    public bool EditMode { get; set; } = false;

    /// <summary>
    /// Only images are treated as having metadata, whatever GetMetaData may return for other types.
    /// </summary>
    public bool HasMetaData => MediaType == MediaType.Image;
    /// <summary>
    /// Tests only the latitude key; GetGPSCoordinates also needs the longitude key and both Ref
    /// keys, and a missing one sends it to the catch.
    /// </summary>
    public bool HasGPSInfo => MetaData != null && MetaData.ContainsKey("GPS Latitude");
    /// <summary>
    /// Expects each value as three space-separated parts with degree, minute and second marks, such
    /// as 51° 30' 26.4", which gives 51 + 30/60 + 26.4/3600 ≈ 51.5073. Any failure returns the
    /// default 0,0, the same as a real point at 0,0: a missing key, null MetaData, fewer than three
    /// parts, or an unparsable number.
    /// </summary>
    public GPSCoordinates GetGPSCoordinates()
    {
        GPSCoordinates ret;
        try
        {
            string latitudeStr = MetaData["GPS Latitude"];
            string longitudeStr = MetaData["GPS Longitude"];
            string longitudeRef = MetaData["GPS Longitude Ref"];
            string latitudeRef = MetaData["GPS Latitude Ref"];

            var parts = longitudeStr.Split(' ');
            // The metadata writes its numbers with a dot, so they are read in the invariant culture.
            double longitudeDegrees = double.Parse(parts[0].TrimEnd('°'), System.Globalization.CultureInfo.InvariantCulture);
            double longitudeMinutes = double.Parse(parts[1].TrimEnd('\''), System.Globalization.CultureInfo.InvariantCulture);
            double longitudeSeconds = double.Parse(parts[2].TrimEnd('"'), System.Globalization.CultureInfo.InvariantCulture);
            double longitude = longitudeDegrees + longitudeMinutes / 60 + longitudeSeconds / 3600;
            // Any reference other than exactly "E", including lowercase or empty, gives a west
            // (negative) longitude.
            if (longitudeRef != "E")
            {
                longitude = -longitude;
            }

            parts = latitudeStr.Split(' ');
            double latitudeDegrees = double.Parse(parts[0].TrimEnd('°'), System.Globalization.CultureInfo.InvariantCulture);
            double latitudeMinutes = double.Parse(parts[1].TrimEnd('\''), System.Globalization.CultureInfo.InvariantCulture);
            double latitudeSeconds = double.Parse(parts[2].TrimEnd('"'), System.Globalization.CultureInfo.InvariantCulture);
            double latitude = latitudeDegrees + latitudeMinutes / 60 + latitudeSeconds / 3600;
            if (latitudeRef != "N")
            {
                latitude = -latitude; // Latitude is south of the equator, so we negate it
            }
            ret = new GPSCoordinates() { Longitude = longitude, Latitude = latitude };
        }
        catch
        {
            ret = new GPSCoordinates();
        }
        return ret;
    }

    /// <summary>
    /// Builds an icon class name. Directories get "fa-folder". Files get "fa-" plus a kind taken
    /// from MediaType, and for other types from extension checks run in order with the first match
    /// winning, falling back to "fa-file". Example: a ".pdf" classified as Other gives
    /// "fa-file-pdf".
    /// </summary>
    public string IconName
    {
        get
        {
            if (IsDirectory)
            { return "fa-folder"; }

            string icon = "fa-";
            string file = "file";
            switch (this.MediaType)
            {
                case MediaType.Image:
                    file = "file-image";
                    break;

                case MediaType.Video:
                    file = "file-video";
                    break;

                case MediaType.VideoPlayable:
                    file = "play-circle";
                    break;

                case MediaType.AudioPlayable:
                case MediaType.Audio:
                    file = "file-audio";
                    break;

                default:
                    if (Extension == ".pdf")
                    {
                        file = "file-pdf";
                        break;
                    }

                    if (MimeTypeMap.WordExtensions.Contains(Extension))
                    {
                        file = "file-word";
                        break;
                    }

                    if (MimeTypeMap.ExcelExtensions.Contains(Extension))
                    {
                        file = "file-excel";
                        break;
                    }

                    if (MimeTypeMap.PowerpointExtensions.Contains(Extension))
                    {
                        file = "file-powerpoint";
                        break;
                    }
                    if (MimeTypeMap.ArchiveExtensions.Contains(Extension))
                    {
                        file = "file-archive";
                        break;
                    }

                    // Disc images use the same archive icon as archives.
                    if (MimeTypeMap.DiscImageExtensions.Contains(Extension))
                    {
                        file = "file-archive";
                        break;
                    }

                    if (MimeTypeMap.SubtitleExtensions.Contains(Extension))
                    {
                        file = "closed-captioning";
                        break;
                    }
                    break;
            }

            return icon + file;
        }
    }

    /// <summary>
    /// Same mapping as IconName but as an image path, e.g. "/img/file-pdf-regular.png". Here
    /// MediaType.Audio has no case of its own, so it goes through the extension checks in the
    /// default branch.
    /// </summary>
    public string IconImageSource
    {
        get
        {
            if (IsDirectory)
            { return $"/img/folder-regular.png"; }

            string icon = "/img/";
            string file = "file";
            switch (this.MediaType)
            {
                case MediaType.Image:
                    file = "file-image";
                    break;

                case MediaType.Video:
                    file = "file-video";
                    break;

                case MediaType.VideoPlayable:
                    file = "play-circle";
                    break;

                case MediaType.AudioPlayable:
                    file = "file-audio";
                    break;

                default:
                    if (Extension == ".pdf")
                    {
                        file = "file-pdf";
                        break;
                    }

                    if (MimeTypeMap.WordExtensions.Contains(Extension))
                    {
                        file = "file-word";
                        break;
                    }

                    if (MimeTypeMap.ExcelExtensions.Contains(Extension))
                    {
                        file = "file-excel";
                        break;
                    }

                    if (MimeTypeMap.PowerpointExtensions.Contains(Extension))
                    {
                        file = "file-powerpoint";
                        break;
                    }

                    if (MimeTypeMap.ArchiveExtensions.Contains(Extension))
                    {
                        file = "file-archive";
                        break;
                    }

                    if (MimeTypeMap.DiscImageExtensions.Contains(Extension))
                    {
                        file = "file-archive";
                        break;
                    }

                    if (MimeTypeMap.SubtitleExtensions.Contains(Extension))
                    {
                        file = "closed-captioning";
                        break;
                    }

                    break;
            }

            return icon + file + "-regular.png";
        }
    }
    /// <summary>
    /// Images count as previewable even when PreviewURL is empty; HasThumbnail applies the same
    /// rule to ThumbnailURL.
    /// </summary>
    public bool HasPreview => !string.IsNullOrEmpty(PreviewURL) || MediaType == MediaType.Image;
    public bool HasThumbnail => !string.IsNullOrEmpty(ThumbnailURL) || MediaType == MediaType.Image;

    public virtual string PotplayerURL => "potplayer://" + DownloadFileURL;
    public virtual string IinaURL => "iina://weblink?url=" + DownloadFileURL;
    public virtual string NplayerURL => "nplayer-" + DownloadFileURL;
    public virtual string NplayerMacURL => "nplayer-mac://weblink?url=" + Uri.EscapeDataString(DownloadFileURL);
    public virtual string VlcURL => "vlc://" + DownloadFileURL;

    public virtual string PotplayerPlayListURL => "potplayer://" + PlayListURL;

    public virtual string VlcPlayListURL => "vlc://" + PlayListURL;

    /// <summary>
    /// WebUtility.UrlEncode turns spaces into "+", while the Uri.EscapeDataString used by
    /// NplayerMacPlayListURL turns them into "%20".
    /// </summary>
    public virtual string IinaPlayListURL => "iina://weblink?url=" + System.Net.WebUtility.UrlEncode(PlayListURL);

    public virtual string NplayerPlayListURL => "nplayer-" + PlayListURL;
    public virtual string NplayerMacPlayListURL => "nplayer-mac://weblink?url=" + Uri.EscapeDataString(PlayListURL);
    public virtual string MpvplayListURL => "mpvplay://" + PlayListURL;

    public abstract Task DeleteChildren(IEnumerable<SelectableItemBase> children, bool recycle);
    public abstract Task Delete();
    public abstract Task CopyToMe(IEnumerable<SelectableItemBase> items, CancellationToken token);
    public abstract Task MoveToMe(IEnumerable<SelectableItemBase> items, MoveFileRequest.Types.ConflictPolicy? conflictPolicy, CancellationToken token);
    public abstract Task AddOfflineFilesToMe(string urls);
    public abstract Task<Dictionary<string, string>> GetMetaData(CancellationToken token);
    public abstract Task UploadFileStream(string fileName, Stream fileStream);

    /// <summary>
    /// Two items are equal when their FullPathName matches, whatever their concrete type, which
    /// keeps this in line with GetHashCode and the == operator.
    /// </summary>
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        return FullPathName == (obj as SelectableItemBase).FullPathName;
    }
    /// <summary>
    /// Hashes only the path, and a null path hashes to 0.
    /// </summary>
    public override int GetHashCode() => FullPathName?.GetHashCode() ?? 0;
    /// <summary>
    /// Null-safe counterpart of Equals.
    /// </summary>
    public static bool operator ==(SelectableItemBase f1, SelectableItemBase f2)
    {
        // object.Equals is used instead of == null, because == here would call this operator again
        // and recurse.
        if (object.Equals(f1, null) && object.Equals(f2, null))
        {
            return true;
        }
        else if (object.Equals(f1, null) || object.Equals(f2, null))
        {
            return false;
        }
        else
        {
            return f1.FullPathName == f2.FullPathName;
        }
    }
    public static bool operator !=(SelectableItemBase f1, SelectableItemBase f2)
    {
        return !(f1 == f2);
    }
}
