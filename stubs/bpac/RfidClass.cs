// Stand-in for the label printer's COM library: the printer's RFID reader/writer, with simulated
// tags at its two antennas in place of the device.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

namespace bpac
{
    /// <summary>
    /// The name under which the console program creates RfidClass: new Rfid() makes a RfidClass.
    /// </summary>
    [ComImport, Guid("5E2A7C41-93B8-4D6F-A1C0-7B3E9D284F16"), CoClass(typeof(RfidClass))]
    public interface Rfid
    {
        int ErrorCode { get; }
        object GetInstalledDevices();
        bool Open(string deviceName);
        bool Close();
        DeviceStatus GetStatus();
        bool SetActiveAntenna(string antennaName);
        bool SetUserDataFormat(UserDataFormat format);
        object ReadTagId();
        bool WriteTagData(string uid, MemoryBank bank, int offset, object data);
        object ReadTagData(string uid, MemoryBank bank, int offset, int length);
    }

    /// <summary>
    /// One installed device. One tag lies at the printer side (the label in the printer) and two
    /// at the reader/writer side; each instance holds tags of its own.
    /// </summary>
    public class RfidClass : ErrorCodeHolder, Rfid
    {
        internal const string DeviceName = "Brother RL-700S";
        private const int UserBlocks = 28;
        private const int BlockSize = 4;

        /// <summary>
        /// Bytes and BytesLocked are indexed by MemoryBank: the EAS byte (Lock), AFI and DSFID.
        /// </summary>
        private class Tag
        {
            public string Uid;
            public byte[] User = new byte[UserBlocks * BlockSize];
            public bool[] UserLocked = new bool[UserBlocks];
            public byte[] Bytes = new byte[4];
            public bool[] BytesLocked = new bool[4];
        }

        private readonly Dictionary<string, Tag[]> antennas = new Dictionary<string, Tag[]>();
        private Tag[] active = new Tag[0];
        private bool open;
        private UserDataFormat userDataFormat = UserDataFormat.Text;
        private ulong lastSerial;

        public RfidClass()
        {
            antennas["Printer side"] = new Tag[] { NewTag() };
            antennas["Reader/Writer side"] = new Tag[] { NewTag(), NewTag() };
        }

        private Tag NewTag()
        {
            Tag tag = new Tag();
            tag.Uid = (0xE004010000000000UL + ++lastSerial).ToString("X16");
            return tag;
        }

        public object GetInstalledDevices()
        {
            Ok();
            return new object[] { DeviceName };
        }

        public bool Open(string deviceName)
        {
            if (deviceName != DeviceName) return Fail(Error.NoSuchDevice);
            open = true;
            return Ok();
        }

        public bool Close()
        {
            open = false;
            return Ok();
        }

        public DeviceStatus GetStatus()
        {
            Ok();
            return open ? DeviceStatus.DEV_STATUS_OPEN : 0;
        }

        public bool SetActiveAntenna(string antennaName)
        {
            if (!open) return Fail(Error.NotOpen);
            Tag[] tags;
            if (antennaName == null || !antennas.TryGetValue(antennaName, out tags)) return Fail(Error.NoSuchAntenna);
            active = tags;
            return Ok();
        }

        public bool SetUserDataFormat(UserDataFormat format)
        {
            userDataFormat = format;
            return Ok();
        }

        public UserDataFormat GetUserDataFormat()
        {
            Ok();
            return userDataFormat;
        }

        /// <summary>
        /// HexString is the only format of tag IDs.
        /// </summary>
        public bool SetTagIdFormat(TagIdFormat format)
        {
            return Ok();
        }

        /// <summary>
        /// The UIDs of the tags at the active antenna, null when there is none.
        /// </summary>
        public object ReadTagId()
        {
            if (!open)
            {
                Fail(Error.NotOpen);
                return null;
            }
            Ok();
            return active.Length == 0 ? null : Array.ConvertAll(active, tag => (object)tag.Uid);
        }

        /// <summary>
        /// A null uid is the first tag at the active antenna. Sets ErrorCode either way.
        /// </summary>
        private Tag FindTag(string uid)
        {
            if (!open)
            {
                Fail(Error.NotOpen);
                return null;
            }
            foreach (Tag tag in active)
            {
                if (uid == null || string.Equals(uid, tag.Uid, StringComparison.OrdinalIgnoreCase))
                {
                    Ok();
                    return tag;
                }
            }
            Fail(Error.NoSuchTag);
            return null;
        }

