/*
 * Pairs a browser item with its own checkbox value, kept apart from the item's IsSelected.
 */
namespace CloudDriveWasm.DataBase;

public class SelectableItemWithCheckBox
{
    public SelectableItemBase SelectedItem { get; set; }
    public bool CheckBoxValue { get; set; }
}
