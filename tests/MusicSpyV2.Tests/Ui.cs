using System;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using MusicSpyV2;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MusicSpyV2.Tests
{
    /// <summary>
    /// Runs the windows on one STA thread with a message loop, as Program does, and lets a test
    /// call into that thread, reach the window's private members and wait for what it shows.
    /// </summary>
    internal static class Ui
    {
        private static readonly SynchronizationContext _context = StartLoop();
        public static readonly string StartupPath = AppDomain.CurrentDomain.BaseDirectory;

        private static SynchronizationContext StartLoop()
        {
            SynchronizationContext context = null;
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                context = new WindowsFormsSynchronizationContext();
                SynchronizationContext.SetSynchronizationContext(context);
                ready.Set();
                while (true)
                {
                    // Application.Exit (close, update found) ends a loop; the next test needs one.
                    Application.Run();
                }
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            return context;
        }

        public static T Run<T>(Func<T> function)
        {
            T result = default(T);
            Exception error = null;
            _context.Send(a =>
            {
                try
                {
                    result = function();
                }
                catch (Exception e)
                {
                    error = e is TargetInvocationException ? e.InnerException : e;
                }
            }, null);
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
            return result;
        }

        public static void Run(Action action)
        {
            Run(() =>
            {
                action();
                return 0;
            });
        }

        /// <summary>
        /// Polls the condition on the UI thread until it holds, failing after the timeout.
        /// </summary>
        public static void WaitFor(Func<bool> condition, string what, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!Run(condition))
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Opens the main window as Program does, with setting.ini holding the given lines (none:
        /// no file, the first start).
        /// </summary>
        public static MainUi Open(params string[] settingLines)
        {
            string path = Path.Combine(StartupPath, "setting.ini");
            File.Delete(path);
            if (settingLines.Length > 0)
            {
                File.WriteAllLines(path, settingLines, System.Text.Encoding.Default);
            }
            Directory.SetCurrentDirectory(StartupPath);
            MainUi window = Run(() =>
            {
                var form = new MainUi();
                form.Show();
                return form;
            });
            // Waits for MainUi_Load to have run (InitForm starts the timer), so no test races it.
            WaitFor(() => Get<System.Windows.Forms.Timer>(window, "progressTimer").Enabled, "the window to load");
            return window;
        }

        public static void Close(Form window)
        {
            Run(() => window.Dispose());
        }

        public static T Get<T>(object target, string name)
        {
            return (T)Find(target.GetType(), name).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            Find(target.GetType(), name).SetValue(target, value);
        }

        /// <summary>
        /// Calls a private method (an event handler, say) on the UI thread.
        /// </summary>
        public static object Call(object target, string name, params object[] args)
        {
            return Run(() => target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args));
        }

        private static FieldInfo Find(Type type, string name)
        {
            return type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
        }
    }
}
