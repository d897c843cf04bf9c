/*
 * Starts the program in one of two ways and returns a process exit code. RunMainForm builds the
 * main window and runs the message loop; it returns 1 after an error box if building the window
 * fails, otherwise 0. RunSyncFromProfile loads activities from an XML profile into a container
 * scoped to the command line, runs a synchronization task and prints any failure to the console.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

using PrileDex.Transmute.Bookmarks.Porting;
using PrileDex.Transmute.Sync;
using PrileDex.TransmutePro;

[LicenseProvider(typeof(FileLicenseProvider))]
internal sealed class ApplicationLauncher
{
	internal ApplicationLauncher()
	{
	}
	
	internal int RunMainForm(string arguments)
	{
		MainForm form = null;
		try
		{
			form = new MainForm(arguments);
		}
		catch (Exception)
		{
			MessageBox.Show(null, string.Format(StringResources.GetString("124"), AppInfo.ProductName(), "http://www.productsite.example"), AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return 1;
		}
		Application.Run(form);
		return 0;
	}
	
	/// <summary>
	/// Exit codes are 2 when the profile cannot be read or the sync reports an error, 1 when the
	/// sync was cancelled, and 0 otherwise. A null profile or null activity list leaves the
	/// container without activities, and the sync still runs.
	/// </summary>
	internal int RunSyncFromProfile(string profilePath)
	{
		ActivityContainer container = new ActivityContainer();
		container.SetScope(ActivityScope.ExecutedFromCommandLine);
		try
		{
			XmlSerializer serializer = new XmlSerializer(typeof(TransmuteProfile));
			using (FileStream stream = File.OpenRead(profilePath))
			{
				TransmuteProfile profile = serializer.Deserialize(stream) as TransmuteProfile;
				if (profile != null)
				{
					List<Activity> activities = profile.Activities;
					if (activities != null)
					{
						container.SetActivities(new List<Activity>(activities));
					}
				}
			}
		}
		catch (Exception exception)
		{
			Console.WriteLine(ErrorUnwrapper.Unwrap(exception).Message);
			return 2;
		}
		
		SynchronizationTask task = new SynchronizationTask();
		task.Reset();
		RunWorkerCompletedEventArgs result = task.Execute(container);
		if (result.Cancelled)
		{
			Console.WriteLine(StringResources.GetString("301"));
			return 1;
		}
		if (result.Error != null)
		{
			Console.WriteLine(ErrorUnwrapper.Unwrap(result.Error).Message);
			return 2;
		}
		return 0;
	}
}
