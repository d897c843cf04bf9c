using System.Collections.Generic;

namespace PrileDex.TransmutePro.Views.Tool
{
    /// <summary>
    /// The saved settings of every tool view.
    /// </summary>
    public class ToolSettingsCollection : List<ToolSettings>
    {
    }
}
