/*
 * Builds Blazored.Modal ModalOptions from four optional arguments; called with none, it gives a
 * modal that closes on a background click, shows its header and close button, and sizes
 * automatically.
 */
using Blazored.Modal;

namespace CloudDriveWasm.Data
{
    public static class BlazoredModalData
    {
        public static ModalOptions GetModalOptions(bool disableBackgroundCancel = false, bool hideHeader = false, bool hideCloseButton = false, ModalSize size = ModalSize.Automatic)
        {
            return new ModalOptions
            {
                DisableBackgroundCancel = disableBackgroundCancel,
                HideHeader = hideHeader,
                HideCloseButton = hideCloseButton,
                Size = size
            };
        }
    }
}