        /// <summary>
        /// Nameplate: offset in bytes, data a string in the user data format. Lock, Afi, Dsfid:
        /// offset 0, data one byte.
        /// </summary>
        public bool WriteTagData(string uid, MemoryBank bank, int offset, object data)
        {
            Tag tag = FindTag(uid);
            if (tag == null) return false;
            if (bank != MemoryBank.Nameplate)
            {
                if (offset != 0) return Fail(Error.OutOfRange);
                if (!(data is byte || data is int && (int)data >= 0 && (int)data <= 0xFF)) return Fail(Error.BadData);
                if (tag.BytesLocked[(int)bank]) return Fail(Error.Locked);
                tag.Bytes[(int)bank] = Convert.ToByte(data);
                return Ok();
            }
            byte[] bytes = Decode(data as string);
            if (bytes == null || bytes.Length == 0) return Fail(Error.BadData);
            if (offset < 0 || offset > tag.User.Length - bytes.Length) return Fail(Error.OutOfRange);
            for (int block = offset / BlockSize; block <= (offset + bytes.Length - 1) / BlockSize; block++)
            {
                if (tag.UserLocked[block]) return Fail(Error.Locked);
            }
            bytes.CopyTo(tag.User, offset);
            return Ok();
        }

        private byte[] Decode(string data)
        {
            if (data == null) return null;
            if (userDataFormat == UserDataFormat.Text) return Encoding.UTF8.GetBytes(data);
            if (data.Length % 2 != 0) return null;
            byte[] bytes = new byte[data.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                if (!byte.TryParse(data.Substring(i * 2, 2), NumberStyles.AllowHexSpecifier,
                    CultureInfo.InvariantCulture, out bytes[i])) return null;
            }
            return bytes;
        }

        /// <summary>
        /// Nameplate: a string in the user data format, where Text leaves out zero bytes. Lock,
        /// Afi, Dsfid: the boxed byte, and a boxed 0 on failure.
        /// </summary>
        public object ReadTagData(string uid, MemoryBank bank, int offset, int length)
        {
            Tag tag = FindTag(uid);
            if (bank != MemoryBank.Nameplate)
            {
                if (tag != null && (offset != 0 || length != 1)) Fail(Error.OutOfRange);
                return error == Error.None ? tag.Bytes[(int)bank] : (byte)0;
            }
            if (tag != null && (length < 1 || offset < 0 || offset > tag.User.Length - length)) Fail(Error.OutOfRange);
            if (error != Error.None) return null;
            byte[] bytes = new byte[length];
            Array.Copy(tag.User, offset, bytes, 0, length);
            if (userDataFormat == UserDataFormat.Hex) return BitConverter.ToString(bytes).Replace("-", "");
            return Encoding.UTF8.GetString(Array.FindAll(bytes, b => b != 0));
        }

        /// <summary>
        /// Nameplate: start block and length in blocks. Lock, Afi, Dsfid: that byte.
        /// </summary>
        public bool LockTagData(string uid, MemoryBank bank, int start, int length)
        {
            Tag tag = FindTag(uid);
            if (tag == null) return false;
            if (bank != MemoryBank.Nameplate)
            {
                tag.BytesLocked[(int)bank] = true;
                return Ok();
            }
            if (start < 0 || length < 0 || start > UserBlocks - length) return Fail(Error.OutOfRange);
            for (int block = start; block < start + length; block++)
            {
                tag.UserLocked[block] = true;
            }
            return Ok();
        }

        /// <summary>
        /// For Nameplate only: one Int32 a block, 1 for a locked block, else 0.
        /// </summary>
        public object GetTagDataLocked(string uid, MemoryBank bank)
        {
            Tag tag = FindTag(uid);
            if (tag != null && bank != MemoryBank.Nameplate) Fail(Error.OutOfRange);
            if (error != Error.None) return null;
            return Array.ConvertAll(tag.UserLocked, locked => locked ? 1 : 0);
        }

        /// <summary>
        /// "Buzzer" with "n,0,1" sounds the buzzer for n x 10 ms: the stand-in device says so on
        /// standard error.
        /// </summary>
        public bool DoAction(string action, string parameters)
        {
            if (!open) return Fail(Error.NotOpen);
            string[] parts = (parameters ?? "").Split(',');
            int units, other;
            if (action != "Buzzer" || parts.Length != 3 || !int.TryParse(parts[0], out units) || units < 1
                || !int.TryParse(parts[1], out other) || !int.TryParse(parts[2], out other)) return Fail(Error.BadAction);
            Console.Error.WriteLine("Buzzer sounds for {0} ms", units * 10);
            return Ok();
        }
    }
}
