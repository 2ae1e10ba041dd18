/*
 * Edits a list of strings shown as removable badges, with a text box and an add button beneath
 * them. The list instance comes from the parent and is changed in place, so after each add or
 * remove the parent already holds the new contents and DataChanged only signals that it changed.
 * The typed text lives in newItemText: the oninput binder keeps it current, and AddItem, reached
 * by a click or by Enter, validates it, appends it and clears it. An inline style block is written
 * ahead of the markup on every render.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;

namespace CloudDriveWasm.Shared;

public class StringList : ComponentBase
{
    /// <summary>
    /// Raw CSS emitted as markup on every render; the class names defined here are the ones
    /// BuildRenderTree assigns below.
    /// </summary>
    private const string BadgeStyles = """
        <style>
            .badges-container {
                display: flex;
                flex-wrap: wrap;
                gap: 8px;
                margin-bottom: 10px;
                min-height: 40px;
                padding: 8px;
                border: 1px solid #e0e0e0;
                border-radius: 4px;
                background-color: #fafafa;
            }

            .string-badge {
                display: inline-flex;
                align-items: center;
                background-color: #007bff;
                color: white;
                padding: 4px 8px;
                border-radius: 12px;
                font-size: 0.875rem;
                position: relative;
                max-width: 200px;
            }

            .badge-text {
                margin-right: 4px;
                overflow: hidden;
                text-overflow: ellipsis;
                white-space: nowrap;
            }

            .badge-delete {
                background: none;
                border: none;
                color: white;
                cursor: pointer;
                padding: 0;
                width: 16px;
                height: 16px;
                display: flex;
                align-items: center;
                justify-content: center;
                border-radius: 50%;
                font-size: 0.75rem;
                margin-left: 4px;
            }

            .badge-delete:hover {
                background-color: rgba(255, 255, 255, 0.2);
            }

            .input-container {
                display: flex;
                align-items: center;
                margin-top: 8px;
                gap: 8px;
            }

            .add-button {
                background-color: #28a745;
                color: white;
                border: none;
                padding: 6px 12px;
                border-radius: 4px;
                cursor: pointer;
                display: flex;
                align-items: center;
                justify-content: center;
            }

            .add-button:hover {
                background-color: #218838;
            }
        </style>
        """;

    /// <summary>
    /// Because List is a reference type, the parent's own list object is mutated by AddItem and
    /// RemoveItem.
    /// </summary>
    [Parameter] public List<string> Items { get; set; } = new();
    [Parameter] public EventCallback DataChanged { get; set; }
    [Inject] private IStringLocalizer<StringList> L { get; set; }
    private string newItemText = "";

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.AddMarkupContent(0, BadgeStyles + "\n\n");
        builder.OpenElement(1, "div");
        builder.AddAttribute(2, "class", "badges-container");
        // A null or empty list shows the localized "No items added" placeholder in place of
        // badges.
        if (Items != null && Items.Any())
        {
            foreach (var item in Items)
            {
                builder.OpenElement(3, "div");
                builder.AddAttribute(4, "class", "string-badge");
                builder.OpenElement(5, "span");
                builder.AddAttribute(6, "class", "badge-text");
                builder.AddAttribute(7, "title", item);
                builder.AddContent(8, item);
                builder.CloseElement();
                builder.AddMarkupContent(9, "\n                ");
                builder.OpenElement(10, "button");
                // The lambda captures this iteration's item, because a foreach variable is fresh
                // on each pass. Removal is by value, so if the parent supplied duplicates, only
                // the first equal entry is removed.
                builder.AddAttribute(11, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => RemoveItem(item)));
                builder.AddAttribute(12, "class", "badge-delete");
                builder.AddAttribute(13, "title", L["Remove"].Value);
                builder.AddMarkupContent(14, "<i class=\"fas fa-times\"></i>");
                builder.CloseElement();
                builder.CloseElement();
            }
        }
        else
        {
            builder.OpenElement(15, "span");
            builder.AddAttribute(16, "style", "color: #6c757d; font-style: italic;");
            builder.AddContent(17, L["No items added"].Value);
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.AddMarkupContent(18, "\n\n");

        builder.OpenElement(19, "div");
        builder.AddAttribute(20, "class", "input-container");
        builder.OpenElement(21, "input");
        builder.AddAttribute(22, "type", "text");
        // Enter adds the item without a click; the oninput binder on the same input has already
        // updated newItemText with each keystroke.
        builder.AddAttribute(23, "onkeypress", EventCallback.Factory.Create<KeyboardEventArgs>(this, OnKeyPress));
        builder.AddAttribute(24, "class", "form-control");
        builder.AddAttribute(25, "placeholder", L["Add new item..."].Value);
        builder.AddAttribute(26, "value", BindConverter.FormatValue(newItemText));
        builder.AddAttribute(27, "oninput", EventCallback.Factory.CreateBinder(this, (string value) => newItemText = value, newItemText));
        builder.SetUpdatesAttributeName("value");
        builder.CloseElement();
        builder.AddMarkupContent(28, "\n    ");
        builder.OpenElement(29, "button");
        builder.AddAttribute(30, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, AddItem));
        builder.AddAttribute(31, "class", "add-button");
        // Disabled state is evaluated at render time, so it refreshes as the text is typed.
        builder.AddAttribute(32, "disabled", string.IsNullOrWhiteSpace(newItemText));
        builder.AddMarkupContent(33, "<i class=\"fas fa-plus\"></i>");
        builder.CloseElement();
        builder.CloseElement();
    }

    private async Task AddItem()
    {
        // Whitespace-only text is rejected, and duplicates are rejected with ordinal string
        // equality. The text is not trimmed, so "a" and " a" can both be added. A rejected
        // duplicate stays in the box, and no event is raised.
        if (!string.IsNullOrWhiteSpace(newItemText) && !Items.Contains(newItemText))
        {
            Items.Add(newItemText);
            // Clearing the field also disables the add button again on the next render.
            newItemText = "";
            
            await DataChanged.InvokeAsync();
        }
    }

    private async Task RemoveItem(string item)
    {
        // Raises DataChanged even when the item was not found in the list.
        Items.Remove(item);
        await DataChanged.InvokeAsync();
    }

    private async Task OnKeyPress(KeyboardEventArgs e)
    {
        if (e.Key == "Enter")
        {
            await AddItem();
        }
    }
}
