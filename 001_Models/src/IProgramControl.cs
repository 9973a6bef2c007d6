/*
 * Contract for starting and stopping a program and setting its cut speed mask.
 */
using InternalComms;
using System.Xml.Serialization;

namespace Models
{
    public interface IProgramControl
    {
        void ChangeCutSpeedMask(int speedMask, SpeedMaskType maskType);
        
        void StartProgram();

        void StopProgram();
    }
}
