/*
 * A modal page that loads the promotions for one cloud, lets the user pick one and shows its
 * title, QR code, rules and notices. The first render shows a spinner, and OnAfterRenderAsync then
 * fetches the list once, selects the first entry and re-renders. The promotion held in current is
 * shared by the render code, the QR drawing, the link opening and the purchase report. The QR code
 * is drawn only after the user accepts the rules. From then on, a change of selection redraws it.
 * The finish button reports the purchase and closes the modal.
 */
using Blazored.Modal;
using CloudDriveSrv.Protos;
using CloudDriveWasm.Client;
using Google.Protobuf.Collections;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;

namespace CloudDriveWasm.Pages
{
    public class Promotions : ComponentBase
    {
        /// <summary>
        /// Style block added after whichever branch BuildRenderTree takes, so these heading, list
        /// and QR-container rules apply in the loading, empty and loaded states alike.
        /// </summary>
        private const string PageStyle =
            "<style>\n" +
            "    h1 {\n        font-size: 24px;\n        color: #f5a623;\n    }\n\n" +
            "    h2 {\n        font-size: 20px;\n        color: #4a4a4a;\n    }\n\n" +
            "    .list-group-item {\n        background-color: #f8f9fa;\n        font-size: 14px;\n    }\n" +
            "    .qr-container {\n        display: block;\n        width: fit-content;\n        margin: 0 auto;\n        cursor: pointer;\n    }\n" +
            "</style>";

        [Parameter]
        public string CloudName { get; set; }

        [Parameter]

        public string CloudUserName { get; set; }

        [CascadingParameter]
        BlazoredModalInstance modal { get; set; }

        [CascadingParameter]
        Blazored.Modal.Services.IModalService modalService { get; set; }

        [Inject]
        private IStringLocalizer<Promotions> L { get; set; }

        [Inject] private BrowserService browserService { get; set; }

        [Inject] private CloudDriveService cloudDriveService { get; set; }

        /// <summary>
        /// Starts true and is cleared only by OnAgreeClicked; it drives the hidden attribute of
        /// both the QR container and the instruction text below it.
        /// </summary>
        private bool hideQrCode = true;

        /// <summary>
        /// Null means the fetch has not finished and a spinner is shown; an empty list means the
        /// cloud has no promotions.
        /// </summary>
        private List<Promotion> promotions;
        private Promotion? current;
        /// <summary>
        /// Index into promotions of the checked radio button; SelectPromotion keeps it in step with
        /// current, and its default of 0 matches the first entry chosen after loading.
        /// </summary>
        private int selectedIndex;
        private ElementReference qrElement;
        /// <summary>
        /// Once set it stays true for the component's lifetime, so the user accepts the rules once
        /// and every later selection shows its QR code directly.
        /// </summary>
        private bool agreed = false;
        private bool qrRendered = false;

        /// <summary>
        /// Renders one of three states: loading while promotions is null, an info message when the
        /// list is empty, or the selector plus the details card of current.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (promotions == null)
            {
                builder.OpenElement(0, "div");
                builder.AddAttribute(1, "class", "text-center p-5");
                builder.AddMarkupContent(2, "<div class=\"spinner-border text-primary\" role=\"status\"></div>\n        ");
                builder.OpenElement(3, "div");
                builder.AddAttribute(4, "class", "mt-2");
                builder.AddContent(5, L["Loading promotions..."].Value);
                builder.CloseElement();
                builder.CloseElement();
            }
            else if (promotions.Count == 0)
            {
                builder.OpenElement(6, "div");
                builder.AddAttribute(7, "class", "alert alert-info m-3");
                builder.AddContent(8, L["No promotions available for {0}.", CloudName].Value);
                builder.CloseElement();
            }
            else
            {
                builder.OpenElement(9, "div");
                builder.AddAttribute(10, "class", "container py-3");

                // Promotion selector
                builder.OpenElement(11, "div");
                builder.AddAttribute(12, "class", "row mb-3");
                builder.OpenElement(13, "div");
                builder.AddAttribute(14, "class", "col-12");
                builder.OpenElement(15, "div");
                builder.AddAttribute(16, "class", "d-flex overflow-auto flex-nowrap");
                builder.AddAttribute(17, "style", "-webkit-overflow-scrolling: touch;");
                builder.OpenElement(18, "div");
                builder.AddAttribute(19, "class", "btn-group btn-group-toggle");
                // The same sequence numbers are reused on every iteration, because Blazor's
                // diffing expects a fixed number per position in the code, not per item.
                for (int i = 0; i < promotions.Count; i++)
                {
                    // A per-iteration copy is needed because the lambda below captures a variable;
                    // capturing i itself would make every button see its final value,
                    // promotions.Count.
                    int index = i;
                    bool isSelected = index == selectedIndex;
                    builder.OpenElement(20, "label");
                    builder.AddAttribute(21, "class", "btn btn-outline-primary " + (isSelected ? "active" : ""));
                    builder.OpenElement(22, "input");
                    builder.AddAttribute(23, "type", "radio");
                    builder.AddAttribute(24, "name", "promoOptions");
                    builder.AddAttribute(25, "checked", isSelected);
                    builder.AddAttribute(26, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, () => SelectPromotion(index)));
                    builder.CloseElement();
                    builder.AddMarkupContent(27, "\n                                ");
                    builder.AddContent(28, promotions[index].Title);
                    builder.CloseElement();
                }
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();

