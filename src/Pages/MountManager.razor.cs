/*
 * Shows the mount points kept by the injected MountDataBase as a table with one row per entry,
 * where each row can be edited, mounted or unmounted, and deleted. The render tree is built by
 * hand in BuildRenderTree. The first render has an empty body, because OnAfterRenderAsync loads
 * the mount list and two platform flags only afterwards and then asks for another render. The
 * flags decide whether the drive-type column and the Uid/Gid/Permissions columns appear. Field
 * edits change the MountInfo objects in place and save them through UpdateMountInfo without
 * remounting, while mount, unmount and delete reload the whole list.
 */
using CloudDriveWasm.DataBase;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;

namespace CloudDriveWasm.Pages
{
    public class MountManager : ComponentBase
    {

        [Parameter]
        public MountDataBase MountDataManager { get; set; }
        /// <summary>
        /// Stays null until OnAfterRenderAsync has run once; only the Value of each entry is used
        /// for rendering and handlers.
        /// </summary>
        Dictionary<int, MountInfo> mountInfos;
        /// <summary>
        /// When false, the drive-type column is left out, and ChangeDriveTypeDisabled also returns
        /// true.
        /// </summary>
        bool canMountBothLocalAndNetwork;
        /// <summary>
        /// When true, the Uid, Gid and Permissions columns are hidden, and the drive type can only
        /// be changed for mount points ending in ':'.
        /// </summary>
        bool hasDriveLetters;

