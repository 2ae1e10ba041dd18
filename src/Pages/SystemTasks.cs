/*
 * Shows the folder copy tasks reported by the cloud drive service as a table, with pause, resume,
 * restart and cancel actions on each row and a button that clears completed tasks. The list is
 * fetched once after the first render, stored in the tasks field, and the render pass draws one
 * row per entry. Each action handler calls the service, then reloads the list, so the table always
 * shows what the service last returned. Cancel and restart first ask for confirmation in a modal
 * dialog and stop if it is dismissed. Any failure in an action, including the reload after it,
 * ends in an error dialog instead of an exception. Small helpers derive the pause label and icon,
 * the progress percentage and the elapsed time shown in each row.
 */
#pragma warning disable 1591

namespace CloudDriveWasm.Pages
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Net.Http;
    using System.Net.Http.Json;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using System.Linq;
    using Microsoft.AspNetCore.Components;
#nullable restore
#line 1 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\_Imports.razor"
using System.Net.Http;

#line default
#line hidden
#nullable disable
#nullable restore
#line 2 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\_Imports.razor"
using System.Net.Http.Json;

#line default
#line hidden
#nullable disable
#nullable restore
#line 3 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\_Imports.razor"
using Microsoft.AspNetCore.Components.Forms;

#line default
#line hidden
#nullable disable
#nullable restore
#line 4 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\_Imports.razor"
using Microsoft.AspNetCore.Components.Routing;

#line default
#line hidden
#nullable disable
#nullable restore
#line 5 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\_Imports.razor"
using Microsoft.AspNetCore.Components.Web;

#line default
#line hidden
#nullable disable
#nullable restore
#line 6 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\_Imports.razor"
using Microsoft.AspNetCore.Components.Web.Virtualization;

#line default
#line hidden
#nullable disable
#nullable restore
#line 7 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\_Imports.razor"
using Microsoft.JSInterop;

#line default
#line hidden
#nullable disable
#nullable restore
#line 8 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\_Imports.razor"
using CloudDriveWasm;

#line default
#line hidden
#nullable disable
#nullable restore
#line 9 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\_Imports.razor"
using CloudDriveSrv.Protos;

#line default
#line hidden
#nullable disable
#nullable restore
#line 10 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\_Imports.razor"
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;

#line default
#line hidden
#nullable disable
#nullable restore
#line 11 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\_Imports.razor"
using Microsoft.Extensions.DependencyInjection;

#line default
#line hidden
#nullable disable
#nullable restore
#line 13 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\_Imports.razor"
using Blazored.Modal;

#line default
#line hidden
#nullable disable
#nullable restore
#line 14 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\_Imports.razor"
using Blazored.LocalStorage;

#line default
#line hidden
#nullable disable
#nullable restore
#line 15 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 16 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\_Imports.razor"
using Microsoft.Extensions.Localization;

#line default
#line hidden
#nullable disable
#nullable restore
#line 17 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 18 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\_Imports.razor"

#line default
#line hidden
#nullable disable
#nullable restore
#line 1 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
using CloudDriveWasm.Client;
using System.Timers;
using CloudDriveWasm.Shared;
using Blazored.Modal.Services;
using Blazored.Modal;
using Grpc.Core;
using CloudDriveWasm.Data;
using System.Diagnostics.CodeAnalysis;

