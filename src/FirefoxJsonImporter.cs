using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;

internal sealed class FirefoxJsonImporter : BrowserBase
{
	[System.Runtime.CompilerServices.SpecialName]
	public override string GetId()
	{
		return "FirefoxJson";
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override string GetName()
	{
		return "Firefox Json";
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override string GetDisplayName()
	{
		return string.Format(StringResources.GetString("125"), this.GetName());
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override string GetBrowseTitle()
	{
		return string.Format(StringResources.GetString("127"), this.GetDisplayName());
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override string GetDescription()
	{
		return string.Format(StringResources.GetString("128"), this.GetDisplayName());
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override string GetDefaultExtension()
	{
		return null;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override Image GetIcon()
	{
		return IconResources.GetFirefoxIcon();
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override ImportTaskBase GetImporter()
	{
		return this.importer;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override BackgroundTask GetExporter()
	{
		return this.exporter;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override string GetFileFilter()
	{
		return string.Format("{0} (*.json)|*.json|{1} (*.*)|*.*", this.GetDisplayName(), StringResources.GetString("129"));
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override BookmarkFormat GetAccessType()
	{
		return BookmarkFormat.File;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override bool SupportedBackup()
	{
		return true;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override bool GetFileCreationSupport()
	{
		return true;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override bool SupportsFolders()
	{
		return true;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override bool SupportsDescriptions()
	{
		return true;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override bool SupportsDates()
	{
		return false;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override bool IsExperimental()
	{
		return false;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override bool IsHidden()
	{
		return false;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override bool SupportsUnicode()
	{
		return true;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override bool RequiresElevation()
	{
		return false;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override bool GetFileMustExist()
	{
		return false;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override bool IsDeprecated()
	{
		return false;
	}

	public override List<string> GetBookmarkFiles()
	{
		List<string> files = new List<string>();
		try
		{
			string profilesRoot = null;
			if (Environment.OSVersion.Platform == PlatformID.MacOSX || (Environment.OSVersion.Platform == PlatformID.Unix && PlatformInfo.IsMacOS()))
			{
				profilesRoot = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "Library/Application Support/Firefox/Profiles");
			}
			else if (Environment.OSVersion.Platform == PlatformID.Unix)
			{
				profilesRoot = Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".mozilla/firefox");
			}
			else
			{
				profilesRoot = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Mozilla\\Firefox");
			}
			string iniPath = Path.Combine(profilesRoot, "profiles.ini");
			if (File.Exists(iniPath))
			{
				IniFile iniFile = new IniFile(iniPath);
				string[] sections = iniFile.GetSectionNames();
				for (int i = 0; i < sections.Length; i++)
				{
					string section = sections[i];
					if (!(string.Compare(section, "General", true) == 0))
					{
						try
						{
							bool isRelative = true;
							string relativeValue = iniFile.GetValueOr<string>(section, "IsRelative", null);
							if (!string.IsNullOrEmpty(relativeValue))
							{
								if (string.Compare(relativeValue, "0", false) == 0)
								{
									isRelative = false;
								}
								else if (string.Compare(relativeValue, "1", false) == 0)
								{
									isRelative = true;
								}
							}
							string profilePath = null;
							string pathValue = iniFile.GetValueOr<string>(section, "Path", null);
							if (!string.IsNullOrEmpty(pathValue))
							{
								if (!isRelative)
								{
									profilePath = Path.GetFullPath(pathValue);
								}
								else
								{
									profilePath = Path.GetFullPath(Path.Combine(profilesRoot, pathValue));
								}
							}
							if (!string.IsNullOrEmpty(profilePath) && Directory.Exists(profilePath))
							{
								string backupDir = Path.Combine(profilePath, "bookmarkbackups");
								if (!string.IsNullOrEmpty(backupDir) && Directory.Exists(backupDir))
								{
									foreach (string file in Directory.GetFiles(backupDir, "*.json", SearchOption.TopDirectoryOnly))
									{
										if (File.Exists(file))
										{
											files.Add(file);
										}
									}
								}
							}
						}
						catch (Exception)
						{
						}
					}
				}
			}
		}
		catch (Exception)
		{
		}
		return files;
	}

	private ImportTaskBase importer = new JsonBookmarkImporter();
	private BackgroundTask exporter = new MozillaBookmarkExporter();
}
