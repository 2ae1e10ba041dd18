/*
 * Runs inside a modal dialog and lets the user change the account e-mail. An EditForm binds a new
 * address and the password to a ChangeEmailRequest model, with data-annotation validation and a
 * summary above the fields. The submit button stays disabled until the confirm checkbox is ticked.
 * A valid submit calls the cloud drive service: success flags the account as changed and closes
 * the dialog, while a gRPC error is turned into text and shown in red under the fields.
 */
using Blazored.LocalStorage;
using Blazored.Modal;
using Blazored.Modal.Services;
using CloudDriveWasm.Client;
using CloudDriveWasm.Data;
using CloudDriveSrv.Protos;
using Grpc.Core;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.Extensions.Localization;
using ChangeEmailRequest = CloudDriveWasm.Data.ChangeEmailRequest;

namespace CloudDriveWasm.Pages
{
    public class ChangeEmail : ComponentBase
    {
        [Inject]
        private IStringLocalizer<ChangeEmail> L { get; set; } = default!;

        [Inject]
        private CloudDriveService cloudDriveService { get; set; } = default!;

        /// <summary>
        /// Supplied by the enclosing modal. Both close paths go through it, so the component only
        /// works when it is shown as a modal.
        /// </summary>
        [CascadingParameter]
        private BlazoredModalInstance modal {get;set;} = default!;

