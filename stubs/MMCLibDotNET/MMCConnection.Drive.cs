// Stand-in for Elmo's MMCLibDotNET and the G-MAS controller behind it: firmware and PAL downloads to
// the drive of an axis, and the G-MAS's error policy (its reaction to each error code).
using System.IO;

namespace ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET
{
    /// <summary>
    /// The drive download calls only check that some axis of the connection has the given
    /// reference. They then read the local file for its length and report a transfer through
    /// Gmas.Transfer as LoadType.Firmware, the PAL call included. The error policy is a
    /// per-connection dictionary, and a code never set reads back as MMC_NO_REACTION.
    /// </summary>
    public enum MMC_ERROR_REACTION_ENUM
    {
        MMC_NO_REACTION = 0,
        MMC_STOP_AXIS = 1,
        MMC_DISABLE_AXIS = 2,
        MMC_STOP_ALL = 3,
        MMC_DISABLE_ALL = 4
    }

    public static partial class MMCConnection
    {
        public static bool DownloadDriveFirmwareFile(int handle, ushort axisReference, string path,
                                                     StartCallback start, ProgressCallback progress, FinishCallback finish)
        {
            return DriveTransfer(handle, axisReference, path, start, progress, finish);
        }

        public static bool DownloadDrivePALFile(int handle, ushort axisReference, string path,
                                                StartCallback start, ProgressCallback progress, FinishCallback finish)
        {
            return DriveTransfer(handle, axisReference, path, start, progress, finish);
        }

        // the drive of that axis takes the file: start, progress, finish
        private static bool DriveTransfer(int handle, ushort axisReference, string path,
                                          StartCallback start, ProgressCallback progress, FinishCallback finish)
        {
            bool found = false;
            foreach (AxisState axis in Gmas.Get(handle).Axes.Values)
                found |= axis.Reference == axisReference;
            if (!found)
                throw new MMCException(MMCException.UnknownName, "axis reference " + axisReference);
            return Gmas.Transfer(handle, LoadType.Firmware, (uint)File.ReadAllBytes(path).Length, Error.ec_OK, start, progress, finish);
        }

        public static void SetErrorPolicy(int handle, short errorCode, MMC_ERROR_REACTION_ENUM reaction)
        {
            Gmas.Get(handle).ErrorPolicy[errorCode] = reaction;
        }

        public static MMC_ERROR_REACTION_ENUM GetErrorPolicy(int handle, short errorCode)
        {
            MMC_ERROR_REACTION_ENUM reaction;
            Gmas.Get(handle).ErrorPolicy.TryGetValue(errorCode, out reaction);
            return reaction;
        }
    }
}
