using System;
using System.IO;
using System.Diagnostics;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Media;
using System.Collections.Generic;

using Psion.RFID;
using Psion.RFID.LF;
namespace LF_DEMO
{
    public partial class Main : System.Windows.Forms.Form
    {
        private readonly Reader _reader;
        private readonly RFIDDriver _rfidDriver;

        /// <summary>
        /// Loaded once from the embedded resource and reused for every beep during continuous scan.
        /// </summary>
        private System.Media.SoundPlayer _beepInventory = new System.Media.SoundPlayer(new MemoryStream(Properties.Resources.Beep_Inventory));

        public Main()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            _textBoxRWNrBytes.Text = "2";
            _textBoxRWOffset.Text = "0";
            //Test the RFIDDriver
            try
            {
                //Init the RFID driver
                _rfidDriver = new RFIDDriver();
                // Throwing here hands control to the catch below, which shows the message and asks
                // the application to exit.
                if (!_rfidDriver.IsInstalled)
                {
                    throw new Exception("RFID Driver is not installed");
                }
                //Enable the driver so it can be used by the application
                if (!_rfidDriver.IsEnabled)
                {
                    _rfidDriver.Enable();
                }
                // Gives the SDK time after enabling the driver before the reader is opened on its
                // COM port.
                System.Threading.Thread.Sleep(250);//Time needed by the SDK
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Error by enabling the RFID driver" + "\n" + ex.Message);
                Environment.Exit(1);//By not being able to open the RFIDDriver the application won't be able to continue
            }
            //Test the connection with the LF module
            try
            {
                //Open the LF reader
                _reader = new Reader();
                EERROR error = _reader.OpenReader(_rfidDriver.ComPort);
                if (error != EERROR.NO_ERROR)
                {
                    throw new Exception("Open reader failed: " + error.ToString());
                }
                //Test the reader 
                Byte[] dData = null;
                // A version query is used as a check that the module answers, not only that the
                // port opened.
                error = _reader.GetReaderVersion(ref dData);
                if (error != EERROR.NO_ERROR)
                {
                    throw new Exception("Dialog with reader failed: " + error.ToString());
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Error by opening the connection with the LF module" + "\n" + ex.Message);
                Environment.Exit(1);//By not being able to open the connection with the LF module the application won't be able to continue
            }
        }

        #region LF special case to be able to clean up properly
        /// <summary>
        /// Occurs when a form is closing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Main_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //Stop reading cont. tags if needed
            if (_timerReadCont.Enabled)
            {
                _timerReadCont.Enabled = false;
            }
            //Close the LF reader 
            if (_reader != null)
            {
                _reader.CloseReader();
            }
            //Unloaded the RFID driver
            if (_rfidDriver != null && _rfidDriver.IsInstalled && _rfidDriver.IsEnabled)
            {
                _rfidDriver.Disable();
            }
        }
        #endregion
        #region LF Reader
        /// <summary>
        /// Occurs when Button Info clicked
        /// Gets the FW version & Serial number of the module
        /// </summary>
        /// <param name="sender">Buton sender</param>
        /// <param name="e">EventArgs</param>
        private void _buttonInfoInfo_Click(object sender, System.EventArgs e)
        {

            _buttonInfoInfo.Enabled = false;
            //Get and show the reader firmware version
            byte[] arrData = null;
            if (_reader.GetReaderVersion(ref arrData) == EERROR.NO_ERROR)
            {
                _textBoxInfoVersion.Text = System.Text.Encoding.UTF8.GetString(arrData, 0, arrData.Length);
            }
            else
            {
                MessageBox.Show("Error by getting the FW version");
            }
            //Get and show the reader serial number
            arrData = null;
            if (_reader.GetSerialNumber(ref arrData) == EERROR.NO_ERROR)
            {
                _textBoxInfoSerialNr.Text = HexToString(arrData);
            }
            else
            {
                MessageBox.Show("Error by getting the serial number");
            }
            _buttonInfoInfo.Enabled = true;
        }

        /// <summary>
        /// Occurs when Button Reset clicked
        /// Resets the module
        /// </summary>
        /// <param name="sender">Buton sender</param>
        /// <param name="e">EventArgs</param>
        private void _buttonInfoReset_Click(object sender, System.EventArgs e)
        {
            _buttonInfoReset.Enabled = false;
            _reader.ResetReader();
            _buttonInfoReset.Enabled = true;
        }

