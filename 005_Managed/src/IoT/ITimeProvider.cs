/*
 * Supplies a minimum date and the current time through an interface.
 */
using System;

namespace Managed.IoT
{
    public interface ITimeProvider
    {
        DateTime MinValue { get; }

        DateTime Now { get; }
    }
}
