// Stand-in for the vendor's RFID SDK and the LF module behind it: it plays the module from the
// text file named by the environment variable LF_MODULE, read afresh at each call.
//   version <text>                    the module's version text
//   serial <hex>                      its serial number
//   <type letter> <ID> [<password>]   one tag in the field each, password in hex
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Psion.RFID.LF
{
    /// <summary>
    /// Result of every reader call
    /// </summary>
    public enum EERROR
    {
        NO_ERROR,
        PORT_EMPTY,
        NO_MODULE,
        READER_NOT_OPEN,
        NO_TAG,
        NO_DATA,
        LOGIN_REFUSED,
        NOT_LOGGED_IN,
        BLOCK_OUT_OF_RANGE,
        WRONG_DATA_LENGTH,
        UNKNOWN_COMMAND
    }

    public class Reader
    {
        private const int BlocksPerTag = 8;
        private const int BytesPerBlock = 4;
        // A module takes about this long to read a tag in continuous mode.
        private static readonly TimeSpan ReadTime = TimeSpan.FromMilliseconds(100);

        private bool _open;
        private bool _continuousMode;
        private int _nextTag;
        private DateTime _lastRead = DateTime.MinValue;
        private string _loggedInID;
        // Memory of every tag seen, by tag ID, kept while the program runs
        private readonly Dictionary<string, byte[]> _memory = new Dictionary<string, byte[]>();

        private class Tag
        {
            public char Type;
            public string ID;
            public string Password;

            /// <summary>
            /// The type letter followed by the ID, as the module sends a tag
            /// </summary>
            public byte[] Reply()
            {
                return Encoding.ASCII.GetBytes(Type + ID);
            }
        }

        private class Module
        {
            public string Version = "";
            public byte[] Serial = new byte[0];
            public List<Tag> Tags = new List<Tag>();
        }

        public EERROR OpenReader(string port)
        {
            if (string.IsNullOrEmpty(port))
            {
                return EERROR.PORT_EMPTY;
            }
            Module module;
            _open = true;
            EERROR error = Load(out module);
            _open = error == EERROR.NO_ERROR;
            return error;
        }

        public EERROR CloseReader()
        {
            Module module;
            EERROR error = Load(out module);
            _open = false;
            return error;
        }

        public EERROR GetReaderVersion(ref byte[] data)
        {
            Module module;
            EERROR error = Load(out module);
            if (error == EERROR.NO_ERROR)
            {
                data = Encoding.ASCII.GetBytes(module.Version);
            }
            return error;
        }

        public EERROR GetSerialNumber(ref byte[] data)
        {
            Module module;
            EERROR error = Load(out module);
            if (error == EERROR.NO_ERROR)
            {
                data = module.Serial;
            }
            return error;
        }

        public EERROR ResetReader()
        {
            Module module;
            EERROR error = Load(out module);
            if (error == EERROR.NO_ERROR)
            {
                _continuousMode = false;
                _loggedInID = null;
            }
            return error;
        }

        /// <summary>
        /// The single byte 'N' when the field is empty, else the first tag in the field
        /// </summary>
        public EERROR GetCardID(ref byte[] data)
        {
            Module module;
            EERROR error = Load(out module);
            if (error == EERROR.NO_ERROR)
            {
                _loggedInID = null;
                data = module.Tags.Count == 0 ? new byte[] { (byte)'N' } : module.Tags[0].Reply();
            }
            return error;
        }

        public EERROR SetContinuesReadMode(bool on)
        {
            Module module;
            EERROR error = Load(out module);
            if (error == EERROR.NO_ERROR)
            {
                _continuousMode = on;
            }
            return error;
        }

        /// <summary>
        /// The next tag of the field in turn, at most one every ReadTime, while continuous mode is on
        /// </summary>
        public EERROR ReadContinuesModeData(ref byte[] data)
        {
            Module module;
            EERROR error = Load(out module);
            if (error != EERROR.NO_ERROR)
            {
                return error;
            }
            if (!_continuousMode || module.Tags.Count == 0 || DateTime.UtcNow - _lastRead < ReadTime)
            {
                return EERROR.NO_DATA;
            }
            _lastRead = DateTime.UtcNow;
            data = module.Tags[_nextTag++ % module.Tags.Count].Reply();
            return EERROR.NO_ERROR;
        }

        /// <summary>
        /// Logs in to the tag in the field; a tag without password takes any login
        /// </summary>
        public EERROR Login(byte[] password)
        {
            Tag tag;
            EERROR error = FirstTag(out tag);
            if (error != EERROR.NO_ERROR)
            {
                return error;
            }
            if (tag.Password != null && tag.Password != BitConverter.ToString(password).Replace("-", ""))
            {
                return EERROR.LOGIN_REFUSED;
            }
            _loggedInID = tag.ID;
            return EERROR.NO_ERROR;
        }

        public EERROR ReadData(uint offset, uint nrBlocks, ref byte[] data)
        {
            byte[] memory;
            EERROR error = Blocks(offset, nrBlocks, out memory);
            if (error == EERROR.NO_ERROR)
            {
                data = new byte[nrBlocks * BytesPerBlock];
                Array.Copy(memory, offset * BytesPerBlock, data, 0, data.Length);
            }
            return error;
        }

        public EERROR WriteData(uint offset, uint nrBlocks, byte[] data)
        {
            byte[] memory;
            EERROR error = Blocks(offset, nrBlocks, out memory);
            if (error != EERROR.NO_ERROR)
            {
                return error;
            }
            if (data == null || data.Length != nrBlocks * BytesPerBlock)
            {
                return EERROR.WRONG_DATA_LENGTH;
            }
            Array.Copy(data, 0, memory, offset * BytesPerBlock, data.Length);
            return EERROR.NO_ERROR;
        }

        /// <summary>
        /// Raw command: "v" answers the version text
        /// </summary>
        public EERROR Protocol(byte[] command, byte[] data, ref byte[] reply, int timeout)
        {
            Module module;
            EERROR error = Load(out module);
            if (error != EERROR.NO_ERROR)
            {
                return error;
            }
            if (Encoding.ASCII.GetString(command) != "v")
            {
                return EERROR.UNKNOWN_COMMAND;
            }
            reply = Encoding.ASCII.GetBytes(module.Version);
            return EERROR.NO_ERROR;
        }

        /// <summary>
        /// Reads the module file afresh
        /// </summary>
        private EERROR Load(out Module module)
        {
            module = null;
            if (!_open)
            {
                return EERROR.READER_NOT_OPEN;
            }
            string file = Environment.GetEnvironmentVariable("LF_MODULE");
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                return EERROR.NO_MODULE;
            }
            module = new Module();
            foreach (string line in File.ReadAllLines(file))
            {
                string[] words = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                {
                    continue;
                }
                if (words[0] == "version")
                {
                    module.Version = line.Trim().Substring(words[0].Length).Trim();
                }
                else if (words[0] == "serial")
                {
                    module.Serial = new byte[words[1].Length / 2];
                    for (int i = 0; i < module.Serial.Length; i++)
                    {
                        module.Serial[i] = Convert.ToByte(words[1].Substring(i * 2, 2), 16);
                    }
                }
                else
                {
                    module.Tags.Add(new Tag() { Type = words[0][0], ID = words[1], Password = words.Length > 2 ? words[2].ToUpper() : null });
                }
            }
            return EERROR.NO_ERROR;
        }

        private EERROR FirstTag(out Tag tag)
        {
            Module module;
            tag = null;
            EERROR error = Load(out module);
            if (error != EERROR.NO_ERROR)
            {
                return error;
            }
            if (module.Tags.Count == 0)
            {
                return EERROR.NO_TAG;
            }
            tag = module.Tags[0];
            return EERROR.NO_ERROR;
        }

        /// <summary>
        /// The memory of the tag in the field, when the blocks asked for may be reached
        /// </summary>
        private EERROR Blocks(uint offset, uint nrBlocks, out byte[] memory)
        {
            Tag tag;
            memory = null;
            EERROR error = FirstTag(out tag);
            if (error != EERROR.NO_ERROR)
            {
                return error;
            }
            if (tag.Password != null && _loggedInID != tag.ID)
            {
                return EERROR.NOT_LOGGED_IN;
            }
            if ((long)offset + nrBlocks > BlocksPerTag)
            {
                return EERROR.BLOCK_OUT_OF_RANGE;
            }
            if (!_memory.TryGetValue(tag.ID, out memory))
            {
                memory = new byte[BlocksPerTag * BytesPerBlock];
                _memory[tag.ID] = memory;
            }
            return EERROR.NO_ERROR;
        }
    }
}
