/*
 * Wraps the page's JavaScript functions behind typed C# methods that Blazor components call
 * through one IJSRuntime. Each method forwards its arguments to a script function by name. Methods
 * that return data get the result deserialized into RectDimensions, ElementPosition, a string,
 * bool, int or PhotoSwipeItem. Most element methods first test ElementReference.Id, which is null
 * until Blazor has captured the @ref after render. A call made too early therefore does nothing or
 * returns a neutral value instead of reaching the script. Methods that take a .NET object
 * reference and a callback name pass both to the script unchanged.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using CloudDriveWasm.Data;
using System.Collections.Generic;

namespace CloudDriveWasm
{
	public class BrowserService
	{
		/// <summary>
		/// The one JS runtime every call goes through; it is set once by the constructor and never
		/// replaced.
		/// </summary>
		private readonly IJSRuntime _js;

		public BrowserService(IJSRuntime js)
		{
			_js = js;
		}

		public async Task SetJSVars(object dotnetReference, ElementReference wholeContainer, ElementReference contentContainer)
		{
			await _js.InvokeVoidAsync("setContainerVars", dotnetReference, wholeContainer, contentContainer);
		}

		public async Task<RectDimensions> GetBrowserDimensions()
		{
			return await _js.InvokeAsync<RectDimensions>("getBrowserDimensions");
		}

		public async Task SetFullScreen(ElementReference el, bool inFullScreen)
		{
			if (el.Id != null)
				await _js.InvokeVoidAsync("setFullScreen", el, inFullScreen);
		}

		/// <summary>
		/// An uncaptured element yields 0×0 rather than null, so callers can read Width and Height
		/// without a null check; GetElementPosition behaves differently and returns null.
		/// </summary>
		public async Task<RectDimensions> GetElementDimensions(ElementReference el)
		{
			if (el.Id == null)
				return new RectDimensions() { Width = 0, Height = 0 };
			else
				return await _js.InvokeAsync<RectDimensions>("getElementDimensions", el);
		}

		public async Task SetElementTopPosition(ElementReference el, int top)
		{
			if (el.Id != null)
				await _js.InvokeVoidAsync("setElementTopPos", el, top);
		}
		public async Task SetElementLeftPosition(ElementReference el, int left)
		{
			if (el.Id != null)
				await _js.InvokeVoidAsync("setElementLeftPos", el, left);
		}

		/// <summary>
		/// Sets both coordinates in one script call rather than two separate round trips.
		/// </summary>
		public async Task SetElementPosition(ElementReference el, int top, int left)
		{
			if (el.Id != null)
				await _js.InvokeVoidAsync("setElementPos", el, top, left);
		}

		/// <summary>
		/// Returns null for an uncaptured element, so callers must null-check before reading Left
		/// or Top.
		/// </summary>
		public async Task<ElementPosition> GetElementPosition(ElementReference el)
		{
			if (el.Id == null)
				return null;
			return await _js.InvokeAsync<ElementPosition>("getElementPosition", el);
		}

		// The id of the thumbnail tile under a point of the page, or null.
		public async Task<string> GetThumbnailIdAt(double x, double y)
		{
			return await _js.InvokeAsync<string>("thumbnailIdAt", x, y);
		}
		/// <summary>
		/// verticalAlignment defaults to "nearest" and is passed through as a plain string without
		/// validation.
		/// </summary>
		public async Task ScrollIntoView(ElementReference el, string verticalAlignment = "nearest")
		{
			if (el.Id != null)
				await _js.InvokeVoidAsync("scrollIntoView", el, verticalAlignment);
		}

		public async Task SetFocus(ElementReference el)
		{
			if (el.Id != null)
				await _js.InvokeVoidAsync("setFocus", el);
		}

		public async Task SetFocusAndSelectAll(ElementReference el)
		{
			if (el.Id != null)
				await _js.InvokeVoidAsync("setFocusAndSelectAll", el);
		}

		public async Task UnFocus(ElementReference el)
		{
			if (el.Id != null)
				await _js.InvokeVoidAsync("removeFocusFromElement", el);
		}
		/// <summary>
		/// Returns null, not an empty string, when the element has no Id.
		/// </summary>
		public async Task<string> GetInnerText(ElementReference el)
		{
			if (el.Id == null)
				return null;
			return await _js.InvokeAsync<string>("getInnerText", el);
		}
		public async Task SetInnerText(ElementReference el, string text)
		{
			if (el.Id != null)
				await _js.InvokeVoidAsync("setInnerText", el, text);
		}

		public async Task<RectDimensions> GetImageSize(ElementReference img)
		{
			if (img.Id == null)
				return new RectDimensions() { Width = 0, Height = 0 };
			else
				return await _js.InvokeAsync<RectDimensions>("getImageSize", img);
		}

		public async Task OpenUrlInNewTab(string url)
		{
			// Calls window.open directly; the window it returns is not read.
			await _js.InvokeVoidAsync("open", url, "_blank");
		}

		public async Task CopyToClipboard(ElementReference el)
		{
			if (el.Id != null)
				await _js.InvokeVoidAsync("copyToClipboard", el);
		}

		public async Task CopyTextToClipboard(string text)
		{
			// Resolves the browser's navigator.clipboard.writeText by its identifier path and
			// awaits the returned promise, so a rejected write surfaces here as a JSException; no
			// element is needed.
			await _js.InvokeVoidAsync("navigator.clipboard.writeText", text);
		}

		/// <summary>
		/// Synchronous: the script call is started but its task is discarded, so the method returns
		/// before the script runs and its outcome is not observed here.
		/// </summary>
		public void SetIndeterminate(ElementReference el, bool indeterminate)
		{
			if (el.Id != null)
				_js.InvokeVoidAsync("setIndeterminate", el, indeterminate);
		}
		public async Task DisableContextMenu()
		{
			await _js.InvokeVoidAsync("disableContextMenu");
		}

		public async Task DestroySplitter()
		{
			await _js.InvokeVoidAsync("splitDestroyFB");
		}
		/// <summary>
		/// 初始化分隔布局
		/// </summary>
		/// <param name="elements">分隔的元素列表</param>
		public async Task SetSplitter(List<ElementReference> elements, SplitOptions options)
		{
			// The list is serialized as an array of element references and the options as JSON;
			// none of the elements is checked for an Id.
			await _js.InvokeVoidAsync("splitFileBrowser", elements, options);
		}

		/// <summary>
		/// Unlike most element methods, neither media reference is checked for an Id; the URLs and
		/// MIME type go through exactly as given.
		/// </summary>
		public async Task PlayVideo(ElementReference element, ElementReference sourceElement,string srcurl, string mimeType, string posterurl)
		{
			await _js.InvokeVoidAsync("playVideo", element, sourceElement, srcurl, mimeType, posterurl);
		}
		public async Task PlayAudio(ElementReference element, ElementReference sourceElement, string srcurl, string mimeType, string posterurl)
		{
			await _js.InvokeVoidAsync("playAudio", element, sourceElement, srcurl, mimeType, posterurl);
		}

		/// <summary>
		/// No size is returned to C#; only the .NET reference, URL and callback name are handed to
		/// the script.
		/// </summary>
		public async Task GetImageSizeFromURLAsync(object dotnetReference, string url, string callbackFuncName)
		{
			await _js.InvokeVoidAsync("getImageSizeFromUrlAsync", dotnetReference, url, callbackFuncName);
		}
		public async Task GetImageSizeFromUrlAsyncCallBack(object dotnetReference, string url, string callbackfunc)
		{
			await _js.InvokeVoidAsync("getImageSizeFromUrlAsyncCallBack", dotnetReference, url, callbackfunc);
		}

		/// <summary>
		/// Only element is checked; refElement is forwarded even when it has no Id.
		/// </summary>
		public async Task MonitorElementResize(ElementReference element, ElementReference refElement, string callbackfunc)
		{
			if (element.Id != null)
				await _js.InvokeVoidAsync("monitorElementResize", element, refElement, callbackfunc);
		}

		/// <summary>
		/// Like SetIndeterminate, the task is discarded, so the method returns before the script
		/// has run.
		/// </summary>
		public void UnMonitorElementSizeChanged()
		{
			_js.InvokeVoidAsync("unmonitorContainer");
		}

		public async Task MonitorElementPointer(object dotnetReference, ElementReference element, string eventName, string callbackFuncName)
		{
			if (element.Id != null)
				await _js.InvokeVoidAsync("monitorElementPointer", dotnetReference, element, eventName, callbackFuncName);
		}
		public async Task MonitorElementTouch(object dotnetReference, ElementReference element, string callbackFuncName)
		{
			if (element.Id != null)
				await _js.InvokeVoidAsync("monitorElementTouch", dotnetReference, element, callbackFuncName);
		}

		/// <summary>
		/// Only container is checked; content may be forwarded while still uncaptured.
		/// </summary>
		public async Task MonitorPreviewPointerEvents(object dotnetReference, ElementReference container, ElementReference content, string callbackFuncName)
		{
			if (container.Id != null)
				await _js.InvokeVoidAsync("previewPointerHandler", dotnetReference, container, content, callbackFuncName);
		}

		public async Task MonitorDropTextFile(object dotnetReference, ElementReference element, string callbackFuncName)
		{
			if (element.Id != null)
				await _js.InvokeVoidAsync("monitorDropFile", dotnetReference, element, callbackFuncName);
		}

		public async Task SetZoomView(bool zoomView)
		{
			await _js.InvokeVoidAsync("setZoomView", zoomView);
		}

		public async Task DownloadFromByteArray(byte[] bytes, string fileName, string contentType)
		{
			await _js.InvokeVoidAsync("downloadFromByteArray", bytes, fileName, contentType);
		}

		/// <summary>
		/// Takes a DOM id string rather than an ElementReference, so the guard is a plain null test
		/// and an empty string would still be sent.
		/// </summary>
		public async Task ShowOnBaiduMap(string elementid, double x, double y)
		{
			if (elementid != null)
				await _js.InvokeVoidAsync("showOnBaiduMap", elementid, x, y);
		}

		public async Task HammerCreateHammerSwipe(object dotnetRef, ElementReference element)
		{
			if (element.Id != null)
				await _js.InvokeVoidAsync("createHammerSwipe", dotnetRef, element);
		}
		public async Task HammerCreateHammerPinch(object dotnetRef, ElementReference element)
		{
			if (element.Id != null)
				await _js.InvokeVoidAsync("createHammerPinch", dotnetRef, element);
		}
		/// <summary>
		/// Returns whatever the script resolves with, deserialized as object, or null when the
		/// gallery element has no Id; the three callback names are forwarded unchanged.
		/// </summary>
		public async Task<object> PhotoSwipeCreateGallery(object dotnetReference, ElementReference pswpElem, IEnumerable<PhotoSwipeItem> items, PhotoSwipeOptions options, string gettingDataCallback, string afterChangeCallBack,string getDoubleTapZoomCallBack)
		{
			if (pswpElem.Id != null)
				return await _js.InvokeAsync<object>("createPhotoSwipeGallery", dotnetReference, pswpElem, items, options, gettingDataCallback, afterChangeCallBack, getDoubleTapZoomCallBack);
			else
				return null;
		}
		/// <summary>
		/// This and the following PhotoSwipe calls take no element reference, so they run without
		/// any guard.
		/// </summary>
		public async Task<int> PhotoSwipeGetCurrentIndex()
		{
			return await _js.InvokeAsync<int>("getCurrentIndex");
		}
		public async Task<PhotoSwipeItem> PhotoSwipeGetCurrentItem()
		{
			return await _js.InvokeAsync<PhotoSwipeItem>("getCurrentItem");
		}

		public async Task PhotoSwipeSetCurrentItem(PhotoSwipeItem item)
		{
			await _js.InvokeVoidAsync("setCurrentItem", item);
		}

		/// <summary>
		/// index is passed through without any range check on the C# side.
		/// </summary>
		public async Task PhotoSwipeSetItem(int index, PhotoSwipeItem item)
		{
			await _js.InvokeVoidAsync("setItem", index, item);
		}

		public async Task PhotoSwipePushItem(PhotoSwipeItem item, bool pushToEnd)
		{
			await _js.InvokeVoidAsync("pushPhotoSwipeItem", item, pushToEnd);
		}
		public async Task PhotoSwipePrevItem()
		{
			await _js.InvokeVoidAsync("prevPhotoSwipeItem");
		}
		public async Task PhotoSwipeNextItem()
		{
			await _js.InvokeVoidAsync("nextPhotoSwipeItem");
		}

		public async Task PhotoSwipeZoomCurrentToOriginal()
		{
			await _js.InvokeVoidAsync("zoomCurrentToOriginal");
		}

		public async Task PhotoSwipeDestroy()
		{
			await _js.InvokeVoidAsync("destroyPhotoSwipeItem");
		}

		public async Task UpdateQRCode(ElementReference element,string text)
		{
			if (element.Id != null)
				await _js.InvokeVoidAsync("updateQRCode", element, text);
		}
		public async Task UpdateQRCodeV2(ElementReference element, string text)
		{
			if (element.Id != null)
				await _js.InvokeVoidAsync("updateQRCode_v2", element, text);
		}

		public async Task<bool> IsMobileDevice()
		{
			return await _js.InvokeAsync<bool>("isMobileDevice");
		}
		/// <summary>
		/// start and end are not checked against the input's text length before being sent.
		/// </summary>
		public async Task SelectTextInInput(ElementReference element, int start, int end)
		{
			if (element.Id != null)
				await _js.InvokeVoidAsync("selectTextInInput", element, start, end);
		}

		public async Task AutoResizeInput(ElementReference element,string value)
		{
			if(element.Id!=null)
				await _js.InvokeVoidAsync("autoResizeInput", element, value);
		}
	}

	/// <summary>
	/// Filled by JSON deserialization of the script's result, so the script's property names must
	/// match Width and Height; the guarded methods also build it directly as 0×0.
	/// </summary>
	public class RectDimensions
	{
		public int Width { get; set; }
		public int Height { get; set; }
	}

	/// <summary>
	/// Deserialized the same way as RectDimensions, with Left and Top added to the size.
	/// </summary>
	public class ElementPosition
	{
		public int Width { get; set; }
		public int Height { get; set; }
		public int Left { get; set; }
		public int Top { get; set; }
	}
}
