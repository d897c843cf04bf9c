using System.Globalization;
using System.Resources;

/// <summary>
/// Looks up the program's user interface strings by their id.
/// </summary>
internal static class StringResources {
    private const string ResourceName = "PrileDex.TransmutePro.Properties.Strings";

    private static ResourceManager resourceManager;

    private static bool resourceChecked;

    /// <summary>
    /// Returns the string stored under the given id; where no resource holds the id, the id itself.
    /// </summary>
    public static string GetString(string id) {
        ResourceManager manager = GetResourceManager();
        string text = manager == null ? null : manager.GetString(id, CultureInfo.CurrentUICulture);
        return text ?? id;
    }

    private static ResourceManager GetResourceManager() {
        if (!resourceChecked) {
            if (System.Array.IndexOf(typeof(StringResources).Assembly.GetManifestResourceNames(), ResourceName + ".resources") >= 0) {
                resourceManager = new ResourceManager(ResourceName, typeof(StringResources).Assembly);
            }
            resourceChecked = true;
        }
        return resourceManager;
    }
}
