/*
 * Edits an ordered list of activities, saves and loads it as an XML profile file, and runs it
 * through a background synchronization task. A single BindingList is shared with the activity list
 * box, and its ListChanged handler marks the profile dirty and re-enables Start. Closing a profile
 * goes through ConfirmProfileClose, which may prompt to save and then clears the path, the list
 * and the dirty flag. New, open and load all rely on that reset. A run snapshots the list, locks
 * the UI, and attaches progress and completion handlers that the completion handler removes again.
 */
using PrileDex.Transmute.Bookmarks.Porting;
using PrileDex.Transmute.Sync;
using PrileDex.TransmutePro;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

public class SyncControl : System.Windows.Forms.UserControl
{

    /// <summary>
    /// Bound to uxActivities. ReadProfile replaces this instance, so the ListChanged handler must
    /// be moved with UnbindActivities and BindActivities around the swap.
    /// </summary>
    private BindingList<Activity> activities = new BindingList<Activity>();
    /// <summary>
    /// True only while ValidateInput is inside ValidateChildren, and read through GetValidating.
    /// </summary>
    private bool validating;
    /// <summary>
    /// One task object is reused for every run; StartSync calls Reset on it before each start.
    /// </summary>
    private SynchronizationTask syncTask = new SynchronizationTask();
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// True only while the initial status text from InitializeView is showing. ShowStatus and
    /// ClearStatus both set it false, and LocalizeText re-translates the status text only while it
    /// is true.
    /// </summary>
    private bool defaultStatusShown;
    /// <summary>
    /// Set by every list change and cleared after a successful load, save or profile close.
    /// </summary>
    private bool dirty;
    /// <summary>
    /// Null or empty means the profile has never been saved or loaded, so SaveProfile falls back to
    /// the Save As dialog.
    /// </summary>
    private string profilePath;
    /// <summary>
    /// Full error text kept for the copy-to-clipboard status button; null when there is nothing to
    /// copy.
    /// </summary>
    private string errorDetails;
    private System.Windows.Forms.ToolStripStatusLabel uxClearStatus;
    private ActivityListBox uxActivities;
    private System.Windows.Forms.ToolStripButton uxAddActivity;
    private System.Windows.Forms.ToolStrip uxActivityMenu;
    private System.Windows.Forms.ToolStripButton uxClearActivities;
    private TableLayout uxContentLayout;
    private System.Windows.Forms.ToolStripButton uxEditActivity;
    private System.Windows.Forms.ToolStripStatusLabel uxFileName;
    private System.Windows.Forms.ToolStripStatusLabel uxCopyErrorDetails;
    private System.Windows.Forms.ToolStripProgressBar uxProgress;
    private System.Windows.Forms.ToolStripButton uxMoveActivitiesDown;
    private System.Windows.Forms.ToolStripButton uxMoveActivitiesToBottom;
    private System.Windows.Forms.ToolStripButton uxMoveActivitiesToTop;
    private System.Windows.Forms.ToolStripButton uxMoveActivitiesUp;
    private System.Windows.Forms.ToolStripSeparator uxMoveSeparator;
    private System.Windows.Forms.ToolStripButton uxNewProfile;
    private System.Windows.Forms.ToolStripButton uxOpenProfile;
    private System.Windows.Forms.ToolStrip uxMainMenu;
    private System.Windows.Forms.ToolStripButton uxRemoveActivities;
    private System.Windows.Forms.ToolStripSeparator uxRemoveSeparator;
    private System.Windows.Forms.ToolStripSplitButton uxSaveProfile;
    private System.Windows.Forms.ToolStripMenuItem uxSaveProfileAsMenuItem;
    private System.Windows.Forms.ToolStripMenuItem uxSaveProfileMenuItem;
    private System.Windows.Forms.ToolStripButton uxStart;
    private System.Windows.Forms.ToolStripSeparator uxStartSeparator;
    private System.Windows.Forms.ToolStripButton uxStop;
    private System.Windows.Forms.StatusStrip uxStatus;
    private System.Windows.Forms.ToolStripStatusLabel uxStatusText;

    /// <summary>
    /// InitializeComponent must run first because every later step uses the controls it creates.
    /// NewProfile finds the list empty and not dirty, so it resets without prompting and leaves the
    /// default status in place.
    /// </summary>
    public SyncControl()
    {
        InitializeComponent();
        InitializeView();
        InitializeActivities();
        NewProfile();
        LocalizeText();
    }

