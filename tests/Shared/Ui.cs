using System;
using System.Collections;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace FieldDiary.Tests
{
    /// <summary>
    /// Runs test code on one UI thread and answers the dialogs that the code under test opens.
    /// </summary>
    public static class Ui
    {
        static Thread thread;
        static readonly Queue work = new Queue();

        /// <summary>Runs the action on the UI thread and rethrows what it threw.</summary>
        public static void Run(Action action)
        {
            lock (work)
            {
                if (thread == null)
                {
                    thread = new Thread(Loop);
                    thread.IsBackground = true;
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                }
            }
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            lock (work)
            {
                work.Enqueue((Action)delegate
                {
                    try { action(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                Monitor.PulseAll(work);
            }
            if (!done.WaitOne(TimeSpan.FromSeconds(60)))
            {
                // The stuck thread is left behind; the next test gets a new UI thread
                lock (work)
                {
                    thread = null;
                    work.Clear();
                }
                throw new TimeoutException("the UI action did not finish (an unanswered dialog?)");
            }
            if (error != null)
                throw new Exception(error.Message, error);
        }

        static void Loop()
        {
            while (true)
            {
                Action a;
                lock (work)
                {
                    while (work.Count == 0 && thread == Thread.CurrentThread)
                        Monitor.Wait(work);
                    if (thread != Thread.CurrentThread)
                        return;
                    a = (Action)work.Dequeue();
                }
                a();
            }
        }

        /// <summary>
        /// Answers the next shown form whose type name is typeName (for a MessageBox: "MessageBoxForm")
        /// with handler, on the UI thread, while the code under test waits in ShowDialog.
        /// Returns a list that receives each answered form's text.
        /// </summary>
        public static ArrayList Answer(string typeName, Action<Form> handler)
        {
            ArrayList seen = new ArrayList();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name == typeName && f.Visible)
                    {
                        timer.Stop();
                        timer.Dispose();
                        seen.Add(f.Text + "|" + MessageText(f));
                        handler(f);
                        return;
                    }
                }
            };
            timer.Start();
            return seen;
        }

        /// <summary>Answers the next message box with the given result.</summary>
        public static ArrayList AnswerMessage(DialogResult result)
        {
            return Answer("MessageBoxForm", delegate(Form f)
            {
                f.DialogResult = result;
                f.Close();
            });
        }

        /// <summary>Answers the next open or save dialog with the path.</summary>
        public static void AnswerFileDialog(string path)
        {
            Answer("DialogForm", delegate(Form f)
            {
                CommonDialog dialog = Field<CommonDialog>(f, "owner");
                Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
                // Mono's dialog makes picture thumbnails on a thread of its own, and closing it
                // meanwhile deadlocks: the button is clicked a little later.
                System.Windows.Forms.Timer later = new System.Windows.Forms.Timer();
                later.Interval = 500;
                later.Tick += delegate
                {
                    later.Stop();
                    Field<Button>(dialog, "openSaveButton").PerformClick();
                };
                later.Start();
            });
        }

        static string MessageText(Form f)
        {
            FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return fi == null ? "" : Convert.ToString(fi.GetValue(f));
        }

        /// <summary>A private field of the object (a form's control, a state field).</summary>
        public static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                if (fi != null)
                    return (T)fi.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>Calls a private method of the object.</summary>
        public static object Call(object o, string name, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo mi = t.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                if (mi != null)
                    return mi.Invoke(o, args);
            }
            throw new MissingMethodException(o.GetType().Name, name);
        }
    }
}
