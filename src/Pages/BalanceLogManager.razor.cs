/*
 * Shows the account's balance history as a scrollable table. The list is fetched from the cloud
 * drive service when the component initializes, and fetched again whenever the header's refresh
 * icon is clicked, each time replacing the whole list. Each row shows the operation time in local
 * time, the signed change coloured by FormatBalance, the balance afterwards, an operation type
 * from GetOperationTypeName, and the operation id under the Description heading.
 */
using CloudDriveWasm.Client;
using CloudDriveSrv.Protos;
using Microsoft.Extensions.Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace CloudDriveWasm.Pages
{
    public class BalanceLogManager : ComponentBase
    {
        [Inject]
        private CloudDriveService cloudDriveService { get; set; } = default!;
        [Inject]
        private IStringLocalizer<BalanceLogManager> L { get; set; } = default!;
        
        /// <summary>
        /// Starts empty, so the table renders only its header until the first fetch completes.
        /// </summary>
        private List<BalanceLog> balanceLogs = new List<BalanceLog>();

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "style", "max-width: 100%; box-sizing:border-box; overflow-y:auto; max-height: 80vh; max-width: 90vw");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "card mb-3");

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "card-header d-flex justify-content-between align-items-center");
            builder.OpenElement(6, "span");
            builder.AddAttribute(7, "class", "account-info-title");
            builder.AddMarkupContent(8, "<i class=\"fas fa-coins\"></i> ");
            builder.AddContent(9, L["Balance Log"]);
            builder.CloseElement();
            builder.AddMarkupContent(10, "\n");
            builder.OpenElement(11, "span");
            builder.AddAttribute(12, "class", "refresh-icon");
            // The handler is an EventCallback on this component, so when RefreshBalanceLog's await
            // finishes the component re-renders without an explicit StateHasChanged.
            builder.AddAttribute(13, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, RefreshBalanceLog));
            builder.AddMarkupContent(14, "<i class=\"fas fa-sync-alt\"></i>");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(15, "\n");

            builder.OpenElement(16, "div");
            builder.AddAttribute(17, "class", "card-body");
            builder.OpenElement(18, "div");
            builder.AddAttribute(19, "style", "width: calc(100% - 10px); box-sizing:border-box; margin-left:10px");
            builder.OpenElement(20, "div");
            builder.AddAttribute(21, "style", "overflow:auto; height: 60vh");
            builder.OpenElement(22, "table");
            builder.AddAttribute(23, "class", "table table-striped table-hover table-sm");

            builder.OpenElement(24, "thead");
            // The sticky header keeps the column titles visible while the 60vh container scrolls.
            builder.AddAttribute(25, "style", "position:sticky; top:0");
            builder.OpenElement(26, "tr");
            builder.OpenElement(27, "th");
            builder.AddContent(28, L["Time"]);
            builder.CloseElement();
            builder.AddMarkupContent(29, "\n");
            builder.OpenElement(30, "th");
            builder.AddContent(31, L["BalanceChanged(¥)"]);
            builder.CloseElement();
            builder.AddMarkupContent(32, "\n");
            builder.OpenElement(33, "th");
            builder.AddContent(34, L["BalanceAfter(¥)"]);
            builder.CloseElement();
            builder.AddMarkupContent(35, "\n");
            builder.OpenElement(36, "th");
            builder.AddContent(37, L["Type"]);
            builder.CloseElement();
            builder.AddMarkupContent(38, "\n");
            builder.OpenElement(39, "th");
            builder.AddContent(40, L["Description"]);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(41, "\n");

            builder.OpenElement(42, "tbody");
            builder.AddAttribute(43, "style", "max-height: calc(100% - 40px); overflow:auto");
            // Rows keep the order the service returns them in; nothing is sorted here.
            foreach (BalanceLog log in balanceLogs)
            {
                builder.OpenElement(44, "tr");
                builder.OpenElement(45, "td");
                // OperationTime is a protobuf Timestamp in UTC and is converted to local time
                // before formatting.
                builder.AddContent(46, log.OperationTime.ToDateTime().ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss"));
                builder.CloseElement();
                builder.AddMarkupContent(47, "\n");
                builder.OpenElement(48, "td");
                // The cast to MarkupString makes the span from FormatBalance render as an element,
                // not as escaped text.
                builder.AddContent(49, (MarkupString)FormatBalance(log.BalanceChange));
                builder.CloseElement();
                builder.AddMarkupContent(50, "\n");
                builder.OpenElement(51, "td");
                // BalanceAfter is written with default number formatting, unlike the two decimals
                // of the change column.
                builder.AddContent(52, log.BalanceAfter);
                builder.CloseElement();
                builder.AddMarkupContent(53, "\n");
                builder.OpenElement(54, "td");
                builder.AddContent(55, GetOperationTypeName(log.OperationSource));
                builder.CloseElement();
                builder.AddMarkupContent(56, "\n");
                builder.OpenElement(57, "td");
                // The Description column holds the operation id.
                builder.AddContent(58, log.OperationId);
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
        
        /// <summary>
        /// Initial load. An exception from the service is not caught here.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            balanceLogs = await cloudDriveService.GetBalanceLog();
        }
        
        private async Task RefreshBalanceLog()
        {
            balanceLogs = await cloudDriveService.GetBalanceLog();
        }
        
        /// <summary>
        /// Returns HTML. A non-negative value gets a plus sign and green; a negative value keeps
        /// its own minus and goes red. Both are rounded to two decimals, so 5 gives +5.00, 0 gives
        /// +0.00 and -2.456 gives -2.46.
        /// </summary>
        private string FormatBalance(double v)
        {
            if (v >= 0)
            {
                return $"<span style=\"color: green\">+{v:0.00}</span>";
            }
            else
            {
                return $"<span style=\"color: red\">{v:0.00}</span>";
            }
        }
        
        /// <summary>
        /// Maps known operation source codes to localized labels through the implicit conversion
        /// from LocalizedString to string. Any other code, including an empty one, is shown as
        /// received.
        /// </summary>
        private string GetOperationTypeName(string v)
        {
            return v switch
            {
                "join_plan" => L["Join Plan"],
                "transfer_to" => L["Transfer To"],
                "transfer_from" => L["Transfer From"],
                "AliyunDriveCPS" => L["AliyundrivePromotion"],
                "alipay" => L["AliPay"],
                "activation_code" => L["ActivationCode"],
                _ => v
            };
        }
    }
}
