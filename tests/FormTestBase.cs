using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RfidPrintRw;

namespace RfidSamples.Tests
{
    /// <summary>
    /// Drives a Form1 as a person would: its load opens the stand-in device, then the tests fill
    /// its boxes and call its (private) button handlers.
    /// </summary>
    public abstract class FormTestBase : IDisposable
    {
        protected static readonly string Template = Path.GetFullPath(Path.Combine(
            AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "bpac", "Templates", "Nameplate1.lbx"));

        protected readonly Form1 form = new Form1();
        private readonly StringWriter device = new StringWriter();
        private readonly TextWriter stderr = Console.Error;

        protected FormTestBase()
        {
            // The stand-in printer and buzzer report on standard error.
            Console.SetError(device);
            form.Show();
        }

        public void Dispose()
        {
            Console.SetError(stderr);
            form.Dispose();
        }

        protected T Field<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        protected void Enter(string box, string text)
        {
            Field<Control>(box).Text = text;
        }

        protected void Check(string button)
        {
            object control = Field<object>(button);
            control.GetType().GetProperty("Checked").SetValue(control, true, null);
        }

        /// <summary>
        /// Calls a button's handler and returns the log that it leaves.
        /// </summary>
        protected string Click(string handler)
        {
            typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { null, EventArgs.Empty });
            return Log;
        }

        /// <summary>
        /// Calls a handler that shows a modal dialog of type T, and hands the dialog to answer from
        /// within its message loop; returns the log that the handler leaves.
        /// </summary>
        protected string ClickAndAnswer<T>(string handler, Action<T> answer) where T : Form
        {
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f != form);
                    if (dialog == null) return;
                    timer.Stop();
                    answer(dialog);
                };
                timer.Start();
                return Click(handler);
            }
        }

        protected string Log
        {
            get { return Field<TextBox>("textBoxLog").Text; }
        }

        /// <summary>
        /// What the stand-in device wrote on standard error.
        /// </summary>
        protected string Device
        {
            get { return device.ToString(); }
        }

        protected void ShowTab(string tab)
        {
            Field<TabControl>("tcTest").SelectedTab = Field<TabPage>(tab);
        }
    }
}
