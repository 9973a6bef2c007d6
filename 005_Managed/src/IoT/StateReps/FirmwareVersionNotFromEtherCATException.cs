/*
 * A plain Exception subtype with the two usual constructors and no extra data, so callers tell it
 * apart only by its type.
 */
using System;

namespace Managed.IoT.StateReps
{
    public class FirmwareVersionNotFromEtherCATException : Exception
    {
        public FirmwareVersionNotFromEtherCATException() : base()
        {
        }
        public FirmwareVersionNotFromEtherCATException(string description) : base(description)
        {
        }
    }
}
