/*
 * Shows one toast in response to ToastService events. OnInitialized subscribes to show, update and
 * hide, and each handler copies the event data into private fields. It then calls StateHasChanged
 * so the markup re-renders with background and icon classes chosen from the level. Dispose removes
 * the same three handlers, so the service no longer holds a reference to this component once it is
 * gone.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;

namespace CloudDriveWasm.Shared
{
    public partial class Toast : Microsoft.AspNetCore.Components.ComponentBase, IDisposable
    {
        private string Title = "";
        private string Message = "";
        private ToastLevel Level;
        private bool IsVisible;
        
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        [Inject] private ToastService ToastService { get; set; } = default!;

        [Inject] private IJSRuntime JSRuntime { get; set; } = default!;
        
        // Animation class for the toast
        private string AnimationClass => "toast-slide-up";

        // Dynamic class based on toast level
        private string BackgroundClass => Level switch
        {
            ToastLevel.Info => "bg-info text-white",
            ToastLevel.Success => "bg-success text-white",
            ToastLevel.Warning => "bg-warning text-white",
            ToastLevel.Error => "bg-danger text-white",
            _ => "bg-info text-white"
        };

        // Icon based on toast level
        private string IconClass => Level switch
        {
            ToastLevel.Info => "fas fa-info-circle",
            ToastLevel.Success => "fas fa-check-circle",
            ToastLevel.Warning => "fas fa-exclamation-triangle",
            ToastLevel.Error => "fas fa-exclamation-circle",
            _ => "fas fa-info-circle"
        };

        protected override void OnInitialized()
        {
            ToastService.OnShow += ShowToast;
            ToastService.OnUpdate += UpdateToast;
            ToastService.OnHide += HideToast;
        }

        private void ShowToast(string title, string message, ToastLevel level, bool autoHide)
        {
            Title = title;
            Message = message;
            Level = level;
            IsVisible = true;
            // StateHasChanged is required because this runs from a service event rather than from
            // a component event handler, which Blazor would re-render on its own.
            StateHasChanged();
        }
        
        private void HideToast()
        {
            // This does the same thing as Close: HideToast is the path the service raises, and
            // Close is the public entry for callers.
            IsVisible = false;
            StateHasChanged();
        }
        
        /// <summary>
        /// Manually close the toast
        /// </summary>
        public void Close()
        {
            IsVisible = false;
            StateHasChanged();
        }
        
        /// <summary>
        /// When an update arrives while the toast is hidden, it reopens with the new text but keeps
        /// the previous Level, so the colour and icon stay as they were.
        /// </summary>
        private void UpdateToast(string title, string message)
        {
            // If toast is not visible, show it first
            if (!IsVisible)
            {
                IsVisible = true;
            }
            
            Title = title;
            Message = message;
            StateHasChanged();
        }

        public void Dispose()
        {
            ToastService.OnShow -= ShowToast;
            ToastService.OnUpdate -= UpdateToast;
            ToastService.OnHide -= HideToast;
        }
    }
}