        /// <summary>
        /// Sequence numbers are fixed literals, so Blazor can diff rows that reuse the same numbers
        /// on every loop pass; the helpers use a range of numbers, which is why the literals skip
        /// ahead after each call (AddInputCell at 50 takes 50–55, so the next markup is 56).
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "style", "overflow:auto");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "style", "width: calc(100% - 10px); box-sizing:border-box; margin-left:10px");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "style", "overflow:auto; height:60vh");
            builder.OpenElement(6, "table");
            builder.AddAttribute(7, "class", "table table-borderless");

            // 表头
            builder.OpenElement(8, "thead");
            builder.AddAttribute(9, "style", "position:sticky; top:0");
            builder.OpenElement(10, "tr");
            AddHeaderCell(builder, 11, "MountPoint");
            builder.AddMarkupContent(13, "\n                        ");
            AddHeaderCell(builder, 14, "NetworkPath");
            if (canMountBothLocalAndNetwork)
            {
                AddHeaderCell(builder, 16, "MountDriveType");
            }
            if (!hasDriveLetters)
            {
                AddHeaderCell(builder, 18, "Uid");
                builder.AddMarkupContent(20, "\n                            ");
                AddHeaderCell(builder, 21, "Gid");
                builder.AddMarkupContent(23, "\n                            ");
                AddHeaderCell(builder, 24, "Permissions");
            }
            AddHeaderCell(builder, 26, "ReadOnly");
            builder.AddMarkupContent(28, "\n                        ");
            AddHeaderCell(builder, 29, "AutoMount");
            builder.AddMarkupContent(31, "\n                        ");
            AddHeaderCell(builder, 32, "FailedReason");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(34, "\n                ");

            // 每个挂载点一行
            builder.OpenElement(35, "tbody");
            // On the first render mountInfos is still null, so an empty dictionary is used and
            // only the header row is drawn.
            foreach (var mi in mountInfos ?? new Dictionary<int, MountInfo>())
            {
                builder.OpenElement(36, "tr");
                builder.OpenElement(37, "td");
                builder.AddContent(38, mi.Value.MountPoint);
                builder.CloseElement();
                builder.AddMarkupContent(39, "\n                            ");
                builder.OpenElement(40, "td");
                builder.AddContent(41, mi.Value.RootPath);
                builder.CloseElement();

                if (canMountBothLocalAndNetwork)
                {
                    builder.OpenElement(42, "td");
                    builder.OpenElement(43, "select");
                    builder.AddAttribute(44, "value", mi.Value.DriveType);
                    // Each foreach pass has its own mi, so every row's handler acts on that row's
                    // entry.
                    builder.AddAttribute(45, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, args => OnDriveTypeChanged(args, mi)));
                    builder.AddAttribute(46, "disabled", ChangeDriveTypeDisabled(mi.Value));
                    // Adds one option per MountDriveType value, with the text looked up by the
                    // value's name; OnDriveTypeChanged turns the chosen string back into the enum.
                    foreach (var driveType in Enum.GetValues(typeof(MountDriveType)))
                    {
                        builder.OpenElement(47, "option");
                        builder.AddAttribute(48, "value", driveType);
                        builder.AddContent(49, (string)L[driveType.ToString()]);
                        builder.CloseElement();
                    }
                    builder.CloseElement();
                    builder.CloseElement();
                }

                if (!hasDriveLetters)
                {
                    // Editing is blocked while the entry is mounted, as it is for the checkboxes
                    // below, so mount options change only on unmounted entries.
                    AddInputCell(builder, 50, mi.Value.Uid, args => OnUIDChanged(args, mi), mi.Value.IsMounted);
                    builder.AddMarkupContent(56, "\n                                ");
                    AddInputCell(builder, 57, mi.Value.Gid, args => OnGIDChanged(args, mi), mi.Value.IsMounted);
                    builder.AddMarkupContent(63, "\n                                ");
                    AddInputCell(builder, 64, mi.Value.Permissions, args => OnPermissionChanged(args, mi), mi.Value.IsMounted);
                }

                AddCheckBoxCell(builder, 70, mi.Value.ReadOnly, args => OnReadOnlyChanged(args, mi), mi.Value.IsMounted);
                builder.AddMarkupContent(76, "\n                            ");
                AddCheckBoxCell(builder, 77, mi.Value.AutoMount, args => OnAutoMountChanged(args, mi), mi.Value.IsMounted);
                builder.AddMarkupContent(83, "\n                            ");
                builder.OpenElement(84, "td");
                // A null reason shows as an empty cell.
                builder.AddContent(85, mi.Value.MountFailedReason ?? "");
                builder.CloseElement();
                builder.AddMarkupContent(86, "\n                            ");

                builder.OpenElement(87, "td");
                builder.OpenElement(88, "button");
                builder.AddAttribute(89, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnMountButtonClicked(mi.Value)));
                // The label switches between Unmount and Mount according to IsMounted, matching
                // what OnMountButtonClicked will do.
                builder.AddContent(90, MountButtonName(mi.Value));
                builder.CloseElement();
                builder.AddMarkupContent(91, "\n                                ");
                builder.OpenElement(92, "button");
                builder.AddAttribute(93, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnDeleteButtonClicked(mi.Value)));
                // A mounted entry cannot be deleted; it must be unmounted first.
                builder.AddAttribute(94, "disabled", mi.Value.IsMounted);
                builder.AddContent(95, (string)L["Delete"]);
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }
            // Closes tbody, table and the three wrapping divs, in that order.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Uses sequence for the th and sequence + 1 for its localized text, so callers step by at
        /// least two.
        /// </summary>
        private void AddHeaderCell(RenderTreeBuilder builder, int sequence, string key)
        {
            builder.OpenElement(sequence, "th");
            builder.AddContent(sequence + 1, (string)L[key]);
            builder.CloseElement();
        }

        /// <summary>
        /// Uses six sequence numbers, sequence to sequence + 5; value is an object so that the long
        /// Uid/Gid and the string Permissions can share this helper.
        /// </summary>
        private void AddInputCell(RenderTreeBuilder builder, int sequence, object value, Func<ChangeEventArgs, Task> onChange, bool disabled)
        {
            builder.OpenElement(sequence, "td");
            builder.OpenElement(sequence + 1, "input");
            builder.AddAttribute(sequence + 2, "style", "width:50px");
            builder.AddAttribute(sequence + 3, "value", value);
            builder.AddAttribute(sequence + 4, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, onChange));
            builder.AddAttribute(sequence + 5, "disabled", disabled);
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Same layout and six-number range as AddInputCell, but it binds the checked state instead
        /// of a text value.
        /// </summary>
        private void AddCheckBoxCell(RenderTreeBuilder builder, int sequence, bool isChecked, Func<ChangeEventArgs, Task> onChange, bool disabled)
        {
            builder.OpenElement(sequence, "td");
            builder.OpenElement(sequence + 1, "input");
            builder.AddAttribute(sequence + 2, "type", "checkbox");
            builder.AddAttribute(sequence + 3, "checked", isChecked);
            builder.AddAttribute(sequence + 4, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, onChange));
            builder.AddAttribute(sequence + 5, "disabled", disabled);
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Loading happens after the first render, and OnAfterRenderAsync does not re-render by
        /// itself, so StateHasChanged is called to show the loaded rows and the columns chosen by
        /// the two flags.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                // 每次添加新挂载点后或关闭挂载点后都应重新获取挂载点信息
                mountInfos = await MountDataManager.GetMountInfos();

                canMountBothLocalAndNetwork = await MountDataManager.CanMountBothLocalAndNetwork();
                hasDriveLetters = await MountDataManager.HasDriveLetters();

                await InvokeAsync(() =>
                {
                    StateHasChanged();
                });
            }
        }

        /// <summary>
        /// The checkbox change event delivers a bool; the MountInfo is the same object held in
        /// mountInfos, so the table already shows the new state.
        /// </summary>
        private async Task OnReadOnlyChanged(ChangeEventArgs args, KeyValuePair<int, MountInfo> kp)
        {
            kp.Value.ReadOnly = (bool)args.Value;
            // 不刷新，只保存到数据库
            await MountDataManager.UpdateMountInfo(kp.Value.MountPoint, kp.Value, mountAfterUpdate: false);
        }

        private async Task OnAutoMountChanged(ChangeEventArgs args, KeyValuePair<int, MountInfo> kp)
        {
            kp.Value.AutoMount = (bool)args.Value;
            // 不刷新，只保存到数据库
            await MountDataManager.UpdateMountInfo(kp.Value.MountPoint, kp.Value, mountAfterUpdate: false);
        }

        private async Task OnDriveTypeChanged(ChangeEventArgs args, KeyValuePair<int, MountInfo> kp)
        {
            // Turns the select's string value into MountDriveType before saving.
            kp.Value.DriveType = (MountDriveType)Enum.Parse(typeof(MountDriveType), (string)args.Value);
            // 不刷新，只保存到数据库
            await MountDataManager.UpdateMountInfo(kp.Value.MountPoint, kp.Value, mountAfterUpdate: false);
        }

        private async Task OnUIDChanged(ChangeEventArgs args, KeyValuePair<int, MountInfo> kp)
        {
            // Input that is not a number, such as "abc", fails TryParse, so neither the field nor
            // the database is changed.
            if (long.TryParse((string)args.Value, out long newUID))
            {
                kp.Value.Uid = newUID;
                // 不刷新，只保存到数据库
                await MountDataManager.UpdateMountInfo(kp.Value.MountPoint, kp.Value, mountAfterUpdate: false);
            }
        }

        private async Task OnGIDChanged(ChangeEventArgs args, KeyValuePair<int, MountInfo> kp)
        {
            if (long.TryParse((string)args.Value, out long newGID))
            {
                kp.Value.Gid = newGID;
                // 不刷新，只保存到数据库
                await MountDataManager.UpdateMountInfo(kp.Value.MountPoint, kp.Value, mountAfterUpdate: false);
            }
        }

        private async Task OnPermissionChanged(ChangeEventArgs args, KeyValuePair<int, MountInfo> kp)
        {
            // The text is stored as typed, with no format check here.
            kp.Value.Permissions = (string)args.Value;
            // 不刷新，只保存到数据库
            await MountDataManager.UpdateMountInfo(kp.Value.MountPoint, kp.Value, mountAfterUpdate: false);
        }

        /// <summary>
        /// Strings come from the AddMountPoint localizer, so keys such as "Delete", "Mount" and the
        /// column names resolve from that component's resources.
        /// </summary>
        [Inject]
        IStringLocalizer<AddMountPoint> L { get; set; }

        private string MountButtonName(MountInfo mi)
        {
            return mi.IsMounted ? L["Unmount"] : L["Mount"];
        }

        /// <summary>
        /// The handler is wrapped in an EventCallback bound to this component, so Blazor re-renders
        /// once it finishes and picks up the reloaded mountInfos.
        /// </summary>
        private async Task OnMountButtonClicked(MountInfo mi)
        {
            if (mi.IsMounted)
            {
                await MountDataManager.UnMount(mi);
            }
            else
            {
                await MountDataManager.Mount(mi);
            }
            // 因为 Mount 中可能会重新分配挂载点（Windows 网络盘挂载点可能被系统修改）
            // 因此重新获取挂载点信息
            mountInfos = await MountDataManager.GetMountInfos();
        }

        /// <summary>
        /// Reloading after removal makes the deleted row disappear on the re-render that follows
        /// the event.
        /// </summary>
        private async Task OnDeleteButtonClicked(MountInfo mi)
        {
            await MountDataManager.RemoveMountInfo(mi);
            mountInfos = await MountDataManager.GetMountInfos();
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so the last term is hasDriveLetters &amp;&amp;
        /// !EndsWith(':'), and the earlier null check short-circuits before EndsWith is called; for
        /// example, with drive letters "D:" leaves the select enabled, while "/mnt" disables it.
        /// </summary>
        private bool ChangeDriveTypeDisabled(MountInfo mi)
        {
            return !canMountBothLocalAndNetwork || // 不能同时挂载本地和网络盘
                mi.IsMounted ||                    // 已经挂载
                mi.MountPoint == null ||           // 没有确定盘符
                hasDriveLetters && !mi.MountPoint.EndsWith(':'); // 操作系统有盘符
        }
    }
}
