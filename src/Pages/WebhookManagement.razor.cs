/*
 * Renders a webhook management page that switches between two views: a table of webhook entries
 * with Add, Edit and Remove buttons, and a form with a file name input and a configuration
 * textarea. The list is fetched from the cloud drive service on initialization and again after
 * each save or removal, so the table shows the service's state rather than local edits. The
 * showForm flag picks the view, and isEditMode decides whether the name input is disabled and
 * whether saving changes an existing entry or adds a new one. ShowAddPanel or EditWebhook fill
 * currentFileName and currentConfig before the form appears.
 */
using CloudDriveSrv.Protos;
using CloudDriveWasm.Client;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;

namespace CloudDriveWasm.Pages
{
    public class WebhookManagement : ComponentBase
    {
        [Inject]
        private IJSRuntime JsRuntime { get; set; }

        [Inject]
        private CloudDriveService cloudDriveService { get; set; }

        /// <summary>
        /// Starts as an empty list so the first render, which Blazor performs while
        /// OnInitializedAsync is still awaiting the service, iterates nothing instead of hitting
        /// null.
        /// </summary>
        private List<WebhookInfo> webhookList = new List<WebhookInfo>();

        private bool showForm = false;
        /// <summary>
        /// Set true by EditWebhook and false by ShowAddPanel; it drives the disabled name input and
        /// SaveWebhook's choice between ChangeWebhookConfig and AddWebhookConfig.
        /// </summary>
        private bool isEditMode = false;

        /// <summary>
        /// Form values keep their contents after Cancel until ShowAddPanel or EditWebhook
        /// overwrites them.
        /// </summary>
        private string currentFileName;
        private string currentConfig;

        /// <summary>
        /// Sequence numbers are fixed per source position, not per item, so every table row reuses
        /// 42 through 56; the renderer's diff relies on this to match elements across renders.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The form branch returns early, so the Add button and the table are not rendered
            // while the form is open.
            if (showForm)
            {
                builder.OpenElement(0, "div");
                builder.AddAttribute(1, "class", "mt-3");

                builder.OpenElement(2, "div");
                builder.AddAttribute(3, "class", "form-group");
                builder.AddMarkupContent(4, "<label>File Name</label>\n      ");
                builder.OpenElement(5, "input");
                builder.AddAttribute(6, "type", "text");
                builder.AddAttribute(7, "class", "form-control");
                builder.AddAttribute(8, "placeholder", "Enter file name");
                builder.AddAttribute(9, "disabled", isEditMode);
                builder.AddAttribute(10, "value", BindConverter.FormatValue(currentFileName));
                // The binder runs on the change event, so currentFileName is updated when the
                // input loses focus, not on each keystroke.
                builder.AddAttribute(11, "onchange", EventCallback.Factory.CreateBinder(this, (string value) => currentFileName = value, currentFileName));
                // Marks value as the attribute the browser changes, so the renderer keeps the
                // field and its value in sync.
                builder.SetUpdatesAttributeName("value");
                builder.CloseElement();
                builder.CloseElement();

                builder.AddMarkupContent(12, "\n    ");

                builder.OpenElement(13, "div");
                builder.AddAttribute(14, "class", "form-group mt-2");
                builder.AddMarkupContent(15, "<label>Webhook Configuration</label>\n      ");
                builder.OpenElement(16, "textarea");
                builder.AddAttribute(17, "class", "form-control");
                builder.AddAttribute(18, "style", "height:400px;");
                builder.AddAttribute(19, "value", BindConverter.FormatValue(currentConfig));
                builder.AddAttribute(20, "onchange", EventCallback.Factory.CreateBinder(this, (string value) => currentConfig = value, currentConfig));
                builder.SetUpdatesAttributeName("value");
                builder.CloseElement();
                builder.CloseElement();

                builder.AddMarkupContent(21, "\n    ");

                builder.OpenElement(22, "div");
                builder.AddAttribute(23, "class", "mt-2");
                builder.OpenElement(24, "button");
                builder.AddAttribute(25, "class", "btn btn-success");
                builder.AddAttribute(26, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SaveWebhook));
                builder.AddContent(27, "Save");
                builder.CloseElement();
                builder.AddMarkupContent(28, "\n      ");
                builder.OpenElement(29, "button");
                builder.AddAttribute(30, "class", "btn btn-secondary ms-2");
                builder.AddAttribute(31, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, CancelForm));
                builder.AddContent(32, "Cancel");
                builder.CloseElement();
                builder.CloseElement();

