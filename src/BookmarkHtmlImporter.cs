/*
 * Turns bookmark HTML markup into a tree of folders, bookmarks and separators in the context
 * document. NormalizeHtml tidies the markup. ParseAttributes fills a caller-supplied dictionary,
 * keyed by upper-case names, from one tag line. The Create methods read such a dictionary, append
 * the new node to its parent's children and return it. OnCreating picks the default menu, toolbar
 * and incoming folders, and CreateFolder can later replace the toolbar folder. Helpers decode
 * entities, timestamps and embedded icons, and a value that fails to decode is left unset without
 * stopping the import.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;

using PrileDex.Transmute.Bookmarks.Structure;

internal sealed partial class BookmarkHtmlImporter : ImportTaskBase
{
	private BookmarkHtmlImporter.ImportPhase phase;
	
	private int pendingCount;
	
	public BookmarkHtmlImporter()
	{
	}
	
	protected override void ResetState()
	{
		base.ResetState();
		phase = default(BookmarkHtmlImporter.ImportPhase);
	}
	
	/// <summary>
	/// Replaces any existing counters with a single counter of 100, keyed by the name of
	/// ImportMode.Import.
	/// </summary>
	protected override void InitializeTasks()
	{
		this.GetProgressTracker().GetCounters().Clear();
		this.GetProgressTracker().GetCounters().Add(BookmarkHtmlImporter.ImportMode.Import.ToString(), new FloatSetting(100f));
	}
	
	protected BookmarkHtmlImporter.ImportPhase GetPhase()
	{
		return phase;
	}
	
	protected void SetPhase(BookmarkHtmlImporter.ImportPhase value)
	{
		phase = value;
	}
	
	protected int GetPendingCount()
	{
		return pendingCount;
	}
	
	protected void SetPendingCount(int value)
	{
		pendingCount = value;
	}
	
	/// <summary>
	/// The root doubles as the menu folder, and the incoming folder is the toolbar folder found
	/// here; CreateFolder changes only the toolbar folder, so the incoming folder keeps this
	/// choice.
	/// </summary>
	protected override void OnCreating()
	{
		this.GetContext().GetDocument().SetMenuFolder(this.GetContext().GetDocument().GetRootFolder());
		this.GetContext().GetDocument().SetToolbarFolder(this.GetContext().GetDocument().GetRootFolder().FindFolder("Bookmarks Toolbar Folder"));
		this.GetContext().GetDocument().SetIncomingFolder(this.GetContext().GetDocument().GetToolbarFolder());
	}
	
	/// <summary>
	/// Runs three passes. The first strips every &lt;/dt&gt;. The second drops a &lt;/p&gt; that
	/// follows &lt;p&gt; and optional whitespace, keeping the &lt;p&gt;. The third puts each
	/// &lt;dd&gt; description on one line through CollapseDescription. Singleline lets the lazy .*?
	/// cross line breaks, so a description spread over several lines is matched up to its first
	/// &lt;/dd&gt;.
	/// </summary>
	private string NormalizeHtml(string html)
	{
		string withoutTerms = Regex.Replace(html, "</dt>", string.Empty, RegexOptions.IgnoreCase);
		string withoutParagraphEnds = Regex.Replace(withoutTerms, "(<p>\\s*)</p>", "$1", RegexOptions.IgnoreCase);
		return Regex.Replace(withoutParagraphEnds, "(<dd>)(.*?)</dd>", new MatchEvaluator(CollapseDescription), RegexOptions.IgnoreCase | RegexOptions.Singleline);
	}
	
	/// <summary>
	/// Removes Environment.NewLine sequences and outer whitespace, then ends the description with
	/// one line break; a blank description yields an empty string, so the whole
	/// &lt;dd&gt;…&lt;/dd&gt; disappears. For example, on Windows "&lt;DD&gt;\r\n
	/// Hi\r\n&lt;/DD&gt;" becomes "&lt;DD&gt;Hi\r\n".
	/// </summary>
	private string CollapseDescription(Match match)
	{
		if (match.Groups.Count < 3)
		{
			return string.Empty;
		}
		string tag = match.Groups[1].ToString();
		string text = match.Groups[2].ToString().Replace(Environment.NewLine, string.Empty).Trim();
		if (text.Length > 0)
		{
			return tag + text + Environment.NewLine;
		}
		return string.Empty;
	}
	
	/// <summary>
	/// HREF is taken out by regex first, because URLs can hold characters that XmlTextReader
	/// rejects. The rest of the line then has &amp; and ' escaped so that it parses as an XML
	/// element fragment, and NAME receives the element's text.
	/// </summary>
	private void ParseAttributes(string line, Dictionary<string, string> attributes)
	{
		attributes.Clear();
		string text = line.TrimStart();
		XmlParserContext context = new XmlParserContext(null, null, null, XmlSpace.None);
		Regex hrefPattern = new Regex("HREF=\"(?<href>.*?)\"", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		Match match = hrefPattern.Match(text);
		if (match.Success && match.Groups.Count >= 2)
		{
			text = hrefPattern.Replace(text, string.Empty).Replace("&", "&amp;").Replace("'", "&#39;");
			string href = match.Groups[1].Value;
			// Escaping and then decoding keeps entities literal: "a&amp;b" becomes "a&amp;amp;b"
			// and decodes back to "a&amp;b". A javascript href skips the escape, so its entities
			// end up decoded.
			if (!href.StartsWith("javascript", StringComparison.InvariantCultureIgnoreCase))
			{
				href = href.Replace("&", "&amp;").Replace("'", "&#39;");
			}
			attributes["HREF"] = DecodeEntities(href);
		}
		try
		{
			using (XmlTextReader reader = new XmlTextReader(text, XmlNodeType.Element, context))
			{
				reader.MoveToContent();
				while (reader.MoveToNextAttribute())
				{
					attributes[reader.Name.ToUpperInvariant()] = DecodeEntities(reader.ReadContentAsString());
				}
				// This is where the reader stood after the attributes; the fallback below searches
				// from here for the start tag's closing >.
				int position = reader.LinePosition;
				try
				{
					while (reader.Read())
					{
						if (reader.NodeType == XmlNodeType.Text)
						{
							attributes["NAME"] = DecodeEntities(reader.ReadString());
						}
					}
				}
				catch (XmlException parseError)
				{
					try
					{
						// When the element body is not well-formed, NAME becomes the raw text
						// between the next > and the following <. If that cut fails, for example
						// because no < follows and the length goes negative, the original parse
						// error is rethrown.
						int start = text.IndexOf(">", position) + 1;
						int end = text.IndexOf("<", start);
						attributes["NAME"] = DecodeEntities(text.Substring(start, end - start));
					}
					catch (Exception)
					{
						throw parseError;
					}
				}
			}
		}
		catch (XmlException error)
		{
			// Appends the offending text to the parse error's message so that it shows which line
			// failed.
			throw new Exception(error.Message + Environment.NewLine + Environment.NewLine + "Error Data: " + text);
		}
	}
	
	/// <summary>
	/// Drops the first four characters after the leading whitespace, the length of a &lt;DD&gt;
	/// tag, and decodes the rest; a trimmed line shorter than four characters throws.
	/// </summary>
	private string ReadDescription(string line)
	{
		return DecodeEntities(line.TrimStart().Substring(4));
	}
	
	/// <summary>
	/// Dates that fail to parse are skipped, so the folder is still created. Each folder marked as
	/// the toolbar folder replaces the previous one, so the last such folder wins.
	/// </summary>
	private Folder CreateFolder(Folder parent, Dictionary<string, string> attributes)
	{
		Folder folder = new Folder();
		folder.SetId(GetAttribute(attributes, "ID"));
		folder.SetParent(parent);
		folder.SetName(GetAttribute(attributes, "NAME"));
		string added = GetAttribute(attributes, "ADD_DATE");
		if (!string.IsNullOrEmpty(added))
		{
			try
			{
				folder.SetCreated(ParseTimestamp(added));
			}
			catch (Exception)
			{
			}
		}
		string modified = GetAttribute(attributes, "LAST_MODIFIED");
		if (!string.IsNullOrEmpty(modified))
		{
			try
			{
				folder.SetModified(ParseTimestamp(modified));
			}
			catch (Exception)
			{
			}
		}
		string toolbar = GetAttribute(attributes, "PERSONAL_TOOLBAR_FOLDER");
		if (!string.IsNullOrEmpty(toolbar) && string.Equals(toolbar, "true", StringComparison.InvariantCultureIgnoreCase))
		{
			try
			{
				this.GetContext().GetDocument().SetToolbarFolder(folder);
			}
			catch (Exception)
			{
			}
		}
		parent.GetChildren().Add(folder);
		return folder;
	}
	
	/// <summary>
	/// Works like CreateFolder, and also reads LAST_VISIT, SHORTCUTURL (stored as a keyword),
	/// DESCRIPTION, HREF and an embedded icon.
	/// </summary>
	private Bookmark CreateBookmark(Folder parent, Dictionary<string, string> attributes)
	{
		Bookmark bookmark = new Bookmark();
		bookmark.SetParent(parent);
		if (parent != null)
		{
			bookmark.SetFolderName(parent.GetName());
		}
		bookmark.SetId(GetAttribute(attributes, "ID"));
		bookmark.SetName(GetAttribute(attributes, "NAME"));
		string added = GetAttribute(attributes, "ADD_DATE");
		if (!string.IsNullOrEmpty(added))
		{
			try
			{
				bookmark.SetCreated(ParseTimestamp(added));
			}
			catch (Exception)
			{
			}
		}
		string visited = GetAttribute(attributes, "LAST_VISIT");
		if (!string.IsNullOrEmpty(visited))
		{
			try
			{
				bookmark.SetVisited(ParseTimestamp(visited));
			}
			catch (Exception)
			{
			}
		}
		string modified = GetAttribute(attributes, "LAST_MODIFIED");
		if (!string.IsNullOrEmpty(modified))
		{
			try
			{
				bookmark.SetModified(ParseTimestamp(modified));
			}
			catch (Exception)
			{
			}
		}
		string shortcut = GetAttribute(attributes, "SHORTCUTURL");
		if (!string.IsNullOrEmpty(shortcut))
		{
			bookmark.GetKeywords().Add(shortcut);
		}
		string href = GetAttribute(attributes, "HREF");
		if (!string.IsNullOrEmpty(href))
		{
			// The stored URL has &#39; and %22 turned back into ' and ". The Uri, however, is
			// built from the href as parsed and is set only when it is absolute, so a relative
			// href keeps its URL text but gets no Uri.
			bookmark.SetUrl(UnescapeUrl(href));
			Uri uri;
			if (Uri.TryCreate(href, UriKind.Absolute, out uri))
			{
				bookmark.SetUri(uri);
			}
		}
		bookmark.SetDescription(GetAttribute(attributes, "DESCRIPTION"));
		string icon = GetAttribute(attributes, "ICON");
		if (!string.IsNullOrEmpty(icon))
		{
			// The raw icon string is kept alongside the decoded image, which is null when decoding
			// fails.
			bookmark.SetIconData(icon);
			bookmark.SetIcon(DecodeIcon(icon));
		}
		parent.GetChildren().Add(bookmark);
		return bookmark;
	}
	
	private Separator CreateSeparator(Folder parent)
	{
		Separator separator = new Separator();
		separator.SetParent(parent);
		parent.GetChildren().Add(separator);
		return separator;
	}
	
	private string UnescapeUrl(string url)
	{
		if (string.IsNullOrEmpty(url))
		{
			return url;
		}
		return url.Replace("&#39;", "'").Replace("%22", "\"");
	}
	
	private void SetFolderDescription(Folder folder, string description)
	{
		folder.SetDescription(description);
	}
	
	private void SetBookmarkDescription(Bookmark bookmark, string description)
	{
		bookmark.SetDescription(description);
	}
	
	private string DecodeEntities(string text)
	{
		if (string.IsNullOrEmpty(text))
		{
			return text;
		}
		// &amp; is decoded after the other named entities, so "&amp;lt;" becomes "&lt;" and not
		// "<".
		return text.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"").Replace("&apos;", "'").Replace("&amp;", "&").Replace("&#39;", "'").Replace("&#34;", "\"");
	}
	
	private string GetAttribute(Dictionary<string, string> attributes, string key)
	{
		if (!attributes.ContainsKey(key))
		{
			return null;
		}
		return attributes[key];
	}
	
	/// <summary>
	/// Expects a data URI such as "data:image/png;base64,&lt;data&gt;"; the part after the first
	/// "base64," is un-percent-escaped and decoded. It returns null when that marker is missing or
	/// nothing follows it, and also on any decode error.
	/// </summary>
	private Image DecodeIcon(string iconData)
	{
		if (string.IsNullOrEmpty(iconData))
		{
			return null;
		}
		try
		{
			string[] parts = iconData.Split(new string[] { "base64," }, 2, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length == 2 && !string.IsNullOrEmpty(parts[1]))
			{
				string data = UnescapeBase64(parts[1]);
				Image image = null;
				using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(data)))
				{
					Image source = Image.FromStream(stream);
					// The image is redrawn into a new bitmap before the stream is disposed,
					// because an image loaded by Image.FromStream needs its stream to stay open.
					image = CopyImage(source);
				}
				return image;
			}
			return null;
		}
		catch (Exception)
		{
			return null;
		}
	}
	
	private string UnescapeBase64(string data)
	{
		return data.Replace("%2B", "+").Replace("%2F", "/").Replace("%3D", "=");
	}
	
	private Image CopyImage(Image image)
	{
		return ResizeImage(image, image.Width, image.Height);
	}
	
	/// <summary>
	/// Draws into a new 32-bit ARGB bitmap so that transparency survives; given the source's own
	/// size, as CopyImage passes it, this yields an independent copy.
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
	
	private Image IconToImage(Icon icon)
	{
		return ResizeIcon(icon, icon.Width, icon.Height);
	}
	
	/// <summary>
	/// Does what ResizeImage does, but for an Icon; the icon itself is not disposed here.
	/// </summary>
	private Image ResizeIcon(Icon icon, int width, int height)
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
	/// Reads whole seconds since the Unix epoch, in UTC: "86400" gives exactly one day after the
	/// epoch. Non-numeric text or a value outside the int range throws, which the Create methods
	/// swallow, leaving that date unset.
	/// </summary>
	private DateTime ParseTimestamp(string value)
	{
		int seconds = int.Parse(value);
		return FromUnixTime(seconds);
	}
	
	private DateTime FromUnixTime(int seconds)
	{
		DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		return epoch.AddSeconds(seconds);
	}
	
	/// <summary>
	/// The name of its single member is the progress counter key used by InitializeTasks.
	/// </summary>
	protected enum ImportMode
	{
		Import
	}
}
