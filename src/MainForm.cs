using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using PrileDex.TransmutePro;
using PrileDex.TransmutePro.Explore;
using PrileDex.TransmutePro.Properties;
using PrileDex.TransmutePro.Views.Collection;

/// <summary>
/// The main window: a menu and a content area holding the views, of which one is shown at a time.
/// </summary>
internal sealed class MainForm : Form
{
	#region Fields

	private MenuStrip uxMenu;
	private ToolStripMenuItem uxFileMenu;
	private ToolStripMenuItem uxExitMenuItem;
	private ToolStripMenuItem uxViewMenu;
	private ToolStripMenuItem uxToolsMenu;
	private ToolStripMenuItem uxOptionsMenuItem;
	private ToolStripMenuItem uxHelpMenu;
	private ToolStripMenuItem uxCheckForUpdatesMenuItem;
	private ToolStripMenuItem uxActivateMenuItem;
	private ToolStripMenuItem uxAboutMenuItem;
	private Panel uxContent;

	private string arguments;
	private List<IContentView> views = new List<IContentView>();
	private ExploreItemCollection exploreItems;
	// Only a check asked for from the menu reports that there is no newer version, or its error.
	private bool updateCheckRequested;

	#endregion

	#region Construction

	/// <summary>
	/// The arguments are those the program was started with: a profile path opens that profile in
	/// the sync view.
	/// </summary>
	public MainForm(string arguments)
	{
		this.arguments = arguments;

		InitializeComponent();
		CreateViews();

		if (views.Count > 0)
		{
			ShowContentView(views[0]);
		}

		UpdateChecker.AddUpdateChecked(UpdateChecker_UpdateChecked);
	}

	#endregion

	#region Views

	/// <summary>
	/// The views: the sync view (BookmarkViewControl, loading the profile named by the arguments),
	/// one CollectionView per explore source (ExploreItemCollection.GetDefault() until sources are
	/// configured) and the SearchToolView.
	/// </summary>
	private void CreateViews()
	{
		BookmarkViewControl syncView = new BookmarkViewControl();
		if (!string.IsNullOrEmpty(arguments))
		{
			syncView.LoadProfile(arguments);
		}
		AddView(syncView, "&Sync Profile");

		// The filter history and the explore sources are kept in the settings between starts.
		if (Settings.Default.FilterHistory == null)
		{
			Settings.Default.FilterHistory = new StringCollection();
		}
		CollectionView.SetFilterHistory(Settings.Default.FilterHistory);
		exploreItems = Settings.Default.ExploreItems ?? ExploreItemCollection.GetDefault();
		Settings.Default.ExploreItems = exploreItems;
		AddCollectionViews();
		uxToolsMenu.DropDownItems.Add(new ToolStripMenuItem("&Explore Sources...", null, uxExploreSourcesMenuItem_Click));
		AddSearchTool(new SearchToolView());
	}

	/// <summary>
	/// The search tool stands in a pane beside the view shown, so that a folder can be dragged to it
	/// from a collection's tree; its menu entry shows or hides the pane.
	/// </summary>
	private void AddSearchTool(SearchToolView searchTool)
	{
		Panel toolPane = new Panel();
		toolPane.Dock = DockStyle.Right;
		toolPane.Width = 480;
		toolPane.Visible = false;
		toolPane.Controls.Add(searchTool);
		Splitter toolSplitter = new Splitter();
		toolSplitter.Dock = DockStyle.Right;
		toolSplitter.Visible = false;
		Controls.Add(toolSplitter);
		Controls.Add(toolPane);
		uxMenu.SendToBack();
		uxContent.BringToFront();
		views.Add(searchTool);

		ToolStripMenuItem item = new ToolStripMenuItem("&Search");
		item.Tag = searchTool;
		item.Click += delegate
		{
			toolPane.Visible = toolSplitter.Visible = !toolPane.Visible;
			if (toolPane.Visible)
			{
				searchTool.ShowView();
			}
			else
			{
				searchTool.HideView();
			}
		};
		uxViewMenu.DropDownItems.Add(item);
	}

	/// <summary>
	/// A CollectionView for each explore source that has none and is not hidden.
	/// </summary>
	private void AddCollectionViews()
	{
		foreach (ExploreItem item in exploreItems)
		{
			if (item.View == null && item.Display != ExploreItem.DisplayMode.Hide)
			{
				item.View = new CollectionView(item);
				AddView(item.View, item.ToString());
			}
		}
	}

