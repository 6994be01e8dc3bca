// Stand-in for Elmo's MMCLibDotNET and the G-MAS controller behind it: the simulated G-MAS of one
// connection, kept in memory. Axes a01 to a04, group v01 of a01 and a02, a user-file store.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET
{
    /// <summary>
    /// Each Open call builds an in-memory controller with four axes and one group, files it under
    /// the next handle in a static dictionary, and returns that handle. Access to that dictionary
    /// is locked. Get throws MMCException for a closed or unknown handle, and Axis or Group throw
    /// for a null or unknown name. User files are keyed only by the text after the last slash or
    /// backslash, so "dir/p.txt" and "p.txt" name one entry. LoadTable parses ASCII text with the
    /// invariant culture and skips blank lines. It stores the points under the next table handle,
    /// starting at 1, and any unparsable token throws. Send writes a 12-byte header, then the ASCII
    /// text, and calls the callback at once on the calling thread. The function id goes in bytes
    /// 0–1 and bytes 2–3 stay zero. The first value goes big-endian in bytes 4–7, so 0x01020304
    /// becomes 01 02 03 04, and the second value goes in bytes 8–11. Transfer calls start, then
    /// progress for Transfer and Done, then finish, and always returns true.
    /// </summary>
    internal class AxisState
    {
        public string Name;
        public ushort Reference;
        public bool Powered;
        public bool ErrorStop;
        public bool Continuous;
        public double Position;
        public double Velocity;
        public OPM402 OpMode = OPM402.CyclicSyncPosition;
        public bool EndMotionEvent;
        public bool VirtualEncoder;
        public uint DigOutputs;
        public readonly Dictionary<string, double> ElmoVars = new Dictionary<string, double>();
        public readonly Dictionary<int, uint> Sdo = new Dictionary<int, uint>();
        public readonly Dictionary<byte, ulong> Pdo = new Dictionary<byte, ulong>();
        public readonly Dictionary<ushort, PI_VAR_UNION> PiVars = new Dictionary<ushort, PI_VAR_UNION>();
        public readonly Dictionary<ushort, VAR_TYPE> PiTypes = new Dictionary<ushort, VAR_TYPE>();
        public readonly Dictionary<ushort, PI_LARGE_VAR_UNION> LargePiVars = new Dictionary<ushort, PI_LARGE_VAR_UNION>();
        public readonly Dictionary<int, uint> BoolParams = new Dictionary<int, uint>();
        public readonly byte[] Memory = new byte[0x10000];
    }

    internal class GroupState
    {
        public string Name;
        public ushort Reference;
        public string[] Members;
        public bool Enabled;
        public bool EndMotionEvent;
        public readonly Dictionary<int, double> Params = new Dictionary<int, double>();
        public readonly Dictionary<int, uint> BoolParams = new Dictionary<int, uint>();
    }

    internal class Gmas
    {
        private static readonly Dictionary<int, Gmas> connections = new Dictionary<int, Gmas>();
        private static int lastHandle;

        public readonly int Handle;
        public readonly CallbackFunc Callback;
        public readonly Dictionary<string, AxisState> Axes = new Dictionary<string, AxisState>();
        public readonly Dictionary<string, GroupState> Groups = new Dictionary<string, GroupState>();
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        public readonly Dictionary<uint, double[][]> Tables = new Dictionary<uint, double[][]>();
        public readonly HashSet<string> Running = new HashSet<string>();
        public readonly Dictionary<short, MMC_ERROR_REACTION_ENUM> ErrorPolicy = new Dictionary<short, MMC_ERROR_REACTION_ENUM>();
        private uint lastTable;

        private Gmas(int handle, CallbackFunc callback)
        {
            Handle = handle;
            Callback = callback;
            for (ushort i = 0; i < 4; i++)
            {
                AxisState axis = new AxisState();
                axis.Name = "a0" + (i + 1);
                axis.Reference = i;
                Axes.Add(axis.Name, axis);
            }
            GroupState group = new GroupState();
            group.Name = "v01";
            group.Reference = 16;
            group.Members = new[] { "a01", "a02" };
            Groups.Add(group.Name, group);
        }

        public static int Open(CallbackFunc callback)
        {
            lock (connections)
            {
                lastHandle++;
                connections.Add(lastHandle, new Gmas(lastHandle, callback));
                return lastHandle;
            }
        }

        public static void Close(int handle)
        {
            lock (connections)
            {
                Get(handle);
                connections.Remove(handle);
            }
        }

        public static Gmas Get(int handle)
        {
            Gmas gmas;
            lock (connections)
            {
                if (!connections.TryGetValue(handle, out gmas))
                    throw new MMCException(MMCException.InvalidHandle, handle.ToString());
            }
            return gmas;
        }

        public AxisState Axis(string name)
        {
            AxisState axis;
            if (name == null || !Axes.TryGetValue(name, out axis))
                throw new MMCException(MMCException.UnknownName, name);
            return axis;
        }

        public GroupState Group(string name)
        {
            GroupState group;
            if (name == null || !Groups.TryGetValue(name, out group))
                throw new MMCException(MMCException.UnknownName, name);
            return group;
        }

        // the name a file has in the store, as under /mnt/jffs/usr/
        public static string FileName(string path)
        {
            return path.Substring(path.LastIndexOfAny(new[] { '/', '\\' }) + 1);
        }

        public byte[] File(string path)
        {
            byte[] data;
            if (!Files.TryGetValue(FileName(path), out data))
                throw new MMCException(MMCException.FileNotFound, path);
            return data;
        }

        // a table of points: one point a line, coordinates separated by blanks or commas
        public uint AddTable(double[][] points)
        {
            lastTable++;
            Tables.Add(lastTable, points);
            return lastTable;
        }

        public double[][] Table(uint memHandle)
        {
            double[][] points;
            if (!Tables.TryGetValue(memHandle, out points))
                throw new MMCException(MMCException.UnknownTable, memHandle.ToString());
            return points;
        }

        public uint LoadTable(string path)
        {
            List<double[]> points = new List<double[]>();
            foreach (string line in Encoding.ASCII.GetString(File(path)).Split('\n'))
            {
                string[] parts = line.Split(new[] { ' ', '\t', ',', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0)
                    continue;
                double[] point = new double[parts.Length];
                for (int i = 0; i < parts.Length; i++)
                {
                    if (!double.TryParse(parts[i], System.Globalization.NumberStyles.Float,
                                         System.Globalization.CultureInfo.InvariantCulture, out point[i]))
                        throw new MMCException(MMCException.InvalidArgument, path + ": " + line);
                }
                points.Add(point);
            }
            return AddTable(points.ToArray());
        }

        // a reply or event to the connection's callback: FuncID, Dummy, FLong, SLong big-endian, then text
        public void Send(MC_FUNC_IDS id, uint first, uint second, string text)
        {
            if (Callback == null)
                return;
            MemoryStream data = new MemoryStream();
            byte[] head = new byte[12];
            head[0] = (byte)((ushort)id >> 8);
            head[1] = (byte)id;
            for (int i = 0; i < 4; i++)
            {
                head[4 + i] = (byte)(first >> (24 - 8 * i));
                head[8 + i] = (byte)(second >> (24 - 8 * i));
            }
            data.Write(head, 0, head.Length);
            byte[] str = Encoding.ASCII.GetBytes(text ?? string.Empty);
            data.Write(str, 0, str.Length);
            Callback(data.ToArray(), (int)data.Length, Handle);
        }

        public void EndMotion(AxisState axis)
        {
            if (axis.EndMotionEvent)
                Send(MC_FUNC_IDS.END_MOTION_EVENT, axis.Reference, 0, axis.Name);
        }

        // a whole file's transfer: start, one progress call a stage, finish
        public static bool Transfer(int handle, LoadType type, uint size, Error result,
                                    StartCallback start, ProgressCallback progress, FinishCallback finish)
        {
            if (start != null)
                start(handle, type);
            if (progress != null)
            {
                progress(handle, type, size, Stage.Transfer);
                progress(handle, type, size, Stage.Done);
            }
            if (finish != null)
                finish(handle, type, result);
            return true;
        }
    }
}
