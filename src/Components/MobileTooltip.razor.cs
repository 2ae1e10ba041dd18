/*
 * Renders an icon whose Text shows in one of two ways. Hover uses JavaScript: on first render the
 * component asks the browser, through eval, whether the window is wider than 768 pixels. If it is,
 * mouse enter and leave call the page's showTooltip and hideTooltip functions with the captured
 * container and hover-div references. Clicking the icon toggles a popup that the component renders
 * itself, with a close button and, 200 ms after opening, a backdrop whose click hides it.
 * isToggling makes clicks and closes arriving during that delay do nothing.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;

namespace CloudDriveWasm.Components;

public class MobileTooltip : ComponentBase
{
    [Inject]
    private IJSRuntime JSRuntime { get; set; } = null!;
    
    [Parameter] public string Text { get; set; } = "";
    [Parameter] public string IconType { get; set; } = "info";
    
    /// <summary>
    /// isVisible decides whether the popup is rendered, and backdropEnabled decides whether its
    /// backdrop is rendered inside it.
    /// </summary>
    private bool isVisible = false;
    private bool backdropEnabled = false;
    private bool isToggling = false;
    /// <summary>
    /// Starts true, so hover handlers call JavaScript even before the first-render check has
    /// finished.
    /// </summary>
    private bool isDesktop = true;
    /// <summary>
    /// Both references are filled by the capture callbacks during render and passed to JavaScript
    /// only from event handlers, which run after they are set.
    /// </summary>
    private ElementReference containerRef;
    private ElementReference tooltipRef;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "mobile-tooltip-container");
        builder.AddElementReferenceCapture(2, value => containerRef = value);

        builder.OpenElement(3, "i");
        builder.AddAttribute(4, "class", "fas " + GetIconClass() + " ms-1 mobile-tooltip-icon");
        builder.AddAttribute(5, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleTooltip));
        // Stops the icon's click from reaching ancestor elements' click handlers.
        builder.AddEventStopPropagationAttribute(6, "onclick", true);
        builder.AddAttribute(7, "onmouseenter", EventCallback.Factory.Create<MouseEventArgs>(this, OnMouseEnter));
        builder.AddAttribute(8, "onmouseleave", EventCallback.Factory.Create<MouseEventArgs>(this, OnMouseLeave));
        builder.AddAttribute(9, "style", "cursor: pointer; color: " + GetIconColor() + ";");
        builder.CloseElement();

        // The hover div is always in the markup, and only the JavaScript functions show or hide
        // it.
        builder.OpenElement(10, "div");
        builder.AddAttribute(11, "class", "mobile-tooltip-hover");
        builder.AddElementReferenceCapture(12, value => tooltipRef = value);
        builder.AddContent(13, Text);
        builder.CloseElement();

        if (isVisible)
        {
            // For the first 200 ms after opening there is no backdrop, so a click outside the
            // popup during that time does not close it.
            if (backdropEnabled)
            {
                builder.OpenElement(14, "div");
                builder.AddAttribute(15, "class", "mobile-tooltip-backdrop");
                builder.AddAttribute(16, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, HideTooltip));
                builder.CloseElement();
            }

            builder.OpenElement(17, "div");
            builder.AddAttribute(18, "class", "mobile-tooltip-content");
            // Clicks inside the popup stay inside it and do not reach ancestors.
            builder.AddEventStopPropagationAttribute(19, "onclick", true);

            builder.OpenElement(20, "div");
            builder.AddAttribute(21, "class", "mobile-tooltip-text");
            builder.AddContent(22, Text);
            builder.CloseElement();

            builder.OpenElement(23, "button");
            builder.AddAttribute(24, "type", "button");
            builder.AddAttribute(25, "class", "mobile-tooltip-close");
            builder.AddAttribute(26, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, HideTooltip));
            builder.AddEventStopPropagationAttribute(27, "onclick", true);
            builder.AddAttribute(28, "aria-label", "Close");
            builder.AddMarkupContent(29, "<i class=\"fas fa-times\"></i>");
            builder.CloseElement();

            builder.CloseElement();
        }

        builder.CloseElement();
    }
    
    /// <summary>
    /// Any IconType other than the three listed, such as "error", gets the info icon.
    /// </summary>
    private string GetIconClass()
    {
        return IconType switch
        {
            "warning" => "fa-exclamation-triangle",
            "danger" => "fa-exclamation-circle", 
            "success" => "fa-check-circle",
            _ => "fa-info-circle"
        };
    }
    
    /// <summary>
    /// Uses the same keys as GetIconClass, so an unknown type gets the grey default colour.
    /// </summary>
    private string GetIconColor()
    {
        return IconType switch
        {
            "warning" => "#ffc107",
            "danger" => "#dc3545",
            "success" => "#28a745",
            _ => "#6c757d"
        };
    }
    
    /// <summary>
    /// Detection runs only once. Later window resizes are not rechecked, and if the JavaScript call
    /// fails the component keeps desktop behaviour.
    /// </summary>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            // 检测是否为桌面设备
            try
            {
                isDesktop = await JSRuntime.InvokeAsync<bool>("eval", "window.innerWidth > 768");
            }
            catch
            {
                isDesktop = true; // 默认为桌面
            }
        }
    }
    
    private async Task OnMouseEnter()
    {
        // Skips the hover tooltip while the click popup is open, so both are never shown together
        // by this handler.
        if (isDesktop && !isVisible)
        {
            try
            {
                await JSRuntime.InvokeVoidAsync("showTooltip", containerRef, tooltipRef);
            }
            catch (Exception ex)
            {
                // Failures are written to the console and not rethrown, so a missing JavaScript
                // function does not break the component.
                Console.WriteLine($"Error showing tooltip: {ex.Message}");
            }
        }
    }
    
    private async Task OnMouseLeave()
    {
        if (isDesktop)
        {
            try
            {
                await JSRuntime.InvokeVoidAsync("hideTooltip", tooltipRef);
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Error hiding tooltip: {ex.Message}");
            }
        }
    }
    
    private async Task ToggleTooltip(Microsoft.AspNetCore.Components.Web.MouseEventArgs e)
    {
        try
        {
            // A second click during the 200 ms wait returns here, so the toggle cannot be reversed
            // halfway.
            if (isToggling) return;
            isToggling = true;
            
            isVisible = !isVisible;
            if (isVisible)
            {
                // 显示tooltip时先不显示背景
                backdropEnabled = false;
                // Renders the popup at once, still without its backdrop.
                StateHasChanged();
                
                // 短暂延迟后显示背景
                await Task.Delay(200);
                backdropEnabled = true;
                // isVisible is not checked again after the delay, because the guard above blocks
                // every other path that changes it.
                StateHasChanged();
            }
            else
            {
                // 隐藏tooltip时立即禁用背景
                backdropEnabled = false;
                StateHasChanged();
            }
            
            isToggling = false;
        }
        catch
        {
            // Any exception still clears the guard, so later clicks are not locked out.
            isToggling = false;
        }
    }
    
    private void HideTooltip()
    {
        try
        {
            // A close request during the opening delay is ignored, and the popup stays open.
            if (isToggling) return;
            isVisible = false;
            backdropEnabled = false;
            StateHasChanged();
        }
        catch
        {
            // Ignore errors when hiding
        }
    }
}
