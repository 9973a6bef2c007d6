/*
 * Implements ITimeProvider with the real clock, returning DateTime.MinValue and the local
 * DateTime.Now directly.
 */
using System;

namespace Managed.IoT
{
    public class SystemTime : ITimeProvider
    {
        public DateTime MinValue {
            get {
                return DateTime.MinValue;
            }
        }

        public DateTime Now {
            get {
                // This is local time, not UTC.
                return DateTime.Now;
            }
        }

    }
}
