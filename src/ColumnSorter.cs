using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using PrileDex.Transmute.Bookmarks.Structure;

/// <summary>
/// The image provider that a collection view shares between its tree and its list: small and large
/// image lists with the folder and bookmark pictures, and the icons of the collection's nodes,
/// added under a key of their own the first time a node asks for one. A reload of the collection
/// starts the lists again.
/// </summary>
public sealed class ColumnSorter
{
	private BookmarkDocument collectionModel;

	private ImageList smallImageList = new ImageList();

	private ImageList largeImageList = new ImageList();

	private EventHandler imagesReset;

	private EventHandler imagesChanged;

	public ColumnSorter()
	{
		this.smallImageList.ColorDepth = ColorDepth.Depth32Bit;
		this.smallImageList.ImageSize = new Size(16, 16);
		this.largeImageList.ColorDepth = ColorDepth.Depth32Bit;
		this.largeImageList.ImageSize = new Size(32, 32);
		AddDefaultImages();
	}

	public static string GetDefaultBookmarkKey()
	{
		return "bookmark";
	}

	public static string GetFolderImageKey()
	{
		return "closedFolder";
	}

	public static string GetOpenFolderImageKey()
	{
		return "openedFolder";
	}

	public static string GetRootImageKey()
	{
		return "root";
	}

	public static string GetOpenRootImageKey()
	{
		return "openedRoot";
	}

	public void SetCollectionModel(BookmarkDocument collectionModel)
	{
		if (this.collectionModel != null)
		{
			this.collectionModel.RemoveReloadedHandler(CollectionModel_Reloaded);
		}
		if (collectionModel != null)
		{
			collectionModel.AddReloadedHandler(CollectionModel_Reloaded);
		}
		this.collectionModel = collectionModel;
	}

	public ImageList GetSmallImageList()
	{
		return this.smallImageList;
	}

	public ImageList GetLargeImageList()
	{
		return this.largeImageList;
	}

	/// <summary>
	/// The key of the node's own icon; null when it has none, so the caller takes a default key.
	/// </summary>
	public string GetImageKey(Node node)
	{
		Image icon = node is Bookmark ? ((Bookmark)node).GetIcon() : node is Folder ? ((Folder)node).GetIcon() : null;
		if (icon == null)
		{
			return null;
		}
		string key = "icon" + RuntimeHelpers.GetHashCode(icon);
		if (!this.smallImageList.Images.ContainsKey(key))
		{
			AddImage(key, icon);
		}
		return key;
	}

	private void AddImage(string key, Image image)
	{
		this.smallImageList.Images.Add(key, image);
		this.largeImageList.Images.Add(key, image);
	}

	private void AddDefaultImages()
	{
		AddImage(GetDefaultBookmarkKey(), ImageResources.GetBookmarkImage());
		AddImage(GetFolderImageKey(), ImageResources.GetClosedFolderImage());
		AddImage(GetOpenFolderImageKey(), ImageResources.GetOpenedFolderImage());
		AddImage(GetRootImageKey(), ImageResources.GetClosedBlueFolderImage());
		AddImage(GetOpenRootImageKey(), ImageResources.GetOpenedBlueFolderImage());
	}

	/// <summary>
	/// The icons of the old document go; the views take the lists again once they are filled.
	/// </summary>
	private void CollectionModel_Reloaded(object sender, EventArgs e)
	{
		OnEvent(this.imagesReset);
		this.smallImageList.Images.Clear();
		this.largeImageList.Images.Clear();
		AddDefaultImages();
		OnEvent(this.imagesChanged);
	}

	private void OnEvent(EventHandler handler)
	{
		if (handler != null)
		{
			handler(this, EventArgs.Empty);
		}
	}

	public void AddImagesResetHandler(EventHandler handler)
	{
		this.imagesReset += handler;
	}

	public void RemoveImagesResetHandler(EventHandler handler)
	{
		this.imagesReset -= handler;
	}

	public void AddImagesChangedHandler(EventHandler handler)
	{
		this.imagesChanged += handler;
	}

	public void RemoveImagesChangedHandler(EventHandler handler)
	{
		this.imagesChanged -= handler;
	}
}
