/*
 * Renders a secondary alert with a pencil icon, the Title parameter in bold, and fixed markup
 * inviting the reader to a survey through a link that opens in a new tab.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace CloudDriveWasm.Shared;

public class SurveyPrompt : ComponentBase
{
    [Parameter]
    public string Title { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "alert alert-secondary mt-4");
        builder.AddMarkupContent(2, "<span class=\"oi oi-pencil me-2\" aria-hidden=\"true\"></span>\n    ");
        builder.OpenElement(3, "strong");
        // AddContent writes Title as encoded text, whereas the AddMarkupContent strings are
        // inserted as raw HTML.
        builder.AddContent(4, Title);
        builder.CloseElement();
        builder.AddMarkupContent(5, "\n\n    ");
        builder.AddMarkupContent(6, "<span class=\"text-nowrap\">\n        Please take our\n        <a target=\"_blank\" class=\"font-weight-bold link-dark\" href=\"https://go.microsoft.com/fwlink/?linkid=2148851\">brief survey</a></span>\n    and tell us what you think.\n");
        builder.CloseElement();
    }
}
