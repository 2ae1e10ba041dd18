/*
 * Lists and edits the destinations of one Backup passed in by the parent, showing the source path
 * plus one card per destination with an enable checkbox and a remove button. The Backup object is
 * modified in place: checkbox changes, AddNewDestination and RemoveDestination all act on
 * Backup.Destinations, so a parent holding the same instance sees the edits without any callback.
 * New destinations come from a folder picker opened as a second modal, optionally with the source
 * folder's name appended. When IsModal is true, an Apply button sends the backup with BackupUpdate
 * and closes the hosting modal; otherwise saving is left to the parent.
 */
using Blazored.Modal;
using Blazored.Modal.Services;
using CloudDriveSrv.Protos;
using CloudDriveWasm.Client;
using CloudDriveWasm.Data;
using CloudDriveWasm.DataBase;
using Grpc.Core;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using System;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace CloudDriveWasm.Pages
{
    public class BackupDests : ComponentBase
    {
        [CascadingParameter]
        public IModalService modalService { get; set; }
        [CascadingParameter]
        private BlazoredModalInstance modal { get; set; }

        /// <summary>
        /// Required: rendering and OnInitialized read it without a null check.
        /// </summary>
        [Parameter]
        public Backup Backup { get; set; }
        /// <summary>
        /// Controls whether the Apply button is rendered; it stays false when the parent does not
        /// set it.
        /// </summary>
        [Parameter]
        public bool IsModal { get; set; }

        private bool checkBoxValue = true;
        /// <summary>
        /// Last segment of the source path, for example "Photos" for a source of /data/Photos; it
        /// is appended to chosen destination folders when the picker's checkbox is ticked.
        /// </summary>
        private string sourceName;
        private string checkBoxText;
        [Inject]
        private IStringLocalizer<BackupManagement> L { get; set; }
        [Inject]
        private CloudDriveService cloudDriveService { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "h5");
            builder.AddContent(1, L["Source"].Value);
            builder.AddContent(2, ": ");
            // Shows the source path shortened by FormatterTools.LimitLength with a limit of 20.
            builder.AddContent(3, FormatterTools.LimitLength(Backup.SourcePath, 20));
            builder.CloseElement();
            builder.AddMarkupContent(4, "\n");
            builder.OpenElement(5, "h5");
            builder.AddContent(6, L["Destinations({0})", Backup.Destinations.Count].Value);
            builder.CloseElement();
            builder.AddMarkupContent(7, "\n");
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "style", "max-height:65vh; max-width: 90vw; overflow:auto");
            // Enumerates a copy made by ToList, so the loop does not walk the live collection
            // while building the cards.
            foreach (var dest in Backup.Destinations.ToList())
            {
                builder.OpenElement(10, "div");
                builder.AddAttribute(11, "class", "card");
                builder.OpenElement(12, "div");
                builder.AddAttribute(13, "class", "card-body");
                builder.OpenElement(14, "h6");
                builder.AddAttribute(15, "class", "card-title d-flex justify-content-between align-items-center");
                builder.OpenElement(16, "span");
                builder.AddAttribute(17, "style", "max-width: 90%; overflow:auto");
                builder.OpenComponent<InputCheckbox>(18);
                // The id comes from the destination's position in the list, so each checkbox pairs
                // with the label rendered just below it.
                builder.AddAttribute(19, "id", "isenabled" + Backup.Destinations.IndexOf(dest));
                builder.AddAttribute(20, "Value", dest.IsEnabled);
                // Each iteration's dest is captured by its own lambdas, so toggling a checkbox
                // writes IsEnabled on that destination only.
                builder.AddAttribute(21, "ValueChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { dest.IsEnabled = value; }));
                builder.AddAttribute(22, "ValueExpression", (Expression<Func<bool>>)(() => dest.IsEnabled));
                builder.CloseComponent();
                builder.AddMarkupContent(23, "\n");
                builder.OpenElement(24, "label");
                builder.AddAttribute(25, "for", "isenabled" + Backup.Destinations.IndexOf(dest));
                builder.AddContent(26, dest.DestinationPath);
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(27, "\n");
                builder.OpenElement(28, "span");
                builder.OpenElement(29, "button");
                builder.AddAttribute(30, "class", "btn btn-sm btn-danger");
                builder.AddAttribute(31, "alt", L["Remove"].Value);
                builder.AddAttribute(32, "title", L["Remove"].Value);
                // Removal happens in the click handler after rendering, and the next render
                // rebuilds the cards from the updated list.
                builder.AddAttribute(33, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => RemoveDestination(dest)));
                builder.AddMarkupContent(34, "<i class=\"fas fa-trash-alt\"></i>");
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.AddMarkupContent(35, "\n");
            builder.OpenElement(36, "button");
            builder.AddAttribute(37, "class", "btn btn-info");
            builder.AddAttribute(38, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, AddNewDestination));
            builder.AddContent(39, L["Add"].Value);
            builder.CloseElement();
            // Only a standalone modal shows Apply; when embedded, the parent decides when to save.
            if (IsModal)
            {
                builder.OpenElement(40, "div");
                builder.AddAttribute(41, "style", "float: right");
                builder.OpenElement(42, "button");
                builder.AddAttribute(43, "class", "btn btn-primary");
                builder.AddAttribute(44, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SaveChanges));
                builder.AddContent(45, L["Apply"].Value);
                builder.CloseElement();
                builder.CloseElement();
            }
        }

        /// <summary>
        /// Runs once before the first render, so sourceName and checkBoxText reflect the source
        /// path at that moment, and a later change to Backup.SourcePath is not picked up.
        /// </summary>
        protected override void OnInitialized()
        {
            sourceName = System.IO.Path.GetFileName(Backup.SourcePath);
            checkBoxText = L["Auto create \"{0}\" under current selected", sourceName];
        }

        /// <summary>
        /// The picker opens with its checkbox ticked, so by default the source folder name is
        /// appended to the chosen folder.
        /// </summary>
        private async Task AddNewDestination()
        {
            var parameters = new ModalParameters();
            parameters.Add("CheckBoxValue", true);
            parameters.Add("CheckBoxText", L["Auto create \"{0}\" under current selected", sourceName].ToString());
            parameters.Add("CantSelectLocalFolder", false);
            parameters.Add("IsModal", true);
            var selectFolder = modalService.Show<SelectCloudDriveFolder>(L["Select destination folder"].ToString(),
                parameters,
                BlazoredModalData.GetModalOptions(false, true, false, ModalSize.Automatic));

            // Waits for the user's choice; a cancelled or empty result adds nothing.
            var result = await selectFolder.Result;
            if (result == null || result.Data == null) return;

            var selection = result.Data as SelectableItemWithCheckBox;
            var folder = selection.SelectedItem;
            if (folder == null) return;
            var path = folder.FullPathName;
            // Example: choosing /cloud/backups with the box ticked and sourceName "Photos" gives
            // /cloud/backups/Photos, while with the box unticked the chosen folder is used as is.
            if (selection.CheckBoxValue)
            {
                path = System.IO.Path.Combine(path, sourceName);
            }

            var newDest = new BackupDestination() { DestinationPath = path, IsEnabled = true };
            // The new destination is skipped when Destinations already holds an entry equal to it
            // by the type's equality.
            if (!Backup.Destinations.Contains(newDest))
            {
                Backup.Destinations.Add(newDest);
            }
        }

        private async Task RemoveDestination(BackupDestination dest)
        {
            Backup.Destinations.Remove(dest);
        }

        /// <summary>
        /// Builds the path the same way as AddNewDestination, but appends without a duplicate check
        /// and without the null checks on the selection.
        /// </summary>
        private async Task OnDestSelected(SelectableItemWithCheckBox result)
        {
            var path = result.SelectedItem!.FullPathName;
            if (result.CheckBoxValue)
            {
                path = System.IO.Path.Combine(path, sourceName);
            }

            Backup.Destinations.Add(new BackupDestination() { DestinationPath = path, IsEnabled = true });
        }


        /// <summary>
        /// The modal closes with Ok(true) only after BackupUpdate completes, so an exception from
        /// the update leaves it open.
        /// </summary>
        private async Task SaveChanges()
        {
            await cloudDriveService.BackupUpdate(Backup);
            await modal!.CloseAsync(ModalResult.Ok(true));
        }
    }
}
