namespace PrileDex.TransmutePro.Views.Tool
{
    /// <summary>
    /// A tool view's saved settings: the tool's id and its settings as serialized XML.
    /// </summary>
    public class ToolSettings
    {
        public ToolSettings()
        {
        }

        public ToolSettings(string toolId)
        {
            ToolId = toolId;
        }

        public string ToolId { get; set; }

        public string Settings { get; set; }
    }
}
