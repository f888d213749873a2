using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The engine stand-in and IpptGui.mpSelf are static: one window at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ipptapp.Tests
{
    //! Drives the forms as a user would: fields by name, message boxes answered, the message loop pumped
    internal static class CGuiFixture
    {
        /// <summary>
        /// Reads a field by name, private ones and those of base classes included; the cast throws
        /// if the field holds another type.
        /// </summary>
        public static T Get<T>(object owner, string name)
        {
            return (T)Find(owner.GetType(), name, out _).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            // A Type as owner looks up its static methods, which are then invoked with a null
            // target.
            Type type = owner as Type ?? owner.GetType();
            for (; type != null; type = type.BaseType)
            {
                // DeclaredOnly searches each class on its own, the most derived first; a method is
                // matched by name and argument count only.
                MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
                if (method != null)
                {
                    return method.Invoke(method.IsStatic ? null : owner, args);
                }
            }
            throw new MissingMethodException(name);
        }

        /// <summary>
        /// GetField does not return private fields declared in a base class, so each base type is
        /// asked in turn.
        /// </summary>
        private static FieldInfo Find(Type type, string name, out Type owner)
        {
            for (owner = type; owner != null; owner = owner.BaseType)
            {
                FieldInfo field = owner.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null)
                {
                    return field;
                }
            }
            throw new MissingFieldException(type.Name, name);
        }

        //! Pumps the message loop until the condition holds
        public static bool Until(Func<bool> condition, int timeout = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeout);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Checked once more after the deadline, so a condition met during the last sleep still
            // counts.
            return condition();
        }

        //! Answers every message box that opens while the action runs with its default button; returns them as
        //! "caption: text"
        public static System.Collections.Generic.List<string> AnswerMessageBoxes(Action action)
        {
            System.Collections.Generic.List<string> texts = new System.Collections.Generic.List<string>();
            // A Windows Forms timer ticks on the message loop, so it fires only while the action
            // pumps messages, as the modal loop of a message box does.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // A copy, since closing a box changes OpenForms while it is being walked.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add(box.Text + ": " + Get<string>(box, "msgbox_text"));
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return texts;
        }

        //! Runs the program (IpptGui.Main) until it ends; after 20 s a watchdog closes every window still open, so
        //! that a start that goes wrong ends too and the test fails on its assertions
        public static void RunMain()
        {
            // The deadline counts from before Main starts, whatever it shows first.
            DateTime end = DateTime.Now.AddSeconds(20);
            using (System.Windows.Forms.Timer watchdog = new System.Windows.Forms.Timer { Interval = 500 })
            {
                watchdog.Tick += (s, e) =>
                {
                    if (DateTime.Now < end)
                    {
                        return;
                    }
                    // A copy, since closing a window changes OpenForms.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form is software_ippt.IpptGui)
                        {
                            Call(form, "CloseApp");                    // the engine stops too
                        }
                        else
                        {
                            form.Close();
                        }
                    }
                };
                watchdog.Start();
                // Main runs the message loop that the watchdog ticks on.
                Call(typeof(software_ippt.IpptGui), "Main");
            }
        }
    }
}
