/*
 * Runs a console walk-through of an RFID device through the bpac Rfid object: it lists the
 * installed devices, opens the one the user picks on the reader/writer antenna, finds tags, writes
 * typed user data to the first tag and reads it back. Each step runs only if the one before it
 * succeeded. Any failure jumps to the Error label, and the success path also falls through to it,
 * so the device is closed in every case where it is still open.
 */
using System;
using bpac;

namespace ConsoleSampleCSharp
{
    class Program
    {
        /// <summary>
        /// Value of ErrorCode after a successful call; calls that return arrays or objects are
        /// judged by ErrorCode rather than by a bool result.
        /// </summary>
        private const int NOERROR = 0;
        private const string ANTENNA_READER_WRITER = "Reader/Writer side";
        static void Main(string[] args)
        {
            Rfid rfid = new Rfid();

            // デバイスの取得
            Console.WriteLine("==GetInstalledDevices()==");
            string deviceName;
            // The returned object is cast to an array of device-name strings; its indexes are the
            // numbers the user is asked to choose from.
            object[] lstDevName = (object[])rfid.GetInstalledDevices();
            if (rfid.ErrorCode == NOERROR)
            {
                Console.WriteLine("Succeed to GetInstalledDevices()");
                int index = 0;
                foreach (string it in lstDevName)
                {
                    Console.WriteLine(string.Format("[{0}] {1}",index,it));
                    index++;
                }
                Console.WriteLine("Please Select Device");
                // The number typed must be one of the indexes printed above, since it indexes the
                // same array; any other input ends the program like a failed call.
                int deviceNo;
                if (!int.TryParse(Console.ReadLine(), out deviceNo) || deviceNo < 0 || deviceNo >= lstDevName.Length)
                {
                    Console.WriteLine("Invalid device number");
                    goto Error;
                }
                deviceName = lstDevName[deviceNo].ToString();
            }
            else
            {
                Console.WriteLine("Failed to GetInstalledDevices()");
                goto Error;
            }

            // デバイスのオープン
            Console.WriteLine("==Open()==");
            if (!rfid.Open(deviceName))
            {
                Console.WriteLine("Failed to Open()");
                goto Error;
            }
            // The device is usable only after its active antenna is set, so an open device whose
            // antenna fails is treated as failed and closed at Error.
            if (!rfid.SetActiveAntenna(ANTENNA_READER_WRITER))
            {
                Console.WriteLine("Failed to SetActiveAntenna()");
                goto Error;
            }
            else
            {
                Console.WriteLine("Succeed to Open()");
            }

            // タグを探す
            Console.WriteLine("==ReadTagId()==");
            // A null array with no error means no tag was found, and there is none to write.
            object[] lstTags = (object[])rfid.ReadTagId();
            if (rfid.ErrorCode == NOERROR && lstTags != null)
            {
                Console.WriteLine("Succeed to ReadTagId()");
                int index = 0;
                foreach (string it in lstTags)
                {
                    Console.WriteLine(string.Format("[{0}] {1}", index, it));
                    index++;
                }
            }
            else
            {
                Console.WriteLine("Failed to ReadTagId()");
                goto Error;
            }

            // ユーザーデータのフォーマットを設定する
            if (!rfid.SetUserDataFormat(UserDataFormat.UD_FORMAT_HEXSTRING))
            {
                Console.WriteLine("Failed to SetUserDataFormat()");
                goto Error;
            }

            // タグデータの書き込み
            Console.WriteLine("==WriteTagData==");
            Console.WriteLine("Please input UserData");
            string userData = Console.ReadLine();

            // Only the first tag found is written, into the user memory bank at offset 0.
            if (rfid.WriteTagData(lstTags[0].ToString(), MemoryBank.MEMORY_BANK_USER, 0, userData))
            {
                Console.WriteLine("Succeed to WriteTagData()");
            }
            else
            {
                Console.WriteLine("Failed to WriteTagData()");
                goto Error;
            }

            // タグデータの読み込み
            Console.WriteLine("==ReadTagData==");
            // Reads back from the same tag, bank and offset, with the length computed from the
            // typed text, so the echoed data covers what was just written.
            object retUserData = rfid.ReadTagData(lstTags[0].ToString(), MemoryBank.MEMORY_BANK_USER, 0, GetByteCountFromStr(userData));
            if (rfid.ErrorCode == NOERROR)
            {
                Console.WriteLine(retUserData.ToString());
                Console.WriteLine("Succeed to ReadTagData()");
            }
            else
            {
                Console.WriteLine("Failed to ReadTagData()");
            }
        // Reached by every goto and also by normal completion, so the close check runs on all
        // paths.
        Error:
            if( rfid.GetStatus() == DeviceStatus.DEV_STATUS_OPEN )
            {
                Console.WriteLine("==Close==");
                rfid.Close();
            }
            Console.WriteLine("Press any key.");
            Console.ReadKey();
        }

        /// <summary>
        /// Counts one byte for each character whose code is 0xFF or below and two for any higher
        /// one, e.g. "Aあ" gives 1 + 2 = 3, and an empty string gives 0.
        /// </summary>
        private static int GetByteCountFromStr(string str)
        {
            int ret = 0;

            for( int index = 0 ; index < str.Length ; ++index )
            {
                ret++;

                int iChar = str[index];
                if (iChar < 0 || iChar > 0xFF)
                {
                    ret++;
                }
            }
            return ret;
        }
    }

}