	/// <summary>
	/// Edits the explore sources; a removed or hidden source's view goes if it may close.
	/// </summary>
	private void uxExploreSourcesMenuItem_Click(object sender, EventArgs e)
	{
		using (ExploreConfigForm form = new ExploreConfigForm(exploreItems))
		{
			form.ShowDialog(this);
		}
		foreach (IContentView view in views.ToArray())
		{
			CollectionView collectionView = view as CollectionView;
			if (collectionView != null && (!exploreItems.Contains(collectionView.GetExploreItem()) || collectionView.GetExploreItem().Display == ExploreItem.DisplayMode.Hide) && view.CanClose(CloseReason.UserClosing))
			{
				collectionView.GetExploreItem().View = null;
				views.Remove(view);
				uxContent.Controls.Remove(collectionView);
				foreach (ToolStripItem item in uxViewMenu.DropDownItems)
				{
					if (item.Tag == view)
					{
						uxViewMenu.DropDownItems.Remove(item);
						break;
					}
				}
			}
		}
		AddCollectionViews();
		Settings.Default.Save();
	}

	/// <summary>
	/// Puts the view in the content area and a menu entry that shows it.
	/// </summary>
	private void AddView(IContentView view, string text)
	{
		Control control = (Control)view;
		control.Dock = DockStyle.Fill;
		control.Visible = false;
		uxContent.Controls.Add(control);
		views.Add(view);

		ToolStripMenuItem item = new ToolStripMenuItem(text);
		item.Tag = view;
		item.Click += delegate { ShowContentView(view); };
		uxViewMenu.DropDownItems.Add(item);
	}

	/// <summary>
	/// Shows the view and hides the others; the search tool's pane stays as it is.
	/// </summary>
	private void ShowContentView(IContentView view)
	{
		foreach (IContentView other in views)
		{
			if (other != view && !(other is SearchToolView))
			{
				other.HideView();
			}
		}
		view.ShowView();
	}

	#endregion

	#region Update check

	/// <summary>
	/// Checks by itself when the Options ask for it and their interval has passed since the last
	/// check.
	/// </summary>
	private void CheckForUpdatesAtStart()
	{
		DateTime? lastCheck = Settings.Default.LastUpdateCheck;
		if (Settings.Default.UpdateCheckAutomatically && (!lastCheck.HasValue || DateTime.Now - lastCheck.Value >= Settings.Default.UpdateCheckFrequency))
		{
			CheckForUpdates();
		}
	}

	private void CheckForUpdates()
	{
		DateTime? lastCheck = Settings.Default.LastUpdateCheck;
		Settings.Default.LastUpdateCheck = DateTime.Now;
		Settings.Default.Save();
		UpdateChecker.CheckForUpdatesAsync(lastCheck);
	}

	/// <summary>
	/// Raised on a worker thread; the result is shown on the window's thread.
	/// </summary>
	private void UpdateChecker_UpdateChecked(object sender, UpdateCheckEventArgs e)
	{
		if (IsHandleCreated)
		{
			BeginInvoke(new EventHandler<UpdateCheckEventArgs>(ShowUpdateCheckResult), sender, e);
		}
	}

