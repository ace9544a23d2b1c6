/*
 * Drives the print tab's button handlers on a form prepared by FormTestBase. Each test checks the
 * log a click returns and, through Device, what reached the printer side. The constructor puts the
 * shared template path in the template box before every test. Most tests then fill boxes or radio
 * buttons first, because the handlers read their input from those controls. The tests cover
 * one-button print with and without tag settings, template open, status and close, text
 * replacement, tag writes and reads, user-data locks, EAS, AFI, DSFID, input checks and the
 * preview window.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using RfidPrintRw;
using Xunit;

namespace RfidSamples.Tests
{
    /// <summary>
    /// The jobs of the print tab, on the tag at the printer side.
    /// </summary>
    public class PrintTabTests : FormTestBase
    {
        public PrintTabTests()
        {
            // Handlers that open or print take the template path from this box.
            Enter("textTemplate", Template);
        }

        [Fact]
        public void OneButtonPrintWritesTheTagPrintsTheLabelAndReadsTheTagBack()
        {
            Enter("textName", "Ann");
            Enter("textCompany", "Acme");
            Enter("textWdata1", "AB");
            Enter("textWdata2", "CD");

            // This one handler writes the tag, prints and reads the tag back, so a single log
            // carries the UID, the user data and the print result.
            string log = Click("button_SetPrint_Click");

            Assert.Contains("objName=Ann, objCompany=Acme", Device);
            Assert.Contains("UID : E004010000000001", log);
            // "AB" at byte 0 and "CD" at byte 28 (block 7), in hex, two digits a byte.
            Assert.Contains("User data : 4142" + new string('0', 52) + "4344" + new string('0', 164), log);
            Assert.Contains("Printing succeeded.", log);
        }

        [Fact]
        public void OneButtonPrintWithTagSettingsSetsThemBeforePrintingAndReadsThemBack()
        {
            // The tag settings below are applied during the one-button print only when this box is
            // checked.
            Check("chBoxRfidPrintOther");
            Enter("textUserLockLen", "1");
            Check("rBtn_eas_on");
            Enter("textAfi", "5A");
            Enter("textDsfid", "3C");

            string log = Click("button_SetPrint_Click");

            Assert.Contains("EAS : ON", log);
            Assert.Contains("AFI : 5A", log);
            Assert.Contains("DSFID : 3C", log);
            Assert.Contains("Printing succeeded.", log);
        }

        [Theory]
        [InlineData("button_read_uid_Click")]
        [InlineData("button_SetPrint_Click")]
        public void NoTagAtThePrinterIsReported(string handler)
        {
            Enter("textWdata1", "");
            Enter("textWdata2", "");
            // The label in the printer carries no tag: the stand-in's active antenna holds none.
            FieldInfo active = typeof(bpac.RfidClass).GetField("active", BindingFlags.NonPublic | BindingFlags.Instance);
            // Reflection replaces the private active array with an empty array of the same element
            // type, so the rfpt object sees zero tags.
            active.SetValue(Field<bpac.RfidClass>("rfpt"), Array.CreateInstance(active.FieldType.GetElementType(), 0));

            // Both the UID read and the one-button print must report that no tag is there.
            Assert.Contains("No tag found.", Click(handler));
        }

        [Fact]
        public void OpenTemplateRetrievePrintStatusAndCloseTemplate()
        {
            // The order matters: the second status call runs after the template is closed, and it
            // is expected to log an error code.
            Assert.Contains("Opened file : \"" + Template + "\"", Click("button_open_Click"));
            Assert.Contains("MediaName      : RFID label", Click("button_print_status_Click"));
            Assert.DoesNotContain("ErrorCode", Click("button_close_Click"));
            Assert.Contains("ErrorCode = ", Click("button_print_status_Click"));
        }

        [Fact]
        public void SelectPutsTheChosenTemplateInTheTemplateBox()
        {
            Enter("textTemplate", "other.lbx");
            // The preset FileName is what should replace other.lbx once the modal window is
            // accepted through its AcceptButton.
            Field<OpenFileDialog>("openFileDialog1").FileName = Template;

            ClickAndAnswer<Form>("button_file_select_Click", dialog => dialog.AcceptButton.PerformClick());

            Assert.Equal(Template, Field<TextBox>("textTemplate").Text);
        }

        [Fact]
        public void ReplaceStringsThenPrintPrintsTheReplacedTexts()
        {
            Enter("textName", "Ann");
            Enter("textCompany", "Acme");
            // The template is opened first because the replace and print handlers act on the open
            // template.
            Click("button_open_Click");

            Assert.Contains("Name : Ann", Click("button_set_text1_Click"));
            Assert.Contains("Company : Acme", Click("button_set_text2_Click"));
            Assert.Contains("Printing succeeded.", Click("button_print_Click"));
            Assert.Contains("Name=Ann, Company=Acme", Device);
        }

        [Fact]
        public void WriteToTagThenRetrieveUidAndUserData()
        {
            Enter("textWdata1", "first");
            Enter("textWdata2", "second");

            // The first write starts at block 0 in TEXT format and the second at block 7.
            Assert.Contains("Data format : TEXT", Click("button_set_write_data1_Click"));
            Assert.Contains("Start block : 7", Click("button_set_write_data2_Click"));
            Assert.Contains("UID : E004010000000001", Click("button_read_uid_Click"));
            string log = Click("button_read_user_Click");
            Assert.Contains("block 0  : firstsecond", log);
            Assert.Contains("block 7  : second", log);
            // The hex line holds the five ASCII bytes of first.
            Assert.Contains("UserData(HEX)    = " + System.Environment.NewLine + "6669727374", log);
        }

        [Fact]
        public void SetUserDataLockRefusesLaterWritesIntoTheLockedBlocks()
        {
            Enter("textUserLockStart", "0");
            Enter("textUserLockLen", "2");

            // Start 0 and length 2 lock blocks 0 and 1, printed as an inclusive range.
            Assert.Contains("Block [ 0 - 1 ]", Click("btn_set_user_lock_Click"));
            // This write targets block 0, inside the locked range, so it fails; the block 7 write
            // lies outside the range and succeeds.
            string log = Click("button_set_write_data1_Click");
            Assert.Contains("Failed to write the data to the tag.", log);
            Assert.Contains("ErrorCode = ", log);
            Assert.DoesNotContain("Failed", Click("button_set_write_data2_Click"));
        }

        [Fact]
        public void LockLengthBelowOneIsRefusedBeforeTheTag()
        {
            // The handler itself rejects zero before calling the device, so no device error code
            // appears.
            Enter("textUserLockLen", "0");

            string log = Click("btn_set_user_lock_Click");

            Assert.Contains("The lock length must be 1 block or more.", log);
            Assert.DoesNotContain("ErrorCode", log);
        }

        [Fact]
        public void SetAndRetrieveEasAfiAndDsfid()
        {
            Check("rBtn_eas_on");
            Enter("textAfi", "5A");
            Enter("textDsfid", "3C");

            Assert.Contains("EAS set.", Click("btn_set_eas_print_Click"));
            Assert.Contains("AFI set.", Click("btn_set_afi_print_Click"));
            Assert.Contains("DSFID set.", Click("btn_set_dsfid_print_Click"));
            Assert.Contains("EAS : ON", Click("btn_get_eas_print_Click"));
            Assert.Contains("AFI : 5A", Click("btn_get_afi_print_Click"));
            Assert.Contains("DSFID : 3C", Click("btn_get_dsfid_print_Click"));
        }

        [Fact]
        public void ALockedAfiRefusesTheNextSet()
        {
            // With the lock option on, the first set writes AFI and locks it, so the second set is
            // refused and 01 stays stored.
            Check("rBtn_afi_lock_on");
            Enter("textAfi", "01");
            Assert.Contains("AFI set.", Click("btn_set_afi_print_Click"));

            Enter("textAfi", "02");
            string log = Click("btn_set_afi_print_Click");

            Assert.Contains("Failed to set AFI.", log);
            Assert.Contains("ErrorCode = ", log);
            Assert.Contains("AFI : 01", Click("btn_get_afi_print_Click"));
        }

        [Theory]
        [InlineData("btn_set_afi_print_Click", "textAfi", "ZZ")]
        [InlineData("btn_rw_read_user_Click", "textRwReadStart", "x")]
        public void InvalidInputIsReported(string handler, string box, string text)
        {
            // ZZ is not hex and x is not a number, and both handlers check their input before
            // touching the tag.
            Enter(box, text);

            Assert.Contains("Invalid input data.", Click(handler));
        }

        [Fact]
        public void TemplateThatCannotBeOpenedIsReported()
        {
            // A path that does not exist makes the open fail and log the device error code.
            Enter("textTemplate", Template + ".missing");

            string log = Click("button_open_Click");

            Assert.Contains("Failed to open the template.", log);
            Assert.Contains("ErrorCode = ", log);
        }

        [Fact]
        public void PreviewTemplateShowsTheLabel()
        {
            bool shown = false;

            // The callback runs while the modal preview is shown. It records whether the preview
            // loaded and the bitmap file exists, then closes the window so the click can return.
            string log = ClickAndAnswer<FormPreview>("btn_preview_Click", preview =>
            {
                shown = preview.IsSuccessed && File.Exists(form.BmpFileName);
                preview.Close();
            });

            Assert.True(shown);
            Assert.DoesNotContain("Cannot display the preview.", log);
            // Once the preview has closed, the bitmap file must no longer exist.
            Assert.False(File.Exists(form.BmpFileName));
        }

        [Fact]
        public void PreviewOfABitmapThatCannotBeShownIsNotSuccessful()
        {
            // The form's private bitmap path is pointed at the template file instead of a rendered
            // bitmap.
            typeof(Form1).GetField("bmp_filename", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, Template);
            FormPreview preview = new FormPreview();
            preview.form1 = form;

            preview.ShowDialog();

            Assert.False(preview.IsSuccessed);
            // The test created this preview itself, so the test disposes it.
            preview.Dispose();
        }
    }
}
