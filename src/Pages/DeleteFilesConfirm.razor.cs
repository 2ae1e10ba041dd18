/*
 * Renders the body of a delete-confirmation modal hosted by Blazored.Modal and reports the user's
 * choice through the cascaded modal instance. A checkbox appears only when the caller allows
 * permanent deletion, and it binds to a private flag. Ticking it re-renders the component with an
 * extra warning. Delete closes the modal with an Ok result carrying that flag, and Cancel cancels
 * the modal with no result.
 */
using Blazored.Modal;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using System;
using System.Threading.Tasks;

namespace CloudDriveWasm.Pages
{
    public class DeleteFilesConfirm : ComponentBase
    {
        [CascadingParameter] private BlazoredModalInstance modal { get; set; }

        [Parameter]
        public bool canPermanentlyDelete { get; set; }

        /// <summary>
        /// Stays false unless the checkbox is shown and ticked, so when canPermanentlyDelete is
        /// false, Delete returns Ok(false).
        /// </summary>
        private bool permanentlyDelete;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "style", "font-size: small");
            if (canPermanentlyDelete)
            {
                builder.OpenElement(2, "div");
                builder.AddAttribute(3, "style", "color:red");

                builder.OpenElement(4, "input");
                builder.AddAttribute(5, "type", "checkbox");
                builder.AddAttribute(6, "id", "checkbox-logoutclfs");
                builder.AddAttribute(7, "value", BindConverter.FormatValue(permanentlyDelete));
                // The binder writes the parsed checkbox value back into permanentlyDelete on each
                // change, and SetUpdatesAttributeName completes the two-way binding. The re-render
                // that follows the event is what makes the warning below appear or disappear.
                builder.AddAttribute(8, "onchange", EventCallback.Factory.CreateBinder(this, (bool value) => permanentlyDelete = value, permanentlyDelete));
                builder.SetUpdatesAttributeName("value");
                builder.CloseElement();

                builder.AddMarkupContent(9, "\n            ");

                builder.OpenElement(10, "label");
                builder.AddAttribute(11, "for", "checkbox-logoutclfs");
                builder.AddContent(12, L["Permanently Delete"].Value);
                builder.CloseElement();

                if (permanentlyDelete)
                {
                    builder.OpenElement(13, "div");
                    builder.AddContent(14, L["Warning: Permanently deleted files can not be recovered from recycle bin."].Value);
                    builder.CloseElement();
                }
                builder.CloseElement();
            }

            builder.OpenElement(15, "div");
            builder.AddAttribute(16, "style", "margin-top: 20px");

            // Both buttons float right, so Cancel, which is emitted first, sits at the far right
            // and Delete appears to its left, spaced by its right margin.
            builder.OpenElement(17, "button");
            builder.AddAttribute(18, "style", "float: right");
            builder.AddAttribute(19, "class", "btn btn-info btn-sm");
            builder.AddAttribute(20, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnCancelClicked()));
            builder.AddContent(21, L["Cancel"].Value);
            builder.CloseElement();

            builder.AddMarkupContent(22, "\n        ");

            builder.OpenElement(23, "button");
            builder.AddAttribute(24, "style", "float: right; margin-right:10px");
            builder.AddAttribute(25, "class", "btn btn-danger btn-sm");
            builder.AddAttribute(26, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnConfirmClicked()));
            builder.AddContent(27, L["Delete"].Value);
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
        }

        private async Task OnConfirmClicked()
        {
            // The code that awaits this modal receives the checkbox state as the boolean payload.
            await modal.CloseAsync(ModalResult.Ok<bool>(permanentlyDelete));
        }

        private async Task OnCancelClicked()
        {
            await modal.CancelAsync();
        }

        [Inject]
        IStringLocalizer<DeleteFilesConfirm> L { get; set; }
    }

}
