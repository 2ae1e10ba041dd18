/*
 * Shows a modal form that asks for a password to unlock an encrypted item and whether to keep that
 * password. The render tree binds an EditForm to folderModel, and data-annotation validation must
 * pass before HandleValidSubmit runs. On submit, the password and the save flag go to
 * cloudDriveService.UnlockEncryptedItem. Success closes the cascaded modal with an "Unlocked"
 * result, while a failure stores error text in msg, which appears below the checkbox. After the
 * first render, browserService moves focus to the password input.
 */
namespace CloudDriveWasm.Pages;

using CloudDriveWasm.DataBase;
using CloudDriveWasm.Client;
using static CloudDriveWasm.Client.CloudDriveService;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using Blazored.Modal;
using Blazored.Modal.Services;
using Grpc.Core;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.CompilerServices;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.WebAssembly.Services;
using Microsoft.JSInterop;
using Blazored.LocalStorage;
using Blazored.Modal.Services;
using Microsoft.Extensions.Localization;
using CloudDriveWasm.Pages;
using CloudDriveWasm.Client.Pages;

public class UnlockEncryptedFile : ComponentBase
{
    /// <summary>
    /// Supplied by the enclosing Blazored modal; both the successful submit and Cancel close the
    /// dialog through it, so the component expects to be shown via the modal service.
    /// </summary>
    [CascadingParameter]
    BlazoredModalInstance modal { get; set; }

    /// <summary>
    /// Passed unchanged to UnlockEncryptedItem; nothing else in the component reads it.
    /// </summary>
    [Parameter]
    public SelectableItemBase EncryptedItem { get; set; }
    /// <summary>
    /// SavePassword starts true, so the checkbox is ticked by default; Password starts null, which
    /// Required rejects, so an untouched form never reaches HandleValidSubmit.
    /// </summary>
    FolderModel folderModel = new FolderModel { SavePassword = true };

