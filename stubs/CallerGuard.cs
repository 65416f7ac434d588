// Stand-in for CallerGuard, the store behind the program's hidden strings. The strings stay
// hidden: this returns each id's own digits, so that every string stays distinct and stable
// (the settings dialog shows numbers, and saves and loads its values under those names).
using System.Globalization;

namespace Utility
{
    internal static class CallerGuard
    {
        internal static string GetString(int id)
        {
            return id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