    /// <summary>
    /// Reapplies resource strings to the toolbar. The split Save button and its Save menu item
    /// share one key. The status text is replaced only while the default status still shows, so a
    /// run result is not overwritten.
    /// </summary>
    public void LocalizeText()
    {
        uxNewProfile.Text = StringResources.GetString("109");
        uxOpenProfile.Text = StringResources.GetString("110");
        uxSaveProfile.Text = StringResources.GetString("111");
        uxSaveProfileAsMenuItem.Text = StringResources.GetString("112");
        uxSaveProfileMenuItem.Text = StringResources.GetString("111");
        uxStart.Text = StringResources.GetString("113");
        uxStop.Text = StringResources.GetString("114");
        uxAddActivity.Text = StringResources.GetString("115");
        uxEditActivity.Text = StringResources.GetString("116");
        uxMoveActivitiesToTop.Text = StringResources.GetString("117");
        uxMoveActivitiesUp.Text = StringResources.GetString("118");
        uxMoveActivitiesDown.Text = StringResources.GetString("119");
        uxMoveActivitiesToBottom.Text = StringResources.GetString("120");
        uxRemoveActivities.Text = StringResources.GetString("121");
        uxClearActivities.Text = StringResources.GetString("122");
        // Repaints the owner-drawn list so its items are drawn again after the texts change.
        uxActivities.Refresh();
        if (this.IsDefaultStatus())
        {
            uxStatusText.Text = StringResources.GetString("105");
        }
        uxClearStatus.ToolTipText = StringResources.GetString("106");
        uxCopyErrorDetails.ToolTipText = StringResources.GetString("107") + Environment.NewLine + StringResources.GetString("108");
    }

    /// <summary>
    /// Both toolbars share one colour table with system colours turned off.
    /// </summary>
    private void InitializeView()
    {
        SystemColorTable colorTable = new SystemColorTable();
        colorTable.UseSystemColors = false;
        uxMainMenu.Renderer = new ColorTableRenderer(colorTable);
        uxActivityMenu.Renderer = new ColorTableRenderer(colorTable);
        // ShowStatus clears the default-status flag, so the flag has to be set after this call,
        // not before it.
        ShowStatus(StringResources.GetString("105"), null);
        SetDefaultStatus(true);
        // Sets the idle toolbar state; Start stays disabled while the list is empty.
        SetRunning(false);
    }

    /// <summary>
    /// Walks every main toolbar item, including separators. Stop is enabled only while running, and
    /// Start only when idle with at least one activity. New, Open and Save are enabled only when
    /// idle. The activity toolbar and list are locked during a run.
    /// </summary>
    private void SetRunning(bool running)
    {
        foreach (ToolStripItem item in uxMainMenu.Items)
        {
            if (item == uxStop)
            {
                item.Enabled = running;
            }
            else if (item == uxStart)
            {
                item.Enabled = (!running && (uxActivities.Items.Count > 0));
            }
            else
            {
                item.Enabled = !running;
            }
        }
        uxActivityMenu.Enabled = !running;
        uxActivities.Enabled = !running;
    }

    private void uxNewProfile_Click(object sender, EventArgs e)
    {
        NewProfile();
    }

    private void uxOpenProfile_Click(object sender, EventArgs e)
    {
        OpenProfile();
    }

    private void uxSaveProfile_ButtonClick(object sender, EventArgs e)
    {
        SaveProfile();
    }

    private void uxSaveProfileMenuItem_Click(object sender, EventArgs e)
    {
        SaveProfile();
    }

    private void uxSaveProfileAsMenuItem_Click(object sender, EventArgs e)
    {
        SaveProfileAs();
    }

    private void uxStart_Click(object sender, EventArgs e)
    {
        StartSync();
    }

    private void uxStop_Click(object sender, EventArgs e)
    {
        StopSync();
    }

    private void uxAddActivity_Click(object sender, EventArgs e)
    {
        uxActivities.AddActivity();
    }

    private void uxEditActivity_Click(object sender, EventArgs e)
    {
        uxActivities.EditSelectedActivity();
    }

    /// <summary>
    /// Fires for adds, removals, moves and resets alike. Each of them marks the profile dirty and
    /// recomputes whether Start is usable from the current item count.
    /// </summary>
    private void Activities_ListChanged(object sender, ListChangedEventArgs e)
    {
        SetDirty(true);
        uxStart.Enabled = (uxActivities.Items.Count > 0);
        uxActivities.Refresh();
    }

    private void uxRemoveActivities_Click(object sender, EventArgs e)
    {
        uxActivities.RemoveSelectedActivities();
    }

    private void uxClearActivities_Click(object sender, EventArgs e)
    {
        uxActivities.ClearActivities();
    }

    private void uxMoveActivitiesToTop_Click(object sender, EventArgs e)
    {
        uxActivities.MoveSelectedToStart();
    }

    private void uxMoveActivitiesUp_Click(object sender, EventArgs e)
    {
        uxActivities.MoveSelectedUp();
    }

    private void uxMoveActivitiesDown_Click(object sender, EventArgs e)
    {
        uxActivities.MoveSelectedDown();
    }

    private void uxMoveActivitiesToBottom_Click(object sender, EventArgs e)
    {
        uxActivities.MoveSelectedToEnd();
    }

    private bool IsDefaultStatus()
    {
        return defaultStatusShown;
    }

    private void SetDefaultStatus(bool value)
    {
        defaultStatusShown = value;
    }

    private void uxCopyErrorDetails_Click(object sender, EventArgs e)
    {
        CopyErrorDetails();
    }

    private void uxClearStatus_Click(object sender, EventArgs e)
    {
        ClearStatus();
    }

    /// <summary>
    /// Hides the whole status area and drops any stored error details. Because the default flag
    /// becomes false, a later LocalizeText leaves the empty text alone.
    /// </summary>
    private void ClearStatus()
    {
        SetDefaultStatus(false);
        uxStatusText.Text = string.Empty;
        uxStatusText.Visible = false;
        uxClearStatus.Visible = false;
        uxCopyErrorDetails.Visible = false;
        SetErrorDetails(null);
    }

