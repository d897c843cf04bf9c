/*
 * Detects the runtime and the operating system at run time. IsMono and GetMonoDisplayName look up
 * the Mono.Runtime type by name through reflection. GetMonoDisplayName also invokes its non-public
 * static GetDisplayName and returns null when the type, the method or the call is unavailable.
 * IsMacOS accepts PlatformID.MacOSX directly and otherwise, on Unix, asks uname.
 */
using System;

internal static class PlatformInfo
{
	public static bool IsMono()
	{
		// Type.GetType returns null rather than throwing when the name cannot be resolved, so an
		// absent type means the runtime is not Mono.
		Type type = Type.GetType ("Mono.Runtime");
		return type != null;
	}
	
	public static string GetMonoDisplayName()
	{
        string monoDisplayName = null;
        try
        {
            Type type = Type.GetType("Mono.Runtime");
            if (type != null)
            {
                System.Reflection.MethodInfo viewMethodInfo = type.GetMethod("GetDisplayName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
                if (viewMethodInfo != null)
                    monoDisplayName = (viewMethodInfo.Invoke(null, null) as string);
            }
        }
        catch (Exception)
        {
        }
        return monoDisplayName;
	}
	
    public static bool IsMacOS()
    {
        if (Environment.OSVersion.Platform == PlatformID.MacOSX)
            return true;

        // Under a Unix platform ID, the kernel name printed by uname decides. Its output is read
        // after the process exits, trimmed, and compared with Darwin ignoring case. Any failure to
        // start uname or read its output returns false.
        if (Environment.OSVersion.Platform == PlatformID.Unix)
        {
            try
            {
                System.Diagnostics.ProcessStartInfo pr =
                    new System.Diagnostics.ProcessStartInfo("uname");
                pr.RedirectStandardOutput = true;
                pr.FileName = "uname";
                pr.UseShellExecute = false;
                pr.CreateNoWindow = true;
                pr.ErrorDialog = false;
                System.Diagnostics.Process p =
                    new System.Diagnostics.Process();
                p.StartInfo = pr;
                p.Start();
                p.WaitForExit();
                string result =
                    p.StandardOutput.ReadToEnd();
                if (!string.IsNullOrEmpty(result))
                    if (string.Equals(result.Trim(), "Darwin",
                        StringComparison.InvariantCultureIgnoreCase))
                        return true;
            }
            catch (Exception)
            {
                //Maybe the platform exists but uname failed
                //And this is unlikely to be mac
                return false;
            }
        }
        return false;
    }	
}
