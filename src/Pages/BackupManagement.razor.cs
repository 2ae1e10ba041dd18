/*
 * Renders one card per backup returned by the cloud drive service, each showing the source path,
 * its destinations, the watch flag, the completion, delete and replace rules, the number of filter
 * rules and a row of action buttons. The render tree reads only the `backups` field. Most handlers
 * that change the set of backups or destinations reload it with `BackupGetAll`, which replaces the
 * whole list. The Start/Stop toggle changes the displayed `Backup` object in place, and the rule,
 * destination and status editors open Blazored modals without reloading. Several handlers catch
 * service errors and only write them to the browser console, so the page keeps running after a
 * failed call.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;

using Blazored.Modal;
using Blazored.Modal.Services;

using CloudDriveSrv.Protos;
using CloudDriveWasm.Client;
using CloudDriveWasm.DataBase;
using CloudDriveWasm.Shared;

namespace CloudDriveWasm.Pages;

/// <summary>
/// 备份管理主页面
/// </summary>
public class BackupManagement : ComponentBase
{
    [Inject]
    IStringLocalizer<BackupManagement> L { get; set; } = null!;
    [Inject]
    CloudDriveService cloudDriveService { get; set; } = null!;

    [CascadingParameter]
    public BlazoredModalInstance modal { get; set; } = null!;
    [CascadingParameter]
    public IModalService modalService { get; set; } = null!;

    /// <summary>
    /// Starts empty, so any render before `OnInitializedAsync` finishes shows only the header and
    /// the Add Backup button. Handlers assign a new list here instead of changing the old one.
    /// </summary>
    private List<BackupStatus> backups = new List<BackupStatus>();

    /// <summary>
    /// The render tree is built by hand. Each sequence number is a fixed constant tied to its
    /// position in the code. Inside the loop the same numbers repeat for every card, and no key is
    /// set, so Blazor matches cards by their position in the list when it compares two renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "card mb-3");
        builder.AddAttribute(2, "style", "overflow: auto; max-width: 80vw; max-height: 60vh");

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "card-header d-flex justify-content-between align-items-center");
        builder.OpenElement(5, "span");
        builder.AddAttribute(6, "class", "account-info-title");
        builder.AddMarkupContent(7, "<i class=\"fas fa-cloud-upload-alt\"></i>");
        // An `IStringLocalizer` lookup with no matching resource returns the key text itself.
        // Every label on the page therefore falls back to its English key.
        builder.AddContent(8, L["Backups"].ToString());
        builder.CloseElement();
        builder.AddMarkupContent(9, "\n");
        builder.OpenElement(10, "span");
        builder.AddAttribute(11, "class", "refresh-icon");
        builder.OpenElement(12, "i");
        builder.AddAttribute(13, "class", "fas fa-sync-alt");
        builder.AddAttribute(14, "alt", L["Refresh"].ToString());
        builder.AddAttribute(15, "title", L["Refresh"].ToString());
        // Refreshing only reloads the list. Blazor renders the component again once the awaited
        // callback completes, which is what makes the new data appear.
        builder.AddAttribute(16, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, RefreshBackups));
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(17, "\n");

        builder.OpenElement(18, "div");
        builder.AddAttribute(19, "class", "d-flex flex-wrap");
        builder.AddAttribute(20, "style", "overflow:auto; max-height:80vh");
        // Each handler lambda below captures `backup`. A C# `foreach` variable is fresh on every
        // pass, so each button acts on the item of its own card.
        foreach (var backup in backups)
        {
            builder.OpenElement(21, "div");
            builder.AddAttribute(22, "class", "card m-2");
            builder.AddAttribute(23, "style", "width: 360px");
            builder.OpenElement(24, "div");
            builder.AddAttribute(25, "class", "card-body");

            builder.OpenElement(26, "p");
            builder.AddAttribute(27, "class", "d-flex justify-content-between align-items-center");
            builder.OpenElement(28, "span");
            builder.AddAttribute(29, "class", "key");
            builder.AddContent(30, L["Source"].ToString());
            builder.CloseElement();
            builder.AddMarkupContent(31, "\n");
            builder.OpenElement(32, "span");
            builder.AddAttribute(33, "title", backup.Backup.SourcePath);
            // The full source path goes into the tooltip, and the visible text is passed through
            // `LimitLength` with 20. This keeps the 360px card narrow for long paths.
            builder.AddContent(34, FormatterTools.LimitLength(backup.Backup.SourcePath, 20));
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(35, "\n");

            builder.OpenElement(36, "p");
            builder.AddAttribute(37, "class", "d-flex justify-content-between align-items-center");
            builder.OpenElement(38, "span");
            builder.OpenElement(39, "span");
            builder.AddAttribute(40, "class", "key");
            // A formatted localization key: a backup with two destinations looks up the key with 2
            // as its argument. If no resource exists, the result is "Destinations(2)".
            builder.AddContent(41, L["Destinations({0})", backup.Backup.Destinations.Count].ToString());
            builder.CloseElement();
            builder.AddMarkupContent(42, "\n");
            builder.OpenElement(43, "span");
            // The joined destination string is computed twice per card, once for the tooltip and
            // once for the shortened text.
            builder.AddAttribute(44, "title", DestinationsString(backup.Backup));
            builder.AddContent(45, FormatterTools.LimitLength(DestinationsString(backup.Backup), 20));
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(46, "\n");
            builder.OpenElement(47, "span");
            builder.OpenElement(48, "button");
            builder.AddAttribute(49, "class", "btn btn-sm btn-info");
            builder.AddAttribute(50, "alt", L["Modify"].ToString());
            builder.AddAttribute(51, "title", L["Modify"].ToString());
            // Passes the protobuf `Backup`, not the `BackupStatus` wrapper. `OnEditDestinations`
            // hands it to the modal.
            builder.AddAttribute(52, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnEditDestinations(backup.Backup)));
            builder.AddMarkupContent(53, "<i class=\"fas fa-ellipsis\"></i>");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(54, "\n");

            builder.OpenElement(55, "p");
            builder.OpenElement(56, "span");
            builder.AddAttribute(57, "class", "key");
            builder.AddContent(58, L["File System Watch"].ToString());
            builder.CloseElement();
            builder.AddMarkupContent(59, "\n");
            builder.OpenElement(60, "span");
            builder.AddAttribute(61, "class", "value");
            builder.AddContent(62, backup.Backup.FileSystemWatchEnabled.ToString());
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(63, "\n");

            builder.OpenElement(64, "p");
            builder.OpenElement(65, "span");
            builder.AddAttribute(66, "class", "key");
            builder.AddContent(67, L["SourceFileAfterBackup"].ToString());
            builder.CloseElement();
            builder.AddMarkupContent(68, "\n");
            builder.OpenElement(69, "span");
            builder.AddAttribute(70, "class", "value");
            // The enum member name is used as the localization key. For example, `DeleteSource` is
            // looked up as "DeleteSource" and shown as-is if no resource exists.
            builder.AddContent(71, L[backup.Backup.FileCompletionRule.ToString()].ToString());
            // Only the two rules that delete source data get a warning icon. `None`, and any
            // member not listed here, falls through and adds nothing.
            switch (backup.Backup.FileCompletionRule)
            {
                case FileCompletionRule.DeleteSource:
                    builder.OpenElement(72, "i");
                    builder.AddAttribute(73, "class", "fas fa-exclamation-triangle text-warning ms-1");
                    builder.AddAttribute(74, "title", L["Warning: Source file will be deleted after backup"].ToString());
                    builder.CloseElement();
                    break;
                case FileCompletionRule.DeleteSourceAndEmptyFolder:
                    builder.OpenElement(75, "i");
                    builder.AddAttribute(76, "class", "fas fa-exclamation-triangle text-warning ms-1");
                    builder.AddAttribute(77, "title", L["Warning: Source file and empty folders will be deleted after backup"].ToString());
                    builder.CloseElement();
                    break;
                case FileCompletionRule.None:
                    break;
            }
            // The first close ends the value span, so the warning icon sits inside the value span,
            // next to the rule text.
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(78, "\n");

            builder.OpenElement(79, "p");
            builder.OpenElement(80, "span");
            builder.AddAttribute(81, "class", "key");
            builder.AddContent(82, L["Dest Action On Src Deleted"].ToString());
            builder.CloseElement();
            builder.AddMarkupContent(83, "\n");
            builder.OpenElement(84, "span");
            builder.AddAttribute(85, "class", "value");
            builder.AddContent(86, L[backup.Backup.FileDeleteRule.ToString()].ToString());
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(87, "\n");

            builder.OpenElement(88, "p");
            builder.OpenElement(89, "span");
            builder.AddAttribute(90, "class", "key");
            builder.AddContent(91, L["Dest Action On Src Replaced"].ToString());
            builder.CloseElement();
            builder.AddMarkupContent(92, "\n");
            builder.OpenElement(93, "span");
            builder.AddAttribute(94, "class", "value");
            builder.AddContent(95, L[backup.Backup.FileReplaceRule.ToString()].ToString());
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(96, "\n");

            builder.OpenElement(97, "p");
            builder.OpenElement(98, "span");
            builder.AddAttribute(99, "class", "key");
            builder.AddContent(100, L["File Filter Rules"].ToString());
            builder.CloseElement();
            builder.AddMarkupContent(101, "\n");
            builder.OpenElement(102, "span");
            builder.AddAttribute(103, "class", "value");
            // Shows only how many filter rules exist. The rules themselves are viewed through
            // Modify Rules.
            builder.AddContent(104, backup.Backup.FileBackupRules.Count);
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(105, "\n");

            builder.OpenElement(106, "div");
            builder.AddAttribute(107, "style", "float: right");

            builder.OpenElement(108, "button");
            builder.AddAttribute(109, "class", "btn btn-primary");
            // The label and icon show the action a click will take, not the current state. For
            // example, an enabled backup gets the stop icon and "Stop Backup".
            builder.AddAttribute(110, "alt", EnableTitle(backup.Backup.IsEnabled));
            builder.AddAttribute(111, "title", EnableTitle(backup.Backup.IsEnabled));
            builder.AddAttribute(112, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SetBackupEnabled(backup.Backup)));
            builder.OpenElement(113, "i");
            builder.AddAttribute(114, "class", EnableIcon(backup.Backup.IsEnabled));
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(115, "\n");

            builder.OpenElement(116, "button");
            builder.AddAttribute(117, "class", "btn btn-warning");
            // Restart Scan is disabled while the backup is disabled. Blazor leaves the `disabled`
            // attribute out entirely when the value is false.
            builder.AddAttribute(118, "disabled", !backup.Backup.IsEnabled);
            builder.AddAttribute(119, "alt", L["Restart Scan"].ToString());
            builder.AddAttribute(120, "title", L["Restart Scan"].ToString());
            builder.AddAttribute(121, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => RestartBackupScan(backup.Backup)));
            builder.AddMarkupContent(122, "<i class=\"fas fa-redo-alt\"></i>");
            builder.CloseElement();
            builder.AddMarkupContent(123, "\n");

            builder.OpenElement(124, "button");
            builder.AddAttribute(125, "class", "btn btn-info");
            builder.AddAttribute(126, "alt", L["Modify Rules"].ToString());
            builder.AddAttribute(127, "title", L["Modify Rules"].ToString());
            builder.AddAttribute(128, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnEdit(backup)));
            builder.AddMarkupContent(129, "<i class=\"fas fa-edit\"></i>");
            builder.CloseElement();
            builder.AddMarkupContent(130, "\n");

            builder.OpenElement(131, "button");
            builder.AddAttribute(132, "class", "btn btn-secondary position-relative");
            builder.AddAttribute(133, "alt", L["Status"].ToString());
            builder.AddAttribute(134, "title", L["Status"].ToString());
            builder.AddAttribute(135, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnStatus(backup)));
            builder.AddMarkupContent(136, "<i class=\"fas fa-chart-bar\"></i>");
            // The red badge with the error count appears only when the status carries at least one
            // error. With zero errors the button has no badge.
            if (backup.Errors.Count > 0)
            {
                builder.OpenElement(137, "span");
                builder.AddAttribute(138, "class", "position-absolute top-0 start-100 translate-middle badge rounded-pill bg-danger");
                builder.AddAttribute(139, "style", "font-size: 0.65rem;");
                builder.AddContent(140, backup.Errors.Count);
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.AddMarkupContent(141, "\n");

            builder.OpenElement(142, "button");
            builder.AddAttribute(143, "class", "btn btn-danger");
            builder.AddAttribute(144, "alt", L["Delete Backup"].ToString());
            builder.AddAttribute(145, "title", L["Delete Backup"].ToString());
            builder.AddAttribute(146, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => RemoveBackup(backup)));
            builder.AddMarkupContent(147, "<i class=\"fas fa-trash-alt\"></i>");
            builder.CloseElement();

            // These three closes end, in order, the right-floated button row, the card body and
            // the card.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
        // These close the card list and the outer card, so the Add Backup button below sits
        // outside the scrolling card.
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(148, "\n");

        builder.OpenElement(149, "div");
        builder.AddAttribute(150, "class", "card border-0 m-2 align-items-center justify-content-center");
        builder.OpenElement(151, "button");
        builder.AddAttribute(152, "type", "button");
        builder.AddAttribute(153, "class", "btn btn-primary");
        builder.AddAttribute(154, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, AddNewBackup));
        builder.AddContent(155, L["Add Backup"].ToString());
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// This is the first load of the list. An exception from the service is not caught here.
    /// </summary>
    protected async override Task OnInitializedAsync()
    {
        backups = await cloudDriveService.BackupGetAll();
    }

    private async Task RefreshBackups()
    {
        backups = await cloudDriveService.BackupGetAll();
    }

    private async Task AddNewBackup()
    {
        var paras = new ModalParameters();
        // The plan check runs before the wizard is opened. When it fails, an upgrade modal is
        // shown and its result is not awaited, so the list is left unchanged.
        if (!await cloudDriveService.CanAddMoreBackup())
        {
            paras.Add("Content", L["You can't add more backups at current plan"].ToString());
            modalService.Show<UpgradeUserPlan>(L["Upgrade your membership"].ToString(), paras, Data.BlazoredModalData.GetModalOptions(false, false, false, ModalSize.Large));
        }
        else
        {
            // The wizard receives the current list as a parameter.
            paras.Add("Backups", backups);
            var msg = await modalService.Show<BackupAddWizard>(L["Add Backup"].ToString(), paras, Data.BlazoredModalData.GetModalOptions(false, false, false, ModalSize.Automatic)).Result;
            // The list is reloaded only when the wizard closes with `Data` set to true. A null
            // result, null `Data` or false leaves the list unchanged. `Data` is cast to `bool`, so
            // the wizard is expected to return a boolean.
            if (msg != null && msg.Data != null && (bool)msg.Data)
            {
                backups = await cloudDriveService.BackupGetAll();
            }
        }

    }

    private async Task RemoveBackup(BackupStatus backup)
    {
        var paras = new ModalParameters();
        // The source path appears in the prompt because it is also the key the service uses for
        // removal.
        paras.Add("Content", L["Confirm to delete backup \"{0}\"?", backup.Backup.SourcePath].ToString());
        paras.Add("ConfirmButtonTitle", L["Confirm"].ToString());
        paras.Add("CancelButtonTitle", L["No"].ToString());
        var msg = await modalService.Show<ConfirmPrompt>(L["Confirm to delete"], paras, Data.BlazoredModalData.GetModalOptions(false, false, false, ModalSize.Automatic)).Result;
        // Removal and reload happen only when the confirm modal was not cancelled.
        if (!msg.Cancelled)
        {
            await cloudDriveService.BackupRemove(backup.Backup.SourcePath);
            backups = await cloudDriveService.BackupGetAll();
        }
    }

    /// <summary>
    /// Opens a folder picker, unlike the other modal calls, which pass `true` as the second
    /// `GetModalOptions` argument. If the returned `Data` is not a `SelectableItemBase` (including
    /// null), the `as` cast gives null and nothing is added. A picked folder is added as an already
    /// enabled destination, and then the list is reloaded.
    /// </summary>
    private async Task AddDestinationPath(BackupStatus backup)
    {
        var paras = new ModalParameters();

        var msg = await modalService.Show<SelectCloudDriveFolder>(L["Select destination folder"].ToString(), paras, Data.BlazoredModalData.GetModalOptions(false, true, false, ModalSize.Automatic)).Result;
        var folder = msg.Data as SelectableItemBase;
        if (folder != null)
        {
            await cloudDriveService.BackupAddDestination(backup.Backup.SourcePath, new BackupDestination
            {
                DestinationPath = folder.FullPathName,
                IsEnabled = true
            });
            backups = await cloudDriveService.BackupGetAll();
        }
    }

    /// <summary>
    /// Errors from the removal call are only logged. The reload after the try block runs either
    /// way, so the cards show the server's state whether or not the removal succeeded.
    /// </summary>
    private async Task RemoveDestinationPath(BackupStatus backup, BackupDestination dest)
    {
        try
        {
            await cloudDriveService.BackupRemoveDestination(backup.Backup.SourcePath, dest);
        }
        catch (Grpc.Core.RpcException e)
        {
            Console.WriteLine(e.Message);
        }
        catch (Exception e)
        {
            Console.WriteLine(e.Message);
        }

        backups = await cloudDriveService.BackupGetAll();
    }

    /// <summary>
    /// The modal result is awaited but ignored and nothing is reloaded. The card then shows
    /// whatever the shared `Backup` object holds when the modal closes.
    /// </summary>
    private async Task OnEdit(BackupStatus backup)
    {
        var paras = new ModalParameters();
        paras.Add("Backup", backup.Backup);
        paras.Add("IsModal", true);
        await modalService.Show<BackupRules>(L["Edit Rules"], paras, Data.BlazoredModalData.GetModalOptions(false, false, false, ModalSize.Automatic)).Result;
    }

    /// <summary>
    /// The status dialog is given only the source path, which serves as the backup's key.
    /// </summary>
    private async Task OnStatus(BackupStatus backup)
    {
        var paras = new ModalParameters();
        paras.Add("SourcePath", backup.Backup.SourcePath);
        await modalService.Show<BackupStatusDetails>(L["Backup Status"], paras, Data.BlazoredModalData.GetModalOptions(false, false, false, ModalSize.Large)).Result;
    }

    /// <summary>
    /// Changes `IsEnabled` on the same `Backup` object that sits inside `backups`, so no reload is
    /// needed. The render after the handler shows the new button label and icon and the enabled
    /// state of Restart Scan. The two catch blocks do the same thing.
    /// </summary>
    private async Task SetBackupEnabled(Backup backup)
    {
        try
        {
            // The flag is flipped before the call so the new value is the one sent. A failure
            // flips it back and is only written to the browser console.
            backup.IsEnabled = !backup.IsEnabled;
            await cloudDriveService.BackupSetEnabled(backup.SourcePath, backup.IsEnabled);
        }
        catch (Grpc.Core.RpcException e)
        {
            backup.IsEnabled = !backup.IsEnabled;
            Console.WriteLine(e.Message);
        }
        catch (Exception e)
        {
            backup.IsEnabled = !backup.IsEnabled;
            Console.WriteLine(e.Message);
        }
    }

    /// <summary>
    /// The whole `Backup` message is sent, not just its path. Failures are only logged and the list
    /// is not reloaded.
    /// </summary>
    private async Task RestartBackupScan(Backup backup)
    {
        try
        {
            await cloudDriveService.BackupRestartScan(backup);
        }
        catch (Grpc.Core.RpcException e)
        {
            Console.WriteLine(e.Message);
        }
        catch (Exception e)
        {
            Console.WriteLine(e.Message);
        }
    }

    /// <summary>
    /// Works like `OnEdit`, but with the destinations editor. There is no reload, so changes show
    /// only if the modal changed the passed `Backup` object.
    /// </summary>
    private async Task OnEditDestinations(Backup backup)
    {
        var paras = new ModalParameters();
        paras.Add("Backup", backup);
        paras.Add("IsModal", true);
        await modalService.Show<BackupDests>(L["Modify Destinations"], paras, Data.BlazoredModalData.GetModalOptions(false, false, false, ModalSize.Automatic)).Result;
    }

    /// <summary>
    /// Produces an inline CSS color declaration: "color:green" when enabled, otherwise
    /// "color:gray".
    /// </summary>
    private string IconStyle(bool enabled)
    {
        return "color:" + (enabled ? "green" : "gray");
    }

    /// <summary>
    /// Joins destination paths with a comma and a space: destinations "/a" and "/b" give "/a, /b".
    /// A backup with no destinations gives an empty string.
    /// </summary>
    private string DestinationsString(Backup backup)
    {
        return string.Join(", ", backup.Destinations.Select(x => x.DestinationPath));
    }

    private string EnableIcon(bool enabled) => "fas " + (enabled ? "fa-stop" : "fa-play");
    /// <summary>
    /// Both branches are `LocalizedString` values. They are converted to `string` implicitly
    /// because of the method's return type.
    /// </summary>
    private string EnableTitle(bool enabled) => enabled ? L["Stop Backup"] : L["Start Backup"];
};
