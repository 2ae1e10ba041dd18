/*
 * Renders the upload queue panel by hand through a RenderTreeBuilder: an overall progress strip, a
 * filter box with bulk action buttons, a checkable table of the current page of tasks, and a
 * pager. GetData pulls one page from UploadManager.GetUploadTasks, keys it by FullPathName and
 * merges it into resultList, so check marks survive each reload of the same paths. _data then
 * hands that list to the table and the pager. Loading happens on init, on a page change and when a
 * parent calls Refresh. The action buttons read the check marks in resultList and forward path
 * lists or whole-queue commands to UploadManager, asking for confirmation in a modal before clear
 * and cancel.
 */
using CloudDriveWasm.DataBase;
using Microsoft.AspNetCore.Components.Forms;
using Blazored.Modal;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Net.Http;
using CloudDriveWasm.Shared;

using BlazorPagination;
namespace CloudDriveWasm.Pages
{
    public class UploadStatus : ComponentBase
    {
        /// <summary>
        /// Supplied by a cascading Blazored modal provider and used only to show the ConfirmPrompt
        /// dialogs before clear and cancel actions.
        /// </summary>
        [CascadingParameter] public required IModalService modal { get; set; }

         /// <summary>
         /// Source of all task data and target of every pause, resume, cancel and clear command
         /// issued from this panel.
         /// </summary>
         [Parameter] public required CloudDriveFileUploadManagerBase UploadManager { set; get; }

        [Inject] IStringLocalizer<UploadStatus> L { get; set; }

        [Inject] BrowserService browserService { get; set; }

        /// <summary>
        /// Filtered count from the last successful load; it stays -1 until then, which hides the
        /// number next to the Total/Filtered label.
        /// </summary>
        private int count = -1;

        /// <summary>
        /// Total count reported by the manager; GetData copies it into count as well, so after a
        /// load the label shows a single number.
        /// </summary>
        private int totalCount = -1;

        /// <summary>
        /// Byte totals and rate from the last load; totalTransfered over totalSize gives the width
        /// of the overall progress strip.
        /// </summary>
        private ulong totalSize;
        private ulong totalTransfered;
        private double globalBps;

        /// <summary>
        /// Current page of tasks keyed by FullPathName; the show flags below test it, so the All
        /// buttons appear or hide according to the tasks on the shown page.
        /// </summary>
        private Dictionary<string, CloudDriveFileUploadInfo> uploadTasks = new Dictionary<string, CloudDriveFileUploadInfo>();
        /// <summary>
        /// Row wrappers carrying the check state, kept in step with uploadTasks by GetData; the
        /// Selected commands take their paths from here.
        /// </summary>
        private List<CloudDriveFileUploadInfoCheck> resultList = new List<CloudDriveFileUploadInfoCheck>();

        private bool showClear => uploadTasks != null && uploadTasks.Where(x => x.Value.Status.Contains("FatalError")).Count() > 0;
        private bool showCancelAll => uploadTasks != null && uploadTasks.Count > 0;
        private bool showPauseAll => uploadTasks != null && uploadTasks.Where(x=>x.Value.Status != "Pause").Count() > 0;
        private bool showResumeAll => uploadTasks != null && uploadTasks.Where(x => x.Value.Status == "Pause").Count() > 0;
        /// <summary>
        /// The Selected buttons only appear when at least one row is checked, and pause or resume
        /// further need a checked row in a matching state.
        /// </summary>
        private bool showCancelSelected => resultList.Where(x=>x.IsChecked).Count() > 0;
        private bool showPauseSelected => resultList.Where(x => x.IsChecked && x.FileUploadInfo.Status != "Pause").Count() > 0;
        private bool showResumeSelected => resultList.Where(x => x.IsChecked && x.FileUploadInfo.Status == "Pause").Count() > 0;

        private int _page = 1;

        private int _pageSize = 50;

