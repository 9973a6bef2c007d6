/*
 * Groups XPR process records under a major and a minor revision, both held as strings.
 */
using System.Collections.Generic;

namespace Managed.IoT.Process.Xpr
{
    public class XprProcessAndConsumableSetRevision
    {
        public string MajorRevision { get; set; }
        public string MinorRevision { get; set; }
        public IEnumerable<XprProcessAndConsumableSet> Records { get; set; }
    }
}
