/*
 * Serializable plain data holder pairing a DateTime with a Counter string and an int col.
 */
using System;

namespace SvgLibrary
{
    [Serializable]
    public class CSVGWorkingCounterCycle
    {
        public DateTime Data { get; set; }
        public string Counter { get; set; }
        public int col { get; set; }
    }
}
