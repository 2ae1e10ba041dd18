/*
 * Lets the user create a mount for the current directory and manage the mounts already recorded
 * for that directory. On first render it copies the directory path into a draft MountInfo. It then
 * loads every mount from MountDataManager and keeps only those whose RootPath equals
 * CurrentDir.FullPathName. It also reads two platform flags that decide whether the drive-type row
 * and the Uid/Gid/Permissions rows are drawn. The draft gets its name from an input and its mount
 * point from a folder-picker modal, and the Mount button validates it and passes it to
 * AddMountInfo. Row edits change the listed MountInfo in place and save it; mount, unmount and
 * delete reload the filtered list.
 */
using Blazored.Modal;
using CloudDriveWasm.Data;
using CloudDriveWasm.DataBase;
using CloudDriveWasm.Shared;
using Grpc.Core;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CloudDriveWasm.Pages
{
    using CloudDriveWasm.Client;
    using System.IO;

    /// <summary>
    /// The markup is written by hand against RenderTreeBuilder, so every element must be opened and
    /// closed in matching pairs. Each call carries a fixed sequence number that lets the renderer
    /// match elements between renders.
    /// </summary>
    public class AddMountPoint : ComponentBase
    {
        /// <summary>
        /// Every visible label, button caption and error message is looked up here by its English
        /// text.
        /// </summary>
        [Inject]
        private IStringLocalizer<AddMountPoint> L { get; set; }

        /// <summary>
        /// Used only to build the LocalFileManager handed to the folder picker.
        /// </summary>
        [Inject]
        private CloudDriveService cloudDriveService { get; set; }

        /// <summary>
        /// The draft edited by the form. Binders write into this one instance, and the same object
        /// is passed to AddMountInfo, which is why its MountFailedReason can be read after a failed
        /// add.
        /// </summary>
        private MountInfo newMountInfo = new MountInfo ();
        /// <summary>
        /// Text shown in red under the Mount button. It holds validation errors, exception
        /// messages, or a loading notice while the folder picker opens.
        /// </summary>
        private string errMsg = "";

        /// <summary>
        /// Every read, save, mount, unmount and delete on this page goes through this manager.
        /// </summary>
        [Parameter]
        public MountDataBase MountDataManager { get; set; }
        /// <summary>
        /// Its FullPathName becomes the draft's RootPath and is also the filter for the list of
        /// existing mounts.
        /// </summary>
        [Parameter]
        public SelectableItemBase CurrentDir { get; set; }
        [Parameter]
        public LocalFileManagerBase LocalFileManager { get; set; }
        /// <summary>
        /// Raised with the new mount point only after AddMountInfo returns true.
        /// </summary>
        [Parameter]
        public EventCallback<string> OnAddMountPointSuccess { get; set; }
        /// <summary>
        /// Cascaded modal service, used both for the folder picker and for the upgrade dialog.
        /// </summary>
        [CascadingParameter] public Blazored.Modal.Services.IModalService modal { get; set; }

        /// <summary>
        /// Keeps the same int keys that GetMountInfos returns. It stays null until the first-render
        /// load finishes, so the existing-mounts section is not drawn before then.
        /// </summary>
        Dictionary<int, MountInfo> mountInfos; // RootPath match current Dir
        /// <summary>
        /// Both flags are false until the first-render load. The first render therefore hides the
        /// drive-type row and shows the Uid/Gid/Permissions rows, which can disappear once the real
        /// values arrive.
        /// </summary>
        bool canMountBoth, hasDriveLetters;
        string mountPointStyle
        {
            get
            {
                if (!string.IsNullOrEmpty(newMountInfo.MountPoint)) return "";
                return "color:red"; // failed
            }
        }

        /// <summary>
        /// Lays out the draft form table, then the Mount button with errMsg, then the
        /// existing-mounts table when it has entries. Sequence numbers repeated inside loops are
        /// expected, because one source position produces many elements.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", "table-responsive");
            builder.OpenElement(3, "table");
            builder.AddAttribute(4, "class", "table");
            builder.OpenElement(5, "thead");
            builder.AddAttribute(6, "hidden");
            builder.OpenElement(7, "tr");
            builder.OpenElement(8, "th");
            builder.AddContent(9, L["Name"]);
            builder.CloseElement();
            builder.OpenElement(11, "th");
            builder.AddContent(12, L["Value"]);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(14, "tbody");

            // name
            builder.OpenElement(15, "tr");
            builder.OpenElement(16, "td");
            builder.OpenElement(17, "span");
            builder.AddContent(18, L["Name(folder or volume name)"]);
            builder.CloseElement();
            builder.CloseElement();
            builder.OpenElement(20, "td");
            builder.OpenElement(21, "input");
            // The name input uses a plain value and onchange rather than a binder, so that
            // OnNameChanged can also clear the mount point.
            builder.AddAttribute(22, "value", newMountInfo.Name);
            builder.AddAttribute(23, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, OnNameChanged));
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // mount point
            builder.OpenElement(25, "tr");
            builder.OpenElement(26, "td");
            builder.AddContent(27, L["MountPoint"]);
            builder.CloseElement();
            builder.OpenElement(29, "td");
            builder.OpenElement(30, "span");
            // The mount point is display-only text; OnSelectMountPointClicked is the only place
            // that sets it.
            builder.AddContent(31, newMountInfo.MountPoint);
            builder.CloseElement();
            builder.OpenElement(33, "button");
            builder.AddAttribute(34, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnSelectMountPointClicked));
            builder.AddContent(35, L["Select"]);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // auto mount
            builder.OpenElement(37, "tr");
            builder.OpenElement(38, "td");
            builder.AddContent(39, L["AutoMount"]);
            builder.CloseElement();
            builder.OpenElement(41, "td");
            builder.OpenElement(42, "div");
            builder.AddAttribute(43, "class", "form-group form-check");
            builder.OpenElement(44, "input");
            builder.AddAttribute(45, "type", "checkbox");
            builder.AddAttribute(46, "id", "checkbox-automount");
            builder.AddAttribute(47, "disabled", newMountInfo.IsMounted);
            builder.AddAttribute(48, "class", "form-check-input");
            // The binder pattern formats the bool for the attribute and parses the event value
            // back into the draft. SetUpdatesAttributeName tells the renderer that this event
            // changes "checked".
            builder.AddAttribute(49, "checked", BindConverter.FormatValue(newMountInfo.AutoMount));
            builder.AddAttribute(50, "onchange", EventCallback.Factory.CreateBinder(this, (bool value) => newMountInfo.AutoMount = value, newMountInfo.AutoMount));
            builder.SetUpdatesAttributeName("checked");
            builder.CloseElement();
            builder.AddMarkupContent(51, "<label for=\"checkbox-automount\" class=\"form-check-label\"></label>");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // read only
            builder.OpenElement(53, "tr");
            builder.OpenElement(54, "td");
            builder.AddContent(55, L["ReadOnly"]);
            builder.CloseElement();
            builder.OpenElement(57, "td");
            builder.OpenElement(58, "div");
            builder.AddAttribute(59, "class", "form-group form-check");
            builder.OpenElement(60, "input");
            builder.AddAttribute(61, "type", "checkbox");
            builder.AddAttribute(62, "id", "checkbox-readonly");
            builder.AddAttribute(63, "disabled", newMountInfo.IsMounted);
            builder.AddAttribute(64, "class", "form-check-input");
            builder.AddAttribute(65, "checked", BindConverter.FormatValue(newMountInfo.ReadOnly));
            builder.AddAttribute(66, "onchange", EventCallback.Factory.CreateBinder(this, (bool value) => newMountInfo.ReadOnly = value, newMountInfo.ReadOnly));
            builder.SetUpdatesAttributeName("checked");
            builder.CloseElement();
            builder.AddMarkupContent(67, "<label for=\"checkbox-readonly\" class=\"form-check-label\"></label>");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // Drive type can only be chosen when the platform reports that it can mount both local
            // and network drives.
            if (canMountBoth)
            {
                builder.OpenElement(68, "tr");
                builder.OpenElement(69, "td");
                builder.AddContent(70, L["MountDriveType"]);
                builder.CloseElement();
                builder.OpenElement(72, "td");
                builder.OpenElement(73, "select");
                builder.AddAttribute(74, "id", "select-drive-type");
                // Locked while mounted, when there is no mount point yet, or when a drive-letter
                // system has a folder path instead of a bare drive letter.
                builder.AddAttribute(75, "disabled", ChangeDriveTypeDisabled(newMountInfo));
                builder.AddAttribute(76, "value", BindConverter.FormatValue<MountDriveType>(newMountInfo.DriveType));
                builder.AddAttribute(77, "onchange", EventCallback.Factory.CreateBinder<MountDriveType>(this, value => newMountInfo.DriveType = value, newMountInfo.DriveType));
                builder.SetUpdatesAttributeName("value");
                // One option per MountDriveType value. Each option's value and its localized label
                // both come from the enum member's name.
                foreach (object driveType in Enum.GetValues(typeof(MountDriveType)))
                {
                    builder.OpenElement(78, "option");
                    builder.AddAttribute(79, "value", driveType);
                    builder.AddContent(80, L[driveType.ToString()]);
                    builder.CloseElement();
                }
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }

            // Uid, Gid and Permissions are shown only on platforms that report no drive letters.
            if (!hasDriveLetters)
            {
                builder.OpenElement(81, "tr");
                builder.OpenElement(82, "td");
                builder.AddContent(83, L["Uid"]);
                builder.CloseElement();
                builder.OpenElement(85, "td");
                builder.OpenElement(86, "input");
                builder.AddAttribute(87, "style", "width:50px");
                builder.AddAttribute(88, "disabled", newMountInfo.IsMounted);
                builder.AddAttribute(89, "class", "form-control form-control-sm");
                builder.AddAttribute(90, "value", BindConverter.FormatValue(newMountInfo.Uid));
                builder.AddAttribute(91, "onchange", EventCallback.Factory.CreateBinder(this, (long value) => newMountInfo.Uid = value, newMountInfo.Uid));
                builder.SetUpdatesAttributeName("value");
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(93, "tr");
                builder.OpenElement(94, "td");
                builder.AddContent(95, L["Gid"]);
                builder.CloseElement();
                builder.OpenElement(97, "td");
                builder.OpenElement(98, "input");
                builder.AddAttribute(99, "style", "width:50px");
                builder.AddAttribute(100, "disabled", newMountInfo.IsMounted);
                builder.AddAttribute(101, "class", "form-control form-control-sm");
                builder.AddAttribute(102, "value", BindConverter.FormatValue(newMountInfo.Gid));
                builder.AddAttribute(103, "onchange", EventCallback.Factory.CreateBinder(this, (long value) => newMountInfo.Gid = value, newMountInfo.Gid));
                builder.SetUpdatesAttributeName("value");
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(105, "tr");
                builder.OpenElement(106, "td");
                builder.AddContent(107, L["Permissions"]);
                builder.CloseElement();
                builder.OpenElement(109, "td");
                builder.OpenElement(110, "input");
                builder.AddAttribute(111, "style", "width:50px");
                builder.AddAttribute(112, "disabled", newMountInfo.IsMounted);
                builder.AddAttribute(113, "class", "form-control form-control-sm");
                builder.AddAttribute(114, "value", BindConverter.FormatValue(newMountInfo.Permissions));
                // Permissions is kept as typed text, with no parsing or checking.
                builder.AddAttribute(115, "onchange", EventCallback.Factory.CreateBinder(this, (string value) => newMountInfo.Permissions = value, newMountInfo.Permissions));
                builder.SetUpdatesAttributeName("value");
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(117, "div");
            builder.AddAttribute(118, "class", "d-flex flex-column align-items-center my-3");
            builder.OpenElement(119, "button");
            builder.AddAttribute(120, "class", "btn btn-primary px-5");
            builder.AddAttribute(121, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnAddMountClicked));
            builder.AddContent(122, L["Mount"]);
            builder.CloseElement();
            builder.OpenElement(124, "span");
            builder.AddAttribute(125, "class", "text-danger mt-2");
            builder.AddContent(126, errMsg);
            builder.CloseElement();
            builder.CloseElement();

            // Drawn only after the first-render load, and only when at least one mount shares the
            // current root path.
            if (mountInfos != null && mountInfos.Count > 0)
            {
                builder.OpenElement(127, "div");
                builder.AddContent(128, L["Already mounted:"]);
                builder.CloseElement();
                builder.OpenElement(130, "div");
                builder.AddAttribute(131, "style", "width: calc(100% - 10px); box-sizing:border-box; margin-left:10px");
                builder.OpenElement(132, "div");
                // The list scrolls inside a box 20vh tall, and the sticky thead above keeps the
                // column labels in view.
                builder.AddAttribute(133, "style", "overflow:auto; height:20vh");
                builder.OpenElement(134, "table");
                builder.AddAttribute(135, "class", "table table-borderless");
                builder.OpenElement(136, "thead");
                builder.AddAttribute(137, "style", "position:sticky; top:0");
                builder.OpenElement(138, "tr");
                builder.OpenElement(139, "th");
                builder.AddContent(140, L["MountPoint"]);
                builder.CloseElement();
                builder.OpenElement(142, "th");
                builder.AddContent(143, L["NetworkPath"]);
                builder.CloseElement();
                if (canMountBoth)
                {
                    builder.OpenElement(144, "th");
                    builder.AddContent(145, L["MountDriveType"]);
                    builder.CloseElement();
                }
                // The header cells follow the same rule as the row cells below.
                if (!hasDriveLetters)
                {
                    builder.OpenElement(214, "th");
                    builder.AddContent(215, L["Uid"]);
                    builder.CloseElement();
                    builder.OpenElement(216, "th");
                    builder.AddContent(217, L["Gid"]);
                    builder.CloseElement();
                    builder.OpenElement(146, "th");
                    builder.AddContent(147, L["Permissions"]);
                    builder.CloseElement();
                }
                builder.OpenElement(149, "th");
                builder.AddContent(150, L["ReadOnly"]);
                builder.CloseElement();
                builder.OpenElement(152, "th");
                builder.AddContent(153, L["AutoMount"]);
                builder.CloseElement();
                builder.AddMarkupContent(154, "<th></th>");
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(156, "tbody");
                // The foreach variable is new on every pass, so each row's lambdas capture their
                // own entry and edit only that mount.
                foreach (var mi in mountInfos)
                {
                    builder.OpenElement(157, "tr");
                    builder.OpenElement(158, "td");
                    builder.AddContent(159, mi.Value.MountPoint);
                    builder.CloseElement();
                    builder.OpenElement(161, "td");
                    // Because of the RootPath filter, every row in this column shows the same path
                    // as CurrentDir.
                    builder.AddContent(162, mi.Value.RootPath);
                    builder.CloseElement();
                    if (canMountBoth)
                    {
                        builder.OpenElement(163, "td");
                        builder.OpenElement(164, "select");
                        // Same rule as ChangeDriveTypeDisabled, minus the canMountBoth check,
                        // which the enclosing if already covers. This select writes to the entry
                        // and saves it like the other row handlers.
                        builder.AddAttribute(165, "disabled", mi.Value.IsMounted || string.IsNullOrEmpty(mi.Value.MountPoint) || (hasDriveLetters && !mi.Value.MountPoint.EndsWith(':')));
                        builder.AddAttribute(166, "value", BindConverter.FormatValue<MountDriveType>(mi.Value.DriveType));
                        // The async binder first writes the new drive type into the listed object
                        // and then saves it, keyed by its MountPoint.
                        builder.AddAttribute(167, "onchange", EventCallback.Factory.CreateBinder<MountDriveType>(this, async value => { mi.Value.DriveType = value; await MountDataManager.UpdateMountInfo(mi.Value.MountPoint, mi.Value, false); }, mi.Value.DriveType));
                        builder.SetUpdatesAttributeName("value");
                        foreach (object driveType in Enum.GetValues(typeof(MountDriveType)))
                        {
                            builder.OpenElement(168, "option");
                            builder.AddAttribute(169, "value", driveType);
                            builder.AddContent(170, L[driveType.ToString()]);
                            builder.CloseElement();
                        }
                        builder.CloseElement();
                        builder.CloseElement();
                    }
                    if (!hasDriveLetters)
                    {
                        builder.OpenElement(171, "td");
                        builder.OpenElement(172, "input");
                        builder.AddAttribute(173, "style", "width:50px");
                        builder.AddAttribute(174, "value", mi.Value.Uid);
                        // Uses raw ChangeEventArgs rather than a binder, so that OnUIDChanged can
                        // ignore text that is not a number.
                        builder.AddAttribute(175, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, args => OnUIDChanged(args, mi)));
                        builder.AddAttribute(176, "disabled", mi.Value.IsMounted);
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.OpenElement(178, "td");
                        builder.OpenElement(179, "input");
                        builder.AddAttribute(180, "style", "width:50px");
                        builder.AddAttribute(181, "value", mi.Value.Gid);
                        builder.AddAttribute(182, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, args => OnGIDChanged(args, mi)));
                        builder.AddAttribute(183, "disabled", mi.Value.IsMounted);
                        builder.CloseElement();
                        builder.CloseElement();
                        builder.OpenElement(185, "td");
                        builder.OpenElement(186, "input");
                        builder.AddAttribute(187, "style", "width:50px");
                        builder.AddAttribute(188, "value", mi.Value.Permissions);
                        builder.AddAttribute(189, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, args => OnPermissionChanged(args, mi)));
                        builder.AddAttribute(190, "disabled", mi.Value.IsMounted);
                        builder.CloseElement();
                        builder.CloseElement();
                    }
                    builder.OpenElement(191, "td");
                    builder.OpenElement(192, "input");
                    builder.AddAttribute(193, "type", "checkbox");
                    builder.AddAttribute(194, "checked", mi.Value.ReadOnly);
                    // The checkbox handlers cast args.Value to bool before storing it.
                    builder.AddAttribute(195, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, args => OnReadOnlyChanged(args, mi)));
                    builder.AddAttribute(196, "disabled", mi.Value.IsMounted);
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.OpenElement(198, "td");
                    builder.OpenElement(199, "input");
                    builder.AddAttribute(200, "type", "checkbox");
                    builder.AddAttribute(201, "checked", mi.Value.AutoMount);
                    builder.AddAttribute(202, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, args => OnAutoMountChanged(args, mi)));
                    builder.AddAttribute(203, "disabled", mi.Value.IsMounted);
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.OpenElement(205, "td");
                    builder.OpenElement(206, "button");
                    // One button does both jobs; MountButtonName picks its caption from IsMounted.
                    builder.AddAttribute(207, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnMountButtonClicked(mi.Value)));
                    builder.AddContent(208, MountButtonName(mi.Value));
                    builder.CloseElement();
                    builder.OpenElement(210, "button");
                    builder.AddAttribute(211, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnDeleteButtonClicked(mi.Value)));
                    // A mount can only be deleted while it is unmounted.
                    builder.AddAttribute(212, "disabled", mi.Value.IsMounted);
                    builder.AddContent(213, L["Delete"]);
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                }
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        /// <summary>
        /// The data is loaded after the first render, so that render shows the empty form. Later
        /// renders skip this block entirely.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                newMountInfo.RootPath = CurrentDir.FullPathName;
                var allMountInfos = await MountDataManager.GetMountInfos();
                // The match is an exact string comparison. With CurrentDir "/a", an entry whose
                // RootPath is "/a/" is left out. ToDictionary keeps the manager's original keys.
                mountInfos = allMountInfos.Where(x => x.Value.RootPath == CurrentDir.FullPathName).ToDictionary(x => x.Key, x => x.Value);

                canMountBoth = await MountDataManager.CanMountBothLocalAndNetwork();
                hasDriveLetters = await MountDataManager.HasDriveLetters();

                // OnAfterRenderAsync does not trigger a new render by itself. Without this call,
                // the loaded list and flags would not appear until some other event.
                await InvokeAsync(() => StateHasChanged());
            }
        }
        /// <summary>
        /// Changing kp.Value.ReadOnly compiles only because MountInfo is a reference type, so the
        /// change lands in the shared entry in mountInfos. It is then saved under that entry's
        /// MountPoint.
        /// </summary>
        async Task OnReadOnlyChanged(ChangeEventArgs args, KeyValuePair<int, MountInfo> kp)
        {
            kp.Value.ReadOnly = (bool)args.Value;
            await MountDataManager.UpdateMountInfo(kp.Value.MountPoint, kp.Value, false);
        }
        async Task OnAutoMountChanged(ChangeEventArgs args, KeyValuePair<int, MountInfo> kp)
        {
            kp.Value.AutoMount = (bool)args.Value;
            await MountDataManager.UpdateMountInfo(kp.Value.MountPoint, kp.Value, false);
        }
        /// <summary>
        /// Non-numeric or empty text is dropped without saving; for example "abc" is ignored, while
        /// "1000" is stored and saved.
        /// </summary>
        async Task OnUIDChanged(ChangeEventArgs args, KeyValuePair<int, MountInfo> kp)
        {
            if (long.TryParse(args.Value as string, out var n))
            {
                kp.Value.Uid = n;
                await MountDataManager.UpdateMountInfo(kp.Value.MountPoint, kp.Value, false);
            }
        }
        /// <summary>
        /// Same parse-then-save rule as OnUIDChanged, applied to Gid.
        /// </summary>
        async Task OnGIDChanged(ChangeEventArgs args, KeyValuePair<int, MountInfo> kp)
        {
            if (long.TryParse(args.Value as string, out var n))
            {
                kp.Value.Gid = n;
                await MountDataManager.UpdateMountInfo(kp.Value.MountPoint, kp.Value, false);
            }
        }
        /// <summary>
        /// Unlike the numeric fields, any text is stored and saved as it is. If args.Value is not a
        /// string, the cast yields null.
        /// </summary>
        async Task OnPermissionChanged(ChangeEventArgs args, KeyValuePair<int, MountInfo> kp)
        {
            kp.Value.Permissions = args.Value as string;
            await MountDataManager.UpdateMountInfo(kp.Value.MountPoint, kp.Value, false);
        }
        /// <summary>
        /// Returns the localized Unmount caption for mounted entries and the localized Mount
        /// caption for all others.
        /// </summary>
        string MountButtonName(MountInfo mi)
        {
            return mi.IsMounted ? L["Unmount"] : L["Mount"];
        }
        /// <summary>
        /// The name is checked before the mount point, so an empty draft reports "Name is empty"
        /// first. On success the filtered list is reloaded before the callback fires. A false
        /// result shows the draft's MountFailedReason. RPC errors either open the upgrade dialog or
        /// show the status detail, and any other exception shows its message.
        /// </summary>
        async Task OnAddMountClicked()
        {
            if (string.IsNullOrEmpty(newMountInfo.Name))
            {
                errMsg = L["Name is empty"]; return;
            }
            if (string.IsNullOrEmpty(newMountInfo.MountPoint))
            {
                errMsg = L["Please select MountPoint"]; return;
            }
            try
            {
                if (await MountDataManager.AddMountInfo(newMountInfo))
                {
                    // Reloading here lets the new entry appear in the existing-mounts list when it
                    // shares the current root path.
                    var allMountInfos = await MountDataManager.GetMountInfos();
                    mountInfos = allMountInfos.Where(x => x.Value.RootPath == CurrentDir.FullPathName).ToDictionary(x => x.Key, x => x.Value);
                    await OnAddMountPointSuccess.InvokeAsync(newMountInfo.MountPoint);
                }
                else
                {
                    errMsg = L["Mount failed:"] + newMountInfo.MountFailedReason;
                }
            }
            catch (RpcException ex)
            {
                // Errors that Program.IsInvalidUserPlanException classifies as plan limits open
                // UpgradeUserPlan instead of setting errMsg.
                if (Program.IsInvalidUserPlanException(ex))
                {
                    Blazored.Modal.ModalParameters parameters = new Blazored.Modal.ModalParameters();
                    parameters.Add("Content", L["You can mount only 1 mountpoints at current plan"].ToString());
                    modal.Show<UpgradeUserPlan>(L["Upgrade your membership"].ToString(), parameters, BlazoredModalData.GetModalOptions(false, false, false, Blazored.Modal.ModalSize.Large));
                    return;
                }
                else
                {
                    errMsg = ex.Status.Detail;
                }
            }
            catch (System.Exception ex)
            {
                errMsg = ex.Message;
            }
        }
        /// <summary>
        /// The notice is drawn before the modal opens, and a new LocalFileManager rooted at "/" is
        /// built on every click. errMsg is cleared at the end whether or not a folder was picked.
        /// </summary>
        async Task OnSelectMountPointClicked()
        {
            errMsg = "Loading local folders...";
            var localFileManager = new LocalFileManager(cloudDriveService);
            // Forces a render so the loading notice appears while the modal is being prepared.
            await InvokeAsync(() => StateHasChanged());
            var rootItem = new LocalFolderTreeItem(localFileManager, "/");
            ModalParameters parameters = new Blazored.Modal.ModalParameters();
            parameters.Add("Root", rootItem);
            parameters.Add("LoadUnavailableDriveLetters", true);
            parameters.Add("NoChildName", newMountInfo.Name);
            parameters.Add("ShowCreateButton", false);
            var formModal = modal.Show<SelectLocalFolder>(L["Select folder"], parameters, BlazoredModalData.GetModalOptions(false, true, false, Blazored.Modal.ModalSize.Automatic));
            var result = await formModal.Result;
            // When the modal returns no data, the draft's mount point and drive type are left
            // unchanged.
            if (result.Data != null)
            {
                string path = ((LocalFolderTreeItem)result.Data).FullPath;
                // A bare drive letter is used as it is, while any other folder gets the draft name
                // added. With Name "docs", "/home/u" becomes "/home/u/docs" through Path.Combine,
                // but "E:" stays "E:".
                if (!path.EndsWith(':'))
                {
                    // may be a folder or a none existed filename
                    path= Path.Combine(path, newMountInfo.Name);
                }
                    
                newMountInfo.MountPoint = path;
                newMountInfo.RootPath = CurrentDir.FullPathName;
                // On drive-letter systems a folder path can only be mounted as Local. This matches
                // ChangeDriveTypeDisabled, which locks the selector for such paths.
                if(hasDriveLetters && !newMountInfo.MountPoint.EndsWith(':'))
                {
                    newMountInfo.DriveType = MountDriveType.Local;
                }
            }
            errMsg = "";
        }
        /// <summary>
        /// After mounting or unmounting, the list is reloaded so that IsMounted refreshes each
        /// row's button caption and disabled inputs.
        /// </summary>
        async Task OnMountButtonClicked(MountInfo mi)
        {
            if (mi.IsMounted)
            {
                await MountDataManager.UnMount(mi);
            }
            else
            {
                await MountDataManager.Mount(mi);
            }
            var allMountInfos = await MountDataManager.GetMountInfos();
            mountInfos = allMountInfos.Where(x => x.Value.RootPath == CurrentDir.FullPathName).ToDictionary(x => x.Key, x => x.Value);
        }
        /// <summary>
        /// Removes the entry, then reloads the filtered list so the row disappears.
        /// </summary>
        async Task OnDeleteButtonClicked(MountInfo mi)
        {
            await MountDataManager.RemoveMountInfo(mi);
            var allMountInfos = await MountDataManager.GetMountInfos();
            mountInfos = allMountInfos.Where(x => x.Value.RootPath == CurrentDir.FullPathName).ToDictionary(x => x.Key, x => x.Value);
        }
        /// <summary>
        /// The mount point is cleared because OnSelectMountPointClicked built it from the previous
        /// name. The user must pick a folder again before OnAddMountClicked will accept the draft.
        /// </summary>
        void OnNameChanged(ChangeEventArgs args)
        {
            newMountInfo.Name = args.Value as string;
            newMountInfo.MountPoint = "";
        }
        /// <summary>
        /// Example: with canMountBoth and hasDriveLetters true and IsMounted false, "E:" leaves the
        /// selector enabled, while "C:\data\docs" or an empty mount point disables it.
        /// </summary>
        bool ChangeDriveTypeDisabled(MountInfo mi)
        {
            return !canMountBoth || mi.IsMounted || string.IsNullOrEmpty(mi.MountPoint) || (hasDriveLetters && !mi.MountPoint.EndsWith(':'));
        }
    }
}
