[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
internal sealed class ImageResources2
{
    private static global::System.Resources.ResourceManager resourceMan;
    private static global::System.Globalization.CultureInfo resourceCulture;
    internal ImageResources2()
    {
    }
    internal static global::System.Resources.ResourceManager GetResourceManager()
    {
        if ((resourceMan == null))
        {
            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PrileDex.Transmute.Sync.Properties.Resources", typeof(ImageResources2).Assembly);
            resourceMan = temp;
        }
        return resourceMan;
    }
    internal static global::System.Globalization.CultureInfo GetCulture()
    {
        return resourceCulture;
    }
    internal static void SetCulture(global::System.Globalization.CultureInfo culture)
    {
        resourceCulture = culture;
    }
    internal static global::System.Drawing.Bitmap GetAsteriskImage()
    {
        object obj = GetResourceManager().GetObject("Asterisk", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    internal static global::System.Drawing.Bitmap GetBookmarkImage()
    {
        object obj = GetResourceManager().GetObject("Bookmark", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    internal static global::System.Drawing.Bitmap GetClosedFolderImage()
    {
        object obj = GetResourceManager().GetObject("ClosedFolder", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
    internal static global::System.Drawing.Bitmap GetSeparatorImage()
    {
        object obj = GetResourceManager().GetObject("Separator", resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }
}
