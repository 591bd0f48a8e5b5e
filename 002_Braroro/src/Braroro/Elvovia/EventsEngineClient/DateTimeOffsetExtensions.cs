/*
 * Converts a DateTimeOffset to milliseconds since the UTC Unix epoch, with fractions kept as a
 * double.
 */
using System;

namespace Braroro.Elvovia.EventsEngineClient
{
    internal static class DateTimeOffsetExtensions
    {
        internal static double ToUnixTimeMilliseconds(this DateTimeOffset dt)
            => (dt.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
    }
}
