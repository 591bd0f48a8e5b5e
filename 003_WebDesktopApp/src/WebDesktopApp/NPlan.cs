/*
 * Describes one plan row: grid id, task number, activity text, notification time, status code,
 * note, optional completion time and user name.
 */
using System;
using CommonLibrary;
using TrafficEventManagerClient.Dto;

namespace WebDesktopApp
{
    /// <summary>
    /// Summary description for Plan
    /// </summary>
    public class NPlan
    {

        public string gridID { get; set; }
        public int task { get; set; }
        public string activity { get; set; }
        /// <summary>
        /// Not nullable, so an unset notification reads as DateTime.MinValue.
        /// </summary>
        public DateTime notification { get; set; }
        public int status { get; set; }
        public string note { get; set; }
        /// <summary>
        /// Nullable, so an unfinished row can hold null instead of a placeholder date.
        /// </summary>
        public DateTime? completedDateTime { get; set; }
        public string user { get; set; }
    }
}
