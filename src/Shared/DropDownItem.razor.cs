/*
 * Renders a dropdown wrapper made of a button and a content div. The button shows ButtonName
 * followed by an icon span, and the div holds the caller's ChildContent. Everything comes from
 * parameters set by the parent; the only logic is picking the icon class from ShowDownButton.
 */
using System.Net.Http;
using System.Net.Http.Json;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using System.Security.Cryptography;
using CloudDriveWasm.Data;
using Microsoft.JSInterop;

namespace CloudDriveWasm.Shared;

public class DropDownItem : ComponentBase
{
    /// <summary>
    /// Added as a valueless attribute to every element this component builds itself; elements
    /// inside ChildContent do not receive it.
    /// </summary>
    const string ScopeAttribute = "b-u50t720nrn";

    /// <summary>
    /// Sequence numbers are fixed literals per call site so Blazor's diff can match elements across
    /// renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "dropdown");
        builder.AddAttribute(2, ScopeAttribute);

        builder.OpenElement(3, "button");
        builder.AddAttribute(4, "class", ButtonClass);
        builder.AddAttribute(5, "style", ButtonStyle);
        builder.AddAttribute(6, ScopeAttribute);
        builder.AddContent(7, ButtonName);
        builder.OpenElement(8, "span");
        builder.AddAttribute(9, "class", GetDownButtonClass());
        builder.AddAttribute(10, "title", Title);
        builder.AddAttribute(11, ScopeAttribute);
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(12, "\n    ");

        builder.OpenElement(13, "div");
        builder.AddAttribute(14, "class", "dropdown-content");
        builder.AddAttribute(15, ScopeAttribute);
        builder.AddContent(16, ChildContent);
        builder.CloseElement();

        builder.CloseElement();
    }

    [Parameter]  public string ButtonClass { get; set; }
    [Parameter]  public string ButtonStyle { get; set; }
    [Parameter]  public string ButtonName { get; set; }
    [Parameter]  public RenderFragment ChildContent { get; set; }
    [Parameter]  public string Title { get; set; }
    [Parameter]  public bool ShowDownButton { get; set; } = true;

    /// <summary>
    /// When ShowDownButton is false the span is still rendered with an empty class, so the Title
    /// tooltip stays attached.
    /// </summary>
    string GetDownButtonClass()
    {
        if (ShowDownButton) return "fa fa-sort-down";
        return "";
    }

}