                builder.AddMarkupContent(29, "\n        ");

                // Promotion details
                builder.OpenElement(30, "div");
                // Caps the details area at 80% of the viewport height and 90% of its width and
                // scrolls vertically, so long rule lists stay inside the modal.
                builder.AddAttribute(31, "style", "width: 100%; box-sizing:border-box; overflow-y:auto; max-height: 80vh; max-width: 90vw");
                builder.OpenElement(32, "div");
                builder.AddAttribute(33, "class", "container my-5");
                builder.OpenElement(34, "div");
                builder.AddAttribute(35, "class", "card mx-auto h-auto");
                builder.AddAttribute(36, "style", "max-width: 100%");
                builder.OpenElement(37, "div");
                builder.AddAttribute(38, "class", "card-body");

                builder.OpenElement(39, "h1");
                builder.AddAttribute(40, "class", "card-title text-center mb-4");
                builder.AddContent(41, current?.Title);
                builder.CloseElement();
                builder.AddMarkupContent(42, "\n                        ");

                // The container is hidden rather than left out, so it is always in the DOM and
                // qrElement is already captured when OnAgreeClicked calls RenderQr.
                builder.OpenElement(43, "div");
                builder.AddAttribute(44, "class", "qr-container");
                builder.AddAttribute(45, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OpenLink));
                builder.AddAttribute(46, "hidden", hideQrCode);
                builder.AddElementReferenceCapture(47, value => qrElement = value);
                builder.CloseElement();
                builder.AddMarkupContent(48, "\n                        ");

                builder.OpenElement(49, "div");
                builder.AddAttribute(50, "class", "text-center mb-4");
                builder.AddAttribute(51, "hidden", hideQrCode);
                // This instruction text, like the button captions and the rules heading below, is
                // fixed markup and is not passed through the localizer L.
                builder.AddMarkupContent(52, "\n                            请仔细阅读下面的活动规则后。点击或者用115手机app扫描二维码完成充值，充值完成后点击我已完成充值，24小时内可以在会员窗口内查询赠送的余额");
                builder.CloseElement();

