/*
 * Renders a Blazor editor for one Backup's rules: a settings card, a full-scan and schedule card,
 * and a file filter rules card, with an Apply button when shown in a modal. Checkboxes and selects
 * for scalar settings write straight into the Backup parameter as the user edits. Filter rules and
 * time schedules are first converted into the editable FileBackupRuleView and TimeScheduleView
 * lists in OnInitialized, and they reach Backup only when SaveChanges copies them back.
 * UpdateChanges runs SaveChanges, sends Backup through cloudDriveService.BackupUpdate, and then
 * closes the modal. Whenever a file completion rule other than None is set, the delete rule is
 * forced to Keep.
 */
using CloudDriveSrv.Protos;
using CloudDriveWasm.Client;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using System.Globalization;
using System.Linq.Expressions;

namespace CloudDriveWasm.Pages;
/// <summary>
/// Renders its markup by hand in BuildRenderTree instead of from a template, so each element's
/// sequence number is a literal in the code below.
/// </summary>
public class BackupRules : ComponentBase
{
    /// <summary>
    /// Editable form of one FileBackupRule: whichever single pattern field the rule has set becomes
    /// the pair Pattern and Value, and ToFileNameRule rebuilds the rule from them.
    /// </summary>
    public class FileBackupRuleView
    {
        public bool IsEnabled { get; set; }
        /// <summary>
        /// Holds "BlackList" or "WhiteList" as text, the same values the list-type
        /// InputSelect&lt;string&gt; offers, and is turned back into a bool only in ToFileNameRule.
        /// </summary>
        public string IsBlackList { get; set; }
        public bool ApplyToFolder { get; set; }
        /// <summary>
        /// One of "Regex", "Extensions", "FileNames" or "MinSize"; it chooses which FileBackupRule
        /// field Value is written to.
        /// </summary>
        public string Pattern { get; set; }
        /// <summary>
        /// Raw text from the input box; for MinSize it must be a decimal number that ulong.Parse
        /// accepts.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Defaults used by the add button: an enabled blacklist rule on Extensions with an empty
        /// value. AddFileBackupRule compares against exactly this Pattern and Value pair.
        /// </summary>
        public FileBackupRuleView()
        {
            IsEnabled = true;
            IsBlackList = "BlackList";
            ApplyToFolder = false;
            Pattern = "Extensions";
            Value = "";
        }

        public FileBackupRuleView(FileBackupRule rule)
        {
            IsEnabled = rule.IsEnabled;
            IsBlackList = rule.IsBlackList ? "BlackList" : "WhiteList";
            ApplyToFolder = rule.ApplyToFolder;
            // The checks run in a fixed order, so a rule with more than one pattern field set
            // loads as the first match. For example, a rule with both Regex and Extensions set
            // loads as Regex, and saving it then keeps only the Regex.
            if (rule.HasRegex)
            {
                Pattern = "Regex";
                Value = rule.Regex;
            }
            else if (rule.HasExtensions)
            {
                Pattern = "Extensions";
                Value = rule.Extensions;
            }
            else if (rule.HasFileNames)
            {
                Pattern = "FileNames";
                Value = rule.FileNames;
            }
            else if (rule.HasMinSize)
            {
                Pattern = "MinSize";
                // Written in plain decimal digits, so ToFileNameRule can parse it back with
                // ulong.Parse unchanged.
                Value = rule.MinSize.ToString();
            }
            else
            {
                // A rule with no pattern field set loads as an empty Extensions rule, and saving
                // it writes Extensions = "" back.
                Pattern = "Extensions";
                Value = "";
            }
        }

        /// <summary>
        /// Builds a new FileBackupRule on each call rather than changing the one it was loaded
        /// from, and sets at most one pattern field.
        /// </summary>
        public FileBackupRule ToFileNameRule()
        {
            // Any IsBlackList text other than exactly "BlackList" saves as a whitelist rule.
            var rule = new FileBackupRule { IsEnabled = IsEnabled, ApplyToFolder = ApplyToFolder, IsBlackList = IsBlackList == "BlackList" };
            // A Pattern outside the four cases sets no pattern field, so the saved rule carries
            // only the flags.
            switch (Pattern)
            {
                case "Regex": rule.Regex = Value; break;
                case "Extensions": rule.Extensions = Value; break;
                case "FileNames": rule.FileNames = Value; break;
                // ulong.Parse throws for empty, signed or non-digit text such as "", "-1" or
                // "1KB". The exception leaves ToFileNameRule and stops SaveChanges before Backup
                // is touched.
                case "MinSize": rule.MinSize = ulong.Parse(Value); break;
            }
            return rule;
        }
    }

    /// <summary>
    /// Editable form of one TimeSchedule: a time of day held in a DateTime, plus a day-of-week
    /// filter kept as a map from day number to checked state.
    /// </summary>
    public class TimeScheduleView
    {
        public bool IsEnabled { get; set; }
        /// <summary>
        /// Only Hour, Minute and Second are read back. The date part matters only to the duplicate
        /// check in AddTimeSchedule.
        /// </summary>
        public DateTime Time { get; set; }
        public bool EnableDaysOfWeek { get; set; }
        /// <summary>
        /// Keys 0 to 6 match the positions in DayNames, so 0 is Sun. The default constructor always
        /// creates all seven keys, which the render loop's indexer depends on.
        /// </summary>
        public Dictionary<uint, bool> DaysOfWeek { get; set; }