        /// <summary>
        /// Holds the page handed to the table and the pager; its PageSize matches _pageSize.
        /// </summary>
        private PagedResult<CloudDriveFileUploadInfoCheck> _data = new() { PageSize = 50 };

        /// <summary>
        /// Bound to the filter box; typing only updates this field, and it reaches the manager on
        /// the next GetData.
        /// </summary>
        private string filter = "";

        /// <summary>
        /// Captured from the header checkbox so its indeterminate state can be set through
        /// BrowserService.
        /// </summary>
        private ElementReference selectAllCheckBoxRef;

        /// <summary>
        /// Last indeterminate state pushed to the browser, so SetIndeterminate is called only when
        /// the state changes.
        /// </summary>
        private bool indeterminate;

        /// <summary>
        /// Wraps a task with a check flag; row data is read through FileUploadInfo, not through the
        /// inherited members, which this component never fills.
        /// </summary>
        public class CloudDriveFileUploadInfoCheck : CloudDriveFileUploadInfo
        {
            public bool IsChecked { get; set; }

            public CloudDriveFileUploadInfo FileUploadInfo;
        }

        /// <summary>
        /// Drives the header checkbox as a tri-state. It is true only when every row is checked,
        /// with the indeterminate look for a partial selection. Example: 3 rows with 1 checked
        /// gives false plus indeterminate, 3 of 3 gives true without it, and an empty list gives
        /// false. The getter runs during render and also syncs the browser state.
        /// </summary>
        public bool selectAllChecked
        {
            get
            {
                bool hasValue = false;
                bool selectAll = false;
                int checkedCount = resultList.Where(x => x.IsChecked).Count();
                if (checkedCount == 0)
                {
                    hasValue = false;
                    selectAll = false;
                }
                else
                {
                    if (resultList.Count() == checkedCount)
                    {
                        selectAll = true;
                        hasValue = false;
                    }
                    else
                    {
                        selectAll= false;
                        hasValue = true;
                    }
                }
                if (hasValue != indeterminate)
                {
                    indeterminate = hasValue;
                    // Indeterminate is a DOM property with no HTML attribute, so it is set through
                    // BrowserService instead of the render tree.
                    browserService.SetIndeterminate(selectAllCheckBoxRef, indeterminate);
                }
                return selectAll;
            }
            set
            {
                // Setting the header box checks or unchecks every row in resultList, which holds
                // only the current page.
                foreach (var item in resultList)
                {
                    item.IsChecked = value;
                }
                this.StateHasChanged();
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Whole-queue percentage with integer truncation; e.g. 512 of 2048 bytes gives 25%. A
            // zero total shows 0% instead of dividing by zero.
            var totalPercent = totalSize > 0 ? (totalTransfered * 100 / totalSize).ToString() + "%" : "0%";
            builder.OpenElement(0, "p");
            builder.AddAttribute(1, "style", "position: relative; background-color: transparent;");
            // An absolutely positioned tint sized to totalPercent sits behind the text, with
            // pointer-events off so it never catches clicks.
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "style", "position: absolute; top: 0; left: 0; height: 100%; width: " + totalPercent + "; background-color: rgba(0, 128, 0, 0.2); z-index: 0; pointer-events: none;");
            builder.CloseElement();
            builder.AddMarkupContent(4, " ");
            builder.OpenElement(5, "span");
            builder.AddAttribute(6, "style", "position: relative; z-index: 1;");
            builder.OpenElement(7, "b");
            builder.AddContent(8, L["Total Bytes:"].ToString());
            builder.CloseElement();
            builder.AddContent(9, FormatterTools.ToHString(totalSize, "B"));
            builder.AddMarkupContent(10, " ");
            builder.OpenElement(11, "b");
            builder.AddContent(12, L["Finished:"].ToString());
            builder.CloseElement();
            builder.AddContent(13, FormatterTools.ToHString(totalTransfered, "B"));
            builder.AddMarkupContent(14, " ");
            builder.OpenElement(15, "b");
            builder.AddContent(16, L["Global BPS:"].ToString());
            builder.CloseElement();
            // globalBps is treated as bytes per second: it is shown multiplied by eight as bits
            // per second, then as bytes per second in brackets.
            builder.AddContent(17, FormatterTools.ToHString(globalBps * 8, ""));
            builder.AddContent(18, "b/s(");
            builder.AddContent(19, FormatterTools.ToHString(globalBps, ""));
            builder.AddMarkupContent(20, "B/s) ");
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(22, "div");
            builder.OpenElement(23, "div");
            builder.OpenElement(24, "span");
            builder.AddContent(25, L["Total/Filtered: "].ToString());
            builder.CloseElement();
            // Nothing is shown before the first load; a single number appears when both counts
            // agree, otherwise total/filtered.
            if (count >= 0)
            {
                if (count == totalCount)
                {
                    builder.AddContent(26, totalCount);
                }
                else
                {
                    builder.AddContent(27, $"{totalCount}/{count}");
                }
            }
            builder.OpenElement(28, "span");
            builder.OpenElement(29, "input");
            builder.AddAttribute(30, "placeholder", "Filter");
            // oninput keeps filter current while typing and onchange binds the committed value;
            // neither handler reloads the data.
            builder.AddAttribute(31, "oninput", EventCallback.Factory.Create<ChangeEventArgs>(this, args => { filter = (string)args.Value; }));
            builder.AddAttribute(32, "value", BindConverter.FormatValue(filter));
            builder.AddAttribute(33, "onchange", EventCallback.Factory.CreateBinder(this, value => filter = value, filter));
            builder.SetUpdatesAttributeName("value");
            builder.CloseElement();
            builder.CloseElement();
            // Each AddButton call reserves four sequence numbers (34, 38 up to 58), so the numbers
            // stay fixed per call site whether or not the button is shown.
            AddButton(builder, 34, showClear, OnClearFatalClicked, "Clear");
            AddButton(builder, 38, showCancelAll, OnCancelAllTasksClicked, "Cancel All");
            AddButton(builder, 42, showPauseAll, OnPauseAllTasksClicked, "Pause All");
            AddButton(builder, 46, showResumeAll, OnResumeAllTasksClicked, "Resume All");
            AddButton(builder, 50, showCancelSelected, OnCancelSelectedTasksClicked, "Cancel Selected");
            AddButton(builder, 54, showPauseSelected, OnPauseSelectedTasksClicked, "Pause Selected");
            AddButton(builder, 58, showResumeSelected, OnResumeSelectedTasksClicked, "Resume Selected");
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(63, "div");
            builder.AddAttribute(64, "style", "width: calc(100% - 10px); box-sizing:border-box; margin-left:10px");
            // A click in the area around the table clears the selection; the table below stops
            // click propagation so row clicks do not reach this handler.
            builder.AddAttribute(65, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, DeselectAll));
            builder.OpenElement(66, "div");
            builder.AddAttribute(67, "style", "overflow:auto; height:60vh");
            builder.OpenElement(68, "table");
            builder.AddAttribute(69, "class", "table table-borderless");
            builder.AddAttribute(70, "style", "border-spacing: 0 1px; border-collapse: separate;");
            builder.AddEventStopPropagationAttribute(71, "onclick", true);
            builder.OpenElement(72, "thead");
            builder.AddAttribute(73, "style", "position:sticky; top:0; z-index: 2;");
            builder.OpenElement(74, "tr");
            builder.OpenElement(75, "th");
            builder.AddAttribute(76, "width", "5");
            builder.OpenElement(77, "input");
            builder.AddAttribute(78, "type", "checkbox");
            builder.AddAttribute(79, "width", "5");
            // Reading selectAllChecked here also updates the indeterminate state in the browser.
            builder.AddAttribute(80, "checked", BindConverter.FormatValue(selectAllChecked));
            builder.AddAttribute(81, "onchange", EventCallback.Factory.CreateBinder(this, value => selectAllChecked = value, selectAllChecked));
            builder.SetUpdatesAttributeName("checked");
            builder.AddElementReferenceCapture(82, value => selectAllCheckBoxRef = value);
            builder.CloseElement();
            builder.CloseElement();
            // AddHeader uses three sequence numbers per call, and the calls are spaced four apart.
            AddHeader(builder, 84, "30%", "File");
            AddHeader(builder, 88, "20%", "Size");
            AddHeader(builder, 92, "10%", "Finished");
            AddHeader(builder, 96, "10%", "Status");
            AddHeader(builder, 100, "20%", "Message");
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(104, "tbody");
            builder.AddAttribute(105, "style", "max-height: calc(100% - 40px); overflow:auto");
            // Falls back to an empty array so the body renders with no rows before data arrives.
            var rows = _data != null && _data.Results != null ? _data.Results : new CloudDriveFileUploadInfoCheck[0];
            foreach (var t in rows)
            {
                var info = t.FileUploadInfo;
                // Per-row progress as a whole percentage of Size; a zero size shows 0% instead of
                // dividing.
                var rowPercent = info.Size > 0 ? (info.TransferedBytes * 100 / info.Size).ToString() + "%" : "0%";
                builder.OpenElement(106, "tr");
                // Clicking anywhere on a row toggles its check flag, and the row is highlighted
                // while checked.
                builder.AddAttribute(107, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { t.IsChecked = !t.IsChecked; }));
                builder.AddAttribute(108, "style", "cursor: pointer; background-color: " + (t.IsChecked ? "#f0f8ff" : "transparent") + ";");
                builder.OpenElement(109, "td");
                builder.OpenElement(110, "input");
                builder.AddAttribute(111, "type", "checkbox");
                builder.AddAttribute(112, "checked", BindConverter.FormatValue(t.IsChecked));
                builder.AddAttribute(113, "onchange", EventCallback.Factory.CreateBinder(this, value => t.IsChecked = value, t.IsChecked));
                builder.SetUpdatesAttributeName("checked");
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(115, "td");
                builder.OpenElement(116, "span");
                // Only the file name is shown; the full path appears as a tooltip.
                builder.AddAttribute(117, "title", info.FullPathName);
                builder.AddContent(118, Path.GetFileName(info.FullPathName));
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(120, "td");
                builder.OpenElement(121, "span");
                // The tooltip gives the exact byte count with thousands separators, next to the
                // formatted size.
                builder.AddAttribute(122, "title", info.Size.ToString("#,#0") + " Bytes");
                builder.AddContent(123, FormatterTools.ToHString(info.Size, "B"));
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(125, "td");
                builder.AddAttribute(126, "style", "position: relative; background-color: transparent;");
                builder.OpenElement(127, "div");
                builder.AddAttribute(128, "style", "position: absolute; top: 0; left: 0; height: 100%; width: " + rowPercent + "; background-color: rgba(0, 128, 0, 0.2); z-index: 0; pointer-events: none;");
                builder.CloseElement();
                builder.OpenElement(130, "span");
                builder.AddAttribute(131, "style", "position: relative; z-index: 1;");
                builder.AddAttribute(132, "title", info.TransferedBytes.ToString("#,#0") + " Bytes");
                builder.AddContent(133, FormatterTools.ToHString(info.TransferedBytes, "B"));
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(135, "td");
                builder.AddContent(136, info.Status);
                builder.CloseElement();

