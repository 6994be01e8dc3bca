// Stand-in for Elmo's MMCLibDotNET and the G-MAS controller behind it: a single axis of the simulated
// G-MAS. Values written are the values read back; a discrete move ends at once at its target.
using System;
using System.Globalization;
using System.Text;

namespace ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET
{
    public partial class MMCSingleAxis : MMCAxis
    {
        public double Acceleration = 100000;
        public double Deceleration = 100000;
        public double Jerk = 2000000;
        public double Velocity = 10000;
        public MC_DIRECTION_ENUM Direction = MC_DIRECTION_ENUM.mcPositiveDirection;

        public double HomePosition { get; set; }
        public MC_BUFFERED_MODE_ENUM HomeBufferedMode { get; set; }
        public MC_HOME_DIRECTION_ENUM HomeDirection { get; set; }
        public MMC_HOME_MODE_ENUM HomingMode { get; set; }
        public MC_SWITCH_MODE_ENUM HomeSwitchMode { get; set; }
        public double HomeAcceleration { get; set; }
        public double HomeDistanceLimit { get; set; }
        public double HomeTorqueLimit { get; set; }
        public double HomeVelocity { get; set; }
        public byte HomeExecute { get; set; }
        public uint HomeTimeLimit { get; set; }

        public MMCSingleAxis(string axisName, int connectionHandle)
            : base(axisName, connectionHandle, Gmas.Get(connectionHandle).Axis(axisName).Reference)
        {
            HomeAcceleration = 1000;
            HomeDistanceLimit = 100000;
            HomeTorqueLimit = 100;
            HomeVelocity = 100;
            HomeExecute = 1;
            HomeTimeLimit = 10000;
        }

        private AxisState State
        {
            get { return Controller.Axis(AxisName); }
        }

        private void Check()
        {
            Controller.Axis(AxisName);
        }

        // the axis, which a motion command needs powered
        private AxisState Moving
        {
            get
            {
                AxisState axis = State;
                if (!axis.Powered)
                    throw new MMCException(MMCException.AxisDisabled, AxisName);
                return axis;
            }
        }

        private static string Text(byte[] bytes)
        {
            return Encoding.ASCII.GetString(bytes).TrimEnd('\0');
        }

        private double ElmoVar(AxisState axis, string name)
        {
            double value;
            if (name == "PX")
                return axis.Position;
            if (!axis.ElmoVars.TryGetValue(name, out value))
                throw new MMCException(MMCException.UnknownVariable, name);
            return value;
        }

