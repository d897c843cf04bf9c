/*
 * Imports bookmarks from a SQLite places database into the context's document. OnImporting first
 * reads the root-name-to-folder-id map and the annotated item ids. EnsureRootFolders then writes
 * any missing root rows back to the file, so the joined query that follows sees them. That query
 * fills placesData once; ImportFolder, FindRow and GetTags all read that in-memory table, so it
 * must be filled before any of them runs. The menu, unfiled and toolbar roots are then each
 * imported as locked folders under the document root.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Data.SQLite;
using PrileDex.Transmute.Bookmarks.Processing;
using PrileDex.Transmute.Bookmarks.Structure;

internal sealed partial class SqliteBookmarkImporter : ImportTaskBase
{
	protected enum SqliteImportKind
	{
		Import
	}

	/// <summary>
	/// Number of rows loaded into placesData.
	/// </summary>
	private int rowCount;

	private int secondaryCount;

	private DataSet placesData;

	/// <summary>
	/// Maps root_name to folder_id from moz_bookmarks_roots; filled in OnImporting and read by
	/// EnsureRootFolders.
	/// </summary>
	private Dictionary<string, long> rootFolderIds;

	/// <summary>
	/// Item ids whose annotation has attribute id 4, gathered in OnImporting.
	/// </summary>
	private List<long> annotatedItemIds;

	protected int GetRowCount()
	{
		return this.rowCount;
	}

	protected void SetRowCount(int count)
	{
		this.rowCount = count;
	}

	protected int GetSecondaryCount()
	{
		return this.secondaryCount;
	}

	protected void SetSecondaryCount(int count)
	{
		this.secondaryCount = count;
	}

	public DataSet GetPlacesData()
	{
		return this.placesData;
	}

	public void SetPlacesData(DataSet data)
	{
		this.placesData = data;
	}

	public Dictionary<string, long> GetRootFolderIds()
	{
		return this.rootFolderIds;
	}

	public void SetRootFolderIds(Dictionary<string, long> ids)
	{
		this.rootFolderIds = ids;
	}

	public List<long> GetAnnotatedItemIds()
	{
		return this.annotatedItemIds;
	}

	public void SetAnnotatedItemIds(List<long> ids)
	{
		this.annotatedItemIds = ids;
	}

	/// <summary>
	/// Recreates the root map and id list empty, so a repeated run does not add duplicate keys to
	/// the map, which Add would reject.
	/// </summary>
	protected override void ResetState()
	{
		base.ResetState();
		this.rowCount = 0;
		this.secondaryCount = 0;
		this.placesData = null;
		this.rootFolderIds = new Dictionary<string, long>();
		this.annotatedItemIds = new List<long>();
	}

	protected override void InitializeTasks()
	{
		base.GetProgressTracker().GetCounters().Clear();
		base.GetProgressTracker().GetCounters().Add(SqliteBookmarkImporter.SqliteImportKind.Import.ToString(), new FloatSetting(100f));
	}

	protected override void OnImporting()
	{
		Folder folder = base.GetContext().GetDocument().GetRootFolder();
		// The document root is barred from taking new bookmarks, children or folders.
		folder.SetCanCreateBookmarks(false);
		folder.SetCanCreateChildren(false);
		folder.SetCanCreateFolders(false);
		// The path is wrapped in double quotes inside the connection string, so spaces in it are
		// kept.
		using (SQLiteConnection connection = new SQLiteConnection("Data Source=\"" + base.GetContext().GetPlace().Path + "\";"))
		{
			connection.Open();
			using (SQLiteCommand rootsCommand = new SQLiteCommand(connection))
			{
				rootsCommand.CommandText = "select * from moz_bookmarks_roots;";
				using (SQLiteDataReader rootsReader = rootsCommand.ExecuteReader())
				{
					while (rootsReader.Read())
					{
						string key = (string)rootsReader["root_name"];
						long value = (long)rootsReader["folder_id"];
						this.GetRootFolderIds().Add(key, value);
					}
				}
			}
			using (SQLiteCommand annosCommand = new SQLiteCommand(connection))
			{
				annosCommand.CommandText = "select * from moz_items_annos;";
				using (SQLiteDataReader annosReader = annosCommand.ExecuteReader())
				{
					while (annosReader.Read())
					{
						long item = (long)annosReader["item_id"];
						long attributeId = (long)annosReader["anno_attribute_id"];
						if (attributeId == 4L)
						{
							this.GetAnnotatedItemIds().Add(item);
						}
					}
				}
			}
			// Must run before the joined query below, so that root rows it inserts are loaded with
			// the rest.
			this.EnsureRootFolders(connection);
			using (SQLiteCommand placesCommand = new SQLiteCommand("select moz_bookmarks.id, type, moz_bookmarks.fk, parent, position, moz_bookmarks.title, dateAdded, lastModified, moz_places.url, data, mime_type from moz_bookmarks left outer join moz_places on moz_bookmarks.fk = moz_places.id left outer join moz_favicons on moz_places.favicon_id = moz_favicons.id;", connection))
			{
				using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(placesCommand))
				{
					this.SetPlacesData(new DataSet());
					adapter.Fill(this.GetPlacesData());
					// Keying the table on id means a duplicate id in the query result makes this
					// assignment throw.
					this.GetPlacesData().Tables[0].PrimaryKey = new DataColumn[]
					{
						this.GetPlacesData().Tables[0].Columns["id"]
					};
					this.SetRowCount(this.GetPlacesData().Tables[0].Rows.Count);
					object result = null;
					using (SQLiteCommand menuCommand = new SQLiteCommand(connection))
					{
						menuCommand.CommandText = "select folder_id from moz_bookmarks_roots where root_name = 'menu'";
						// ExecuteScalar gives null when no root has this name, and that root is
						// then skipped.
						result = menuCommand.ExecuteScalar();
						if (result != null)
						{
							long menuId = (long)result;
							// The document root takes the menu folder's id, while the menu itself
							// is still created as a new locked child carrying the incoming and
							// menu flags.
							folder.SetId(menuId.ToString());
							this.ImportFolder(folder, menuId, false, true, FolderFlags.IncomingFolder | FolderFlags.MenuFolder);
						}
					}
					using (SQLiteCommand unfiledCommand = new SQLiteCommand(connection))
					{
						unfiledCommand.CommandText = "select folder_id from moz_bookmarks_roots where root_name = 'unfiled'";
						result = unfiledCommand.ExecuteScalar();
						if (result != null)
						{
							long unfiledId = (long)result;
							this.ImportFolder(folder, unfiledId, false, true, FolderFlags.OtherFolder);
						}
					}
					using (SQLiteCommand toolbarCommand = new SQLiteCommand(connection))
					{
						toolbarCommand.CommandText = "select folder_id from moz_bookmarks_roots where root_name = 'toolbar'";
						result = toolbarCommand.ExecuteScalar();
						if (result != null)
						{
							long toolbarId = (long)result;
							this.ImportFolder(folder, toolbarId, false, true, FolderFlags.ToolbarFolder);
						}
					}
				}
			}
		}
	}

	protected override void OnCreating()
	{
		base.GetContext().GetDocument().SetToolbarFolder(base.GetContext().GetDocument().GetRootFolder().FindFolder("Bookmarks Toolbar"));
		base.GetContext().GetDocument().GetToolbarFolder().SetCanDelete(false);
		base.GetContext().GetDocument().GetToolbarFolder().SetCanMove(false);
		base.GetContext().GetDocument().GetToolbarFolder().SetCanRename(false);
		base.GetContext().GetDocument().GetToolbarFolder().SetChange(new PrileDex.Transmute.Bookmarks.Porting.ModificationAction?(PrileDex.Transmute.Bookmarks.Porting.ModificationAction.Use));
		base.GetContext().GetDocument().SetMenuFolder(base.GetContext().GetDocument().GetRootFolder().FindFolder("Bookmarks Menu"));
		base.GetContext().GetDocument().GetMenuFolder().SetCanDelete(false);
		base.GetContext().GetDocument().GetMenuFolder().SetCanMove(false);
		base.GetContext().GetDocument().GetMenuFolder().SetCanRename(false);
		base.GetContext().GetDocument().GetMenuFolder().SetChange(new PrileDex.Transmute.Bookmarks.Porting.ModificationAction?(PrileDex.Transmute.Bookmarks.Porting.ModificationAction.Use));
		base.GetContext().GetDocument().SetOtherFolder(base.GetContext().GetDocument().GetRootFolder().FindFolder("Unsorted Bookmarks"));
		base.GetContext().GetDocument().GetOtherFolder().SetCanDelete(false);
		base.GetContext().GetDocument().GetOtherFolder().SetCanMove(false);
		base.GetContext().GetDocument().GetOtherFolder().SetCanRename(false);
		base.GetContext().GetDocument().GetOtherFolder().SetChange(new PrileDex.Transmute.Bookmarks.Porting.ModificationAction?(PrileDex.Transmute.Bookmarks.Porting.ModificationAction.Use));
		base.GetContext().GetDocument().SetIncomingFolder(base.GetContext().GetDocument().GetMenuFolder());
	}

	/// <summary>
	/// Linear scan of placesData by id; null when no row matches.
	/// </summary>
	private DataRow FindRow(long id)
	{
		foreach (DataRow dataRow in this.GetPlacesData().Tables[0].Rows)
		{
			long rowId = (long)dataRow["id"];
			if (rowId == id)
			{
				return dataRow;
			}
		}
		return null;
	}

	/// <summary>
	/// Rights are set from isLocked whether the folder is reused or newly created, so the three
	/// roots are locked and every nested folder is unlocked.
	/// </summary>
	private void ImportFolder(Folder parent, long folderId, bool isExisting, bool isLocked, FolderFlags flags)
	{
		if (base.GetContext().GetProgressReporter() != null && base.GetContext().GetProgressReporter().IsCancellationPending())
		{
			throw new TaskCancelException();
		}
		Folder folder = null;
		if (!isExisting)
		{
			folder = this.CreateFolder(parent, folderId, flags);
		}
		else
		{
			folder = parent;
		}
		folder.SetCanDelete(!isLocked);
		folder.SetCanRename(!isLocked);
		folder.SetCanMove(!isLocked);
		// Children are the rows whose parent equals folderId, sorted by position so stored order
		// is kept; for folderId 3 the filter reads "[parent] = 3".
		DataRow[] array = this.GetPlacesData().Tables[0].Select(string.Format("[parent] = {0}", folderId.ToString()), "position asc");
		for (int i = 0; i < array.Length; i++)
		{
			DataRow dataRow = array[i];
			long id = (long)dataRow["id"];
			long type = (long)dataRow["type"];
			long position = (long)dataRow["position"];
			// Type 1 rows become bookmarks and type 2 rows become subfolders; other types are
			// skipped. A failed bookmark is dropped, and a failed subfolder is skipped unless the
			// failure is cancellation, which unwinds the recursion.
			if (type == 1L)
			{
				try
				{
					this.CreateBookmark(folder, id);
					continue;
				}
				catch (Exception)
				{
					continue;
				}
			}
			if (type == 2L)
			{
				try
				{
					this.ImportFolder(folder, id, false, false, FolderFlags.None);
				}
				catch (TaskCancelException)
				{
					throw;
				}
				catch (Exception)
				{
				}
			}
		}
	}

	/// <summary>
	/// Loads all of moz_bookmarks with generated insert, update and delete commands, adds a folder
	/// row for each root id that has no row, and writes the table back only when something was
	/// added, so an intact file is left unchanged.
	/// </summary>
	private void EnsureRootFolders(SQLiteConnection connection)
	{
		SQLiteCommand command = null;
		SQLiteDataAdapter adapter = null;
		SQLiteCommandBuilder builder = null;
		try
		{
			command = new SQLiteCommand("select * from moz_bookmarks;", connection);
			adapter = new SQLiteDataAdapter(command);
			builder = new SQLiteCommandBuilder(adapter);
			adapter.UpdateCommand = builder.GetUpdateCommand(true);
			adapter.InsertCommand = builder.GetInsertCommand(true);
			adapter.DeleteCommand = builder.GetDeleteCommand(true);
			DataTable dataTable = new DataTable("moz_bookmarks");
			adapter.Fill(dataTable);
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add(dataTable);
			bool changed = false;
			foreach (KeyValuePair<string, long> current in this.GetRootFolderIds())
			{
				long value = current.Value;
				string key = current.Key;
				bool found = false;
				foreach (DataRow row in dataTable.Rows)
				{
					if (value == (long)row["id"])
					{
						found = true;
						break;
					}
				}
				if (!found)
				{
					changed = true;
					DateTime now = DateTime.Now;
					long id = value;
					long type = 2L;
					// The root named "places" gets parent 0 and position 0; every other missing
					// root gets parent 1 and position id minus 2, so a root with folder id 3 lands
					// at position 1.
					long parentId;
					if (string.Equals(key, "places", StringComparison.InvariantCultureIgnoreCase))
					{
						parentId = 0L;
					}
					else
					{
						parentId = 1L;
					}
					long position;
					if (string.Equals(key, "places", StringComparison.InvariantCultureIgnoreCase))
					{
						position = 0L;
					}
					else
					{
						position = value - 2L;
					}
					long dateAdded = this.ToMicroseconds(now);
					long lastModified = this.ToMicroseconds(now);
					// Names are matched ignoring case; "places" also gets the title "Bookmarks
					// Menu", and an unknown root name gets an empty title.
					string text = string.Empty;
					if (string.Equals(key, "places", StringComparison.InvariantCultureIgnoreCase))
					{
						text = "Bookmarks Menu";
					}
					else if (string.Equals(key, "menu", StringComparison.InvariantCultureIgnoreCase))
					{
						text = "Bookmarks Menu";
					}
					else if (string.Equals(key, "toolbar", StringComparison.InvariantCultureIgnoreCase))
					{
						text = "Bookmarks Toolbar";
					}
					else if (string.Equals(key, "tags", StringComparison.InvariantCultureIgnoreCase))
					{
						text = "Tags";
					}
					else if (string.Equals(key, "unfiled", StringComparison.InvariantCultureIgnoreCase))
					{
						text = "Unsorted Bookmarks";
					}
					DataRow dataRow = dataSet.Tables[0].NewRow();
					dataRow["id"] = id;
					dataRow["type"] = type;
					dataRow["parent"] = parentId;
					dataRow["position"] = position;
					dataRow["title"] = text;
					dataRow["dateAdded"] = dateAdded;
					dataRow["lastModified"] = lastModified;
					dataSet.Tables[0].Rows.Add(dataRow);
				}
			}
			if (changed)
			{
				adapter.Update(dataTable);
			}
		}
		finally
		{
			if (command != null)
			{
				command.Dispose();
			}
			if (adapter.UpdateCommand != null)
			{
				adapter.UpdateCommand.Dispose();
			}
			if (adapter.InsertCommand != null)
			{
				adapter.InsertCommand.Dispose();
			}
			if (adapter.DeleteCommand != null)
			{
				adapter.DeleteCommand.Dispose();
			}
			if (adapter != null)
			{
				adapter.Dispose();
			}
		}
	}

	/// <summary>
	/// Ticks count 100-nanosecond units, so dividing the difference by 10 gives microseconds: one
	/// second after the epoch is 10000000 ticks, giving 1000000. Ticks ignore DateTimeKind, so a
	/// local DateTime.Now is counted as its raw wall-clock value.
	/// </summary>
	private long ToMicroseconds(DateTime value)
	{
		DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		return (value.Ticks - epoch.Ticks) / 10L;
	}

	/// <summary>
	/// Replaces each space with %20, so "a b" becomes "a%20b"; null or empty input is returned
	/// unchanged.
	/// </summary>
	private string EscapeSpaces(string value)
	{
		if (string.IsNullOrEmpty(value))
		{
			return value;
		}
		return value.Replace(" ", "%20");
	}

	/// <summary>
	/// The decoded image is redrawn into a new bitmap while the stream is open, since a
	/// stream-backed GDI+ image needs its stream for its whole life. Any failure, including null
	/// data, yields null.
	/// </summary>
	private Image LoadImage(byte[] data)
	{
		Image result = null;
		try
		{
			using (MemoryStream memoryStream = new MemoryStream(data))
			{
				Image image = Image.FromStream(memoryStream);
				result = this.CopyImage(image);
			}
		}
		catch (Exception)
		{
		}
		return result;
	}

	private Image CopyImage(Image image)
	{
		return this.ResizeImage(image, image.Width, image.Height);
	}

	/// <summary>
	/// Draws the image at the given size with bicubic interpolation onto a new 32-bit ARGB bitmap
	/// that the caller owns.
	/// </summary>
	private Image ResizeImage(Image image, int width, int height)
	{
		Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
		using (Graphics graphics = Graphics.FromImage(bitmap))
		{
			graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
			graphics.DrawImage(image, 0, 0, width, height);
		}
		return bitmap;
	}

	/// <summary>
	/// Same as ResizeImage but for icons, at the icon's own size in this overload.
	/// </summary>
	private Image ConvertIcon(Icon icon)
	{
		return this.ConvertIcon(icon, icon.Width, icon.Height);
	}

	private Image ConvertIcon(Icon icon, int width, int height)
	{
		Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
		using (Graphics graphics = Graphics.FromImage(bitmap))
		{
			graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
			graphics.DrawIcon(icon, new Rectangle(0, 0, width, height));
		}
		return bitmap;
	}

	/// <summary>
	/// Converts microseconds since the Unix epoch to a UTC DateTime; 2000000 gives the epoch plus 2
	/// seconds.
	/// </summary>
	private DateTime FromMicroseconds(long value)
	{
		DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		return dateTime.AddSeconds((double)value / 1000000.0);
	}

	/// <summary>
	/// Makes two passes over placesData. The first gathers the parents of every type-1 row whose fk
	/// is placeId. The second returns the non-empty titles of type-2 rows among those parents whose
	/// own parent is 4. Example: bookmarks of place 10 under rows 20 and 5, with row 20 a type-2
	/// folder titled "news" under 4, give ["news"].
	/// </summary>
	private List<string> GetTags(long placeId)
	{
		List<string> list = new List<string>();
		List<long> parentIds = new List<long>();
		for (int i = 0; i < this.GetPlacesData().Tables[0].Rows.Count; i++)
		{
			DataRow dataRow = this.GetPlacesData().Tables[0].Rows[i];
			// Rows marked deleted are skipped, since reading their values throws.
			if (dataRow.RowState != DataRowState.Deleted && dataRow.RowState != DataRowState.Detached)
			{
				long id = (long)dataRow["id"];
				long type = (long)dataRow["type"];
				long? fk;
				if (dataRow.IsNull("fk"))
				{
					fk = null;
				}
				else
				{
					fk = new long?((long)dataRow["fk"]);
				}
				long parentId = (long)dataRow["parent"];
				// A null fk never equals placeId, so rows without an fk are never matched.
				if (fk == placeId && type == 1L)
				{
					parentIds.Add(parentId);
				}
			}
		}
		for (int i = 0; i < this.GetPlacesData().Tables[0].Rows.Count; i++)
		{
			DataRow dataRow = this.GetPlacesData().Tables[0].Rows[i];
			if (dataRow.RowState != DataRowState.Deleted && dataRow.RowState != DataRowState.Detached)
			{
				long value = (long)dataRow["id"];
				long type = (long)dataRow["type"];
				long parentId = (long)dataRow["parent"];
				string text = dataRow["title"] as string;
				// A title is added once per qualifying folder, so two such folders with the same
				// title give it twice.
				if (parentIds.Contains(value) && type == 2L && parentId == 4L && !string.IsNullOrEmpty(text))
				{
					list.Add(text);
				}
			}
		}
		return list;
	}
}
