/*
 * Shows a message with four buttons and closes the surrounding Blazored modal with the user's
 * answer. Skip, Rename and Overwrite each close it with an Ok result whose data is the matching
 * MoveFileRequest conflict policy, and Cancel cancels it without data. The render tree is built by
 * hand, and each button is emitted through AddButton.
 */
using CloudDriveWasm.DataBase;
using CloudDriveSrv.Protos;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.AspNetCore.Components.Web;
using CloudDriveWasm.Data;

namespace CloudDriveWasm.Pages
{
    public class SelectConflictPolicy : ComponentBase
    {
        /// <summary>
        /// Cascaded by the Blazored modal host; every handler uses it, so this component only works
        /// when rendered inside a modal.
        /// </summary>
        [CascadingParameter] Blazored.Modal.BlazoredModalInstance modal { get; set; } = default!;
        /// <summary>
        /// Added with AddContent, so it is rendered as encoded text, not markup.
        /// </summary>
        [Parameter] public string Content { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "p");
            builder.AddContent(1, Content);
            builder.CloseElement();
            builder.AddMarkupContent(2, "\n");
            // Because every button floats right, the first one emitted sits rightmost: Cancel,
            // then Skip, Rename and Overwrite to the left.
            AddButton(builder, 3, "float: right", "btn btn-secondary btn-sm", OnCancelClicked, L["Cancel"]);
            builder.AddMarkupContent(4, "\n");
            AddButton(builder, 5, "float: right; margin-right:10px", "btn btn-info btn-sm", OnSkipClicked, L["Skip"]);
            builder.AddMarkupContent(6, "\n");
            AddButton(builder, 7, "float: right; margin-right:10px", "btn btn-info btn-sm", OnRenameClicked, L["Rename"]);
            builder.AddMarkupContent(8, "\n");
            AddButton(builder, 9, "float: right; margin-right:10px", "btn btn-danger btn-sm", OnOverwriteClicked, L["Overwrite"]);
        }

        /// <summary>
        /// The region gives each button its own sequence scope, so the inner numbers 0–4 repeat for
        /// every button while the outer numbers 3, 5, 7 and 9 keep them apart for diffing.
        /// </summary>
        private void AddButton(RenderTreeBuilder builder, int sequence, string style, string cssClass, Func<Task> onClick, string text)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "button");
            builder.AddAttribute(1, "style", style);
            builder.AddAttribute(2, "class", cssClass);
            builder.AddAttribute(3, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, onClick));
            builder.AddContent(4, text);
            builder.CloseElement();
            builder.CloseRegion();
        }

        private async Task OnSkipClicked()
        {
            // The caller gets the enum value as the result's data object and must cast it back.
            await modal.CloseAsync(Blazored.Modal.Services.ModalResult.Ok(MoveFileRequest.Types.ConflictPolicy.Skip));
        }
        private async Task OnOverwriteClicked()
        {
            await modal.CloseAsync(Blazored.Modal.Services.ModalResult.Ok(MoveFileRequest.Types.ConflictPolicy.Overwrite));
        }
        private async Task OnRenameClicked()
        {
            await modal.CloseAsync(Blazored.Modal.Services.ModalResult.Ok(MoveFileRequest.Types.ConflictPolicy.Rename));
        }
        private async Task OnCancelClicked()
        {
            // A cancelled result carries no policy, which lets the caller tell "abort" apart from
            // any of the three choices.
            await modal.CancelAsync();
        }
        [Inject] private IStringLocalizer<SelectConflictPolicy> L { get; set; } = default!;
    }
}
