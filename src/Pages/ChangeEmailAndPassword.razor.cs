/*
 * Renders and handles a form for changing the account email and password, with an option to sync
 * user data to the cloud. The render tree is built by hand: an EditForm bound to one
 * ChangeUserNamePasswordData instance, and helper methods that emit alerts, text fields and
 * password fields inside their own regions. A valid submit runs HandleChangeEmailAndPassword,
 * which uses isProcessing, errorMessage and successMessage to drive what the next render shows. On
 * success the page waits two seconds, then fully reloads the root; Cancel navigates to the root
 * without a reload.
 */
using System.Linq.Expressions;
using CloudDriveWasm.Client;
using CloudDriveWasm.Data;
using Grpc.Core;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;

namespace CloudDriveWasm.Pages
{
    [Route("/change-email-password")]
    public class ChangeEmailAndPassword : ComponentBase, IDisposable
    {
        /// <summary>
        /// Emitted once as raw markup after the form. The flash-success class is added to the
        /// submit button only while a request is in progress, so the green flash plays at that
        /// time.
        /// </summary>
        private const string PageStyle =
            "<style>\n    .flash-success {\n        animation: flash-green 0.6s ease-in-out;\n    }\n\n    @keyframes flash-green {\n        0% { background-color: var(--bs-primary); border-color: var(--bs-primary); }\n        50% { background-color: #28a745; border-color: #28a745; }\n        100% { background-color: var(--bs-primary); border-color: var(--bs-primary); }\n    }\n\n    .card {\n        border: none;\n        border-radius: 12px;\n    }\n\n    .card-header {\n        border-radius: 12px 12px 0 0 !important;\n    }\n\n    .form-control:focus {\n        border-color: var(--bs-primary);\n        box-shadow: 0 0 0 0.2rem rgba(var(--bs-primary-rgb), 0.25);\n    }\n\n    .input-group .btn {\n        border-left: none;\n    }\n\n    .input-group .form-control:focus + .btn {\n        border-color: var(--bs-primary);\n    }\n\n    @media (max-width: 576px) {\n        .container-fluid {\n            padding: 1rem;\n        }\n        \n        .row > div[class*=\"col-sm-\"] {\n            margin-bottom: 0.5rem;\n        }\n        \n        .col-sm-4 {\n            text-align: left;\n            margin-bottom: 0.25rem;\n        }\n    }\n</style>";

        [Inject] private NavigationManager Navigation { get; set; }
        [Inject] private CloudDriveService cloudDriveService { get; set; }
        [Inject] private IStringLocalizer<ChangeEmailAndPassword> L { get; set; }