#line default
#line hidden
#nullable disable
    public partial class SystemTasks : Microsoft.AspNetCore.Components.ComponentBase
    {
        #pragma warning disable 1998
        /// <summary>
        /// Builds the markup on every render straight from the tasks field, so any change to the
        /// list only shows up after a re-render. The integer passed to each builder call is a fixed
        /// sequence number the renderer uses to match frames between renders. Rows inside the loop
        /// reuse the same numbers, so renumbering or reordering these calls changes how updates are
        /// matched.
        /// </summary>
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            // Header bar: the task count, a vertical divider, and the clear-completed button.
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", "d-flex align-items-center");
            __builder.OpenElement(2, "div");
            __builder.OpenElement(3, "b");
            __builder.AddContent(4, 
#nullable restore
#line 4 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                   L["Total:"]

#line default
#line hidden
#nullable disable
            );
            __builder.CloseElement();
            // Counts every task in the last fetched list, completed ones included, until
            // ClearCompleted removes them on the service side.
            __builder.AddContent(5, 
#nullable restore
#line 4 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                          tasks.Count

#line default
#line hidden
#nullable disable
            );
            __builder.CloseElement();
            __builder.AddMarkupContent(6, "\n    <div class=\"vr mx-3\"></div>\n    ");
            __builder.OpenElement(7, "div");
            __builder.OpenElement(8, "button");
            __builder.AddAttribute(9, "class", "button");
            __builder.AddAttribute(10, "title", (
#nullable restore
#line 6 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                  L["Clear Completed"]

#line default
#line hidden
#nullable disable
            ));
            // The callback is created with this component as receiver, so Blazor re-renders the
            // component once the async handler finishes, on top of the StateHasChanged that
            // Refresh already queues.
            __builder.AddAttribute(11, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 6 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                               ClearCompleted

#line default
#line hidden
#nullable disable
            ));
            __builder.AddMarkupContent(12, "<i class=\"fas fa-list-check\"></i>");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(13, "\n");
            // The table sits in a container fixed at 60% of the viewport height with its own
            // scrollbar, so a long task list scrolls inside the page rather than stretching it.
            __builder.OpenElement(14, "div");
            __builder.AddAttribute(15, "class", "container-fluid");
            __builder.OpenElement(16, "div");
            __builder.AddAttribute(17, "class", "row");
            __builder.OpenElement(18, "div");
            __builder.AddAttribute(19, "class", "col-12");
            __builder.OpenElement(20, "div");
            __builder.AddAttribute(21, "class", "table-responsive");
            __builder.AddAttribute(22, "style", "height:60vh; overflow:auto;");
            __builder.OpenElement(23, "table");
            __builder.AddAttribute(24, "class", "table table-borderless");
            __builder.OpenElement(25, "thead");
            __builder.AddAttribute(26, "class", "thead-light");
            // A sticky header at top 0 keeps the column titles visible while the body scrolls
            // inside the container.
            __builder.AddAttribute(27, "style", "position:sticky; top:0");
            __builder.OpenElement(28, "tr");
            __builder.OpenElement(29, "th");
            __builder.AddContent(30, 
#nullable restore
#line 18 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                 L["Action"]

#line default
#line hidden
#nullable disable
            );
            __builder.CloseElement();
            __builder.AddMarkupContent(31, "\n                            ");
            __builder.OpenElement(32, "th");
            __builder.AddAttribute(33, "class", "w-20");
            __builder.AddContent(34, 
#nullable restore
#line 19 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                         L["From"]

#line default
#line hidden
#nullable disable
            );
            __builder.CloseElement();
            __builder.AddMarkupContent(35, "\n                            ");
            __builder.OpenElement(36, "th");
            __builder.AddAttribute(37, "class", "w-20");
            __builder.AddContent(38, 
#nullable restore
#line 20 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                         L["To"]

#line default
#line hidden
#nullable disable
            );
            __builder.CloseElement();
            __builder.AddMarkupContent(39, "\n                            ");
            __builder.OpenElement(40, "th");
            __builder.AddContent(41, 
#nullable restore
#line 21 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                 L["Mode"]

#line default
#line hidden
#nullable disable
            );
            __builder.CloseElement();
            __builder.AddMarkupContent(42, "\n                            ");
            __builder.OpenElement(43, "th");
            __builder.AddContent(44, 
#nullable restore
#line 22 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                 L["Status"]

#line default
#line hidden
#nullable disable
            );
            __builder.CloseElement();
            __builder.AddMarkupContent(45, "\n                            ");
            __builder.OpenElement(46, "th");
            __builder.AddAttribute(47, "class", "w-15");
            __builder.AddContent(48, 
#nullable restore
#line 23 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                         L["Progress"]

#line default
#line hidden
#nullable disable
            );
            __builder.CloseElement();
            __builder.AddMarkupContent(49, "\n                            ");
            __builder.OpenElement(50, "th");
            __builder.AddContent(51, 
#nullable restore
#line 24 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                 L["Error"]

#line default
#line hidden
#nullable disable
            );
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(52, "\n                    ");
            __builder.OpenElement(53, "tbody");
