/*
 * Shows a modal card for transferring account balance to another user. An EditForm binds to one
 * TransferBalanceData instance, and its data-annotation validation must pass before
 * HandleValidSubmit runs. The submit button stays disabled until the confirm box is ticked. The
 * submit handler checks the amount and recipient against Program.AccountStatus, then calls the
 * cloud drive service. It closes the modal on success, or puts a localized message into errMsg,
 * which is shown above the checkbox.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Blazored.Modal;
using CloudDriveWasm.Data;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;

namespace CloudDriveWasm.Pages;

public class TransferBalance : ComponentBase
{
    /// <summary>
    /// The surrounding modal instance, used to close the dialog after a successful transfer.
    /// </summary>
    [CascadingParameter] BlazoredModalInstance modal { get; set; }

    /// <summary>
    /// A single model instance kept across renders. The inputs write into it through ValueChanged,
    /// and the submit handler reads and sends it.
    /// </summary>
    TransferBalanceData transferBalanceData = new TransferBalanceData();
    /// <summary>
    /// Holds the status or error text shown in red. It starts empty, so nothing is shown until a
    /// submit.
    /// </summary>
    string errMsg = "";

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "card");
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "card-header");
        builder.OpenElement(4, "i");
        builder.AddAttribute(5, "class", "fas fa-coins");
        builder.AddContent(6, L["Transfer Balance"].Value);
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(7, "\n    ");

        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "card-body");
        // EditForm creates the EditContext that the validator, summary and inputs below share.
        // OnValidSubmit fires only when validation reports no errors.
        builder.OpenComponent<EditForm>(10);
        builder.AddAttribute(11, "Model", transferBalanceData);
        builder.AddAttribute(12, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleValidSubmit));
        builder.AddAttribute(13, "ChildContent", (RenderFragment<EditContext>)(context => form =>
        {
            // Runs the data annotations declared on TransferBalanceData, and the summary lists any
            // failures.
            form.OpenComponent<DataAnnotationsValidator>(14);
            form.CloseComponent();
            form.AddMarkupContent(15, "\n            ");
            form.OpenComponent<ValidationSummary>(16);
            form.CloseComponent();
            form.AddMarkupContent(17, "\n            ");

            form.OpenElement(18, "div");
            form.AddAttribute(19, "class", "m-2");
            form.OpenElement(20, "table");

            form.OpenElement(21, "tr");
            form.OpenElement(22, "td");
            form.AddMarkupContent(23, "<i class=\"fas fa-money-bill-1\"></i> ");
            form.AddContent(24, L["Account Balance"].Value);
            form.CloseElement();
            form.AddMarkupContent(25, "\n                        ");
            form.OpenElement(26, "td");
            form.AddMarkupContent(27, "<span class=\"price-symbol\">¥</span>");
            // N2 shows two decimals with the current culture's group separators. For example, a
            // balance of 1234.5 shows as 1,234.50 under an English culture.
            form.AddContent(28, string.Format("{0:N2}", Program.AccountStatus.AccountBalance));
            form.CloseElement();
            form.CloseElement();
            form.AddMarkupContent(29, "\n                    ");

            form.OpenElement(30, "tr");
            form.OpenElement(31, "td");
            form.AddMarkupContent(32, "<i class=\"fas fa-user\"></i> ");
            form.AddContent(33, L["To User"].Value);
            form.AddContent(34, ":");
            form.CloseElement();
            form.AddMarkupContent(35, "\n                        ");
            form.OpenElement(36, "td");
            form.OpenComponent<InputText>(37);
            form.AddAttribute(38, "Value", transferBalanceData.ToUser);
            form.AddAttribute(39, "ValueChanged", EventCallback.Factory.Create<string>(this, value => transferBalanceData.ToUser = value));
            // ValueExpression tells the EditContext which model field the input edits, so
            // validation messages attach to ToUser.
            form.AddAttribute(40, "ValueExpression", (Expression<Func<string>>)(() => transferBalanceData.ToUser));
            form.CloseComponent();
            form.CloseElement();
            form.CloseElement();
            form.AddMarkupContent(41, "\n                    ");

            form.OpenElement(42, "tr");
            form.OpenElement(43, "td");
            form.AddMarkupContent(44, "<i class=\"fas fa-user\"></i> ");
            form.AddContent(45, L["To User Again"].Value);
            form.AddContent(46, ":");
            form.CloseElement();
            form.AddMarkupContent(47, "\n                        ");
            form.OpenElement(48, "td");
            form.OpenComponent<InputText>(49);
            form.AddAttribute(50, "Value", transferBalanceData.ToUserAgain);
            form.AddAttribute(51, "ValueChanged", EventCallback.Factory.Create<string>(this, value => transferBalanceData.ToUserAgain = value));
            form.AddAttribute(52, "ValueExpression", (Expression<Func<string>>)(() => transferBalanceData.ToUserAgain));
            form.CloseComponent();
            form.CloseElement();
            form.CloseElement();
            form.AddMarkupContent(53, "\n                    ");

            form.OpenElement(54, "tr");
            form.OpenElement(55, "td");
            form.AddMarkupContent(56, "<i class=\"fas fa-money-bill\"></i>");
            form.AddContent(57, L["Amount"].Value);
            form.AddContent(58, ":");
            form.CloseElement();
            form.AddMarkupContent(59, "\n                        ");
            form.OpenElement(60, "td");
            // The amount is bound as a double, and InputNumber turns text that cannot be parsed
            // into a validation error instead of a value.
            form.OpenComponent<InputNumber<double>>(61);
            form.AddAttribute(62, "Value", transferBalanceData.Amount);
            form.AddAttribute(63, "ValueChanged", EventCallback.Factory.Create<double>(this, value => transferBalanceData.Amount = value));
            form.AddAttribute(64, "ValueExpression", (Expression<Func<double>>)(() => transferBalanceData.Amount));
            form.CloseComponent();
            form.CloseElement();
            form.CloseElement();
            form.AddMarkupContent(65, "\n                    ");

            form.OpenElement(66, "tr");
            form.OpenElement(67, "td");
            form.AddMarkupContent(68, "<i class=\"fas fa-passport\"></i>");
            form.AddContent(69, L["Password"].Value);
            form.CloseElement();
            form.AddMarkupContent(70, "\n                        ");
            form.OpenElement(71, "td");
            form.OpenComponent<InputText>(72);
            // The type attribute is passed through to the rendered input, which masks the typed
            // password.
            form.AddAttribute(73, "type", "password");
            form.AddAttribute(74, "Value", transferBalanceData.Password);
            form.AddAttribute(75, "ValueChanged", EventCallback.Factory.Create<string>(this, value => transferBalanceData.Password = value));
            form.AddAttribute(76, "ValueExpression", (Expression<Func<string>>)(() => transferBalanceData.Password));
            form.CloseComponent();
            form.CloseElement();
            form.CloseElement();

            form.CloseElement();
            form.CloseElement();
            form.AddMarkupContent(77, "\n            ");

            form.OpenElement(78, "div");
            form.OpenElement(79, "p");
            form.AddAttribute(80, "style", "color: red");
            form.AddContent(81, errMsg);
            form.CloseElement();
            form.AddMarkupContent(82, "\n                ");
            // Ticking the box updates confirm, and the resulting re-render enables the submit
            // button.
            form.OpenComponent<InputCheckbox>(83);
            form.AddAttribute(84, "Value", confirm);
            form.AddAttribute(85, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => confirm = value));
            form.AddAttribute(86, "ValueExpression", (Expression<Func<bool>>)(() => confirm));
            form.CloseComponent();
            form.AddContent(87, L["Confirm Transfer"].Value);
            form.CloseElement();
            form.AddMarkupContent(88, "\n\n            \n            ");

            form.OpenElement(89, "div");
            form.AddAttribute(90, "class", "text-right");
            form.OpenElement(91, "button");
            // A false value drops the disabled attribute entirely, so the button is enabled only
            // while confirm is true.
            form.AddAttribute(92, "disabled", !confirm);
            form.AddAttribute(93, "class", "btn btn-primary");
            form.AddAttribute(94, "type", "submit");
            form.AddContent(95, L["Transfer"].Value);
            form.CloseElement();
            form.CloseElement();
        }));
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Runs the extra checks in order, and the first failure sets errMsg and stops. For example,
    /// with a balance of 10, an amount of 15 fails the balance check, while -5 passes it and fails
    /// the positive-amount check.
    /// </summary>
    async Task HandleValidSubmit()
    {
        if (transferBalanceData.Amount > Program.AccountStatus.AccountBalance)
        {
            errMsg = L["Insufficient balance"];
            return;
        }
        if (transferBalanceData.Amount <= 0)
        {
            errMsg = L["Invalid amount"];
            return;
        }
        // The recipient is compared to the own account name by exact string equality.
        if (transferBalanceData.ToUser == Program.AccountStatus.Account)
        {
            errMsg = L["Can't transfer to yourself"];
            return;
        }

        errMsg = L["Transferring..."];

        // Forces a render now, so "Transferring..." is visible while the service call below is
        // awaited.
        await InvokeAsync(() => StateHasChanged());

            try
            {
                // The modal closes only if the transfer completes without throwing. Any exception
                // leaves the dialog open with errMsg set.
                await cloudDriveService.TransferBalance(transferBalanceData);
                await modal.CloseAsync();
            }
            catch (global::Grpc.Core.RpcException ex)
            {
                // gRPC failures are turned into text by Program.GetErrorMessage.
                errMsg = Program.GetErrorMessage(ex);
            }
            catch (Exception ex)
            {
                // The exception message is used as the localization key, and IStringLocalizer
                // returns the key itself when it has no entry for it.
                errMsg = L[ex.Message];
            }

    }

    /// <summary>
    /// Dismisses the modal as cancelled, without sending anything.
    /// </summary>
    async Task Cancel()
    {
        await modal.CancelAsync();
    }

    [Inject]
    IStringLocalizer<Membership> L { get; set; }

    [Inject] CloudDriveWasm.Client.CloudDriveService cloudDriveService { get; set; }

    /// <summary>
    /// Bound to the confirmation checkbox and gates the submit button. It starts unticked.
    /// </summary>
    bool confirm = false;
}