        /// <summary>
        /// This one instance is the EditForm model, and every input binds to its properties.
        /// OnInitialized replaces it with a fresh instance.
        /// </summary>
        private ChangeUserNamePasswordData changeUserNamePasswordData = new();
        /// <summary>
        /// While true, both buttons are disabled, the submit button shows a spinner, and
        /// HandleChangeEmailAndPassword returns at once. This blocks a second submit, including
        /// during the two-second wait after success.
        /// </summary>
        private bool isProcessing;
        /// <summary>
        /// These messages are passed to the localizer as keys by RenderAlert. An empty string means
        /// no alert is rendered.
        /// </summary>
        private string errorMessage = string.Empty;
        private string successMessage = string.Empty;
        /// <summary>
        /// These flags decide whether each password input renders as type text or type password,
        /// and which eye icon its toggle button shows.
        /// </summary>
        private bool showPassword;
        private bool showPasswordConfirm;
        /// <summary>
        /// This source is created in OnInitialized and cancelled by both Cancel and Dispose.
        /// </summary>
        private CancellationTokenSource? cancellationTokenSource;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers are fixed per call site so Blazor's diff can match frames between
            // renders. Each Open call must be paired with a Close, in nesting order.
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "container-fluid p-2 p-md-3");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "row justify-content-center");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "card shadow-sm border-0");
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "card-body p-3 p-md-4");
            builder.OpenComponent<EditForm>(8);
            builder.AddAttribute(9, "Model", changeUserNamePasswordData);
            builder.AddAttribute(10, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleChangeEmailAndPassword));
            // The EditContext argument is ignored. The method group BuildFormContent converts
            // directly to the RenderFragment returned for each context.
            builder.AddAttribute(11, "ChildContent", (RenderFragment<EditContext>)(context => BuildFormContent));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            // This is added after all four divs are closed, so the style block is a sibling of the
            // container, not inside the form.
            builder.AddMarkupContent(12, PageStyle);
        }

        private void BuildFormContent(RenderTreeBuilder builder)
        {
            // DataAnnotationsValidator checks the model's attributes. Only when they pass does
            // EditForm invoke OnValidSubmit.
            builder.OpenComponent<DataAnnotationsValidator>(0);
            builder.CloseComponent();

            // The error and success alerts have fixed, separate sequence numbers, 1 and 2. Either
            // can appear or disappear without disturbing the frames that follow.
            if (!string.IsNullOrEmpty(errorMessage))
            {
                RenderAlert(builder, 1, "alert-danger", "fa-exclamation-circle", errorMessage);
            }
            if (!string.IsNullOrEmpty(successMessage))
            {
                RenderAlert(builder, 2, "alert-success", "fa-check-circle", successMessage);
            }

            builder.OpenComponent<ValidationSummary>(3);
            builder.AddAttribute(4, "class", "text-danger small");
            builder.CloseComponent();

            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "mb-4");
            // Each field gets a distinct outer sequence, 7 and 8. RenderTextField opens a region
            // there, so its inner numbering can restart at 0 on every call.
            RenderTextField(builder, 7, "newEmail", "New Email", "Enter new email address",
                changeUserNamePasswordData.NewEmail,
                value => changeUserNamePasswordData.NewEmail = value,
                () => changeUserNamePasswordData.NewEmail);
            RenderTextField(builder, 8, "newEmailAgain", "Confirm Email", "Re-enter new email address",
                changeUserNamePasswordData.NewEmailAgain,
                value => changeUserNamePasswordData.NewEmailAgain = value,
                () => changeUserNamePasswordData.NewEmailAgain);
            builder.CloseElement();

            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "mb-4");
            // Each password field is passed its own visibility flag and toggle method. This lets
            // the two inputs show or hide their text independently.
            RenderPasswordField(builder, 11, "newPassword", "New Password", "Enter new password",
                showPassword, TogglePasswordVisibility,
                changeUserNamePasswordData.NewPassword,
                value => changeUserNamePasswordData.NewPassword = value,
                () => changeUserNamePasswordData.NewPassword);
            RenderPasswordField(builder, 12, "newPasswordAgain", "Confirm Password", "Re-enter new password",
                showPasswordConfirm, TogglePasswordConfirmVisibility,
                changeUserNamePasswordData.NewPasswordAgain,
                value => changeUserNamePasswordData.NewPasswordAgain = value,
                () => changeUserNamePasswordData.NewPasswordAgain);
            builder.CloseElement();

            builder.OpenElement(13, "div");
            builder.AddAttribute(14, "class", "mb-4");
            builder.OpenElement(15, "div");
            builder.AddAttribute(16, "class", "form-check");
            builder.OpenComponent<InputCheckbox>(17);
            builder.AddAttribute(18, "id", "syncWithCloud");
            builder.AddAttribute(19, "class", "form-check-input");
            // InputCheckbox, like every InputBase component, needs ValueExpression to identify the
            // field for validation. Without it the component throws at render time.
            builder.AddAttribute(20, "Value", changeUserNamePasswordData.SyncWithCloud);
            builder.AddAttribute(21, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => changeUserNamePasswordData.SyncWithCloud = value));
            builder.AddAttribute(22, "ValueExpression", (Expression<Func<bool>>)(() => changeUserNamePasswordData.SyncWithCloud));
            builder.CloseComponent();
            builder.OpenElement(23, "label");
            builder.AddAttribute(24, "class", "form-check-label");
            builder.AddAttribute(25, "for", "syncWithCloud");
            builder.OpenElement(26, "span");
            builder.AddAttribute(27, "class", "fw-semibold");
            builder.AddContent(28, L["Sync user data to Cloud"].Value);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(29, "div");
            builder.AddAttribute(30, "class", "d-grid gap-2 d-md-flex justify-content-md-between");

            builder.OpenElement(31, "button");
            builder.AddAttribute(32, "type", "button");
            builder.AddAttribute(33, "class", "btn btn-secondary");
            // Cancel is disabled while a request is running, so the user cannot navigate away in
            // the middle of a submit.
            builder.AddAttribute(34, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Cancel));
            builder.AddAttribute(35, "disabled", isProcessing);
            builder.AddMarkupContent(36, "<i class=\"fas fa-times me-2\"></i>\n");
            builder.AddContent(37, L["Cancel"].Value);
            builder.CloseElement();

            builder.OpenElement(38, "button");
            builder.AddAttribute(39, "type", "submit");
            // The trailing space in the base class string separates btn-primary from the
            // conditional flash-success class. When not processing, the attribute ends in a
            // harmless trailing space.
            builder.AddAttribute(40, "class", "btn btn-primary " + (isProcessing ? "flash-success" : ""));
            builder.AddAttribute(41, "disabled", isProcessing);
            if (isProcessing)
            {
                builder.AddMarkupContent(42, "<span class=\"spinner-border spinner-border-sm me-2\" role=\"status\" aria-hidden=\"true\"></span>");
                builder.AddContent(43, L["Processing..."].Value);
            }
            else
            {
                builder.AddMarkupContent(44, "<i class=\"fas fa-save me-2\"></i>\n");
                // The same localized label is rendered twice. Bootstrap's d-none d-sm-inline and
                // d-inline d-sm-none classes make only one of the two visible at any screen width.
                builder.OpenElement(45, "span");
                builder.AddAttribute(46, "class", "d-none d-sm-inline");
                builder.AddContent(47, L["Update"].Value);
                builder.CloseElement();
                builder.OpenElement(48, "span");
                builder.AddAttribute(49, "class", "d-inline d-sm-none");
                builder.AddContent(50, L["Update"].Value);
                builder.CloseElement();
            }
            builder.CloseElement();

            builder.CloseElement();
        }

        /// <summary>
        /// The message is looked up through the localizer as a key. With the standard
        /// IStringLocalizer, a missing entry returns the key itself, so exception text passed in
        /// still displays unchanged.
        /// </summary>
        private void RenderAlert(RenderTreeBuilder builder, int sequence, string alertClass, string iconClass, string message)
        {
            // OpenRegion gives the helper a private sequence space, so the fixed numbers 0 to 5
            // inside it cannot clash with the caller's numbers.
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "alert " + alertClass + " d-flex align-items-start");
            builder.AddAttribute(2, "role", "alert");
            builder.AddMarkupContent(3, "<i class=\"fas " + iconClass + " me-2 mt-1 flex-shrink-0\"></i>\n");
            builder.OpenElement(4, "div");
            builder.AddContent(5, L[message].Value);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Value, the setter and the expression must all refer to the same model property. The
        /// expression is shared by InputText and ValidationMessage, so validation messages for that
        /// field appear directly under it.
        /// </summary>
        private void RenderTextField(RenderTreeBuilder builder, int sequence, string id, string label, string placeholder,
            string value, Action<string> setValue, Expression<Func<string>> valueExpression)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "mb-3");
            builder.OpenElement(2, "label");
            builder.AddAttribute(3, "for", id);
            builder.AddAttribute(4, "class", "form-label small fw-semibold");
            builder.AddContent(5, L[label].Value);
            builder.CloseElement();
            builder.OpenComponent<InputText>(6);
            builder.AddAttribute(7, "id", id);
            builder.AddAttribute(8, "class", "form-control");
            builder.AddAttribute(9, "placeholder", L[placeholder].Value);
            builder.AddAttribute(10, "Value", value);
            builder.AddAttribute(11, "ValueChanged", EventCallback.Factory.Create<string>(this, setValue));
            builder.AddAttribute(12, "ValueExpression", valueExpression);
            builder.CloseComponent();
            // The For expression selects which field's messages to show. It uses the same
            // expression as the input so the field identifiers match.
            builder.OpenComponent<ValidationMessage<string>>(13);
            builder.AddAttribute(14, "For", valueExpression);
            builder.AddAttribute(15, "class", "small");
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseRegion();
        }

        private void RenderPasswordField(RenderTreeBuilder builder, int sequence, string id, string label, string placeholder,
            bool visible, Action toggleVisibility, string value, Action<string> setValue, Expression<Func<string>> valueExpression)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "mb-3");
            builder.OpenElement(2, "label");
            builder.AddAttribute(3, "for", id);
            builder.AddAttribute(4, "class", "form-label small fw-semibold");
            builder.AddContent(5, L[label].Value);
            builder.CloseElement();
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "input-group");
            builder.OpenComponent<InputText>(8);
            builder.AddAttribute(9, "id", id);
            // Visibility is changed only by swapping the input type. The bound value is untouched,
            // so toggling keeps whatever the user has typed.
            builder.AddAttribute(10, "type", visible ? "text" : "password");
            builder.AddAttribute(11, "class", "form-control");
            builder.AddAttribute(12, "placeholder", L[placeholder].Value);
            builder.AddAttribute(13, "Value", value);
            builder.AddAttribute(14, "ValueChanged", EventCallback.Factory.Create<string>(this, setValue));
            builder.AddAttribute(15, "ValueExpression", valueExpression);
            builder.CloseComponent();
            builder.OpenElement(16, "button");
            builder.AddAttribute(17, "class", "btn btn-outline-secondary px-3");
            builder.AddAttribute(18, "type", "button");
            // The callback is created with this component as receiver, so after the toggle runs
            // Blazor re-renders the component automatically. No StateHasChanged call is needed
            // here.
            builder.AddAttribute(19, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, toggleVisibility));
            builder.OpenElement(20, "i");
            builder.AddAttribute(21, "class", "fas " + (visible ? "fa-eye-slash" : "fa-eye"));
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.OpenComponent<ValidationMessage<string>>(22);
            builder.AddAttribute(23, "For", valueExpression);
            builder.AddAttribute(24, "class", "small");
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseRegion();
        }

        protected override void OnInitialized()
        {
            // Starting from a fresh model each time the component initializes clears any values
            // left in the field-initialized instance.
            changeUserNamePasswordData = new ChangeUserNamePasswordData();
            cancellationTokenSource = new CancellationTokenSource();
        }

        /// <summary>
        /// Flow: guard against re-entry, clear the old messages, check the required fields, call
        /// the service, show success, wait, then reload. Every exit path, including the early
        /// returns, passes through the finally block, which re-enables the form and re-renders so
        /// the message appears.
        /// </summary>
        private async Task HandleChangeEmailAndPassword()
        {
            if (isProcessing) return;
            
            errorMessage = string.Empty;
            successMessage = string.Empty;
            isProcessing = true;

            try
            {
                // Only the email and the password are checked here, and only for being null, empty
                // or whitespace. For example, a value of "   " sets the error and returns before
                // the service is called.
                if (string.IsNullOrWhiteSpace(changeUserNamePasswordData.NewEmail))
                {
                    errorMessage = "Email is required";
                    return;
                }
                if(string.IsNullOrWhiteSpace(changeUserNamePasswordData.NewPassword))
                {
                    errorMessage = "Password is required";
                    return;
                }
                await cloudDriveService.ChangeUserNameAndPassword(
                    changeUserNamePasswordData.NewEmail,
                    changeUserNamePasswordData.NewPassword,
                    changeUserNamePasswordData.SyncWithCloud);

                // StateHasChanged is needed here because the method is still running. Without it,
                // the success alert would not appear until after the two-second delay.
                successMessage = "Email and password updated successfully";
                StateHasChanged();
                
                // Add a small delay to show success message
                await Task.Delay(2000);
                // Passing true forces a full page load of the root instead of in-app navigation.
                // The finally block still runs after this call.
                Navigation.NavigateTo("/", true);
            }
            catch (RpcException ex)
            {
                // gRPC failures are turned into text by Program.GetErrorMessage. Any other
                // exception shows its raw message with a generic prefix.
                errorMessage = Program.GetErrorMessage(ex);
            }
            catch (Exception ex)
            {
                errorMessage = $"An error occurred: {ex.Message}";
            }
            finally
            {
                // Resetting here, not in each branch, guarantees that validation errors and
                // exceptions both leave the form usable again.
                isProcessing = false;
                StateHasChanged();
            }
        }

        private void TogglePasswordVisibility()
        {
            showPassword = !showPassword;
        }

        private void TogglePasswordConfirmVisibility()
        {
            showPasswordConfirm = !showPasswordConfirm;
        }

        private void Cancel()
        {
            // Signals the token source, then navigates to the root in-app. It passes false for
            // forceLoad and false for replace, so the history entry is kept and the page is not
            // reloaded.
            cancellationTokenSource?.Cancel();
            Navigation.NavigateTo("/", false, false);
        }

        public void Dispose()
        {
            // Cancel is called before Dispose so anything still observing the token is signalled
            // first. The null-conditionals cover the case where OnInitialized never ran.
            cancellationTokenSource?.Cancel();
            cancellationTokenSource?.Dispose();
        }
    }
}
