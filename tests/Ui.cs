/*
 * Queues steps, each a readiness check and an action, and runs them one at a time from timer ticks
 * on the UI thread while Run keeps the main form in Application.Run. A step waits until its check
 * is true, and a step whose action opens a modal dialog or message box keeps the later steps
 * running from a fresh timer inside that dialog's message loop. After the last step, an error, or
 * a timeout, every tick closes the topmost form until the main form closes, and Run then fails the
 * test with the recorded reason. The static helpers reach the program's controls, fields and
 * methods by name through reflection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace SelreTor.Tests
{
    // Drives the program's forms as a person would. The steps run in order from a WinForms timer,
    // so they go on while a handler of the program waits in a modal dialog or a message box.
    public class Ui
    {
        class Step
        {
            public Func<bool> Ready;
            public Action Act;
        }

        readonly List<Step> steps = new List<Step>();
        /// <summary>
        /// Texts of the message boxes answered by Answer or closed by CloseTop, in that order.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// True when the main form closed before the closing phase began.
        /// </summary>
        public bool ClosedItself;

        public Ui When(Func<bool> ready, Action act)
        {
            steps.Add(new Step { Ready = ready, Act = act });
            return this;
        }

        public Ui Do(Action act) { return When(() => true, act); }

        public Ui Until(Func<bool> ready) { return When(ready, () => { }); }

        public Ui On<T>(Action<T> act) where T : Form
        {
            // Open<T> finds the most recently opened form of type T on each check.
            return When(() => Open<T>() != null && Open<T>().Visible, () => act(Open<T>()));
        }

        // Answers the next message box with the button of that name and keeps its text.
        public Ui Answer(string button = "OK")
        {
            return When(() => Box() != null, () =>
            {
                Form box = Box();
                // The text is read by reflection from the box's "msgbox_text" field.
                Messages.Add((string)Get<object>(box, "msgbox_text"));
                // Ampersands are removed so "&Yes" matches "Yes"; a missing button throws inside
                // Tick and fails the run.
                box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
            });
        }

        // Logs in on the login dialog that the main window opens, and waits for the main window.
        public Ui LogIn(string email, string password)
        {
            On<FormLogin>(login =>
            {
                Type(login, "TextBoxLogin", email);
                Type(login, "TextBoxPassword", password);
                Click(login, "ButtonLogin");
            });
            // Throws on each check if no FormMain is open, which Tick records as a failure.
            return Until(() => Open<FormMain>().Enabled);
        }

        /// <summary>
        /// next indexes the step to run; active counts step actions still running below the current
        /// tick.
        /// </summary>
        int next, active;
        string failure;
        bool closing;
        /// <summary>
        /// Time since the last step finished, limiting how long the next step may wait.
        /// </summary>
        readonly Stopwatch wait = Stopwatch.StartNew();

        // Runs the main form with the steps; fails on an error or a step not reached in time.
        public void Run(Form main)
        {
            main.FormClosed += delegate { ClosedItself = !closing; };
            Timer timer = StartTimer();
            Application.Run(main);
            // Application.Run returns only after the main form has closed, normally through the
            // closing phase.
            timer.Dispose();
            if (failure != null)
            {
                Assert.Fail(failure + "\nmessages: " + String.Join(" | ", Messages));
            }
        }

        // Mono doesn't tick a timer again while its Tick handler runs, so each step that may
        // open a modal dialog hands the steps after it to a new timer.
        Timer StartTimer()
        {
            Timer timer = new Timer();
            timer.Interval = 30;
            timer.Tick += Tick;
            timer.Start();
            return timer;
        }

        void Tick(object sender, EventArgs e)
        {
            if (closing)
            {
                // One form is closed per tick, so nested dialogs close from the top down before
                // the main form.
                CloseTop();
                return;
            }
            try
            {
                if (next < steps.Count)
                {
                    if (!steps[next].Ready())
                    {
                        // Fails when 30 seconds pass without the step's check turning true.
                        if (wait.Elapsed.TotalSeconds > 30)
                        {
                            failure = "step " + next + " not reached";
                            closing = true;
                        }
                        return;
                    }
                    Step step = steps[next++];
                    ((Timer)sender).Stop();
                    // The new timer ticks during the action's modal loop and runs the following
                    // steps there.
                    Timer timer = StartTimer();
                    active++;
                    try
                    {
                        step.Act();
                    }
                    finally
                    {
                        // After the action returns, the outer timer takes over again and the inner
                        // one is disposed.
                        active--;
                        wait.Restart();
                        timer.Stop();
                        ((Timer)sender).Start();
                        timer.Dispose();
                    }
                }
                else if (active == 0)
                {
                    // Only the outermost tick starts closing, so no action is still waiting inside
                    // a dialog.
                    closing = true;
                }
                else if (wait.Elapsed.TotalSeconds > 5)
                {
                    failure = "the last step waits in a dialog";
                    closing = true;
                }
            }
            catch (Exception ex)
            {
                // Keeps the first failure when several steps throw.
                failure = failure ?? "step " + (next - 1) + ": " + ex;
                closing = true;
            }
        }

        void CloseTop()
        {
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault();
            if (top == null)
            {
                return;
            }
            if (top == Box())
            {
                Messages.Add((string)Get<object>(top, "msgbox_text"));
            }
            if (top.Modal)
            {
                // Setting DialogResult ends the form's ShowDialog call, which closes it.
                top.DialogResult = DialogResult.Cancel;
            }
            else
            {
                top.Enabled = true; // Mono doesn't close a disabled form
                top.Close();
            }
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        public static Form Box()
        {
            return Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == "MessageBoxForm");
        }

        public static T Get<T>(object owner, string name)
        {
            // Walks up the base types so that private fields declared in a base form are found
            // too.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static void Click(object owner, string name)
        {
            object control = Get<object>(owner, name);
            // Other control types fail the Button cast with InvalidCastException.
            if (control is ToolStripItem)
            {
                ((ToolStripItem)control).PerformClick();
            }
            else
            {
                ((Button)control).PerformClick();
            }
        }

        public static void Call(object owner, string method, params object[] args)
        {
            try
            {
                // The method is looked up by name alone; an unknown name yields null and throws
                // NullReferenceException.
                owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the program's own exception so that Tick records it rather than the
                // reflection wrapper.
                throw ex.InnerException;
            }
        }

        public static string Text(object owner, string name)
        {
            return Get<Control>(owner, name).Text;
        }

        public static void Type(object owner, string name, string text)
        {
            // Sets Text directly rather than typing keys; handlers of TextChanged still run.
            Get<Control>(owner, name).Text = text;
        }
    }
}
