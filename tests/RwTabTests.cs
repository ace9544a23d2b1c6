/*
 * Exercises the reader/writer tab on its two tags, and the other tab's buzzer and exit buttons.
 * The constructor brings the R/W tab forward. Most tests click the UID read first, because the
 * later handlers act on the UID chosen in cBoxUidList, which that read fills.
 * ACallWithNoUidChosenFails leaves out this step and expects a device error.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RfidSamples.Tests
{
    /// <summary>
    /// The jobs of the R/W tab, on the two tags at the reader/writer side.
    /// </summary>
    public class RwTabTests : FormTestBase
    {
        public RwTabTests()
        {
            ShowTab("tabPageRW");
        }

        [Fact]
        public void RetrieveRwUidListsBothTags()
        {
            string log = Click("btn_rw_read_uid_Click");

            Assert.Contains("Number of UIDs : 2", log);
            Assert.Equal("2", Field<TextBox>("textReadUidNum").Text);
            // The list holds both UIDs, in the order the device reports them.
            Assert.Equal(new object[] { "E004010000000002", "E004010000000003" },
                Field<ComboBox>("cBoxUidList").Items.Cast<object>());
        }

        [Fact]
        public void WriteAndReadUserDataInHexAndTextLeavingTheOtherTagUntouched()
        {
            Click("btn_rw_read_uid_Click");
            Check("rBtnHex");
            Enter("textRwWriteStart", "1");
            // 0A1B is two bytes, so reading length 2 from block 1 returns exactly what was
            // written.
            Enter("textRwWriteData", "0A1B");
            Enter("textRwReadStart", "1");
            Enter("textRwReadLen", "2");

            Assert.Contains("Written data (HEX) : 0A1B", Click("btn_rw_write_user_Click"));
            Assert.Contains("Read data (HEX) : 0A1B", Click("btn_rw_read_user_Click"));

            Check("rBtnText");
            Enter("textRwWriteStart", "2");
            Enter("textRwWriteData", "hello");
            Enter("textRwReadStart", "2");
            // The read length counts bytes, so five covers hello.
            Enter("textRwReadLen", "5");

            Assert.Contains("Written data (TEXT) : hello", Click("btn_rw_write_user_Click"));
            Assert.Contains("Read data (TEXT) : hello", Click("btn_rw_read_user_Click"));

            // Switching to the second UID and reading 8 bytes from block 1 gives only zeros, which
            // shows that both writes reached the first tag only.
            Field<ComboBox>("cBoxUidList").SelectedIndex = 1;
            Check("rBtnHex");
            Enter("textRwReadStart", "1");
            Enter("textRwReadLen", "8");
            Assert.Contains("Read data (HEX) : 0000000000000000", Click("btn_rw_read_user_Click"));
        }

        [Fact]
        public void LockUserDataAndRetrieveLock()
        {
            Click("btn_rw_read_uid_Click");
            Enter("textRwUserLockStart", "2");
            // Start 2 and length 3 lock blocks 2, 3 and 4. The set prints the range inclusively,
            // and the lock read lists each block as two digits.
            Enter("textRwUserLockLen", "3");

            Assert.Contains("Block [ 2 - 4 ]", Click("btn_rw_set_lock_user_Click"));
            Assert.Contains("Block : 02 03 04 " + System.Environment.NewLine, Click("btn_rw_read_lock_user_Click"));
        }

        [Fact]
        public void SetEasAndRetrieveEasAlarm()
        {
            Click("btn_rw_read_uid_Click");
            // Before EAS is set the alarm query gets no response, and after it is set on, the same
            // query gets one.
            Assert.Contains("EAS alarm : no response", Click("btn_rw_alerm_eas_Click"));
            Check("rBtn_rw_eas_on");

            Assert.Contains("EAS set.", Click("btn_rw_set_eas_Click"));
            Assert.Contains("EAS alarm : response", Click("btn_rw_alerm_eas_Click"));
        }

        [Fact]
        public void SetAndRetrieveAfiAndDsfid()
        {
            Click("btn_rw_read_uid_Click");
            Enter("textRwAfi", "7E");
            Enter("textRwDsfid", "11");

            Assert.Contains("AFI set.", Click("btn_rw_set_afi_Click"));
            Assert.Contains("DSFID set.", Click("btn_rw_set_dsfid_Click"));
            Assert.Contains("AFI : 7E", Click("btn_rw_read_afi_Click"));
            Assert.Contains("DSFID : 11", Click("btn_rw_read_dsfid_Click"));
        }

        [Fact]
        public void ACallWithNoUidChosenFails()
        {
            // No UID read has run, so no UID is chosen, and the read fails with an error code.
            string log = Click("btn_rw_read_user_Click");

            Assert.Contains("Failed to read the user data.", log);
            Assert.Contains("ErrorCode = ", log);
        }
    }

    /// <summary>
    /// Tests the buzzer and exit buttons, which sit outside the print and R/W tabs.
    /// </summary>
    public class OtherTabTests : FormTestBase
    {
        [Fact]
        public void SoundForEachLength()
        {
            ShowTab("tabPageOther");

            // The default length is 1 second. Device gets one line per click in click order, and
            // the assertion below expects 100, 200 and 10 ms for the three clicks.
            Assert.Contains("Sounding the buzzer for 1 second...", Click("btn_sound_buzzer_Click"));
            Check("rBtn_buzzer_2sec");
            Assert.DoesNotContain("ErrorCode", Click("btn_sound_buzzer_Click"));
            Check("rBtn_buzzer_moment");
            Assert.Contains("Sounding the buzzer for a moment...", Click("btn_sound_buzzer_Click"));
            Assert.Equal(new[] { "Buzzer sounds for 100 ms", "Buzzer sounds for 200 ms", "Buzzer sounds for 10 ms" },
                Device.Split(new[] { System.Environment.NewLine }, System.StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public void ExitClosesTheDeviceAndTheWindow()
        {
            // After exit, GetStatus on rfpt is expected to read 0 and the form to be disposed.
            Click("button_exit_Click");

            Assert.Equal(0, (int)Field<bpac.RfidClass>("rfpt").GetStatus());
            Assert.True(form.IsDisposed);
        }
    }
}
