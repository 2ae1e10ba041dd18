/*
 * Builds the app's root render tree by hand. A cascading Blazored modal host wraps the router, so
 * every routed page and the not-found view render inside it and can reach the modal service it
 * cascades. The router looks for routable components in the assembly that holds Program. Matched
 * routes render through RouteView with MainLayout as the default layout, and unmatched addresses
 * show a fixed message inside MainLayout.
 */
using Blazored.Modal;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using CloudDriveWasm.Shared;

namespace CloudDriveWasm
{
    public class App : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The sequence numbers 0 to 12 are fixed literals and unique in this method, which
            // lets the renderer match frames between renders.
            builder.OpenComponent<CascadingBlazoredModal>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(modalBuilder =>
            {
                modalBuilder.OpenComponent<Router>(2);
                modalBuilder.AddAttribute(3, "AppAssembly", typeof(Program).Assembly);
                // Found is a template that receives the RouteData for the current address and
                // returns the fragment to render for it.
                modalBuilder.AddAttribute(4, "Found", (RenderFragment<RouteData>)(routeData => routeBuilder =>
                {
                    routeBuilder.OpenComponent<RouteView>(5);
                    routeBuilder.AddAttribute(6, "RouteData", routeData);
                    routeBuilder.AddAttribute(7, "DefaultLayout", typeof(MainLayout));
                    routeBuilder.CloseComponent();
                }));
                // NotFound has no route data, so its layout is applied explicitly through
                // LayoutView.
                modalBuilder.AddAttribute(8, "NotFound", (RenderFragment)(notFoundBuilder =>
                {
                    notFoundBuilder.OpenComponent<LayoutView>(9);
                    notFoundBuilder.AddAttribute(10, "Layout", typeof(MainLayout));
                    notFoundBuilder.AddAttribute(11, "ChildContent", (RenderFragment)(contentBuilder =>
                    {
                        contentBuilder.AddMarkupContent(12, "<p>Sorry, there's nothing at this address.</p>");
                    }));
                    notFoundBuilder.CloseComponent();
                }));
                modalBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