#nullable restore
#line 27 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                     // One row per task, in the order the service returned them; nothing here
                     // sorts or filters the list.
                     foreach (var t in tasks)
                    {

#line default
#line hidden
#nullable disable
                __builder.OpenElement(54, "tr");
                // Completed rows get the success colour; every other status gets an empty class.
                __builder.AddAttribute(55, "class", 
#nullable restore
#line 29 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                        t.Status == CopyTask.Types.TaskStatus.Completed ? "text-success" : ""

#line default
#line hidden
#nullable disable
                );
                __builder.OpenElement(56, "td");
#nullable restore
#line 31 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                 // Pause/resume and restart appear only for tasks that are not
                                 // completed, while the cancel button further down is outside this
                                 // block and is shown for every task.
                                 if (t.Status != CopyTask.Types.TaskStatus.Completed)
                                { 

#line default
#line hidden
#nullable disable
                __builder.OpenElement(57, "button");
                __builder.AddAttribute(58, "class", "button");
                // The tooltip and the icon below are both chosen from the task's Paused flag, so
                // they always switch together.
                __builder.AddAttribute(59, "title", 
#nullable restore
#line 33 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                                              PauseTitle(t)

#line default
#line hidden
#nullable disable
                );
                // The lambda captures the loop variable, and because each foreach iteration has
                // its own variable, every button is bound to its own row's task.
                __builder.AddAttribute(60, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 33 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                                                                                                                    () => TogglePause(t)

#line default
#line hidden
#nullable disable
                ));
                __builder.OpenElement(61, "i");
                // The icon class is "fas " plus either fa-play or fa-pause, so a paused task shows
                // a play icon that resumes it.
                __builder.AddAttribute(62, "class", "fas " + (
#nullable restore
#line 33 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                                                                                                                                          PauseIcon(t)

#line default
#line hidden
#nullable disable
                ));
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(63, "\n                                        ");
                __builder.OpenElement(64, "button");
                __builder.AddAttribute(65, "class", "button");
                __builder.AddAttribute(66, "title", (
#nullable restore
#line 34 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                                      L["Restart"]

#line default
#line hidden
#nullable disable
                ));
                // Restart asks for confirmation before it calls the service.
                __builder.AddAttribute(67, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 34 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                                                                 () => RestartTask(t)

#line default
#line hidden
#nullable disable
                ));
                __builder.AddMarkupContent(68, "<i class=\"fas fa-redo-alt\"></i>");
                __builder.CloseElement();
#nullable restore
#line 35 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                }

