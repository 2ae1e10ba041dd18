// Global functions that the app calls through IJSRuntime (BrowserService and the components).
(function () {
    'use strict';

    // The C# side reads sizes into int properties, so they are rounded here.
    function rect(width, height) {
        return { width: Math.round(width), height: Math.round(height) };
    }

    // Drops null members sent by .NET so the libraries keep their own defaults.
    function withoutNulls(obj) {
        var result = {};
        for (var key in obj) {
            if (obj[key] !== null && obj[key] !== undefined) result[key] = obj[key];
        }
        return result;
    }

    // PointerArgs of Data/BasicTypes.cs; p is the event itself or one of its touches.
    function pointerArgs(e, p, start) {
        return {
            eventName: e.type,
            pointerId: p.pointerId !== undefined ? p.pointerId : p.identifier,
            isPrimary: p.isPrimary !== undefined ? p.isPrimary : true,
            clientX: p.clientX,
            clientY: p.clientY,
            ctrlKey: e.ctrlKey,
            shiftKey: e.shiftKey,
            metaKey: e.metaKey,
            button: e.button,
            buttons: e.buttons,
            longTouch: !!start && (e.pointerType === 'touch' || e.type.indexOf('touch') === 0) && Date.now() - start.time > 500,
            movedHorizontal: start ? p.clientX - start.x : 0,
            movedVertical: start ? p.clientY - start.y : 0
        };
    }

    function startOf(p) {
        return { x: p.clientX, y: p.clientY, time: Date.now() };
    }

    function loadImageSize(url, done) {
        var img = new Image();
        img.referrerPolicy = 'no-referrer';
        img.onload = function () { done(img.naturalWidth, img.naturalHeight); };
        img.onerror = function () { done(-1, -1); };
        img.src = url;
    }

    // Layout and elements

    window.getBrowserDimensions = function () {
        return rect(window.innerWidth, window.innerHeight);
    };

    window.getElementDimensions = function (el) {
        var r = el.getBoundingClientRect();
        return rect(r.width, r.height);
    };

    window.getElementPosition = function (el) {
        var r = el.getBoundingClientRect();
        return { width: Math.round(r.width), height: Math.round(r.height), left: Math.round(r.left), top: Math.round(r.top) };
    };

    // The id of the thumbnail tile under a point of the page, or null.
    window.thumbnailIdAt = function (x, y) {
        var el = document.elementFromPoint(x, y);
        var tile = el && el.closest('.thumbnail');
        return tile ? tile.id : null;
    };

    window.getImageSize = function (img) {
        return rect(img.naturalWidth, img.naturalHeight);
    };

    window.setElementTopPos = function (el, top) {
        el.style.top = top + 'px';
    };

    window.setElementLeftPos = function (el, left) {
        el.style.left = left + 'px';
    };

    window.setElementPos = function (el, top, left) {
        el.style.top = top + 'px';
        el.style.left = left + 'px';
    };

    window.setFullScreen = function (el, inFullScreen) {
        if (inFullScreen) {
            if (!document.fullscreenElement) el.requestFullscreen();
        } else if (document.fullscreenElement) {
            document.exitFullscreen();
        }
    };

    window.scrollIntoView = function (el, verticalAlignment) {
        el.scrollIntoView({ block: verticalAlignment || 'nearest' });
    };

    window.setFocus = function (el) {
        el.focus();
    };

    window.setFocusAndSelectAll = function (el) {
        el.focus();
        if (typeof el.select === 'function') {
            el.select();
        } else {
            var range = document.createRange();
            range.selectNodeContents(el);
            var sel = window.getSelection();
            sel.removeAllRanges();
            sel.addRange(range);
        }
    };

    // Works on inputs and on contenteditable elements holding one text node.
    window.selectTextInInput = function (el, start, end) {
        el.focus();
        if (typeof el.setSelectionRange === 'function') {
            el.setSelectionRange(start, end);
            return;
        }
        var node = el.firstChild;
        if (!node) return;
        var length = node.nodeValue ? node.nodeValue.length : 0;
        var range = document.createRange();
        range.setStart(node, Math.min(start, length));
        range.setEnd(node, Math.min(end, length));
        var sel = window.getSelection();
        sel.removeAllRanges();
        sel.addRange(range);
    };

    window.removeFocusFromElement = function (el) {
        el.blur();
    };

    window.getInnerText = function (el) {
        return el.innerText;
    };

    // Keeps the text node the renderer tracks when there is just one.
    window.setInnerText = function (el, text) {
        if (el.childNodes.length === 1 && el.firstChild.nodeType === Node.TEXT_NODE) el.firstChild.nodeValue = text;
        else el.innerText = text;
    };

    window.autoResizeInput = function (el, value) {
        el.style.width = ((value ? value.length : 0) + 2) + 'ch';
    };

    window.setIndeterminate = function (el, indeterminate) {
        el.indeterminate = indeterminate;
    };

    window.copyToClipboard = function (el) {
        return navigator.clipboard.writeText(el.value !== undefined ? el.value : el.innerText);
    };

    window.disableContextMenu = function () {
        document.addEventListener('contextmenu', function (e) { e.preventDefault(); });
    };

    window.isMobileDevice = function () {
        return /Android|webOS|iPhone|iPad|iPod|BlackBerry|IEMobile|Opera Mini|Mobile/i.test(navigator.userAgent)
            || (navigator.platform === 'MacIntel' && navigator.maxTouchPoints > 1);
    };

    window.downloadFromByteArray = function (bytes, fileName, contentType) {
        var url = URL.createObjectURL(new Blob([bytes], { type: contentType }));
        var a = document.createElement('a');
        a.href = url;
        a.download = fileName;
        document.body.appendChild(a);
        a.click();
        a.remove();
        setTimeout(function () { URL.revokeObjectURL(url); }, 1000);
    };

    // x is the longitude and y the latitude (GPS, WGS84); the element gets a link to the place.
    window.showOnBaiduMap = function (elementid, x, y) {
        var el = document.getElementById(elementid);
        if (!el) return;
        var a = document.createElement('a');
        a.href = 'https://api.map.baidu.com/marker?location=' + y + ',' + x + '&coord_type=wgs84&output=html&title=' + encodeURIComponent(y + ', ' + x);
        a.target = '_blank';
        a.textContent = y.toFixed(6) + ', ' + x.toFixed(6);
        el.replaceChildren(a);
    };

    // Media

    function playMedia(element, sourceElement, srcurl, mimeType, posterurl) {
        sourceElement.src = srcurl;
        if (mimeType) sourceElement.type = mimeType;
        if (posterurl) element.poster = posterurl;
        element.load();
        element.play().catch(function () { });
    }

    window.playVideo = playMedia;
    window.playAudio = playMedia;

    // Reports (url, width, height) to the named .NET method; -1 by -1 if the image fails.
    window.getImageSizeFromUrlAsync = function (dotnetRef, url, callbackFuncName) {
        loadImageSize(url, function (w, h) { dotnetRef.invokeMethodAsync(callbackFuncName, url, w, h); });
    };

    window.getImageSizeFromUrlAsyncCallBack = window.getImageSizeFromUrlAsync;

    // Split view of the file browser (Split.js)

    var fileBrowserSplit = null;

    window.splitFileBrowser = function (elements, options) {
        if (fileBrowserSplit) fileBrowserSplit.destroy();
        fileBrowserSplit = Split(elements, withoutNulls(options));
    };

    window.splitDestroyFB = function () {
        if (fileBrowserSplit) {
            fileBrowserSplit.destroy();
            fileBrowserSplit = null;
        }
    };

    // Container, preview and pointer monitoring

    var containerVars = { dotnetRef: null, wholeContainer: null, contentContainer: null };
    var resizeObserver = null;
    var zoomView = false;
    var previewContent = null;

    window.setContainerVars = function (dotnetRef, wholeContainer, contentContainer) {
        containerVars = { dotnetRef: dotnetRef, wholeContainer: wholeContainer, contentContainer: contentContainer };
    };

    // Calls the named method of the reference given to setContainerVars with the sizes of the
    // element and of refElement whenever the element is resized.
    window.monitorElementResize = function (element, refElement, callbackfunc) {
        window.unmonitorContainer();
        resizeObserver = new ResizeObserver(function () {
            containerVars.dotnetRef.invokeMethodAsync(callbackfunc, window.getElementDimensions(element), window.getElementDimensions(refElement || element));
        });
        resizeObserver.observe(element);
    };

    window.unmonitorContainer = function () {
        if (resizeObserver) {
            resizeObserver.disconnect();
            resizeObserver = null;
        }
    };

    window.monitorElementPointer = function (dotnetRef, element, eventName, callbackFuncName) {
        var start = null;
        element.addEventListener('pointerdown', function (e) { start = startOf(e); });
        element.addEventListener(eventName, function (e) {
            dotnetRef.invokeMethodAsync(callbackFuncName, pointerArgs(e, e, start));
        });
    };

    window.monitorElementTouch = function (dotnetRef, element, callbackFuncName) {
        var start = null;
        element.addEventListener('touchstart', function (e) {
            start = startOf(e.changedTouches[0]);
            dotnetRef.invokeMethodAsync(callbackFuncName, pointerArgs(e, e.changedTouches[0], start));
        });
        element.addEventListener('touchend', function (e) {
            dotnetRef.invokeMethodAsync(callbackFuncName, pointerArgs(e, e.changedTouches[0], start));
        });
    };

    // In zoom view a drag pans the container; every pointer up is reported with the distance moved.
    window.previewPointerHandler = function (dotnetRef, container, content, callbackFuncName) {
        var start = null, last = null;
        previewContent = content;
        container.addEventListener('pointerdown', function (e) {
            start = startOf(e);
            last = start;
        });
        container.addEventListener('pointermove', function (e) {
            if (!start || !zoomView) return;
            container.scrollLeft -= e.clientX - last.x;
            container.scrollTop -= e.clientY - last.y;
            last = startOf(e);
        });
        container.addEventListener('pointerup', function (e) {
            if (!start) return;
            dotnetRef.invokeMethodAsync(callbackFuncName, pointerArgs(e, e, start));
            start = null;
        });
    };

    window.setZoomView = function (value) {
        zoomView = value;
        if (previewContent) previewContent.classList.toggle('zoom-view', value);
    };

    // Drop of files: each file's name and content (base64, so any file survives) go to the named .NET method.
    window.monitorDropFile = function (dotnetRef, element, callbackFuncName) {
        element.addEventListener('dragover', function (e) { e.preventDefault(); });
        element.addEventListener('drop', function (e) {
            e.preventDefault();
            Array.prototype.forEach.call(e.dataTransfer.files, function (file) {
                var reader = new FileReader();
                reader.onload = function () {
                    dotnetRef.invokeMethodAsync(callbackFuncName, file.name, reader.result.substring(reader.result.indexOf(',') + 1));
                };
                reader.readAsDataURL(file);
            });
        });
    };

    // Gestures (Hammer.js)

    window.createHammerSwipe = function (dotnetRef, element) {
        var hammer = new Hammer(element);
        hammer.get('swipe').set({ direction: Hammer.DIRECTION_ALL });
        hammer.on('swipeleft swiperight swipeup swipedown', function (e) {
            dotnetRef.invokeMethodAsync('OnSwipe', e.type.substring('swipe'.length));
        });
    };

    window.createHammerPinch = function (dotnetRef, element) {
        var hammer = new Hammer(element);
        hammer.get('pinch').set({ enable: true });
        hammer.on('pinchend', function (e) {
            dotnetRef.invokeMethodAsync('OnPinch', e.scale);
        });
    };

    // Gallery (PhotoSwipe 4)

    var gallery = null;

    // The PhotoSwipeItem members; the gallery adds DOM members to its items that cannot be sent.
    function plainItem(item) {
        return {
            src: item.src, msrc: item.msrc, w: item.w, h: item.h,
            html: item.html, title: item.title, autoSize: item.autoSize
        };
    }

    // Shows changed items again; the gallery then raises afterChange for the current one.
    function refreshGallery() {
        gallery.invalidateCurrItems();
        gallery.updateSize(true);
        gallery.ui.update();
    }

    window.createPhotoSwipeGallery = function (dotnetRef, pswpElem, items, options, gettingDataCallback, afterChangeCallBack, getDoubleTapZoomCallBack) {
        // The URL belongs to the Blazor router, so the gallery keeps out of the history.
        var opts = Object.assign({ history: false }, withoutNulls(options));
        opts.getDoubleTapZoom = function (isMouseClick, item) {
            dotnetRef.invokeMethodAsync(getDoubleTapZoomCallBack, isMouseClick, plainItem(item));
            return isMouseClick ? 1 : (item.initialZoomLevel < 0.7 ? 1 : 1.33);
        };
        gallery = new PhotoSwipe(pswpElem, PhotoSwipeUI_Default, items.map(withoutNulls), opts);
        gallery.listen('gettingData', function (index, item) {
            // An image of unknown size (autoSize, 0 by 0) is measured once, then shown again.
            if (!item.html && item.w < 1 && !item.sizeRequested) {
                item.sizeRequested = true;
                loadImageSize(item.src, function (w, h) {
                    item.w = w;
                    item.h = h;
                    if (gallery) refreshGallery();
                });
            }
            dotnetRef.invokeMethodAsync(gettingDataCallback, index, plainItem(item));
        });
        gallery.listen('afterChange', function () {
            dotnetRef.invokeMethodAsync(afterChangeCallBack, gallery.getCurrentIndex(), plainItem(gallery.currItem), gallery.items.length);
        });
        gallery.listen('close', function () {
            dotnetRef.invokeMethodAsync('OnPhotoSwipeClosed');
        });
        gallery.listen('destroy', function () {
            gallery = null;
            dotnetRef.invokeMethodAsync('OnPhotoSwipeDestroyed');
        });
        gallery.init();
    };

    window.getCurrentIndex = function () {
        return gallery.getCurrentIndex();
    };

    window.getCurrentItem = function () {
        return plainItem(gallery.currItem);
    };

    window.setCurrentItem = function (item) {
        window.setItem(gallery.getCurrentIndex(), item);
    };

    window.setItem = function (index, item) {
        gallery.items[index] = withoutNulls(item);
        refreshGallery();
    };

    window.pushPhotoSwipeItem = function (item, pushToEnd) {
        if (pushToEnd) {
            gallery.items.push(withoutNulls(item));
            refreshGallery();
        } else {
            gallery.items.unshift(withoutNulls(item));
            gallery.goTo(gallery.getCurrentIndex() + 1);
            refreshGallery();
        }
    };

    window.prevPhotoSwipeItem = function () {
        gallery.prev();
    };

    window.nextPhotoSwipeItem = function () {
        gallery.next();
    };

    // Zoom level 1 shows the image at its own pixel size.
    window.zoomCurrentToOriginal = function () {
        gallery.zoomTo(1, { x: gallery.viewportSize.x / 2, y: gallery.viewportSize.y / 2 }, 333);
    };

    window.destroyPhotoSwipeItem = function () {
        if (gallery) gallery.destroy();
    };

    // QR codes (qrcode-generator)

    function makeQRCode(text) {
        qrcode.stringToBytes = qrcode.stringToBytesFuncs['UTF-8'];
        var qr = qrcode(0, 'M');
        qr.addData(text);
        qr.make();
        return qr;
    }

    // The code is drawn as an img added to the element; the element's own children stay.
    function showQRCode(element, qr, cellSize) {
        var old = element.querySelector(':scope > img.qr-drawn');
        if (old) old.remove();
        var img = document.createElement('img');
        img.className = 'qr-drawn';
        img.src = qr.createDataURL(cellSize);
        element.appendChild(img);
    }

    window.updateQRCode = function (element, text) {
        showQRCode(element, makeQRCode(text), 4);
    };

    // Sized to the element's width.
    window.updateQRCode_v2 = function (element, text) {
        var qr = makeQRCode(text);
        var cellSize = Math.max(2, Math.floor((element.clientWidth || 256) / (qr.getModuleCount() + 8)));
        showQRCode(element, qr, cellSize);
    };

    // Tooltip of Components/MobileTooltip: the hover div is placed above its icon, or below it
    // when there is no room above.
    window.showTooltip = function (container, tooltip) {
        var r = container.getBoundingClientRect();
        tooltip.style.display = 'block';
        var left = r.left + r.width / 2 - tooltip.offsetWidth / 2;
        left = Math.max(8, Math.min(left, window.innerWidth - tooltip.offsetWidth - 8));
        var top = r.top - tooltip.offsetHeight - 8;
        if (top < 8) top = r.bottom + 8;
        tooltip.style.left = left + 'px';
        tooltip.style.top = top + 'px';
    };

    window.hideTooltip = function (tooltip) {
        tooltip.style.display = 'none';
    };

    // Settings page (Pages/SystemConfigs)

    window.resetInputValue = function (inputId, value) {
        var input = document.getElementById(inputId);
        if (input) input.value = value;
    };

    // Clears inline styles from the modal so the stylesheet places it.
    window.centerModalProperly = function () {
        var modal = document.querySelector('.blazored-modal');
        var modalContent = document.querySelector('.blazored-modal-content');
        if (!modal || !modalContent) return;
        modal.removeAttribute('style');
        modalContent.removeAttribute('style');
    };

    window.fixModalOverflow = window.centerModalProperly;

    var modalResizeTimer = null;

    function onModalResize() {
        clearTimeout(modalResizeTimer);
        modalResizeTimer = setTimeout(window.centerModalProperly, 150);
    }

    window.applyMobileModalFixes = function () {
        window.centerModalProperly();
        window.addEventListener('resize', onModalResize);
    };

    window.removeModalResizeHandler = function () {
        window.removeEventListener('resize', onModalResize);
        clearTimeout(modalResizeTimer);
    };
})();
