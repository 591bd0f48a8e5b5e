/*
 * StringValueAttribute attaches a string to an enum member. GetStringValue reads that string back
 * by reflection and returns null when the member has none.
 */
using System;

namespace CommonLibrary {
    public class StringValueAttribute : System.Attribute {
        public string StringValue;

        public StringValueAttribute(string value) {
            StringValue = value;
        }

        public static string GetStringValue(Enum value) {
            StringValueAttribute[] attribs = value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(StringValueAttribute), false) as StringValueAttribute[];
            return (attribs.Length > 0) ? attribs[0].StringValue : (string)null;
        }
    }
}
