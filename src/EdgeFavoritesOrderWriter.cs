using System;
using PrileDex.Transmute.Bookmarks.Structure;

internal sealed class EdgeFavoritesOrderWriter : BookmarkOrderWriter
{

    public EdgeFavoritesOrderWriter()
    {
    }

    override protected void WriteFavoritesOrder(Folder folder, string path, bool flag)
    {
        base.WriteFavoritesOrder(folder, path, flag);

        try
        {
            string favoritesPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Packages\Microsoft.MicrosoftEdge_8wekyb3d8bbwe\AC\MicrosoftEdge\User\Default\Favorites");
            if (string.IsNullOrEmpty(favoritesPath))
            {
                return;
            }

            string relativePath = FileNameHelper.GetRelativePath(favoritesPath, path, false);
            if (relativePath == null)
            {
                return;
            }

            string value = EdgeFavoritesSource.GetFavOrderKeyPath() + "\\" + relativePath;
            byte[] array = this.BuildOrderEntries(folder, path).Serialize().ToArray();
            if (array == null || array.Length == 0)
            {
                return;
            }

            using (Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(value))
            {
                if (registryKey == null)
                {
                    return;
                }

                registryKey.SetValue("Order", array);
            }
        }
        catch (Exception)
        {
        }
    }

    protected FavoriteOrder BuildOrderEntries(Folder folder, string path)
    {
        FavoriteOrder order = new FavoriteOrder();
        string text = FileNameHelper.GetRelativePath(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), @"Packages\Microsoft.MicrosoftEdge_8wekyb3d8bbwe\AC\MicrosoftEdge\User\Default\Favorites"), path, false);
        uint depth = (uint)text.Split(new char[]
        {
            System.IO.Path.DirectorySeparatorChar
        }).Length;
        for (int i = 0; i < folder.GetChildren().Count; i++)
        {
            LicenseRecord item = new LicenseRecord();
            item.SetVersion(depth);
            item.SetIsTrial(folder.GetChildren()[i] is Folder);
            item.SetName(folder.GetChildren()[i].GetName());
            item.SetEmail(System.IO.Path.Combine(text, System.IO.Path.GetFileName(folder.GetChildren()[i].GetId())));
            order.GetEntries().Add(item);
        }
        return order;
    }
}