    private void ShowStatus(string text, string details)
    {
        SetDefaultStatus(false);
        // Line breaks are flattened so the text fits one status line, for example "a\r\nb" becomes
        // "a. b". "\r\n" is replaced first so one CRLF yields a single ". " rather than two.
        uxStatusText.Text = text.Replace("\r\n", ". ").Replace("\r", ". ").Replace("\n", ". ");
        uxStatusText.Visible = true;
        uxClearStatus.Visible = true;
        // The copy button appears only when there are details to copy.
        if (!string.IsNullOrEmpty(details))
        {
            uxCopyErrorDetails.Visible = true;
            SetErrorDetails(details);
        }
        else
        {
            uxCopyErrorDetails.Visible = false;
            SetErrorDetails(null);
        }
    }

    internal BindingList<Activity> GetActivities()
    {
        return activities;
    }

    /// <summary>
    /// Only swaps the field. Callers must unbind the old list first and bind the new one
    /// afterwards.
    /// </summary>
    internal void SetActivities(BindingList<Activity> value)
    {
        activities = value;
    }

    private void InitializeActivities()
    {
        BindActivities();
        // BindActivities' ResetBindings raises ListChanged, which marks the profile dirty, so the
        // flag is cleared again here.
        SetDirty(false);
    }

    /// <summary>
    /// ResetBindings sends a Reset notification so the list box repaints and Start is re-evaluated.
    /// It also marks the profile dirty, so callers clear that flag afterwards.
    /// </summary>
    private void BindActivities()
    {
        uxActivities.SetActivities(GetActivities());
        GetActivities().ListChanged += Activities_ListChanged;
        GetActivities().ResetBindings();
    }

    /// <summary>
    /// Detaching before the list is replaced stops the old list from raising this control's
    /// handler.
    /// </summary>
    private void UnbindActivities()
    {
        GetActivities().ListChanged -= Activities_ListChanged;
        uxActivities.SetActivities(null);
    }

    protected bool GetDirty()
    {
        return dirty;
    }

    protected void SetDirty(bool value)
    {
        dirty = value;
    }

    protected string GetProfilePath()
    {
        return profilePath;
    }

    /// <summary>
    /// Shows the file name in the status strip with the full path as its tooltip; for example,
    /// "C:\p\a.transmute" is shown as "a.transmute". If Path.GetFileName throws, the whole string
    /// is shown instead. A null or empty path hides the label.
    /// </summary>
    protected void SetProfilePath(string path)
    {
        profilePath = path;
        if (!string.IsNullOrEmpty(profilePath))
        {
            string fileName = null;
            try
            {
                fileName = Path.GetFileName(profilePath);
            }
            catch (Exception)
            {
                fileName = profilePath;
            }
            uxFileName.Text = fileName;
            uxFileName.ToolTipText = profilePath;
            uxFileName.Visible = true;
        }
        else
        {
            uxFileName.Text = string.Empty;
            uxFileName.ToolTipText = string.Empty;
            uxFileName.Visible = false;
        }
    }

    /// <summary>
    /// CheckUnsavedChanges performs the whole reset. If the user cancels, it returns false and
    /// nothing changes.
    /// </summary>
    public void NewProfile()
    {
        CheckUnsavedChanges();
    }