        public TimeScheduleView()
        {
            IsEnabled = true;
            // Midnight today, so a new schedule starts at 00:00:00.
            Time = DateTime.Today;
            EnableDaysOfWeek = false;
            DaysOfWeek = new Dictionary<uint, bool> { { 0, true }, { 1, true }, { 2, true }, { 3, true }, { 4, true }, { 5, true }, { 6, true } };
        }

        /// <summary>
        /// Chains to the default constructor so that all seven DaysOfWeek keys exist before they
        /// are reset below.
        /// </summary>
        public TimeScheduleView(TimeSchedule schedule) : this()
        {
            IsEnabled = schedule.IsEnabled;
            var today = DateTime.Today;
            // The uint parts are cast to int and checked by the DateTime constructor, which throws
            // ArgumentOutOfRangeException for values such as Hour 24 or Minute 60.
            Time = new DateTime(today.Year, today.Month, today.Day, (int)schedule.Hour, (int)schedule.Minute, (int)schedule.Second);
            // Loops over a copied list of keys, so the loop reads a fixed snapshot while it writes
            // values into the dictionary.
            foreach (var i in DaysOfWeek.Keys.ToList())
            {
                DaysOfWeek[i] = false;
            }
            // A missing DaysOfWeek message means there is no day filter. All seven boxes then stay
            // unchecked, and a user who turns the filter on starts with no days picked.
            if (schedule.DaysOfWeek == null)
            {
                EnableDaysOfWeek = false;
            }
            else
            {
                EnableDaysOfWeek = true;
                foreach (var i in schedule.DaysOfWeek.DaysOfWeek_)
                {
                    // The indexer set adds any day number outside 0 to 6 as a new key. The seven
                    // checkboxes never show such a key, but ToTimeSchedule still writes it back.
                    DaysOfWeek[i] = true;
                }
            }
        }

        /// <summary>
        /// Example: Time 08:30:00 with EnableDaysOfWeek on and only keys 1 and 3 checked gives Hour
        /// 8, Minute 30, Second 0 and DaysOfWeek_ [1, 3].
        /// </summary>
        public TimeSchedule ToTimeSchedule()
        {
            var schedule = new TimeSchedule { IsEnabled = IsEnabled, Hour = (uint)Time.Hour, Minute = (uint)Time.Minute, Second = (uint)Time.Second };
            // With the filter on but no day checked, the result carries an empty DaysOfWeek
            // message rather than null. This differs from the filter-off case below.
            if (EnableDaysOfWeek)
            {
                schedule.DaysOfWeek = new DaysOfWeek();
                foreach (var day in DaysOfWeek)
                {
                    if (day.Value)
                    {
                        schedule.DaysOfWeek.DaysOfWeek_.Add(day.Key);
                    }
                }
            }
            else
            {
                schedule.DaysOfWeek = null;
            }
            return schedule;
        }
    }

    /// <summary>
    /// Index i labels day key i in the schedule editor. The strings are also the localizer keys for
    /// those labels.
    /// </summary>
    private static readonly string[] DayNames = { "Sun", "Mon", "Tue", "Wed", "Thu", "Fri", "Sat" };

    /// <summary>
    /// Every visible string is looked up here by its English text. The (string) casts below take
    /// the localized value.
    /// </summary>
    [Inject]
    private IStringLocalizer<BackupManagement> L { get; set; }

    [Inject]
    CloudDriveService cloudDriveService { get; set; }

    [CascadingParameter]
    private Blazored.Modal.BlazoredModalInstance modal { get; set; }

    /// <summary>
    /// Edited in place: the settings bindings change this object immediately, while rules and
    /// schedules change only in SaveChanges.
    /// </summary>
    [Parameter]
    public Backup Backup { get; set; }

    /// <summary>
    /// Decides whether the Apply button is rendered and whether UpdateChanges closes the modal. The
    /// modal instance is used only when this is true.
    /// </summary>
    [Parameter]
    public bool IsModal { get; set; }

    /// <summary>
    /// Staged copies of the rules and schedules, built in OnInitialized. The add and remove
    /// handlers change only these lists, not Backup.
    /// </summary>
    List<FileBackupRuleView> fileBackupRuleViews;
    List<TimeScheduleView> timeScheduleViews;

