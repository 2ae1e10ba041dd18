/*
 * Models a share as a code, the original paths it covers and its recipients, with a storage
 * contract for shares. SelectableSharedInfo ties one share to a set of browser items so a checkbox
 * in the AddShare component can include or drop them. Reading IsSelected counts how many item
 * paths appear in the share's path list. Setting it adds or removes every item path and then asks
 * AddShare to save the share.
 */
using CloudDriveWasm.Pages;

namespace CloudDriveWasm.DataBase;

public class SharedInfo
{
    public string Code { get; set; }
    public List<string> OriginalPaths { get; set; }
    public List<string> SharedTo { get; set; }
}

public abstract class ShareInfoManagerBase
{
    public abstract List<SharedInfo> GetAllShares();
    public abstract void AddShare(SharedInfo share);
    public abstract SharedInfo FindByCode(string code);
    public abstract void DeleteShare(string code);
    public abstract void UpdateShare(SharedInfo s);
}

public class SelectableSharedInfo
{
    private AddShare addShareComponent;
    public List<SelectableItemBase> Items { get; set; }
    public SharedInfo ShareInfo { get; set; }

    public SelectableSharedInfo(AddShare el, SharedInfo s, List<SelectableItemBase> items)
    {
        addShareComponent = el;
        ShareInfo = s;
        Items = items;
    }

    /// <summary>
    /// Gives false only when no item path is in the share; both the partial case (0 &lt; count &lt;
    /// Items.Count) and the full case give true. Example: 3 items with 1 path in the share gives
    /// true.
    /// </summary>
    public bool IsSelected
    {
        get
        {
            int count = 0;
            foreach (var t in Items)
            {
                if (ShareInfo.OriginalPaths.Contains(t.FullPathName))
                {
                    count++;
                }
            }

            if (count == 0)
                return false;
            if (count < Items.Count)
                return true;
            else
                return true;
        }
        set
        {
            // On add, the Contains check keeps paths from being listed twice; on remove,
            // List.Remove deletes only the first match.
            foreach (var i in Items)
            {
                var path = i.FullPathName;
                if (value)
                {
                    if (!ShareInfo.OriginalPaths.Contains(path))
                    {
                        ShareInfo.OriginalPaths.Add(path);
                    }
                }
                else
                {
                    if (ShareInfo.OriginalPaths.Contains(path))
                    {
                        ShareInfo.OriginalPaths.Remove(path);
                    }
                }
            }

            // The save is started but not awaited, so the setter returns before it finishes and
            // its exceptions are not observed here. It runs even when no path changed.
            _ = addShareComponent.UpdateShare(ShareInfo);
        }
    }
}
