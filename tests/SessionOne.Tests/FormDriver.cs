using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SessionOne.Tests
{
    /// <summary>
    /// Runs a real SessionOneForm on its own UI thread, as Program.Main does, and drives it as a
    /// user would: the licence dialog is closed, controls are clicked and typed into on the UI
    /// thread. Settings and the reader list are removed first unless a test keeps them.
    /// </summary>
    sealed class FormDriver : IDisposable
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public SessionOneForm Form;

        // One UI thread for the whole test run, as in the program: Mono's WinForms posts
        // background worker completions to the first UI thread, so forms can't each have their own.
        static readonly Control s_UiThread = startUiThread();

        static Control startUiThread()
        {
            Control marshal = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                marshal = new Control();
                marshal.CreateControl();
                ready.Set();
                Application.Run(new ApplicationContext());
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            return marshal;
        }

        FormDriver(Action<Registration> atRegistration)
        {
            s_UiThread.Invoke((Action)(() =>
            {
                // The licence dialog opens inside the constructor; an unregistered user deals
                // with it (by default: clicks Close) and goes on.
                System.Windows.Forms.Timer dialogTimer = new System.Windows.Forms.Timer { Interval = 100 };
                dialogTimer.Tick += (s, e) =>
                {
                    Registration registration = Application.OpenForms.OfType<Registration>().FirstOrDefault();
                    if (registration != null && registration.Visible)
                    {
                        dialogTimer.Stop();
                        (atRegistration ?? (r => Field<Button>(r, "closeButton").PerformClick()))(registration);
                    }
                };
                dialogTimer.Start();
                Form = new SessionOneForm();
                dialogTimer.Dispose();
                Form.Show();
            }));
        }

        public static FormDriver Start(bool keepSettings = false, Action<Registration> atRegistration = null)
        {
            if (!keepSettings)
            {
                foreach (string file in new[] { "settings.xml", "readers.dat" })
                {
                    File.Delete(Path.Combine(SettingsDirectory, file));
                }
            }
            return new FormDriver(atRegistration);
        }

        public static string SettingsDirectory
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Pritatro", "SessionOne"); }
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Any).GetValue(target);
        }

        public T Get<T>(string name)
        {
            return Ui(() => Field<T>(Form, name));
        }

        public T Control<T>(string name) where T : Control
        {
            return Field<T>(Form, name);
        }

        public void Ui(Action action)
        {
            Form.Invoke(action);
        }

        public T Ui<T>(Func<T> function)
        {
            return (T)Form.Invoke(function);
        }

        /// <summary>
        /// Calls one of the form's own handlers on the UI thread.
        /// </summary>
        public object Call(string method, params object[] args)
        {
            return Ui(() => typeof(SessionOneForm).GetMethod(method, Any).Invoke(Form, args));
        }

        /// <summary>
        /// Clicks a button, check box or radio button: a check box toggles first, as with the mouse.
        /// </summary>
        public void Click(string control)
        {
            Ui(() => typeof(Control).GetMethod("OnClick", Any).Invoke(Control<Control>(control), new object[] { EventArgs.Empty }));
        }

        /// <summary>
        /// Types text into a box key by key, ending with Enter if asked, through the box's own
        /// KeyPress handlers as the keyboard would.
        /// </summary>
        public void Type(string box, string text, bool enter)
        {
            Ui(() =>
            {
                TextBox textBox = Control<TextBox>(box);
                textBox.Focus();
                textBox.Text = string.Empty;
                foreach (char c in text + (enter ? "\r" : string.Empty))
                {
                    KeyPressEventArgs e = new KeyPressEventArgs(c);
                    typeof(Control).GetMethod("OnKeyPress", Any).Invoke(textBox, new object[] { e });
                    if (!e.Handled && c != '\r')
                    {
                        textBox.AppendText(e.KeyChar.ToString());
                    }
                }
            });
        }

        public void Key(string control, Keys key)
        {
            Ui(() => typeof(Control).GetMethod("OnKeyDown", Any).Invoke(Control<Control>(control), new object[] { new KeyEventArgs(key) }));
        }

        /// <summary>
        /// Presses a key as the keyboard does: its key down and key up reach the focused control
        /// as X key events, the way SendKeys sends them to the active window (with no window
        /// manager under Xvfb no window is active, so they go to the control directly). The key
        /// down's character then follows as a key press.
        /// </summary>
        public void Press(string control, Keys key)
        {
            Ui(() =>
            {
                Control target = Control<Control>(control);
                target.Focus();
                Assembly forms = typeof(Control).Assembly;
                Type msgType = forms.GetType("System.Windows.Forms.MSG");
                System.Collections.Queue keys = new System.Collections.Queue();
                foreach (int message in new[] { 0x100, 0x101 }) // WM_KEYDOWN, WM_KEYUP
                {
                    object msg = Activator.CreateInstance(msgType);
                    msgType.GetField("message", Any).SetValue(msg, Enum.ToObject(forms.GetType("System.Windows.Forms.Msg"), message));
                    msgType.GetField("wParam", Any).SetValue(msg, (IntPtr)key);
                    keys.Enqueue(msg);
                }
                forms.GetType("System.Windows.Forms.XplatUI").GetMethod("SendInput", Any).Invoke(null, new object[] { target.Handle, keys });
                Application.DoEvents();
            });
        }

        public string Output
        {
            get { return Ui(() => Control<TextBox>("outputTextBox").Text); }
        }

        public string Text(string control)
        {
            return Ui(() => Control<Control>(control).Text);
        }

        public void WaitFor(Func<bool> condition, string what, int milliseconds = 20000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!Ui(condition))
            {
                Assert.True(watch.ElapsedMilliseconds < milliseconds, "timed out waiting for " + what + "; output:\n" + Output);
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Waits for a message in the output box, written after the given length of output.
        /// </summary>
        public void WaitForOutput(string text, int after = 0, int milliseconds = 20000)
        {
            WaitFor(() => Control<TextBox>("outputTextBox").Text.IndexOf(text, after) >= 0, "\"" + text + "\"", milliseconds);
        }

        public int OutputLength
        {
            get { return Output.Length; }
        }

        /// <summary>
        /// Answers the next file dialog the form opens with a file name, as a user would.
        /// </summary>
        public void AnswerFileDialog(string fileName)
        {
            Ui(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible);
                    if (dialog == null)
                    {
                        return;
                    }
                    timer.Dispose();
                    List<Control> controls = All(dialog).ToList();
                    controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = fileName;
                    controls.OfType<Button>().First(b => b.Text.Contains("Open") || b.Text.Contains("Save")).PerformClick();
                };
                timer.Start();
            });
        }

        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                {
                    yield return grandChild;
                }
            }
        }

        /// <summary>
        /// Closes the window as the user does, which saves the settings, then ends the listeners
        /// that the program leaves to process exit.
        /// </summary>
        public void Dispose()
        {
            if (!Form.IsDisposed)
            {
                Ui(() => Form.Close());
            }
            ((IDisposable)Field<object>(Form, "m_DeviceDiscovery")).Dispose();
        }
    }
}
