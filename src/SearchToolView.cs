/*
 * Runs a bookmark search from a form. StartSearch turns the chosen scope, node kinds and property
 * checkboxes into name:value terms placed before the user's text, then hands that text and the
 * selected folder to a BackgroundWorker. On the worker thread, FindNodes parses the text against
 * searchFields, reads scope, types and defaultKeys back out in GetNecessaryDefaults, gathers
 * candidates with GetChildNodes and removes misses in FilterNodes. The completed handler moves to
 * the UI thread, where ShowResults fills the list view and re-enables the Search button. List view
 * layout is stored as XML in the shared ToolSettings collection; it is loaded at construction and
 * saved from CanClose.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PrileDex.Transmute.Bookmarks.Structure;
using PrileDex.TransmutePro;
using PrileDex.TransmutePro.Views.Tool.Search;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Properties = PrileDex.TransmutePro.Properties;
using Views = PrileDex.TransmutePro.Views;

#endregion Imports

/// <summary>
///     A search tool window that displays the search form.
/// </summary>
public sealed class SearchToolView : UserControl, IContentView, IDialogHost
{
    #region Instance Fields

    /// <summary>
    ///     the worker.
    /// </summary>
    protected BackgroundWorker searchWorker;

    private IContainer components;
    private TableLayoutPanel uxContentLayout;
    private Label uxStandardLocationLabel;
    private Label uxStandardQueryLabel;
    /// <summary>
    /// Its Checked state decides whether BuildSearchQuery writes scope:descendants or
    /// scope:children. The designer starts it checked.
    /// </summary>
    private CheckBox uxStandardSubFoldersCheckBox;
    private TextBox uxStandardQueryTextBox;
    private Label uxStandardTypesLabel;
    private Button uxSearch;
    private Label uxStandardCriteriaLabel;
    private FlowLayoutPanel uxStandardCriteriaLayoutPanel;
    /// <summary>
    /// Each criteria box adds one name to the defaultKeys term in BuildSearchQuery. The rating box
    /// is never read there. The notes, rating and validity boxes start hidden and unchecked, so by
    /// default notes and validationAttemptedResult are never part of defaultKeys.
    /// </summary>
    private CheckBox uxNameCriteriaCheckBox;
    private CheckBox uxUrlCriteriaCheckBox;
    private CheckBox uxDescriptionCriteriaCheckBox;
    private CheckBox uxKeywordsCriteriaCheckBox;
    private CheckBox uxNotesCriteriaCheckBox;
    private CheckBox uxTagsCriteriaCheckBox;
    private CheckBox uxRatingCriteriaCheckBox;
    private CheckBox uxValidatedCriteriaCheckBox;
    private FlowLayoutPanel uxStandardTypesLayoutPanel;
    /// <summary>
    /// The two type boxes feed the types term. If both are cleared, BuildSearchQuery returns null
    /// and StartSearch starts no search.
    /// </summary>
    private CheckBox uxStandardBookmarksTypesCheckBox;
    private CheckBox uxStandardFoldersTypesCheckBox;

    /// <summary>
    ///     The list view.
    /// </summary>
    private BookmarkListView uxListView;

    /// <summary>
    ///     The location selector.
    /// </summary>
    private CollectionSelector uxLocationSelector;

    /// <summary>
    /// Message strip docked above the layout. The constructor sets its colour and message, and
    /// ApplyLocalization re-reads the message text from resources.
    /// </summary>
    private AlertStrip uxAlert;

    /// <summary>
    ///     The list view state.
    /// </summary>
    private BookmarkDocument listState = new BookmarkDocument();

    /// <summary>
    ///     The list view column sorter.
    /// </summary>
    private ColumnSorter columnSorter = new ColumnSorter();

    /// <summary>
    ///     The search fields.
    /// </summary>
    private List<SearchField> searchFields = new List<SearchField>();

    #endregion Instance Fields

    #region Constructors

    /// <summary>
    ///     Initializes a new instance of the SearchToolView class.
    /// </summary>
    public SearchToolView()
    {
        // Must run first: LoadSettings ends in uxListView.ApplyViewState, and every later step
        // touches controls that InitializeComponent creates.
        InitializeComponent();
        // Restores the persisted list view state, if a matching ToolSettings entry exists. Any
        // failure leaves the designer defaults in place.
        this.LoadSettings();
        this.uxAlert.SetAlertColor(Color.Khaki);
        // The message text comes from the string resources by id and is set again by
        // ApplyLocalization.
        this.uxAlert.ShowMessage(StringResources.GetString("2158"), AlertStrip.AlertSeverity.Information);

        // Registers the field names and kinds before any search can run, since FindNodes builds
        // its SearchQueryParser from this list on every call. Calling it again would add every
        // field a second time.
        this.InitializeSearchFields();

        // The designer set the source and image provider to null; here the list view gets the
        // listState document, and the column sorter is passed as its image provider. Both are
        // bound once, so later calls to SetListState or SetColumnSorter do not reach the list
        // view.
        this.uxListView.SetSource(this.GetListState());
        this.uxListView.SetImageProvider(this.GetColumnSorter());

        // One worker serves every search. Cancellation support is switched on so that the
        // CancelAsync call in CanClose is accepted; BackgroundWorker throws
        // InvalidOperationException from CancelAsync when WorkerSupportsCancellation is false.
        this.searchWorker = new BackgroundWorker();
        this.searchWorker.WorkerSupportsCancellation = true;
        this.searchWorker.DoWork += this.searchWorker_DoWork;
        this.searchWorker.RunWorkerCompleted += this.searchWorker_RunWorkerCompleted;
        // Runs last so the localized texts replace the designer's literal texts on every label,
        // checkbox and the button.
        this.ApplyLocalization();
    }

    #endregion Constructors

    #region Instance Accessors

    /// <summary>
    ///     Gets the list view state.
    /// </summary>
    /// <returns>The list view state.</returns>
    public BookmarkDocument GetListState()
    {
        return this.listState;
    }

    /// <summary>
    ///     Sets the list view state.
    /// </summary>
    /// <param name="value">The list view state.</param>
    protected void SetListState(BookmarkDocument value)
    {
        // Only replaces the field. The list view keeps the document it was given in the
        // constructor.
        this.listState = value;
    }

    /// <summary>
    ///     Gets the list view column sorter.
    /// </summary>
    /// <returns>The column sorter.</returns>
    public ColumnSorter GetColumnSorter()
    {
        return this.columnSorter;
    }

    /// <summary>
    ///     Sets the list view column sorter.
    /// </summary>
    /// <param name="value">The column sorter.</param>
    protected void SetColumnSorter(ColumnSorter value)
    {
        // Only replaces the field. The list view keeps the sorter it was given in the constructor.
        this.columnSorter = value;
    }

    /// <summary>
    ///     Gets the search fields.
    /// </summary>
    /// <returns>The search fields.</returns>
    protected List<SearchField> GetSearchFields()
    {
        return this.searchFields;
    }

    /// <summary>
    ///     Sets the search fields.
    /// </summary>
    /// <param name="value">The search fields.</param>
    protected void SetSearchFields(List<SearchField> value)
    {
        // FindNodes reads this field on each call, so a replaced list is used from the next search
        // on.
        this.searchFields = value;
    }

    #endregion Instance Accessors

    #region IView Members

    /// <summary>
    /// Hides the control without disposing it, so ShowView can bring it back with its results
    /// intact.
    /// </summary>
    public void HideView()
    {
        this.Hide();
    }

    public void ShowView()
    {
        // Fills the host container before becoming visible.
        this.Dock = DockStyle.Fill;
        this.Show();
    }

    /// <summary>
    /// Every visible text is looked up by resource id, so calling this again after a language
    /// change relabels the whole form. It ends by letting the list view relabel its own columns.
    /// </summary>
    public void ApplyLocalization()
    {
        this.uxAlert.SetMessage(StringResources.GetString("2158"));
        this.uxStandardLocationLabel.Text = StringResources.GetString("209");
        this.uxStandardSubFoldersCheckBox.Text = StringResources.GetString("2159");
        this.uxStandardQueryLabel.Text = StringResources.GetString("2160");
        this.uxStandardTypesLabel.Text = StringResources.GetString("2161");
        this.uxStandardBookmarksTypesCheckBox.Text = StringResources.GetString("269");
        this.uxStandardFoldersTypesCheckBox.Text = StringResources.GetString("270");
        this.uxStandardCriteriaLabel.Text = StringResources.GetString("2162");
        this.uxNameCriteriaCheckBox.Text = StringResources.GetString("2001");
        this.uxUrlCriteriaCheckBox.Text = StringResources.GetString("2002");
        this.uxDescriptionCriteriaCheckBox.Text = StringResources.GetString("2006");
        this.uxKeywordsCriteriaCheckBox.Text = StringResources.GetString("2005");
        this.uxNotesCriteriaCheckBox.Text = StringResources.GetString("2007");
        this.uxTagsCriteriaCheckBox.Text = StringResources.GetString("2004");
        this.uxRatingCriteriaCheckBox.Text = StringResources.GetString("2003");
        this.uxValidatedCriteriaCheckBox.Text = StringResources.GetString("2012");
        this.uxSearch.Text = StringResources.GetString("2064");
        this.uxListView.ApplyLocalizedText();
    }

    /// <summary>
    /// Always allows closing. A running search is only asked to stop; the method does not wait for
    /// the worker to finish before saving settings and returning.
    /// </summary>
    public bool CanClose(CloseReason closeReason)
    {
        if (this.searchWorker.IsBusy)
        {
            this.searchWorker.CancelAsync();
        }
        this.SaveSettings();
        return true;
    }

    public object GetSettings()
    {
        // Builds a fresh snapshot on each call. It holds only the list view state.
        return this.CreateViewSettings();
    }

    public void ApplySettings(object settings)
    {
        // A null value or any other settings type is ignored without error.
        if (settings != null && settings is SearchToolViewSettings)
        {
            this.ApplyViewSettings((SearchToolViewSettings)settings);
        }
    }
    #endregion IView Interface Members

    #region Private Methods

    /// <summary>
    ///     Load all settings for the view from the properties located in Settings.Default
    /// </summary>
    private void LoadSettings()
    {
        // Takes the first ToolSettings entry whose ToolId equals SearchToolViewSettings.ToolId and
        // that deserializes to SearchToolViewSettings. An entry with that id that deserializes to
        // something else is passed over and the scan continues. Any exception, including malformed
        // XML, is caught and ignored, so the view simply keeps its defaults.
        try
        {
            if (Properties.Settings.Default.ToolSettings != null)
            {
                for (int i = 0; i < Properties.Settings.Default.ToolSettings.Count; i++)
                {
                    Views.Tool.ToolSettings toolSettings = Properties.Settings.Default.ToolSettings[i];
                    // string.Equals is an ordinal, case-sensitive comparison, and null entries in
                    // the collection are skipped.
                    if (toolSettings != null && string.Equals(toolSettings.ToolId, SearchToolViewSettings.ToolId))
                    {
                        XmlSerializer xmlSerializer = new XmlSerializer(typeof (SearchToolViewSettings));
                        using (StringReader stringReader = new StringReader(toolSettings.Settings))
                        {
                            // The as cast yields null when the XML describes another type. In that
                            // case the loop keeps looking instead of breaking.
                            SearchToolViewSettings settings = xmlSerializer.Deserialize(stringReader) as SearchToolViewSettings;
                            if (settings != null)
                            {
                                this.ApplyViewSettings(settings);
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                // Gives later code a non-null collection to work with. Nothing is saved here;
                // SaveSettings persists it.
                Properties.Settings.Default.ToolSettings = new Views.Tool.ToolSettingsCollection();
            }
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    ///     Save all settings for the view to the properties located in Settings.Default
    /// </summary>
    private void SaveSettings()
    {
        // Does nothing when the settings are read-only. Like LoadSettings, it catches and ignores
        // every exception, so a failed save is silent.
        try
        {
            if (!Properties.Settings.Default.SettingsReadOnly)
            {
                if (Properties.Settings.Default.ToolSettings == null)
                {
                    Properties.Settings.Default.ToolSettings = new Views.Tool.ToolSettingsCollection();
                }
                Views.Tool.ToolSettings toolSettings = null;
                // Reuses the existing entry for this tool so repeated saves overwrite one XML
                // string rather than piling up entries.
                for (int i = 0; i < Properties.Settings.Default.ToolSettings.Count; i++)
                {
                    if (Properties.Settings.Default.ToolSettings[i] != null && string.Equals(Properties.Settings.Default.ToolSettings[i].ToolId, SearchToolViewSettings.ToolId))
                    {
                        toolSettings = Properties.Settings.Default.ToolSettings[i];
                        break;
                    }
                }
                // The first save adds exactly one entry with this tool's id, which LoadSettings
                // will find next time.
                if (toolSettings == null)
                {
                    toolSettings = new Views.Tool.ToolSettings(SearchToolViewSettings.ToolId);
                    Properties.Settings.Default.ToolSettings.Add(toolSettings);
                }

                XmlSerializer xmlSerializer = new XmlSerializer(typeof (SearchToolViewSettings));
                using (StringWriter stringWriter = new StringWriter())
                {
                    // Serializes the current list view state and stores the XML text on the entry.
                    xmlSerializer.Serialize(stringWriter, this.CreateViewSettings());
                    toolSettings.Settings = stringWriter.ToString();
                }
                // Saves every application setting, not just this tool's entry.
                Properties.Settings.Default.Save();
            }
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    ///     Get the settings for the view.
    /// </summary>
    /// <returns>The settings for the view.</returns>
    protected SearchToolViewSettings CreateViewSettings()
    {
        // Only the list view state is captured. The location, query text and checkbox states are
        // not persisted and start from the designer defaults on each construction.
        return new SearchToolViewSettings
               {
                   CollectionListViewState = this.uxListView.GetViewState(),
               };
    }

    /// <summary>
    ///     Load The settings for the view.
    /// </summary>
    /// <param name="searchToolViewSettings">The search ToolView settings.</param>
    protected void ApplyViewSettings(SearchToolViewSettings searchToolViewSettings)
    {
        // A null argument leaves the current list view state unchanged.
        if (searchToolViewSettings == null)
        {
            return;
        }

        this.uxListView.ApplyViewState(searchToolViewSettings.CollectionListViewState);
    }

    /// <summary>
    ///     Event handler. Called by uxSearch for click events.
    /// </summary>
    private void uxSearch_Click(object sender, EventArgs e)
    {
        // All validation happens in StartSearch. A click with no location or no text just clears
        // the list.
        this.StartSearch();
    }

    /// <summary>
    ///     Event handler. Called by uxListView for item activate events.
    /// </summary>
    private void uxListView_ItemActivate(object sender, EventArgs e)
    {
        // Opens every selected item, not only the one that was activated.
        this.OpenBookmarks(this.GetSelectedNodes());
    }
    /// <summary>
    ///     Open the bookmarks.
    /// </summary>
    /// <param name="nodes">The bookmarks to open.</param>
    private void OpenBookmarks(IList<Node> nodes)
    {
        // The try wraps the whole loop, so the first exception stops the remaining nodes from
        // opening. Each node is first passed through ResolveTarget; only targets that are
        // Bookmarks with a non-null Uri are opened, and folders are skipped silently.
        try
        {
            foreach (Node node in nodes)
            {
                if (node != null)
                {
                    Node target = node.ResolveTarget();
                    if (target != null)
                    {
                        if (target is Bookmark)
                        {
                            Bookmark bookmark = target as Bookmark;
                            if (bookmark != null && bookmark.GetUri() != null)
                            {
                                BookmarkLauncher.OpenUri(bookmark.GetUri(), null, BookmarkLauncher.OpenOptions.None);
                            }
                        }
                    }
                }
            }
        }
        catch (OperationFailedException)
        {
            // An OperationFailedException shows a warning with a resource text rather than the
            // exception's own message.
            MessageBox.Show(this,
                            StringResources.GetString("2051"),
                            AppInfo.ProductName(),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
        }
        catch (Exception ex)
        {
            // Any other exception shows its own message as an error.
            MessageBox.Show(this,
                            ex.Message,
                            AppInfo.ProductName(),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
        }
    }

    /// <summary>
    ///     Perform the search.
    /// </summary>
    protected void StartSearch()
    {
        // Clears the list before the checks, so a click without a location or query text leaves
        // the list empty.
        this.uxListView.Items.Clear();
        // Both a selected node and non-empty text are required. The location selector only allows
        // folders, which matches GetChildNodes returning nothing for non-folders.
        if (this.uxLocationSelector.GetSelectedNode() != null && !string.IsNullOrEmpty(this.uxStandardQueryTextBox.Text))
        {
            // Null means no type or no criteria box is checked. No search is started in that case,
            // and the button stays enabled.
            string text = this.BuildSearchQuery();
            if (text != null)
            {
                this.uxListView.Items.Clear();
                // Disabling the button keeps the user from starting a second RunWorkerAsync while
                // the worker is busy, which BackgroundWorker would reject with
                // InvalidOperationException. The completed handler re-enables it.
                this.uxSearch.Enabled = false;
                // The node and composed text travel to the worker thread inside a SearchRequest,
                // so DoWork never reads the controls.
                this.searchWorker.RunWorkerAsync(new SearchRequest(this.uxLocationSelector.GetSelectedNode(), text));
            }
        }
    }

    /// <summary>
    ///     Initialise the search fields.
    /// </summary>
    protected void InitializeSearchFields()
    {
        // These names and kinds are what SearchQueryParser recognises. scope, types and
        // defaultKeys are registered so that the prefix written by BuildSearchQuery parses as
        // named terms. Registering a field does not make it matchable: FilterNodes only tests the
        // names it checks explicitly and skips terms with any other name.
        this.searchFields.Add(new SearchField("name", FieldKind.String));
        this.searchFields.Add(new SearchField("url", FieldKind.String));
        this.searchFields.Add(new SearchField("rating", FieldKind.Numeric));
        this.searchFields.Add(new SearchField("description", FieldKind.String));
        this.searchFields.Add(new SearchField("keywords", FieldKind.String));
        this.searchFields.Add(new SearchField("tag", FieldKind.String));
        this.searchFields.Add(new SearchField("notes", FieldKind.String));
        this.searchFields.Add(new SearchField("created", FieldKind.Date));
        this.searchFields.Add(new SearchField("modified", FieldKind.Date));
        this.searchFields.Add(new SearchField("validationSucceeded", FieldKind.Date));
        this.searchFields.Add(new SearchField("validationSucceededResult", FieldKind.Numeric));
        this.searchFields.Add(new SearchField("validationSucceededResultDescription", FieldKind.String));
        this.searchFields.Add(new SearchField("validationAttempted", FieldKind.Date));
        this.searchFields.Add(new SearchField("validationAttemptedResult", FieldKind.Numeric));
        this.searchFields.Add(new SearchField("validationAttemptedResultDescription", FieldKind.String));
        this.searchFields.Add(new SearchField("visited", FieldKind.Date));
        this.searchFields.Add(new SearchField("visits", FieldKind.Numeric));
        this.searchFields.Add(new SearchField("exists", FieldKind.String));
        this.searchFields.Add(new SearchField("defaultKeys", FieldKind.String));
        this.searchFields.Add(new SearchField("root", FieldKind.String));
        this.searchFields.Add(new SearchField("scope", FieldKind.String));
        this.searchFields.Add(new SearchField("types", FieldKind.String));
    }

    /// <summary>
    ///     Get the search text.
    /// </summary>
    /// <returns>The search text.</returns>
    protected string BuildSearchQuery()
    {
        // Builds the option terms first and the user's text last. With the designer defaults and
        // the text foo, the result is: scope:descendants types:"bookmarks, folders"
        // defaultKeys:"name, url, description, keywords, tag" foo
        StringBuilder sb = new StringBuilder();

        if (this.uxStandardSubFoldersCheckBox.Checked)
        {
            // GetNecessaryDefaults reads descendants as subFolders = true and children as false.
            sb.Append(@"scope:descendants ");
        }
        else
        {
            sb.Append(@"scope:children ");
        }

        // didTypes both records whether any kind was chosen and decides whether a ", " separator
        // goes before the next name.
        bool didTypes = false;
        sb.Append(@"types:""");
        if (this.uxStandardBookmarksTypesCheckBox.Checked)
        {
            sb.Append(didTypes ? @", " : string.Empty);
            sb.Append(@"bookmarks");
            didTypes = true;
        }
        if (this.uxStandardFoldersTypesCheckBox.Checked)
        {
            sb.Append(didTypes ? @", " : string.Empty);
            sb.Append(@"folders");
            didTypes = true;
        }
        sb.Append(@""" ");

        // Returns null even though text was already appended, so the partial builder is discarded.
        // The same applies to the criteria check below.
        if (!didTypes)
        {
            // no type options - don't bother searching as all results = 'false'
            return null;
        }

        // Same separator pattern as the types term. Each name written here must match the strings
        // tested with Contains in MatchNodeCriteria.
        bool didCriteria = false;
        sb.Append(@"defaultKeys:""");
        if (this.uxNameCriteriaCheckBox.Checked)
        {
            sb.Append(didCriteria ? @", " : string.Empty);
            sb.Append(@"name");
            didCriteria = true;
        }
        if (this.uxUrlCriteriaCheckBox.Checked)
        {
            sb.Append(didCriteria ? @", " : string.Empty);
            sb.Append(@"url");
            didCriteria = true;
        }
        if (this.uxDescriptionCriteriaCheckBox.Checked)
        {
            sb.Append(didCriteria ? @", " : string.Empty);
            sb.Append(@"description");
            didCriteria = true;
        }
        if (this.uxKeywordsCriteriaCheckBox.Checked)
        {
            sb.Append(didCriteria ? @", " : string.Empty);
            sb.Append(@"keywords");
            didCriteria = true;
        }
        if (this.uxNotesCriteriaCheckBox.Checked)
        {
            sb.Append(didCriteria ? @", " : string.Empty);
            sb.Append(@"notes");
            didCriteria = true;
        }
        if (this.uxTagsCriteriaCheckBox.Checked)
        {
            sb.Append(didCriteria ? @", " : string.Empty);
            // Written as tag, not tags, because that is the name MatchNodeCriteria and
            // InitializeSearchFields use.
            sb.Append(@"tag");
            didCriteria = true;
        }
        if (this.uxValidatedCriteriaCheckBox.Checked)
        {
            sb.Append(didCriteria ? @", " : string.Empty);
            // Selects the validationAttemptedResult branch in MatchNodeCriteria, which compares
            // the term with True or False rather than with a stored result.
            sb.Append(@"validationAttemptedResult");
            didCriteria = true;
        }
        sb.Append(@""" ");

        if (!didCriteria)
        {
            // no criteria options - don't bother searching as all results = 'false'
            return null;
        }
        // The user's text is appended as typed, so it can contain its own named terms. A later
        // scope or types term overrides these in GetNecessaryDefaults, while defaultKeys terms add
        // to the list.
        sb.Append(this.uxStandardQueryTextBox.Text);
        return sb.ToString();
    }

    /// <summary>
    ///     Event handler. Called by worker for run worker completed events.
    /// </summary>
    protected void searchWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs runWorkerCompletedEventArgs)
    {
        // Re-enters itself on the UI thread whenever it is raised on another thread, because
        // ShowResults and the button touch controls.
        if (this.InvokeRequired)
        {
            this.Invoke(new MethodInvoker(delegate { this.searchWorker_RunWorkerCompleted(sender, runWorkerCompletedEventArgs); }));
        }
        else
        {
            // On an error or a cancellation, any result is dropped and only the button is
            // re-enabled. The error is not shown to the user.
            if (runWorkerCompletedEventArgs.Error == null && !runWorkerCompletedEventArgs.Cancelled)
            {
                NodeCollection searchResults = runWorkerCompletedEventArgs.Result as NodeCollection;
                if (searchResults != null)
                {
                    // ShowResults re-enables the button as its first step.
                    this.ShowResults(searchResults);
                }
            }
            else
            {
                this.uxSearch.Enabled = true;
            }
        }
    }

    /// <summary>
    ///     Event handler. Called by worker for do work events.
    /// </summary>
    protected void searchWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        // Runs on a thread-pool thread. It starts from an empty collection, so a missing or
        // wrongly typed argument still completes with an empty result instead of null. An
        // exception thrown by FindNodes is caught by BackgroundWorker and reported through
        // RunWorkerCompleted's Error.
        NodeCollection list = new NodeCollection();
        SearchRequest argument = e.Argument as SearchRequest;
        if (argument != null)
        {
            list = this.FindNodes(argument.GetNode(), argument.GetText());
        }
        e.Result = list;
    }

    /// <summary>
    ///     Recieve search result.
    /// </summary>
    /// <param name="collection">The collection.</param>
    protected void ShowResults(NodeCollection collection)
    {
        // Results are appended to whatever the list already holds; StartSearch has cleared it
        // before the search.
        this.uxSearch.Enabled = true;
        // BeginUpdate and EndUpdate bracket the loop so the list redraws once rather than once per
        // node.
        this.uxListView.BeginUpdate();
        foreach (Node bookmarkOrCategory in collection)
        {
            try
            {
                // A node that fails to add is skipped so the rest still appear.
                this.uxListView.AddNode(bookmarkOrCategory);
            }
            catch (Exception ex)
            {
            }
        }
        this.uxListView.EndUpdate();
        // Recomputes the content width after all items are in place.
        this.uxListView.UpdateVisibleContentWidth();
    }

    #region Logic

    /// <summary>
    ///     Execute search.
    /// </summary>
    /// <param name="location">The location.</param>
    /// <param name="searchText">The search text.</param>
    /// <returns>The search results.</returns>
    protected NodeCollection FindNodes(Node location, string searchText)
    {
        // Empty text returns the folder's direct children unfiltered, ignoring scope and types. A
        // non-folder location gives an empty collection. StartSearch never reaches this branch,
        // because BuildSearchQuery always produces text.
        if (string.IsNullOrEmpty(searchText))
        {
            if (location is Folder)
            {
                return new NodeCollection(((Folder) location).GetChildren());
            }
            return new NodeCollection();
        }

        // A new parser is built on each call from the current searchFields list.
        SearchQueryParser rules = new SearchQueryParser(this.searchFields);
        List<FilterRule> searchTerms = rules.ParseQuery(searchText);

        bool subFolders;
        NodeKinds nodeTypeFilter;
        List<string> defaultSearchProperties;
        // Pulls scope, node kinds and default property names out of the parsed terms. The same
        // terms are still passed to FilterNodes, which skips them.
        this.GetNecessaryDefaults(searchTerms, out subFolders, out nodeTypeFilter, out defaultSearchProperties);
        // Collects the candidate nodes of the chosen kinds under the location, with duplicate ids
        // removed.
        NodeCollection location2 = this.GetChildNodes(location, subFolders, nodeTypeFilter);
        // FilterNodes removes misses from location2 itself and returns that same collection.
        NodeCollection search = this.FilterNodes(location2, searchTerms, defaultSearchProperties);

        // Copies the survivors into a new collection, which becomes the worker's result.
        NodeCollection results = new NodeCollection();
        foreach (Node node in search)
        {
            results.Add(node);
        }
        return results;
    }

    #endregion Logic

    #region Search Validations

    /// <summary>
    ///     Validate text search.
    /// </summary>
    /// <param name="searchTerm">The search term.</param>
    /// <param name="searchValue">The search value.</param>
    /// <returns>true if the item matches, false if not.</returns>
    protected bool MatchText(FilterRule searchTerm, string searchValue)
    {
        bool foundMatch = false;
        // A missing term value or a missing field value never matches, so a negated term holds
        // for an empty field.
        if (!string.IsNullOrEmpty(searchTerm.GetValue()) && !string.IsNullOrEmpty(searchValue))
        {
            string pattern;
            // GetIsCaseSensitive selects whole-value matching. For example, the term net against
            // the value dotnet fails with ^net$ but matches with .*net.*.
            if (searchTerm.GetIsCaseSensitive())
            {
                // Regex.Escape makes every character literal, so a term such as a.b matches only a
                // dot and not any character.
                pattern = string.Format("^{0}$", Regex.Escape(searchTerm.GetValue()));
            }
            else
            {
                // Substring matching: the term may appear anywhere in the value.
                pattern = string.Format(".*{0}.*", Regex.Escape(searchTerm.GetValue()));
            }
            // Letter case is decided by GetIsHidden rather than GetIsCaseSensitive. IgnoreCase is
            // added unless the term is hidden, so NET matches dotnet for a term that is not
            // hidden. Singleline lets .* cross line breaks in multi-line values such as notes.
            if (Regex.IsMatch(searchValue, pattern, RegexOptions.Singleline | RegexOptions.CultureInvariant | (searchTerm.GetIsHidden() ? RegexOptions.None : RegexOptions.IgnoreCase)))
            {
                foundMatch = true;
            }
        }
        // Negation is applied last, after the empty-value rule, so it also flips that rule's
        // result.
        if (searchTerm.GetIsNegated())
        {
            foundMatch = !foundMatch;
        }
        return foundMatch;
    }

    /// <summary>
    ///     Validate any search.
    /// </summary>
    /// <param name="searchTerm">The search term.</param>
    /// <param name="searchValues">The search values.</param>
    /// <returns>true if the item matches, false if not.</returns>
    protected bool MatchAnyText(FilterRule searchTerm, List<string> searchValues)
    {
        // Returns true when any non-empty entry matches, using the same pattern rules as
        // MatchText. An empty term value matches nothing. The list is enumerated directly, so it
        // must be non-null whenever the term has a value.
        bool foundMatch = false;
        if (!string.IsNullOrEmpty(searchTerm.GetValue()))
        {
            foreach (string searchValue in searchValues)
            {
                if (!string.IsNullOrEmpty(searchValue))
                {
                    // The pattern depends only on the term, so it is the same for every entry.
                    string pattern;
                    if (searchTerm.GetIsCaseSensitive())
                    {
                        pattern = string.Format("^{0}$", Regex.Escape(searchTerm.GetValue()));
                    }
                    else
                    {
                        pattern = string.Format(".*{0}.*", Regex.Escape(searchTerm.GetValue()));
                    }
                    if (Regex.IsMatch(searchValue, pattern, RegexOptions.Singleline | RegexOptions.CultureInvariant | (searchTerm.GetIsHidden() ? RegexOptions.None : RegexOptions.IgnoreCase)))
                    {
                        // Stops at the first matching entry; the remaining entries cannot change
                        // the outcome.
                        foundMatch = true;
                        if (foundMatch)
                        {
                            break;
                        }
                    }
                }
            }
        }
        // A negated term holds when none of the values matches.
        if (searchTerm.GetIsNegated())
        {
            foundMatch = !foundMatch;
        }
        return foundMatch;
    }

    /// <summary>
    ///     Validate numeric search.
    /// </summary>
    /// <param name="searchTerm">The search term.</param>
    /// <param name="searchValue">The search value.</param>
    /// <returns>true if the item matches, false if not.</returns>
    protected bool MatchRating(FilterRule searchTerm, float? searchValue)
    {
        // GetValueType must return an operator and GetTolerance a value, because both are read
        // with .Value and an empty Nullable throws InvalidOperationException. Any operator not
        // listed leaves the result false before negation is applied. FilterNodes also sends visits
        // through this method after converting them to float.
        bool foundMatch = false;
        switch (searchTerm.GetValueType().Value)
        {
            case ComparisonOperator2.Is:
                // Lifted equality: a missing value never equals the operand, so Is fails and Not
                // succeeds for a node with no value.
                if (searchValue == searchTerm.GetTolerance().Value)
                {
                    foundMatch = true;
                }
                break;
            case ComparisonOperator2.Not:
                if (searchValue != searchTerm.GetTolerance().Value)
                {
                    foundMatch = true;
                }
                break;
            case ComparisonOperator2.LessThan:
                // The range cases require a value. For example, with an operand of 4, LessThan
                // matches 3 but not 4, and never matches a missing value.
                if (searchValue.HasValue && searchValue < searchTerm.GetTolerance().Value)
                {
                    foundMatch = true;
                }
                break;
            case ComparisonOperator2.LessThanOrEqual:
                if (searchValue.HasValue && searchValue <= searchTerm.GetTolerance().Value)
                {
                    foundMatch = true;
                }
                break;
            case ComparisonOperator2.GreaterThan:
                if (searchValue.HasValue && searchValue > searchTerm.GetTolerance().Value)
                {
                    foundMatch = true;
                }
                break;
            case ComparisonOperator2.GreaterThanOrEqual:
                if (searchValue.HasValue && searchValue >= searchTerm.GetTolerance().Value)
                {
                    foundMatch = true;
                }
                break;
        }
        // Negation flips the outcome of whichever case ran, including the false result of an
        // unlisted operator.
        if (searchTerm.GetIsNegated())
        {
            foundMatch = !foundMatch;
        }
        return foundMatch;
    }

    /// <summary>
    ///     Validate date search.
    /// </summary>
    /// <param name="searchTerm">The search term.</param>
    /// <param name="searchValue">The search value.</param>
    /// <returns>true if the item matches, false if not.</returns>
    protected bool MatchDate(FilterRule searchTerm, DateTime? searchValue)
    {
        bool foundMatch = false;
        // Same rules as MatchRating, with the operand's timestamp as the bound.
        // GetOperand().GetTimestamp() must carry a value.
        switch (searchTerm.GetValueType().Value)
        {
            case ComparisonOperator2.Is:
                // DateTime equality compares ticks exactly, so Is matches only when the time of
                // day is identical down to the tick, not just the day.
                if (searchValue == searchTerm.GetOperand().GetTimestamp().Value)
                {
                    foundMatch = true;
                }
                break;
            case ComparisonOperator2.Not:
                if (searchValue != searchTerm.GetOperand().GetTimestamp().Value)
                {
                    foundMatch = true;
                }
                break;
            case ComparisonOperator2.LessThan:
                // The range cases require a value, so a node without this date never satisfies
                // them unless the term is negated.
                if (searchValue.HasValue && searchValue < searchTerm.GetOperand().GetTimestamp().Value)
                {
                    foundMatch = true;
                }
                break;
            case ComparisonOperator2.LessThanOrEqual:
                if (searchValue.HasValue && searchValue <= searchTerm.GetOperand().GetTimestamp().Value)
                {
                    foundMatch = true;
                }
                break;
            case ComparisonOperator2.GreaterThan:
                if (searchValue.HasValue && searchValue > searchTerm.GetOperand().GetTimestamp().Value)
                {
                    foundMatch = true;
                }
                break;
            case ComparisonOperator2.GreaterThanOrEqual:
                if (searchValue.HasValue && searchValue >= searchTerm.GetOperand().GetTimestamp().Value)
                {
                    foundMatch = true;
                }
                break;
        }
        if (searchTerm.GetIsNegated())
        {
            foundMatch = !foundMatch;
        }
        return foundMatch;
    }

    /// <summary>
    ///     Validate that the property named by the search value exists.
    /// </summary>
    /// <param name="searchTerm">The search term.</param>
    /// <param name="node">The node to test.</param>
    /// <returns>true if the item matches, false if not.</returns>
    protected bool MatchExists(FilterRule searchTerm, Node node)
    {
        // The term value names the property to test, compared case-insensitively. A string counts
        // when it is non-empty, a list when it is non-null with at least one entry, and a nullable
        // value when it has a value. An unknown name, or a node that is neither a bookmark nor a
        // folder, gives false before negation.
        bool foundMatch = false;
        Bookmark bookmark;
        Folder folder;
        if (node is Bookmark)
        {
            bookmark = (Bookmark)node;
            // The names here are title and uri, not the name and url used as search field names
            // elsewhere.
            if (string.Compare(searchTerm.GetValue(), @"title", true) == 0)
            {
                if (!string.IsNullOrEmpty(bookmark.GetName()))
                {
                    foundMatch = true;
                }
            }
            else if (string.Compare(searchTerm.GetValue(), @"uri", true) == 0)
            {
                if (bookmark.GetUri() != null)
                {
                    foundMatch = true;
                }
            }
            else if (string.Compare(searchTerm.GetValue(), @"rating", true) == 0)
            {
                if (bookmark.GetRating().HasValue)
                {
                    foundMatch = true;
                }
            }
            else if (string.Compare(searchTerm.GetValue(), @"description", true) == 0)
            {
                if (!string.IsNullOrEmpty(bookmark.GetDescription()))
                {
                    foundMatch = true;
                }
            }
            else if (string.Compare(searchTerm.GetValue(), @"keywords", true) == 0)
            {
                if (bookmark.GetKeywords() != null && bookmark.GetKeywords().Count > 0)
                {
                    foundMatch = true;
                }
            }
            else if (string.Compare(searchTerm.GetValue(), @"tag", true) == 0)
            {
                if (bookmark.GetTags() != null && bookmark.GetTags().Count > 0)
                {
                    foundMatch = true;
                }
            }
            else if (string.Compare(searchTerm.GetValue(), @"notes", true) == 0)
            {
                if (!string.IsNullOrEmpty(bookmark.GetNotes()))
                {
                    foundMatch = true;
                }
            }
            else if (string.Compare(searchTerm.GetValue(), @"created", true) == 0)
            {
                DateTime? searchValue = bookmark.GetCreated();
                if (searchValue.HasValue)
                {
                    foundMatch = true;
                }
            }
            else if (string.Compare(searchTerm.GetValue(), @"modified", true) == 0)
            {
                DateTime? searchValue = bookmark.GetModified();
                if (searchValue.HasValue)
                {
                    foundMatch = true;
                }
            }
            else if (string.Compare(searchTerm.GetValue(), @"validationSucceeded", true) == 0)
            {
                DateTime? searchValue = bookmark.GetValidationSucceeded();
                if (searchValue.HasValue)
                {
                    foundMatch = true;
                }
            }
            else if (string.Compare(searchTerm.GetValue(), @"validationAttempted", true) == 0)
            {
                DateTime? searchValue = bookmark.GetValidationAttempted();
                if (searchValue.HasValue)
                {
                    foundMatch = true;
                }
            }
            else if (string.Compare(searchTerm.GetValue(), @"visited", true) == 0)
            {
                DateTime? searchValue = bookmark.GetVisited();
                if (searchValue.HasValue)
                {
                    foundMatch = true;
                }
            }
            else if (string.Compare(searchTerm.GetValue(), @"visits", true) == 0)
            {
                if (bookmark.GetVisits().HasValue)
                {
                    foundMatch = true;
                }
            }
        }
        else if (node is Folder)
        {
            // Folders answer only title, description, keywords, tag, notes, created and modified.
            // Any other name, such as uri, is false for a folder.
            folder = (Folder)node;
            if (string.Compare(searchTerm.GetValue(), @"title", true) == 0)
            {
                if (!string.IsNullOrEmpty(folder.GetName()))
                {
                    foundMatch = true;
                }
            }
            else if (string.Compare(searchTerm.GetValue(), @"description", true) == 0)
            {
                if (!string.IsNullOrEmpty(folder.GetDescription()))
                {
                    foundMatch = true;
                }
            }
            else if (string.Compare(searchTerm.GetValue(), @"keywords", true) == 0)
            {
                if (folder.GetKeywords() != null && folder.GetKeywords().Count > 0)
                {
                    foundMatch = true;
                }
            }
            else if (string.Compare(searchTerm.GetValue(), @"tag", true) == 0)
            {
                if (folder.GetTags() != null && folder.GetTags().Count > 0)
                {
                    foundMatch = true;
                }
            }
            else if (string.Compare(searchTerm.GetValue(), @"notes", true) == 0)
            {
                if (!string.IsNullOrEmpty(folder.GetNotes()))
                {
                    foundMatch = true;
                }
            }
            else if (string.Compare(searchTerm.GetValue(), @"created", true) == 0)
            {
                DateTime? searchValue = folder.GetCreated();
                if (searchValue.HasValue)
                {
                    foundMatch = true;
                }
            }
            else if (string.Compare(searchTerm.GetValue(), @"modified", true) == 0)
            {
                DateTime? searchValue = folder.GetModified();
                if (searchValue.HasValue)
                {
                    foundMatch = true;
                }
            }
        }
        // Negation makes the term hold when the named property is absent.
        if (searchTerm.GetIsNegated())
        {
            foundMatch = !foundMatch;
        }
        return foundMatch;
    }

    /// <summary>
    ///     Validate default search.
    /// </summary>
    /// <param name="searchTerm">The search term.</param>
    /// <param name="node">The node to test.</param>
    /// <param name="defaultPropertiesListToSearch">The default properties list to search.</param>
    /// <returns>true if the item matches, false if not.</returns>
    protected bool MatchNodeCriteria(FilterRule searchTerm, Node node, List<string> defaultPropertiesListToSearch)
    {
        // A negated term holds where the term without its negation matches none of the listed
        // properties.
        if (searchTerm.GetIsNegated())
        {
            // Clears the flag on the shared rule for the inner call so that no per-property match
            // is negated, then restores it. For example, with name bar and url foo.com, negated
            // foo would otherwise pass through the name alone; here the url hit makes found true
            // and the node is rejected.
            searchTerm.SetIsNegated(false);
            bool found = this.MatchNodeCriteria(searchTerm, node, defaultPropertiesListToSearch);
            searchTerm.SetIsNegated(true);
            return !found;
        }
        if (node is Bookmark)
        {
            Bookmark bookmark = (Bookmark) node;
            // && binds tighter than ||, so each line tests one property only if its name is in the
            // list, and the first hit ends the test. A null Uri becomes null, which MatchText
            // never matches. List.Contains is ordinal and case-sensitive, so the names must match
            // the lower-case strings exactly.
            if (defaultPropertiesListToSearch.Contains("name") && this.MatchText(searchTerm, bookmark.GetName()) ||
                defaultPropertiesListToSearch.Contains("url") && this.MatchText(searchTerm, bookmark.GetUri() != null ? bookmark.GetUri().ToString() : null) ||
                defaultPropertiesListToSearch.Contains("description") && this.MatchText(searchTerm, bookmark.GetDescription()) ||
                defaultPropertiesListToSearch.Contains("keywords") && this.MatchAnyText(searchTerm, bookmark.GetKeywords()) ||
                defaultPropertiesListToSearch.Contains("tag") && this.MatchAnyText(searchTerm, bookmark.GetTags()) ||
                defaultPropertiesListToSearch.Contains("notes") && this.MatchText(searchTerm, bookmark.GetNotes()) ||
                defaultPropertiesListToSearch.Contains("validationAttemptedResult") && this.MatchText(searchTerm, bookmark.GetValidationSucceeded().HasValue.ToString()))
            {
                return true;
            }
        }
        else if (node is Folder)
        {
            Folder folder = (Folder) node;
            // Folders have no url or validation entry, so those default keys never make a folder
            // match.
            if (defaultPropertiesListToSearch.Contains("name") && this.MatchText(searchTerm, folder.GetName()) ||
                defaultPropertiesListToSearch.Contains("description") && this.MatchText(searchTerm, folder.GetDescription()) ||
                defaultPropertiesListToSearch.Contains("keywords") && this.MatchAnyText(searchTerm, folder.GetKeywords()) ||
                defaultPropertiesListToSearch.Contains("tag") && this.MatchAnyText(searchTerm, folder.GetTags()) ||
                defaultPropertiesListToSearch.Contains("notes") && this.MatchText(searchTerm, folder.GetNotes()))
            {
                return true;
            }
        }
        // Also reached when the list is empty. With no defaultKeys term, every unnamed term
        // misses.
        return false;
    }

    #endregion Search Validations

    /// <summary>
    ///     Search the location.
    /// </summary>
    /// <param name="collection">The collection.</param>
    /// <param name="searchTerms">The search terms.</param>
    /// <param name="defaultPropertiesListToSearch">The default properties list to search.</param>
    /// <returns>The node collection.</returns>
    protected NodeCollection FilterNodes(NodeCollection collection, List<FilterRule> searchTerms, List<string> defaultPropertiesListToSearch)
    {
        // Works in place on the collection it is given and returns it. A node is removed only when
        // its combined result ends up false. A node for which every term was skipped keeps a null
        // result and stays.
        for (int i = 0; i < collection.Count; i++)
        {
            Node node = (Node)collection[i];

            // A holder for match status
            bool? didMatch = null;

            // isFirstTerm becomes false only after a term that is actually evaluated. Skipped
            // terms, such as scope, types and defaultKeys, do not count as the first term.
            bool isFirstTerm = true;
            foreach (FilterRule searchTerm in searchTerms)
            {
                bool foundMatch = false;

                if (node is Bookmark)
                {
                    Bookmark bookmark = (Bookmark) node;
                    // A term with no name is tested against the default properties.
                    if (searchTerm.GetName() == null)
                    {
                        foundMatch = this.MatchNodeCriteria(searchTerm, bookmark, defaultPropertiesListToSearch);
                    }
                    else if (string.Compare(searchTerm.GetName(), @"name", true) == 0)
                    {
                        foundMatch = this.MatchText(searchTerm, bookmark.GetName());
                    }
                    else if (string.Compare(searchTerm.GetName(), @"url", true) == 0)
                    {
                        foundMatch = this.MatchText(searchTerm, bookmark.GetUri() != null ? bookmark.GetUri().ToString() : null);
                    }
                    else if (string.Compare(searchTerm.GetName(), @"rating", true) == 0)
                    {
                        foundMatch = this.MatchRating(searchTerm, bookmark.GetRating());
                    }
                    else if (string.Compare(searchTerm.GetName(), @"description", true) == 0)
                    {
                        foundMatch = this.MatchText(searchTerm, bookmark.GetDescription());
                    }
                    else if (string.Compare(searchTerm.GetName(), @"keywords", true) == 0)
                    {
                        foundMatch = this.MatchAnyText(searchTerm, bookmark.GetKeywords());
                    }
                    else if (string.Compare(searchTerm.GetName(), @"tag", true) == 0)
                    {
                        foundMatch = this.MatchAnyText(searchTerm, bookmark.GetTags());
                    }
                    else if (string.Compare(searchTerm.GetName(), @"notes", true) == 0)
                    {
                        foundMatch = this.MatchText(searchTerm, bookmark.GetNotes());
                    }
                    else if (string.Compare(searchTerm.GetName(), @"created", true) == 0)
                    {
                        foundMatch = this.MatchDate(searchTerm, bookmark.GetCreated());
                    }
                    else if (string.Compare(searchTerm.GetName(), @"modified", true) == 0)
                    {
                        foundMatch = this.MatchDate(searchTerm, bookmark.GetModified());
                    }
                    else if (string.Compare(searchTerm.GetName(), @"validationAttempted", true) == 0)
                    {
                        foundMatch = this.MatchDate(searchTerm, bookmark.GetValidationAttempted());
                    }
                    else if (string.Compare(searchTerm.GetName(), @"visited", true) == 0)
                    {
                        foundMatch = this.MatchDate(searchTerm, bookmark.GetVisited());
                    }
                    else if (string.Compare(searchTerm.GetName(), @"visits", true) == 0)
                    {
                        // Converts visits to float so the numeric comparison code can be reused; a
                        // missing count stays null.
                        foundMatch = this.MatchRating(searchTerm, bookmark.GetVisits() != null ? (float?) ((int) bookmark.GetVisits()) : null);
                    }
                    else if (string.Compare(searchTerm.GetName(), @"exists", true) == 0)
                    {
                        foundMatch = this.MatchExists(searchTerm, bookmark);
                    }
                    else
                    {
                        // Names this branch does not handle, such as scope, types, defaultKeys or
                        // validationSucceeded, leave the node's result untouched.
                        continue;
                    }
                }
                else if (node is Folder)
                {
                    Folder folder = (Folder) node;
                    if (searchTerm.GetName() == null)
                    {
                        foundMatch = this.MatchNodeCriteria(searchTerm, folder, defaultPropertiesListToSearch);
                    }
                    else if (string.Compare(searchTerm.GetName(), @"name", true) == 0)
                    {
                        foundMatch = this.MatchText(searchTerm, folder.GetName());
                    }
                    else if (string.Compare(searchTerm.GetName(), @"description", true) == 0)
                    {
                        foundMatch = this.MatchText(searchTerm, folder.GetDescription());
                    }
                    else if (string.Compare(searchTerm.GetName(), @"keywords", true) == 0)
                    {
                        foundMatch = this.MatchAnyText(searchTerm, folder.GetKeywords());
                    }
                    else if (string.Compare(searchTerm.GetName(), @"tag", true) == 0)
                    {
                        foundMatch = this.MatchAnyText(searchTerm, folder.GetTags());
                    }
                    else if (string.Compare(searchTerm.GetName(), @"notes", true) == 0)
                    {
                        foundMatch = this.MatchText(searchTerm, folder.GetNotes());
                    }
                    else if (string.Compare(searchTerm.GetName(), @"created", true) == 0)
                    {
                        foundMatch = this.MatchDate(searchTerm, folder.GetCreated());
                    }
                    else if (string.Compare(searchTerm.GetName(), @"modified", true) == 0)
                    {
                        foundMatch = this.MatchDate(searchTerm, folder.GetModified());
                    }
                    else if (string.Compare(searchTerm.GetName(), @"exists", true) == 0)
                    {
                        foundMatch = this.MatchExists(searchTerm, folder);
                    }
                    else
                    {
                        // Bookmark-only names such as url or rating are skipped for folders, so a
                        // rating term never removes a folder. A node that is neither a bookmark
                        // nor a folder skips both branches and is combined as a miss.
                        continue;
                    }
                }

                // process the "and", "or" or "xor" values.
                CombineMode? combineMode = searchTerm.GetOperator();
                // The first counted term, or any term without an and/or/xor operator, sets didMatch
                // from its own outcome: a hit keeps didMatch as it was, or sets it to true while it is
                // still unset, and a miss sets it to false.
                if (!combineMode.HasValue || isFirstTerm)
                {
                    // Once the result is false and this term also misses, the remaining terms for
                    // this node are not evaluated, including any later or and xor terms.
                    if (didMatch.HasValue && !didMatch.Value && !foundMatch)
                    {
                        break;
                    }
                    // Terms without an operator chain as an and. Example: foo or bar on a node
                    // that matches only bar: the first term sets false, the or term sets true, and
                    // the node stays. A following plain term baz that misses sets false again.
                    didMatch = foundMatch && didMatch != false;
                }
                else if (combineMode.Value == CombineMode.And)
                {
                    // By the time an operator is honoured, an earlier term has already set
                    // didMatch, so the HasValue checks below always see a value.
                    if (didMatch.HasValue && !didMatch.Value)
                    {
                        didMatch = false;
                    }
                    else if (!foundMatch)
                    {
                        didMatch = false;
                    }
                    else
                    {
                        didMatch = true;
                    }
                }
                else if (combineMode.Value == CombineMode.Or)
                {
                    if (didMatch.HasValue && didMatch.Value)
                    {
                        didMatch = true;
                    }
                    else if (foundMatch)
                    {
                        didMatch = true;
                    }
                    else
                    {
                        didMatch = false;
                    }
                }
                else if (combineMode.Value == CombineMode.Xor)
                {
                    // True when exactly one of the previous result and this term matched.
                    if (didMatch.HasValue && !didMatch.Value && foundMatch)
                    {
                        didMatch = true;
                    }
                    else if (didMatch.HasValue && didMatch.Value && !foundMatch)
                    {
                        didMatch = true;
                    }
                    else
                    {
                        didMatch = false;
                    }
                }

                isFirstTerm = false;
            }

            // Figure out if we found a "false" match
            if (didMatch.HasValue && !didMatch.Value)
            {
                // Removing shifts the next node into index i, so i is stepped back to keep that
                // node from being skipped.
                collection.Remove(node);
                i--;
            }
        }

        return collection;
    }

    /// <summary>
    ///     Gets the necessary defaults.
    /// </summary>
    /// <param name="searchTerms">The search terms.</param>
    /// <param name="subFolders">if set to <c>true</c> [sub folders].</param>
    /// <param name="nodeTypeFilter">The node type filter.</param>
    /// <param name="defaultSearchProperties">The defaut serach parameters.</param>
    private void GetNecessaryDefaults(List<FilterRule> searchTerms, out bool subFolders, out NodeKinds nodeTypeFilter, out List<string> defaultSearchProperties)
    {
        // Defaults when no option term is present: direct children only, both kinds, and no
        // default properties. With no default properties, unnamed terms never match.
        subFolders = false;
        nodeTypeFilter = NodeKinds.Folder | NodeKinds.Bookmark;
        defaultSearchProperties = new List<string>();
        foreach (FilterRule searchTerm in searchTerms)
        {
            if (!string.IsNullOrEmpty(searchTerm.GetName()))
            {
                if (string.Compare(searchTerm.GetName(), @"scope", true) == 0)
                {
                    if (!string.IsNullOrEmpty(searchTerm.GetValue()))
                    {
                        // An unrecognised scope value leaves the previous setting unchanged. The
                        // last valid scope term wins.
                        if (string.Compare(searchTerm.GetValue(), @"children", true) == 0 || string.Compare(searchTerm.GetValue(), @"child", true) == 0)
                        {
                            subFolders = false;
                        }
                        else if (string.Compare(searchTerm.GetValue(), @"descendants", true) == 0 || string.Compare(searchTerm.GetValue(), @"descendant", true) == 0)
                        {
                            subFolders = true;
                        }
                    }
                }
                else if (string.Compare(searchTerm.GetName(), @"types", true) == 0)
                {
                    if (!string.IsNullOrEmpty(searchTerm.GetValue()))
                    {
                        // Restarts the kind set at zero so that only the listed kinds remain. A
                        // value naming neither folders nor bookmarks leaves zero, and
                        // GetChildNodes then adds no direct children.
                        nodeTypeFilter = 0;
                        // Splits on commas and spaces and drops empty pieces, so "bookmarks,
                        // folders" yields two names.
                        string[] searchTypes = searchTerm.GetValue().Split(new string[] {@",", @" "}, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string searchType in searchTypes)
                        {
                            if (string.Compare(searchType, @"folders", true) == 0)
                            {
                                nodeTypeFilter |= NodeKinds.Folder;
                            }
                            else if (string.Compare(searchType, @"bookmarks", true) == 0)
                            {
                                nodeTypeFilter |= NodeKinds.Bookmark;
                            }
                        }
                    }
                }
                else if (string.Compare(searchTerm.GetName(), @"defaultKeys", true) == 0)
                {
                    if (!string.IsNullOrEmpty(searchTerm.GetValue()))
                    {
                        // Names from every defaultKeys term are appended, with duplicates kept.
                        // MatchNodeCriteria only tests membership, so duplicates do no harm.
                        string[] defaultPropertiesToSearch = searchTerm.GetValue().Split(new string[] {@",", @" "}, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string defaultPropertyToSearch in defaultPropertiesToSearch)
                        {
                            defaultSearchProperties.Add(defaultPropertyToSearch);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    ///     Gets the child nodes.
    /// </summary>
    /// <param name="node">The node.</param>
    /// <param name="subFolders">if set to <c>true</c> [sub folders].</param>
    /// <param name="nodeTypeFilter">The node type filter.</param>
    /// <returns>The node collection.</returns>
    protected NodeCollection GetChildNodes(Node node, bool subFolders, NodeKinds nodeTypeFilter)
    {
        // A non-folder location gives an empty collection.
        NodeCollection forcedLocation = new NodeCollection();

        Folder folder = node as Folder;
        if (folder == null)
        {
            return forcedLocation;
        }
        NodeCollection location = null;
        if (subFolders)
        {
            // For subfolders, selection is delegated to the children collection's FilterByKind
            // with the same kind flags.
            location = new NodeCollection(folder.GetChildren().FilterByKind(nodeTypeFilter));
        }
        else
        {
            // The direct children of the kinds asked for.
            location = new NodeCollection();
            foreach (IBookmarkNode child in folder.GetChildren())
            {
                // HasFlag tests each kind separately, so a filter of both flags keeps folders and
                // bookmarks, and a filter of zero keeps nothing.
                if ((nodeTypeFilter.HasFlag(NodeKinds.Folder) && child is Folder) || (nodeTypeFilter.HasFlag(NodeKinds.Bookmark) && child is Bookmark))
                {
                    location.Add(child);
                }
            }
        }

        if (location != null)
        {
            // Copies candidates in order, dropping any node whose id equals that of a node already
            // copied. This is a nested scan, so the cost grows with the square of the candidate
            // count. For example, candidates with ids 7, 9 and 7 come out as 7 and 9.
            foreach (Node node2 in location)
            {
                bool exists = false;
                foreach (Node node3 in forcedLocation)
                {
                    // Nodes without an id are never taken for one another.
                    if (node3.GetId() != null && node3.GetId().Equals(node2.GetId()))
                    {
                        exists = true;
                        break;
                    }
                }
                if (!exists)
                {
                    forcedLocation.Add(node2);
                }
            }
        }
        return forcedLocation;
    }

    /// <summary>
    ///     Get the selected nodes.
    /// </summary>
    /// <returns>The selected nodes.</returns>
    protected List<Node> GetSelectedNodes()
    {
        // Keeps only NodeListItem entries that carry a node, in the order of the list view's
        // SelectedItems collection.
        List<Node> selectedNodes = new List<Node>();
        foreach (object selectedItem in this.uxListView.SelectedItems)
        {
            NodeListItem item = selectedItem as NodeListItem;
            if (item != null)
            {
                if (item.GetNode() != null)
                {
                    selectedNodes.Add(item.GetNode());
                }
            }
        }
        return selectedNodes;
    }

    #endregion Private Methods

    #region Component Designer

    /// <summary>
    ///     Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // The components container is disposed only when it was created, before the base class
        // releases the control.
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out a three-column, six-row table whose last row takes the remaining height for the
    /// list view, with the alert strip docked on top. The subfolders, name, url, description,
    /// keywords, tags and both type boxes start checked. The location selector is limited to
    /// folders. The list view's source and image provider start as null until the constructor binds
    /// them.
    /// </summary>
    private void InitializeComponent()
    {
        this.uxContentLayout = new TableLayoutPanel();
        this.uxStandardLocationLabel = new Label();
        this.uxStandardQueryLabel = new Label();
        this.uxStandardSubFoldersCheckBox = new CheckBox();
        this.uxStandardQueryTextBox = new TextBox();
        this.uxStandardTypesLabel = new Label();
        this.uxSearch = new Button();
        this.uxStandardCriteriaLabel = new Label();
        this.uxStandardCriteriaLayoutPanel = new FlowLayoutPanel();
        this.uxNameCriteriaCheckBox = new CheckBox();
        this.uxUrlCriteriaCheckBox = new CheckBox();
        this.uxDescriptionCriteriaCheckBox = new CheckBox();
        this.uxKeywordsCriteriaCheckBox = new CheckBox();
        this.uxNotesCriteriaCheckBox = new CheckBox();
        this.uxTagsCriteriaCheckBox = new CheckBox();
        this.uxRatingCriteriaCheckBox = new CheckBox();
        this.uxValidatedCriteriaCheckBox = new CheckBox();
        this.uxStandardTypesLayoutPanel = new FlowLayoutPanel();
        this.uxStandardBookmarksTypesCheckBox = new CheckBox();
        this.uxStandardFoldersTypesCheckBox = new CheckBox();
        this.uxListView = new BookmarkListView();
        this.uxLocationSelector = new CollectionSelector();
        this.uxAlert = new AlertStrip();
        this.uxContentLayout.SuspendLayout();
        this.uxStandardCriteriaLayoutPanel.SuspendLayout();
        this.uxStandardTypesLayoutPanel.SuspendLayout();
        this.SuspendLayout();
        //
        // uxContentLayout
        //
        this.uxContentLayout.ColumnCount = 3;
        this.uxContentLayout.ColumnStyles.Add(new ColumnStyle());
        this.uxContentLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.uxContentLayout.ColumnStyles.Add(new ColumnStyle());
        this.uxContentLayout.Controls.Add(this.uxStandardLocationLabel, 0, 0);
        this.uxContentLayout.Controls.Add(this.uxStandardQueryLabel, 0, 1);
        this.uxContentLayout.Controls.Add(this.uxStandardSubFoldersCheckBox, 2, 0);
        this.uxContentLayout.Controls.Add(this.uxStandardQueryTextBox, 1, 1);
        this.uxContentLayout.Controls.Add(this.uxStandardTypesLabel, 0, 2);
        this.uxContentLayout.Controls.Add(this.uxSearch, 0, 4);
        this.uxContentLayout.Controls.Add(this.uxStandardCriteriaLabel, 0, 3);
        this.uxContentLayout.Controls.Add(this.uxStandardCriteriaLayoutPanel, 1, 3);
        this.uxContentLayout.Controls.Add(this.uxStandardTypesLayoutPanel, 1, 2);
        this.uxContentLayout.Controls.Add(this.uxListView, 0, 5);
        this.uxContentLayout.Controls.Add(this.uxLocationSelector, 1, 0);
        this.uxContentLayout.Dock = DockStyle.Fill;
        this.uxContentLayout.Location = new Point(0, 24);
        this.uxContentLayout.Name = "uxContentLayout";
        this.uxContentLayout.RowCount = 6;
        this.uxContentLayout.RowStyles.Add(new RowStyle());
        this.uxContentLayout.RowStyles.Add(new RowStyle());
        this.uxContentLayout.RowStyles.Add(new RowStyle());
        this.uxContentLayout.RowStyles.Add(new RowStyle());
        this.uxContentLayout.RowStyles.Add(new RowStyle());
        this.uxContentLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.uxContentLayout.Size = new Size(1000, 576);
        this.uxContentLayout.TabIndex = 2;
        //
        // uxStandardLocationLabel
        //
        this.uxStandardLocationLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.uxStandardLocationLabel.AutoSize = true;
        this.uxStandardLocationLabel.Location = new Point(3, 7);
        this.uxStandardLocationLabel.Name = "uxStandardLocationLabel";
        this.uxStandardLocationLabel.Size = new Size(51, 13);
        this.uxStandardLocationLabel.TabIndex = 0;
        this.uxStandardLocationLabel.Text = "Location:";
        //
        // uxStandardQueryLabel
        //
        this.uxStandardQueryLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.uxStandardQueryLabel.AutoSize = true;
        this.uxStandardQueryLabel.Location = new Point(3, 33);
        this.uxStandardQueryLabel.Name = "uxStandardQueryLabel";
        this.uxStandardQueryLabel.Size = new Size(51, 13);
        this.uxStandardQueryLabel.TabIndex = 1;
        this.uxStandardQueryLabel.Text = "Query:";
        //
        // uxStandardSubFoldersCheckBox
        //
        this.uxStandardSubFoldersCheckBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.uxStandardSubFoldersCheckBox.AutoSize = true;
        this.uxStandardSubFoldersCheckBox.Checked = true;
        this.uxStandardSubFoldersCheckBox.CheckState = CheckState.Checked;
        this.uxStandardSubFoldersCheckBox.Location = new Point(885, 5);
        this.uxStandardSubFoldersCheckBox.Name = "uxStandardSubFoldersCheckBox";
        this.uxStandardSubFoldersCheckBox.Size = new Size(112, 17);
        this.uxStandardSubFoldersCheckBox.TabIndex = 1;
        this.uxStandardSubFoldersCheckBox.Text = "Include subfolders";
        this.uxStandardSubFoldersCheckBox.UseVisualStyleBackColor = true;
        //
        // uxStandardQueryTextBox
        //
        this.uxStandardQueryTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.uxContentLayout.SetColumnSpan(this.uxStandardQueryTextBox, 2);
        this.uxStandardQueryTextBox.Location = new Point(60, 30);
        this.uxStandardQueryTextBox.Name = "uxStandardQueryTextBox";
        this.uxStandardQueryTextBox.Size = new Size(937, 20);
        this.uxStandardQueryTextBox.TabIndex = 2;
        //
        // uxStandardTypesLabel
        //
        this.uxStandardTypesLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.uxStandardTypesLabel.AutoSize = true;
        this.uxStandardTypesLabel.Location = new Point(3, 61);
        this.uxStandardTypesLabel.Name = "uxStandardTypesLabel";
        this.uxStandardTypesLabel.Size = new Size(51, 13);
        this.uxStandardTypesLabel.TabIndex = 8;
        this.uxStandardTypesLabel.Text = "Types:";
        //
        // uxSearch
        //
        this.uxSearch.Anchor = AnchorStyles.Bottom;
        this.uxSearch.AutoSize = true;
        this.uxContentLayout.SetColumnSpan(this.uxSearch, 3);
        this.uxSearch.Location = new Point(462, 122);
        this.uxSearch.Margin = new Padding(3, 11, 3, 11);
        this.uxSearch.Name = "uxSearch";
        this.uxSearch.Size = new Size(75, 23);
        this.uxSearch.TabIndex = 5;
        this.uxSearch.Text = "Search";
        this.uxSearch.UseVisualStyleBackColor = true;
        this.uxSearch.Click += new EventHandler(this.uxSearch_Click);
        //
        // uxStandardCriteriaLabel
        //
        this.uxStandardCriteriaLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.uxStandardCriteriaLabel.AutoSize = true;
        this.uxStandardCriteriaLabel.Location = new Point(3, 90);
        this.uxStandardCriteriaLabel.Name = "uxStandardCriteriaLabel";
        this.uxStandardCriteriaLabel.Size = new Size(51, 13);
        this.uxStandardCriteriaLabel.TabIndex = 4;
        this.uxStandardCriteriaLabel.Text = "Criteria:";
        //
        // uxStandardCriteriaLayoutPanel
        //
        this.uxStandardCriteriaLayoutPanel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.uxStandardCriteriaLayoutPanel.AutoSize = true;
        this.uxStandardCriteriaLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.uxContentLayout.SetColumnSpan(this.uxStandardCriteriaLayoutPanel, 2);
        this.uxStandardCriteriaLayoutPanel.Controls.Add(this.uxNameCriteriaCheckBox);
        this.uxStandardCriteriaLayoutPanel.Controls.Add(this.uxUrlCriteriaCheckBox);
        this.uxStandardCriteriaLayoutPanel.Controls.Add(this.uxDescriptionCriteriaCheckBox);
        this.uxStandardCriteriaLayoutPanel.Controls.Add(this.uxKeywordsCriteriaCheckBox);
        this.uxStandardCriteriaLayoutPanel.Controls.Add(this.uxNotesCriteriaCheckBox);
        this.uxStandardCriteriaLayoutPanel.Controls.Add(this.uxTagsCriteriaCheckBox);
        this.uxStandardCriteriaLayoutPanel.Controls.Add(this.uxRatingCriteriaCheckBox);
        this.uxStandardCriteriaLayoutPanel.Controls.Add(this.uxValidatedCriteriaCheckBox);
        this.uxStandardCriteriaLayoutPanel.Location = new Point(60, 85);
        this.uxStandardCriteriaLayoutPanel.Name = "uxStandardCriteriaLayoutPanel";
        this.uxStandardCriteriaLayoutPanel.Size = new Size(937, 23);
        this.uxStandardCriteriaLayoutPanel.TabIndex = 4;
        //
        // uxNameCriteriaCheckBox
        //
        this.uxNameCriteriaCheckBox.AutoSize = true;
        this.uxNameCriteriaCheckBox.Checked = true;
        this.uxNameCriteriaCheckBox.CheckState = CheckState.Checked;
        this.uxNameCriteriaCheckBox.Location = new Point(3, 3);
        this.uxNameCriteriaCheckBox.Name = "uxNameCriteriaCheckBox";
        this.uxNameCriteriaCheckBox.Size = new Size(54, 17);
        this.uxNameCriteriaCheckBox.TabIndex = 0;
        this.uxNameCriteriaCheckBox.Text = "Name";
        this.uxNameCriteriaCheckBox.UseVisualStyleBackColor = true;
        //
        // uxUrlCriteriaCheckBox
        //
        this.uxUrlCriteriaCheckBox.AutoSize = true;
        this.uxUrlCriteriaCheckBox.Checked = true;
        this.uxUrlCriteriaCheckBox.CheckState = CheckState.Checked;
        this.uxUrlCriteriaCheckBox.Location = new Point(63, 3);
        this.uxUrlCriteriaCheckBox.Name = "uxUrlCriteriaCheckBox";
        this.uxUrlCriteriaCheckBox.Size = new Size(48, 17);
        this.uxUrlCriteriaCheckBox.TabIndex = 1;
        this.uxUrlCriteriaCheckBox.Text = "URL";
        this.uxUrlCriteriaCheckBox.UseVisualStyleBackColor = true;
        //
        // uxDescriptionCriteriaCheckBox
        //
        this.uxDescriptionCriteriaCheckBox.AutoSize = true;
        this.uxDescriptionCriteriaCheckBox.Checked = true;
        this.uxDescriptionCriteriaCheckBox.CheckState = CheckState.Checked;
        this.uxDescriptionCriteriaCheckBox.Location = new Point(117, 3);
        this.uxDescriptionCriteriaCheckBox.Name = "uxDescriptionCriteriaCheckBox";
        this.uxDescriptionCriteriaCheckBox.Size = new Size(79, 17);
        this.uxDescriptionCriteriaCheckBox.TabIndex = 2;
        this.uxDescriptionCriteriaCheckBox.Text = "Description";
        this.uxDescriptionCriteriaCheckBox.UseVisualStyleBackColor = true;
        //
        // uxKeywordsCriteriaCheckBox
        //
        this.uxKeywordsCriteriaCheckBox.AutoSize = true;
        this.uxKeywordsCriteriaCheckBox.Checked = true;
        this.uxKeywordsCriteriaCheckBox.CheckState = CheckState.Checked;
        this.uxKeywordsCriteriaCheckBox.Location = new Point(202, 3);
        this.uxKeywordsCriteriaCheckBox.Name = "uxKeywordsCriteriaCheckBox";
        this.uxKeywordsCriteriaCheckBox.Size = new Size(72, 17);
        this.uxKeywordsCriteriaCheckBox.TabIndex = 3;
        this.uxKeywordsCriteriaCheckBox.Text = "Keywords";
        this.uxKeywordsCriteriaCheckBox.UseVisualStyleBackColor = true;
        //
        // uxNotesCriteriaCheckBox
        //
        this.uxNotesCriteriaCheckBox.AutoSize = true;
        this.uxNotesCriteriaCheckBox.Location = new Point(280, 3);
        this.uxNotesCriteriaCheckBox.Name = "uxNotesCriteriaCheckBox";
        this.uxNotesCriteriaCheckBox.Size = new Size(54, 17);
        this.uxNotesCriteriaCheckBox.TabIndex = 4;
        this.uxNotesCriteriaCheckBox.Text = "Notes";
        this.uxNotesCriteriaCheckBox.UseVisualStyleBackColor = true;
        this.uxNotesCriteriaCheckBox.Visible = false;
        //
        // uxTagsCriteriaCheckBox
        //
        this.uxTagsCriteriaCheckBox.AutoSize = true;
        this.uxTagsCriteriaCheckBox.Checked = true;
        this.uxTagsCriteriaCheckBox.CheckState = CheckState.Checked;
        this.uxTagsCriteriaCheckBox.Location = new Point(340, 3);
        this.uxTagsCriteriaCheckBox.Name = "uxTagsCriteriaCheckBox";
        this.uxTagsCriteriaCheckBox.Size = new Size(50, 17);
        this.uxTagsCriteriaCheckBox.TabIndex = 5;
        this.uxTagsCriteriaCheckBox.Text = "Tags";
        this.uxTagsCriteriaCheckBox.UseVisualStyleBackColor = true;
        //
        // uxRatingCriteriaCheckBox
        //
        this.uxRatingCriteriaCheckBox.AutoSize = true;
        this.uxRatingCriteriaCheckBox.Location = new Point(396, 3);
        this.uxRatingCriteriaCheckBox.Name = "uxRatingCriteriaCheckBox";
        this.uxRatingCriteriaCheckBox.Size = new Size(57, 17);
        this.uxRatingCriteriaCheckBox.TabIndex = 6;
        this.uxRatingCriteriaCheckBox.Text = "Rating";
        this.uxRatingCriteriaCheckBox.UseVisualStyleBackColor = true;
        this.uxRatingCriteriaCheckBox.Visible = false;
        //
        // uxValidatedCriteriaCheckBox
        //
        this.uxValidatedCriteriaCheckBox.AutoSize = true;
        this.uxValidatedCriteriaCheckBox.Location = new Point(459, 3);
        this.uxValidatedCriteriaCheckBox.Name = "uxValidatedCriteriaCheckBox";
        this.uxValidatedCriteriaCheckBox.Size = new Size(59, 17);
        this.uxValidatedCriteriaCheckBox.TabIndex = 7;
        this.uxValidatedCriteriaCheckBox.Text = "Validity";
        this.uxValidatedCriteriaCheckBox.UseVisualStyleBackColor = true;
        this.uxValidatedCriteriaCheckBox.Visible = false;
        //
        // uxStandardTypesLayoutPanel
        //
        this.uxStandardTypesLayoutPanel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.uxStandardTypesLayoutPanel.AutoSize = true;
        this.uxStandardTypesLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.uxContentLayout.SetColumnSpan(this.uxStandardTypesLayoutPanel, 2);
        this.uxStandardTypesLayoutPanel.Controls.Add(this.uxStandardBookmarksTypesCheckBox);
        this.uxStandardTypesLayoutPanel.Controls.Add(this.uxStandardFoldersTypesCheckBox);
        this.uxStandardTypesLayoutPanel.Location = new Point(60, 56);
        this.uxStandardTypesLayoutPanel.Name = "uxStandardTypesLayoutPanel";
        this.uxStandardTypesLayoutPanel.Size = new Size(937, 23);
        this.uxStandardTypesLayoutPanel.TabIndex = 3;
        //
        // uxStandardBookmarksTypesCheckBox
        //
        this.uxStandardBookmarksTypesCheckBox.AutoSize = true;
        this.uxStandardBookmarksTypesCheckBox.Checked = true;
        this.uxStandardBookmarksTypesCheckBox.CheckState = CheckState.Checked;
        this.uxStandardBookmarksTypesCheckBox.Location = new Point(3, 3);
        this.uxStandardBookmarksTypesCheckBox.Name = "uxStandardBookmarksTypesCheckBox";
        this.uxStandardBookmarksTypesCheckBox.Size = new Size(79, 17);
        this.uxStandardBookmarksTypesCheckBox.TabIndex = 0;
        this.uxStandardBookmarksTypesCheckBox.Text = "Bookmarks";
        this.uxStandardBookmarksTypesCheckBox.UseVisualStyleBackColor = true;
        //
        // uxStandardFoldersTypesCheckBox
        //
        this.uxStandardFoldersTypesCheckBox.AutoSize = true;
        this.uxStandardFoldersTypesCheckBox.Checked = true;
        this.uxStandardFoldersTypesCheckBox.CheckState = CheckState.Checked;
        this.uxStandardFoldersTypesCheckBox.Location = new Point(88, 3);
        this.uxStandardFoldersTypesCheckBox.Name = "uxStandardFoldersTypesCheckBox";
        this.uxStandardFoldersTypesCheckBox.Size = new Size(60, 17);
        this.uxStandardFoldersTypesCheckBox.TabIndex = 1;
        this.uxStandardFoldersTypesCheckBox.Text = "Folders";
        this.uxStandardFoldersTypesCheckBox.UseVisualStyleBackColor = true;
        //
        // uxListView
        //
        this.uxListView.AllowDrop = true;
        this.uxListView.SetSource(null);
        this.uxContentLayout.SetColumnSpan(this.uxListView, 3);
        this.uxListView.Dock = DockStyle.Fill;
        this.uxListView.FullRowSelect = true;
        this.uxListView.GridLines = true;
        this.uxListView.HideSelection = false;
        this.uxListView.SetImageProvider(null);
        this.uxListView.LabelEdit = true;
        this.uxListView.Location = new Point(3, 159);
        this.uxListView.Name = "uxListView";
        this.uxListView.ShowItemToolTips = true;
        this.uxListView.Size = new Size(994, 414);
        this.uxListView.TabIndex = 6;
        this.uxListView.UseCompatibleStateImageBehavior = false;
        this.uxListView.View = View.Details;
        this.uxListView.ItemActivate += new EventHandler(this.uxListView_ItemActivate);
        //
        // uxLocationSelector
        //
        this.uxLocationSelector.SetAllowedKinds(NodeKinds.Folder);
        this.uxLocationSelector.AllowDrop = true;
        this.uxLocationSelector.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.uxLocationSelector.SetSelectedNode(null);
        this.uxLocationSelector.Location = new Point(60, 3);
        this.uxLocationSelector.Margin = new Padding(3, 3, 8, 3);
        this.uxLocationSelector.Name = "uxLocationSelector";
        this.uxLocationSelector.Size = new Size(814, 21);
        this.uxLocationSelector.TabIndex = 0;
        //
        // uxAlert
        //
        this.uxAlert.SetMessage("...");
        this.uxAlert.AutoSize = true;
        this.uxAlert.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.uxAlert.SetTextColor(Color.Empty);
        this.uxAlert.SetAlertColor(Color.Empty);
        this.uxAlert.SetBorderColor(Color.Empty);
        this.uxAlert.Dock = DockStyle.Top;
        this.uxAlert.Location = new Point(0, 0);
        this.uxAlert.Name = "uxAlert";
        this.uxAlert.Padding = new Padding(3, 1, 3, 1);
        this.uxAlert.Size = new Size(1000, 24);
        this.uxAlert.TabIndex = 3;
        this.uxAlert.Visible = false;
        //
        // SearchToolView
        //
        this.Controls.Add(this.uxContentLayout);
        this.Controls.Add(this.uxAlert);
        this.Name = "SearchToolView";
        this.Size = new Size(1000, 600);
        this.uxContentLayout.ResumeLayout(false);
        this.uxContentLayout.PerformLayout();
        this.uxStandardCriteriaLayoutPanel.ResumeLayout(false);
        this.uxStandardCriteriaLayoutPanel.PerformLayout();
        this.uxStandardTypesLayoutPanel.ResumeLayout(false);
        this.uxStandardTypesLayoutPanel.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion Component Designer
}
