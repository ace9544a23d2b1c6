// Stand-in for the label printer's COM library: the label document, and the printer that prints
// it in place of the device.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace bpac
{
    /// <summary>
    /// A text object of the label, as GetObject returns it.
    /// </summary>
    public class LabelObject
    {
        internal string Name;
        public string Text { get; set; }
    }

    /// <summary>
    /// A label template in the stand-in's own plain text format: one text object a line,
    /// name=text.
    /// </summary>
    public class DocumentClass : ErrorCodeHolder
    {
        private const string MediaName = "RFID label 24mm x 50mm";
        private const int MediaId = 1;

        private List<LabelObject> objects;

        private bool IsOpen()
        {
            return objects != null ? Ok() : Fail(Error.NoDocument);
        }

        public bool Open(string path)
        {
            if (!File.Exists(path)) return Fail(Error.NoSuchFile);
            List<LabelObject> read = new List<LabelObject>();
            foreach (string line in File.ReadAllLines(path))
            {
                int eq = line.IndexOf('=');
                if (eq < 0) return Fail(Error.BadData);
                LabelObject obj = new LabelObject();
                obj.Name = line.Substring(0, eq);
                obj.Text = line.Substring(eq + 1);
                read.Add(obj);
            }
            objects = read;
            return Ok();
        }

        public bool Close()
        {
            if (!IsOpen()) return false;
            objects = null;
            return true;
        }

        /// <summary>
        /// The text object of that name, null if none.
        /// </summary>
        public LabelObject GetObject(string name)
        {
            int index = GetTextIndex(name);
            return index < 0 ? null : objects[index];
        }

        /// <summary>
        /// The index of the text object of that name, -1 if none.
        /// </summary>
        public int GetTextIndex(string name)
        {
            if (!IsOpen()) return -1;
            int index = objects.FindIndex(obj => obj.Name == name);
            if (index < 0) Fail(Error.NoSuchObject);
            return index;
        }

        public bool SetText(int index, string text)
        {
            if (!IsOpen()) return false;
            if (index < 0 || index >= objects.Count) return Fail(Error.NoSuchObject);
            objects[index].Text = text;
            return true;
        }

        public bool SetPrinter(string printerName, bool fitPage)
        {
            return printerName == RfidClass.DeviceName ? Ok() : Fail(Error.NoSuchDevice);
        }

        public bool StartPrint(string docName, PrintOptionConstants option)
        {
            return IsOpen();
        }

        /// <summary>
        /// The stand-in printer: one line a copy on standard error, with the label's texts.
        /// </summary>
        public bool PrintOut(int copies, PrintOptionConstants option)
        {
            if (!IsOpen()) return false;
            string texts = string.Join(", ", objects.ConvertAll(obj => obj.Name + "=" + obj.Text));
            for (int copy = 1; copy <= copies; copy++)
            {
                Console.Error.WriteLine("Printed label {0} of {1}: {2}", copy, copies, texts);
            }
            return true;
        }

        public bool EndPrint()
        {
            return IsOpen();
        }

        public string GetMediaName()
        {
            return IsOpen() ? MediaName : null;
        }

        public int GetMediaId()
        {
            return IsOpen() ? MediaId : 0;
        }

        /// <summary>
        /// Draws the label's texts black on white, one a line, on a label of 2 x 1 inches at that
        /// resolution.
        /// </summary>
        public bool Export(ExportType type, string path, int dpi)
        {
            if (!IsOpen()) return false;
            using (Bitmap bmp = new Bitmap(dpi * 2, dpi))
            {
                bmp.SetResolution(dpi, dpi);
                using (Graphics g = Graphics.FromImage(bmp))
                using (Font font = new Font(FontFamily.GenericSansSerif, 10))
                {
                    g.Clear(Color.White);
                    float y = 0;
                    foreach (LabelObject obj in objects)
                    {
                        g.DrawString(obj.Text, font, Brushes.Black, 0, y);
                        y += font.GetHeight(g);
                    }
                }
                bmp.Save(path, ImageFormat.Bmp);
            }
            return true;
        }
    }
}