    /// <summary>
    /// Each card builder uses its own block of sequence numbers (100s, 200s, 400s) so the numbers
    /// stay unique and rise in source order across the whole render tree. The numbers inside loops
    /// repeat on each pass, as Blazor expects for a loop body.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "h5");
        builder.AddContent(1, Backup.SourcePath);
        builder.CloseElement();

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "card mb-3");
        builder.AddAttribute(4, "style", "overflow: auto; max-width: 85vw; max-height: 60vh");
        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "d-flex flex-wrap");
        builder.AddAttribute(7, "style", "overflow:auto; max-height:60vh");
        BuildBackupRulesCard(builder);
        BuildFullScanRulesCard(builder);
        BuildFileFilterRulesCard(builder);
        builder.CloseElement();
        builder.CloseElement();

        // Outside modal mode there is no Apply button, so staged rule and schedule edits reach
        // Backup only when SaveChanges or UpdateChanges is called on the component.
        if (IsModal)
        {
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "style", "float: right; margin-right: 10px");
            builder.OpenElement(10, "button");
            builder.AddAttribute(11, "class", "btn btn-primary");
            builder.AddAttribute(12, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, UpdateChanges));
            builder.AddContent(13, (string)L["Apply"]);
            builder.CloseElement();
            builder.CloseElement();
        }
    }

    /// <summary>
    /// The scalar settings in this card bind directly to Backup, so their changes take effect on
    /// Backup before any Apply.
    /// </summary>
    private void BuildBackupRulesCard(RenderTreeBuilder builder)
    {
        builder.OpenElement(100, "div");
        builder.AddAttribute(101, "class", "card mb-2");
        builder.AddAttribute(102, "style", "width: 400px; margin-right: 5px");

        builder.OpenElement(103, "div");
        builder.AddAttribute(104, "class", "card-header d-flex justify-content-between align-items-center");
        builder.OpenElement(105, "span");
        builder.AddAttribute(106, "class", "account-info-title");
        builder.AddMarkupContent(107, "<i class=\"fas fa-eye\"></i>");
        builder.AddContent(108, (string)L["Backup Rules"]);
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(109, "div");
        builder.AddAttribute(110, "class", "card-body");

        builder.OpenElement(111, "div");
        builder.AddAttribute(112, "class", "form-check mb-3");
        builder.OpenComponent<InputCheckbox>(113);
        builder.AddAttribute(114, "id", "fileSystemWatchEnabled");
        builder.AddAttribute(115, "class", "form-check-input");
        builder.AddAttribute(116, "Value", Backup.FileSystemWatchEnabled);
        builder.AddAttribute(117, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => Backup.FileSystemWatchEnabled = value));
        // InputBase components need ValueExpression alongside Value and ValueChanged; it is what
        // an @bind-Value would normally generate.
        builder.AddAttribute(118, "ValueExpression", (Expression<Func<bool>>)(() => Backup.FileSystemWatchEnabled));
        builder.CloseComponent();
        builder.OpenElement(119, "label");
        builder.AddAttribute(120, "for", "fileSystemWatchEnabled");
        builder.AddAttribute(121, "class", "form-check-label");
        builder.AddContent(122, (string)L["File System Watch"]);
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(123, "div");
        builder.AddAttribute(124, "class", "form-group mb-3");
        builder.OpenElement(125, "label");
        builder.AddAttribute(126, "for", "fileCompletionRule");
        builder.AddAttribute(127, "class", "form-label");
        builder.AddContent(128, (string)L["SourceFileAfterBackup"]);
        // Only the two deleting completion rules get a warning icon; None and any other value
        // render just the label.
        switch (Backup.FileCompletionRule)
        {
            case FileCompletionRule.DeleteSource:
                builder.OpenElement(129, "i");
                builder.AddAttribute(130, "class", "fas fa-exclamation-triangle text-warning ms-1");
                builder.AddAttribute(131, "title", (string)L["Warning: Source file will be deleted after backup"]);
                builder.CloseElement();
                break;
            case FileCompletionRule.DeleteSourceAndEmptyFolder:
                builder.OpenElement(132, "i");
                builder.AddAttribute(133, "class", "fas fa-exclamation-triangle text-warning ms-1");
                builder.AddAttribute(134, "title", (string)L["Warning: Source file and empty folders will be deleted after backup"]);
                builder.CloseElement();
                break;
        }
        builder.CloseElement();
        builder.OpenElement(135, "select");
        builder.AddAttribute(136, "id", "fileCompletionRule");
        builder.AddAttribute(137, "class", "form-control");
        // Reads through the _fileCompletionRule wrapper. Changes come back through
        // HandleFileCompletionRuleChanged rather than a binder, so the delete rule can be adjusted
        // in the same step.
        builder.AddAttribute(138, "value", _fileCompletionRule);
        builder.AddAttribute(139, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, HandleFileCompletionRuleChanged));
        // Each option's value is the enum name, the same text Enum.TryParse reads back in
        // HandleFileCompletionRuleChanged. The localizer key is that name too.
        foreach (object completionRule in Enum.GetValues(typeof(FileCompletionRule)))
        {
            builder.OpenElement(140, "option");
            builder.AddAttribute(141, "value", completionRule);
            builder.AddContent(142, (string)L[completionRule.ToString()]);
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(143, "div");
        builder.AddAttribute(144, "class", "form-group mb-3");
        builder.OpenElement(145, "label");
        builder.AddAttribute(146, "for", "fileDeleteRule");
        builder.AddAttribute(147, "class", "form-label");
        builder.AddContent(148, (string)L["Dest Action On Src Deleted"]);
        if (Backup.FileCompletionRule != FileCompletionRule.None)
        {
            builder.OpenElement(149, "i");
            builder.AddAttribute(150, "class", "fas fa-info-circle text-info ms-1");
            builder.AddAttribute(151, "title", (string)L["This option is set to Keep because source files will be deleted after backup"]);
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.OpenElement(152, "select");
        builder.AddAttribute(153, "id", "fileDeleteRule");
        builder.AddAttribute(154, "class", "form-control");
        // Locked whenever a completion rule other than None is set. OnParametersSetAsync and
        // HandleFileCompletionRuleChanged then hold the value at Keep.
        builder.AddAttribute(155, "disabled", Backup.FileCompletionRule != FileCompletionRule.None);
        builder.AddAttribute(156, "value", BindConverter.FormatValue(Backup.FileDeleteRule));
        // The binder converts the selected option text back to a FileDeleteRule and only then
        // assigns it. This is the form an @bind on a select would generate.
        builder.AddAttribute(157, "onchange", EventCallback.Factory.CreateBinder<FileDeleteRule>(this, value => Backup.FileDeleteRule = value, Backup.FileDeleteRule));
        // Tells the renderer that this onchange handler updates the element's value attribute,
        // matching what @bind generates, so the diff does not overwrite what the browser already
        // shows.
        builder.SetUpdatesAttributeName("value");
        foreach (object deleteRule in Enum.GetValues(typeof(FileDeleteRule)))
        {
            builder.OpenElement(158, "option");
            builder.AddAttribute(159, "value", deleteRule);
            builder.AddContent(160, (string)L[deleteRule.ToString()]);
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(161, "div");
        builder.AddAttribute(162, "class", "form-group mb-3");
        builder.OpenElement(163, "label");
        builder.AddAttribute(164, "for", "fileReplaceRule");
        builder.AddAttribute(165, "class", "form-label");
        builder.AddContent(166, (string)L["Dest Action On Src Replaced"]);
        builder.CloseElement();
        builder.OpenElement(167, "select");
        builder.AddAttribute(168, "id", "fileReplaceRule");
        builder.AddAttribute(169, "class", "form-control");
        builder.AddAttribute(170, "value", BindConverter.FormatValue(Backup.FileReplaceRule));
        builder.AddAttribute(171, "onchange", EventCallback.Factory.CreateBinder<FileReplaceRule>(this, value => Backup.FileReplaceRule = value, Backup.FileReplaceRule));
        builder.SetUpdatesAttributeName("value");
        foreach (object replaceRule in Enum.GetValues(typeof(FileReplaceRule)))
        {
            builder.OpenElement(172, "option");
            builder.AddAttribute(173, "value", replaceRule);
            builder.AddContent(174, (string)L[replaceRule.ToString()]);
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Full-scan options bind directly to Backup, while the schedule list edits the staged
    /// timeScheduleViews.
    /// </summary>
    private void BuildFullScanRulesCard(RenderTreeBuilder builder)
    {
        builder.OpenElement(200, "div");
        builder.AddAttribute(201, "class", "card mb-2");
        builder.AddAttribute(202, "style", "width: 400px; margin-right: 5px");

        builder.OpenElement(203, "div");
        builder.AddAttribute(204, "class", "card-header d-flex justify-content-between align-items-center");
        builder.OpenElement(205, "span");
        builder.AddAttribute(206, "class", "account-info-title");
        builder.AddMarkupContent(207, "<i class=\"fas fa-magnifying-glass\"></i>");
        builder.AddContent(208, (string)L["Full Scan Rules"]);
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(209, "div");
        builder.AddAttribute(210, "class", "card-body");

        builder.OpenElement(211, "div");
        builder.AddAttribute(212, "class", "form-check mb-3");
        builder.OpenComponent<InputCheckbox>(213);
        builder.AddAttribute(214, "id", "forceWalkingThroughOnStart");
        builder.AddAttribute(215, "class", "form-check-input");
        builder.AddAttribute(216, "Value", Backup.ForceWalkingThroughOnStart);
        builder.AddAttribute(217, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => Backup.ForceWalkingThroughOnStart = value));
        builder.AddAttribute(218, "ValueExpression", (Expression<Func<bool>>)(() => Backup.ForceWalkingThroughOnStart));
        builder.CloseComponent();
        builder.OpenElement(219, "label");
        builder.AddAttribute(220, "for", "forceWalkingThroughOnStart");
        builder.AddAttribute(221, "class", "form-check-label");
        builder.AddContent(222, (string)L["Force Scan On Start"]);
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(223, "div");
        builder.AddAttribute(224, "class", "form-group mb-3");
        builder.OpenElement(225, "label");
        builder.AddAttribute(226, "for", "walkingThroughIntervalSecs");
        builder.AddAttribute(227, "class", "form-label");
        builder.AddContent(228, (string)L["Auto Scan Interval(secs)(0: never)"]);
        builder.CloseElement();
        builder.OpenComponent<InputNumber<long>>(229);
        builder.AddAttribute(230, "id", "walkingThroughIntervalSecs");
        builder.AddAttribute(231, "class", "form-control");
        // Per the label text, 0 means no automatic scan.
        builder.AddAttribute(232, "Value", Backup.WalkingThroughIntervalSecs);
        builder.AddAttribute(233, "ValueChanged", EventCallback.Factory.Create<long>(this, value => Backup.WalkingThroughIntervalSecs = value));
        builder.AddAttribute(234, "ValueExpression", (Expression<Func<long>>)(() => Backup.WalkingThroughIntervalSecs));
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(235, "div");
        builder.AddAttribute(236, "class", "form-check mb-3 d-flex justify-content-between align-items-center");
        builder.OpenElement(237, "span");
        builder.OpenElement(238, "input");
        builder.AddAttribute(239, "type", "checkbox");
        builder.AddAttribute(240, "id", "enableSchedule");
        builder.AddAttribute(241, "class", "form-check-input");
        // Uses a plain input with a binder rather than InputCheckbox. Its value drives the
        // disabled state of the add button and of every schedule control below.
        builder.AddAttribute(242, "checked", BindConverter.FormatValue(Backup.IsTimeSchedulesEnabled));
        builder.AddAttribute(243, "onchange", EventCallback.Factory.CreateBinder(this, value => Backup.IsTimeSchedulesEnabled = value, Backup.IsTimeSchedulesEnabled));
        builder.SetUpdatesAttributeName("checked");
        builder.CloseElement();
        builder.OpenElement(244, "label");
        builder.AddAttribute(245, "for", "enableSchedule");
        builder.AddAttribute(246, "class", "form-check-label");
        builder.AddContent(247, (string)L["Schedule"]);
        builder.CloseElement();
        builder.CloseElement();
        builder.OpenElement(248, "button");
        builder.AddAttribute(249, "class", "btn btn-sm btn-primary");
        builder.AddAttribute(250, "alt", (string)L["Add"]);
        builder.AddAttribute(251, "title", (string)L["Add"]);
        builder.AddAttribute(252, "disabled", !Backup.IsTimeSchedulesEnabled);
        builder.AddAttribute(253, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, AddTimeSchedule));
        builder.AddMarkupContent(254, "<i class=\"fas fa-plus\"></i>");
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(255, "div");
        builder.AddAttribute(256, "style", "max-height:34vh; overflow:auto");
        if (timeScheduleViews != null)
        {
            foreach (var scheduleView in timeScheduleViews)
            {
                // Each schedule card binds to the view object captured by this foreach iteration,
                // so each handler edits its own schedule.
                builder.OpenElement(257, "div");
                builder.AddAttribute(258, "class", "card");

                builder.OpenElement(259, "p");
                builder.AddAttribute(260, "class", "d-flex justify-content-between align-items-center");
                builder.OpenElement(261, "span");
                builder.OpenElement(262, "input");
                builder.AddAttribute(263, "type", "checkbox");
                builder.AddAttribute(264, "disabled", !Backup.IsTimeSchedulesEnabled);
                builder.AddAttribute(265, "checked", BindConverter.FormatValue(scheduleView.IsEnabled));
                builder.AddAttribute(266, "onchange", EventCallback.Factory.CreateBinder(this, value => scheduleView.IsEnabled = value, scheduleView.IsEnabled));
                builder.SetUpdatesAttributeName("checked");
                builder.CloseElement();
                builder.OpenElement(267, "label");
                builder.AddAttribute(268, "for", "time");
                builder.AddContent(269, (string)L["Time"]);
                builder.CloseElement();
                builder.OpenElement(270, "input");
                builder.AddAttribute(271, "type", "time");
                builder.AddAttribute(272, "id", "time");
                builder.AddAttribute(273, "disabled", !scheduleView.IsEnabled);
                // Formats and parses with "HH:mm:ss" in the invariant culture, so the value
                // round-trips with seconds. Parsing text that holds only a time gives a DateTime
                // whose date part is not used later, because only the time fields are saved.
                builder.AddAttribute(274, "value", BindConverter.FormatValue(scheduleView.Time, "HH:mm:ss", CultureInfo.InvariantCulture));
                builder.AddAttribute(275, "onchange", EventCallback.Factory.CreateBinder(this, value => scheduleView.Time = value, scheduleView.Time, "HH:mm:ss", CultureInfo.InvariantCulture));
                builder.SetUpdatesAttributeName("value");
                builder.CloseElement();
                builder.CloseElement();
                builder.OpenElement(276, "span");
                builder.OpenElement(277, "button");
                builder.AddAttribute(278, "class", "btn btn-sm btn-danger");
                builder.AddAttribute(279, "alt", (string)L["Remove"]);
                builder.AddAttribute(280, "title", (string)L["Remove"]);
                builder.AddAttribute(281, "disabled", !Backup.IsTimeSchedulesEnabled);
                // Removes by reference, because TimeScheduleView does not override Equals, so
                // schedules at the same time are told apart.
                builder.AddAttribute(282, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => RemoveTimeSchedule(scheduleView)));
                builder.AddMarkupContent(283, "<i class=\"fas fa-trash-alt\"></i>");
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(284, "p");
                builder.OpenElement(285, "span");
                builder.OpenElement(286, "input");
                builder.AddAttribute(287, "type", "checkbox");
                builder.AddAttribute(288, "id", "everyday");
                builder.AddAttribute(289, "disabled", !Backup.IsTimeSchedulesEnabled || !scheduleView.IsEnabled);
                builder.AddAttribute(290, "checked", BindConverter.FormatValue(scheduleView.EnableDaysOfWeek));
                builder.AddAttribute(291, "onchange", EventCallback.Factory.CreateBinder(this, value => scheduleView.EnableDaysOfWeek = value, scheduleView.EnableDaysOfWeek));
                builder.SetUpdatesAttributeName("checked");
                builder.CloseElement();
                builder.OpenElement(292, "label");
                builder.AddAttribute(293, "for", "everyday");
                builder.AddContent(294, (string)L["Days of Week"]);
                builder.CloseElement();
                builder.CloseElement();
                // The day checkboxes are rendered only while the filter is on. Their checked
                // states stay in the dictionary while it is off, but ToTimeSchedule ignores them
                // then.
                if (scheduleView.EnableDaysOfWeek)
                {
                    builder.OpenElement(295, "p");
                    for (uint day = 0; day < DayNames.Length; day++)
                    {
                        // A for loop shares one variable across passes, so the lambdas must
                        // capture this per-pass copy. Capturing day itself would leave every
                        // handler reading 7 after the loop ends, which is not a key in the
                        // dictionary.
                        var currentDay = day;
                        builder.OpenElement(296, "input");
                        builder.AddAttribute(297, "type", "checkbox");
                        builder.AddAttribute(298, "id", $"day{currentDay}");
                        builder.AddAttribute(299, "disabled", !Backup.IsTimeSchedulesEnabled || !scheduleView.IsEnabled);
                        // Indexing always finds keys 0 to 6 because the TimeScheduleView
                        // constructors create them.
                        builder.AddAttribute(300, "checked", BindConverter.FormatValue(scheduleView.DaysOfWeek[currentDay]));
                        builder.AddAttribute(301, "onchange", EventCallback.Factory.CreateBinder(this, value => scheduleView.DaysOfWeek[currentDay] = value, scheduleView.DaysOfWeek[currentDay]));
                        builder.SetUpdatesAttributeName("checked");
                        builder.CloseElement();
                        builder.OpenElement(302, "label");
                        builder.AddAttribute(303, "for", $"day{currentDay}");
                        builder.AddContent(304, (string)L[DayNames[currentDay]]);
                        builder.CloseElement();
                    }
                    builder.CloseElement();
                }
                builder.CloseElement();

                builder.CloseElement();
            }
        }
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Edits the staged fileBackupRuleViews list. Nothing here writes to Backup.FileBackupRules.
    /// </summary>
    private void BuildFileFilterRulesCard(RenderTreeBuilder builder)
    {
        builder.OpenElement(400, "div");
        builder.AddAttribute(401, "class", "card mb-2");
        builder.AddAttribute(402, "style", "width: 400px; margin-right: 5px");

        builder.OpenElement(403, "div");
        builder.AddAttribute(404, "class", "card-header d-flex justify-content-between align-items-center");
        builder.OpenElement(405, "span");
        builder.AddAttribute(406, "class", "account-info-title");
        builder.AddMarkupContent(407, "<i class=\"fas fa-filter\"></i> ");
        builder.AddContent(408, (string)L["File Filter Rules"]);
        builder.CloseElement();
        builder.OpenElement(409, "span");
        builder.AddAttribute(410, "class", "refresh-icon");
        builder.OpenElement(411, "i");
        builder.AddAttribute(412, "class", "fas fa-plus");
        builder.AddAttribute(413, "alt", (string)L["Add"]);
        builder.AddAttribute(414, "title", (string)L["Add"]);
        // Adds at most one blank default rule at a time; see AddFileBackupRule.
        builder.AddAttribute(415, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, AddFileBackupRule));
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(416, "div");
        builder.AddAttribute(417, "class", "card-body");
        builder.OpenElement(418, "div");
        builder.AddAttribute(419, "style", "max-height:50vh; overflow:auto");
        // The index is used only to make the element ids unique for each rule so that each label's
        // for points at its own checkbox or select.
        for (int index = 0; index < fileBackupRuleViews.Count; index++)
        {
            // Declared inside the loop body, so each pass has its own variable and the lambdas
            // below keep pointing at their own rule.
            var rule = fileBackupRuleViews[index];
            builder.OpenElement(420, "div");
            builder.AddAttribute(421, "class", "card");

            builder.OpenElement(422, "p");
            builder.OpenElement(423, "span");
            builder.OpenComponent<InputCheckbox>(424);
            builder.AddAttribute(425, "id", $"isenabled{index}");
            builder.AddAttribute(426, "Value", rule.IsEnabled);
            builder.AddAttribute(427, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => rule.IsEnabled = value));
            builder.AddAttribute(428, "ValueExpression", (Expression<Func<bool>>)(() => rule.IsEnabled));
            builder.CloseComponent();
            builder.OpenElement(429, "label");
            builder.AddAttribute(430, "for", $"isenabled{index}");
            builder.AddContent(431, (string)L["Enabled"]);
            builder.CloseElement();
            builder.OpenComponent<InputSelect<string>>(432);
            builder.AddAttribute(433, "id", $"pattern{index}");
            builder.AddAttribute(434, "Value", rule.Pattern);
            builder.AddAttribute(435, "ValueChanged", EventCallback.Factory.Create<string>(this, value => rule.Pattern = value));
            builder.AddAttribute(436, "ValueExpression", (Expression<Func<string>>)(() => rule.Pattern));
            builder.AddAttribute(437, "ChildContent", (RenderFragment)(options =>
            {
                foreach (var pattern in new[] { "Extensions", "FileNames", "Regex", "MinSize" })
                {
                    options.OpenElement(438, "option");
                    options.AddAttribute(439, "value", pattern);
                    options.AddContent(440, (string)L[pattern]);
                    options.CloseElement();
                }
            }));
            builder.CloseComponent();
            builder.OpenComponent<InputText>(441);
            // The hint follows the current Pattern, so changing the pattern select changes the
            // placeholder on the next render.
            builder.AddAttribute(442, "placeholder", RulePlaceHolder(rule));
            builder.AddAttribute(443, "Value", rule.Value);
            builder.AddAttribute(444, "ValueChanged", EventCallback.Factory.Create<string>(this, value => rule.Value = value));
            builder.AddAttribute(445, "ValueExpression", (Expression<Func<string>>)(() => rule.Value));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(446, "p");
            builder.OpenElement(447, "span");
            builder.AddAttribute(448, "style", "float: right; margin-right: 10px");
            // The folder checkbox is hidden for MinSize rules, but ApplyToFolder keeps its last
            // value and ToFileNameRule still saves it.
            if (rule.Pattern != "MinSize")
            {
                builder.OpenElement(449, "span");
                builder.AddAttribute(450, "style", "margin-right: 10px");
                builder.OpenComponent<InputCheckbox>(451);
                builder.AddAttribute(452, "id", $"applytofolder{index}");
                builder.AddAttribute(453, "Value", rule.ApplyToFolder);
                builder.AddAttribute(454, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => rule.ApplyToFolder = value));
                builder.AddAttribute(455, "ValueExpression", (Expression<Func<bool>>)(() => rule.ApplyToFolder));
                builder.CloseComponent();
                builder.OpenElement(456, "label");
                builder.AddAttribute(457, "for", $"applytofolder{index}");
                builder.AddContent(458, (string)L["IncludeFolders"]);
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.OpenElement(459, "span");
            builder.OpenComponent<InputSelect<string>>(460);
            builder.AddAttribute(461, "id", $"isblacklist{index}");
            builder.AddAttribute(462, "Value", rule.IsBlackList);
            builder.AddAttribute(463, "ValueChanged", EventCallback.Factory.Create<string>(this, value => rule.IsBlackList = value));
            builder.AddAttribute(464, "ValueExpression", (Expression<Func<string>>)(() => rule.IsBlackList));
            builder.AddAttribute(465, "ChildContent", (RenderFragment)(options =>
            {
                foreach (var listType in new[] { "BlackList", "WhiteList" })
                {
                    options.OpenElement(466, "option");
                    options.AddAttribute(467, "value", listType);
                    options.AddContent(468, (string)L[listType]);
                    options.CloseElement();
                }
            }));
            builder.CloseComponent();
            builder.CloseElement();
            builder.OpenElement(469, "button");
            builder.AddAttribute(470, "class", "btn btn-sm btn-danger");
            builder.AddAttribute(471, "alt", (string)L["Remove"]);
            builder.AddAttribute(472, "title", (string)L["Remove"]);
            // Removes this exact view object from the staged list. The rule leaves Backup only
            // when SaveChanges replaces the list.
            builder.AddAttribute(473, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => RemoveFileBackupRule(rule)));
            builder.AddMarkupContent(474, "<i class=\"fas fa-trash-alt\"></i>");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
        }
        builder.CloseElement();
        builder.CloseElement();

        builder.CloseElement();
    }

    /// <summary>
    /// Runs once per component instance before the first render, so the staged lists reflect the
    /// Backup given at that time. Later parameter sets do not rebuild them.
    /// </summary>
    protected override void OnInitialized()
    {
        fileBackupRuleViews = Backup.FileBackupRules.Select(x => new FileBackupRuleView(x)).ToList();
        timeScheduleViews = new List<TimeScheduleView>();
        if (Backup.TimeSchedules != null && Backup.TimeSchedules.Count > 0)
        {
            // Sorts by hour and then minute only. The stable sort keeps loaded order among
            // schedules with the same hour and minute, so 18:00, 07:30:10, 07:05, 07:30:00 load as
            // 07:05, 07:30:10, 07:30:00, 18:00. SaveChanges writes this order back.
            timeScheduleViews.AddRange(Backup.TimeSchedules.OrderBy(x => x.Hour).ThenBy(x => x.Minute).Select(x => new TimeScheduleView(x)));
        }
    }

    /// <summary>
    /// Replaces both lists on Backup with what the form holds, keeping the form's order. The rules
    /// are built before anything is cleared, so when one throws (see ToFileNameRule) Backup keeps
    /// its old rules and schedules.
    /// </summary>
    public void SaveChanges()
    {
        var fileBackupRules = fileBackupRuleViews.Select(x => x.ToFileNameRule()).ToList();
        Backup.FileBackupRules.Clear();
        Backup.FileBackupRules.AddRange(fileBackupRules);
        Backup.TimeSchedules.Clear();
        Backup.TimeSchedules.AddRange(timeScheduleViews.Select(x => x.ToTimeSchedule()));
    }

    /// <summary>
    /// Example: with no rule whose Pattern is Extensions and whose Value is empty, a click adds
    /// one. Further clicks do nothing until that rule's pattern or value is changed or the rule is
    /// removed.
    /// </summary>
    private void AddFileBackupRule()
    {
        var fileBackupRule = new FileBackupRuleView();
        if (fileBackupRuleViews.Find(x => x.Pattern == fileBackupRule.Pattern && x.Value == fileBackupRule.Value) == null)
        {
            fileBackupRuleViews.Add(fileBackupRule);
        }
    }

    private void RemoveFileBackupRule(FileBackupRuleView rule)
    {
        fileBackupRuleViews.Remove(rule);
    }

    /// <summary>
    /// A new schedule starts at midnight today, so it is skipped while any schedule's Time equals
    /// that value. For example, a loaded 00:00:00 schedule blocks adding until its time is changed.
    /// </summary>
    private void AddTimeSchedule()
    {
        var schedule = new TimeScheduleView();
        if (timeScheduleViews.Find(x => x.Time == schedule.Time) == null)
        {
            timeScheduleViews.Add(schedule);
        }
    }

    private void RemoveTimeSchedule(TimeScheduleView schedule)
    {
        timeScheduleViews.Remove(schedule);
    }

    /// <summary>
    /// Hint text for the value box, one example format per pattern; any other pattern gets an empty
    /// hint.
    /// </summary>
    private string RulePlaceHolder(FileBackupRuleView rule)
    {
        switch (rule.Pattern)
        {
            case "Regex":
                return "e.g. ^~.*";
            case "Extensions":
                return "e.g. tmp,swp,crdownload";
            case "FileNames":
                return "e.g. .DS_Store,TempFile";
            case "MinSize":
                return "e.g. 1024";
            default:
                return "";
        }
    }

    /// <summary>
    /// The order matters: staged edits are copied into Backup first, the whole Backup is then sent,
    /// and the modal closes only after the send completes. An exception from SaveChanges or
    /// BackupUpdate leaves the modal open.
    /// </summary>
    public async Task UpdateChanges()
    {
        SaveChanges();
        await cloudDriveService.BackupUpdate(Backup);
        if (IsModal)
        {
            // Closes with Ok(true), which the opener receives as the modal result.
            await modal.CloseAsync(Blazored.Modal.Services.ModalResult.Ok(true));
        }
    }

    /// <summary>
    /// Runs on every parameter set. With a completion rule other than None it sets FileDeleteRule
    /// to Keep on the Backup object itself, so this change is part of what a later BackupUpdate
    /// sends.
    /// </summary>
    protected override async Task OnParametersSetAsync()
    {
        await base.OnParametersSetAsync();
        if (Backup.FileCompletionRule != FileCompletionRule.None)
        {
            Backup.FileDeleteRule = FileDeleteRule.Keep;
            await InvokeAsync(() => StateHasChanged());
        }
    }

    /// <summary>
    /// Pass-through to Backup.FileCompletionRule, read as the value of the completion select.
    /// </summary>
    FileCompletionRule _fileCompletionRule { get => Backup.FileCompletionRule; set => Backup.FileCompletionRule = value; }

    private async Task OnFileCompletionRuleChanged(ChangeEventArgs e)
    {
        if (Backup.FileCompletionRule != FileCompletionRule.None)
        {
            Backup.FileDeleteRule = FileDeleteRule.Keep;
        }
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Parses the selected option text. A value that fails to parse leaves the rule as it was, but
    /// the Keep rule below still runs against the current value.
    /// </summary>
    private async Task HandleFileCompletionRuleChanged(ChangeEventArgs e)
    {
        if (Enum.TryParse<FileCompletionRule>(e.Value.ToString(), out var result))
        {
            Backup.FileCompletionRule = result;
        }

        // Example: choosing DeleteSource sets FileDeleteRule to Keep. Choosing None afterwards
        // leaves it at Keep but enables the select again.
        if (Backup.FileCompletionRule != FileCompletionRule.None)
        {
            Backup.FileDeleteRule = FileDeleteRule.Keep;
        }
        await InvokeAsync(StateHasChanged);
    }
}