        /// <summary>
        /// Occurs when Button Scan CardID clicked
        /// Gets & shows the info of a found tag.
        /// </summary>
        /// <param name="sender">Buton sender</param>
        /// <param name="e">EventArgs</param>
        private void _buttonScanCardID_Click(object sender, System.EventArgs e)
        {
            _buttonScanCardID.Enabled = false;
            //without clearing, it's possible that an antenna goes overload.
            _listScanCard.Items.Clear();

            //Get the tag info
            byte[] arrData = null;
            if (_reader.GetCardID(ref arrData) == EERROR.NO_ERROR)
            {
                // The reader returns the single byte 'N' when no tag is in the field; any other
                // reply is a type byte followed by the tag ID.
                if (arrData.Length == 1 && arrData[0] == (byte)'N')
                {
                    _listScanCard.Items.Insert(0, new ListViewItem(new string[] { "No tag", "in the field" }));
                }
                else
                {
                    //Get the tag type from the 1st byte of the response
                    string tagType = GetTagType((char)arrData[0]);
                    //Get the ID of the tag
                    byte[] newArrayCardID = new byte[arrData.Length - 1];
                    Array.Copy(arrData, 1, newArrayCardID, 0, newArrayCardID.Length);
                    //Insert at the top of the list
                    string[] listItem = new string[] { tagType, System.Text.Encoding.UTF8.GetString(newArrayCardID, 0, newArrayCardID.Length) };
                    _listScanCard.Items.Insert(0, new ListViewItem(listItem));
                }


            }

            _buttonScanCardID.Enabled = true;

        }

        /// <summary>
        /// Enable/disable button Stop & button Start
        /// </summary>
        /// <param name="enable">True = button Start enable and button Stop disable. False the other way around</param>
        private void EnableBtn(bool bEnable)
        {
            // Start and Stop are always set to opposite states, so only one of them can be clicked
            // at a time.
            _buttonScanContCardID.Enabled = (bEnable ? true : false);
            _buttonScanContStop.Enabled = (bEnable ? false : true);
        }

        /// <summary>
        /// Occurs when Button Start clicked
        /// Starts reading the contact less tag
        /// </summary>
        /// <param name="sender">Buton sender</param>
        /// <param name="e">EventArgs</param>
        private void _buttonScanContCardID_Click(object sender, System.EventArgs e)
        {
            _listScanContCard.Items.Clear();
            _tags.Clear();

            // Continuous scan keeps only tab index 2 ("Cont. Scan") so no other page can call the
            // reader while the timer polls it. Removal runs from the highest index down because
            // each RemoveAt shifts the later pages left; removing 0 first would make indexes 1, 3
            // and 4 point at other pages or past the end.
            _tabMain.TabPages.RemoveAt(4); //sorry but other buttons can be clicked 
            _tabMain.TabPages.RemoveAt(3); //this code avoids it while we are trying RFID cont inventory 
            _tabMain.TabPages.RemoveAt(1);
            _tabMain.TabPages.RemoveAt(0);

            _reader.SetContinuesReadMode(true);
            _timerReadCont.Enabled = true;
            EnableBtn(false);
        }

