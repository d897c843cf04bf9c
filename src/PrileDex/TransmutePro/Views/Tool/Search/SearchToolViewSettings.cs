namespace PrileDex.TransmutePro.Views.Tool.Search
{
    /// <summary>
    /// The search view's kept settings, stored as XML in the tool settings under ToolId: the
    /// results list's layout.
    /// </summary>
    public class SearchToolViewSettings
    {
        public const string ToolId = "SearchToolView";

        public ListViewState CollectionListViewState { get; set; }
    }
}
