/*
 * Contract for manual jogging: toggling manual mode, setting a jog speed mask, and paired start
 * and stop calls for XY and lifter motion by direction.
 */
using InternalComms;
using System.Xml.Serialization;

namespace Models
{
    public interface IManualMotion
    {
        void ToggleManualMode();
        
        void ChangeJogSpeedMask(int speedMask, SpeedMaskType maskType);

        void StartManualXYMotion(XYMotionCmd direction);

        void StopManualXYMotion(XYMotionCmd direction);

        void StartLifterMotion(ZMotionCmd direction);

        void StopLifterMotion(ZMotionCmd direction);
    }
}