                // Before agreement the button only accepts the rules; after it, the same spot
                // holds the button that reports a finished purchase.
                if (!agreed)
                {
                    builder.OpenElement(53, "button");
                    builder.AddAttribute(54, "class", "btn btn-primary mx-auto d-block w-100");
                    builder.AddAttribute(55, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnAgreeClicked()));
                    builder.AddMarkupContent(56, "我已阅读并同意下列规则");
                    builder.CloseElement();
                }
                else
                {
                    builder.OpenElement(57, "button");
                    builder.AddAttribute(58, "class", "btn btn-primary mx-auto d-block w-100");
                    builder.AddAttribute(59, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => PurchaseFinished()));
                    builder.AddMarkupContent(60, "我已完成充值");
                    builder.CloseElement();
                }

                builder.AddMarkupContent(61, "<h6 class=\"card-subtitle mt-4 mb-2 text-muted text-center\">活动规则</h6>\n                        ");
                builder.OpenElement(62, "ul");
                builder.AddAttribute(63, "class", "list-group list-group-flush");
                builder.AddAttribute(64, "style", "overflow:auto; max-height: calc(100% - 2.5rem)");
                // Rules (blue, coin icon) and notices (orange-red, warning icon) share one list,
                // each split into one item per line of the source text.
                foreach (var rule in CurrentRules())
                {
                    builder.OpenElement(65, "li");
                    builder.AddAttribute(66, "class", "list-group-item");
                    builder.AddAttribute(67, "style", "color: blue");
                    builder.AddMarkupContent(68, "<i class=\"fas fa-coins\"></i> ");
                    builder.AddContent(69, rule);
                    builder.CloseElement();
                }
                foreach (var notice in CurrentNotices())
                {
                    builder.OpenElement(70, "li");
                    builder.AddAttribute(71, "class", "list-group-item");
                    builder.AddAttribute(72, "style", "color:orangered");
                    builder.AddMarkupContent(73, "<i class=\"fas fa-exclamation-triangle\"></i> ");
                    builder.AddContent(74, notice);
                    builder.CloseElement();
                }
                builder.CloseElement();

                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }

            // Added outside the branches, so the style element is emitted on every render.
            builder.AddMarkupContent(75, PageStyle);
        }

        /// <summary>
        /// Loading happens here rather than during initialization, so the spinner is rendered
        /// first; the firstRender check makes the fetch run once per component instance.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                var cloudPromotions = await cloudDriveService.GetPromotions(CloudName);
                // Copies the result into a List so the render code can index it and read Count.
                promotions = cloudPromotions.ToList();
                if (promotions.Any())
                {
                    current = promotions[0];
                }
                // Forces a re-render so the loaded list, or the empty message, replaces the
                // spinner.
                await InvokeAsync(StateHasChanged);
            }

            if (current != null && !qrRendered)
            {
                qrRendered = true;
            }
        }

        /// <summary>
        /// Called from a radio button's change event; for example, after agreeing on entry 0,
        /// choosing entry 2 sets current to promotions[2] and redraws the QR code with that entry's
        /// Url.
        /// </summary>
        private async Task SelectPromotion(int index)
        {
            selectedIndex = index;
            current = promotions[index];
            if (agreed && !hideQrCode)
            {
                await RenderQr();
            }
        }

        /// <summary>
        /// Draws current.Url as a QR code into the captured container element through
        /// browserService; does nothing while no promotion is selected.
        /// </summary>
        private async Task RenderQr()
        {
            if (current != null)
            {
                await browserService.UpdateQRCodeV2(qrElement, current.Url);
            }
        }

        /// <summary>
        /// Click handler of the QR container; opens the same Url that the QR code encodes in a new
        /// browser tab.
        /// </summary>
        private async Task OpenLink()
        {
            if (current != null)
            {
                await browserService.OpenUrlInNewTab(current.Url);
            }
        }

        /// <summary>
        /// Splits current.Rules with StringReader.ReadLine, which accepts \n, \r and \r\n. For
        /// example, "a\r\n\nb\n" gives ["a", "", "b"]: blank lines become empty items, but a
        /// trailing newline adds none.
        /// </summary>
        private List<string> CurrentRules()
        {
            if (current == null || string.IsNullOrEmpty(current.Rules))
            {
                return new List<string>(); // Return an empty list if rules are null or empty
            }

            // Split the rules string into lines and return as a list
            using (var reader = new StringReader(current.Rules))
            {
                var rules = new List<string>();
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Add the current line to the list
                    rules.Add(line);
                }
                return rules;
            }
        }

        /// <summary>
        /// Same line splitting as CurrentRules, applied to current.Notice.
        /// </summary>
        private List<string> CurrentNotices()
        {
            if (current == null || string.IsNullOrEmpty(current.Notice))
            {
                return new List<string>(); // Return an empty list if notices are null or empty
            }

            // Split the notice string into lines and return as a list
            using (var reader = new StringReader(current.Notice))
            {
                var notices = new List<string>();
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Add the current line to the list
                    notices.Add(line);
                }
                return notices;
            }
        }

        /// <summary>
        /// Both flags are set before drawing, so the redraw in SelectPromotion is enabled and the
        /// next render shows the container the QR code is drawn into.
        /// </summary>
        private async Task OnAgreeClicked()
        {
            agreed = true;
            hideQrCode = false;
            await RenderQr();
        }

        /// <summary>
        /// Reports the purchase for this cloud, user and promotion id, then closes the modal;
        /// because the report is awaited first, a failing report leaves the modal open.
        /// </summary>
        private async Task PurchaseFinished()
        {
            await cloudDriveService.SendPromotionPurchased(CloudName, CloudUserName, current.Id);
            await modal.CloseAsync();
        }

        private void Close()
        {
            modal.CloseAsync();
        }
    }
}
