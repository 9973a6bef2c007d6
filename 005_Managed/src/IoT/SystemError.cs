/*
 * Models errors reported by different sources. The base class carries ErrorType, and each subclass
 * adds an ErrorId typed with that source's enum. The Hpr, Maxpro and Powermax errors all use
 * PSErrorEnum, so only the class tells them apart. MissedUpdateWarning is a Cnc error with fixed
 * ids plus the missed-update data.
 */
using Managed.Cs;
namespace Managed.IoT {

    public class SystemError {

        public ErrorType ErrorType { get; set; }

    }

    public class CncSystemError : SystemError {

        public CncErrorEnum ErrorId { get; set; }
        public CncSubErrorEnum SubErrorId { get; set; }

    }

    public class XprSystemError : SystemError {

        public XprErrorEnum ErrorId { get; set; }

    }

    public class HprSystemError : SystemError {

        public PSErrorEnum ErrorId { get; set; }

    }

    public class LaserSystemError : SystemError {

        public LaserErrorEnum ErrorId { get; set; }

    }

    public class HeadSystemError : SystemError {

        public HeadErrorEnum ErrorId { get; set; }

    }

    public class MaxproSystemError : SystemError {

        public PSErrorEnum ErrorId { get; set; }

    }

    public class WaterjetSystemError : SystemError {

        public WaterjetErrorEnum ErrorId { get; set; }

    }

    public class PowermaxSystemError : SystemError {

        public PSErrorEnum ErrorId { get; set; }

    }

    public class MissedUpdateWarning : CncSystemError {

        /// <summary>
        /// The ids are fixed to a fieldbus timing alert. ErrorType is not set here, so it keeps its
        /// default unless the caller assigns it afterwards.
        /// </summary>
        public MissedUpdateWarning(MissedUpdateData missedUpdateData) {
            Data = missedUpdateData;
            ErrorId = CncErrorEnum.FieldBusNetworkFault;
            SubErrorId = CncSubErrorEnum.FieldbusTimingAlert;
        }

        /// <summary>
        /// The data is get-only and set once in the constructor.
        /// </summary>
        public MissedUpdateData Data { get; }

    }

}
