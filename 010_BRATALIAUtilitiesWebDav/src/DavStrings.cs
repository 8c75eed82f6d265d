/*
 * Looks up localized strings by name from the embedded resource set
 * BRATALIA.Utilities.WebDav.DavStrings in this assembly, creating its ResourceManager on first
 * use.
 */
using System;
using System.Text;
using System.Resources;
using System.Reflection;

namespace BRATALIA.Utilities.WebDav {
  public sealed class DavStrings {
    static ResourceManager resourceMgr;

    DavStrings() {}
    
    public static ResourceManager RM {
      get {
        if (resourceMgr == null) {
          resourceMgr = new  ResourceManager("BRATALIA.Utilities.WebDav.DavStrings", Assembly.GetExecutingAssembly());
        }

        return resourceMgr;
      }
    }

    public static string GetString(string name) {
      #region Good practice checks

      if (name == null) 
        throw new ArgumentNullException("name");
      
      #endregion

      return RM.GetString(name);
    }
  }
}
