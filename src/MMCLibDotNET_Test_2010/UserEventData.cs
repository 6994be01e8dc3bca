/*
 * Holds two data types for the test tool. UserEventData unpacks a raw user-event byte buffer into
 * four fixed fields plus an optional UTF-8 tail. ConnectivityData tracks the connection handle and
 * the single or group axis. It derives an IsValid flag from them and raises OnDataChange on every
 * change. It also keeps the axis names for a group and writes text lines into a ListBox,
 * marshalling to the UI thread when needed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;

namespace GMAS_Lib_test
{
    public class UserEventData
    {
        #region User Event Params
        public MC_FUNC_IDS FuncID;//ushort 16 bits
        public short Dummy;
        public uint FLong;//  unsigned 32
        public uint SLong;// unsigned 32
        public string StrData;//UTF-8
        #endregion

        /// <summary>
        /// Layout is 2+2+4+4 = 12 header bytes. Each field is read with BitConverter and passed
        /// through SwappedParam.Swap, and any remaining bytes form StrData; for example, a 15-byte
        /// buffer yields a 3-character ASCII string.
        /// </summary>
        public void Init(byte[] data)
        {
            int counter = 0;
            FuncID = (MC_FUNC_IDS)InternalArgs.SwappedParam.Swap(BitConverter.ToUInt16(data, counter)); //ushort FuncID;
            counter += sizeof(UInt16);
            Dummy = InternalArgs.SwappedParam.Swap(BitConverter.ToInt16(data, counter)); //ushort Dummy
            counter += sizeof(Int16);
            FLong = InternalArgs.SwappedParam.Swap(BitConverter.ToUInt32(data, counter));    // FLong; unsigned 32
            counter += sizeof(UInt32);
            SLong = InternalArgs.SwappedParam.Swap(BitConverter.ToUInt32(data, counter));    // SLong; unsigned 32
            counter += sizeof(UInt32);

            // With exactly 12 bytes StrData is not assigned, so it keeps any value from an earlier
            // Init call.
            if ((data.Length - counter) > 0) //StrData;//UTF-8
            {
                StrData = System.Text.Encoding.UTF8.GetString(data, counter, data.Length - counter);

            }

        }
    }

    public class ConnectivityData
    {
        public ulong AsyncRequest;
        public ulong AsyncResponse;
        public Boolean IsCANInternal;

        private int handle;
        private MMCSingleAxis single;
        private MMCGroupAxis group;
        /// <summary>
        /// Readonly, so ClearGroupAxes empties this same list rather than replacing it; the names
        /// are turned into axes by GetGroupAxes.
        /// </summary>
        private readonly List<string> _axesOfGroup ;
        private Boolean valid;

        #region OutputList
        private ListBox OutList;
        #endregion

        #region Data Change Event
        public delegate void DataChange();
        public event DataChange OnDataChange;
        #endregion

        #region methods and operations
        public int Handle
        {
            get
            {
                return handle;
            }
            set
            {
                handle = value;
                // Valid needs a nonzero handle plus either axis; for example, handle 5 with only a
                // group axis is valid.
                if ((handle != 0) && ((single != null) || (group != null)))
                    IsValid = true;
                else
                    IsValid = false;

                if (OnDataChange != null)
                    OnDataChange();

            }
        }
        public MMCSingleAxis SingleAxis
        {
            get
            {
                return single;
            }
            set
            {
                single = value;
                // Validity here depends only on the single axis, so setting it to null marks the
                // data invalid even while a group axis is set.
                if ((handle != 0) && (single != null))
                    IsValid = true;
                else
                    IsValid = false;

                if (OnDataChange != null)
                   OnDataChange();
            }
        }
        public MMCGroupAxis GroupAxis
        {
            get
            {
                return group;
            }
            set
            {
                group = value;
                if ((handle != 0) && (group != null))
                    IsValid = true;
                else
                    IsValid = false;

                if (OnDataChange != null)
                    OnDataChange();
            }
        }
        public void ClearGroupAxes()
        {
            _axesOfGroup.Clear();
        }
        public Boolean AddGroupAxis(string AxName)
        {
            try
            {
                _axesOfGroup.Add(AxName);
            }
            catch
            {
                return false;
            }
            return true;
        }
        public MMCSingleAxis[] GetGroupAxes(out byte count)
        {
            count = 0;
            // Always sixteen slots; the out count tells how many from index 0 are filled.
            MMCSingleAxis[] result = new MMCSingleAxis[16]; 
            
            foreach (string name in _axesOfGroup)
            {
                try
                {
                    result[count] = new MMCSingleAxis(name, this.Handle);
                    count++;
                }
                catch (MMCException ex)
                {
                    // One failing axis name discards the whole result: count returns to 0 and the
                    // caller gets null.
                    MessageBox.Show(ex.ToString(), "MMC Exception");
                    count = 0;
                    return null;
                }
            }
            return result;
        }
        public Boolean IsValid
        {
            get
            {
                return valid;
            }
            // Setting this raises OnDataChange too, so each Handle, SingleAxis or GroupAxis
            // assignment fires the event twice.
            private set
            {
                valid = value;
                if (OnDataChange != null)
                    OnDataChange();
            }

        }

        public delegate void CrossThread(object obj);

        public void ToOutput(object obj)
        {
            // When called from another thread, the same method is queued onto the list's UI thread
            // and the call returns without waiting.
            if (OutList.InvokeRequired)
                OutList.BeginInvoke(new CrossThread(ToOutput), new object[] { obj });
            else
            {
                string str = obj as string;

                // Once more than 1000 entries exist, the list is emptied before the new line is
                // added, which keeps its size bounded.
                if (OutList.Items.Count > 1000)
                    OutList.Items.Clear();

                OutList.Items.Add(str);
                OutList.SelectedIndex = (OutList.Items.Count - 1);
            }

        }

        #endregion

        #region constructor
        /// <summary>
        /// OutList and the list are assigned before the property setters run, and those setters
        /// leave IsValid false and fire OnDataChange.
        /// </summary>
        public ConnectivityData(ListBox listBox)
        {
            _axesOfGroup = new List<string>();
            OutList = listBox;
            this.Handle = 0;
            this.SingleAxis = null;
            this.GroupAxis = null;
            this.IsValid = false;
        }

        #endregion

        /// <summary>
        /// Besides clearing the handle and axes, this sets IsCANInternal to true, which the
        /// constructor leaves at false.
        /// </summary>
        public void Default()
        {
            this.IsValid = false;
            this.IsCANInternal = true;
            this.Handle = 0;
            this.SingleAxis = null;
            this.GroupAxis = null;
        }

    }
}
