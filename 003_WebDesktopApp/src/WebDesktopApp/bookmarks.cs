/*
 * Holds one bookmark record: its id, tags, notes, a raw snapshot, bookmark date, GUI id, and
 * further id, count, description and code fields.
 */
using System;

namespace WebDesktopApp
{
    public class bookmarks
    {
        public int idBookmark { get; set; }
        public string tags { get; set; }
        public string notes { get; set; }
        /// <summary>
        /// Raw bytes; null until a snapshot is assigned.
        /// </summary>
        public byte [] snapshot { get; set; }
        public DateTime bookmarkDate { get; set; }
        public string guiID { get; set; }
        public int id { get; set; }
        public int count { get; set; }
        public string desc { get; set; }
        public string code { get; set; }
    }
}