#line default
#line hidden
#nullable disable
                // Cancel is rendered for completed tasks too, so a finished task can still be
                // cancelled through the same confirmation flow.
                __builder.OpenElement(69, "button");
                __builder.AddAttribute(70, "class", "button");
                __builder.AddAttribute(71, "title", (
#nullable restore
#line 36 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                                      L["Cancel"]

#line default
#line hidden
#nullable disable
                ));
                __builder.AddAttribute(72, "onclick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
#nullable restore
#line 36 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                                                                 () => CancelTask(t)

#line default
#line hidden
#nullable disable
                ));
                __builder.AddMarkupContent(73, "<i class=\"fas fa-trash-alt\"></i>");
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(74, "\n                                ");
                __builder.OpenElement(75, "td");
                __builder.AddContent(76, 
#nullable restore
#line 37 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                             t.SourcePath

#line default
#line hidden
#nullable disable
                );
                __builder.CloseElement();
                __builder.AddMarkupContent(77, "\n                                ");
                __builder.OpenElement(78, "td");
                __builder.AddContent(79, 
#nullable restore
#line 38 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                             t.DestPath

#line default
#line hidden
#nullable disable
                );
                __builder.CloseElement();
                __builder.AddMarkupContent(80, "\n                                ");
                __builder.OpenElement(81, "td");
                // Uses the enum member name as the localization key; with the standard string
                // localizer, a name that has no resource entry is displayed as the raw key.
                __builder.AddContent(82, 
#nullable restore
#line 39 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                 L[t.TaskMode.ToString()]

#line default
#line hidden
#nullable disable
                );
                __builder.CloseElement();
                __builder.AddMarkupContent(83, "\n                                ");
                __builder.OpenElement(84, "td");
                __builder.AddContent(85, 
#nullable restore
#line 40 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                 L[t.Status.ToString()]

#line default
#line hidden
#nullable disable
                );
                __builder.CloseElement();
                __builder.AddMarkupContent(86, "\n                                ");
                __builder.OpenElement(87, "td");
                __builder.OpenElement(88, "div");
                __builder.AddAttribute(89, "class", "progress");
                __builder.OpenElement(90, "div");
                __builder.AddAttribute(91, "class", "progress-bar");
                __builder.AddAttribute(92, "role", "progressbar");
                // The same percentage feeds the bar width, the aria value and the visible label,
                // so all three agree; it is computed three times per row.
                __builder.AddAttribute(93, "style", "width: " + (
#nullable restore
#line 43 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                                                        ProgressPercentage(t)

#line default
#line hidden
#nullable disable
                ) + "%");
                __builder.AddAttribute(94, "aria-valuenow", 
#nullable restore
#line 43 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                                                                                                          ProgressPercentage(t)

#line default
#line hidden
#nullable disable
                );
                __builder.AddAttribute(95, "aria-valuemin", "0");
                __builder.AddAttribute(96, "aria-valuemax", "100");
                __builder.OpenElement(97, "span");
                __builder.AddAttribute(98, "class", "progress-text");
                __builder.AddContent(99, 
#nullable restore
#line 43 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                                                                                                                                                               ProgressPercentage(t)

#line default
#line hidden
#nullable disable
                );
                // The percent sign is a separate text node after the number inside the overlaid
                // label.
                __builder.AddContent(100, "%");
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(101, "\n                                    ");
                __builder.OpenElement(102, "div");
                __builder.AddAttribute(103, "class", "small-text");
                // The whole English template is the localization key, and the six counters fill
                // its placeholders in order; the error count comes from the size of the task's
                // Errors collection.
                __builder.AddContent(104, 
#nullable restore
#line 45 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                      L["Folders:{0} Files: {1} Uploaded:{2} Skipped:{3} Cancelled:{4} Errors:{5}", t.TotalFolders,
                                        t.TotalFiles, t.UploadedFiles,
                                        t.SkippedFiles, t.CancelledFiles, t.Errors.Count]

#line default
#line hidden
#nullable disable
                );
                __builder.AddMarkupContent(105, "\n                                        <br>");
                // Both byte counts go through FormatterTools.ToHString with an empty second
                // argument before being placed into the template, which supplies the trailing B
                // itself.
                __builder.AddContent(106, 
#nullable restore
#line 48 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                      L["TotalBytes:{0}B UploadedBytes:{1}B", FormatterTools.ToHString(t.TotalBytes,""), FormatterTools.ToHString(t.UploadedBytes,"")]

#line default
#line hidden
#nullable disable
                );
                __builder.AddMarkupContent(107, "\n                                        <br>");
                // StartTime is a protobuf Timestamp; ToDateTime gives a UTC value that is then
                // shown in local time. The null-conditional means a task without a start time puts
                // a null argument into the template, which formats as an empty slot.
                __builder.AddContent(108, 
#nullable restore
#line 49 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                      L["Start at: {0}", t.StartTime?.ToDateTime().ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss")]

#line default
#line hidden
#nullable disable
                );