        /// <summary>
        /// Gets the type of the tag based on the type sent ny the tag
        /// </summary>
        /// <param name="type">Encoded type based on MID sent by the tag</param>
        /// <returns>Type by text</returns>
        private string GetTagType(char type)
        {
            switch (type)
            {
                case 'h':
                    return "Hitag1/s";
                case 'H':
                    return "Hitag2";
                case 'Q':
                    return "Q5";
                case 'U':
                    return "EM42XX";
                case 'T':
                    return "Titan";
                case 'M':
                    return "Temic";
                case 'Z':
                    return "ISO FDX";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Timer cont. read tick event
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs</param>
        private void _timerReadCont_Tick(object sender, System.EventArgs e)
        {
            byte[] arrData = null;
            // Runs on every timer tick, about 1 ms apart, so it polls the reader as fast as the UI
            // loop allows. Each successful read adds the tag or raises its count, redraws the list
            // and beeps.
            if (_reader.ReadContinuesModeData(ref arrData) == EERROR.NO_ERROR)
            {
                //Get the tag type from the 1st byte of the response
                string type = GetTagType((char)arrData[0]);

                //Get the ID of the tag
                byte[] newArrayCardID = new byte[arrData.Length - 1];
                Array.Copy(arrData, 1, newArrayCardID, 0, newArrayCardID.Length);

                string id = System.Text.Encoding.UTF8.GetString(newArrayCardID, 0, newArrayCardID.Length);

                // Tags are matched only by their ID text; the same ID under a different type byte
                // is counted as the same tag.
                Tag tag = IsExistingTag(id);
                if (tag == null)
                {
                    _tags.Add(new Tag() { Type = type, ID = id, Count = 1 });
                }
                else
                {
                    tag.Count++;
                }

                Display();
                _beepInventory.Play();//just to let user know that a tag has been read
            }

        }

        /// <summary>
        /// Checks if a tag was already read
        /// </summary>
        /// <param name="tagID">ID of the tag to check</param>
        /// <returns>If exists then the tag object if not a null reference</returns>
        private Tag IsExistingTag(string tagID)
        {
            if (_tags == null || _tags.Count == 0)
            {
                return null;
            }
            else
            {
                foreach (Tag tag in _tags)
                {
                    if (tag.ID.Equals(tagID))
                    {
                        return tag;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Show all tags in the listview
        /// </summary>
        private void Display()
        {
            // The whole list is rebuilt on each read. Each item is inserted at the top, so the
            // newest tag in _tags shows first.
            _listScanContCard.Items.Clear();
            if (_tags == null || _tags.Count == 0)
            {
                return;
            }
            foreach (Tag tag in _tags)
            {
                _listScanContCard.Items.Insert(0, new ListViewItem(new string[] { tag.Type, tag.ID, tag.Count.ToString() }));
            }

        }

        /// <summary>
        /// Occurs when the button Stop was clicked 
        /// Stops reading the contact less tag
        /// </summary>
        /// <param name="sender">Buton sender</param>
        /// <param name="e">EventArgs</param>
        private void _buttonScanContStop_Click(object sender, System.EventArgs e)
        {
            if (_reader != null)
            {
                _timerReadCont.Enabled = false;
                _reader.SetContinuesReadMode(false);

                // Pages are put back from the lowest index up so each Insert lands on its original
                // slot: after 0 and 1 the Cont. Scan page sits at 2, so 3 and 4 are valid again.
                // This order must mirror the RemoveAt order used when scanning starts.
                _tabMain.TabPages.Insert(0, _tabPageInfo);
                _tabMain.TabPages.Insert(1, _tabPageScan);
                _tabMain.TabPages.Insert(3, _tabPageRW);
                _tabMain.TabPages.Insert(4, _tabPageProtocol);

                EnableBtn(true);
            }
        }
        #endregion
        #region Convert functions
        /// <summary>
        /// Converts a string into an array of bytes according to the ASCII
        /// </summary>
        /// <param name="str">The string to convert</param>
        /// <returns>The array of bytes</returns>
        private byte[] StringToByteArray(string str)
        {
            byte[] arrData = null;
            int iLoop = 0;
            try
            {
                arrData = new byte[str.Length];
                while (str.Length != iLoop)
                {
                    // Convert.ToByte throws OverflowException for characters above 255, so only
                    // single-byte characters can be sent. The catch only rethrows.
                    arrData[iLoop] = Convert.ToByte(str[iLoop]);
                    iLoop++;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return arrData;
        }

        /// <summary>
        /// Converts hexadecimal string into an array of bytes
        /// </summary>
        /// <param name="strHex">The hexadecimal string to convert</param>
        /// <returns>The array of bytes</returns>
        private byte[] HexStringToByteArray(string strHex)
        {
            byte[] arrData = null;

            // Input of odd length returns null rather than throwing. Example: "A1B" gives null,
            // and "A1B2" gives two bytes.
            if (strHex.Length % 2 == 0)
            {
                int iLoop = 0;
                try
                {
                    arrData = new byte[strHex.Length / 2];
                    while (strHex.Length != iLoop)
                    {
                        arrData[iLoop / 2] = Convert.ToByte(strHex.Substring(iLoop, 2), 16);
                        iLoop += 2;
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }

            return arrData;
        }

        /// <summary>
        /// Converts array of bytes into a hexadecimal string
        /// </summary>
        /// <param name="arrData">The array of bytes to convert</param>
        /// <returns>The hexadecimal string</returns>
        private string HexToString(byte[] arrData)
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                foreach (byte item in arrData)
                {
                    // Each byte is written as two lowercase hex digits. Example: 10 becomes "0a".
                    // A null array throws here.
                    builder.Append(string.Format("{0:x02}", item));
                }
            }
            catch (Exception)
            {

                throw;
            }
            return builder.ToString();
        }
        #endregion
        #region LF Reader Two byte write/read page
        /////<summary>
        ///Occurs when Read clicked
        ///Read from the tag tag specified # of bytes from the specified offset
        /////</summary>
        ///<param name="sender">Buton sender</param>
        ///<param name="e">EventArgs</param>
        private void _buttonRWRead_Click(object sender, System.EventArgs e)
        {
            _buttonRWRead.Enabled = false;
            string strOffset = _textBoxRWOffset.Text;
            string strNrBytes = _textBoxRWNrBytes.Text;
            try
            {
                if (strOffset.Length > 0 && strNrBytes.Length > 0)
                {
                    byte[] arrData = null;
                    //Check if there is a tag before reading it
                    EERROR error = EERROR.NO_ERROR;
                    if (_reader.GetCardID(ref arrData) == EERROR.NO_ERROR)
                    {
                        if (arrData.Length == 1 && arrData[0] == (byte)'N')
                        {
                            MessageBox.Show("No tag in the field");
                        }
                        else
                        {
                            if (_textBoxRWLogin.Text.Length > 0)
                            {
                                //Login with the supplied ID
                                byte[] arrID = HexStringToByteArray(_textBoxRWLogin.Text);
                                if (arrID != null)
                                {
                                    error = _reader.Login(arrID);
                                    if (error != EERROR.NO_ERROR)
                                    {
                                        MessageBox.Show(string.Format("An error happens by logging to the tag [{0}]", error));
                                    }
                                }
                            }
                            // error is still NO_ERROR when no login was entered, so the read goes
                            // ahead; a failed login skips the read after its message.
                            if (error == EERROR.NO_ERROR)
                            {
                                //Read from the specified address the specified amount of bytes
                                arrData = null;
                                error = _reader.ReadData(Convert.ToUInt32(strOffset), Convert.ToUInt32(strNrBytes), ref arrData);
                                if (error == EERROR.NO_ERROR)
                                {
                                    _textBoxRWData.Text = HexToString(arrData).ToUpper();
                                }
                                else
                                {
                                    MessageBox.Show(string.Format("An error happens by reading the tag data [{0}]", error));
                                }
                            }

                        }
                    }
                    else
                    {
                        MessageBox.Show("Error getting card id");
                    }
                }
                else
                {
                    MessageBox.Show("Offset & Nr bytes have to be filled");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            _buttonRWRead.Enabled = true;
        }

        /////<summary>
        ///Occurs when Write clicked
        ///Writes into the tag tag specified # of bytes at the specified offset
        /////</summary>
        ///<param name="sender">Button sender</param>
        ///<param name="e">EventArgs</param>
        private void _buttonRWWrite_Click(object sender, System.EventArgs e)
        {
            try
            {
                _buttonRWWrite.Enabled = false;
                string strOffset = _textBoxRWOffset.Text;
                string strNrBytes = _textBoxRWNrBytes.Text;
                if (strOffset.Length > 0 && strNrBytes.Length > 0)
                {
                    uint offset = Convert.ToUInt32(strOffset);
                    uint nrBytesToWrite = Convert.ToUInt32(strNrBytes);
                    //Converts the supplied data into bytes
                    byte[] arrData = HexStringToByteArray(_textBoxRWData.Text);
                    //Data length size has to be twice smaller according to the geometry of the tag. so it has be the Nb of blocks * 4 (which is the nb of bytes per block)
                    if (_textBoxRWData.Text.Length != nrBytesToWrite * 4 * 2)
                    {
                        throw new Exception("Invalid data length. Nb of characters should be Nb Bytes * 4 (bytes per block) * 2 (for hexadecimal fornat)");
                    }

                    byte[] arrCardID = null;
                    //Check if there is a tag before reading it
                    if (_reader.GetCardID(ref arrCardID) == EERROR.NO_ERROR)
                    {
                        if (arrCardID.Length == 1 && arrCardID[0] == (byte)'N')
                        {
                            throw new Exception("No tag in the field");
                        }
                        else
                        {
                            EERROR error;
                            if (_textBoxRWLogin.Text.Length > 0)
                            {
                                //Login with the supplied ID
                                byte[] arrID = HexStringToByteArray(_textBoxRWLogin.Text);
                                if (arrID != null)
                                {
                                    error = _reader.Login(arrID);
                                    if (error != EERROR.NO_ERROR)
                                    {
                                        throw new Exception(string.Format("An error happens by logging to the tag [{0}]", error));
                                    }
                                }
                            }
                            //Write at the specified address the specified amount of bytes
                            error = _reader.WriteData(offset, nrBytesToWrite, arrData);
                            if (error == EERROR.NO_ERROR)
                            {
                                _textBoxRWData.Text = "Write success";
                            }
                            else
                            {
                                throw new Exception(string.Format("An error happens by writing the tag data [{0}]", error));
                            }
                        }

                    }
                    else
                    {
                        throw new Exception("Error getting card id");
                    }
                }
                else
                {
                    throw new Exception("Offset & Nr bytes have to be filled");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }
            finally
            {
                _buttonRWWrite.Enabled = true;
            }
        }

        /// <summary>
        /// Allows only digital char for the offset textbox
        /// </summary>
        /// <param name="sender">Textbox offset</param>
        /// <param name="e">Key char pressed</param>
        private void _textBoxRWOffset_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Control characters are let through so backspace still works; every other character
            // that is not a digit is dropped.
            e.Handled = (Char.IsDigit(e.KeyChar) == true || Char.IsControl(e.KeyChar) == true) ? false : true;
        }

        /// <summary>
        /// Allows only digital char for the nr bytes textbox
        /// </summary>
        /// <param name="sender">Textbox nr bytes</param>
        /// <param name="e">Key char pressed</param>
        private void _textBoxRWNrBytes_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = (Char.IsDigit(e.KeyChar) == true || Char.IsControl(e.KeyChar) == true) ? false : true;
        }

        /// <summary>
        /// Allows only hex chars for the login textbox
        /// </summary>
        /// <param name="sender">Textbox login</param>
        /// <param name="e">Key char pressed</param>
        private void _textBoxRWLogin_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Typed characters are checked one at a time. Control keys such as backspace are let
            // through, as in the offset and nr bytes boxes.
            if (!Char.IsControl(e.KeyChar) && !Regex.IsMatch(e.KeyChar.ToString(), @"^[0-9a-fA-F]+$"))
            {
                e.Handled = true;
            }
        }
        #endregion
        #region LF Reader Protocol function
        /// <summary>
        /// Occurs when Button Send clicked
        /// Send the supplied commands
        /// </summary>
        /// <param name="sender">Buton sender</param>
        /// <param name="e">EventArgs</param>
        private void _buttonSend_Click(object sender, System.EventArgs e)
        {
            _buttonSend.Enabled = false;
            string strCommand = _textBoxCommand.Text;
            string strData = _textBoxData.Text;
            if (strCommand.Length > 0)
            {
                //Convert the string into an array of bytes
                byte[] arrCommand = StringToByteArray(strCommand);
                byte[] arrData = null;
                if (strData.Length > 0)
                {
                    arrData = StringToByteArray(strData);

                }

                //Send and get the response
                byte[] arrRes = null;

                Stopwatch sw = new Stopwatch();
                sw.Start();

                // The last argument, 10, is passed to the SDK call as is.
                EERROR error = _reader.Protocol(arrCommand, arrData, ref arrRes, 10);

                sw.Stop();
                if (error != EERROR.NO_ERROR)
                {
                    _textBoxInfo.ForeColor = System.Drawing.Color.Red;
                    _textBoxInfo.Text = "Error executing the command: " + error.ToString();
                }
                else
                {
                    _textBoxInfo.ForeColor = System.Drawing.Color.Black;
                    _textBoxInfo.Text = ">> " + strCommand + strData + Environment.NewLine;
                    // The reply is shown as text, so binary replies may not display in a readable
                    // way.
                    _textBoxInfo.Text += "<< " + System.Text.Encoding.UTF8.GetString(arrRes, 0, arrRes.Length) + Environment.NewLine;

                    //just to show the performance of the LF module
                    _textBoxInfo.Text += string.Format(" In {0} ms", sw.ElapsedMilliseconds) + Environment.NewLine;
                }

                // Drains whatever the reader still has queued for ReadContinuesModeData after the
                // command, so stale data is not picked up by the next Protocol call or the
                // continuous scan timer. The loop stops on the first error or when no data comes
                // back.
                byte[] dummy = null;
                do
                {
                    error = _reader.ReadContinuesModeData(ref dummy);

                    if (dummy == null)
                        break;

                } while (error == EERROR.NO_ERROR);

            }
            else
            {
                _textBoxInfo.ForeColor = System.Drawing.Color.Orange;
                _textBoxInfo.Text = "Command has to be filled";
            }
            _buttonSend.Enabled = true;
        }

        #endregion

        public class Tag
        {
            public string Type;
            public string ID;
            public int Count;
        }
        /// <summary>
        /// Holds the tags seen in the current continuous scan. Pressing Start clears it.
        /// </summary>
        List<Tag> _tags = new List<Tag>();
    }
}
