/*
 * Drives the LF demo form through its buttons and checks what it shows and what it does to the
 * reader. Each test writes a temporary module file holding a password tag and an open tag, and
 * points LF_MODULE at it. The reader reads that file afresh at each call, so rewriting it in the
 * middle of a test changes the field at once. OnForm runs each check on its own STA thread with a
 * message loop. Private controls are reached by reflection, and Click captures the text of any
 * message box and closes it. One test starts the built program under mono and presses Return with
 * xdotool.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using LF_DEMO;
using Psion.RFID;
using Psion.RFID.LF;
using Xunit;

public class MainTests : IDisposable
{
    /// <summary>
    /// Type letter H, ID, and password in hex; the reader refuses reads and writes of this tag
    /// until Login is given these same bytes.
    /// </summary>
    private const string PasswordTag = "H 4A0012F3C1 4D494B52";
    /// <summary>
    /// Has no password, so any login is taken and blocks can be read without one.
    /// </summary>
    private const string OpenTag = "U 0F00A3B7E2";
    private readonly string _moduleFile = Path.GetTempFileName();

    public MainTests()
    {
        // The password tag goes first because GetCardID, Login, ReadData and WriteData all act on
        // the first tag in the field.
        Module(PasswordTag, OpenTag);
        // Sets the variable for the whole process, so each form's reader opens this test's file.
        Environment.SetEnvironmentVariable("LF_MODULE", _moduleFile);
    }

    public void Dispose()
    {
        File.Delete(_moduleFile);
    }

    /// <summary>
    /// Writes the module file with these tags in the field
    /// </summary>
    private void Module(params string[] tags)
    {
        // A call with no tags leaves the field empty, and GetCardID then answers the single byte
        // 'N'; a null tag is written as a blank line, which the reader skips.
        File.WriteAllLines(_moduleFile, new[] { "version LF 2.04", "serial 0A1B2C" }.Concat(tags));
    }

    /// <summary>
    /// Runs the test on the form as the program shows it, with its own message loop
    /// </summary>
    private static void OnForm(Action<Main> test)
    {
        Exception failure = null;
        // A form needs an STA thread with its own message loop; the test runs from Shown, after
        // the form's start-up has opened the reader.
        Thread thread = new Thread(() =>
        {
            Main form = new Main();
            form.Shown += (sender, e) =>
            {
                try
                {
                    test(form);
                }
                catch (Exception ex)
                {
                    // Exceptions from the form's thread are kept here and rethrown on the test
                    // thread once it ends.
                    failure = ex;
                }
                // A test may have closed the form itself, as the Close test does.
                if (!form.IsDisposed)
                {
                    form.Close();
                }
            };
            Application.Run(form);
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        if (failure != null)
        {
            // Capture keeps the assertion's original stack trace.
            ExceptionDispatchInfo.Capture(failure).Throw();
        }
    }

    private static T Get<T>(Main form, string field)
    {
        // A field renamed in Main makes GetField return null, and this line then throws
        // NullReferenceException.
        return (T)typeof(Main).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    /// <summary>
    /// Opens the button's tab and clicks it as the user does; returns the text of the message box
    /// it shows, closed as the user's OK does, or null when it shows none
    /// </summary>
    private static string Click(Main form, string button)
    {
        string message = null;
        Button clicked = Get<Button>(form, button);
        // Selects the button's tab as a user would; the cast assumes the button sits directly on a
        // TabPage.
        Get<TabControl>(form, "_tabMain").SelectedTab = (TabPage)clicked.Parent;
        // PerformClick does not return while a modal box is open, but this timer runs on the same
        // thread and ticks inside the box's modal loop. That lets it read the box's text and close
        // it, as OK does.
        System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer() { Interval = 50 };
        closer.Tick += (sender, e) =>
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
            {
                message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            }
        };
        closer.Start();
        clicked.PerformClick();
        closer.Dispose();
        // Stays null when the click showed no box.
        return message;
    }

    private static void Wait(int milliseconds)
    {
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        while (DateTime.Now < end)
        {
            // Pumping messages lets the form's own timers, such as the continuous read timer, run
            // while the test waits; Sleep alone would block them.
            Application.DoEvents();
            Thread.Sleep(5);
        }
    }

    private static void Fill(Main form, string offset, string nrBytes, string login, string data)
    {
        Get<TextBox>(form, "_textBoxRWOffset").Text = offset;
        Get<TextBox>(form, "_textBoxRWNrBytes").Text = nrBytes;
        Get<TextBox>(form, "_textBoxRWLogin").Text = login;
        Get<TextBox>(form, "_textBoxRWData").Text = data;
    }

    [Fact]
    public void Start_enables_the_driver_opens_the_reader_and_shows_the_Info_tab()
    {
        OnForm(form =>
        {
            byte[] version = null;
            Assert.True(Get<RFIDDriver>(form, "_rfidDriver").IsEnabled);
            // Only an open reader answers NO_ERROR, so this checks that start-up opened it.
            Assert.Equal(EERROR.NO_ERROR, Get<Reader>(form, "_reader").GetReaderVersion(ref version));
            Assert.True(form.Visible);
            Assert.Equal("LF Demo", form.Text);
            Assert.Equal("Info", Get<TabControl>(form, "_tabMain").SelectedTab.Text);
        });
    }

    [Fact]
    public void Start_ends_after_its_message_when_the_module_cannot_be_opened()
    {
        // A failed start ends the program with exit code 1, which a test process cannot survive,
        // so the program runs as its own process.
        ProcessStartInfo start = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LF_DEMO.exe")) { UseShellExecute = false, RedirectStandardError = true };
        // No file by this name exists, so the reader answers NO_MODULE when the program opens it.
        start.EnvironmentVariables["LF_MODULE"] = _moduleFile + ".missing";
        using (Process program = Process.Start(start))
        {
            // Return closes the message box, as its OK button does
            int presses = 0;
            // Presses Return once each second, at most 15 times; presses > 0 proves the program
            // waited at a message box instead of ending at once.
            for (; presses < 15 && !program.WaitForExit(1000); presses++)
            {
                Process.Start("xdotool", "key Return").WaitForExit();
            }
            bool ended = program.HasExited;
            if (!ended)
            {
                // Keeps a hung program from outliving the test.
                program.Kill();
            }
            Assert.True(ended && presses > 0);
            Assert.DoesNotContain("Exception", program.StandardError.ReadToEnd());
            Assert.Equal(1, program.ExitCode);
        }
    }

    [Fact]
    public void Info_shows_the_version_and_the_serial_number()
    {
        OnForm(form =>
        {
            Assert.Null(Click(form, "_buttonInfoInfo"));
            Assert.Equal("LF 2.04", Get<TextBox>(form, "_textBoxInfoVersion").Text);
            // The serial bytes 0A 1B 2C are shown as lower-case hex.
            Assert.Equal("0a1b2c", Get<TextBox>(form, "_textBoxInfoSerialNr").Text);
        });
    }

    [Fact]
    public void Reset_turns_continuous_mode_off()
    {
        OnForm(form =>
        {
            byte[] data = null;
            Reader reader = Get<Reader>(form, "_reader");
            reader.SetContinuesReadMode(true);
            Click(form, "_buttonInfoReset");
            // Reset turns continuous mode off, so reading gives NO_DATA.
            Assert.NotEqual(EERROR.NO_ERROR, reader.ReadContinuesModeData(ref data));
            Assert.True(Get<Button>(form, "_buttonInfoReset").Enabled);
        });
    }

    [Fact]
    public void Scan_shows_the_tag_in_the_field_or_that_there_is_none()
    {
        OnForm(form =>
        {
            ListView list = Get<ListView>(form, "_listScanCard");
            Func<string[]> shown = () => list.Items.Cast<ListViewItem>().Single().SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
            Click(form, "_buttonScanCardID");
            // Only the first tag in the field is shown, with type letter H shown as Hitag2.
            Assert.Equal(new[] { "Hitag2", "4A0012F3C1" }, shown());
            Module();
            Click(form, "_buttonScanCardID");
            Assert.Equal(new[] { "No tag", "in the field" }, shown());
        });
    }

    [Fact]
    public void Continuous_scan_counts_every_tag_and_Stop_brings_the_tabs_back()
    {
        OnForm(form =>
        {
            TabControl tabs = Get<TabControl>(form, "_tabMain");
            ListView list = Get<ListView>(form, "_listScanContCard");
            Click(form, "_buttonScanContCardID");
            // The reader gives one tag every 100 ms, taking the two tags in turn, so 700 ms lets
            // each be counted several times.
            Wait(700);
            // While scanning, only the Cont. Scan tab stays; Stop brings all five back.
            Assert.Equal(new[] { "Cont. Scan" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.False(Get<Button>(form, "_buttonScanContCardID").Enabled);
            Assert.Equal(new[] { "0F00A3B7E2", "4A0012F3C1" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            int count = int.Parse(list.Items[0].SubItems[2].Text);
            Assert.True(count >= 2);
            Wait(300);
            // The count keeps growing in the same row instead of adding rows.
            Assert.True(int.Parse(list.Items[0].SubItems[2].Text) > count);
            Click(form, "_buttonScanContStop");
            Assert.Equal(new[] { "Info", "Scan", "Cont. Scan", "Read/Write", "Protocol" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.True(Get<Button>(form, "_buttonScanContCardID").Enabled);
            Assert.False(Get<Button>(form, "_buttonScanContStop").Enabled);
        });
    }

    [Fact]
    public void Read_with_the_login_shows_the_blocks_in_hex()
    {
        OnForm(form =>
        {
            // Offset 1 with 2 blocks of 4 bytes gives 8 bytes, that is 16 hex digits; a tag's
            // memory starts as zeros.
            Fill(form, "1", "2", "4D494B52", "");
            Assert.Null(Click(form, "_buttonRWRead"));
            Assert.Equal("0000000000000000", Get<TextBox>(form, "_textBoxRWData").Text);
        });
    }

    [Fact]
    public void Write_then_Read_gives_the_data_back()
    {
        OnForm(form =>
        {
            TextBox data = Get<TextBox>(form, "_textBoxRWData");
            // Offset 6 plus 2 blocks reaches exactly block 8, the last one of the tag; the
            // lower-case input comes back upper case.
            Fill(form, "6", "2", "4D494B52", "0123456789abcdef");
            Assert.Null(Click(form, "_buttonRWWrite"));
            Assert.Equal("Write success", data.Text);
            Click(form, "_buttonRWRead");
            Assert.Equal("0123456789ABCDEF", data.Text);
        });
    }

    [Fact]
    public void Offset_and_Nr_bytes_take_digits_and_Login_hex_digits_with_Backspace()
    {
        OnForm(form =>
        {
            // OnKeyPress is protected, so it is invoked by reflection to raise KeyPress; Handled
            // set to true means the box refused the key.
            MethodInfo keyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            Func<string, char, bool> takes = (box, key) =>
            {
                KeyPressEventArgs e = new KeyPressEventArgs(key);
                keyPress.Invoke(Get<TextBox>(form, box), new object[] { e });
                return !e.Handled;
            };
            Assert.Equal(new[] { true, false, true }, new[] { '7', 'a', '\b' }.Select(key => takes("_textBoxRWOffset", key)));
            Assert.Equal(new[] { true, false, true }, new[] { '7', 'a', '\b' }.Select(key => takes("_textBoxRWNrBytes", key)));
            Assert.Equal(new[] { true, true, false, true }, new[] { '7', 'F', 'g', '\b' }.Select(key => takes("_textBoxRWLogin", key)));
        });
    }

    [Fact]
    public void Send_shows_the_command_and_the_reply_in_black()
    {
        OnForm(form =>
        {
            TextBox info = Get<TextBox>(form, "_textBoxInfo");
            Click(form, "_buttonSend");
            // The default command is answered with the version text; only the start is checked,
            // since the text after " In " varies.
            Assert.StartsWith(">> v" + Environment.NewLine + "<< LF 2.04" + Environment.NewLine + " In ", info.Text);
            Assert.Equal(System.Drawing.Color.Black, info.ForeColor);
        });
    }

    [Fact]
    public void Close_stops_reading_closes_the_reader_and_disables_the_driver()
    {
        OnForm(form =>
        {
            byte[] data = null;
            Click(form, "_buttonScanContCardID");
            // Closes from within Shown; OnForm then sees the form disposed and does not close it
            // again.
            form.Close();
            Assert.False(Get<System.Windows.Forms.Timer>(form, "_timerReadCont").Enabled);
            // A closed reader answers READER_NOT_OPEN.
            Assert.NotEqual(EERROR.NO_ERROR, Get<Reader>(form, "_reader").GetCardID(ref data));
            Assert.False(Get<RFIDDriver>(form, "_rfidDriver").IsEnabled);
        });
    }

    [Theory]
    [InlineData("", "2", "", PasswordTag, "Offset & Nr bytes have to be filled")]
    [InlineData("0", "2", "", null, "No tag in the field")]
    [InlineData("0", "2", "11223344", PasswordTag, "An error happens by logging to the tag [LOGIN_REFUSED]")]
    [InlineData("7", "2", "", OpenTag, "An error happens by reading the tag data [BLOCK_OUT_OF_RANGE]")]
    public void Read_tells_what_went_wrong(string offset, string nrBytes, string login, string tag, string message)
    {
        // Written before the form starts, so the form opens the reader on this field.
        Module(tag);
        OnForm(form =>
        {
            Fill(form, offset, nrBytes, login, "");
            Assert.Equal(message, Click(form, "_buttonRWRead"));
        });
    }

    /// <summary>
    /// 01234567 has 8 characters, but 2 blocks need 2 × 4 × 2 = 16. With the login box empty the
    /// write case expects NOT_LOGGED_IN, not LOGIN_REFUSED, so the form must skip Login then.
    /// </summary>
    [Theory]
    [InlineData("0", "", "", PasswordTag, "0123456789ABCDEF", "Offset & Nr bytes have to be filled")]
    [InlineData("0", "2", "", OpenTag, "01234567", "Invalid data length. Nb of characters should be Nb Bytes * 4 (bytes per block) * 2 (for hexadecimal fornat)")]
    [InlineData("0", "2", "", null, "0123456789ABCDEF", "No tag in the field")]
    [InlineData("0", "2", "11223344", PasswordTag, "0123456789ABCDEF", "An error happens by logging to the tag [LOGIN_REFUSED]")]
    [InlineData("0", "2", "", PasswordTag, "0123456789ABCDEF", "An error happens by writing the tag data [NOT_LOGGED_IN]")]
    public void Write_tells_what_went_wrong(string offset, string nrBytes, string login, string tag, string data, string message)
    {
        Module(tag);
        OnForm(form =>
        {
            Fill(form, offset, nrBytes, login, data);
            Assert.Equal(message, Click(form, "_buttonRWWrite"));
        });
    }

    [Theory]
    [InlineData("", "Command has to be filled", "Orange")]
    [InlineData("x", "Error executing the command: UNKNOWN_COMMAND", "Red")]
    public void Send_tells_when_the_command_is_empty_or_refused(string command, string text, string color)
    {
        // An empty command is warned of in orange; "x" is refused by the reader as UNKNOWN_COMMAND
        // and shown in red.
        OnForm(form =>
        {
            TextBox info = Get<TextBox>(form, "_textBoxInfo");
            Get<TextBox>(form, "_textBoxCommand").Text = command;
            Click(form, "_buttonSend");
            Assert.Equal(text, info.Text);
            Assert.Equal(System.Drawing.Color.FromName(color), info.ForeColor);
        });
    }
}
