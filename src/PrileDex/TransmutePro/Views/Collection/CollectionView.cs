/*
 * A WinForms control that shows one bookmark collection as a folder tree, a list of the selected
 * folder's entries and a property panel, all given the same BookmarkDocument and ColumnSorter.
 * ShowView or a revert calls BeginLoad, which swaps in the loading panel and runs the load on a
 * BackgroundWorker. The completed handler then either swaps the main layout back or shows the
 * error with a retry button. ConfirmClose may prompt to save, then closes the document and stores
 * pane sizes and list state in the ExploreItem's state. A filter box hides list nodes through a
 * per-node callback and keeps a history in static fields shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using PrileDex.Transmute.Bookmarks.Structure;
using PrileDex.TransmutePro.Explore;
using PrileDex.TransmutePro.Properties;

namespace PrileDex.TransmutePro.Views.Collection
{
    /// <summary>
    /// The main collection view.
    /// </summary>
    internal sealed class CollectionView : UserControl, IViewWindow, IContentView
    {
        /// <summary>
        /// Parameterless form passes null, which the main constructor replaces with a new
        /// ExploreItem.
        /// </summary>
        public CollectionView() : this((ExploreItem)null)
        {
        }
                        
        /// <summary>
        /// Initializes a new instance of the <see cref="CollectionView"/> class.
        /// </summary>
        public CollectionView(ExploreItem exploreItem)
        {
            // Must come first: every ux control field is created here, and each later step in the
            // constructor dereferences them.
            InitializeComponent();
            // Replaces the designer's fixed captions and tooltips with localized strings.
            this.ApplyLocalizedText();
            this.Dock = DockStyle.Fill;

            // Null falls back to an empty ExploreItem so the later reads of State, BookmarkFormat
            // and Path have an object to read from.
            this.exploreItem = exploreItem ?? new ExploreItem();

            // Re-applies pane sizes and list state saved by an earlier SaveViewState; a null State
            // is ignored inside RestoreViewState.
            this.RestoreViewState(this.exploreItem.State);

            // A color table with system colors switched off gives the tool strip renderer the
            // table's own palette instead of the current system palette.
            SystemColorTable colorTable = new SystemColorTable();
            colorTable.UseSystemColors = false;
            this.uxToolStrip.Renderer = new ColorTableRenderer(colorTable);

            // Hooks the per-node filter callback into the list view before any data is bound.
            this.InitializeFilterUiks();

            // One document instance is handed to the sorter, list, tree and property panel.
            // SetCollectionModel only reassigns the field and does not rebind any of these
            // controls.
            this.GetViewContext().SetCollectionModel(this.GetCollectionModel());
            this.uxListView.SetSource(this.GetCollectionModel());
            this.uxListView.SetImageProvider(this.GetViewContext());
            this.uxTreeView.AttachStore(this.GetCollectionModel());
            this.uxTreeView.AttachImageProvider(this.GetViewContext());
            this.uxProperties.ChangeSource(this.GetCollectionModel());

            // DoWork runs on a pool thread; RunWorkerCompleted is raised back on the thread that
            // started the worker, which is why the completed handler can update controls.
            this.loadWorker.DoWork += new DoWorkEventHandler(loadWorker_DoWork);
            this.loadWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(loadWorker_RunWorkerCompleted);            
        }

        //
        // COMMON
        //

        private BookmarkDocument collectionModel = new BookmarkDocument();
        /// <summary>
        /// Serves as image provider for both the list and the tree, and receives the document in
        /// the constructor.
        /// </summary>
        private ColumnSorter viewContext = new ColumnSorter();
        /// <summary>
        /// Supplies the format key, path, credentials and the CollectionViewState that holds this
        /// view's saved layout.
        /// </summary>
        private ExploreItem exploreItem = new ExploreItem();
                                 
        /// <summary>
        /// Gets the collection.
        /// </summary>
        public BookmarkDocument GetCollectionModel()
        {
            return this.collectionModel;
        }

        /// <summary>
        /// Reassigns only the field; the controls bound in the constructor keep the document they
        /// were given there.
        /// </summary>
        protected void SetCollectionModel(BookmarkDocument collectionModel)
        {
            this.collectionModel = collectionModel;
        }

        /// <summary>
        /// Gets the view context.
        /// </summary>
        public ColumnSorter GetViewContext()
        {
            return this.viewContext;
        }

        protected void SetViewContext(ColumnSorter viewContext)
        {
            this.viewContext = viewContext;
        }

        /// <summary>
        /// Gets or sets the explore item.
        /// </summary>
        public ExploreItem GetExploreItem()
        {
            return this.exploreItem;
        }

        protected void SetExploreItem(ExploreItem exploreItem)
        {
            this.exploreItem = exploreItem;
        }

        /// <summary>
        /// Hides the view.
        /// </summary>
        public void HideView()
        {
            this.Hide();
        }

        /// <summary>
        /// Shows the view.
        /// </summary>
        public void ShowView()
        {
            // A load starts only when the item has a format key, that key is registered in
            // BookmarkRegistry and the document is not yet loaded. Otherwise the main layout is
            // shown at once, as on a second ShowView after a successful load.
            if (this.exploreItem != null && !string.IsNullOrEmpty(this.exploreItem.BookmarkFormat) && BookmarkRegistry.GetInstance().GetFormats().ContainsKey(this.exploreItem.BookmarkFormat) && !this.GetCollectionModel().IsLoaded())
            {
                // BeginLoad also shows the control before it starts the worker.
                this.BeginLoad(true);
            }
            else
            {
                this.uxLoadLayout.Visible = false;
                this.uxMainLayout.Visible = true;
            }

            base.Show();
        }

        /// <summary>
        /// Each toolbar item's caption and tooltip is looked up by resource key. Afterwards the
        /// tree, list and property panel are asked to relocalize their own text.
        /// </summary>
        public void ApplyLocalizedText()
        {
            this.uxSaveToolItem.Text = StringResources.GetString("2081");
            this.uxSaveToolItem.ToolTipText = StringResources.GetString("2130");
            this.uxSaveFileToolItem.Text = StringResources.GetString("2081");
            this.uxSaveFileToolItem.ToolTipText = StringResources.GetString("2130");
            this.uxSaveRevertToolItem.Text = StringResources.GetString("2083");
            this.uxSaveRevertToolItem.ToolTipText = StringResources.GetString("2131");
            this.uxSaveImportToolItem.Text = StringResources.GetString("2084");
            this.uxSaveImportToolItem.ToolTipText = StringResources.GetString("2132");
            this.uxSaveExportToolItem.Text = StringResources.GetString("2085");
            this.uxSaveExportToolItem.ToolTipText = StringResources.GetString("2133");
            this.uxGoUpToolItem.Text = StringResources.GetString("2086");
            this.uxGoUpToolItem.ToolTipText = StringResources.GetString("2134");
            this.uxVisitToolItem.Text = StringResources.GetString("2087");
            this.uxVisitToolItem.ToolTipText = StringResources.GetString("2136");
            this.uxVisitUsingDefaultToolItem.Text = StringResources.GetString("2088");
            this.uxVisitUsingDefaultToolItem.ToolTipText = StringResources.GetString("2136");
            this.uxNewFolderToolItem.Text = StringResources.GetString("2089");
            this.uxNewFolderToolItem.ToolTipText = StringResources.GetString("2089");
            this.uxNewLinkToolItem.Text = StringResources.GetString("2090");
            this.uxNewLinkToolItem.ToolTipText = StringResources.GetString("2090");
            this.uxDeleteItemToolItem.Text = StringResources.GetString("2093");
            this.uxDeleteItemToolItem.ToolTipText = StringResources.GetString("2093");
            this.uxValidateToolItem.Text = StringResources.GetString("2094");
            this.uxValidateToolItem.ToolTipText = StringResources.GetString("2137");
            this.uxClearFilterToolItem.Text = StringResources.GetString("2095");
            this.uxClearFilterToolItem.ToolTipText = StringResources.GetString("2138");

            this.uxTreeView.ApplyLocalizedText();
            this.uxListView.ApplyLocalizedText();
            this.uxProperties.LocalizeLabels();
        }

        /// <summary>
        /// When this returns true the document has been closed and the view state saved; false
        /// means the user cancelled or a save failed.
        /// </summary>
        public bool CanClose(CloseReason closeReason)
        {
            return this.ConfirmClose(closeReason);
        }

        /// <summary>
        /// Refreshes the state object from the live controls first, so the caller gets current pane
        /// sizes. The object returned is the one held by the ExploreItem, not a copy.
        /// </summary>
        public object GetViewState()
        {
            this.SaveViewState();
            return this.GetExploreItem().State;
        }

        /// <summary>
        /// Anything that is not a CollectionViewState, null included, is ignored.
        /// </summary>
        public void SetViewState(object state)
        {
            if (state != null && state is CollectionViewState)
            {
                this.RestoreViewState((CollectionViewState)state);
            }
        }

        /// <summary>
        /// One worker per view; BeginLoad does not start it while it is busy, so a request made
        /// during a load only resets the loading panel.
        /// </summary>
        protected BackgroundWorker loadWorker = new BackgroundWorker();
        protected void BeginLoad(bool show)
        {
            // Resets the loading panel to its in-progress look: title and icon shown, details and
            // retry hidden. The main layout stays hidden until the completed handler swaps it
            // back.
            this.uxLoadTitle.Text = StringResources.GetString("2044");
            this.uxLoadIcon.Visible = true;
            this.uxLoadDetails.Text = string.Empty;
            this.uxLoadDetails.Visible = false;
            this.uxLoadRetry.Visible = false;
            this.uxLoadLayout.Visible = true;
            this.uxMainLayout.Visible = false;

            if (show)
            {
                base.Show();
            }
            
            // RunWorkerAsync throws InvalidOperationException on a busy worker. This check lets a
            // retry click or a second ShowView arrive mid-load safely, and the running load's
            // completion then updates the panel.
            if (!this.loadWorker.IsBusy)
            {
                this.loadWorker.RunWorkerAsync();
            }
        }        

        private void uxLoadRetry_Click(object sender, EventArgs e)
        {            
            this.BeginLoad(true);
        }

        /// <summary>
        /// There are three outcomes: cancelled, failed or loaded. Only a successful load restores
        /// the main layout; the other two keep the loading panel and show the details box and the
        /// retry button.
        /// </summary>
        void loadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                this.uxLoadTitle.Text = StringResources.GetString("2046");
                this.uxLoadIcon.Visible = false;
                this.uxLoadDetails.Text = e.Error.Message;
                this.uxLoadDetails.Visible = true;
                this.uxLoadRetry.Visible = true;
            }
            else if (e.Error != null)
            {
                this.uxLoadTitle.Text = StringResources.GetString("2045");
                this.uxLoadIcon.Visible = false;

                // The unwrapped exception is checked for a message starting with the
                // locked-database text. When it matches, that inner message is shown with an extra
                // resource hint instead of the outer error's message.
                Exception innerError = ErrorUnwrapper.Unwrap(e.Error);
                if (innerError != null && innerError.Message.StartsWith("The database file is locked"))
                {
                    this.uxLoadDetails.Text = innerError.Message + Environment.NewLine + Environment.NewLine + StringResources.GetString("315");
                }
                else if (e.Error is AppException)
                {
                    this.uxLoadDetails.Text = e.Error.Message + Environment.NewLine + Environment.NewLine + StringResources.GetString("2047");
                }
                else
                {
                    this.uxLoadDetails.Text = e.Error.Message ?? string.Empty;
                }

                this.uxLoadDetails.Visible = true;
                this.uxLoadRetry.Visible = true;
            }
            else
            {
                this.uxLoadLayout.Visible = false;
                this.uxMainLayout.Visible = true;
            }
        }

        void loadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.Sleep(100);
            // Runs on the worker thread, so it must not touch controls. Any exception thrown here
            // reaches the completed handler as e.Error.
            this.LoadBookmark();
        }

        /// <summary>
        /// Picks the URI from the item. An explicit Path is parsed as absolute. With no Path, a
        /// format whose access type is not Provided uses its first bookmark file, and a Provided
        /// format loads with a null URI. If the format key is empty or unregistered, nothing loads
        /// and no error is raised, so the completed handler reports success.
        /// </summary>
        protected void LoadBookmark()
        {
            if (this.exploreItem != null && !string.IsNullOrEmpty(this.exploreItem.BookmarkFormat) && BookmarkRegistry.GetInstance().GetFormats().ContainsKey(this.exploreItem.BookmarkFormat))
            {
                IBookmarkFormat collectionService = BookmarkRegistry.GetInstance().GetFormats()[this.exploreItem.BookmarkFormat];

                Uri targetUri = null;
                if (string.IsNullOrEmpty(this.exploreItem.Path))
                {
                    if (collectionService.GetAccessType() != BookmarkFormat.Provided)
                    {
                        // For example, if two files are listed only the first is used. An empty or
                        // null list throws with a localized message, which the completed handler
                        // then displays.
                        List<string> exploreLocations = collectionService.GetBookmarkFiles();
                        if (exploreLocations != null && exploreLocations.Count > 0)
                        {
                            // TryCreate leaves targetUri null when the text is not an absolute
                            // URI, such as a relative path, so Load receives null rather than
                            // failing here.
                            Uri.TryCreate(exploreLocations[0], UriKind.Absolute, out targetUri);
                        }
                        else
                        {
                            throw new Exception(StringResources.GetString("2048"));
                        }
                    }
                }
                else
                {
                    // The same rule applies to an explicit Path: text that is not an absolute URI
                    // becomes a null target.
                    Uri.TryCreate(this.exploreItem.Path, UriKind.Absolute, out targetUri);
                }

                // A credential is always built from the item's user name and password, whether or
                // not the format needs one.
                this.GetCollectionModel().Load(this.exploreItem.BookmarkFormat, targetUri, new NetworkCredential(this.exploreItem.Username, this.exploreItem.Password));
            }
        }        

        /// <summary>
        /// Revert: reloads from the source and drops edits. When there are unsaved changes an
        /// OK/Cancel warning comes first, and Cancel leaves everything untouched.
        /// </summary>
        private void Reload()
        {
            if (this.GetCollectionModel().HasUnsavedChanges())
            {
                if(
                    MessageBox.Show(
                        this,
                        StringResources.GetString("2049"),
                        AppInfo.ProductName(),
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Warning
                    ) == System.Windows.Forms.DialogResult.Cancel
                )
                {
                    return;
                }
            }

            // Calls BeginLoad directly and skips ShowView's IsLoaded check, so an already loaded
            // document is loaded again.
            this.BeginLoad(true);
        }

        /// <summary>
        /// Saves the collection.
        /// </summary>
        public bool TrySave()
        {
            // Under a DemoLicense, saving is refused silently and false is returned.
            if (AppInfo.GetLicense() is DemoLicense)
            {
                return false;
            }

            // Save failures are shown in an error box and reported as false rather than thrown to
            // the caller.
            try
            {
                this.GetCollectionModel().Save();
                return true;
            }
            catch (Exception exception)
            {
                MessageBox.Show(this, exception.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return false;
        }

        /// <summary>
        /// Activates the view.
        /// </summary>
        internal void ActivateView()
        {            
            // A loaded document first goes through the close confirmation with MdiFormClosing,
            // which offers only Yes/No. ShowView then checks IsLoaded again to decide whether to
            // start a load.
            if (this.GetCollectionModel().IsLoaded())
            {
                this.ConfirmClose(CloseReason.MdiFormClosing);
            }

            this.ShowView();
        }

        private void Import()
        {
        }

        private void Export()
        {            
        }

        /// <summary>
        /// Closes the view.
        /// </summary>
        public bool TryClose()
        {
            // CloseReason.None gets the Yes/No/Cancel prompt, so the user can abort.
            return this.ConfirmClose(CloseReason.None);
        }   

        /// <summary>
        /// Closes the view.
        /// </summary>
        public bool ConfirmClose(CloseReason closeReason)
        {
            // Prompts only for unsaved changes outside a demo license. Otherwise the document is
            // closed with no question and any changes are dropped.
            if (this.GetCollectionModel().HasUnsavedChanges() && !(AppInfo.GetLicense() is DemoLicense))
            {
                DialogResult dialogResult;

                // Unspecified or user-initiated closes offer Cancel. Every other reason, such as
                // MdiFormClosing or ApplicationExitCall, gets Yes/No only, but a failed save after
                // Yes still returns false.
                switch (closeReason)
                {
                    case CloseReason.None:
                    case CloseReason.UserClosing:
                        // The composite format puts the first string, a line break, the item's
                        // text in quotes, a blank line and then the question; {3} is
                        // Environment.NewLine.
                        dialogResult = MessageBox.Show(this, String.Format("{0}{3}\"{1}\"{3}{3}{2}", StringResources.GetString("2013"), this.GetExploreItem().ToString(), StringResources.GetString("347"), Environment.NewLine), AppInfo.ProductName(), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                        break;
                    default:
                        dialogResult = MessageBox.Show(this, String.Format("{0}{3}\"{1}\"{3}{3}{2}", StringResources.GetString("2013"), this.GetExploreItem().ToString(), StringResources.GetString("348"), Environment.NewLine), AppInfo.ProductName(), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        break;
                }

                // Cancel stops before anything is closed. Yes saves and stops if saving fails. No
                // falls through and closes without saving.
                if (dialogResult == System.Windows.Forms.DialogResult.Cancel)
                {
                    return false;
                }
                else if (dialogResult == System.Windows.Forms.DialogResult.Yes)
                {
                    if (!TrySave())
                    {
                        return false;
                    }
                }
            }

            // Reached after No, after a successful save, or when no prompt was needed.
            this.GetCollectionModel().Close();

            // Save the view state.
            this.SaveViewState();

            return true;
        }

        /// <summary>
        /// The first call creates the state object so there is somewhere to write. The tree pane
        /// width, the lower pane height and the list view's own state are then copied into it.
        /// </summary>
        protected void SaveViewState()
        {
            if (this.GetExploreItem().State == null)
            {
                this.GetExploreItem().State = new CollectionViewState();
            }

            this.GetExploreItem().State.CollectionTreeViewWidth = this.uxContentLayout.Panel1.Width;
            // Stores the lower pane's height rather than the splitter position, so it still
            // applies if the view's total height differs on restore.
            this.GetExploreItem().State.CollectionPropertyViewHeight = this.uxDetailsLayout.Panel2.Height;
            this.GetExploreItem().State.CollectionListViewState = this.uxListView.GetViewState();
        }

        protected void RestoreViewState(CollectionViewState collectionViewState)
        {
            if (collectionViewState == null)
            {
                return;
            }

            // The tree sits in the fixed left panel, so its width maps straight onto the splitter
            // distance.
            this.uxContentLayout.SplitterDistance = collectionViewState.CollectionTreeViewWidth;
            // Turns the saved lower-pane height back into a distance from the top, never below
            // 100. With height 456, saved 216 and splitter width 4, the distance is 456 − 216 − 4
            // = 236. A saved height of 400 gives 52, which is raised to 100.
            this.uxDetailsLayout.SplitterDistance = Math.Max(100, this.uxDetailsLayout.Height - collectionViewState.CollectionPropertyViewHeight - this.uxDetailsLayout.SplitterWidth);
            this.uxListView.ApplyViewState(collectionViewState.CollectionListViewState);
        }

        /// <summary>
        /// Selecting a tree node loads that folder's entries into the list. Nodes that are not
        /// BookmarkTreeNode are ignored.
        /// </summary>
        private void uxTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (uxTreeView.SelectedNode != null)
            {
                BookmarkTreeNode node = uxTreeView.SelectedNode as BookmarkTreeNode;
                if (node != null)
                {
                    this.uxListView.LoadFolder(node.GetFolder());
                }
            }
        }

        private void uxListView_ItemActivate(object sender, EventArgs e)
        {
            this.VisitSites(this.GetSelectedListNodes());
        }

        /// <summary>
        /// Resolves each node through ResolveTarget. The first folder found is selected in the tree
        /// and later folders are skipped. Each bookmark with a URI is opened with no browser key. A
        /// single try wraps the loop, so one failure stops the remaining nodes:
        /// OperationFailedException shows a warning string, and any other error shows its message.
        /// The list passed in is a separate copy, so selecting a folder does not disturb the loop.
        /// </summary>
        private void VisitSites(IList<Transmute.Bookmarks.Structure.Node> nodes)
        {
            try
            {
                Transmute.Bookmarks.Structure.Node node;
                Bookmark bookmarkNode;

                bool alreadyOpenedChildFolder = false;
                foreach (Transmute.Bookmarks.Structure.Node selectedNode in nodes)
                {
                    if (selectedNode == null) continue;

                    node = selectedNode.ResolveTarget();
                    if (node == null) continue;

                    if (node != null && node is Folder && !alreadyOpenedChildFolder)
                    {
                        alreadyOpenedChildFolder = true;
                        uxTreeView.SelectBookmark(node);
                    }
                    else if (node != null && node is Bookmark)
                    {
                        bookmarkNode = node as Bookmark;
                        if (bookmarkNode != null && bookmarkNode.GetUri() != null)
                        {
                            BookmarkLauncher.OpenUri(bookmarkNode.GetUri(), null, BookmarkLauncher.OpenOptions.None);
                        }
                    }
                }
            }
            catch (OperationFailedException)
            {
                MessageBox.Show(this, StringResources.GetString("2051"), AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception exception)
            {
                MessageBox.Show(this, exception.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Every selection change pushes the selected nodes to the property panel without forcing
        /// it visible.
        /// </summary>
        private void uxListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.DisplayObject(this.GetSelectedListNodes());
        }

        private void DisplayObject(IList<Transmute.Bookmarks.Structure.Node> nodes)
        {
            this.DisplayObject(nodes, false);
        }

        private void DisplayObject(IList<Transmute.Bookmarks.Structure.Node> nodes, bool showPropertiesView)
        {
            // Copies the list, so the panel never holds the caller's list.
            this.uxProperties.SetNodes(new List<Transmute.Bookmarks.Structure.Node>(nodes));

            if (showPropertiesView)
            {
                this.ShowPropertiesView(true);
            }
        }

        private void ShowTreeView(bool showTreeView)
        {
            // Writes Panel2Collapsed only when the requested state differs from the current one.
            if (this.uxContentLayout.Panel2Collapsed != !showTreeView)
            {
                this.uxContentLayout.Panel2Collapsed = !showTreeView;
            }
        }

        private void ShowPropertiesView(bool showPropertiesView)
        {
            if (this.uxDetailsLayout.Panel2Collapsed != !showPropertiesView)
            {
                this.uxDetailsLayout.Panel2Collapsed = !showPropertiesView;
            }
        }

        /// <summary>
        /// Delete, New Folder and New Link act on whichever of the list or tree has focus; if
        /// neither has focus, nothing happens.
        /// </summary>
        protected void DeleteSelected()
        {
            if (this.uxListView.Focused)
            {
                this.uxListView.DeleteSelection();
            }
            else if (this.uxTreeView.Focused)
            {
                this.uxTreeView.DeleteBookmarks();
            }
        }

        private void NewFolder()
        {
            if (this.uxListView.Focused)
            {
                this.uxListView.CreateFolder();
            }
            else if (this.uxTreeView.Focused)
            {
                this.uxTreeView.CreateNewFolder();
            }
        }

        private void NewSite()
        {
            if (this.uxListView.Focused)
            {
                this.uxListView.CreateBookmark();
            }
            else if (this.uxTreeView.Focused)
            {
                this.uxTreeView.CreateNewBookmark();
            }
        }

        /// <summary>
        /// Skips items that are not NodeListItem or have no node. An empty selection gives an empty
        /// list, never null.
        /// </summary>
        protected List<Transmute.Bookmarks.Structure.Node> GetSelectedListNodes()
        {
            List<Transmute.Bookmarks.Structure.Node> nodes = new List<Transmute.Bookmarks.Structure.Node>();

            // Add the selected items.
            foreach (object item in this.uxListView.SelectedItems)
            {
                NodeListItem node = item as NodeListItem;
                if (node == null || node.GetNode() == null) continue;

                nodes.Add(node.GetNode());
            }

            return nodes;
        }

        /// <summary>
        /// Returns at most one node, the selected tree node's folder, or an empty list.
        /// </summary>
        protected List<Transmute.Bookmarks.Structure.Node> GetSelectedTreeNodes()
        {
            List<Transmute.Bookmarks.Structure.Node> nodes = new List<Transmute.Bookmarks.Structure.Node>();

            if (this.uxTreeView.SelectedNode != null)
            {
                BookmarkTreeNode node = this.uxTreeView.SelectedNode as BookmarkTreeNode;
                if (node != null && node.GetFolder() != null)
                {
                    nodes.Add(node.GetFolder());
                }
            }

            return nodes;
        }

        private void uxSaveToolItem_ButtonClick(object sender, EventArgs e)
        {
            this.TrySave();
        }

        private void uxSaveFileToolItem_Click(object sender, EventArgs e)
        {
            this.TrySave();
        }

        private void uxSaveRevertToolItem_Click(object sender, EventArgs e)
        {
            this.Reload();
        }

        private void uxSaveImportToolItem_Click(object sender, EventArgs e)
        {
            this.Import();
        }

        private void uxSaveExportToolItem_Click(object sender, EventArgs e)
        {
            this.Export();
        }

        private void uxGoUpToolItem_Click(object sender, EventArgs e)
        {
            // Parent here is the private method below, which hides Control.Parent with new.
            this.Parent();
        }
                        
        /// <summary>
        /// The browser submenu is rebuilt every time it opens, so it follows the registry's current
        /// formats.
        /// </summary>
        private void uxVisitToolItem_DropDownOpening(object sender, EventArgs e)
        {
            this.LoadVisitUsingBrowserList();
        }

        private void uxVisitToolItem_ButtonClick(object sender, EventArgs e)
        {
            this.Visit(null);
        }

        /// <summary>
        /// Clicked items that are not VisitMenuItem, such as the fixed default-browser entry, pass
        /// null, the same as the main button.
        /// </summary>
        private void uxVisitToolItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string browserPath = null;
            VisitMenuItem browserInfo = e.ClickedItem as VisitMenuItem;
            if (browserInfo != null)
            {
                browserPath = browserInfo.GetKey();
            }

            this.Visit(browserPath);
        }

        private void uxNewFolderToolItem_Click(object sender, EventArgs e)
        {
            this.NewFolder();
        }

        private void uxNewLinkToolItem_Click(object sender, EventArgs e)
        {
            this.NewSite();
        }

        private void uxDeleteItemToolItem_Click(object sender, EventArgs e)
        {
            this.DeleteSelected();
        }

        /// <summary>
        /// Moves the tree selection up one level; it does nothing at a root node or when nothing is
        /// selected.
        /// </summary>
        private new void Parent()
        {
            if (this.uxTreeView.SelectedNode != null && this.uxTreeView.SelectedNode.Parent != null)
            {
                this.uxTreeView.SelectedNode = this.uxTreeView.SelectedNode.Parent;
            }
        }

        /// <summary>
        /// Only items marked IRemovableMenuItem are removed, which keeps the fixed default entry
        /// and its separator. The loop counts down so removals do not shift unvisited indexes. One
        /// item is then added per registered format that can use an external browser and has an
        /// executable path, keyed by its registry key.
        /// </summary>
        private void LoadVisitUsingBrowserList()
        {
            ToolStripItem tempItem;
            // Remove visit using browser tool items
            for (int i = this.uxVisitToolItem.DropDownItems.Count - 1; i >= 0; i--)
            {
                tempItem = this.uxVisitToolItem.DropDownItems[i];
                if (tempItem is IRemovableMenuItem)
                {
                    this.uxVisitToolItem.DropDownItems.Remove(tempItem);
                }
            }

            VisitMenuItem menuItem;
            foreach (KeyValuePair<string, IBookmarkFormat> bookmarkService in BookmarkRegistry.GetInstance().GetFormats())
            {
                if (bookmarkService.Value.CanUseExternalBrowser() && !string.IsNullOrEmpty(bookmarkService.Value.GetExecutablePath()))
                {
                    menuItem = new VisitMenuItem(bookmarkService.Value.GetDisplayName(), bookmarkService.Key);
                    menuItem.Image = bookmarkService.Value.GetIcon();
                    this.uxVisitToolItem.DropDownItems.Add(menuItem);
                }
            }
        }

        /// <summary>
        /// Opens each selected item that resolves to a bookmark with a URI, passing the chosen
        /// browser key; folders are skipped. Errors are caught per item, so later items still open:
        /// OperationFailedException shows an information box for that item, and other exceptions
        /// are dropped.
        /// </summary>
        private void Visit(string browserName)
        {
            if (this.uxListView.SelectedItems.Count > 0)
            {
                NodeListItem node = null;
                Bookmark siteNode = null;

                foreach (object item in this.uxListView.SelectedItems)
                {
                    node = item as NodeListItem;
                    if (node == null || node.GetNode() == null) continue;

                    siteNode = node.GetNode().ResolveTarget() as Bookmark;
                    if (siteNode == null || siteNode.GetUri() == null) continue;

                    try
                    {
                        BookmarkLauncher.OpenUri(siteNode.GetUri(), browserName, BookmarkLauncher.OpenOptions.None);
                    }
                    catch (OperationFailedException)
                    {
                        MessageBox.Show(this, StringResources.GetString("2051"), AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }



        //
        // FILTER LIST VIEW
        //

        private static int filterHistoryLimit = 10;
        /// <summary>
        /// Static and so shared by every CollectionView; SetFilterHistory can replace the
        /// collection as a whole.
        /// </summary>
        private static StringCollection filterHistory = new StringCollection();
        /// <summary>
        /// Starts true. When true, each text change refilters the list; when false, refiltering
        /// waits for Enter. It also decides when text is recorded: Enter records it only when
        /// false, and leaving the box records it only when true.
        /// </summary>
        private bool filterSuppressed = true;
        /// <summary>
        /// A single parser instance is used by every view.
        /// </summary>
        private static SearchQueryParser filterCompiler = new SearchQueryParser();

        public bool IsFilterSuppressed()
        {
            return this.filterSuppressed;
        }

        public void SetFilterSuppressed(bool filterSuppressed)
        {
            this.filterSuppressed = filterSuppressed;
        }

        //
        // HISTORY
        //

        private static int GetFilterHistoryLimit()
        {
            return CollectionView.filterHistoryLimit;
        }

        private static void SetFilterHistoryLimit(int filterHistoryLimit)
        {
            CollectionView.filterHistoryLimit = filterHistoryLimit;
        }

        public static StringCollection GetFilterHistory()
        {
            return CollectionView.filterHistory;
        }

        /// <summary>
        /// Null clears the current history and also writes the empty list to settings. A non-null
        /// collection is adopted by reference and not saved.
        /// </summary>
        public static void SetFilterHistory(StringCollection filterHistory)
        {
            if (filterHistory == null)
            {
                CollectionView.ClearFilterHistory();
                return;
            }

            CollectionView.filterHistory = filterHistory;
        }

        /// <summary>
        /// Null or empty text throws ArgumentException, so callers check the text first. Entries
        /// equal ignoring case are removed before the new text goes to index 0, so entering "News"
        /// after "news" leaves one entry, "News", at the front. With the limit 10 and ten entries
        /// after that, index 9 is removed and the insert brings the count back to 10.
        /// </summary>
        private static void AddToFilterHistory(string filter)
        {
            if (string.IsNullOrEmpty(filter))
            {
                throw new ArgumentException();
            }

            // Remove duplicates
            for (int i = CollectionView.filterHistory.Count - 1; i >= 0; i--)
            {
                // A true third argument makes the comparison case-insensitive, using the current
                // culture.
                if (string.Compare(filter, CollectionView.filterHistory[i], true) == 0)
                {
                    CollectionView.filterHistory.RemoveAt(i);
                }
            }

            // Enforce limit
            if (CollectionView.filterHistory.Count >= (GetFilterHistoryLimit() - 1))
            {
                for (int i = (GetFilterHistoryLimit() - 1); i < CollectionView.filterHistory.Count; i++)
                {
                    CollectionView.filterHistory.RemoveAt(i);
                }
            }

            CollectionView.filterHistory.Insert(0, filter);
        }
                        
        protected static SearchQueryParser GetFilterCompiler()
        {
            return CollectionView.filterCompiler;
        }

        protected static void SetFilterCompiler(SearchQueryParser filterCompiler)
        {
            CollectionView.filterCompiler = filterCompiler;
        }

        private void uxFilterToolItem_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter records non-empty text in the history and reloads the list, but only when
            // suppression is off.
            if (!this.IsFilterSuppressed() && e.KeyCode == Keys.Return && !string.IsNullOrEmpty(uxFilterToolItem.Text))
            {
                CollectionView.AddToFilterHistory(uxFilterToolItem.Text);
                this.RefreshList();
            }
        }

        private void uxFilterToolItem_Leave(object sender, EventArgs e)
        {
            // Leaving the box records non-empty text only while suppression is on, mirroring the
            // Enter rule.
            if (this.IsFilterSuppressed() && !string.IsNullOrEmpty(uxFilterToolItem.Text))
            {
                CollectionView.AddToFilterHistory(uxFilterToolItem.Text);
            }
        }

        private void uxFilterToolItem_DropDown(object sender, EventArgs e)
        {
            this.PopulateFilterDropDown();
        }

        private void uxFilterToolItem_TextChanged(object sender, EventArgs e)
        {
            // Live filtering: each keystroke reloads the list while suppression is on.
            if (this.IsFilterSuppressed())
            {
                this.RefreshList();
            }
        }   

        private void uxClearFilterToolItem_Click(object sender, EventArgs e)
        {
            this.ClearFilter();
        }

        void SiteFilterHandler(object sender, NodeCancelEventArgs e)
        {
            // A node for which FilterSite returns false gets Cancel set; passing nodes leave it
            // false.
            e.Cancel = !this.FilterSite(e.GetNode());
        }

        private void InitializeFilterUiks()
        {
            this.uxListView.AddNodeChanged(new EventHandler<NodeCancelEventArgs>(SiteFilterHandler));            
        }
                
        /// <summary>
        /// Clears the shared history and tries to save the empty list to settings. A failed save is
        /// ignored, so the in-memory history is still cleared.
        /// </summary>
        public static void ClearFilterHistory()
        {
            CollectionView.filterHistory.Clear();

            try
            {
                Settings.Default.FilterHistory = CollectionView.filterHistory;
                Settings.Default.Save();
            }
            catch(Exception)
            {
            }
        }

        public static bool IsFilterHistoryEmpty()
        {
            return CollectionView.filterHistory.Count == 0;
        }

        private void ClearFilter()
        {
            // Setting Text raises TextChanged, which refilters the list while suppression is on.
            uxFilterToolItem.Text = string.Empty;
        }

        private void RefreshList()
        {
            this.uxListView.Reload();
        }        

        private void PopulateFilterDropDown()
        {
            // The dropdown is rebuilt from the shared history each time it opens, newest first.
            // BeginUpdate and EndUpdate let it redraw only once.
            this.uxFilterToolItem.BeginUpdate();
            this.uxFilterToolItem.Items.Clear();
            for (int i = 0; i < CollectionView.GetFilterHistory().Count; i++)
            {
                this.uxFilterToolItem.Items.Add(CollectionView.GetFilterHistory()[i]);
            }
            this.uxFilterToolItem.EndUpdate();
        }

        /// <summary>
        /// Called once per node, and the box text is parsed again on every call, so each node is
        /// judged by the current text. An empty box passes every node.
        /// </summary>
        private bool FilterSite(Transmute.Bookmarks.Structure.Node node)
        {
            if (!string.IsNullOrEmpty(uxFilterToolItem.Text))
            {
                List<FilterRule> criteriaList = CollectionView.GetFilterCompiler().ParseQuery(uxFilterToolItem.Text);

                return BookmarkFilter.EvaluateFilters(node, criteriaList);
            }
            else
            {
                return true;
            }
        }

        //
        // DESIGNER
        //

        private IContainer components;
        private TableLayout uxMainLayout;
        private ToolStrip uxToolStrip;
        private FocusAwareSplitContainer uxContentLayout;
        private BookmarkTreeView uxTreeView;
        private FocusAwareSplitContainer uxDetailsLayout;
        private BookmarkListView uxListView;
        private CollectionPropertyView uxProperties;
        private ToolStripSplitButton uxSaveToolItem;
        private ToolStripMenuItem uxSaveFileToolItem;
        private ToolStripMenuItem uxSaveImportToolItem;
        private ToolStripMenuItem uxSaveExportToolItem;
        private ToolStripSeparator uxSeparator1ToolItem;
        private ToolStripButton uxGoUpToolItem;
        private ToolStripSeparator uxSeparator2ToolItem;
        private ToolStripSplitButton uxVisitToolItem;
        private ToolStripMenuItem uxVisitUsingDefaultToolItem;
        private ToolStripSeparator uxVisitUsingSeparator1ToolItem;
        private ToolStripSeparator uxSeparator3ToolItem;
        private ToolStripButton uxNewFolderToolItem;
        private ToolStripButton uxNewLinkToolItem;
        private ToolStripButton uxDeleteItemToolItem;
        private ToolStripSeparator uxSeparator4ToolItem;
        private ToolStripButton uxValidateToolItem;
        private ToolStripSeparator uxSaveSeparator1ToolItem;
        private ToolStripComboBox uxFilterToolItem;
        private ToolStripMenuItem uxSaveRevertToolItem;
        private ToolStripButton uxClearFilterToolItem;
        private TableLayout uxLoadLayout;
        private TableLayout uxLoadContentLayout;
        private Label uxLoadTitle;
        private Button uxLoadRetry;
        private TextBox uxLoadDetails;
        private TableLayout uxLoadHeaderLayout;
        private PictureBox uxLoadIcon;

        /// <summary>
        /// Disposes the designer's component container when there is one. Child controls are
        /// disposed by the base class because they sit in Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks two full-size layouts in the control: the loading panel, which starts hidden, and
        /// the main layout, which code swaps with it through Visible. The main layout puts the
        /// toolbar above a left/right split of tree and details, and the details split top/bottom
        /// into list and property panel. Import, export, validate and two separators start hidden.
        /// All event handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CollectionView));
            this.uxLoadLayout = new TableLayout();
            this.uxLoadContentLayout = new TableLayout();
            this.uxLoadHeaderLayout = new TableLayout();
            this.uxLoadTitle = new Label();
            this.uxLoadIcon = new PictureBox();
            this.uxLoadRetry = new Button();
            this.uxLoadDetails = new TextBox();
            this.uxMainLayout = new TableLayout();
            this.uxToolStrip = new ToolStrip();
            this.uxSaveToolItem = new ToolStripSplitButton();
            this.uxSaveFileToolItem = new ToolStripMenuItem();
            this.uxSaveRevertToolItem = new ToolStripMenuItem();
            this.uxSaveSeparator1ToolItem = new ToolStripSeparator();
            this.uxSaveImportToolItem = new ToolStripMenuItem();
            this.uxSaveExportToolItem = new ToolStripMenuItem();
            this.uxSeparator1ToolItem = new ToolStripSeparator();
            this.uxGoUpToolItem = new ToolStripButton();
            this.uxSeparator2ToolItem = new ToolStripSeparator();
            this.uxVisitToolItem = new ToolStripSplitButton();
            this.uxVisitUsingDefaultToolItem = new ToolStripMenuItem();
            this.uxVisitUsingSeparator1ToolItem = new ToolStripSeparator();
            this.uxSeparator3ToolItem = new ToolStripSeparator();
            this.uxNewFolderToolItem = new ToolStripButton();
            this.uxNewLinkToolItem = new ToolStripButton();
            this.uxDeleteItemToolItem = new ToolStripButton();
            this.uxSeparator4ToolItem = new ToolStripSeparator();
            this.uxValidateToolItem = new ToolStripButton();
            this.uxClearFilterToolItem = new ToolStripButton();
            this.uxFilterToolItem = new ToolStripComboBox();
            this.uxContentLayout = new FocusAwareSplitContainer();
            this.uxTreeView = new BookmarkTreeView();
            this.uxDetailsLayout = new FocusAwareSplitContainer();
            this.uxListView = new BookmarkListView();
            this.uxProperties = new CollectionPropertyView();
            this.uxLoadLayout.SuspendLayout();
            this.uxLoadContentLayout.SuspendLayout();
            this.uxLoadHeaderLayout.SuspendLayout();
            ((ISupportInitialize)(this.uxLoadIcon)).BeginInit();
            this.uxMainLayout.SuspendLayout();
            this.uxToolStrip.SuspendLayout();
            this.uxContentLayout.Panel1.SuspendLayout();
            this.uxContentLayout.Panel2.SuspendLayout();
            this.uxContentLayout.SuspendLayout();
            this.uxDetailsLayout.Panel1.SuspendLayout();
            this.uxDetailsLayout.Panel2.SuspendLayout();
            this.uxDetailsLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxLoadLayout
            // 
            this.uxLoadLayout.ColumnCount = 3;
            this.uxLoadLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.uxLoadLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            this.uxLoadLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.uxLoadLayout.Controls.Add(this.uxLoadContentLayout, 1, 1);
            this.uxLoadLayout.Dock = DockStyle.Fill;
            this.uxLoadLayout.Location = new Point(0, 0);
            this.uxLoadLayout.Name = "uxLoadLayout";
            this.uxLoadLayout.RowCount = 3;
            this.uxLoadLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.uxLoadLayout.RowStyles.Add(new RowStyle());
            this.uxLoadLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.uxLoadLayout.Size = new Size(700, 500);
            this.uxLoadLayout.TabIndex = 3;
            this.uxLoadLayout.Visible = false;
            // 
            // uxLoadContentLayout
            // 
            this.uxLoadContentLayout.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.uxLoadContentLayout.AutoSize = true;
            this.uxLoadContentLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.uxLoadContentLayout.ColumnCount = 1;
            this.uxLoadContentLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.uxLoadContentLayout.Controls.Add(this.uxLoadHeaderLayout, 0, 0);
            this.uxLoadContentLayout.Controls.Add(this.uxLoadRetry, 0, 2);
            this.uxLoadContentLayout.Controls.Add(this.uxLoadDetails, 0, 1);
            this.uxLoadContentLayout.Location = new Point(143, 161);
            this.uxLoadContentLayout.Name = "uxLoadContentLayout";
            this.uxLoadContentLayout.RowCount = 3;
            this.uxLoadContentLayout.RowStyles.Add(new RowStyle());
            this.uxLoadContentLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 90F));
            this.uxLoadContentLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.uxLoadContentLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.uxLoadContentLayout.Size = new Size(414, 177);
            this.uxLoadContentLayout.TabIndex = 0;
            // 
            // uxLoadHeaderLayout
            // 
            this.uxLoadHeaderLayout.Anchor = AnchorStyles.Top;
            this.uxLoadHeaderLayout.AutoSize = true;
            this.uxLoadHeaderLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.uxLoadHeaderLayout.ColumnCount = 2;
            this.uxLoadHeaderLayout.ColumnStyles.Add(new ColumnStyle());
            this.uxLoadHeaderLayout.ColumnStyles.Add(new ColumnStyle());
            this.uxLoadHeaderLayout.Controls.Add(this.uxLoadTitle, 1, 0);
            this.uxLoadHeaderLayout.Controls.Add(this.uxLoadIcon, 0, 0);
            this.uxLoadHeaderLayout.Location = new Point(131, 3);
            this.uxLoadHeaderLayout.Margin = new Padding(3, 3, 3, 16);
            this.uxLoadHeaderLayout.Name = "uxLoadHeaderLayout";
            this.uxLoadHeaderLayout.RowCount = 1;
            this.uxLoadHeaderLayout.RowStyles.Add(new RowStyle());
            this.uxLoadHeaderLayout.Size = new Size(151, 38);
            this.uxLoadHeaderLayout.TabIndex = 1;
            // 
            // uxLoadTitle
            // 
            this.uxLoadTitle.Anchor = AnchorStyles.Left;
            this.uxLoadTitle.AutoSize = true;
            this.uxLoadTitle.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.uxLoadTitle.Location = new Point(41, 6);
            this.uxLoadTitle.Name = "uxLoadTitle";
            this.uxLoadTitle.Size = new Size(107, 25);
            this.uxLoadTitle.TabIndex = 0;
            this.uxLoadTitle.Text = "Loading...";
            // 
            // uxLoadIcon
            // 
            this.uxLoadIcon.Anchor = AnchorStyles.Left;
            this.uxLoadIcon.Image = ((Image)(resources.GetObject("uxLoadIcon.Image")));
            this.uxLoadIcon.Location = new Point(3, 3);
            this.uxLoadIcon.Name = "uxLoadIcon";
            this.uxLoadIcon.Size = new Size(32, 32);
            this.uxLoadIcon.TabIndex = 1;
            this.uxLoadIcon.TabStop = false;
            // 
            // uxLoadRetry
            // 
            this.uxLoadRetry.Anchor = AnchorStyles.Top;
            this.uxLoadRetry.Location = new Point(169, 150);
            this.uxLoadRetry.Name = "uxLoadRetry";
            this.uxLoadRetry.Size = new Size(75, 23);
            this.uxLoadRetry.TabIndex = 2;
            this.uxLoadRetry.Text = "Retry";
            this.uxLoadRetry.UseVisualStyleBackColor = true;
            this.uxLoadRetry.Visible = false;
            this.uxLoadRetry.Click += new EventHandler(this.uxLoadRetry_Click);
            // 
            // uxLoadDetails
            // 
            this.uxLoadDetails.BackColor = Color.White;
            this.uxLoadDetails.Dock = DockStyle.Fill;
            this.uxLoadDetails.Location = new Point(3, 60);
            this.uxLoadDetails.Margin = new Padding(3, 3, 3, 8);
            this.uxLoadDetails.Multiline = true;
            this.uxLoadDetails.Name = "uxLoadDetails";
            this.uxLoadDetails.ReadOnly = true;
            this.uxLoadDetails.ScrollBars = ScrollBars.Both;
            this.uxLoadDetails.Size = new Size(408, 79);
            this.uxLoadDetails.TabIndex = 3;
            this.uxLoadDetails.Visible = false;
            // 
            // uxMainLayout
            // 
            this.uxMainLayout.ColumnCount = 1;
            this.uxMainLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.uxMainLayout.Controls.Add(this.uxToolStrip, 0, 0);
            this.uxMainLayout.Controls.Add(this.uxContentLayout, 0, 1);
            this.uxMainLayout.Dock = DockStyle.Fill;
            this.uxMainLayout.Location = new Point(0, 0);
            this.uxMainLayout.Name = "uxMainLayout";
            this.uxMainLayout.RowCount = 2;
            this.uxMainLayout.RowStyles.Add(new RowStyle());
            this.uxMainLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.uxMainLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.uxMainLayout.Size = new Size(700, 500);
            this.uxMainLayout.TabIndex = 1;
            // 
            // uxToolStrip
            // 
            this.uxToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.uxToolStrip.Items.AddRange(new ToolStripItem[] {
                this.uxSaveToolItem,
                this.uxSeparator1ToolItem,
                this.uxGoUpToolItem,
                this.uxSeparator2ToolItem,
                this.uxVisitToolItem,
                this.uxSeparator3ToolItem,
                this.uxNewFolderToolItem,
                this.uxNewLinkToolItem,
                this.uxDeleteItemToolItem,
                this.uxSeparator4ToolItem,
                this.uxValidateToolItem,
                this.uxClearFilterToolItem,
                this.uxFilterToolItem});
            this.uxToolStrip.Location = new Point(0, 0);
            this.uxToolStrip.Name = "uxToolStrip";
            this.uxToolStrip.Size = new Size(700, 38);
            this.uxToolStrip.TabIndex = 1;
            // 
            // uxSaveToolItem
            // 
            this.uxSaveToolItem.AutoToolTip = false;
            this.uxSaveToolItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.uxSaveFileToolItem,
                this.uxSaveRevertToolItem,
                this.uxSaveSeparator1ToolItem,
                this.uxSaveImportToolItem,
                this.uxSaveExportToolItem});
            this.uxSaveToolItem.Image = ((Image)(resources.GetObject("uxSaveToolItem.Image")));
            this.uxSaveToolItem.ImageTransparentColor = Color.Magenta;
            this.uxSaveToolItem.Name = "uxSaveToolItem";
            this.uxSaveToolItem.Size = new Size(47, 35);
            this.uxSaveToolItem.Text = "Save";
            this.uxSaveToolItem.TextImageRelation = TextImageRelation.ImageAboveText;
            this.uxSaveToolItem.ToolTipText = "Save File";
            this.uxSaveToolItem.ButtonClick += new EventHandler(this.uxSaveToolItem_ButtonClick);
            // 
            // uxSaveFileToolItem
            // 
            this.uxSaveFileToolItem.Image = ((Image)(resources.GetObject("uxSaveFileToolItem.Image")));
            this.uxSaveFileToolItem.Name = "uxSaveFileToolItem";
            this.uxSaveFileToolItem.Size = new Size(152, 22);
            this.uxSaveFileToolItem.Text = "&Save";
            this.uxSaveFileToolItem.Click += new EventHandler(this.uxSaveFileToolItem_Click);
            // 
            // uxSaveRevertToolItem
            // 
            this.uxSaveRevertToolItem.Image = ((Image)(resources.GetObject("uxSaveRevertToolItem.Image")));
            this.uxSaveRevertToolItem.Name = "uxSaveRevertToolItem";
            this.uxSaveRevertToolItem.Size = new Size(152, 22);
            this.uxSaveRevertToolItem.Text = "&Revert...";
            this.uxSaveRevertToolItem.Click += new EventHandler(this.uxSaveRevertToolItem_Click);
            // 
            // uxSaveSeparator1ToolItem
            // 
            this.uxSaveSeparator1ToolItem.Name = "uxSaveSeparator1ToolItem";
            this.uxSaveSeparator1ToolItem.Size = new Size(149, 6);
            this.uxSaveSeparator1ToolItem.Visible = false;
            // 
            // uxSaveImportToolItem
            // 
            this.uxSaveImportToolItem.AutoToolTip = true;
            this.uxSaveImportToolItem.Image = ((Image)(resources.GetObject("uxSaveImportToolItem.Image")));
            this.uxSaveImportToolItem.Name = "uxSaveImportToolItem";
            this.uxSaveImportToolItem.Size = new Size(152, 22);
            this.uxSaveImportToolItem.Text = "&Import...";
            this.uxSaveImportToolItem.Visible = false;
            this.uxSaveImportToolItem.Click += new EventHandler(this.uxSaveImportToolItem_Click);
            // 
            // uxSaveExportToolItem
            // 
            this.uxSaveExportToolItem.AutoToolTip = true;
            this.uxSaveExportToolItem.Image = ((Image)(resources.GetObject("uxSaveExportToolItem.Image")));
            this.uxSaveExportToolItem.Name = "uxSaveExportToolItem";
            this.uxSaveExportToolItem.Size = new Size(152, 22);
            this.uxSaveExportToolItem.Text = "&Export...";
            this.uxSaveExportToolItem.Visible = false;
            this.uxSaveExportToolItem.Click += new EventHandler(this.uxSaveExportToolItem_Click);
            // 
            // uxSeparator1ToolItem
            // 
            this.uxSeparator1ToolItem.Name = "uxSeparator1ToolItem";
            this.uxSeparator1ToolItem.Size = new Size(6, 38);
            // 
            // uxGoUpToolItem
            // 
            this.uxGoUpToolItem.AutoToolTip = false;
            this.uxGoUpToolItem.Image = ((Image)(resources.GetObject("uxGoUpToolItem.Image")));
            this.uxGoUpToolItem.ImageTransparentColor = Color.Magenta;
            this.uxGoUpToolItem.Name = "uxGoUpToolItem";
            this.uxGoUpToolItem.Size = new Size(67, 35);
            this.uxGoUpToolItem.Text = "Browse Up";
            this.uxGoUpToolItem.TextImageRelation = TextImageRelation.ImageAboveText;
            this.uxGoUpToolItem.ToolTipText = "Go to Parent Folder";
            this.uxGoUpToolItem.Click += new EventHandler(this.uxGoUpToolItem_Click);
            // 
            // uxSeparator2ToolItem
            // 
            this.uxSeparator2ToolItem.Name = "uxSeparator2ToolItem";
            this.uxSeparator2ToolItem.Size = new Size(6, 38);
            // 
            // uxVisitToolItem
            // 
            this.uxVisitToolItem.AutoToolTip = false;
            this.uxVisitToolItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.uxVisitUsingDefaultToolItem,
                this.uxVisitUsingSeparator1ToolItem});
            this.uxVisitToolItem.Image = ((Image)(resources.GetObject("uxVisitToolItem.Image")));
            this.uxVisitToolItem.ImageTransparentColor = Color.Magenta;
            this.uxVisitToolItem.Name = "uxVisitToolItem";
            this.uxVisitToolItem.Size = new Size(45, 35);
            this.uxVisitToolItem.Text = "Visit";
            this.uxVisitToolItem.TextImageRelation = TextImageRelation.ImageAboveText;
            this.uxVisitToolItem.ToolTipText = "Visit Site Using Default Browser";
            this.uxVisitToolItem.ButtonClick += new EventHandler(this.uxVisitToolItem_ButtonClick);
            this.uxVisitToolItem.DropDownOpening += new EventHandler(this.uxVisitToolItem_DropDownOpening);
            this.uxVisitToolItem.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.uxVisitToolItem_DropDownItemClicked);
            // 
            // uxVisitUsingDefaultToolItem
            // 
            this.uxVisitUsingDefaultToolItem.Image = ((Image)(resources.GetObject("uxVisitUsingDefaultToolItem.Image")));
            this.uxVisitUsingDefaultToolItem.Name = "uxVisitUsingDefaultToolItem";
            this.uxVisitUsingDefaultToolItem.Size = new Size(157, 22);
            this.uxVisitUsingDefaultToolItem.Text = "&Default Browser";
            this.uxVisitUsingDefaultToolItem.ToolTipText = "Visit Site Using System Default Browser";
            // 
            // uxVisitUsingSeparator1ToolItem
            // 
            this.uxVisitUsingSeparator1ToolItem.Name = "uxVisitUsingSeparator1ToolItem";
            this.uxVisitUsingSeparator1ToolItem.Size = new Size(154, 6);
            // 
            // uxSeparator3ToolItem
            // 
            this.uxSeparator3ToolItem.Name = "uxSeparator3ToolItem";
            this.uxSeparator3ToolItem.Size = new Size(6, 38);
            // 
            // uxNewFolderToolItem
            // 
            this.uxNewFolderToolItem.AutoToolTip = false;
            this.uxNewFolderToolItem.Image = ((Image)(resources.GetObject("uxNewFolderToolItem.Image")));
            this.uxNewFolderToolItem.ImageTransparentColor = Color.Magenta;
            this.uxNewFolderToolItem.Name = "uxNewFolderToolItem";
            this.uxNewFolderToolItem.Size = new Size(71, 35);
            this.uxNewFolderToolItem.Text = "New Folder";
            this.uxNewFolderToolItem.TextImageRelation = TextImageRelation.ImageAboveText;
            this.uxNewFolderToolItem.ToolTipText = "New Folder";
            this.uxNewFolderToolItem.Click += new EventHandler(this.uxNewFolderToolItem_Click);
            // 
            // uxNewLinkToolItem
            // 
            this.uxNewLinkToolItem.AutoToolTip = false;
            this.uxNewLinkToolItem.Image = ((Image)(resources.GetObject("uxNewLinkToolItem.Image")));
            this.uxNewLinkToolItem.ImageTransparentColor = Color.Magenta;
            this.uxNewLinkToolItem.Name = "uxNewLinkToolItem";
            this.uxNewLinkToolItem.Size = new Size(60, 35);
            this.uxNewLinkToolItem.Text = "New Link";
            this.uxNewLinkToolItem.TextImageRelation = TextImageRelation.ImageAboveText;
            this.uxNewLinkToolItem.ToolTipText = "New Link";
            this.uxNewLinkToolItem.Click += new EventHandler(this.uxNewLinkToolItem_Click);
            // 
            // uxDeleteItemToolItem
            // 
            this.uxDeleteItemToolItem.AutoToolTip = false;
            this.uxDeleteItemToolItem.Image = ((Image)(resources.GetObject("uxDeleteItemToolItem.Image")));
            this.uxDeleteItemToolItem.ImageTransparentColor = Color.Magenta;
            this.uxDeleteItemToolItem.Name = "uxDeleteItemToolItem";
            this.uxDeleteItemToolItem.Size = new Size(44, 35);
            this.uxDeleteItemToolItem.Text = "Delete";
            this.uxDeleteItemToolItem.TextImageRelation = TextImageRelation.ImageAboveText;
            this.uxDeleteItemToolItem.ToolTipText = "Delete Items";
            this.uxDeleteItemToolItem.Click += new EventHandler(this.uxDeleteItemToolItem_Click);
            // 
            // uxSeparator4ToolItem
            // 
            this.uxSeparator4ToolItem.Name = "uxSeparator4ToolItem";
            this.uxSeparator4ToolItem.Size = new Size(6, 38);
            this.uxSeparator4ToolItem.Visible = false;
            // 
            // uxValidateToolItem
            // 
            this.uxValidateToolItem.AutoToolTip = false;
            this.uxValidateToolItem.Image = ((Image)(resources.GetObject("uxValidateToolItem.Image")));
            this.uxValidateToolItem.ImageTransparentColor = Color.Magenta;
            this.uxValidateToolItem.Name = "uxValidateToolItem";
            this.uxValidateToolItem.Size = new Size(53, 35);
            this.uxValidateToolItem.Text = "Validate";
            this.uxValidateToolItem.TextImageRelation = TextImageRelation.ImageAboveText;
            this.uxValidateToolItem.ToolTipText = "Validate Sites";
            this.uxValidateToolItem.Visible = false;
            // 
            // uxClearFilterToolItem
            // 
            this.uxClearFilterToolItem.Alignment = ToolStripItemAlignment.Right;
            this.uxClearFilterToolItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.uxClearFilterToolItem.Image = ((Image)(resources.GetObject("uxClearFilterToolItem.Image")));
            this.uxClearFilterToolItem.ImageTransparentColor = Color.Magenta;
            this.uxClearFilterToolItem.Name = "uxClearFilterToolItem";
            this.uxClearFilterToolItem.Size = new Size(23, 35);
            this.uxClearFilterToolItem.Text = "Clear Filter";
            this.uxClearFilterToolItem.Click += new EventHandler(this.uxClearFilterToolItem_Click);
            // 
            // uxFilterToolItem
            // 
            this.uxFilterToolItem.Alignment = ToolStripItemAlignment.Right;
            this.uxFilterToolItem.BackColor = Color.FromArgb(246, 246, 246);
            this.uxFilterToolItem.Name = "uxFilterToolItem";
            this.uxFilterToolItem.Size = new Size(225, 38);
            this.uxFilterToolItem.KeyDown += new KeyEventHandler(this.uxFilterToolItem_KeyDown);
            this.uxFilterToolItem.Leave += new EventHandler(this.uxFilterToolItem_Leave);
            this.uxFilterToolItem.DropDown += new EventHandler(this.uxFilterToolItem_DropDown);
            this.uxFilterToolItem.TextChanged += new EventHandler(this.uxFilterToolItem_TextChanged);
            // 
            // uxContentLayout
            // 
            this.uxContentLayout.Dock = DockStyle.Fill;
            this.uxContentLayout.FixedPanel = FixedPanel.Panel1;
            this.uxContentLayout.Location = new Point(3, 41);
            this.uxContentLayout.Name = "uxContentLayout";
            this.uxContentLayout.Panel1.Controls.Add(this.uxTreeView);
            this.uxContentLayout.Panel2.Controls.Add(this.uxDetailsLayout);
            this.uxContentLayout.Size = new Size(694, 456);
            this.uxContentLayout.SplitterDistance = 200;
            this.uxContentLayout.TabIndex = 2;
            // 
            // uxTreeView
            // 
            this.uxTreeView.AllowDrop = true;
            this.uxTreeView.AttachStore(null);
            this.uxTreeView.Dock = DockStyle.Fill;
            this.uxTreeView.FullRowSelect = true;
            this.uxTreeView.HideSelection = false;
            this.uxTreeView.AttachImageProvider(null);
            this.uxTreeView.LabelEdit = true;
            this.uxTreeView.Location = new Point(0, 0);
            this.uxTreeView.Name = "uxTreeView";
            this.uxTreeView.ShowNodeToolTips = true;
            this.uxTreeView.Size = new Size(200, 456);
            this.uxTreeView.TabIndex = 0;
            this.uxTreeView.AfterSelect += new TreeViewEventHandler(this.uxTreeView_AfterSelect);
            // 
            // uxDetailsLayout
            // 
            this.uxDetailsLayout.Dock = DockStyle.Fill;
            this.uxDetailsLayout.FixedPanel = FixedPanel.Panel2;
            this.uxDetailsLayout.Location = new Point(0, 0);
            this.uxDetailsLayout.Name = "uxDetailsLayout";
            this.uxDetailsLayout.Orientation = Orientation.Horizontal;
            this.uxDetailsLayout.Panel1.Controls.Add(this.uxListView);
            this.uxDetailsLayout.Panel2.BackColor = Color.FromArgb(231, 233, 230);
            this.uxDetailsLayout.Panel2.Controls.Add(this.uxProperties);
            this.uxDetailsLayout.Panel2.Padding = new Padding(3);
            this.uxDetailsLayout.Size = new Size(490, 456);
            this.uxDetailsLayout.SplitterDistance = 230;
            this.uxDetailsLayout.TabIndex = 0;
            // 
            // uxListView
            // 
            this.uxListView.AllowDrop = true;
            this.uxListView.SetSource(null);
            this.uxListView.Dock = DockStyle.Fill;
            this.uxListView.FullRowSelect = true;
            this.uxListView.GridLines = true;
            this.uxListView.HideSelection = false;
            this.uxListView.SetImageProvider(null);
            this.uxListView.LabelEdit = true;
            this.uxListView.Location = new Point(0, 0);
            this.uxListView.Name = "uxListView";
            this.uxListView.ShowItemToolTips = true;
            this.uxListView.Size = new Size(490, 230);
            this.uxListView.TabIndex = 0;
            this.uxListView.UseCompatibleStateImageBehavior = false;
            this.uxListView.View = View.Details;
            this.uxListView.ItemActivate += new EventHandler(this.uxListView_ItemActivate);
            this.uxListView.SelectedIndexChanged += new EventHandler(this.uxListView_SelectedIndexChanged);
            // 
            // uxProperties
            // 
            this.uxProperties.ChangeSource(null);
            this.uxProperties.Dock = DockStyle.Fill;
            this.uxProperties.Location = new Point(3, 3);
            this.uxProperties.Name = "uxProperties";
            this.uxProperties.SetNodes(null);
            this.uxProperties.Size = new Size(484, 216);
            this.uxProperties.TabIndex = 0;
            // 
            // CollectionView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.uxMainLayout);
            this.Controls.Add(this.uxLoadLayout);
            this.DoubleBuffered = true;
            this.Name = "CollectionView";
            this.Size = new Size(700, 500);
            this.uxLoadLayout.ResumeLayout(false);
            this.uxLoadLayout.PerformLayout();
            this.uxLoadContentLayout.ResumeLayout(false);
            this.uxLoadContentLayout.PerformLayout();
            this.uxLoadHeaderLayout.ResumeLayout(false);
            this.uxLoadHeaderLayout.PerformLayout();
            ((ISupportInitialize)(this.uxLoadIcon)).EndInit();
            this.uxMainLayout.ResumeLayout(false);
            this.uxMainLayout.PerformLayout();
            this.uxToolStrip.ResumeLayout(false);
            this.uxToolStrip.PerformLayout();
            this.uxContentLayout.Panel1.ResumeLayout(false);
            this.uxContentLayout.Panel2.ResumeLayout(false);
            this.uxContentLayout.ResumeLayout(false);
            this.uxDetailsLayout.Panel1.ResumeLayout(false);
            this.uxDetailsLayout.Panel2.ResumeLayout(false);
            this.uxDetailsLayout.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A menu item for visiting a site with a particular browser.
        /// </summary>
        private sealed class VisitMenuItem : ToolStripMenuItem, IRemovableMenuItem
        {
            /// <summary>
            /// Holds the label given at construction; SetLabel changes only this field and leaves
            /// the displayed Text as it was.
            /// </summary>
            private string label;
            /// <summary>
            /// Registry key of the browser format, which the dropdown click handler passes to
            /// Visit.
            /// </summary>
            private string key;

            public VisitMenuItem(string label, string key)
            {
                this.Text = label;
                this.label = label;
                this.key = key;
            }

            public string GetLabel()
            {
                return this.label;
            }

            public void SetLabel(string label)
            {
                this.label = label;
            }

            public string GetKey()
            {
                return this.key;
            }

            public void SetKey(string key)
            {
                this.key = key;
            }
        }
    }
}