    public void OpenProfile()
    {
        using (OpenFileDialog dialog = new OpenFileDialog())
        {
            dialog.Title = StringResources.GetString("110");
            dialog.Multiselect = false;
            dialog.Filter = string.Format("Transmute Sync Profile (*.transmute)|*.transmute|{0} (*.*)|*.*", StringResources.GetString("129"));
            dialog.FilterIndex = 1;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                LoadProfile(dialog.FileName);
            }
        }
    }

    /// <summary>
    /// The unsaved-changes check also clears the current list and path before reading. If
    /// ReadProfile then throws, the control is left with an empty, untitled profile. The path and a
    /// clean dirty flag are set only after a successful read, and clearing dirty also undoes the
    /// mark left by BindActivities.
    /// </summary>
    public void LoadProfile(string path)
    {
        if (!CheckUnsavedChanges())
        {
            return;
        }

        try
        {
            ReadProfile(path);
            SetProfilePath(path);
            SetDirty(false);
        }
        catch (Exception ex)
        {
            MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    /// <summary>
    /// Returns false when the dialog is cancelled; otherwise it returns the result of the write.
    /// </summary>
    public bool SaveProfileAs()
    {
        using (SaveFileDialog dialog = new SaveFileDialog())
        {
            dialog.Title = StringResources.GetString("111");
            dialog.Filter = string.Format("Transmute Sync Profile (*.transmute)|*.transmute|{0} (*.*)|*.*", StringResources.GetString("129"));
            dialog.FilterIndex = 1;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                return SaveProfileTo(dialog.FileName);
            }
        }
        return false;
    }

    /// <summary>
    /// An untitled profile with no activities is not worth saving, so no save prompt appears for
    /// it. A profile with a path counts as savable even when its list is empty.
    /// </summary>
    public bool CanSaveProfile()
    {
        if (string.IsNullOrEmpty(GetProfilePath()))
        {
            if ((GetActivities() == null) || (GetActivities().Count == 0))
            {
                return false;
            }
        }
        return true;
    }

    public bool SaveProfile()
    {
        if (!string.IsNullOrEmpty(GetProfilePath()))
        {
            return SaveProfileTo(GetProfilePath());
        }
        return SaveProfileAs();
    }

    /// <summary>
    /// A write error is shown in a message box and gives false. The path and dirty flag are updated
    /// only after the write succeeds.
    /// </summary>
    public bool SaveProfileTo(string path)
    {
        try
        {
            WriteProfile(path);
            SetProfilePath(path);
            SetDirty(false);
            return true;
        }
        catch (Exception ex)
        {
            MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        return false;
    }

    public bool CheckUnsavedChanges()
    {
        return ConfirmProfileClose(CloseReason.None);
    }

    /// <summary>
    /// Prompts only when there are unsaved changes that CanSaveProfile accepts. For None and
    /// UserClosing it offers Yes/No/Cancel; any other close reason gets Yes/No only, so the close
    /// cannot be blocked. Cancel, or a Yes whose save fails, returns false and leaves everything as
    /// it was. No discards the changes.
    /// </summary>
    public bool ConfirmProfileClose(CloseReason closeReason)
    {
        if (GetDirty() && CanSaveProfile())
        {
            DialogResult result;
            switch (closeReason)
            {
                case CloseReason.None:
                case CloseReason.UserClosing:
                    result = MessageBox.Show(this, string.Format("{0}{2}{2}{1}", StringResources.GetString("346"), StringResources.GetString("347"), Environment.NewLine), AppInfo.ProductName(), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                    break;

                default:
                    result = MessageBox.Show(this, string.Format("{0}{2}{2}{1}", StringResources.GetString("346"), StringResources.GetString("348"), Environment.NewLine), AppInfo.ProductName(), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    break;
            }

            if (result == DialogResult.Cancel)
            {
                return false;
            }
            if ((result == DialogResult.Yes) && !SaveProfile())
            {
                return false;
            }
        }
        // Runs on every true result, whether the profile was saved, discarded or never dirty.
        SetProfilePath(null);
        GetActivities().Clear();
        // Clear raises ListChanged and marks the profile dirty, so the flag has to be reset after
        // it.
        SetDirty(false);
        // Leaves the initial status text in place but removes any run result left from the
        // previous profile.
        if (!IsDefaultStatus())
        {
            ClearStatus();
        }
        return true;
    }

    /// <summary>
    /// Serializes a copy of the current list. File.CreateText overwrites an existing file, and
    /// exceptions propagate to SaveProfileTo.
    /// </summary>
    private void WriteProfile(string path)
    {
        XmlSerializer serializer = new XmlSerializer(typeof(TransmuteProfile));
        using (StreamWriter writer = File.CreateText(path))
        {
            serializer.Serialize(writer, new TransmuteProfile(new List<Activity>(GetActivities())));
        }
    }

    /// <summary>
    /// Replaces the bound list only when the file deserializes to a profile with a non-null
    /// activity list; otherwise the list stays as the close reset left it. Exceptions propagate to
    /// LoadProfile.
    /// </summary>
    private void ReadProfile(string path)
    {
        XmlSerializer serializer = new XmlSerializer(typeof(TransmuteProfile));
        using (FileStream stream = File.OpenRead(path))
        {
            TransmuteProfile profile = serializer.Deserialize(stream) as TransmuteProfile;
            if (profile != null)
            {
                List<Activity> activityList = profile.Activities;
                if (activityList != null)
                {
                    UnbindActivities();
                    SetActivities(new BindingList<Activity>(activityList));
                    BindActivities();
                }
            }
        }
    }

    private string GetErrorDetails()
    {
        return errorDetails;
    }

    private void SetErrorDetails(string details)
    {
        errorDetails = details;
    }

    /// <summary>
    /// Copies the stored details, or empties the clipboard when there are none. Any clipboard
    /// exception is swallowed, so a failed copy does nothing visible.
    /// </summary>
    private void CopyErrorDetails()
    {
        try
        {
            if (!string.IsNullOrEmpty(this.GetErrorDetails()))
            {
                Clipboard.SetText(this.GetErrorDetails());
            }
            else
            {
                Clipboard.Clear();
            }
        }
        catch (Exception)
        {
        }
    }

    protected bool GetValidating()
    {
        return validating;
    }

    protected void SetValidating(bool value)
    {
        validating = value;
    }

    private bool ValidateInput()
    {
        validating = true;
        bool valid = base.ValidateChildren();
        validating = false;
        return valid;
    }

    private SynchronizationTask GetSyncTask()
    {
        return syncTask;
    }

    private void SetSyncTask(SynchronizationTask task)
    {
        syncTask = task;
    }

    /// <summary>
    /// The task's percentage goes straight into the progress bar.
    /// </summary>
    private void SyncTask_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        uxProgress.Value = e.ProgressPercentage;
    }

    /// <summary>
    /// Handlers are removed first, so the next StartSync, which adds them again, does not end up
    /// with duplicates. The UI is then returned to idle. Cancellation is checked before errors, so
    /// a cancelled run always reports the cancel message.
    /// </summary>
    private void SyncTask_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        GetSyncTask().RemoveProgressChanged(SyncTask_ProgressChanged);
        GetSyncTask().RemoveCompleted(SyncTask_RunWorkerCompleted);
        ClearStatus();
        uxStart.Text = StringResources.GetString("113");
        uxProgress.Visible = false;
        SetRunning(false);
        if (e.Cancelled)
        {
            ShowStatus(StringResources.GetString("301"), null);
        }
        else
        {
            if (e.Error != null)
            {
                Exception error = ErrorUnwrapper.Unwrap(e.Error);
                // The status shows the unwrapped message, while the copy button gets the full text
                // of the original exception, including its inner chain.
                ShowStatus(string.Format(StringResources.GetString("302"), error.Message), e.Error.ToString());
                // This specific error also gets a blocking message box with an extra explanation
                // line.
                if ((error != null) && error.Message.StartsWith("The database file is locked"))
                {
                    string message = error.Message + Environment.NewLine + StringResources.GetString("315");
                    MessageBox.Show(this, message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                ShowStatus(StringResources.GetString("300"), null);
            }
        }
    }

    /// <summary>
    /// Hands the task a copy of the list, so the run uses a fixed set of activities rather than the
    /// bound list.
    /// </summary>
    private ActivityContainer CreateSyncContext()
    {
        ActivityContainer container = new ActivityContainer();
        container.SetActivities(new List<Activity>(GetActivities()));
        container.SetScope(ActivityScope.None);
        return container;
    }

    /// <summary>
    /// Validation runs first, and an empty list returns silently. The UI is locked and the handlers
    /// attached before StartAsync, so no progress or completion event arrives unobserved. Reset
    /// prepares the reused task object.
    /// </summary>
    private void StartSync()
    {
        if (!ValidateInput())
        {
            return;
        }
        if (uxActivities.Items.Count != 0)
        {
            ActivityContainer context;
            context = CreateSyncContext();
            ClearStatus();
            uxStart.Text = StringResources.GetString("202");
            SetRunning(true);
            uxProgress.Value = 0;
            uxProgress.Visible = true;
            GetSyncTask().Reset();
            GetSyncTask().SetPreviewHost(this);
            GetSyncTask().AddProgressChanged(SyncTask_ProgressChanged);
            GetSyncTask().AddCompleted(SyncTask_RunWorkerCompleted);
            GetSyncTask().StartAsync(context);
        }
    }

    /// <summary>
    /// Acts only when a run is busy, supports cancellation and has no cancel already pending. Stop
    /// is disabled so repeated clicks cannot queue requests. The completion handler later replaces
    /// this status with the cancelled message.
    /// </summary>
    private void StopSync()
    {
        if ((GetSyncTask().IsBusy() && GetSyncTask().GetSupportsCancellation()) && !GetSyncTask().IsCancellationPending())
        {
            ShowStatus(StringResources.GetString("2054"), null);
            uxStop.Enabled = false;
            GetSyncTask().Cancel();
        }
    }

    /// <summary>
    /// Disposes the designer component container, when present, before the base control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: the main toolbar spans the top row, and below it the list sits in column 0
    /// with the activity toolbar in column 1. The texts and tooltips set here are replaced by
    /// LocalizeText. The list starts with no activities; the real list is bound later by
    /// BindActivities.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(SyncControl));
        uxStatus = new System.Windows.Forms.StatusStrip();
        uxFileName = new System.Windows.Forms.ToolStripStatusLabel();
        uxProgress = new System.Windows.Forms.ToolStripProgressBar();
        uxStatusText = new System.Windows.Forms.ToolStripStatusLabel();
        uxCopyErrorDetails = new System.Windows.Forms.ToolStripStatusLabel();
        uxClearStatus = new System.Windows.Forms.ToolStripStatusLabel();
        uxContentLayout = new TableLayout();
        uxActivityMenu = new System.Windows.Forms.ToolStrip();
        uxAddActivity = new System.Windows.Forms.ToolStripButton();
        uxEditActivity = new System.Windows.Forms.ToolStripButton();
        uxMoveSeparator = new System.Windows.Forms.ToolStripSeparator();
        uxMoveActivitiesToTop = new System.Windows.Forms.ToolStripButton();
        uxMoveActivitiesUp = new System.Windows.Forms.ToolStripButton();
        uxMoveActivitiesDown = new System.Windows.Forms.ToolStripButton();
        uxMoveActivitiesToBottom = new System.Windows.Forms.ToolStripButton();
        uxRemoveSeparator = new System.Windows.Forms.ToolStripSeparator();
        uxRemoveActivities = new System.Windows.Forms.ToolStripButton();
        uxClearActivities = new System.Windows.Forms.ToolStripButton();
        uxMainMenu = new System.Windows.Forms.ToolStrip();
        uxNewProfile = new System.Windows.Forms.ToolStripButton();
        uxOpenProfile = new System.Windows.Forms.ToolStripButton();
        uxSaveProfile = new System.Windows.Forms.ToolStripSplitButton();
        uxSaveProfileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        uxSaveProfileAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        uxStartSeparator = new System.Windows.Forms.ToolStripSeparator();
        uxStart = new System.Windows.Forms.ToolStripButton();
        uxStop = new System.Windows.Forms.ToolStripButton();
        uxActivities = new ActivityListBox();
        uxStatus.SuspendLayout();
        uxContentLayout.SuspendLayout();
        uxActivityMenu.SuspendLayout();
        uxMainMenu.SuspendLayout();
        this.SuspendLayout();
        //
        // uxStatus
        //
        uxStatus.BackColor = System.Drawing.SystemColors.Control;
        uxStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { uxFileName, uxProgress, uxStatusText, uxCopyErrorDetails, uxClearStatus });
        uxStatus.Location = new System.Drawing.Point(0, 579);
        uxStatus.Name = "uxStatus";
        uxStatus.ShowItemToolTips = true;
        uxStatus.Size = new System.Drawing.Size(999, 22);
        uxStatus.SizingGrip = false;
        uxStatus.TabIndex = 1;
        //
        // uxFileName
        //
        uxFileName.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
        uxFileName.Margin = new System.Windows.Forms.Padding(0, 3, 8, 2);
        uxFileName.Name = "uxFileName";
        uxFileName.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
        uxFileName.Size = new System.Drawing.Size(12, 17);
        uxFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // uxProgress
        //
        uxProgress.Name = "uxProgress";
        uxProgress.Size = new System.Drawing.Size(100, 16);
        uxProgress.Visible = false;
        //
        // uxStatusText
        //
        uxStatusText.AutoToolTip = true;
        uxStatusText.Name = "uxStatusText";
        uxStatusText.Size = new System.Drawing.Size(793, 17);
        uxStatusText.Spring = true;
        uxStatusText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // uxCopyErrorDetails
        //
        uxCopyErrorDetails.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        uxCopyErrorDetails.Image = (System.Drawing.Image)resources.GetObject("uxCopyErrorDetails.Image");
        uxCopyErrorDetails.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
        uxCopyErrorDetails.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        uxCopyErrorDetails.Margin = new System.Windows.Forms.Padding(3, 3, 0, 2);
        uxCopyErrorDetails.Name = "uxCopyErrorDetails";
        uxCopyErrorDetails.Size = new System.Drawing.Size(16, 17);
        uxCopyErrorDetails.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        uxCopyErrorDetails.ToolTipText = "Copy Error Details";
        uxCopyErrorDetails.Visible = false;
        uxCopyErrorDetails.Click += new System.EventHandler(uxCopyErrorDetails_Click);
        //
        // uxClearStatus
        //
        uxClearStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        uxClearStatus.Image = (System.Drawing.Image)resources.GetObject("uxClearStatus.Image");
        uxClearStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
        uxClearStatus.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        uxClearStatus.Margin = new System.Windows.Forms.Padding(3, 3, 0, 2);
        uxClearStatus.Name = "uxClearStatus";
        uxClearStatus.Size = new System.Drawing.Size(16, 17);
        uxClearStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        uxClearStatus.ToolTipText = "Clear Status Text";
        uxClearStatus.Visible = false;
        uxClearStatus.Click += new System.EventHandler(uxClearStatus_Click);
        //
        // uxContentLayout
        //
        uxContentLayout.ColumnCount = 2;
        uxContentLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        uxContentLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        uxContentLayout.Controls.Add(uxActivityMenu, 1, 1);
        uxContentLayout.Controls.Add(uxMainMenu, 0, 0);
        uxContentLayout.Controls.Add(uxActivities, 0, 1);
        uxContentLayout.Dock = System.Windows.Forms.DockStyle.Fill;
        uxContentLayout.Location = new System.Drawing.Point(0, 0);
        uxContentLayout.Name = "uxContentLayout";
        uxContentLayout.RowCount = 2;
        uxContentLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        uxContentLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        uxContentLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        uxContentLayout.Size = new System.Drawing.Size(999, 579);
        uxContentLayout.TabIndex = 0;
        //
        // uxActivityMenu
        //
        uxActivityMenu.AutoSize = false;
        uxActivityMenu.Dock = System.Windows.Forms.DockStyle.Right;
        uxActivityMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        uxActivityMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { uxAddActivity, uxEditActivity, uxMoveSeparator, uxMoveActivitiesToTop, uxMoveActivitiesUp, uxMoveActivitiesDown, uxMoveActivitiesToBottom, uxRemoveSeparator, uxRemoveActivities, uxClearActivities });
        uxActivityMenu.Location = new System.Drawing.Point(971, 28);
        uxActivityMenu.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
        uxActivityMenu.Name = "uxActivityMenu";
        uxActivityMenu.Size = new System.Drawing.Size(25, 548);
        uxActivityMenu.TabIndex = 2;
        uxActivityMenu.TabStop = true;
        //
        // uxAddActivity
        //
        uxAddActivity.AutoSize = false;
        uxAddActivity.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        uxAddActivity.Image = (System.Drawing.Image)resources.GetObject("uxAddActivity.Image");
        uxAddActivity.ImageTransparentColor = System.Drawing.Color.Magenta;
        uxAddActivity.Name = "uxAddActivity";
        uxAddActivity.Size = new System.Drawing.Size(22, 22);
        uxAddActivity.Text = "Add Activity";
        uxAddActivity.Click += new System.EventHandler(uxAddActivity_Click);
        //
        // uxEditActivity
        //
        uxEditActivity.AutoSize = false;
        uxEditActivity.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        uxEditActivity.Image = (System.Drawing.Image)resources.GetObject("uxEditActivity.Image");
        uxEditActivity.ImageTransparentColor = System.Drawing.Color.Magenta;
        uxEditActivity.Name = "uxEditActivity";
        uxEditActivity.Size = new System.Drawing.Size(22, 22);
        uxEditActivity.Text = "Edit Activity";
        uxEditActivity.Click += new System.EventHandler(uxEditActivity_Click);
        //
        // uxMoveSeparator
        //
        uxMoveSeparator.Name = "uxMoveSeparator";
        uxMoveSeparator.Size = new System.Drawing.Size(23, 6);
        //
        // uxMoveActivitiesToTop
        //
        uxMoveActivitiesToTop.AutoSize = false;
        uxMoveActivitiesToTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        uxMoveActivitiesToTop.Image = (System.Drawing.Image)resources.GetObject("uxMoveActivitiesToTop.Image");
        uxMoveActivitiesToTop.ImageTransparentColor = System.Drawing.Color.Magenta;
        uxMoveActivitiesToTop.Name = "uxMoveActivitiesToTop";
        uxMoveActivitiesToTop.Size = new System.Drawing.Size(22, 22);
        uxMoveActivitiesToTop.Text = "Move Activities to Top";
        uxMoveActivitiesToTop.Click += new System.EventHandler(uxMoveActivitiesToTop_Click);
        //
        // uxMoveActivitiesUp
        //
        uxMoveActivitiesUp.AutoSize = false;
        uxMoveActivitiesUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        uxMoveActivitiesUp.Image = (System.Drawing.Image)resources.GetObject("uxMoveActivitiesUp.Image");
        uxMoveActivitiesUp.ImageTransparentColor = System.Drawing.Color.Magenta;
        uxMoveActivitiesUp.Name = "uxMoveActivitiesUp";
        uxMoveActivitiesUp.Size = new System.Drawing.Size(22, 22);
        uxMoveActivitiesUp.Text = "Move Activities Up";
        uxMoveActivitiesUp.Click += new System.EventHandler(uxMoveActivitiesUp_Click);
        //
        // uxMoveActivitiesDown
        //
        uxMoveActivitiesDown.AutoSize = false;
        uxMoveActivitiesDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        uxMoveActivitiesDown.Image = (System.Drawing.Image)resources.GetObject("uxMoveActivitiesDown.Image");
        uxMoveActivitiesDown.ImageTransparentColor = System.Drawing.Color.Magenta;
        uxMoveActivitiesDown.Name = "uxMoveActivitiesDown";
        uxMoveActivitiesDown.Size = new System.Drawing.Size(22, 22);
        uxMoveActivitiesDown.Text = "Move Activities Down";
        uxMoveActivitiesDown.Click += new System.EventHandler(uxMoveActivitiesDown_Click);
        //
        // uxMoveActivitiesToBottom
        //
        uxMoveActivitiesToBottom.AutoSize = false;
        uxMoveActivitiesToBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        uxMoveActivitiesToBottom.Image = (System.Drawing.Image)resources.GetObject("uxMoveActivitiesToBottom.Image");
        uxMoveActivitiesToBottom.ImageTransparentColor = System.Drawing.Color.Magenta;
        uxMoveActivitiesToBottom.Name = "uxMoveActivitiesToBottom";
        uxMoveActivitiesToBottom.Size = new System.Drawing.Size(22, 22);
        uxMoveActivitiesToBottom.Text = "Move Activities to Bottom";
        uxMoveActivitiesToBottom.Click += new System.EventHandler(uxMoveActivitiesToBottom_Click);
        //
        // uxRemoveSeparator
        //
        uxRemoveSeparator.Name = "uxRemoveSeparator";
        uxRemoveSeparator.Size = new System.Drawing.Size(23, 6);
        //
        // uxRemoveActivities
        //
        uxRemoveActivities.AutoSize = false;
        uxRemoveActivities.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        uxRemoveActivities.Image = (System.Drawing.Image)resources.GetObject("uxRemoveActivities.Image");
        uxRemoveActivities.ImageTransparentColor = System.Drawing.Color.Magenta;
        uxRemoveActivities.Name = "uxRemoveActivities";
        uxRemoveActivities.Size = new System.Drawing.Size(22, 22);
        uxRemoveActivities.Text = "Remove Activities";
        uxRemoveActivities.Click += new System.EventHandler(uxRemoveActivities_Click);
        //
        // uxClearActivities
        //
        uxClearActivities.AutoSize = false;
        uxClearActivities.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        uxClearActivities.Image = (System.Drawing.Image)resources.GetObject("uxClearActivities.Image");
        uxClearActivities.ImageTransparentColor = System.Drawing.Color.Magenta;
        uxClearActivities.Name = "uxClearActivities";
        uxClearActivities.Size = new System.Drawing.Size(22, 22);
        uxClearActivities.Text = "Clear All Activities";
        uxClearActivities.Click += new System.EventHandler(uxClearActivities_Click);
        //
        // uxMainMenu
        //
        uxContentLayout.SetColumnSpan(uxMainMenu, 2);
        uxMainMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        uxMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { uxNewProfile, uxOpenProfile, uxSaveProfile, uxStartSeparator, uxStart, uxStop });
        uxMainMenu.Location = new System.Drawing.Point(0, 0);
        uxMainMenu.Name = "uxMainMenu";
        uxMainMenu.Size = new System.Drawing.Size(999, 25);
        uxMainMenu.TabIndex = 1;
        uxMainMenu.TabStop = true;
        //
        // uxNewProfile
        //
        uxNewProfile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        uxNewProfile.Image = (System.Drawing.Image)resources.GetObject("uxNewProfile.Image");
        uxNewProfile.ImageTransparentColor = System.Drawing.Color.Magenta;
        uxNewProfile.Name = "uxNewProfile";
        uxNewProfile.Size = new System.Drawing.Size(23, 22);
        uxNewProfile.Text = "New Profile";
        uxNewProfile.Click += new System.EventHandler(uxNewProfile_Click);
        //
        // uxOpenProfile
        //
        uxOpenProfile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        uxOpenProfile.Image = (System.Drawing.Image)resources.GetObject("uxOpenProfile.Image");
        uxOpenProfile.ImageTransparentColor = System.Drawing.Color.Magenta;
        uxOpenProfile.Name = "uxOpenProfile";
        uxOpenProfile.Size = new System.Drawing.Size(23, 22);
        uxOpenProfile.Text = "Open Profile";
        uxOpenProfile.Click += new System.EventHandler(uxOpenProfile_Click);
        //
        // uxSaveProfile
        //
        uxSaveProfile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        uxSaveProfile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { uxSaveProfileMenuItem, uxSaveProfileAsMenuItem });
        uxSaveProfile.Image = (System.Drawing.Image)resources.GetObject("uxSaveProfile.Image");
        uxSaveProfile.ImageTransparentColor = System.Drawing.Color.Magenta;
        uxSaveProfile.Name = "uxSaveProfile";
        uxSaveProfile.Size = new System.Drawing.Size(32, 22);
        uxSaveProfile.Text = "Save Profile";
        uxSaveProfile.ButtonClick += new System.EventHandler(uxSaveProfile_ButtonClick);
        //
        // uxSaveProfileMenuItem
        //
        uxSaveProfileMenuItem.Name = "uxSaveProfileMenuItem";
        uxSaveProfileMenuItem.Size = new System.Drawing.Size(160, 22);
        uxSaveProfileMenuItem.Text = "&Save Profile";
        uxSaveProfileMenuItem.Click += new System.EventHandler(uxSaveProfileMenuItem_Click);
        //
        // uxSaveProfileAsMenuItem
        //
        uxSaveProfileAsMenuItem.Name = "uxSaveProfileAsMenuItem";
        uxSaveProfileAsMenuItem.Size = new System.Drawing.Size(160, 22);
        uxSaveProfileAsMenuItem.Text = "Save Profile &As...";
        uxSaveProfileAsMenuItem.Click += new System.EventHandler(uxSaveProfileAsMenuItem_Click);
        //
        // uxStartSeparator
        //
        uxStartSeparator.Name = "uxStartSeparator";
        uxStartSeparator.Size = new System.Drawing.Size(6, 25);
        //
        // uxStart
        //
        uxStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        uxStart.Image = (System.Drawing.Image)resources.GetObject("uxStart.Image");
        uxStart.ImageTransparentColor = System.Drawing.Color.Magenta;
        uxStart.Name = "uxStart";
        uxStart.Size = new System.Drawing.Size(23, 22);
        uxStart.Text = "Start";
        uxStart.Click += new System.EventHandler(uxStart_Click);
        //
        // uxStop
        //
        uxStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        uxStop.Image = (System.Drawing.Image)resources.GetObject("uxStop.Image");
        uxStop.ImageTransparentColor = System.Drawing.Color.Magenta;
        uxStop.Name = "uxStop";
        uxStop.Size = new System.Drawing.Size(23, 22);
        uxStop.Text = "Stop";
        uxStop.Click += new System.EventHandler(uxStop_Click);
        //
        // uxActivities
        //
        uxActivities.SetActivities(null);
        uxActivities.Dock = System.Windows.Forms.DockStyle.Fill;
        uxActivities.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        uxActivities.FormattingEnabled = true;
        uxActivities.IntegralHeight = false;
        uxActivities.ItemHeight = 72;
        uxActivities.Location = new System.Drawing.Point(3, 28);
        uxActivities.Name = "uxActivities";
        uxActivities.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
        uxActivities.Size = new System.Drawing.Size(965, 548);
        uxActivities.TabIndex = 0;
        //
        // SyncControl
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(uxContentLayout);
        this.Controls.Add(uxStatus);
        this.Name = "SyncControl";
        this.Size = new System.Drawing.Size(999, 601);
        uxStatus.ResumeLayout(false);
        uxStatus.PerformLayout();
        uxContentLayout.ResumeLayout(false);
        uxContentLayout.PerformLayout();
        uxActivityMenu.ResumeLayout(false);
        uxActivityMenu.PerformLayout();
        uxMainMenu.ResumeLayout(false);
        uxMainMenu.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
