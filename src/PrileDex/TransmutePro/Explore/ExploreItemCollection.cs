/*
 * A movable binding list of explore items with a flag recording whether their passwords are held
 * encrypted, and a factory for the starting set.
 */
using System;

namespace PrileDex.TransmutePro.Explore
{
  [Serializable]
  public class ExploreItemCollection : MovableBindingList<ExploreItem>
  {
    #region Passwords

    /// <summary>
    /// Only records the state; nothing here encrypts or decrypts the items.
    /// </summary>
    private bool _passwordsEncrypted = false;

    public bool PasswordsEncrypted
    {
      get { return _passwordsEncrypted; }
      set { _passwordsEncrypted = value; }
    }

    #endregion

    public ExploreItemCollection()
    {
    }

    /// <summary>
    /// Builds a new list on each call holding four items with fixed format keys and names, all
    /// shown when available or undiscoverable; paths and credentials are left unset.
    /// </summary>
    public static ExploreItemCollection GetDefault ()
    {
      ExploreItemCollection items = new ExploreItemCollection();
      items.Add(new ExploreItem()
      {
        Display = ExploreItem.DisplayMode.ShowWhenAvailableOrUndiscoverable,
        BookmarkFormat = "ChromeJson",
        Name = "Chrome",
      });
      items.Add(new ExploreItem()
      {
        Display = ExploreItem.DisplayMode.ShowWhenAvailableOrUndiscoverable,
        BookmarkFormat = "FirefoxSql",
        Name = "Firefox 3+",
      });
      items.Add(new ExploreItem()
      {
        Display = ExploreItem.DisplayMode.ShowWhenAvailableOrUndiscoverable,
        BookmarkFormat = "InternetExplorer",
        Name = "Internet Explorer",
      });
      items.Add(new ExploreItem()
      {
        Display = ExploreItem.DisplayMode.ShowWhenAvailableOrUndiscoverable,
        BookmarkFormat = "Opera",
        Name = "Opera",
      });

      return items;
    }
  }
}
