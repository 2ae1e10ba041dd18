/*
 * Guides the creation of a new backup through three steps tracked in currentStep: picking a source
 * folder, editing destinations, then editing rules. One Backup instance is shared by every step.
 * Step 0 advances only through OnSourceSelected, which rejects a source already present in
 * Backups. Steps 1 and 2 hand the same Backup object to BackupDests and BackupRules, so their
 * edits land on it directly. Complete relies on the BackupRules reference captured when step 2
 * renders: it flushes rule edits, sends the backup with BackupAdd, then closes the modal with an
 * Ok result.
 */
using Blazored.Modal;
using Blazored.Modal.Services;
using CloudDriveSrv.Protos;
using CloudDriveWasm.Client;
using CloudDriveWasm.DataBase;
using CloudDriveWasm.Pages;
using Google.Protobuf.WellKnownTypes;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CloudDriveWasm.Pages
{
    public class BackupAddWizard : ComponentBase
    {
        /// <summary>
        /// Starting values for a new backup: enabled, deletions use the Recycle rule, replaced
        /// files are overwritten and file system watching is on; the source path and destinations
        /// are filled in by later steps.
        /// </summary>
        private Backup backup = new Backup()
        {
            IsEnabled = true,
            FileDeleteRule = FileDeleteRule.Recycle,
            FileReplaceRule = FileReplaceRule.Overwrite,
            FileSystemWatchEnabled = true
        };

        /// <summary>
        /// Supplied by the hosting Blazored modal; Complete closes it once the backup has been
        /// added.
        /// </summary>
        [CascadingParameter]
        public BlazoredModalInstance modal { get; set; }
        [CascadingParameter]
        public IModalService modalService { get; set; }
        /// <summary>
        /// Existing backups, used only to reject a source path that is already backed up.
        /// </summary>
        [Parameter]
        public List<BackupStatus> Backups { get; set; }

        [Inject]
        private IStringLocalizer<BackupManagement> L { get; set; }
        [Inject]
        private CloudDriveService cloudDriveService { get; set; }

        /// <summary>
        /// Set by the component reference capture when step 2 renders, and null before that; the
        /// Complete button is rendered only on that same step.
        /// </summary>
        private BackupRules backupRules = null;
        private int currentStep = 0; // 跟踪当前步骤
        private string errorMessage;

        /// <summary>
        /// Sequence numbers are fixed per source position so Blazor's diffing can match frames
        /// between renders, and each step case uses its own range so frames from different steps
        /// are not matched with each other.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "card mb-3");
            builder.AddAttribute(2, "style", "overflow: auto; height: auto; min-width: 60vw; max-width: 85vw; max-height: 75vh");
            switch (currentStep)
            {
                case 0:
                    builder.OpenElement(3, "div");
                    builder.OpenElement(4, "h5");
                    builder.AddContent(5, L["Select Source Folder"].Value);
                    builder.CloseElement();
                    builder.AddMarkupContent(6, "\n");
                    // IsModal false embeds the folder picker inline; picking a folder calls
                    // OnSourceSelected, which is the only way out of step 0 because no Next button
                    // is rendered there.
                    builder.OpenComponent<SelectCloudDriveFolder>(7);
                    builder.AddAttribute(8, "IsModal", false);
                    builder.AddAttribute(9, "OnSelectFolder", EventCallback.Factory.Create<SelectableItemWithCheckBox>(this, OnSourceSelected));
                    builder.CloseComponent();
                    builder.CloseElement();
                    break;
                case 1:
                    builder.OpenElement(10, "div");
                    // BackupDests gets no IsModal, so it renders without its own Apply button and
                    // its changes stay on the shared backup until Complete.
                    builder.OpenComponent<BackupDests>(11);
                    builder.AddAttribute(12, "Backup", backup);
                    builder.CloseComponent();
                    builder.CloseElement();
                    break;
                case 2:
                    builder.OpenElement(13, "div");
                    builder.OpenComponent<BackupRules>(14);
                    builder.AddAttribute(15, "Backup", backup);
                    // The captured instance is what Complete uses to save the rule edits into the
                    // backup.
                    builder.AddComponentReferenceCapture(16, value => backupRules = (BackupRules)value);
                    builder.CloseComponent();
                    builder.CloseElement();
                    break;
                default:
                    builder.OpenElement(17, "p");
                    builder.AddContent(18, "Unknown step: ");
                    builder.AddContent(19, currentStep);
                    builder.CloseElement();
                    break;
            }
            // Shown under whichever step is active; it is cleared by Prev, Next and a successful
            // source pick.
            if (!string.IsNullOrEmpty(errorMessage))
            {
                builder.OpenElement(20, "div");
                builder.AddAttribute(21, "class", "alert alert-danger");
                builder.AddAttribute(22, "style", "float: left;");
                builder.AddAttribute(23, "role", "alert");
                builder.AddContent(24, errorMessage);
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.AddMarkupContent(25, "\n\n");
            builder.OpenElement(26, "div");
            builder.AddAttribute(27, "style", "float: right;");
            // Prev appears on steps 1 and 2, Next only on step 1 and Complete only on step 2.
            if (currentStep > 0)
            {
                builder.OpenElement(28, "button");
                builder.AddAttribute(29, "class", "btn btn-secondary");
                builder.AddAttribute(30, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, PrevStep));
                builder.AddContent(31, L["Prev"].Value);
                builder.CloseElement();
            }
            if (currentStep == 1)
            {
                builder.OpenElement(32, "button");
                builder.AddAttribute(33, "class", "btn btn-primary");
                builder.AddAttribute(34, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, NextStep));
                builder.AddContent(35, L["Next"].Value);
                builder.CloseElement();
            }
            if (currentStep == 2)
            {
                builder.OpenElement(36, "button");
                builder.AddAttribute(37, "class", "btn btn-primary");
                builder.AddAttribute(38, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Complete));
                builder.AddContent(39, L["Complete"].Value);
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        /// <summary>
        /// Blazor re-renders after an EventCallback handler finishes, so changing currentStep here
        /// or in PrevStep switches the displayed step.
        /// </summary>
        private async Task NextStep()
        {
            // 前往下一步
            errorMessage = null;
            currentStep++;
        }

        private async Task PrevStep()
        {
            // 返回上一步
            errorMessage = null;
            currentStep--;
        }

        /// <summary>
        /// Order matters: rule edits are written to the backup first, then the finished backup is
        /// sent to the service, and the modal closes with Ok(true) only after BackupAdd returns, so
        /// an exception from BackupAdd leaves the modal open.
        /// </summary>
        private async Task Complete()
        {
            // 完成操作
            backupRules.SaveChanges();
            await cloudDriveService.BackupAdd(this.backup);
            await modal.CloseAsync(ModalResult.Ok(true));
        }

        /// <summary>
        /// Compares the chosen folder's full path exactly with each existing backup's SourcePath;
        /// picking a path that is already used sets the localized error and leaves the wizard on
        /// step 0.
        /// </summary>
        private async Task OnSourceSelected(SelectableItemWithCheckBox result)
        {
            var sourcePath = result.SelectedItem!.FullPathName;
            if (Backups.Any(b => b.Backup.SourcePath == sourcePath))
            {
                errorMessage = L["Source path \"{0}\" already exists in backup list", sourcePath];
                return;
            }

            //保存用户选择的源
            backup.SourcePath = result.SelectedItem!.FullPathName;
            errorMessage = null;
            // 进入下一步
            currentStep++;
        }
    }
}