        /// <summary>
        /// The input callbacks write straight into this model, and HandleValidSubmit reads both
        /// fields from it.
        /// </summary>
        private ChangeEmailRequest changeEmailData = new ChangeEmailRequest();
        /// <summary>
        /// Set only when the service call throws an RpcException.
        /// </summary>
        private string errMsg = "";
        /// <summary>
        /// Gates the submit button. It is not part of the model, so validation does not check it.
        /// </summary>
        private bool confirm = false;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.OpenComponent<EditForm>(1);
            builder.AddAttribute(2, "Model", changeEmailData);
            builder.AddAttribute(3, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleValidSubmit));
            // The form content is a RenderFragment that takes the EditContext and renders through
            // its own builder; the context argument is not used.
            builder.AddAttribute(4, "ChildContent", (RenderFragment<EditContext>)(context => formBuilder =>
            {
                // Validates the model against its data annotations. OnValidSubmit fires only when
                // no errors are found.
                formBuilder.OpenComponent<DataAnnotationsValidator>(5);
                formBuilder.CloseComponent();
                formBuilder.AddMarkupContent(6, "\n");
                formBuilder.OpenComponent<ValidationSummary>(7);
                formBuilder.CloseComponent();
                formBuilder.AddMarkupContent(8, "\n");

                formBuilder.OpenElement(9, "div");
                formBuilder.AddAttribute(10, "class", "m-2");
                formBuilder.OpenElement(11, "table");
                formBuilder.AddAttribute(12, "class", "table-responsive");

                formBuilder.OpenElement(13, "tr");
                formBuilder.OpenElement(14, "td");
                formBuilder.AddMarkupContent(15, "<i class=\"fas fa-user\"></i> ");
                formBuilder.AddContent(16, L["New Email"]);
                formBuilder.AddContent(17, ":");
                formBuilder.CloseElement();
                formBuilder.AddMarkupContent(18, "\n");
                formBuilder.OpenElement(19, "td");
                formBuilder.OpenComponent<InputText>(20);
                formBuilder.AddAttribute(21, "class", "form-control form-control-sm");
                formBuilder.AddAttribute(22, "Value", changeEmailData.NewEmail);
                // Manual two-way binding: ValueChanged writes the typed text back into the model,
                // and ValueExpression names the bound field. InputText requires ValueExpression to
                // match the field to its validation messages.
                formBuilder.AddAttribute(23, "ValueChanged", EventCallback.Factory.Create<string>(this, value => changeEmailData.NewEmail = value));
                formBuilder.AddAttribute(24, "ValueExpression", (Expression<Func<string>>)(() => changeEmailData.NewEmail));
                formBuilder.CloseComponent();
                formBuilder.CloseElement();
                formBuilder.CloseElement();
                formBuilder.AddMarkupContent(25, "\n");

                formBuilder.OpenElement(26, "tr");
                formBuilder.OpenElement(27, "td");
                formBuilder.AddMarkupContent(28, "<i class=\"fas fa-passport\"></i>");
                formBuilder.AddContent(29, L["Password"]);
                formBuilder.CloseElement();
                formBuilder.AddMarkupContent(30, "\n");
                formBuilder.OpenElement(31, "td");
                formBuilder.OpenComponent<InputText>(32);
                // Rendered as a password input so the typed characters are masked.
                formBuilder.AddAttribute(33, "type", "password");
                formBuilder.AddAttribute(34, "class", "form-control form-control-sm");
                formBuilder.AddAttribute(35, "Value", changeEmailData.Password);
                formBuilder.AddAttribute(36, "ValueChanged", EventCallback.Factory.Create<string>(this, value => changeEmailData.Password = value));
                formBuilder.AddAttribute(37, "ValueExpression", (Expression<Func<string>>)(() => changeEmailData.Password));
                formBuilder.CloseComponent();
                formBuilder.CloseElement();
                formBuilder.CloseElement();

                formBuilder.CloseElement();
                formBuilder.CloseElement();
                formBuilder.AddMarkupContent(38, "\n");

                formBuilder.OpenElement(39, "div");
                formBuilder.OpenElement(40, "p");
                formBuilder.AddAttribute(41, "style", "color: red");
                formBuilder.AddContent(42, errMsg);
                formBuilder.CloseElement();
                formBuilder.AddMarkupContent(43, "\n");
                formBuilder.OpenComponent<InputCheckbox>(44);
                // Same binding pattern, but into a component field rather than the model.
                formBuilder.AddAttribute(45, "Value", confirm);
                formBuilder.AddAttribute(46, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => confirm = value));
                formBuilder.AddAttribute(47, "ValueExpression", (Expression<Func<bool>>)(() => confirm));
                formBuilder.CloseComponent();
                formBuilder.AddContent(48, L["Confirm Change"]);
                formBuilder.CloseElement();
                formBuilder.AddMarkupContent(49, "\n");

                formBuilder.OpenElement(50, "div");
                formBuilder.AddAttribute(51, "class", "text-right");
                formBuilder.OpenElement(52, "button");
                // Disabled while confirm is false. The checkbox callback re-renders the component,
                // so ticking the box enables the button at once.
                formBuilder.AddAttribute(53, "disabled", !confirm);
                formBuilder.AddAttribute(54, "class", "btn btn-primary btn-sm");
                formBuilder.AddAttribute(55, "type", "submit");
                formBuilder.AddContent(56, L["Change"]);
                formBuilder.CloseElement();
                formBuilder.CloseElement();
            }));
            builder.CloseComponent();
            builder.CloseElement();
        }

        /// <summary>
        /// Sends the new e-mail with the password; the dialog closes on success and shows the
        /// server's error otherwise.
        /// </summary>
        private async Task HandleValidSubmit()
        {
            try
            {
                await cloudDriveService.ChangeEmail(changeEmailData.NewEmail, changeEmailData.Password);
                // Reached only if the service call did not throw, and set before the dialog
                // closes.
                Program.AccountStatusChanged = true;
                await modal.CloseAsync();
            }
            catch (RpcException ex)
            {
                // Only RpcException is caught. The message comes from Program.GetErrorMessage and
                // the dialog stays open so the user can try again; the callback re-render shows
                // the new text.
                errMsg = Program.GetErrorMessage(ex);
            }
        }

        /// <summary>
        /// Dismisses through CancelAsync, which reports a cancelled result instead of the closed
        /// result of a successful change.
        /// </summary>
        private async Task Cancel()
        {
            await modal.CancelAsync();
        }
    }
}
