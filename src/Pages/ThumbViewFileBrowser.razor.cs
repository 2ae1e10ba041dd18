/*
 * Renders the file browser's thumbnail grid from the cascaded FileBrowser's orderedSubFiles in two
 * passes. Folders come first as fixed-size tiles that are both draggable and drop targets. If any
 * folders were drawn, a full-width break follows. Files come next as inline tiles that are
 * draggable only and show an image or a type icon. Styles, thumbnail URLs and drag and rename
 * handlers all come from FileBrowser. Each render writes the captured image and name elements back
 * into FileBrowser's ThumbnailRefs and FileNameRefs, keyed by item.
 */
using System;
using System.Linq;
using CloudDriveWasm.DataBase;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;

namespace CloudDriveWasm.Pages;

public class ThumbViewFileBrowser : ComponentBase
{
    /// <summary>
    /// Every render and every event handler reads this parent browser, so the component only works
    /// nested inside a FileBrowser that cascades itself.
    /// </summary>
    [CascadingParameter]
    FileBrowser FileBrowser { get; set; }

    [Inject]
    BrowserService browserService { get; set; }


    /// <summary>
    /// Half of ThumbHeight as a CSS pixel value, used as the minimum width of file thumbnail
    /// images. For example, a ThumbHeight of 160 gives "80px".
    /// </summary>
    private string MinImageWidth => $"{FileBrowser.ThumbHeight / 2}px";

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "row");
        builder.AddAttribute(2, "style", "width: calc(100% - 20px); margin-left:10px; margin-right:10px; box-sizing:border-box; display:flex;");

        // Folder pass. Each lambda below captures its own loop variable f, so a drop or drag on a
        // tile reaches the handler with that tile's item.
        foreach (var f in FileBrowser.orderedSubFiles.Where(x => x.IsDirectory))
        {
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "id", f.ID);
            builder.AddAttribute(5, "class", "thumbnail");
            builder.AddAttribute(6, "title", GetTitle(f));
            // DragOver is called while rendering, once per folder, and whatever it returns for
            // this folder is set as the dragover attribute.
            builder.AddAttribute(7, "ondragover", FileBrowser.DragOver(f));
            builder.AddAttribute(8, "draggable", "true");
            // Drop, dragenter and dragleave are wired only on folder tiles, so folders are the
            // only drop targets in this view.
            builder.AddAttribute(9, "ondrop", EventCallback.Factory.Create<DragEventArgs>(this, args => FileBrowser.HandleDrop(args, f)));
            builder.AddAttribute(10, "ondragenter", EventCallback.Factory.Create<DragEventArgs>(this, args => FileBrowser.OnDragEnter(args, f)));
            builder.AddAttribute(11, "ondragleave", EventCallback.Factory.Create<DragEventArgs>(this, args => FileBrowser.OnDragLeave(args, f)));
            builder.AddAttribute(12, "ondragstart", EventCallback.Factory.Create<DragEventArgs>(this, args => FileBrowser.HandleDragStart(args, f)));
            builder.AddAttribute(13, "style", "width:150px;height:50px;position:relative;text-align:left; border: thin; margin-left: 10px; margin-top: 5px; ");

            builder.OpenElement(14, "div");
            builder.AddAttribute(15, "style", FileBrowser.GetThumbFolderStyle(f));
            // Cloud roots show their provider image instead of a folder glyph. Only the CloudAPI
            // lock is checked here, so encryption badges never appear on a root.
            if (f.IsCloudRoot)
            {
                builder.OpenElement(16, "span");
                builder.AddAttribute(17, "style", "width:auto; text-align:center; height:100%; display:block; margin-left:5px; margin-right:0px;");
                builder.OpenElement(18, "img");
                builder.AddAttribute(19, "style", "object-fit: contain; object-position: center; align-content: center; display: block; width: auto; height: 65%; padding:0px; margin-top: 5px");
                builder.AddAttribute(20, "referrerpolicy", "no-referrer");
                builder.AddAttribute(21, "src", FileBrowser.ThumbnailURL(f));
                builder.CloseElement();
                if (f.CloudAPI.IsLocked)
                {
                    builder.AddMarkupContent(22, "<i class=\"fa fa-user-lock icon-locked\"></i>");
                }
                builder.CloseElement();
            }
            else
            {
                builder.OpenElement(23, "div");
                builder.AddAttribute(24, "style", "display:flex;justify-content:center;align-items:center; font-weight:100;color:#4285F4");
                builder.AddMarkupContent(25, "<i class=\"far fa-lg fa-folder\"></i>");
                // Plain folders use the shared lock lookup; a null result means no badge element
                // is emitted.
                var lockClasses = GetLockStatusClasses(f);
                if (lockClasses != null)
                {
                    builder.OpenElement(26, "i");
                    builder.AddAttribute(27, "class", lockClasses);
                    builder.CloseElement();
                }
                builder.CloseElement();
            }

            // The region gives RenderFileName its own sequence-number scope, so its numbers
            // starting at 0 do not collide with this method's numbers.
            builder.OpenRegion(28);
            RenderFileName(builder, f, FileBrowser.GetThumbFolderItemStyle(f));
            builder.CloseRegion();

            builder.CloseElement();
            builder.CloseElement();
        }

        // The break is added only when at least one folder was drawn, so file tiles start at the
        // top when there are no folders.
        if (FileBrowser.orderedSubFiles != null && FileBrowser.orderedSubFiles.Where(x => x.IsDirectory).Count() > 0)
        {
            builder.AddMarkupContent(44, "<div style=\"word-wrap:break-word; overflow-wrap:break-word;width:100%\"></div>\n        <br>");
        }

        // File pass. File tiles register only dragstart, so files can be dragged but nothing can
        // be dropped onto them.
        foreach (var f in FileBrowser.orderedSubFiles.Where(x => !x.IsDirectory))
        {
            builder.OpenElement(45, "div");
            builder.AddAttribute(46, "id", f.ID);
            builder.AddAttribute(47, "class", "thumbnail");
            builder.AddAttribute(48, "title", GetTitle(f));
            builder.AddAttribute(49, "style", "display:inline-block; position:relative;text-align:left; border:thin; border-color: rgba(0, 0, 0, 0.125); border-style:solid; margin-left: 10px; margin-top: 0px; overflow:hidden");
            builder.AddAttribute(50, "draggable", "true");
            builder.AddAttribute(51, "ondragstart", EventCallback.Factory.Create<DragEventArgs>(this, args => FileBrowser.HandleDragStart(args, f)));

            builder.OpenElement(52, "div");
            builder.AddAttribute(53, "style", FileBrowser.GetThumbFileStyle(f));
            var lockClasses = GetLockStatusClasses(f);
            // With a thumbnail, the image is lazily loaded and sent without a referrer. Otherwise
            // a font icon named by the item's IconName stands in.
            if (f.HasThumbnail)
            {
                builder.OpenElement(54, "img");
                // The image height is reduced by 40px, which is the height of the absolutely
                // positioned name strip at the tile's bottom, so the image stays above the name.
                builder.AddAttribute(55, "style", "object-fit: contain; object-position: center; align-content: center; display: block; width: auto; min-width: " + MinImageWidth + "; height: calc(100% - 40px);");
                builder.AddAttribute(56, "referrerpolicy", "no-referrer");
                builder.AddAttribute(57, "loading", "lazy");
                builder.AddAttribute(58, "src", FileBrowser.ThumbnailURL(f));
                // On each render, the thumbnail dictionary entry for this item is overwritten with
                // the current img reference.
                builder.AddElementReferenceCapture(59, value => FileBrowser.ThumbnailRefs[f] = value);
                builder.CloseElement();
                if (lockClasses != null)
                {
                    builder.OpenElement(60, "i");
                    builder.AddAttribute(61, "class", lockClasses);
                    builder.CloseElement();
                }
            }
            else
            {
                builder.OpenElement(62, "span");
                builder.AddAttribute(63, "style", FileBrowser.GetThumbFAStyle(f));
                builder.OpenElement(64, "i");
                builder.AddAttribute(65, "class", "far fa-fw " + f.IconName);
                builder.CloseElement();
                builder.CloseElement();
                if (lockClasses != null)
                {
                    builder.OpenElement(66, "i");
                    builder.AddAttribute(67, "class", lockClasses);
                    builder.CloseElement();
                }
            }

            builder.OpenRegion(68);
            // The name is pinned to the tile's bottom 40px and truncated with an ellipsis on one
            // line, matching the space left by the image height above.
            RenderFileName(builder, f, "overflow:hidden; text-overflow:ellipsis; white-space:nowrap; height:40px; position:absolute; left:0; right:0; bottom:0px");
            builder.CloseRegion();

            builder.CloseElement();
            builder.CloseElement();
        }

        builder.CloseElement();
    }

    /// <summary>
    /// Draws the name box either as an editable field during rename or as plain text. Both forms
    /// capture the element into FileNameRefs, so the rename handlers can read the edited element.
    /// </summary>
    private void RenderFileName(RenderTreeBuilder builder, SelectableItemBase f, string style)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "filename-thumbmode");
        builder.AddAttribute(2, "style", style);
        if (f.EditMode)
        {
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "contenteditable", "true");
            // FileNameRefs[f] is looked up when the key event fires, not during render, so the
            // handler receives the reference captured by the latest render.
            builder.AddAttribute(5, "onkeyup", EventCallback.Factory.Create<KeyboardEventArgs>(this, args => FileBrowser.OnRenameKeyUp(args, f, FileBrowser.FileNameRefs[f])));
            // Stopping propagation of keyup and click keeps typing and clicks in the rename box
            // from reaching handlers on the enclosing elements.
            builder.AddEventStopPropagationAttribute(6, "onkeyup", true);
            builder.AddAttribute(7, "onblur", EventCallback.Factory.Create<FocusEventArgs>(this, args => FileBrowser.OnRenameBlur(args, f, FileBrowser.FileNameRefs[f])));
            builder.AddEventStopPropagationAttribute(8, "onclick", true);
            builder.AddAttribute(9, "style", "margin:0px; width:100%; height:100%;");
            builder.AddElementReferenceCapture(10, value => FileBrowser.FileNameRefs[f] = value);
            builder.AddContent(11, f.Name);
            builder.CloseElement();
        }
        else
        {
            builder.OpenElement(12, "div");
            builder.AddAttribute(13, "style", "margin:0px;user-select:none");
            // The plain-text name also registers its element, so the entry exists before edit mode
            // is entered.
            builder.AddElementReferenceCapture(14, value => FileBrowser.FileNameRefs[f] = value);
            builder.AddContent(15, f.Name);
            builder.CloseElement();
        }
        builder.CloseElement();
    }

    /// <summary>
    /// Builds the hover tooltip as lines separated by newlines: folders show the name and write
    /// time, files also show the size between them.
    /// </summary>
    private string GetTitle(SelectableItemBase item)
    {
        if (item.IsDirectory)
        {
            return $"{item.Name}\n{item.WriteTime}";
        }
        else
        {
            // The byte count is formatted by FormatterTools.ToHString with "B" as the unit suffix.
            return $"{item.Name}\n{FormatterTools.ToHString(item.Size, "B")}\n{item.WriteTime}";
        }
    }

    /// <summary>
    /// Returns the icon classes for an item's lock badge, or null when no badge applies. A locked
    /// CloudAPI takes priority over any encryption state. Otherwise FileEncryptionType 1 and 2
    /// select the two padlock icons, and any other value gives null.
    /// </summary>
    private string GetLockStatusClasses(SelectableItemBase item)
    {
        if (item.CloudAPI.IsLocked)
        {
            return "fa fa-user-lock icon-locked";
        }

        else switch (item.FileEncryptionType)
            {
                case 1:
                    return "fa fa-lock icon-encrypted";
                case 2:
                    return "fa fa-lock-open icon-unlocked";
                default:
                    return null;
            }
    }

}