        // "NAME" reads, "NAME=value" writes
        private double ElmoCommand(string command)
        {
            AxisState axis = State;
            int eq = command.IndexOf('=');
            if (eq < 0)
                return ElmoVar(axis, command.Trim());
            double value;
            string name = command.Substring(0, eq).Trim();
            if (name.Length == 0 || !double.TryParse(command.Substring(eq + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                throw new MMCException(MMCException.InvalidArgument, command);
            if (name == "PX")
                axis.Position = value;
            else
                axis.ElmoVars[name] = value;
            return 0;
        }

        #region power, status and motion

        public void PowerOn(MC_BUFFERED_MODE_ENUM mode)
        {
            State.Powered = true;
        }

        public void PowerOff(MC_BUFFERED_MODE_ENUM mode)
        {
            AxisState axis = State;
            axis.Powered = false;
            axis.Continuous = false;
            axis.Velocity = 0;
        }

        public void Stop(MC_BUFFERED_MODE_ENUM mode)
        {
            AxisState axis = Moving;
            bool moved = axis.Continuous;
            axis.Continuous = false;
            axis.Velocity = 0;
            if (moved)
                Controller.EndMotion(axis);
        }

        public void Reset()
        {
            State.ErrorStop = false;
        }

        public uint ReadStatus()
        {
            AxisState axis = State;
            MC_STATE_SINGLE state;
            if (axis.ErrorStop)
                state = MC_STATE_SINGLE.MC_ERROR_STOP_SINGLE;
            else if (!axis.Powered)
                state = MC_STATE_SINGLE.MC_DISABLED;
            else if (axis.Continuous)
                state = MC_STATE_SINGLE.MC_CONTINUOUS_MOTION | MC_STATE_SINGLE.MC_CONSTANT_VELOCITY;
            else
                state = MC_STATE_SINGLE.MC_STANDEBY_SINGLE;
            return 0x40000000 | (uint)state;
        }

        public ushort GetAxisError(ref ushort emergencyCode)
        {
            AxisState axis = State;
            emergencyCode = 0;
            return (ushort)(axis.ErrorStop ? 1 : 0);
        }

        public double GetActualPosition()
        {
            return State.Position;
        }

        public double GetActualVelocity()
        {
            return State.Velocity;
        }

        /// <summary>
        /// Always 0 in this stub, unlike the real library, which returns the drive's measured
        /// torque.
        /// </summary>
        public double GetActualTorque()
        {
            Check();
            return 0;
        }

        public OPM402 GetOpMode()
        {
            return State.OpMode;
        }

        public void SetOpMode(OPM402 mode)
        {
            State.OpMode = mode;
        }

        /// <summary>
        /// Sets the position to dbPosition and ignores the homing mode and every other field of the
        /// parameters, where the real library runs a homing procedure on the drive.
        /// </summary>
        public void Home(HomeParams parameters, ref short status, ref uint node)
        {
            AxisState axis = Moving;
            axis.Position = parameters.dbPosition;
            status = 0;
            node = axis.Reference;
            Controller.EndMotion(axis);
        }

        public void EnableEndMotionEvent()
        {
            State.EndMotionEvent = true;
        }

        public void DisableEndMotionEvent()
        {
            State.EndMotionEvent = false;
        }

        /// <summary>
        /// Only checks that the axis exists and returns at once, while the real library hands the
        /// wait condition to the controller.
        /// </summary>
        public void WaitUntilConditionFB(double value, int direction, int window, MC_CONDITIONFB_OPERATION_TYPE operation,
                                         ushort notSuccessfulCount, byte statusPeriod)
        {
            Check();
        }

        #endregion

        #region parameters, PDO and SDO

        public uint GetBoolParameter(MMC_BOOLEAN_PARAMETER_LIST_ENUM parameter, int index)
        {
            uint value;
            State.BoolParams.TryGetValue((int)parameter, out value);
            return value;
        }

        public void SetDefaultParameters()
        {
            State.BoolParams.Clear();
        }

        public ulong PDOGeneralRead(byte index)
        {
            ulong value;
            State.Pdo.TryGetValue(index, out value);
            return value;
        }

        public void PDOGeneralWrite(ulong value, byte index)
        {
            State.Pdo[index] = value;
        }

        private uint Upload(ushort index, byte subIndex)
        {
            uint raw;
            State.Sdo.TryGetValue((index << 8) | subIndex, out raw);
            return raw;
        }

        private void Download(ushort index, byte subIndex, uint raw)
        {
            State.Sdo[(index << 8) | subIndex] = raw;
        }

        /// <summary>
        /// The timeout arguments of these overloads are ignored in this stub, which reads an
        /// in-memory table, while the real library waits up to the timeout for the drive's SDO
        /// reply.
        /// </summary>
        public void UploadSDO(ushort index, byte subIndex, out byte value, int timeout) { value = (byte)Upload(index, subIndex); }
        public void UploadSDO(ushort index, byte subIndex, out short value, int timeout) { value = (short)Upload(index, subIndex); }
        public void UploadSDO(ushort index, byte subIndex, out ushort value, int timeout) { value = (ushort)Upload(index, subIndex); }
        public void UploadSDO(ushort index, byte subIndex, out int value, int timeout) { value = (int)Upload(index, subIndex); }
        public void UploadSDO(ushort index, byte subIndex, out uint value, int timeout) { value = Upload(index, subIndex); }
        public void UploadSDO(ushort index, byte subIndex, out float value, int timeout)
        {
            value = BitConverter.ToSingle(BitConverter.GetBytes(Upload(index, subIndex)), 0);
        }

        public void DownloadSDO(ushort index, byte subIndex, byte value, int timeout) { Download(index, subIndex, value); }
        public void DownloadSDO(ushort index, byte subIndex, short value, int timeout) { Download(index, subIndex, (ushort)value); }
        public void DownloadSDO(ushort index, byte subIndex, ushort value, int timeout) { Download(index, subIndex, value); }
        public void DownloadSDO(ushort index, byte subIndex, int value, int timeout) { Download(index, subIndex, (uint)value); }
        public void DownloadSDO(ushort index, byte subIndex, uint value, int timeout) { Download(index, subIndex, value); }
        public void DownloadSDO(ushort index, byte subIndex, float value, int timeout)
        {
            Download(index, subIndex, BitConverter.ToUInt32(BitConverter.GetBytes(value), 0));
        }

        public int SendIntCmdViaSDO(string command, int timeout)
        {
            return (int)ElmoCommand(command);
        }

        public float SendFloatCmdViaSDO(string command, int timeout)
        {
            return (float)ElmoCommand(command);
        }

        #endregion

        #region Elmo commands (async: answers through the connection's callback)

        /// <summary>
        /// Only checks the label and the axis in this stub, and nothing runs, while the real
        /// library starts the drive's program at that label.
        /// </summary>
        public void ElmoExecute(byte[] label, byte length)
        {
            if (length == 0 || Text(label).Length == 0)
                throw new MMCException(MMCException.InvalidArgument, "empty label");
            Check();
        }

        public void ElmoSetAsyncParam(byte[] name, ref int value)
        {
            ElmoCommand(Text(name) + "=" + value.ToString(CultureInfo.InvariantCulture));
        }

        public void ElmoGetAsyncIntParam(byte[] name)
        {
            AxisState axis = State;
            Controller.Send(MC_FUNC_IDS.ELMO_GET_PARAM, (uint)(int)ElmoVar(axis, Text(name)), axis.Reference, Text(name));
        }

        public void ElmoSetAsyncArray(byte[] name, short index, ref int value)
        {
            ElmoCommand(Text(name) + "[" + index + "]=" + value.ToString(CultureInfo.InvariantCulture));
        }

        public void ElmoSetAsyncArray(byte[] name, short index, ref float value)
        {
            ElmoCommand(Text(name) + "[" + index + "]=" + value.ToString(CultureInfo.InvariantCulture));
        }

        public void ElmoGetAsyncIntArray(byte[] name, short index)
        {
            AxisState axis = State;
            string element = Text(name) + "[" + index + "]";
            Controller.Send(MC_FUNC_IDS.ELMO_GET_ARRAY, (uint)(int)ElmoVar(axis, element), axis.Reference, element);
        }

        public void ElmoCallAsync(byte[] command)
        {
            AxisState axis = State;
            string text = Text(command);
            double value = ElmoCommand(text);
            Controller.Send(MC_FUNC_IDS.ELMO_CALL, (uint)(int)value, axis.Reference, text);
        }

        #endregion

        #region I/O, PI variables and EtherCAT memory

        /// <summary>
        /// Always 0 in this stub, unlike the real library, which reads the drive's digital input.
        /// </summary>
        public byte GetDigInput(int inputNumber)
        {
            Check();
            return 0;
        }

        /// <summary>
        /// Always 0 in this stub, unlike the real library, which reads the drive's digital inputs.
        /// </summary>
        public uint GetDigInputs()
        {
            Check();
            return 0;
        }

        public byte GetDigOutputs(int outputNumber)
        {
            if (outputNumber < 0 || outputNumber > 31)
                throw new MMCException(MMCException.InvalidArgument, "output " + outputNumber);
            return (byte)((State.DigOutputs >> outputNumber) & 1);
        }

        public uint GetDigOutputs32bit(int outputNumber)
        {
            return State.DigOutputs;
        }

        public void SetDigOutputs32Bit(int outputNumber, uint value)
        {
            State.DigOutputs = value;
        }

        public void SetDigOutputs(int outputNumber, byte value, byte executionMode)
        {
            AxisState axis = State;
            if (outputNumber < 0 || outputNumber > 31)
                throw new MMCException(MMCException.InvalidArgument, "output " + outputNumber);
            if (value != 0)
                axis.DigOutputs |= 1u << outputNumber;
            else
                axis.DigOutputs &= ~(1u << outputNumber);
        }

        /// <summary>
        /// Only records that a virtual encoder is on, ignoring the ratio, source and period, while
        /// the real library configures the encoder on the controller.
        /// </summary>
        public void ConfigVirtualEncoder(double minPosition, double maxPosition, float ratio, byte source, byte period)
        {
            if (minPosition >= maxPosition)
                throw new MMCException(MMCException.InvalidArgument, "position range");
            State.VirtualEncoder = true;
        }

        public void CancelVirtualEncoder()
        {
            State.VirtualEncoder = false;
        }

        public void GetPIVarInfo(ushort index, PIVarDirection direction, ref NC_PI_ENTRY entry)
        {
            AxisState axis = State;
            VAR_TYPE type;
            if (!axis.PiTypes.TryGetValue(index, out type))
                type = VAR_TYPE.FTPI_VT_UNSIGNED32;
            entry.pAliasing = Encoding.ASCII.GetBytes(AxisName + "." + direction + "." + index);
            entry.ucVarType = type;
            entry.uiBitSize = 32;
            entry.uiBitOffset = (uint)index * 32;
        }

        public void ReadPIVar(ushort index, PIVarDirection direction, VAR_TYPE type, ref PI_VAR_UNION value)
        {
            PI_VAR_UNION stored;
            State.PiVars.TryGetValue(index, out stored);
            value = stored;
            value._rawData = (byte[])(stored._rawData ?? new byte[3]).Clone();
        }

        public void WritePIVar(ushort index, PI_VAR_UNION value, VAR_TYPE type)
        {
            AxisState axis = State;
            if (value._rawData != null)
                value._rawData = (byte[])value._rawData.Clone();
            axis.PiVars[index] = value;
            axis.PiTypes[index] = type;
        }

        public void ReadLargePIVar(ushort index, PIVarDirection direction, LARGE_VAR_TYPE type, ref PI_LARGE_VAR_UNION value)
        {
            PI_LARGE_VAR_UNION stored;
            if (!State.LargePiVars.TryGetValue(index, out stored))
                stored = new PI_LARGE_VAR_UNION();
            value = new PI_LARGE_VAR_UNION();
            value._uint64 = stored._uint64;
            value._int64 = stored._int64;
            value._double = stored._double;
            value._rawData = (byte[])stored._rawData.Clone();
        }

        public void WriteLargePIVar(ushort index, PI_LARGE_VAR_UNION value, LARGE_VAR_TYPE type)
        {
            PI_LARGE_VAR_UNION stored = new PI_LARGE_VAR_UNION();
            stored._uint64 = value._uint64;
            stored._int64 = value._int64;
            stored._double = value._double;
            stored._rawData = (byte[])value._rawData.Clone();
            State.LargePiVars[index] = stored;
        }

        public void EthercatReadMemoryRange(ushort address, byte length, out byte[] data)
        {
            AxisState axis = State;
            if (address + length > axis.Memory.Length)
                throw new MMCException(MMCException.InvalidArgument, "address " + address);
            data = new byte[length];
            Array.Copy(axis.Memory, address, data, 0, length);
        }

        public void EthercatWriteMemoryRange(ushort address, byte length, byte[] data)
        {
            AxisState axis = State;
            if (data == null || length > data.Length || address + length > axis.Memory.Length)
                throw new MMCException(MMCException.InvalidArgument, "length " + length);
            Array.Copy(data, 0, axis.Memory, address, length);
        }

        #endregion
    }
}
