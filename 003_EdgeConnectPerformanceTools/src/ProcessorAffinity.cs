using System;
using System.Diagnostics;

namespace EdgeConnectPerformanceTools
{
    public class ProcessorAffinity
    {
        public static void SetCPUAffinity(Process proc, long affinityMask = (1 << 1) + (1 << 2))
        {
            long allProcessorsMask = (long)proc.ProcessorAffinity;

            // Now constrain affinityMask to all valid processors
            affinityMask &= allProcessorsMask;

            // Do nothing if there is no processor to set affinity to
            if (affinityMask == 0)
                return;

            // Set affinity to the provided mask
            proc.ProcessorAffinity = (IntPtr)affinityMask;
        }
    }
}