                builder.CloseElement();
                return;
            }

            builder.OpenElement(33, "button");
            builder.AddAttribute(34, "class", "btn btn-primary");
            builder.AddAttribute(35, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ShowAddPanel));
            builder.AddContent(36, "Add Webhook");
            builder.CloseElement();

            builder.AddMarkupContent(37, "\n  ");

            builder.OpenElement(38, "table");
            builder.AddAttribute(39, "class", "table table-striped mt-3");
            builder.AddMarkupContent(40, "<thead><tr><th>File Name</th>\n        <th>Actions</th></tr></thead>\n    ");
            builder.OpenElement(41, "tbody");
            foreach (var webhook in webhookList)
            {
                builder.OpenElement(42, "tr");

                builder.OpenElement(43, "td");
                builder.AddContent(44, webhook.FileName);
                // Entries reported as invalid get a warning mark beside the name but can still be
                // edited and removed.
                if (!webhook.IsValid)
                {
                    builder.AddMarkupContent(45, "<span class=\"text-warning ms-2\">⚠\uFE0F</span>");
                }
                builder.CloseElement();

                builder.AddMarkupContent(46, "\n          ");

                builder.OpenElement(47, "td");
                builder.OpenElement(48, "button");
                builder.AddAttribute(49, "class", "btn btn-info");
                // Each foreach iteration has its own webhook variable, so every Edit and Remove
                // lambda targets its own row's entry.
                builder.AddAttribute(50, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => EditWebhook(webhook)));
                builder.AddContent(51, "Edit");
                builder.CloseElement();
                builder.AddMarkupContent(52, "\n            ");
                builder.OpenElement(53, "button");
                builder.AddAttribute(54, "class", "btn btn-danger ms-2");
                builder.AddAttribute(55, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ConfirmRemoveWebhook(webhook.FileName)));
                builder.AddContent(56, "Remove");
                builder.CloseElement();
                builder.CloseElement();

                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
        }

        protected override async Task OnInitializedAsync()
        {
            await LoadWebhooks();
        }

        private async Task LoadWebhooks()
        {
            // Replaces the whole list; the component re-renders after the calling lifecycle method
            // or event handler completes.
            webhookList = await cloudDriveService.GetWebhookList();
        }

        private async Task ShowAddPanel()
        {
            currentFileName = string.Empty;
            // A new entry starts from the service's template text, and the form is shown only
            // after the template has arrived.
            currentConfig = await cloudDriveService.GetWebhookConfigTemplate();

            showForm = true;
            isEditMode = false;
        }

        private async Task SaveWebhook()
        {
            // Only new entries are checked, because in edit mode the name comes from the existing
            // entry. A name of only whitespace counts as empty.
            if (!isEditMode && string.IsNullOrWhiteSpace(currentFileName))
            {
                await JsRuntime.InvokeVoidAsync("alert", "File name cannot be empty.");
                return;
            }

            var webhookToSave = new WebhookRequest
            {
                FileName = currentFileName,
                Content = currentConfig
            };

            if (isEditMode)
            {
                await cloudDriveService.ChangeWebhookConfig(webhookToSave);
            }
            else
            {
                await cloudDriveService.AddWebhookConfig(webhookToSave);
            }

            // If either service call throws, these lines are skipped, so the form stays open with
            // the user's input.
            showForm = false;
            await LoadWebhooks();
        }

        private void CancelForm()
        {
            showForm = false;
        }

        private async Task EditWebhook(WebhookInfo webhook)
        {
            // The name is copied from the row and the input is disabled in edit mode, so it stays
            // the key sent to ChangeWebhookConfig.
            currentFileName = webhook.FileName;
            currentConfig = webhook.Content;

            showForm = true;
            isEditMode = true;
        }

        private async Task ConfirmRemoveWebhook(string fileName)
        {
            // The browser's confirm dialog returns false on Cancel, in which case nothing is
            // removed and the list is not reloaded.
            bool confirmed = await JsRuntime.InvokeAsync<bool>("confirm", $"Are you sure you want to remove the webhook '{fileName}'?");
            if (confirmed)
            {
                await cloudDriveService.RemoveWebhookConfig(fileName);
                await LoadWebhooks();
            }
        }
    }
}
