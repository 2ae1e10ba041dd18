/*
 * Renders the system settings page as a tabbed view, built by hand with RenderTreeBuilder. It
 * reads the settings from the CloudDriveService after the first render and writes each change back
 * one key at a time. BuildRenderTree draws the header, a dropdown tab selector for small screens
 * and a tab strip for wider ones, then only the pane whose key matches activeTab; each pane is
 * composed from small RenderFragment helpers. Input events go to handlers that update the local
 * settings copy and call SetSystemSetting or a dedicated service method; the speed handlers also
 * refresh the top navigation warning. Speed limits are shown in KB/s or MB/s but stored as KB/s,
 * and task counts above 5 need confirmation in a modal before they are saved.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Blazored.Modal;
using Blazored.Modal.Services;
using CloudDriveSrv.Protos;
using CloudDriveWasm.Client;
using CloudDriveWasm.Components;
using CloudDriveWasm.Data;
using CloudDriveWasm.Shared;
using Grpc.Core;
using Microsoft.Extensions.Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using SystemSettings = CloudDriveWasm.Data.SystemSettings;
using StringList = CloudDriveWasm.Shared.StringList;
using LogLevel = CloudDriveSrv.Protos.LogLevel;

namespace CloudDriveWasm.Pages;

/// <summary>
/// Routable component that can also run as the content of a Blazored modal. It implements
/// IDisposable so the JavaScript resize handler and observer can be removed when the component goes
/// away.
/// </summary>
[Route("/system-configs")]
public class SystemConfigs : ComponentBase, IDisposable
{
    /// <summary>
    /// Opens the membership modal and the high-task-count confirmation modal; it is dereferenced
    /// with !, so the page expects it to be injected.
    /// </summary>
    [Inject]
    private IModalService? modalService { get; set; }

    /// <summary>
    /// Source of the settings and target of every write: SetSystemSetting for key/value pairs, plus
    /// dedicated calls for the update channel, password and email.
    /// </summary>
    [Inject]
    private CloudDriveService? cloudDriveService {  get; set; }

    /// <summary>
    /// Every visible string is looked up through this localizer, including the status texts kept in
    /// changePasswordMessage and changeEmailMessage.
    /// </summary>
    [Inject]
    private IStringLocalizer<SystemConfigs> L { get; set; } = default!;

    /// <summary>
    /// Calls the window functions that ModalScript defines: centerModalProperly, its aliases,
    /// resetInputValue and removeModalResizeHandler.
    /// </summary>
    [Inject]
    private IJSRuntime JSRuntime { get; set; } = default!;

    /// <summary>
    /// Open state of the small-screen tab dropdown. It drives both the show class and the inline
    /// display style, and SelectTab resets it to closed.
    /// </summary>
    private bool isDropdownOpen = false;

    /// <summary>
    /// Null until OnAfterRenderAsync loads it on the first render. While null, the General and
    /// Download tabs show a spinner, the Logs tab shows a loading note, IsSpeedLimited is false and
    /// the change handlers return early.
    /// </summary>
    private SystemSettings? settings = null;

    /// <summary>
    /// Key of the visible tab. It must match a Key in tabs and a case in BuildRenderTree's switch,
    /// otherwise no pane is drawn.
    /// </summary>
    private string activeTab = "general";

    /// <summary>
    /// Unit shown beside the download limit, either KB/s or MB/s; it decides how the typed number
    /// is converted to KB/s before saving.
    /// </summary>
    private string downloadSpeedUnit { get; set; } = "KB/s";
    /// <summary>
    /// Download limit expressed in the current unit. UpdateDownloadSpeedDisplay derives it from
    /// settings, and the change handlers keep it in step afterwards.
    /// </summary>
    private double downloadSpeedDisplayValue = 0;

    /// <summary>
    /// Upload counterpart of downloadSpeedUnit, taking the same KB/s or MB/s values.
    /// </summary>
    private string uploadSpeedUnit { get; set; } = "KB/s";
    /// <summary>
    /// Upload counterpart of downloadSpeedDisplayValue, in the unit held by uploadSpeedUnit.
    /// </summary>
    private double uploadSpeedDisplayValue = 0;

    /// <summary>
    /// Model of the change-password form; a successful change replaces it with a fresh instance so
    /// the fields clear.
    /// </summary>
    private ChangePasswordData? changepasswordData = new ChangePasswordData();
    /// <summary>
    /// Localization key or error text shown under the password form; an empty string hides the
    /// alert.
    /// </summary>
    private string changePasswordMessage = "";
    /// <summary>
    /// Outcome of the last password change: null before any attempt, true on success, false on
    /// failure. FormSection styles null the same as false.
    /// </summary>
    private bool? changePasswordResult = null;

    /// <summary>
    /// Model of the change-email form, created with empty strings and rebuilt the same way after a
    /// successful change.
    /// </summary>
    private ChangeEmailData? changeEmailData = new ChangeEmailData { NewEmail = string.Empty, NewEmailAgain = string.Empty, Password = string.Empty };
    /// <summary>
    /// Localization key or error text shown under the email form; an empty string hides the alert.
    /// </summary>
    private string changeEmailMessage = "";
    /// <summary>
    /// Outcome of the last email change: null before any attempt, true on success, false on
    /// failure.
    /// </summary>
    private bool? changeEmailResult = null;

    /// <summary>
    /// Cascaded by Blazored.Modal when the page is shown as modal content; CloseModal checks it for
    /// null before closing.
    /// </summary>
    [CascadingParameter]
    BlazoredModalInstance modal { get; set; } = default!;

    /// <summary>
    /// One entry per tab: the key used by activeTab and the render switch, the Font Awesome icon
    /// class, and the localization key for the label. Both tab selectors iterate this array, so its
    /// order is the display order.
    /// </summary>
    private static readonly (string Key, string Icon, string Title)[] tabs =
    {
        ("general", "fa-sliders-h", "General"),
        ("download", "fa-download", "Download/Upload"),
        ("webdav", "fa-server", "WebDAV"),
        ("logs", "fa-file-alt", "Logs"),
        ("account", "fa-user-cog", "Account"),
        ("webhook", "fa-link", "WebHook"),
    };

    /// <summary>
    /// JavaScript rendered into a script element after the tab content. It defines window helpers
    /// that set an input's value and strip inline styles from the Blazored modal elements. The
    /// cleanup reruns 150 ms after resizing stops and 100 ms after a modal element appears in the
    /// page. removeModalResizeHandler detaches both the resize listener and the mutation observer,
    /// and the last three assignments make the older helper names call the same function.
    /// </summary>
    private const string ModalScript = @"
    window.resetInputValue = function(inputId, value) {
        var input = document.getElementById(inputId);
        if (input) {
            input.value = value;
        }
    };

    window.centerModalProperly = function() {
        const modal = document.querySelector('.blazored-modal');
        const modalContent = document.querySelector('.blazored-modal-content');
        
        if (!modal || !modalContent) return;

        // Remove any inline styles to ensure CSS classes take effect
        modal.removeAttribute('style');
        modalContent.removeAttribute('style');
        // Rely on global CSS for .blazored-modal and .blazored-modal-content
    };

    // Debounce function
    function debounce(func, wait) {
        let timeout;
        return function executedFunction(...args) {
            const later = function() {
                clearTimeout(timeout);
                func(...args);
            };
            clearTimeout(timeout);
            timeout = setTimeout(later, wait);
        };
    }

    // Handle window resize with debouncing
    const debouncedResizeHandler = debounce(function() {
        window.centerModalProperly();
    }, 150);

    window.addEventListener('resize', debouncedResizeHandler);

    window.removeModalResizeHandler = function() {
        window.removeEventListener('resize', debouncedResizeHandler);
        if (typeof modalObserver !== 'undefined' && modalObserver.disconnect) {
            modalObserver.disconnect();
        }
    };

    // Observer for when modal appears
    const modalObserver = new MutationObserver(function(mutations) {
        mutations.forEach(function(mutation) {
            if (mutation.type === 'childList') {
                mutation.addedNodes.forEach(function(node) {
                    if (node.nodeType === 1) { // Element node
                        if (node.classList && node.classList.contains('blazored-modal')) {
                            // Modal was added
                            setTimeout(function() {
                                window.centerModalProperly();
                            }, 100);
                        } else {
                            // Check if modal was added as a child
                            const modal = node.querySelector && node.querySelector('.blazored-modal');
                            if (modal) {
                                setTimeout(function() {
                                    window.centerModalProperly();
                                }, 100);
                            }
                        }
                    }
                });
            }
        });
    });

    // Start observing when DOM is ready
    function startModalObserver() {
        if (document.body) {
            modalObserver.observe(document.body, {
                childList: true,
                subtree: true
            });
        }
    }

    if (document.readyState === 'loading') {
        document.addEventListener('DOMContentLoaded', startModalObserver);
    } else {
        startModalObserver();
    }

    // Backup compatibility functions for existing code
    window.applyMobileModalFixes = window.centerModalProperly;
    window.fixModalOverflow = window.centerModalProperly;
    window.forceCenterModal = window.centerModalProperly;
";

    /// <summary>
    /// True when either stored limit is above zero. With settings null both lifted comparisons are
    /// false, so no warning appears before loading. It drives the warning icon on the
    /// Download/Upload tab title.
    /// </summary>
    private bool IsSpeedLimited =>
        settings?.MaxDownloadSpeedKBytesPerSecond > 0 || settings?.MaxUploadSpeedKBytesPerSecond > 0;

    /// <summary>
    /// Builds the page tree: a header with title and close button, both tab selectors, the active
    /// pane, and finally the script element. Sequence numbers are fixed per source position so
    /// Blazor's diff can match nodes across renders; each helper fragment starts its own numbering
    /// at 0.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "system-configs-container");

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "page-header d-flex justify-content-between align-items-center");
        builder.OpenElement(4, "h3");
        builder.AddAttribute(5, "class", "page-title mb-0");
        builder.AddMarkupContent(6, "<i class=\"fas fa-cogs me-2\"></i>");
        builder.AddContent(7, L["System Settings"].Value);
        builder.CloseElement();
        builder.OpenElement(8, "button");
        builder.AddAttribute(9, "type", "button");
        builder.AddAttribute(10, "class", "btn btn-outline-secondary");
        // The close button only has an effect when the page is hosted in a modal, because
        // CloseModal depends on the cascaded instance.
        builder.AddAttribute(11, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, CloseModal));
        builder.AddAttribute(12, "title", "Close");
        builder.AddMarkupContent(13, "<i class=\"fas fa-times\"></i>");
        builder.CloseElement();
        builder.CloseElement();

        // Both selectors are always rendered; the d-md-none and d-none d-md-block classes decide
        // which one is visible at a given screen width.
        builder.AddContent(14, MobileTabSelector());
        builder.AddContent(15, DesktopTabs());

        builder.OpenElement(16, "div");
        builder.AddAttribute(17, "class", "tab-content");
        // Only the active pane is built. Switching tabs therefore removes the previous pane's
        // components, such as the WebDAV or webhook managers, and creates them again when that tab
        // is selected once more.
        switch (activeTab)
        {
            case "general":
                builder.AddContent(18, TabPane("card", "card-body", GeneralTab()));
                break;
            case "download":
                builder.AddContent(19, TabPane("card", "card-body", DownloadTab()));
                break;
            case "webdav":
                builder.AddContent(20, TabPane("card", "card-body", content =>
                {
                    content.OpenComponent<WebDavManagerModal>(0);
                    content.CloseComponent();
                }));
                break;
            // Logs builds its own wrapper because it holds two cards rather than a single card
            // body.
            case "logs":
                builder.AddContent(21, LogsTab());
                break;
            case "account":
                builder.AddContent(22, TabPane("card", "card-body", AccountTab()));
                break;
            case "webhook":
                builder.AddContent(23, TabPane("card", "card-body", content =>
                {
                    content.OpenComponent<WebhookManagement>(0);
                    content.CloseComponent();
                }));
                break;
        }
        builder.CloseElement();
        builder.CloseElement();

        // The script is emitted on every render, after the content it acts on.
        builder.OpenElement(24, "script");
        builder.AddMarkupContent(25, ModalScript);
        builder.CloseElement();
    }

    /// <summary>
    /// Icon plus localized title for one tab. The Download/Upload title gets a warning triangle
    /// while IsSpeedLimited is true, and it does so in both selectors because both call this.
    /// </summary>
    private RenderFragment TabTitle((string Key, string Icon, string Title) tab) => builder =>
    {
        builder.AddMarkupContent(0, $"<i class=\"fas {tab.Icon} me-2\"></i>");
        builder.AddContent(1, L[tab.Title].Value);
        if (tab.Key == "download" && IsSpeedLimited)
        {
            builder.OpenElement(2, "i");
            builder.AddAttribute(3, "class", "fas fa-exclamation-triangle text-warning ms-1");
            builder.AddAttribute(4, "title", L["Speed is limited"].Value);
            builder.CloseElement();
        }
    };

    /// <summary>
    /// Small-screen dropdown whose button label is the active tab's localized name; clicking an
    /// item calls SelectTab, which also closes the menu.
    /// </summary>
    private RenderFragment MobileTabSelector() => builder =>
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "mobile-tab-selector d-md-none mb-3");
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "custom-dropdown");
        builder.OpenElement(4, "button");
        builder.AddAttribute(5, "class", "btn btn-outline-primary w-100");
        builder.AddAttribute(6, "type", "button");
        builder.AddAttribute(7, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleDropdown));
        builder.AddContent(8, GetTabName(activeTab));
        builder.OpenElement(9, "i");
        builder.AddAttribute(10, "class", "fas " + (isDropdownOpen ? "fa-chevron-up" : "fa-chevron-down") + " ms-auto");
        builder.CloseElement();
        builder.CloseElement();
        builder.OpenElement(11, "ul");
        // Both the show class and an inline display style are set, so the inline style decides
        // visibility whatever the stylesheet does with show.
        builder.AddAttribute(12, "class", "dropdown-menu w-100 " + (isDropdownOpen ? "show" : ""));
        builder.AddAttribute(13, "style", isDropdownOpen ? "display: block;" : "display: none;");
        // The loop reuses the same sequence numbers for every tab; Blazor aligns these repeated
        // items by their order within the loop.
        foreach (var tab in tabs)
        {
            builder.OpenElement(14, "li");
            builder.OpenElement(15, "a");
            builder.AddAttribute(16, "class", "dropdown-item " + (activeTab == tab.Key ? "active" : ""));
            builder.AddAttribute(17, "href", "#");
            // tab is the foreach iteration variable, which C# scopes per iteration, so each lambda
            // captures its own key.
            builder.AddAttribute(18, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SelectTab(tab.Key)));
            // Stops the browser from following href="#", so the click only changes the tab.
            builder.AddEventPreventDefaultAttribute(19, "onclick", true);
            builder.AddContent(20, TabTitle(tab));
            builder.CloseElement();
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    };

    /// <summary>
    /// Wider-screen tab strip. Its buttons call SetActiveTab, which changes the tab without
    /// touching the dropdown state or calling fixModalOverflow.
    /// </summary>
    private RenderFragment DesktopTabs() => builder =>
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "desktop-tabs d-none d-md-block");
        builder.OpenElement(2, "ul");
        builder.AddAttribute(3, "class", "nav nav-tabs mb-4");
        builder.AddAttribute(4, "role", "tablist");
        foreach (var tab in tabs)
        {
            builder.OpenElement(5, "li");
            builder.AddAttribute(6, "class", "nav-item");
            builder.AddAttribute(7, "role", "presentation");
            builder.OpenElement(8, "button");
            builder.AddAttribute(9, "class", "nav-link " + (activeTab == tab.Key ? "active" : ""));
            builder.AddAttribute(10, "type", "button");
            builder.AddAttribute(11, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SetActiveTab(tab.Key)));
            builder.AddContent(12, TabTitle(tab));
            builder.CloseElement();
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.CloseElement();
    };

    /// <summary>
    /// Wraps a tab's content in the tab-pane-content div and in a card and body using the given
    /// classes.
    /// </summary>
    private static RenderFragment TabPane(string cardClass, string bodyClass, RenderFragment content) => builder =>
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "tab-pane-content");
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", cardClass);
        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", bodyClass);
        builder.AddContent(6, content);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    };

    /// <summary>
    /// Spinner and message shown by the General and Download tabs while settings is still null.
    /// </summary>
    private RenderFragment LoadingIndicator() => builder =>
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "text-center");
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "spinner-border text-primary");
        builder.AddAttribute(4, "role", "status");
        builder.OpenElement(5, "span");
        builder.AddAttribute(6, "class", "visually-hidden");
        builder.AddContent(7, L["Loading..."].Value);
        builder.CloseElement();
        builder.CloseElement();
        builder.OpenElement(8, "p");
        builder.AddAttribute(9, "class", "mt-2 text-muted");
        builder.AddContent(10, L["Loading settings..."].Value);
        builder.CloseElement();
        builder.CloseElement();
    };

    /// <summary>
    /// Two-column form row: the label fragment sits inside a label element in labelColumn, and the
    /// input fragment sits in inputColumn. General uses a 4/8 split and Download/Upload a 5/7
    /// split.
    /// </summary>
    private static RenderFragment SettingRow(string labelColumn, string inputColumn, RenderFragment label, RenderFragment input) => builder =>
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "row mb-3");
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", labelColumn);
        builder.OpenElement(4, "label");
        builder.AddAttribute(5, "class", "form-label d-flex align-items-center");
        builder.AddContent(6, label);
        builder.CloseElement();
        builder.CloseElement();
        builder.OpenElement(7, "div");
        builder.AddAttribute(8, "class", inputColumn);
        builder.AddContent(9, input);
        builder.CloseElement();
        builder.CloseElement();
    };

    /// <summary>
    /// Localized title followed by a MobileTooltip carrying the localized tooltip text; both
    /// arguments are localization keys.
    /// </summary>
    private RenderFragment TooltipLabel(string title, string tooltip) => builder =>
    {
        builder.AddContent(0, L[title].Value);
        builder.OpenComponent<MobileTooltip>(1);
        builder.AddAttribute(2, "Text", L[tooltip].Value);
        builder.CloseComponent();
    };

    /// <summary>
    /// Label for a rate limit, with the note that 0 means no limit. When limited is true it adds
    /// the same warning icon the tab title uses.
    /// </summary>
    private RenderFragment RateLimitLabel(string title, bool limited) => builder =>
    {
        builder.AddContent(0, L[title].Value);
        builder.AddMarkupContent(1, "<br>");
        builder.AddContent(2, L["(0 means no limit)"].Value);
        if (limited)
        {
            builder.OpenElement(3, "i");
            builder.AddAttribute(4, "class", "fas fa-exclamation-triangle text-warning ms-2");
            builder.AddAttribute(5, "title", L["Speed is limited"].Value);
            builder.CloseElement();
        }
    };

    /// <summary>
    /// Shown in place of an input when a Program feature check returns false; clicking it opens the
    /// membership modal.
    /// </summary>
    private RenderFragment UpgradeButton() => builder =>
    {
        builder.OpenElement(0, "button");
        builder.AddAttribute(1, "class", "btn btn-primary");
        builder.AddAttribute(2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, MembershipPageClicked));
        builder.AddContent(3, L["Upgrade plan to enable"].Value);
        builder.CloseElement();
    };

    /// <summary>
    /// Builds the change callback for generic settings. param is the server-side key that
    /// OnDataChanged sends, so it must match the name SetSystemSetting expects.
    /// </summary>
    private EventCallback<ChangeEventArgs> SettingChanged(string param) =>
        EventCallback.Factory.Create<ChangeEventArgs>(this, args => OnDataChanged(param, args));

    /// <summary>
    /// Text box that saves through SettingChanged. The HTML change event fires when the user
    /// commits the edit, not on each keystroke. maxlength is written only when a value is given.
    /// </summary>
    private RenderFragment TextInput(string? value, string param, string? maxLength = null) => builder =>
    {
        builder.OpenElement(0, "input");
        builder.AddAttribute(1, "type", "text");
        if (maxLength != null)
        {
            builder.AddAttribute(2, "maxlength", maxLength);
        }
        builder.AddAttribute(3, "value", value);
        builder.AddAttribute(4, "onchange", SettingChanged(param));
        builder.AddAttribute(5, "class", "form-control");
        builder.CloseElement();
    };

    /// <summary>
    /// Number box with the browser's min and max hints. The speed and task handlers parse the
    /// string themselves and ignore text that fails to parse. id is added only when given, for the
    /// inputs that resetInputValue must find.
    /// </summary>
    private static RenderFragment NumberInput(object max, string min, object value, EventCallback<ChangeEventArgs> onChange, string? id = null) => builder =>
    {
        builder.OpenElement(0, "input");
        builder.AddAttribute(1, "type", "number");
        builder.AddAttribute(2, "max", max);
        builder.AddAttribute(3, "min", min);
        builder.AddAttribute(4, "value", value);
        builder.AddAttribute(5, "onchange", onChange);
        builder.AddAttribute(6, "class", "form-control");
        if (id != null)
        {
            builder.AddAttribute(7, "id", id);
        }
        builder.CloseElement();
    };

    /// <summary>
    /// Checkbox whose label is tied to it by id; Blazor delivers the new checked state as a bool in
    /// ChangeEventArgs.Value.
    /// </summary>
    private RenderFragment CheckBox(string id, bool isChecked, EventCallback<ChangeEventArgs> onChange, string title) => builder =>
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "form-check");
        builder.OpenElement(2, "input");
        builder.AddAttribute(3, "type", "checkbox");
        builder.AddAttribute(4, "checked", isChecked);
        builder.AddAttribute(5, "onchange", onChange);
        builder.AddAttribute(6, "class", "form-check-input");
        builder.AddAttribute(7, "id", id);
        builder.CloseElement();
        builder.OpenElement(8, "label");
        builder.AddAttribute(9, "class", "form-check-label");
        builder.AddAttribute(10, "for", id);
        builder.AddContent(11, L[title].Value);
        builder.CloseElement();
        builder.CloseElement();
    };

    /// <summary>
    /// Hosts the StringList editor over items. When it reports DataChanged, StringListDataChanged
    /// sends the list held in settings for param, so the saved data is whatever that list contains
    /// at that moment.
    /// </summary>
    private RenderFragment StringListInput(List<string> items, string param) => builder =>
    {
        builder.OpenComponent<StringList>(0);
        builder.AddAttribute(1, "Items", items);
        builder.AddAttribute(2, "DataChanged", EventCallback.Factory.Create(this, () => StringListDataChanged(param)));
        builder.CloseComponent();
    };

    /// <summary>
    /// General settings; only the spinner is shown until settings loads.
    /// </summary>
    private RenderFragment GeneralTab() => builder =>
    {
        if (settings == null)
        {
            builder.AddContent(0, LoadingIndicator());
            return;
        }

        // Non-null local, so the fragments and lambdas below use the settings object that existed
        // when this render ran.
        var current = settings;

        builder.AddContent(1, SettingRow("col-md-4", "col-md-8",
            TooltipLabel("DeviceName", "Name of the device, default value is hostname, maximum 32 chars"),
            TextInput(current.DeviceName, "DeviceName", "32")));

        builder.AddContent(2, SettingRow("col-md-4", "col-md-8",
            label =>
            {
                label.AddContent(0, L["DirCacheTimeToLive"].Value);
                label.AddMarkupContent(1, "<br>");
                label.AddContent(2, L["(0 means never expire)"].Value);
                label.OpenComponent<MobileTooltip>(3);
                label.AddAttribute(4, "Text", L["a property that represents the seconds to live for cached file metadata before refreshing from the cloud service. Set to 0 to never expire. This is the default value, the cached time for individual folders can be set separately on each folder's properties page."].Value);
                label.CloseComponent();
            },
            input =>
            {
                input.OpenElement(0, "div");
                input.AddAttribute(1, "class", "input-group");
                // The hints run from 0 to ulong.MaxValue, and the typed text goes to the server
                // unparsed through SettingChanged.
                input.AddContent(2, NumberInput(ulong.MaxValue, "0", current.DirCacheTimeToLiveSecs, SettingChanged("DirCacheTimeToLiveSecs")));
                input.OpenElement(3, "span");
                input.AddAttribute(4, "class", "input-group-text");
                input.AddContent(5, L["Secs"].Value);
                input.CloseElement();
                input.CloseElement();
            }));

        // Feature-gated row: when Program reports the feature as disabled, the row shows
        // UpgradeButton instead of the input.
        builder.AddContent(3, SettingRow("col-md-4", "col-md-8",
            TooltipLabel("DirCachePersistence", "Save dir cache to local disk"),
            Program.DirCachePersistenceEnabled()
                ? CheckBox("dirCachePersistence", current.DirCachePersistence, SettingChanged("DirCachePersistence"), "Enable directory cache persistence")
                : UpgradeButton()));

        builder.AddContent(4, SettingRow("col-md-4", "col-md-8",
            TooltipLabel("TempFileLocation", "Folder location to save temp files for uploading"),
            TextInput(current.TempFileLocation, "TempFileLocation")));

        builder.AddContent(5, SettingRow("col-md-4", "col-md-8",
            TooltipLabel("ProcessBlackList", "Processes listed here will not be allowed to open any file on CloudDrive. Processes can be entered as full path or just the process file name."),
            Program.ProcessBlacklistEnabled()
                ? StringListInput(current.ProcessBlackList, "ProcessBlackList")
                : UpgradeButton()));

        // The box is checked when the enum's name is Beta. Changes go through UpdateChannelChanged
        // rather than SettingChanged, since that handler uses the dedicated SetUpdateChannel call.
        builder.AddContent(6, SettingRow("col-md-4", "col-md-8",
            TooltipLabel("UpdateChannel", "Choose if use Beta channel, leave unchecked will use Release channel."),
            CheckBox("updateChannelBeta", current.UpdateChannel.ToString() == "Beta",
                EventCallback.Factory.Create<ChangeEventArgs>(this, UpdateChannelChanged), "Beta Channel")));
    };

    /// <summary>
    /// Number box plus a KB/s or MB/s select. The max hint follows the unit, 1000 for MB/s and
    /// 1024000 for KB/s. The value is formatted with at most two decimals, so 1.5 shows as 1.5 and
    /// 0.09765625 as 0.1.
    /// </summary>
    private RenderFragment SpeedInput(string unit, double displayValue, Func<ChangeEventArgs, Task> onValueChanged, Func<ChangeEventArgs, Task> onUnitChanged) => builder =>
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "input-group");
        builder.AddContent(2, NumberInput(unit == "MB/s" ? "1000" : "1024000", "0", displayValue.ToString("0.##"),
            EventCallback.Factory.Create<ChangeEventArgs>(this, onValueChanged)));
        builder.OpenElement(3, "select");
        builder.AddAttribute(4, "class", "form-select");
        builder.AddAttribute(5, "style", "max-width: 80px;");
        builder.AddAttribute(6, "value", unit);
        builder.AddAttribute(7, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, onUnitChanged));
        foreach (var option in new[] { "KB/s", "MB/s" })
        {
            builder.OpenElement(8, "option");
            builder.AddAttribute(9, "value", option);
            builder.AddContent(10, option);
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.CloseElement();
    };

    /// <summary>
    /// Transfer settings. Both rate rows depend on Program.TransferRateLimitEnabled. The task-count
    /// boxes route through handlers that ask for confirmation above 5, and they carry ids so those
    /// handlers can restore the old value.
    /// </summary>
    private RenderFragment DownloadTab() => builder =>
    {
        if (settings == null)
        {
            builder.AddContent(0, LoadingIndicator());
            return;
        }

        var current = settings;

        builder.AddContent(1, SettingRow("col-md-5", "col-md-7",
            RateLimitLabel("Global Download Rate Limit", current.MaxDownloadSpeedKBytesPerSecond > 0),
            Program.TransferRateLimitEnabled()
                ? SpeedInput(downloadSpeedUnit, downloadSpeedDisplayValue, OnDownloadSpeedChanged, OnDownloadSpeedUnitChanged)
                : UpgradeButton()));

        builder.AddContent(2, SettingRow("col-md-5", "col-md-7",
            RateLimitLabel("Global Upload Rate Limit", current.MaxUploadSpeedKBytesPerSecond > 0),
            Program.TransferRateLimitEnabled()
                ? SpeedInput(uploadSpeedUnit, uploadSpeedDisplayValue, OnUploadSpeedChanged, OnUploadSpeedUnitChanged)
                : UpgradeButton()));

        builder.AddContent(3, SettingRow("col-md-5", "col-md-7",
            TooltipLabel("MaxPreProcessTasks", "Maximum preprocess(Hash Calculation) tasks for uploading"),
            NumberInput("20", "1", current.MaxPreProcessTasks,
                EventCallback.Factory.Create<ChangeEventArgs>(this, OnMaxPreProcessTasksChanged), "maxPreProcessTasksInput")));

        builder.AddContent(4, SettingRow("col-md-5", "col-md-7",
            TooltipLabel("MaxProcessTasks", "Maximum uploading tasks"),
            NumberInput("20", "1", current.MaxProcessTasks,
                EventCallback.Factory.Create<ChangeEventArgs>(this, OnMaxProcessTasksChanged), "maxProcessTasksInput")));

        // Upload delay in seconds, with a browser hint of 0 to 3600, saved unparsed through
        // SettingChanged.
        builder.AddContent(5, SettingRow("col-md-5", "col-md-7",
            TooltipLabel("UploadDelaySecs", "the number of seconds to wait after closing the file before starting the upload"),
            NumberInput("3600", "0", current.UploadDelaySecs, SettingChanged("UploadDelaySecs"))));

        builder.AddContent(6, SettingRow("col-md-5", "col-md-7",
            TooltipLabel("Upload Ignored Extensions", "files with extension in the list will not be uploaded and keep in local temp folder forever, until the file's extension is changed"),
            StringListInput(current.UploadIgnoredExtensions, "UploadIgnoredExtensions")));
    };

    /// <summary>
    /// Label plus select for one log level. The options are every member of the protobuf LogLevel
    /// enum, value selects the current member, and changes are saved under param by OnDataChanged.
    /// </summary>
    private RenderFragment LogLevelSetting(string title, string tooltip, string id, object value, string param) => builder =>
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "col-md-3");
        builder.OpenElement(2, "label");
        builder.AddAttribute(3, "class", "form-label log-level-label d-flex align-items-center");
        builder.OpenElement(4, "span");
        builder.AddContent(5, L[title].Value);
        builder.CloseElement();
        builder.OpenComponent<MobileTooltip>(6);
        builder.AddAttribute(7, "Text", L[tooltip].Value);
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "col-md-3");
        builder.OpenElement(10, "select");
        builder.AddAttribute(11, "class", "form-select");
        builder.AddAttribute(12, "id", id);
        builder.AddAttribute(13, "value", value);
        builder.AddAttribute(14, "onchange", SettingChanged(param));
        foreach (object level in Enum.GetValues(typeof(LogLevel)))
        {
            builder.OpenElement(15, "option");
            builder.AddAttribute(16, "value", level);
            builder.AddContent(17, level.ToString());
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.CloseElement();
    };

    /// <summary>
    /// Log levels and log files. The level rows appear only once settings is loaded, while the
    /// LogFileList card is rendered regardless.
    /// </summary>
    private RenderFragment LogsTab() => builder =>
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "tab-pane-content");

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "card mb-3");
        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", "card-body log-level-settings");
        if (settings != null)
        {
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "row mb-3");
            builder.AddContent(8, LogLevelSetting("FileLogLevel", "File log level", "fileLogLevel", settings.FileLogLevel, "FileLogLevel"));
            builder.AddContent(9, LogLevelSetting("TerminalLogLevel", "Terminal log level", "terminalLogLevel", settings.TerminalLogLevel, "TerminalLogLevel"));
            builder.CloseElement();

            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "row mb-3");
            builder.AddContent(12, LogLevelSetting("BackupLogLevel", "Backup log level", "backupLogLevel", settings.BackupLogLevel, "BackupLogLevel"));
            // An empty half-width column gives the second row the same layout as the first.
            builder.AddMarkupContent(13, "<div class=\"col-md-6\"></div>");
            builder.CloseElement();
        }
        else
        {
            builder.OpenElement(14, "p");
            builder.AddAttribute(15, "class", "text-muted");
            builder.AddContent(16, L["Loading settings..."].Value);
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(17, "div");
        builder.AddAttribute(18, "class", "card");
        builder.OpenElement(19, "div");
        builder.AddAttribute(20, "class", "card-header");
        builder.OpenElement(21, "h5");
        builder.AddAttribute(22, "class", "card-title mb-0");
        builder.AddMarkupContent(23, "<i class=\"fas fa-file-alt me-2\"></i>");
        builder.AddContent(24, L["Log Files"].Value);
        builder.CloseElement();
        builder.CloseElement();
        builder.OpenElement(25, "div");
        builder.AddAttribute(26, "class", "card-body");
        builder.OpenComponent<LogFileList>(27);
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseElement();

        builder.CloseElement();
    };

    private RenderFragment InputRow(string title, string? value, Action<string> setter, Expression<Func<string?>> expression, bool isPassword) => builder =>
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "row mb-3");
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "col-md-4");
        builder.OpenElement(4, "label");
        builder.AddAttribute(5, "class", "form-label");
        builder.AddContent(6, L[title].Value);
        builder.CloseElement();
        builder.CloseElement();
        builder.OpenElement(7, "div");
        builder.AddAttribute(8, "class", "col-md-8");
        builder.OpenComponent<InputText>(9);
        if (isPassword)
        {
            builder.AddAttribute(10, "type", "password");
        }
        builder.AddAttribute(11, "class", "form-control");
        builder.AddAttribute(12, "Value", value);
        // setter writes directly into the model object, so the typed text stays in the form model
        // until submit.
        builder.AddAttribute(13, "ValueChanged", EventCallback.Factory.Create<string>(this, setter));
        builder.AddAttribute(14, "ValueExpression", expression);
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseElement();
    };

    /// <summary>
    /// One titled EditForm over model. DataAnnotationsValidator checks the model's attributes, and
    /// OnValidSubmit calls onSubmit only when they pass. After an attempt, message goes through the
    /// localizer and shows as a green alert when result is true and a red one otherwise.
    /// </summary>
    private RenderFragment FormSection(string icon, string title, object? model, Func<Task> onSubmit, RenderFragment fields, string message, bool? result) => builder =>
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "mb-4");
        builder.OpenElement(2, "h6");
        builder.AddAttribute(3, "class", "mb-3");
        builder.AddMarkupContent(4, $"<i class=\"fas {icon} me-2\"></i>");
        builder.AddContent(5, L[title].Value);
        builder.CloseElement();

        builder.OpenComponent<EditForm>(6);
        builder.AddAttribute(7, "Model", model);
        builder.AddAttribute(8, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, onSubmit));
        // EditForm's ChildContent is a RenderFragment<EditContext>; the context goes unused
        // because the fields arrive prebuilt.
        builder.AddAttribute(9, "ChildContent", (RenderFragment<EditContext>)(context => form =>
        {
            form.OpenComponent<DataAnnotationsValidator>(0);
            form.CloseComponent();
            form.OpenComponent<ValidationSummary>(1);
            form.AddAttribute(2, "class", "text-danger mb-3");
            form.CloseComponent();

            form.AddContent(3, fields);

            if (!string.IsNullOrEmpty(message))
            {
                form.OpenElement(4, "div");
                form.AddAttribute(5, "class", "alert " + (result.GetValueOrDefault() ? "alert-success" : "alert-danger") + " mb-3");
                form.AddAttribute(6, "role", "alert");
                form.AddContent(7, L[message].Value);
                form.CloseElement();
            }

            form.OpenElement(8, "button");
            form.AddAttribute(9, "class", "btn btn-primary");
            form.AddAttribute(10, "type", "submit");
            form.AddMarkupContent(11, "<i class=\"fas fa-save me-2\"></i>");
            form.AddContent(12, L["Change"].Value);
            form.CloseElement();
        }));
        builder.CloseComponent();
        builder.CloseElement();
    };

    /// <summary>
    /// Password and email forms separated by a rule. The field lambdas read the data fields each
    /// time they run, so after a handler replaces a model the next render binds the inputs to the
    /// new empty instance.
    /// </summary>
    private RenderFragment AccountTab() => builder =>
    {
        builder.AddContent(0, FormSection("fa-key", "Change Password", changepasswordData, HandleChangePassword, fields =>
        {
            fields.AddContent(0, InputRow("Old Password", changepasswordData!.OldPassword,
                value => changepasswordData!.OldPassword = value, () => changepasswordData!.OldPassword, true));
            fields.AddContent(1, InputRow("New Password", changepasswordData!.NewPassword,
                value => changepasswordData!.NewPassword = value, () => changepasswordData!.NewPassword, true));
            fields.AddContent(2, InputRow("New Password again", changepasswordData!.NewPasswordAgian,
                value => changepasswordData!.NewPasswordAgian = value, () => changepasswordData!.NewPasswordAgian, true));
        }, changePasswordMessage, changePasswordResult));

        builder.AddMarkupContent(1, "<hr>");

        builder.AddContent(2, FormSection("fa-envelope", "Change Email", changeEmailData, HandleChangeEmail, fields =>
        {
            fields.AddContent(0, InputRow("New Email", changeEmailData!.NewEmail,
                value => changeEmailData!.NewEmail = value, () => changeEmailData!.NewEmail, false));
            fields.AddContent(1, InputRow("New Email again", changeEmailData!.NewEmailAgain,
                value => changeEmailData!.NewEmailAgain = value, () => changeEmailData!.NewEmailAgain, false));
            fields.AddContent(2, InputRow("Password", changeEmailData!.Password,
                value => changeEmailData!.Password = value, () => changeEmailData!.Password, true));
        }, changeEmailMessage, changeEmailResult));
    };

    /// <summary>
    /// Asks the page to detach the resize listener and mutation observer; the returned task is
    /// discarded because Dispose is synchronous.
    /// </summary>
    public void Dispose()
    {
        _ = JSRuntime.InvokeVoidAsync("removeModalResizeHandler");
    }

    /// <summary>
    /// Calls applyMobileModalFixes, which ModalScript sets to the same function as
    /// centerModalProperly, before the base initialization.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        await JSRuntime.InvokeVoidAsync("applyMobileModalFixes");
        await base.OnInitializedAsync();
    }

    /// <summary>
    /// Settings are loaded on the first render only, so the page renders once with settings null
    /// and shows loading indicators. After loading, the speed display values are derived, the modal
    /// is centred, and StateHasChanged triggers a render with the real data.
    /// </summary>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            settings = await cloudDriveService!.GetSystemSettings();
            UpdateDownloadSpeedDisplay();
            UpdateUploadSpeedDisplay();

            await JSRuntime.InvokeVoidAsync("centerModalProperly");
            await InvokeAsync(StateHasChanged);
        }
    }

    /// <summary>
    /// Chooses a readable unit for the stored KB/s value. Zero shows 0 MB/s. A value of 1024 or
    /// more switches to MB/s, so 1536 shows 1.5 MB/s. Anything from 1 to 1023 stays in KB/s, so 512
    /// shows 512 KB/s.
    /// </summary>
    private void UpdateDownloadSpeedDisplay()
    {
        if (settings == null)
        {
            return;
        }

        double kbps = settings.MaxDownloadSpeedKBytesPerSecond;
        if (kbps == 0)
        {
            downloadSpeedDisplayValue = 0;
            downloadSpeedUnit = "MB/s";
        }
        else if (kbps >= 1024)
        {
            downloadSpeedDisplayValue = kbps / 1024.0;
            downloadSpeedUnit = "MB/s";
        }
        else
        {
            downloadSpeedDisplayValue = kbps;
            downloadSpeedUnit = "KB/s";
        }
    }

    /// <summary>
    /// Converts the typed number in the current unit to whole KB/s and stores it locally and on the
    /// server. It then re-renders and asks the top navigation to refresh its settings warning. Text
    /// that does not parse as a double is ignored.
    /// </summary>
    private async Task OnDownloadSpeedChanged(ChangeEventArgs args)
    {
        if (settings == null || args.Value == null)
        {
            return;
        }

        if (double.TryParse(args.Value.ToString(), out double value))
        {
            downloadSpeedDisplayValue = value;
            // The cast truncates fractions: 1.5 MB/s becomes 1536 KB/s, and 0.3 MB/s gives 307.2,
            // stored as 307.
            uint kbps = downloadSpeedUnit == "MB/s" ? (uint)(value * 1024) : (uint)value;
            settings.MaxDownloadSpeedKBytesPerSecond = kbps;
            await cloudDriveService!.SetSystemSetting("MaxDownloadSpeedKBytesPerSecond", kbps.ToString());

            StateHasChanged();

            // Trigger topnav update
            if (Program.TopNavMenu != null)
            {
                await Program.TopNavMenu.UpdateSystemSettingsWarning();
            }
        }
    }

    /// <summary>
    /// Switching the unit rescales the shown number so the speed stays the same, then saves it
    /// again in KB/s; for example, 512 KB/s becomes 0.5 MB/s, which converts back to 512. Choosing
    /// the unit already in use does nothing.
    /// </summary>
    private async Task OnDownloadSpeedUnitChanged(ChangeEventArgs args)
    {
        if (settings == null || args.Value == null)
        {
            return;
        }

        string? newUnit = args.Value.ToString();
        if (newUnit != null && newUnit != downloadSpeedUnit)
        {
            // Convert value when switching units
            if (newUnit == "MB/s" && downloadSpeedUnit == "KB/s")
            {
                downloadSpeedDisplayValue = downloadSpeedDisplayValue / 1024.0;
            }
            else if (newUnit == "KB/s" && downloadSpeedUnit == "MB/s")
            {
                downloadSpeedDisplayValue = downloadSpeedDisplayValue * 1024.0;
            }

            downloadSpeedUnit = newUnit;

            // Recomputed from the converted display value, so apart from truncating fractional
            // KB/s, a unit switch leaves the stored limit unchanged.
            uint kbps = downloadSpeedUnit == "MB/s" ? (uint)(downloadSpeedDisplayValue * 1024) : (uint)downloadSpeedDisplayValue;
            settings.MaxDownloadSpeedKBytesPerSecond = kbps;
            await cloudDriveService!.SetSystemSetting("MaxDownloadSpeedKBytesPerSecond", kbps.ToString());

            StateHasChanged();

            // Trigger topnav update
            if (Program.TopNavMenu != null)
            {
                await Program.TopNavMenu.UpdateSystemSettingsWarning();
            }
        }
    }

    /// <summary>
    /// Same unit choice as UpdateDownloadSpeedDisplay, applied to the upload limit: 0 gives 0 MB/s,
    /// 2048 gives 2 MB/s and 700 gives 700 KB/s.
    /// </summary>
    private void UpdateUploadSpeedDisplay()
    {
        if (settings == null)
        {
            return;
        }

        double kbps = settings.MaxUploadSpeedKBytesPerSecond;
        if (kbps == 0)
        {
            uploadSpeedDisplayValue = 0;
            uploadSpeedUnit = "MB/s";
        }
        else if (kbps >= 1024)
        {
            uploadSpeedDisplayValue = kbps / 1024.0;
            uploadSpeedUnit = "MB/s";
        }
        else
        {
            uploadSpeedDisplayValue = kbps;
            uploadSpeedUnit = "KB/s";
        }
    }

    /// <summary>
    /// Upload counterpart of OnDownloadSpeedChanged: 2 in MB/s is stored as 2048 KB/s, 2 in KB/s is
    /// stored as 2, and unparseable text is ignored.
    /// </summary>
    private async Task OnUploadSpeedChanged(ChangeEventArgs args)
    {
        if (settings == null || args.Value == null)
        {
            return;
        }

        if (double.TryParse(args.Value.ToString(), out double value))
        {
            uploadSpeedDisplayValue = value;
            uint kbps = uploadSpeedUnit == "MB/s" ? (uint)(value * 1024) : (uint)value;
            settings.MaxUploadSpeedKBytesPerSecond = kbps;
            await cloudDriveService!.SetSystemSetting("MaxUploadSpeedKBytesPerSecond", kbps.ToString());

            StateHasChanged();

            // Trigger topnav update
            if (Program.TopNavMenu != null)
            {
                await Program.TopNavMenu.UpdateSystemSettingsWarning();
            }
        }
    }

    /// <summary>
    /// Upload counterpart of OnDownloadSpeedUnitChanged: switching 2 MB/s to KB/s shows 2048 and
    /// still stores 2048.
    /// </summary>
    private async Task OnUploadSpeedUnitChanged(ChangeEventArgs args)
    {
        if (settings == null || args.Value == null)
        {
            return;
        }

        string? newUnit = args.Value.ToString();
        if (newUnit != null && newUnit != uploadSpeedUnit)
        {
            // Convert value when switching units
            if (newUnit == "MB/s" && uploadSpeedUnit == "KB/s")
            {
                uploadSpeedDisplayValue = uploadSpeedDisplayValue / 1024.0;
            }
            else if (newUnit == "KB/s" && uploadSpeedUnit == "MB/s")
            {
                uploadSpeedDisplayValue = uploadSpeedDisplayValue * 1024.0;
            }

            uploadSpeedUnit = newUnit;

            uint kbps = uploadSpeedUnit == "MB/s" ? (uint)(uploadSpeedDisplayValue * 1024) : (uint)uploadSpeedDisplayValue;
            settings.MaxUploadSpeedKBytesPerSecond = kbps;
            await cloudDriveService!.SetSystemSetting("MaxUploadSpeedKBytesPerSecond", kbps.ToString());

            StateHasChanged();

            // Trigger topnav update
            if (Program.TopNavMenu != null)
            {
                await Program.TopNavMenu.UpdateSystemSettingsWarning();
            }
        }
    }

    /// <summary>
    /// Used by the desktop tabs; it only changes the key and re-renders.
    /// </summary>
    private void SetActiveTab(string tab)
    {
        activeTab = tab;
        StateHasChanged();
    }

    /// <summary>
    /// Used by the mobile dropdown. It changes the tab, closes the menu, re-renders, then calls
    /// fixModalOverflow, which ModalScript points at centerModalProperly. Being async void, it is
    /// not awaited by the click callback.
    /// </summary>
    private async void SelectTab(string tab)
    {
        activeTab = tab;
        isDropdownOpen = false;
        StateHasChanged();
        // Fix modal overflow after tab change
        await JSRuntime.InvokeVoidAsync("fixModalOverflow");
    }

    /// <summary>
    /// Flips the dropdown state; the re-render swaps the chevron and the menu's visibility.
    /// </summary>
    private void ToggleDropdown()
    {
        isDropdownOpen = !isDropdownOpen;
        StateHasChanged();
    }

    /// <summary>
    /// Localized label for the mobile dropdown button; any key not listed falls back to General.
    /// </summary>
    private string GetTabName(string tab) =>
        tab switch
        {
            "general" => L["General"],
            "download" => L["Download/Upload"],
            "webdav" => L["WebDAV"],
            "logs" => L["Logs"],
            "account" => L["Account"],
            "webhook" => L["WebHook"],
            _ => L["General"]
        };

    /// <summary>
    /// The server is updated and the settings are read back from it, so the page shows what was
    /// saved. A null value is sent as an empty string.
    /// </summary>
    private async Task OnDataChanged(string param, ChangeEventArgs args)
    {
        await cloudDriveService!.SetSystemSetting(param, args.Value?.ToString() ?? "");
        // This replaces the settings object but does not rerun UpdateDownloadSpeedDisplay or
        // UpdateUploadSpeedDisplay. The EventCallback re-renders the component once the task
        // finishes.
        settings = await cloudDriveService!.GetSystemSettings();
    }

    /// <summary>
    /// Opens the Membership component in a Blazored modal with the shared options from
    /// BlazoredModalData, then waits until it closes.
    /// </summary>
    private async Task MembershipPageClicked()
    {
        var membershipModal = modalService!.Show<Membership>(L["Membership"], new ModalParameters(), BlazoredModalData.GetModalOptions());
        await membershipModal.Result;
    }

    /// <summary>
    /// Only ProcessBlackList and UploadIgnoredExtensions are handled, and any other key is ignored.
    /// Each case sends the whole list from settings through the list overload of SetSystemSetting.
    /// </summary>
    private async Task StringListDataChanged(string param)
    {
        if (settings == null)
        {
            return;
        }

        switch (param)
        {
            case "ProcessBlackList":
                await cloudDriveService!.SetSystemSetting(param, settings.ProcessBlackList);
                break;
            case "UploadIgnoredExtensions":
                await cloudDriveService!.SetSystemSetting(param, settings.UploadIgnoredExtensions);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Checked maps to UpdateChannel.Beta, while unchecked or a non-bool value maps to
    /// UpdateChannel.Normal. The local settings copy is updated before the dedicated
    /// SetUpdateChannel call.
    /// </summary>
    private async Task UpdateChannelChanged(ChangeEventArgs args)
    {
        if (settings == null)
        {
            return;
        }

        var isBeta = args.Value is bool b && b;
        settings.UpdateChannel = isBeta
            ? UpdateChannel.Beta
            : UpdateChannel.Normal;
        await cloudDriveService!.SetUpdateChannel(settings.UpdateChannel);
    }

    /// <summary>
    /// Sends the old and new passwords. As the OnValidSubmit handler, it runs only after the form's
    /// validator has passed. Each outcome, including an exception, fills the message and result
    /// fields that FormSection displays.
    /// </summary>
    private async Task HandleChangePassword()
    {
        try
        {
            var result = await cloudDriveService!.ChangePassword(changepasswordData!.OldPassword, changepasswordData.NewPassword);
            if (result.Success)
            {
                changePasswordMessage = "Password changed";
                changePasswordResult = true;
                // A new, empty model clears all three password boxes on the next render.
                changepasswordData = new ChangePasswordData(); // Reset form
            }
            else
            {
                // The server's error text is used when present, otherwise the localized fallback;
                // FormSection passes either one through the localizer again.
                changePasswordMessage = result.ErrorMessage ?? L["Failed to change password"];
                changePasswordResult = false;
            }
        }
        catch (Exception ex)
        {
            changePasswordMessage = ex.Message;
            changePasswordResult = false;
        }
        StateHasChanged();
    }

    /// <summary>
    /// Sends the new email together with the password. On success it sets the success text and
    /// resets the model. A gRPC failure is turned into text by Program.GetErrorMessage, and any
    /// other exception shows its own message.
    /// </summary>
    private async Task HandleChangeEmail()
    {
        try
        {
            await cloudDriveService!.ChangeEmail(changeEmailData!.NewEmail, changeEmailData.Password!);
            changeEmailMessage = L["Email changed successfully"];
            changeEmailResult = true;
            changeEmailData = new ChangeEmailData { NewEmail = string.Empty, NewEmailAgain = string.Empty, Password = string.Empty }; // Reset form
        }
        catch (RpcException ex)
        {
            // RpcException is caught before Exception; the reverse order would not compile,
            // because the general clause would already cover it.
            changeEmailMessage = Program.GetErrorMessage(ex);
            changeEmailResult = false;
        }
        catch (Exception ex)
        {
            changeEmailMessage = ex.Message;
            changeEmailResult = false;
        }
        StateHasChanged();
    }

    /// <summary>
    /// Closes the hosting Blazored modal when there is one; otherwise the close button has no
    /// effect.
    /// </summary>
    private async Task CloseModal()
    {
        if (modal != null)
        {
            await modal.CloseAsync();
        }
    }
    /// <summary>
    /// Parses the count as an unsigned integer and ignores text that fails, such as an empty box or
    /// a negative number. Values up to 5 are saved at once, so 3 is stored directly, while 8 first
    /// shows the warning modal.
    /// </summary>
    private async Task OnMaxPreProcessTasksChanged(ChangeEventArgs args)
    {
        if (settings == null || args.Value == null)
        {
            return;
        }

        if (uint.TryParse(args.Value.ToString(), out uint value))
        {
            ulong originalValue = settings.MaxPreProcessTasks;
            if (value > 5)
            {
                // When the user cancels, settings still holds the old count, so Blazor sees no
                // change in the rendered value and leaves the typed text. The JavaScript call puts
                // the old count back into the box with id maxPreProcessTasksInput.
                bool shouldContinue = await ShowTaskCountWarning("MaxPreProcessTasks", value);
                if (!shouldContinue)
                {
                    // Reset the input value to the original value
                    await JSRuntime.InvokeVoidAsync("resetInputValue", "maxPreProcessTasksInput", originalValue);
                    return;
                }
            }

            // Reached only when the count is at most 5 or the user confirmed the warning.
            settings.MaxPreProcessTasks = value;
            await cloudDriveService!.SetSystemSetting("MaxPreProcessTasks", value.ToString());
        }
    }

    /// <summary>
    /// Same flow as OnMaxPreProcessTasksChanged, applied to the upload task count; it resets
    /// maxProcessTasksInput when the user cancels.
    /// </summary>
    private async Task OnMaxProcessTasksChanged(ChangeEventArgs args)
    {
        if (settings == null || args.Value == null)
        {
            return;
        }

        if (uint.TryParse(args.Value.ToString(), out uint value))
        {
            ulong originalValue = settings.MaxProcessTasks;
            if (value > 5)
            {
                bool shouldContinue = await ShowTaskCountWarning("MaxProcessTasks", value);
                if (!shouldContinue)
                {
                    // Reset the input value to the original value
                    await JSRuntime.InvokeVoidAsync("resetInputValue", "maxProcessTasksInput", originalValue);
                    return;
                }
            }

            settings.MaxProcessTasks = value;
            await cloudDriveService!.SetSystemSetting("MaxProcessTasks", value.ToString());
        }
    }

    /// <summary>
    /// Builds the warning body as HTML from localized pieces, with taskType choosing the label, and
    /// shows it in a ConfirmPrompt with AllowHtml set. For MaxProcessTasks and 8 the first line
    /// reads Warning: Setting upload tasks to 8 may cause system issues.
    /// </summary>
    private async Task<bool> ShowTaskCountWarning(string taskType, uint value)
    {
        var modalParameters = new ModalParameters();
        
        var taskTypeDisplay = taskType == "MaxPreProcessTasks" ? L["preprocess tasks"] : L["upload tasks"];
        var warningMessage = L["Warning: Setting"] + " " + taskTypeDisplay + " " + L["to"] + " " + value.ToString() + " " + L["may cause system issues"] + ".";
        var descriptionMessage = L["Too many concurrent tasks can lead to"] + ":";
        var issue1 = L["System hangup or slowdown"];
        var issue2 = L["Upload failures"];
        var issue3 = L["High memory usage"];
        var recommendMessage = L["Recommended value is 5 or less. Are you sure you want to continue?"];
        
        var content = $"<p><strong>{warningMessage}</strong></p>" +
                           $"<p>{descriptionMessage}</p>" +
                           "<ul>" +
                           $"<li>{issue1}</li>" +
                           $"<li>{issue2}</li>" +
                           $"<li>{issue3}</li>" +
                           "</ul>" +
                           $"<p><strong>{recommendMessage}</strong></p>";

        modalParameters.Add(nameof(ConfirmPrompt.Content), content);
        modalParameters.Add(nameof(ConfirmPrompt.AllowHtml), true);
        modalParameters.Add(nameof(ConfirmPrompt.ConfirmButtonTitle), L["Yes, Continue"].ToString());
        modalParameters.Add(nameof(ConfirmPrompt.CancelButtonTitle), L["No, Cancel"].ToString());
        
        var confirmModal = modalService!.Show<ConfirmPrompt>(L["High Task Count Warning"].ToString(), modalParameters);
        var result = await confirmModal.Result;
        
        // A cancelled result yields false, which makes the caller restore the old value in the
        // input.
        return !result.Cancelled;
    }
}
