/*
 * Renders a Bootstrap pagination bar with first, previous, numbered, next and last buttons,
 * followed by a number box for jumping straight to a page. CurrentPage is a parameter that the
 * component also overwrites locally. Every route that changes it (button clicks, the input box,
 * and clamping in OnParametersSetAsync) sets the new value first and then reports it through
 * OnPageChanged, so the parent can load that page. Out-of-range requests from the buttons are
 * blocked by their handlers, and out-of-range requests from the input box are blocked by the
 * InputPageNumber setter.
 */
using CloudDriveWasm.Client;
using CloudDriveWasm.Shared;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.Globalization;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using CloudDriveWasm.DataBase;

namespace CloudDriveWasm.Shared;

public class Pagination : ComponentBase
{
    /// <summary>
    /// 当前页面索引
    /// </summary>
    [Parameter]
    public int CurrentPage { get; set; } = 1;

    /// <summary>
    /// 总页数
    /// </summary>
    [Parameter]
    public int TotalPages { get; set; }

    /// <summary>
    /// 页码改变事件
    /// </summary>
    [Parameter]
    public EventCallback<int> OnPageChanged { get; set; }

    /// <summary>
    /// 输入的页码（用于输入框绑定）
    /// </summary>
    private int InputPageNumber {
        get {
            return CurrentPage;
        }
        set {
            // Out-of-range entries are dropped silently, so with TotalPages 5 typing 9 leaves the
            // page unchanged and raises no event; so does typing the current page.
            if (value >= 1 && value <= TotalPages && value != CurrentPage)
            {
                CurrentPage = value;
                OnPageChanged.InvokeAsync(value);
            }
        }
    }

    /// <summary>
    /// With TotalPages 1 and CurrentPage 1, both this and DisabledOnLastPage give "disabled". The
    /// class only affects styling, so clicks still reach the handlers, where the page checks make
    /// them do nothing.
    /// </summary>
    private string DisabledOnFirstPage => CurrentPage == 1 ? "disabled" : "";

    private string DisabledOnLastPage => CurrentPage == TotalPages ? "disabled" : "";

    private string ActiveOnCurrentPage(int page) => page == CurrentPage ? "active" : "";

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // With zero or negative TotalPages nothing is rendered, not even the input box.
        if (TotalPages <= 0)
        {
            return;
        }

        builder.OpenElement(0, "nav");
        builder.AddAttribute(1, "aria-label", "Page navigation");
        builder.OpenElement(2, "ul");
        builder.AddAttribute(3, "class", "pagination");

