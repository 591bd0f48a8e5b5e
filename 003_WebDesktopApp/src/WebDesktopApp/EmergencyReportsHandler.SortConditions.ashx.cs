/*
 * Turns a JSON array of sort entries, each with a property and a direction, into one comma-joined
 * ordering string. Entries are kept only when the property is a dotted identifier path and the
 * direction is empty or one of the accepted words; others are skipped silently.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Web;
using System.Web.SessionState;

namespace WebDesktopApp
{
    public partial class EmergencyReportsHandler : IHttpHandler, IRequiresSessionState
    {
        #region methods

        private string GetSortConditions(string stringSort)
        {
            ArrayList sortConditionsList = new ArrayList();

            if (stringSort != null)
            {
                List<dynamic> sortConditions = Newtonsoft.Json.JsonConvert.DeserializeObject<List<dynamic>>(stringSort);

                for (int i = 0; i < sortConditions.Count; i++)
                {
                    object propertyValue = sortConditions[i]["property"].Value;
                    object directionValue = sortConditions[i]["direction"].Value;
                    string property = propertyValue == null ? null : propertyValue.ToString();
                    // A null direction becomes an empty string so that IsSortDirection accepts it
                    // and the term is sent with no direction word.
                    string direction = directionValue == null ? string.Empty : directionValue.ToString().Trim();

                    // The checks keep only identifier paths and known direction words, so no other
                    // text reaches the joined ordering string.
                    if (!IsMemberPath(property) || !IsSortDirection(direction))
                        continue;

                    string scString = property + " " + direction;

                    sortConditionsList.Add(scString);

                }
            }
            // Null, not an empty string, is returned when no entry is kept, including when
            // stringSort itself is null.
            if (sortConditionsList.Count > 0)
            {
                // For example, entries {"property":"Name","direction":"desc"} and
                // {"property":"Id"} give "Name desc, Id ".
                return string.Join(", ", (string[])sortConditionsList.ToArray(typeof(string)));
            }
            else
                return null;
        }

        /// <summary>
        /// Each dot-separated segment must start with a letter or underscore and hold only letters,
        /// digits and underscores, so "Address.City" passes while "2x", "a..b" and "Name." fail.
        /// </summary>
        private static bool IsMemberPath(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;

            foreach (string segment in value.Split('.'))
            {
                if (segment.Length == 0 || !(char.IsLetter(segment[0]) || segment[0] == '_'))
                    return false;

                foreach (char c in segment)
                {
                    if (!(char.IsLetterOrDigit(c) || c == '_'))
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Matching ignores case, so "Desc" passes; the value must not be null, which the caller
        /// ensures.
        /// </summary>
        private static bool IsSortDirection(string value)
        {
            return value.Length == 0
                || string.Equals(value, "ASC", System.StringComparison.OrdinalIgnoreCase)
                || string.Equals(value, "DESC", System.StringComparison.OrdinalIgnoreCase)
                || string.Equals(value, "ASCENDING", System.StringComparison.OrdinalIgnoreCase)
                || string.Equals(value, "DESCENDING", System.StringComparison.OrdinalIgnoreCase);
        }
        #endregion //methods
    }

}