                builder.OpenElement(138, "td");
                builder.AddContent(139, info.ErrorMessage);
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // The pager takes its page numbers from _data; choosing a page sets _page and reloads,
            // and the component re-renders after the awaited handler completes.
            builder.OpenComponent<Pagination>(141);
            builder.AddAttribute(142, "CurrentPage", _data.CurrentPage);
            builder.AddAttribute(143, "TotalPages", _data.PageCount);
            builder.AddAttribute(151, "OnPageChanged", EventCallback.Factory.Create<int>(this, async e =>
            {
                _page = e;
                await GetData();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Renders nothing when not visible; otherwise emits a localized button wired to onClick,
        /// using sequence through sequence+3.
        /// </summary>
        private void AddButton(RenderTreeBuilder builder, int sequence, bool visible, Func<Task> onClick, string title)
        {
            if (!visible)
            {
                return;
            }
            builder.OpenElement(sequence, "span");
            builder.OpenElement(sequence + 1, "button");
            builder.AddAttribute(sequence + 2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, onClick));
            builder.AddContent(sequence + 3, L[title].ToString());
            builder.CloseElement();
            builder.CloseElement();
        }

        private void AddHeader(RenderTreeBuilder builder, int sequence, string width, string title)
        {
            builder.OpenElement(sequence, "th");
            builder.AddAttribute(sequence + 1, "width", width);
            builder.AddContent(sequence + 2, L[title].ToString());
            builder.CloseElement();
        }

        /// <summary>
        /// Loads the first page when the component starts; until that returns, count stays -1 and
        /// the table is empty.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await GetData();
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
        }

        /// <summary>
        /// Fetches one page and rebuilds the view state. Any exception, including a duplicate
        /// FullPathName rejected by ToDictionary, is only written to the console, and _data keeps
        /// its previous contents.
        /// </summary>
        private async Task GetData()
        {
            try
            {
                // The manager takes the page size and a zero-based page index, so page 1 becomes
                // index 0; it returns the total count, rate, byte totals and the page's tasks.
                List<CloudDriveFileUploadInfo> list = new List<CloudDriveFileUploadInfo>();
                (totalCount, globalBps,totalSize, totalTransfered, list) = await UploadManager.GetUploadTasks((uint)_pageSize, (uint)(_page - 1), filter);
                uploadTasks = list.ToDictionary(x => x.FullPathName, x => x);
                count = totalCount;
                // Example: 120 tasks at 50 per page gives ceil(2.4) = 3 pages; 0 tasks gives 0.
                var pageCount = (int)Math.Ceiling(((double)count) / _pageSize);
                // When the list has shrunk below the current page, _page is pulled back to the
                // last page and that page is fetched. Zero pages leaves _page unchanged.
                if (pageCount < _page && pageCount > 0)
                {
                    _page = pageCount;
                    await GetData();
                    return;
                }
                // Rows whose path left the page are dropped, new paths are appended unchecked, and
                // existing rows get the fresh task object, so check marks persist across reloads.
                // Kept rows stay ahead of newly added ones, so row order can differ from the
                // manager's order.
                resultList.RemoveAll(x => !uploadTasks.ContainsKey(x.FileUploadInfo.FullPathName));
                foreach (var ut in uploadTasks)
                {
                    var checkItem = resultList.FirstOrDefault(x => x.FileUploadInfo.FullPathName == ut.Key);
                    if (checkItem == null)
                    {
                        resultList.Add(new CloudDriveFileUploadInfoCheck() { IsChecked = false, FileUploadInfo = ut.Value });
                    }
                    else
                    {
                        checkItem.FileUploadInfo = ut.Value;
                    }
                }
                _data.CurrentPage = _page;
                _data.RowCount = count;
                _data.PageCount = pageCount;
                // A copy is taken, so the table renders from a snapshot of resultList.
                _data.Results = resultList.ToArray();
            }
            catch (Exception ex)
            {
                Console.WriteLine("GetUploadTasks Error: " + ex.Message);
            }

        }

        /// <summary>
        /// Entry point for a parent to reload the current page with the current filter.
        /// </summary>
        public async Task Refresh()
        {
            await GetData();
        }

        /// <summary>
        /// Asks for confirmation in a ConfirmPrompt modal and clears fatal tasks only if the dialog
        /// is not cancelled; the list is not reloaded here.
        /// </summary>
        private async Task OnClearFatalClicked()
        {
            var content = L["Confirm to clear fatal errored task(s)? Local temp files will be deleted."].ToString();
            var confirmButtonTitle = L["Clear"].ToString();
            var cancelButtonTitle = L["No"].ToString();
            var parameters = new ModalParameters();
            parameters.Add("Content", content);
            parameters.Add("ConfirmButtonTitle", confirmButtonTitle);
            parameters.Add("CancelButtonTitle", cancelButtonTitle);
            var modalOptions = Data.BlazoredModalData.GetModalOptions(false, false);
            var result = await modal.Show<ConfirmPrompt>(L["Confirm to clear"].ToString(), parameters, modalOptions).Result;
            if (!result.Cancelled)
            {
                await UploadManager.ClearFatalTasks();
            }
        }

        /// <summary>
        /// Same confirmation flow as clearing, then cancels every task through the manager.
        /// </summary>
        private async Task OnCancelAllTasksClicked()
        {
            var content = L["Confirm to cancel all tasks? Local temp files will be deleted."].ToString();
            var confirmButtonTitle = L["Confirm"].ToString();
            var cancelButtonTitle = L["No"].ToString();
            var parameters = new ModalParameters();
            parameters.Add("Content", content);
            parameters.Add("ConfirmButtonTitle", confirmButtonTitle);
            parameters.Add("CancelButtonTitle", cancelButtonTitle);
            var modalOptions = Data.BlazoredModalData.GetModalOptions(false, false);
            var result = await modal.Show<ConfirmPrompt>(L["Confirm to cancel"].ToString(), parameters, modalOptions).Result;
            if (!result.Cancelled)
            {
                await UploadManager.CancelAllTasks();
            }
        }

        /// <summary>
        /// Pause and resume act at once, without a confirmation.
        /// </summary>
        private async Task OnPauseAllTasksClicked()
        {
            await UploadManager.PauseAllTasks();
        }
        
        private async Task OnResumeAllTasksClicked()
        {
            await UploadManager.ResumeAllTasks();
        }

        /// <summary>
        /// Confirms, then cancels the tasks whose rows are checked. Only rows of the current page
        /// can be checked, so the list holds at most one page of paths.
        /// </summary>
        private async Task OnCancelSelectedTasksClicked()
        {
            var content = L["Confirm to cancel selected tasks? Local temp files will be deleted."].ToString();
            var confirmButtonTitle = L["Confirm"].ToString();
            var cancelButtonTitle = L["No"].ToString();
            var parameters = new ModalParameters();
            parameters.Add("Content", content);
            parameters.Add("ConfirmButtonTitle", confirmButtonTitle);
            parameters.Add("CancelButtonTitle", cancelButtonTitle);
            var modalOptions = Data.BlazoredModalData.GetModalOptions(false, false);
            var result = await modal.Show<ConfirmPrompt>(L["Confirm to cancel"].ToString(), parameters, modalOptions).Result;
            if (!result.Cancelled)
            {
                await UploadManager.CancelTasks(resultList.Where(x => x.IsChecked).Select(x => x.FileUploadInfo.FullPathName).ToList());
            }
        }

        /// <summary>
        /// Sends the paths of the checked rows; the button is hidden when none is checked, so a
        /// click from the UI never sends an empty list.
        /// </summary>
        private async Task OnPauseSelectedTasksClicked()
        {
            await UploadManager.PauseTasks(resultList.Where(x => x.IsChecked).Select(x => x.FileUploadInfo.FullPathName).ToList());
        }

        private async Task OnResumeSelectedTasksClicked()
        {
            await UploadManager.ResumeTasks(resultList.Where(x => x.IsChecked).Select(x => x.FileUploadInfo.FullPathName).ToList());
        }


        /// <summary>
        /// Unchecks every row, then requests a render so the highlights and the header checkbox
        /// update.
        /// </summary>
        private void DeselectAll()
        {
            foreach (var item in resultList)
            {
                item.IsChecked = false;
            }
            this.StateHasChanged();
        }
    }
}
