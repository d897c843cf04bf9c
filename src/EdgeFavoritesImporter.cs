using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using PrileDex.Transmute.Bookmarks.Structure;
using Microsoft.Win32;

internal sealed class EdgeFavoritesImporter : BookmarkImporterBase
{
	protected override List<string> GetFavoriteFiles(Folder folder, string fileName, bool firstOption, bool secondOption)
	{
		List<string> list = base.GetFavoriteFiles(folder, fileName, firstOption, secondOption);
		try
		{
			string favoritesPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Packages\\Microsoft.MicrosoftEdge_8wekyb3d8bbwe\\AC\\MicrosoftEdge\\User\\Default\\Favorites");
			if (string.IsNullOrEmpty(favoritesPath))
			{
				return list;
			}
			string relativePath = FileNameHelper.GetRelativePath(favoritesPath, fileName, false);
			if (relativePath == null)
			{
				return list;
			}
			uint depth = (uint)relativePath.Split(new char[] { Path.DirectorySeparatorChar }).Length;
			string keyPath = EdgeFavoritesSource.GetFavOrderKeyPath() + "\\" + relativePath;
			byte[] orderData = null;
			using (RegistryKey registryKey = Registry.ClassesRoot.OpenSubKey(keyPath, false))
			{
				if (registryKey == null)
				{
					return list;
				}
				orderData = (registryKey.GetValue("Order") as byte[]);
			}
			if (orderData == null)
			{
				return list;
			}
			FavoriteOrder favoriteOrder = new FavoriteOrder();
			favoriteOrder.Load(orderData, depth);
			this.SortFolder(folder, favoriteOrder);
		}
		catch (Exception)
		{
		}
		return list;
	}

	protected void SortFolder(Folder folder, FavoriteOrder order)
	{
		ArrayList.Adapter((IList)folder.GetChildren()).Sort(new ComparisonComparer<IBookmarkNode>(delegate(IBookmarkNode first, IBookmarkNode second)
		{
			int firstIndex = order.GetEntries().FindIndex(delegate(LicenseRecord entry)
			{
				return entry.GetIsTrial() == (first is Folder) && entry.GetName() == first.GetName();
			});
			int secondIndex = order.GetEntries().FindIndex(delegate(LicenseRecord entry)
			{
				return entry.GetIsTrial() == (second is Folder) && entry.GetName() == second.GetName();
			});
			return firstIndex.CompareTo(secondIndex);
		}));
	}
}
