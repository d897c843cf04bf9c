using System.Windows.Forms;
using PrileDex.Transmute.Bookmarks.Porting;

/// <summary>
/// The advanced activity editor: every setting of the source and the target place in a
/// BookmarkPlacePanel each, and the action set in an ActionPanel, on three pages.
/// </summary>
internal sealed class AdvancedActivityEditor : UserControl, IActivityEditor
{
    private Activity activity;
    private TabControl uxPages;
    private TabPage uxSourcePage;
    private TabPage uxActionPage;
    private TabPage uxTargetPage;
    private BookmarkPlacePanel uxSource;
    private ActionPanel uxActions;
    private BookmarkPlacePanel uxTarget;

    public AdvancedActivityEditor()
    {
        this.InitializeComponent();
        this.uxSourcePage.Text = StringResources.GetString("205");
        this.uxActionPage.Text = StringResources.GetString("207");
        this.uxTargetPage.Text = StringResources.GetString("206");
    }

    /// <summary>
    /// Writes the panels into the activity given last, or a new one; every setting is shown, so
    /// nothing is reset whatever applySimpleOptions says.
    /// </summary>
    public Activity GetActivity(bool applySimpleOptions)
    {
        if (this.activity == null)
        {
            this.activity = new Activity();
        }
        this.activity.Source = this.uxSource.BuildBookmarksPlace();
        this.activity.Target = this.uxTarget.BuildBookmarksPlace();
        this.activity.Actions = this.uxActions.GetCurrentActionSet();
        return this.activity;
    }

    /// <summary>
    /// A null activity shows the defaults: the panels' own and the Add action set.
    /// </summary>
    public void SetActivity(Activity activity)
    {
        this.activity = activity;
        if (activity == null)
        {
            this.uxSource.ResetAllSettings();
            this.uxTarget.ResetAllSettings();
            this.uxActions.SetActionSet(ModificationActionSet.AddActionSet);
            return;
        }
        this.uxSource.SetBookmarksPlace(activity.Source);
        this.uxTarget.SetBookmarksPlace(activity.Target);
        this.uxActions.SetActionSet(activity.Actions ?? ModificationActionSet.AddActionSet);
    }

    private void InitializeComponent()
    {
        this.uxPages = new TabControl();
        this.uxSourcePage = new TabPage();
        this.uxActionPage = new TabPage();
        this.uxTargetPage = new TabPage();
        this.uxSource = new BookmarkPlacePanel();
        this.uxActions = new ActionPanel();
        this.uxTarget = new BookmarkPlacePanel();
        this.uxPages.SuspendLayout();
        this.SuspendLayout();
        this.uxSource.Dock = DockStyle.Fill;
        this.uxSource.Name = "uxSource";
        this.uxSourcePage.Controls.Add(this.uxSource);
        this.uxSourcePage.Name = "uxSourcePage";
        this.uxSourcePage.Padding = new Padding(3);
        this.uxActions.Dock = DockStyle.Fill;
        this.uxActions.Name = "uxActions";
        this.uxActionPage.Controls.Add(this.uxActions);
        this.uxActionPage.Name = "uxActionPage";
        this.uxActionPage.Padding = new Padding(3);
        this.uxTarget.Dock = DockStyle.Fill;
        this.uxTarget.Name = "uxTarget";
        this.uxTargetPage.Controls.Add(this.uxTarget);
        this.uxTargetPage.Name = "uxTargetPage";
        this.uxTargetPage.Padding = new Padding(3);
        this.uxPages.Controls.Add(this.uxSourcePage);
        this.uxPages.Controls.Add(this.uxActionPage);
        this.uxPages.Controls.Add(this.uxTargetPage);
        this.uxPages.Dock = DockStyle.Fill;
        this.uxPages.Name = "uxPages";
        this.Controls.Add(this.uxPages);
        this.Name = "AdvancedActivityEditor";
        this.Size = new System.Drawing.Size(700, 420);
        this.uxPages.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