        builder.OpenElement(4, "li");
        builder.AddAttribute(5, "class", "page-item " + DisabledOnFirstPage);
        builder.OpenElement(6, "button");
        builder.AddAttribute(7, "class", "page-link");
        builder.AddAttribute(8, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SelectPage(1)));
        builder.AddMarkupContent(9, "<i class=\"fas fa-angle-double-left\"></i>");
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(10, "\n\n            \n            ");

        builder.OpenElement(11, "li");
        builder.AddAttribute(12, "class", "page-item " + DisabledOnFirstPage);
        builder.OpenElement(13, "button");
        builder.AddAttribute(14, "class", "page-link");
        builder.AddAttribute(15, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, PreviousPage));
        builder.AddMarkupContent(16, "<i class=\"fas fa-angle-left\"></i>");
        builder.CloseElement();
        builder.CloseElement();

        // Number buttons are rendered only for pages 1 to 10. With TotalPages 25 and CurrentPage
        // 17, no number button is marked active, and page 17 is reachable only through the arrows,
        // the last-page button or the input box.
        for (int i = 1; i <= Math.Min(TotalPages, 10); i++)
        {
            // A C# for-loop variable is shared by all iterations, so capturing i directly would
            // make every button select the final value of i (TotalPages + 1, or 11). The copy
            // gives each lambda its own page.
            int pageNumber = i;
            // Reusing sequence numbers 17 to 22 on every iteration is allowed inside a loop;
            // Blazor diffs the repeated frames in order.
            builder.OpenElement(17, "li");
            builder.AddAttribute(18, "class", "page-item " + ActiveOnCurrentPage(pageNumber));
            builder.OpenElement(19, "button");
            builder.AddAttribute(20, "class", "page-link");
            builder.AddAttribute(21, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SelectPage(pageNumber)));
            builder.AddContent(22, pageNumber);
            builder.CloseElement();
            builder.CloseElement();
        }

        builder.OpenElement(23, "li");
        builder.AddAttribute(24, "class", "page-item " + DisabledOnLastPage);
        builder.OpenElement(25, "button");
        builder.AddAttribute(26, "class", "page-link");
        builder.AddAttribute(27, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, NextPage));
        builder.AddMarkupContent(28, "<i class=\"fas fa-angle-right\"></i>");
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(29, "\n\n            \n            ");

        builder.OpenElement(30, "li");
        builder.AddAttribute(31, "class", "page-item " + DisabledOnLastPage);
        builder.OpenElement(32, "button");
        builder.AddAttribute(33, "class", "page-link");
        builder.AddAttribute(34, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SelectPage(TotalPages)));
        builder.AddMarkupContent(35, "<i class=\"fas fa-angle-double-right\"></i>");
        builder.CloseElement();
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(36, "div");
        builder.AddAttribute(37, "class", "mt-2");
        builder.OpenElement(38, "input");
        builder.AddAttribute(39, "type", "number");
        builder.AddAttribute(40, "class", "form-control");
        builder.AddAttribute(41, "style", "width: 80px;");
        builder.AddAttribute(42, "min", "1");
        builder.AddAttribute(43, "max", TotalPages);
        builder.AddAttribute(44, "value", BindConverter.FormatValue(InputPageNumber, CultureInfo.InvariantCulture));
        // The binder parses the typed text with the invariant culture and writes it through the
        // InputPageNumber setter, which applies the range check and raises OnPageChanged.
        builder.AddAttribute(45, "onchange", EventCallback.Factory.CreateBinder(this, (int value) => InputPageNumber = value, InputPageNumber, CultureInfo.InvariantCulture));
        builder.SetUpdatesAttributeName("value");
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// On page 1 this does nothing, so the disabled-looking previous button stays inert.
    /// </summary>
    private void PreviousPage()
    {
        if (CurrentPage > 1)
        {
            SelectPage(CurrentPage - 1);
        }
    }

    /// <summary>
    /// Mirrors PreviousPage: on the last page the call is ignored.
    /// </summary>
    private void NextPage()
    {
        if (CurrentPage < TotalPages)
        {
            SelectPage(CurrentPage + 1);
        }
    }

    /// <summary>
    /// Performs no range check itself; it relies on its callers, which only pass pages between 1
    /// and TotalPages. Selecting the page that is already current raises no event.
    /// </summary>
    private void SelectPage(int page)
    {
        if (page != CurrentPage)
        {
            CurrentPage = page;
            OnPageChanged.InvokeAsync(page);
        }
    }

    /// <summary>
    /// Runs each time the parent supplies parameters. Example: TotalPages drops to 4 while
    /// CurrentPage is 7, so CurrentPage becomes 4 and the parent is told 4. When TotalPages is 0,
    /// no clamping happens.
    /// </summary>
    protected override async Task OnParametersSetAsync()
    {
        // 确保当前页面在有效范围内
        if (CurrentPage > TotalPages && TotalPages > 0)
        {
            CurrentPage = TotalPages;
            await OnPageChanged.InvokeAsync(TotalPages);
        }
        else if (CurrentPage < 1 && TotalPages > 0)
        {
            CurrentPage = 1;
            await OnPageChanged.InvokeAsync(1);
        }
        
        // Assigning through the setter raises no event, since the value is the current page.
        InputPageNumber = CurrentPage;
    }
}
