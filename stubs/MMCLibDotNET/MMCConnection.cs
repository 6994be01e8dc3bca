// Stand-in for Elmo's MMCLibDotNET and the G-MAS controller behind it: the connection and the
// controller-wide calls (errors, tables, file transfers, restart). No traffic leaves this machine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET
{
    /// <summary>
    /// ConnectRPC only checks that a UDP socket can bind the local address; it ignores the remote
    /// address and then opens a simulated controller. Every later call passes its handle to
    /// Gmas.Get, so a closed or unknown handle throws MMCException. ResetControl clears power,
    /// motion, error flags and velocity on each axis but keeps positions. InitTableEx allocates
    /// zeroed points of the given count and dimension and ignores its other options. UnloadTable
    /// throws for an unknown table. Downloads read whole local files, and user files land in the
    /// store under their file name. The multi-file calls mark each missing name FILE_NOT_FOUND in
    /// the dictionary and pass that error to finish, yet still return true. MMCUserCommand returns
    /// short codes instead of throwing: 0 on success, or a code for a missing file or a program
    /// that is not running. IsAnyGexeRunning sets name to the last running program it enumerates
    /// and leaves name unchanged when none runs.
    /// </summary>
    public delegate void CallbackFunc(byte[] data, int size, int handle);
    public delegate void StartCallback(int handle, LoadType type);
    public delegate void ProgressCallback(int handle, LoadType type, uint dataSize, Stage stage);
    public delegate void FinishCallback(int handle, LoadType type, Error error);

    public class UserFileTransferDictionary : Dictionary<string, Error>
    {
        public void AddFileAsName(string name)
        {
            this[name] = Error.ec_OK;
        }
    }

    public static partial class MMCConnection
    {
        public static int ConnectRPC(IPAddress localAddress, IPAddress remoteAddress, CallbackFunc callback)
        {
            try
            {
                // binds the local address as a client would, and sends nothing
                using (UdpClient client = new UdpClient(new IPEndPoint(localAddress, 0)))
                {
                }
            }
            catch (SocketException ex)
            {
                throw new MMCException(MMCException.ConnectionFailed, localAddress + ": " + ex.Message);
            }
            return Gmas.Open(callback);
        }

        public static void CloseConnection(int handle)
        {
            Gmas.Close(handle);
        }

        public static void ResetControl(int handle)
        {
            foreach (AxisState axis in Gmas.Get(handle).Axes.Values)
            {
                axis.Powered = false;
                axis.Continuous = false;
                axis.ErrorStop = false;
                axis.Velocity = 0;
            }
        }

        public static void GetErrorCodeDescriptionByID(int handle, short errorCode, int language,
                                                       out string description, out string categoryName)
        {
            Gmas.Get(handle);
            string[] text;
            if (!MMCException.Descriptions.TryGetValue(errorCode, out text))
                throw new MMCException(MMCException.InvalidArgument, "error code " + errorCode);
            description = text[0];
            categoryName = text[1];
        }

        public static uint InitTableEx(int handle, uint numberOfPoints, byte dimension, MC_BUFFERED_MODE_ENUM bufferedMode,
                                       NC_MOTION_TABLE_TYPE_ENUM tableType, MC_COORD_SYSTEM_ENUM coordSystem,
                                       NC_ONLINE_SPLINE_MODE_ENUM splineMode, byte stampOptions, byte segmentOptions,
                                       ushort axisReference, ushort numberOfAxes,
                                       bool autoAppend, bool isPosition, bool isVelocity, bool isAcceleration, bool isTime)
        {
            Gmas gmas = Gmas.Get(handle);
            if (numberOfPoints == 0 || dimension == 0)
                throw new MMCException(MMCException.InvalidArgument, "empty table");
            double[][] points = new double[numberOfPoints][];
            for (int i = 0; i < points.Length; i++)
                points[i] = new double[dimension];
            return gmas.AddTable(points);
        }

        public static uint LoadTable(int handle, string fileName)
        {
            return Gmas.Get(handle).LoadTable(fileName);
        }

        public static void UnloadTable(int handle, uint memHandle)
        {
            Gmas gmas = Gmas.Get(handle);
            gmas.Table(memHandle);
            gmas.Tables.Remove(memHandle);
        }

        public static bool DownloadFirmwareFile(int handle, string path, StartCallback start, ProgressCallback progress, FinishCallback finish)
        {
            Gmas.Get(handle);
            return Gmas.Transfer(handle, LoadType.Firmware, (uint)File.ReadAllBytes(path).Length, Error.ec_OK, start, progress, finish);
        }

        public static bool DownloadResouceFile(int handle, string path, StartCallback start, ProgressCallback progress, FinishCallback finish)
        {
            Gmas.Get(handle);
            return Gmas.Transfer(handle, LoadType.Resource, (uint)File.ReadAllBytes(path).Length, Error.ec_OK, start, progress, finish);
        }

        public static bool DownloadECATConfigFile(int handle, string path, StartCallback start, ProgressCallback progress, FinishCallback finish)
        {
            Gmas.Get(handle);
            return Gmas.Transfer(handle, LoadType.EcatConfig, (uint)File.ReadAllBytes(path).Length, Error.ec_OK, start, progress, finish);
        }

        public static bool DownloadUserFile(int handle, string path, StartCallback start, ProgressCallback progress, FinishCallback finish)
        {
            Gmas gmas = Gmas.Get(handle);
            byte[] data = File.ReadAllBytes(path);
            gmas.Files[Gmas.FileName(path)] = data;
            return Gmas.Transfer(handle, LoadType.UserFiles, (uint)data.Length, Error.ec_OK, start, progress, finish);
        }

        public static bool DownloadUserFiles(int handle, string folder, UserFileTransferDictionary files,
                                             StartCallback start, ProgressCallback progress, FinishCallback finish)
        {
            Gmas gmas = Gmas.Get(handle);
            uint size = 0;
            Error result = Error.ec_OK;
            foreach (string name in new List<string>(files.Keys))
            {
                string path = Path.Combine(folder, name);
                if (!File.Exists(path))
                {
                    files[name] = result = Error.FILE_NOT_FOUND;
                    continue;
                }
                byte[] data = File.ReadAllBytes(path);
                gmas.Files[name] = data;
                size += (uint)data.Length;
                files[name] = Error.ec_OK;
            }
            return Gmas.Transfer(handle, LoadType.UserFiles, size, result, start, progress, finish);
        }

        public static bool UploadUserFiles(int handle, string folder, UserFileTransferDictionary files,
                                           StartCallback start, ProgressCallback progress, FinishCallback finish)
        {
            Gmas gmas = Gmas.Get(handle);
            uint size = 0;
            Error result = Error.ec_OK;
            foreach (string name in new List<string>(files.Keys))
            {
                byte[] data;
                if (!gmas.Files.TryGetValue(name, out data))
                {
                    files[name] = result = Error.FILE_NOT_FOUND;
                    continue;
                }
                File.WriteAllBytes(Path.Combine(folder, name), data);
                size += (uint)data.Length;
                files[name] = Error.ec_OK;
            }
            return Gmas.Transfer(handle, LoadType.UserFiles, size, result, start, progress, finish);
        }
    }

    public class MMCUserCommand
    {
        private readonly int handle;

        public MMCUserCommand(int connectionHandle)
        {
            handle = connectionHandle;
        }

        public short StartProgram(string name)
        {
            Gmas gmas = Gmas.Get(handle);
            if (!gmas.Files.ContainsKey(Gmas.FileName(name)))
                return MMCException.FileNotFound;
            gmas.Running.Add(Gmas.FileName(name));
            return 0;
        }

        public short StopProgram(string name)
        {
            if (!Gmas.Get(handle).Running.Remove(Gmas.FileName(name)))
                return MMCException.InvalidArgument;
            return 0;
        }

        public short IsFileExist(string name, out bool exist)
        {
            exist = Gmas.Get(handle).Files.ContainsKey(Gmas.FileName(name));
            return 0;
        }

        public short IsProgramRunning(string name, out bool running)
        {
            running = Gmas.Get(handle).Running.Contains(Gmas.FileName(name));
            return 0;
        }

        public short IsAnyGexeRunning(ref string name, ref bool running)
        {
            Gmas gmas = Gmas.Get(handle);
            running = gmas.Running.Count > 0;
            foreach (string program in gmas.Running)
                name = program;
            return 0;
        }

        public short RemoveFile(string name)
        {
            Gmas gmas = Gmas.Get(handle);
            gmas.Running.Remove(Gmas.FileName(name));
            if (!gmas.Files.Remove(Gmas.FileName(name)))
                return MMCException.FileNotFound;
            return 0;
        }
    }
}
