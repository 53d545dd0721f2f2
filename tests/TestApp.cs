/*
 * Helpers used by every test class: Start runs the program's start-up in a given folder, Control
 * and Click reach controls and click handlers by name, and Answering dismisses message boxes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dbasic;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Capture.Tests
{
    // Starts the program as Main does, in a folder of its own, and answers its message boxes.
    public static class TestApp
    {
        public static b4p Start(string dir, params string[] args)
        {
            b4p app = new b4p();
            app.b4pdir = dir;
            app.var__main_args = args;
            // initialize is private, so it is invoked by reflection, after the folder and
            // arguments are set and before app_start is raised.
            typeof(b4p).GetMethod("initialize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(app, null);
            app.Raise("__main_app_start");
            return app;
        }

        public static string NewDir()
        {
            // A fresh GUID-named temp folder per call keeps each test's files apart.
            string dir = Path.Combine(Path.GetTempPath(), "capture-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static T Control<T>(this b4p app, string name)
        {
            return (T) app.htControls[name];
        }

        public static void Click(this b4p app, string name)
        {
            app.Raise(name + "_click");
        }

        // Runs action, closing each message box it shows; gives back their titles.
        public static List<string> Answering(Action action)
        {
            List<string> texts = new List<string>();
            // A Windows Forms timer ticks on the UI thread while a message box runs its own loop,
            // so it can close the box the action is blocked on.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add(form.Text);
                    form.Close();
                }
            };
            timer.Start();
            // Stopping in finally keeps the timer from closing boxes in later tests, even when the
            // action throws.
            try { action(); } finally { timer.Stop(); }
            return texts;
        }
    }
}