	private void ShowUpdateCheckResult(object sender, UpdateCheckEventArgs e)
	{
		bool requested = updateCheckRequested;
		updateCheckRequested = false;

		if (e.GetException() != null)
		{
			if (requested)
			{
				MessageBox.Show(this, "The check for updates failed: " + e.GetException().Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		else if (e.GetVersion() > new Version(Application.ProductVersion))
		{
			MessageBox.Show(this, string.Format("Version {0} of {1} is available.", e.GetVersion(), AppInfo.ProductName()), AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		else if (requested)
		{
			MessageBox.Show(this, string.Format("{0} {1} is the latest version.", AppInfo.ProductName(), Application.ProductVersion), AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}

	#endregion

	#region Events

	private void MainForm_Shown(object sender, EventArgs e)
	{
		CheckForUpdatesAtStart();
	}

	private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		foreach (IContentView view in views)
		{
			if (!view.CanClose(e.CloseReason))
			{
				e.Cancel = true;
				return;
			}
		}
	}

	private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
	{
		UpdateChecker.RemoveUpdateChecked(UpdateChecker_UpdateChecked);
		// The views' layouts and the filter history, as closing left them.
		Settings.Default.Save();
	}

	private void uxExitMenuItem_Click(object sender, EventArgs e)
	{
		Close();
	}

	private void uxCheckForUpdatesMenuItem_Click(object sender, EventArgs e)
	{
		updateCheckRequested = true;
		CheckForUpdates();
	}

	private void uxOptionsMenuItem_Click(object sender, EventArgs e)
	{
		using (OptionsForm form = new OptionsForm())
		{
			form.ShowDialog(this);
		}
	}

	private void uxActivateMenuItem_Click(object sender, EventArgs e)
	{
		using (ActivationForm form = new ActivationForm())
		{
			form.ShowDialog(this);
		}
	}

	private void uxAboutMenuItem_Click(object sender, EventArgs e)
	{
		using (AboutForm form = new AboutForm())
		{
			form.ShowDialog(this);
		}
	}

	#endregion

	#region Component Designer

	private void InitializeComponent()
	{
		uxMenu = new MenuStrip();
		uxFileMenu = new ToolStripMenuItem();
		uxExitMenuItem = new ToolStripMenuItem();
		uxViewMenu = new ToolStripMenuItem();
		uxToolsMenu = new ToolStripMenuItem();
		uxOptionsMenuItem = new ToolStripMenuItem();
		uxHelpMenu = new ToolStripMenuItem();
		uxCheckForUpdatesMenuItem = new ToolStripMenuItem();
		uxActivateMenuItem = new ToolStripMenuItem();
		uxAboutMenuItem = new ToolStripMenuItem();
		uxContent = new Panel();
		uxMenu.SuspendLayout();
		SuspendLayout();

		// uxMenu
		uxMenu.Items.AddRange(new ToolStripItem[] { uxFileMenu, uxViewMenu, uxToolsMenu, uxHelpMenu });
		uxMenu.Name = "uxMenu";
		uxMenu.Dock = DockStyle.Top;

		// uxFileMenu
		uxFileMenu.DropDownItems.Add(uxExitMenuItem);
		uxFileMenu.Name = "uxFileMenu";
		uxFileMenu.Text = "&File";

		// uxExitMenuItem
		uxExitMenuItem.Name = "uxExitMenuItem";
		uxExitMenuItem.Text = "E&xit";
		uxExitMenuItem.Click += new EventHandler(uxExitMenuItem_Click);

		// uxViewMenu
		uxViewMenu.Name = "uxViewMenu";
		uxViewMenu.Text = "&View";

		// uxToolsMenu
		uxToolsMenu.DropDownItems.Add(uxOptionsMenuItem);
		uxToolsMenu.Name = "uxToolsMenu";
		uxToolsMenu.Text = "&Tools";

		// uxOptionsMenuItem
		uxOptionsMenuItem.Name = "uxOptionsMenuItem";
		uxOptionsMenuItem.Text = "&Options...";
		uxOptionsMenuItem.Click += new EventHandler(uxOptionsMenuItem_Click);

		// uxHelpMenu
		uxHelpMenu.DropDownItems.AddRange(new ToolStripItem[] { uxCheckForUpdatesMenuItem, uxActivateMenuItem, uxAboutMenuItem });
		uxHelpMenu.Name = "uxHelpMenu";
		uxHelpMenu.Text = "&Help";

		// uxCheckForUpdatesMenuItem
		uxCheckForUpdatesMenuItem.Name = "uxCheckForUpdatesMenuItem";
		uxCheckForUpdatesMenuItem.Text = "Check for &Updates";
		uxCheckForUpdatesMenuItem.Click += new EventHandler(uxCheckForUpdatesMenuItem_Click);

		// uxActivateMenuItem
		uxActivateMenuItem.Name = "uxActivateMenuItem";
		uxActivateMenuItem.Text = "&Activate...";
		uxActivateMenuItem.Click += new EventHandler(uxActivateMenuItem_Click);

		// uxAboutMenuItem
		uxAboutMenuItem.Name = "uxAboutMenuItem";
		uxAboutMenuItem.Text = "&About";
		uxAboutMenuItem.Click += new EventHandler(uxAboutMenuItem_Click);

		// uxContent
		uxContent.Dock = DockStyle.Fill;
		uxContent.Name = "uxContent";

		// MainForm
		AutoScaleDimensions = new SizeF(6F, 13F);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(800, 560);
		Controls.Add(uxContent);
		Controls.Add(uxMenu);
		MainMenuStrip = uxMenu;
		Name = "MainForm";
		StartPosition = FormStartPosition.CenterScreen;
		Text = AppInfo.ProductName();
		Shown += new EventHandler(MainForm_Shown);
		FormClosing += new FormClosingEventHandler(MainForm_FormClosing);
		FormClosed += new FormClosedEventHandler(MainForm_FormClosed);
		uxMenu.ResumeLayout(false);
		uxMenu.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
	}

	#endregion
}
