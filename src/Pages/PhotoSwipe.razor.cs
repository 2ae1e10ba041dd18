/*
 * Shows a full-screen gallery over the playable files of the cascading FileBrowser, driving a
 * script-side PhotoSwipe instance through BrowserService. After the first render it creates a .NET
 * object reference and builds one gallery item per playable file, using HTML players for video and
 * audio and image entries for the rest. It hands these items and the start index to the script.
 * The script then calls back into the JSInvokable methods on slide changes, double taps and
 * teardown. Image sizes arrive asynchronously: GetImageDimensions starts a script lookup and waits
 * on a per-URL semaphore, which OnImageDimensions fills in and releases.
 */
using CloudDriveWasm.Data;
using CloudDriveWasm.DataBase;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.WebAssembly.Http;
using Microsoft.JSInterop;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace CloudDriveWasm.Pages
{
    public class PhotoSwipe : ComponentBase, IAsyncDisposable
    {
        /// <summary>
        /// Supplies the ordered file list, the start index, URL builders, thumbnail element
        /// references and the preview exit.
        /// </summary>
        [CascadingParameter] public required FileBrowser FileBrowser { get; set; }
        /// <summary>
        /// The playable subset of FileBrowser.orderedSubFiles, kept in the same order as items, so
        /// a slide index from the script is also an index into this list.
        /// </summary>
        List<SelectableItemBase>? playableItems;
        SelectableItemBase? initPlayItem { get; set; }
        List<PhotoSwipeItem> items = new List<PhotoSwipeItem>();
        PhotoSwipeOptions options = new PhotoSwipeOptions();
        PhotoSwipeItem? currentPWItem = null;
        /// <summary>
        /// Null when no list is loaded or currentIndex is -1, which happens when the start file is
        /// not playable; otherwise the file behind the shown slide.
        /// </summary>
        SelectableItemBase? currentItem => (currentIndex >= 0 && playableItems != null && playableItems.Count > 0) ? playableItems[currentIndex] : null;
        int currentIndex = 0;
        bool showFileProperties = false;
        FileProperties? filePropertiesRef = null;
        bool loading = false;
        /// <summary>
        /// Size lookups keyed by URL: GetImageDimensions adds an entry with -1 sizes, and
        /// OnImageDimensions fills it in and releases its semaphore.
        /// </summary>
        private Dictionary<string, ImageSizeCallbackData> getImageSizeEvents = new Dictionary<string, ImageSizeCallbackData>();
        ElementReference pswpElement;
        [Inject]
        private BrowserService browserService { get; set; }

        /// <summary>
        /// Created on the first render and passed to every script call that calls back; it is null
        /// before then, so the gallery can only be built after it is set.
        /// </summary>
        private DotNetObjectReference<PhotoSwipe>? dotnetReference = null;

        /// <summary>
        /// Disposes the object reference so the script can no longer call into this instance, then
        /// disposes the semaphores of any lookups still registered.
        /// </summary>
        public async ValueTask DisposeAsync()
        {
            if (dotnetReference != null)
                dotnetReference.Dispose();

            foreach (var entry in getImageSizeEvents)
            {
                entry.Value.evt.Dispose();
            }
            await Task.CompletedTask;
        }

        /// <summary>
        /// Both pswpElement and the object reference exist only after the first render, so the
        /// gallery is started here and only once.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender == true)
            {
                dotnetReference = DotNetObjectReference.Create(this);
                await StartPhotoSwipe();
            }
        }

        /// <summary>
        /// Builds the PhotoSwipe markup skeleton that the script fills in. The sequence numbers
        /// given to the builder identify fixed positions for diffing and must stay unique per
        /// position.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", "pswp");
            __builder.AddAttribute(2, "tabindex", "-1");
            __builder.AddAttribute(3, "role", "dialog");
            __builder.AddAttribute(4, "aria-hidden", "true");
            __builder.AddElementReferenceCapture(5, delegate (Microsoft.AspNetCore.Components.ElementReference __value) { pswpElement = __value; });
            __builder.AddMarkupContent(6, "<div class=\"pswp__bg\"></div>\n\n    \n    ");
            __builder.OpenElement(7, "div");
            __builder.AddAttribute(8, "class", "pswp__scroll-wrap");
            __builder.AddMarkupContent(9, "<div class=\"pswp__container\"><div class=\"pswp__item\"></div>\n            <div class=\"pswp__item\"></div>\n            <div class=\"pswp__item\"></div></div>\n\n        \n        ");
            __builder.OpenElement(10, "div");
            __builder.AddAttribute(11, "class", "pswp__ui pswp__ui--hidden");
            __builder.OpenElement(12, "div");
            __builder.AddAttribute(13, "class", "pswp__top-bar");
            __builder.AddMarkupContent(14, "<div class=\"pswp__counter\"></div>\n\n                <button class=\"pswp__button pswp__button--close\" title=\"Close (Esc)\"></button>");
            // The "load original" button appears only while the slide still shows its preview.
            // GetPhotoSwipeItem marks this by setting src equal to msrc for images whose full size
            // is unknown.
            if (currentPWItem != null && !string.IsNullOrEmpty(currentPWItem.src) && currentPWItem.src == currentPWItem.msrc)
            {
                __builder.OpenElement(15, "button");
                __builder.AddAttribute(16, "class", "pw__button fa fa-plus-square");
                __builder.AddAttribute(17, "title", "Load original size");
                __builder.AddAttribute(18, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnOriginalClicked));
                __builder.CloseElement();
            }
            __builder.OpenElement(19, "button");
            __builder.AddAttribute(20, "class", "pw__button fa fa-info");
            // Toggles the properties overlay; OnAfterChange pushes slide changes to it only while
            // it is shown.
            __builder.AddAttribute(21, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { showFileProperties = !showFileProperties; }));
            __builder.CloseElement();
            __builder.AddMarkupContent(22, "\n\n\n                <button class=\"pswp__button pswp__button--fs\" title=\"Toggle fullscreen\"></button>\n\n                <button class=\"pswp__button pswp__button--zoom\" title=\"Zoom in/out\"></button>");
            // Set by OnOriginalClicked while the full-size image is being measured and swapped in.
            if (loading)
            {
                __builder.AddMarkupContent(23, "<button class=\"pw__button\"><div class=\"pw__preloader__icn\"><div class=\"pw__preloader__cut\"><div class=\"pw__preloader__donut\"></div></div></div></button>");
            }
            __builder.AddMarkupContent(24, "<div class=\"pswp__preloader\"><div class=\"pswp__preloader__icn\"><div class=\"pswp__preloader__cut\"><div class=\"pswp__preloader__donut\"></div></div></div></div>");
            __builder.CloseElement();
            __builder.AddMarkupContent(25, "\n\n            ");
            __builder.AddMarkupContent(26, "<div class=\"pswp__share-modal pswp__share-modal--hidden pswp__single-tap\"><div class=\"pswp__share-tooltip\"></div></div>\n            <button class=\"pswp__button pswp__button--arrow--left\" title=\"Previous (arrow left)\"></button>\n\n            <button class=\"pswp__button pswp__button--arrow--right\" title=\"Next (arrow right)\"></button>\n\n            ");
            __builder.AddMarkupContent(27, "<div class=\"pswp__caption\"><div class=\"pswp__caption__center\"></div></div>");
            __builder.CloseElement();
            __builder.CloseElement();
            if (showFileProperties)
            {
                __builder.OpenElement(28, "div");
                __builder.AddAttribute(29, "class", "overlay-properties");
                __builder.AddAttribute(30, "style", "position: absolute; width: 400px; height: calc(100% - 44px); left: calc(100% - 400px); top: 44px; background: rgba(0,0,0,0.6);");
                __builder.OpenComponent<CascadingValue<FileBrowser>>(31);
                __builder.AddAttribute(32, "Value", this.FileBrowser);
                __builder.AddAttribute(33, "ChildContent", (RenderFragment)(__builder2 =>
                {
                    __builder2.OpenComponent<CloudDriveWasm.Pages.FileProperties>(34);
                    // currentItem can be null here when the start file was not playable.
                    __builder2.AddAttribute(35, "InitialItem", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<CloudDriveWasm.DataBase.SelectableItemBase>(currentItem));
                    __builder2.AddAttribute(37, "CurrentDir", this.FileBrowser.currentDir);
                    __builder2.AddComponentReferenceCapture(36, (__value) => {
                        filePropertiesRef = (CloudDriveWasm.Pages.FileProperties)__value;
                    }
                    );
                    __builder2.CloseComponent();
                }
                ));
                __builder.CloseComponent();
                __builder.CloseElement();
            }
            __builder.CloseElement();
        }
        /// <summary>
        /// Scrolling up (negative DeltaY) asks the script for the previous slide and scrolling down
        /// for the next, with no call at the first or last index.
        /// </summary>
        private async Task OnMouseWheel(WheelEventArgs args)
        {
            if (args.DeltaY < 0 && currentIndex > 0)
            {
                await browserService.PhotoSwipePrevItem();
            }
            else if (args.DeltaY > 0 && currentIndex < playableItems.Count - 1)
            {
                await browserService.PhotoSwipeNextItem();
            }
        }
        private async Task OnOriginalClicked()
        {
            // Renders first so the spinner is visible during the wait, which may include several
            // 15-second size lookups.
            loading = true;
            await InvokeAsync(() => { StateHasChanged(); });
            await SwitchCurrentToFullSize();
            loading = false;
        }
        public async Task StartPhotoSwipe()
        {
            // Proceeds only when currentPlayingIndex is inside the file list; with 5 files and
            // index 5 the check fails and no gallery is built.
            if (this.FileBrowser.orderedSubFiles != null && this.FileBrowser.orderedSubFiles.Count > 0 && this.FileBrowser.orderedSubFiles.Count > this.FileBrowser.currentPlayingIndex)
            {
                playableItems = this.FileBrowser.orderedSubFiles.Where(x => x.IsPlayable).ToList();
                initPlayItem = this.FileBrowser.orderedSubFiles[this.FileBrowser.currentPlayingIndex];
                // Maps the position in the full list to the playable list. For example, files
                // [doc, a.jpg, b.mp4] with currentPlayingIndex 2 and doc not playable give
                // currentIndex 1; a non-playable start file gives -1.
                currentIndex = playableItems.IndexOf(initPlayItem);
            }
            else
                return;

            // One entry per playable file, in the same order, so that slide index i refers to
            // playableItems[i].
            items = new();
            for (var i = 0; i < playableItems.Count; ++i)
            {
                if (playableItems[i].IsVideo)
                {
                    // Video and audio become HTML slides with a native player pointing at the full
                    // file URL, since image slides are shown only through src.
                    items.Add(new PhotoSwipeItem()
                    {
                        html = "<div class=\"overlay-content\" style=\"height: calc(100% - 44px)\">\n                    <video style=\"object-position: center; align-content: center;text-align: center; height: 100%; width:auto; max-width: 100%\" controls>\n                        <source src=\"" + this.FileBrowser.PreviewFileURL(playableItems[i]) + "\">\n                    </video>\n                </div>",
                        title = playableItems[i].Name
                    });
                }
                else if (playableItems[i].IsAudio)
                {
                    items.Add(new PhotoSwipeItem()
                    {
                        html = "<div class=\"overlay-content\" style=\"height: calc(100% - 44px)\">\n                    <audio controls>\n                        <source src=\"" + this.FileBrowser.PreviewFileURL(playableItems[i]) + "\">\n                    </audio>\n                </div>",
                        title = playableItems[i].Name
                    });
                }
                else
                {
                    var pi = GetPhotoSwipeItem(playableItems[i]);
                    items.Add(pi);
                    // Only an image start slide sets currentPWItem, which decides whether the
                    // original-size button shows before the first slide change.
                    if (i == currentIndex)
                        currentPWItem = pi;
                }
            }
            // The script opens the gallery at this index.
            options = new PhotoSwipeOptions()
            {
                index = currentIndex,
            };
            await InitPhotoSwipe();
        }
        /// <summary>
        /// Completes at once without touching the script gallery.
        /// </summary>
        public async Task StopPhotoSwipe()
        {
            await Task.CompletedTask;
        }
        private async Task InitPhotoSwipe()
        {
            if (items == null || items.Count == 0)
                return;
            // The three names are the JSInvokable methods below that the script calls back with
            // this object reference.
            await browserService.PhotoSwipeCreateGallery(dotnetReference, pswpElement, items, options, "OnGettingData", "OnAfterChange", "OnGetDoubleTapZoom");
        }

        /// <summary>
        /// A negative width marks an unknown preview size. The method measures the already rendered
        /// thumbnail element when one exists, and otherwise loads the preview URL. A timeout stores
        /// -1 again, so a later call tries once more.
        /// </summary>
        private async Task LoadImagePreviewSize(SelectableItemBase item)
        {
            if (item.PreviewDimension.Width < 0)
            {
                RectDimensions rectDimensions;
                if (this.FileBrowser.ThumbnailRefs.ContainsKey(item))
                {
                    rectDimensions = await browserService.GetImageSize(this.FileBrowser.ThumbnailRefs[item]);
                }
                else
                {
                    rectDimensions = await GetImageDimensions(this.FileBrowser.PreviewURL(item));
                }
                item.PreviewDimension.Width = rectDimensions.Width;
                item.PreviewDimension.Height = rectDimensions.Height;
            }
        }
        /// <summary>
        /// Makes at most four attempts, since retry-- &gt;= 0 holds for 3, 2, 1 and 0. It stops as
        /// soon as a non-negative width is stored.
        /// </summary>
        private async Task LoadImageFullSize(SelectableItemBase item)
        {
            int retry = 3;
            while (item.FullDimension.Width < 0 && retry-- >= 0)
            {
                var rectDimensions = await GetImageDimensions(this.FileBrowser.PreviewFileURL(item));
                item.FullDimension.Width = rectDimensions.Width;
                item.FullDimension.Height = rectDimensions.Height;
            }
        }
        /// <summary>
        /// An unknown full size (width 0 or less) yields a preview-only item with autoSize and w =
        /// h = 0, left to the script to size. A known size yields the full file as src, with the
        /// preview as the msrc placeholder.
        /// </summary>
        private PhotoSwipeItem GetPhotoSwipeItem(SelectableItemBase item)
        {
            if (item.FullDimension.Width <= 0)
            {
                return new PhotoSwipeItem()
                {
                    msrc = this.FileBrowser.PreviewURL(item),
                    src = this.FileBrowser.PreviewURL(item),
                    autoSize = true,
                    w = 0,
                    h = 0,
                    title = item.Name
                };
            }
            else
                return new PhotoSwipeItem()
                {
                    msrc = this.FileBrowser.PreviewURL(item),
                    src = this.FileBrowser.PreviewFileURL(item),
                    w = item.FullDimension.Width,
                    h = item.FullDimension.Height,
                    autoSize = false,
                    title = item.Name
                };
        }
        /// <summary>
        /// Returns the measured size, or -1 by -1 when no usable answer is obtained.
        /// </summary>
        private async Task<RectDimensions> GetImageDimensions(string url)
        {
            int w = -1;
            int retry = 3;
            // At most four passes, counted the same way as in LoadImageFullSize.
            while (w <= 0 && retry-- >= 0)
            {
                await browserService.GetImageSizeFromUrlAsyncCallBack(dotnetReference, url, "OnImageDimensions");
                SemaphoreSlim sem = new(0, 1);
                // Replaces any earlier pending entry for the same URL.
                getImageSizeEvents[url] = new()
                {
                    evt = sem,
                    width = -1,
                    height = -1
                };
                // Waits up to 15 seconds for the callback. After a timeout the entry is still
                // present, so the method returns its initial -1 values.
                await sem.WaitAsync(15000);
                if (getImageSizeEvents.ContainsKey(url))
                {
                    var sizeData = getImageSizeEvents[url];
                    getImageSizeEvents.Remove(url);
                    return new RectDimensions()
                    {
                        Width = sizeData.width,
                        Height = sizeData.height
                    };
                }
            }
            return new RectDimensions()
            {
                Width = -1,
                Height = -1
            };
        }
        /// <summary>
        /// Called by the script with the measured size of a URL. It has no effect when no lookup
        /// for that URL is registered.
        /// </summary>
        [JSInvokable("OnImageDimensions")]
        public async Task OnImageDimensions(string url, int w, int h)
        {
            if (getImageSizeEvents.ContainsKey(url))
            {
                getImageSizeEvents[url].width = w;
                getImageSizeEvents[url].height = h;
                getImageSizeEvents[url].evt.Release();
                getImageSizeEvents[url].evt.Dispose();
            }
        }
        /// <summary>
        /// Finds the file by matching the slide title to the file Name, so if several playable
        /// files share a name, the first one is used.
        /// </summary>
        private async Task SwitchCurrentToFullSize()
        {
            var curItem = await browserService.PhotoSwipeGetCurrentItem();
            var si = playableItems.FirstOrDefault(x => x.Name == curItem.title);
            if (si != null)
            {
                await LoadImageFullSize(si);
                // Keeps the slide's current msrc as the placeholder, while src and the size switch
                // to the full file.
                PhotoSwipeItem pi = new PhotoSwipeItem()
                {
                    title = curItem.title,
                    src = this.FileBrowser.PreviewFileURL(si),
                    msrc = curItem.msrc,
                    w = si.FullDimension.Width,
                    h = si.FullDimension.Height
                };
                await browserService.PhotoSwipeSetCurrentItem(pi);
            }
        }
        [JSInvokable("OnPhotoSwipeClosed")]
        public async Task OnPhotoSwipeClosed()
        {
            await Task.CompletedTask;
        }
        [JSInvokable("OnGettingData")]
        public async Task<PhotoSwipeItem> OnGettingData(int index, PhotoSwipeItem item)
        {
            return item;
        }
        [JSInvokable("OnAfterChange")]
        public async Task OnAfterChange(int index, PhotoSwipeItem citem, int numOfItems)
        {
            // The script's index is a position in playableItems, so currentItem follows the
            // visible slide.
            currentIndex = index;
            currentPWItem = citem;
            if (showFileProperties)
            {
                if (filePropertiesRef != null)
                    filePropertiesRef.SetCurrentItem(currentItem);
            }
            // The callback arrives through JS interop, so the re-render goes through InvokeAsync;
            // it refreshes the original-size button for the new slide.
            await InvokeAsync(() => { StateHasChanged(); });
        }
        [JSInvokable("OnGetDoubleTapZoom")]
        public async Task OnGetDoubleTapZoom(bool isMouseClick, PhotoSwipeItem item)
        {
            // A double tap swaps the current slide to its full-size file, the same as the
            // original-size button but without the spinner.
            await SwitchCurrentToFullSize();
        }
        [JSInvokable("OnPhotoSwipeDestroyed")]
        public async Task OnPhotoSwipeDestroyed()
        {
            // Reports the file shown at teardown to FileBrowser.QuitPreview; this is null when the
            // start file was not playable and no slide change has occurred.
            await FileBrowser.QuitPreview(currentItem);
        }
    }
}
