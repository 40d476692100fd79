// Stand-in for the outside workflow library's utilities (RoadFlow.Utility.Tools):
// only the member that src/ calls.
namespace RoadFlow.Utility
{
    public static class Tools
    {
        /// <summary>
        /// Turns "a,b" into "'a','b'" (quoted, quotes doubled) or "a,b" (unquoted) for an SQL IN list.
        /// </summary>
        public static string GetSqlInString(string str, bool isSingleQuotes = true, string split = ",")
        {
            if (string.IsNullOrEmpty(str)) return isSingleQuotes ? "''" : "0";
            var items = str.Split(new[] { split }, System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = isSingleQuotes ? "'" + items[i].Trim().Replace("'", "''") + "'" : items[i].Trim();
            }
            return string.Join(",", items);
        }
    }
}