#nullable restore
#line 50 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                        // The end time line is only added once the service reports
                                        // an EndTime; running tasks show just the start time and
                                        // the elapsed time.
                                        if (t.EndTime != null)
                                        {

#line default
#line hidden
#nullable disable
                __builder.AddMarkupContent(109, "<br>");
                __builder.AddContent(110, 
#nullable restore
#line 52 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                             L["End at: {0}", t.EndTime.ToDateTime().ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss")]

#line default
#line hidden
#nullable disable
                );
#nullable restore
#line 53 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                        }

#line default
#line hidden
#nullable disable
                __builder.AddMarkupContent(111, "<br>");
                // For a task that is still running, elapsed time is measured up to the moment of
                // rendering, so it only advances when the component re-renders.
                __builder.AddContent(112, 
#nullable restore
#line 54 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                      L["Elapsed: {0}", GetElapsedTimeString(t)]

#line default
#line hidden
#nullable disable
                );
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(113, "\n                                ");
                __builder.OpenElement(114, "td");
#nullable restore
#line 56 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                 // The error box is only drawn when the task has at least one
                                 // error entry, so error-free rows leave this cell empty.
                                 if (t.Errors.Count > 0)
                                {

#line default
#line hidden
#nullable disable
                __builder.OpenElement(115, "div");
                __builder.AddAttribute(116, "class", "error-messages");
                __builder.AddAttribute(117, "style", "max-height: 100px; overflow-y: auto;");
#nullable restore
#line 58 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                     // Errors are listed newest first by their Time field; the
                                     // surrounding box is capped at 100px high and scrolls when
                                     // there are more.
                                     foreach(var e in t.Errors.OrderByDescending(e=>e.Time))
                                    {

#line default
#line hidden
#nullable disable
                __builder.OpenElement(118, "div");
                __builder.AddContent(119, 
#nullable restore
#line 60 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                             e.Message

#line default
#line hidden
#nullable disable
                );
                __builder.CloseElement();
#nullable restore
#line 61 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                    }

#line default
#line hidden
#nullable disable
                __builder.CloseElement();
#nullable restore
#line 62 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                                }

#line default
#line hidden
#nullable disable
                __builder.CloseElement();
                __builder.CloseElement();
#nullable restore
#line 65 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
                    }

#line default
#line hidden
#nullable disable
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.CloseElement();
                __builder.AddMarkupContent(120, "\n");
                // The styles are emitted inline with the component markup, so they only apply
                // while this page is rendered.
                __builder.AddMarkupContent(121, @"<style>
    .button {
        font-family: 'Segoe UI', Tahoma, Geneva, Verdana, sans-serif;
        padding: 4px;
        margin: 2px;
        border-radius: 4px;
        border: none;
        background-color: #fff;
        cursor: pointer;
        outline: none !important;
    }

        .button:hover {
            background-color: #eee;
        }

        .button:active {
            background-color: #ccc;
        }

    .progress {
        position: relative;
        height: 20px;
    }

    .progress-bar {
        display: flex;
        align-items: center;
        justify-content: center;
        color: black;
        position: relative;
    }

    .progress-text {
        position: absolute;
        width: 100%;
        text-align: center;
    }

    .small-text {
        font-size: 0.8em;
    }
    .error-messages {
        font-size: 0.8em;
    max-height: 100px;
        overflow-y: auto;
        padding: 5px;
        border: 1px solid #ccc;
        background-color: #f9f9f9;
    }
</style>");
        }
        #pragma warning restore 1998
#nullable restore
#line 150 "C:\Users\garrorex\Documents\GitHub\CloudDriveWasm\CloudDriveWasm\Pages\SystemTasks.razor"
       

    /// <summary>
    /// Starts empty, so the first render shows a total of 0 and an empty table until the fetch
    /// after that render completes. Refresh replaces the list as a whole rather than editing it.
    /// </summary>
    private List<CopyTask> tasks = new List<CopyTask>();

    /// <summary>
    /// Supplied by an enclosing modal provider as a cascading value; the confirmation and error
    /// dialogs are all opened through it.
    /// </summary>
    [CascadingParameter]
    public IModalService? modal { get; set; }
    

    /// <summary>
    /// Service through which every read and action on copy tasks goes; each call may throw
    /// RpcException, which the handlers below catch.
    /// </summary>
    [Inject]
    private CloudDriveService cloudDriveService { get; set; }

    /// <summary>
    /// Localizer for every label on this page; indexing it with format arguments fills the
    /// placeholders in the localized template.
    /// </summary>
    [Inject]
    private IStringLocalizer<SystemTasks> L { get; set; }

    /// <summary>
    /// Fetching only when firstRender is true matters because Refresh itself causes another render.
    /// Fetching on every render would repeat the service call endlessly.
    /// </summary>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
            await Refresh();
    }

    /// <summary>
    /// Replaces the whole task list with a fresh copy from the service, then queues a re-render
    /// through InvokeAsync so the update is dispatched on the component's own synchronization
    /// context. It is public, so other code holding this component can force a reload.
    /// </summary>
    public async Task Refresh()
    {
        tasks = await cloudDriveService.GetCopyTasks();
        await InvokeAsync(() => { StateHasChanged(); });

    }

    /// <summary>
    /// Sends the negation of the row's Paused flag. A row showing Paused false, with the pause
    /// icon, asks the service to pause the task. If the row is stale, the request is based on the
    /// stale flag. On success the list is reloaded, so the icon reflects the state the service now
    /// reports.
    /// </summary>
    private async Task TogglePause(CopyTask task)
    {
        try
        {
            // The task is identified to the service only by its source and destination path pair;
            // the same pair is used for cancel and restart.
            await cloudDriveService.TogglePauseCopyFolderTask(task.SourcePath, task.DestPath, !task.Paused);
            await Refresh();
        }
        catch (RpcException rex)
        {
            // gRPC failures are turned into text by Program.GetErrorMessage; any other exception
            // shows its raw Message. Because Refresh is inside the try, a failed reload after a
            // successful toggle is also reported here.
            await ShowErrorBox(Program.GetErrorMessage(rex));
        }
        catch (Exception ex)
        {
            await ShowErrorBox(ex.Message);
        }
    }

    /// <summary>
    /// Opens a ConfirmPrompt modal and waits for it to close; a dismissed dialog returns before any
    /// service call. Only a confirmed dialog leads to the cancel request and a reload.
    /// </summary>
    private async Task CancelTask(CopyTask task)
    {
        var parameters = new ModalParameters();
        // Blazored.Modal sets these entries on the ConfirmPrompt component by parameter name, so
        // the keys must match that component's parameter names. Each localized text is turned into
        // a plain string with ToString before being passed.
        parameters.Add("Content", L["Confirm to cancel the task? All related upload tasks will be cancelled also"].ToString());
        parameters.Add("ConfirmButtonTitle", L["Confirm"].ToString());
        parameters.Add("CancelButtonTitle", L["No"].ToString());
        var modalInstance = modal.Show<ConfirmPrompt>(L["Confirm to cancel task"], parameters, BlazoredModalData.GetModalOptions(false, false, false, ModalSize.Automatic));
        // Awaiting Result suspends the handler until the user closes the dialog; the row's buttons
        // stay usable meanwhile.
        var formResult = await modalInstance.Result;

        // A cancelled dialog result means the user declined, so no request is sent and the list is
        // left as it was.
        if (formResult.Cancelled)
            return;

        try
        {
            await cloudDriveService.CancelCopyFolderTask(task.SourcePath, task.DestPath);
            await Refresh();
        }
        catch (RpcException rex)
        {
            await ShowErrorBox(Program.GetErrorMessage(rex));
        }
        catch (Exception ex)
        {
            await ShowErrorBox(ex.Message);
        }
    }

    /// <summary>
    /// Same confirm-then-act pattern as CancelTask, with restart texts and a restart request for
    /// the same source and destination pair.
    /// </summary>
    private async Task RestartTask(CopyTask task)
    {
        var parameters = new ModalParameters();
        parameters.Add("Content", L["Confirm to restart the task? All related upload tasks will be cancelled also"].ToString());
        parameters.Add("ConfirmButtonTitle", L["Confirm"].ToString());
        parameters.Add("CancelButtonTitle", L["No"].ToString());
        var modalInstance = modal.Show<ConfirmPrompt>(L["Confirm to restart task"], parameters, BlazoredModalData.GetModalOptions(false, false, false, ModalSize.Automatic));
        var formResult = await modalInstance.Result;

        if (formResult.Cancelled)
            return;

        try
        {
            await cloudDriveService.RestartCopyFolderTask(task.SourcePath, task.DestPath);
            await Refresh();
        }
        catch (RpcException rex)
        {
            await ShowErrorBox(Program.GetErrorMessage(rex));
        }
        catch (Exception ex)
        {
            await ShowErrorBox(ex.Message);
        }
    }

    /// <summary>
    /// Unlike cancel and restart, clearing completed tasks runs at once without a confirmation
    /// dialog. The table only drops the completed rows after the reload that follows the service
    /// call.
    /// </summary>
    private async Task ClearCompleted()
    {
        try
        {
            await cloudDriveService.RemoveCompletedCopyFolderTask();
            await Refresh();
        }
        catch (RpcException rex)
        {
            await ShowErrorBox(Program.GetErrorMessage(rex));
        }
        catch (Exception ex)
        {
            await ShowErrorBox(ex.Message);
        }
    }

    /// <summary>
    /// Returns the label for the action the button will perform: Resume when the task is paused,
    /// Pause otherwise. The localized string converts implicitly to string.
    /// </summary>
    private string PauseTitle(CopyTask task)
    {
        return task.Paused ? L["Resume"] : L["Pause"];
    }

    /// <summary>
    /// Chosen by the same rule as PauseTitle, so the icon and tooltip always describe the same
    /// action.
    /// </summary>
    private string PauseIcon(CopyTask task)
    {
        if (task.Paused)
            return "fa-play";
        else
            return "fa-pause";
    }

    /// <summary>
    /// Whole percentage of uploaded bytes over total bytes. The zero check returns 0 for a task
    /// with no known size rather than dividing by zero. Example: 750 of 1000 bytes gives 0.75 * 100
    /// = 75. The cast truncates, so 999 of 1000 gives 99.9 and shows 99, and 100 is only reached
    /// when every byte is uploaded.
    /// </summary>
    private int ProgressPercentage(CopyTask t)
    {
        if (t.TotalBytes == 0)
            return 0;

        return (int)((double)t.UploadedBytes / t.TotalBytes * 100);
    }

    /// <summary>
    /// Shows the message in an AlertModal titled with a fixed, unlocalized "Error!". Awaiting
    /// Result keeps the calling handler suspended until the dialog is closed.
    /// </summary>
    private async Task ShowErrorBox(string message)
    {
        var parameters = new ModalParameters();
        parameters.Add("Content", message);
        await modal.Show<AlertModal>("Error!", parameters).Result;
    }

    /// <summary>
    /// Returns "0s" when no start time is known. A finished task is measured from start to end, and
    /// a running one from start to now. The result is formatted as days.hours:minutes:seconds with
    /// two-digit days, so 1 day 2 hours 3 minutes 4 seconds reads "01.02:03:04".
    /// </summary>
    private string GetElapsedTimeString(CopyTask task)
    {
        if (task.StartTime == null)
            return "0s";

        // Both ends are converted to local time before subtracting, so the difference is not
        // skewed by mixing a UTC value with DateTime.Now.
        var startTime = task.StartTime.ToDateTime().ToLocalTime();
        var endTime = DateTime.Now;
        if (task.EndTime != null)
        {
            endTime = task.EndTime.ToDateTime().ToLocalTime();
        }

        var elapsedTime = endTime - startTime;
        // In this custom TimeSpan format, the dot and colons are escaped so they print as literal
        // separators.
        return elapsedTime.ToString(@"dd\.hh\:mm\:ss");

    }
#line default
#line hidden
#nullable disable
    }
}
#pragma warning restore 1591