    /// <summary>
    /// Filled by the element reference capture during rendering, so it is only usable once
    /// rendering has finished, as in OnAfterRenderAsync.
    /// </summary>
    private ElementReference folderInput;

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        // EditForm invokes HandleValidSubmit only when DataAnnotationsValidator reports no errors;
        // otherwise ValidationSummary lists them.
        __builder.OpenComponent<EditForm>(0);
        __builder.AddAttribute(1, "Model", folderModel);
        __builder.AddAttribute(2, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleValidSubmit));
        __builder.AddAttribute(3, "ChildContent", (RenderFragment<EditContext>)(context => __builder2 =>
        {
            __builder2.OpenComponent<DataAnnotationsValidator>(4);
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(5, "\n    ");
            __builder2.OpenComponent<ValidationSummary>(6);
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(7, "\n\n    ");

            __builder2.OpenElement(8, "div");
            __builder2.AddAttribute(9, "class", "form-group");
            __builder2.OpenElement(10, "label");
            __builder2.AddAttribute(11, "for", "password");
            __builder2.AddContent(12, L["Password"].Value);
            __builder2.CloseElement();
            __builder2.AddMarkupContent(13, "\n        ");
            __builder2.OpenElement(14, "input");
            __builder2.AddAttribute(15, "id", "password");
            __builder2.AddAttribute(16, "type", "password");
            __builder2.AddAttribute(17, "class", "form-control");
            __builder2.AddAttribute(18, "value", BindConverter.FormatValue(folderModel.Password));
            // The binder copies the input text into folderModel.Password on change rather than on
            // every keystroke, and SetUpdatesAttributeName ties that event to the value attribute.
            __builder2.AddAttribute<ChangeEventArgs>(19, "onchange", EventCallback.Factory.CreateBinder(this, __value => folderModel.Password = __value, folderModel.Password));
            __builder2.SetUpdatesAttributeName("value");
            __builder2.AddElementReferenceCapture(20, __value => folderInput = __value);
            __builder2.CloseElement();
            __builder2.CloseElement();
            __builder2.AddMarkupContent(21, "\n\n    ");

            __builder2.OpenElement(22, "div");
            __builder2.AddAttribute(23, "class", "form-group form-check");
            __builder2.OpenComponent<InputCheckbox>(24);
            __builder2.AddAttribute(25, "id", "savePassword");
            __builder2.AddAttribute(26, "class", "form-check-input");
            __builder2.AddAttribute(27, "Value", folderModel.SavePassword);
            // ValueChanged writes the ticked state back to the model, and ValueExpression lets the
            // edit context identify the SavePassword field.
            __builder2.AddAttribute(28, "ValueChanged", EventCallback.Factory.Create<bool>(this, RuntimeHelpers.CreateInferredEventCallback(this, __value => folderModel.SavePassword = __value, folderModel.SavePassword)));
            __builder2.AddAttribute(29, "ValueExpression", (Expression<Func<bool>>)(() => folderModel.SavePassword));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(30, "\n        ");
            __builder2.OpenElement(31, "label");
            __builder2.AddAttribute(32, "class", "form-check-label");
            __builder2.AddAttribute(33, "for", "savePassword");
            __builder2.AddContent(34, L["Save Password"].Value);
            __builder2.OpenElement(35, "div");
            __builder2.AddAttribute(36, "class", "info-icon");
            __builder2.OpenElement(37, "span");
            __builder2.AddAttribute(38, "class", "info-icon-text");
            __builder2.AddContent(39, L["If unchecked, password is required after a CloudDrive restart"].Value);
            __builder2.CloseElement();
            __builder2.AddMarkupContent(40, "<i class=\"far fa-question-circle\"></i>");
            __builder2.CloseElement();
            __builder2.CloseElement();
            __builder2.CloseElement();
            __builder2.AddMarkupContent(41, "\n    ");

            __builder2.OpenElement(42, "p");
            // msg stays empty until a submit fails; the error text is then looked up in the
            // localizer like the fixed labels.
            __builder2.AddContent(43, L[msg].Value);
            __builder2.CloseElement();
            __builder2.AddMarkupContent(44, "\n    ");

            __builder2.OpenElement(45, "div");
            __builder2.AddAttribute(46, "class", "form-group");
            // Plain submit button, so clicking Ok runs form validation instead of calling a
            // handler directly.
            __builder2.AddMarkupContent(47, "<button type=\"submit\" class=\"btn btn-primary\">Ok</button>\n        ");
            __builder2.OpenElement(48, "button");
            __builder2.AddAttribute(49, "type", "button");
            __builder2.AddAttribute(50, "class", "btn btn-secondary");
            __builder2.AddAttribute<MouseEventArgs>(51, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Cancel));
            __builder2.AddContent(52, L["Cancel"].Value);
            __builder2.CloseElement();
            __builder2.CloseElement();
        }));
        __builder.CloseComponent();
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        // Focus is set only once, so later renders, such as the one after an error fills msg, do
        // not move the cursor.
        if (firstRender)
        {
            await browserService.SetFocus(folderInput);
        }
    }

    private async Task HandleValidSubmit()
    {
        try
        {
            await cloudDriveService.UnlockEncryptedItem(EncryptedItem, folderModel.Password, folderModel.SavePassword);
            // Reached only if the unlock call returns without throwing, so a failed unlock keeps
            // the dialog open for another try.
            await modal.CloseAsync(ModalResult.Ok("Unlocked"));
        }
        catch (RpcException r)
        {
            // Caught before the general Exception because RpcException derives from it;
            // Program.GetErrorMessage turns the gRPC failure into display text.
            msg = Program.GetErrorMessage(r);
        }
        catch (Exception ex)
        {
            msg = ex.Message;
        }
    }

    async Task Cancel()
    {
        // Closes the dialog as cancelled without sending the password anywhere.
        await modal.CancelAsync();
    }

    [Inject]
    IStringLocalizer<CreateFolderDialog> L { get; set; }

    [Inject]
    private BrowserService browserService { get; set; }

    [Inject]
    private CloudDriveService cloudDriveService { get; set; }

    string msg = "";

    /// <summary>
    /// DataType.Password only marks the property; the masked input comes from the type attribute
    /// set in the render tree.
    /// </summary>
    public class FolderModel 
    {
        [Required]
        [DataType(DataType.Password)]
        public string Password { get; set; }
        public bool SavePassword { get; set; }

    }
}
