using System.Collections.Generic;

namespace PeldeTro.Class
{
    /// <summary>
    /// Values kept for the whole run of the program. "UserId" is set by the login at start.
    /// </summary>
    public static class AppGlobal
    {
        public static Dictionary<string, object> Cache = new Dictionary<string, object>();
    }
}
