using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share the lab's devices and UDP ports, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IPDiscovery.Tests
{
    // Starts the program as its entry point does, on a UI thread with its own message loop,
    // and drives the main window from the test thread.
    public sealed class App : IDisposable
    {
        // Mono hands every UI thread's posted callbacks to the first UI thread, so each window of
        // the tests runs in turn on this one thread.
        private static readonly Thread UiThread = new Thread(RunProgram) { IsBackground = true };
        private static readonly AutoResetEvent StartRequested = new AutoResetEvent(false);
        private static readonly AutoResetEvent Stopped = new AutoResetEvent(false);

        public App()
        {
            Form[] before = OpenForms();
            if (!UiThread.IsAlive)
                UiThread.Start();
            StartRequested.Set();
            this.Form = (frmIpDiscovery)WaitForForm(f => f is frmIpDiscovery && f.IsHandleCreated && f.Visible && !before.Contains(f));
        }

        private static void RunProgram()
        {
            while (StartRequested.WaitOne())
            {
                typeof(frmIpDiscovery).Assembly.EntryPoint.Invoke(null, null);
                Stopped.Set();
            }
        }

        public frmIpDiscovery Form { get; private set; }

        public T Ui<T>(Func<T> func)
        {
            return (T)this.Form.Invoke(func);
        }

        public void Ui(Action action)
        {
            this.Form.Invoke(action);
        }

        // A control or other member of the main window, by its name in the Designer file
        public T Get<T>(string name)
        {
            return (T)typeof(frmIpDiscovery).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.Form);
        }

        public object Call(string method, params object[] args)
        {
            MethodInfo m = typeof(frmIpDiscovery).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance);
            return this.Ui(() => m.Invoke(this.Form, args));
        }

        // Clicks a search button and waits for the search to start and to end.
        public void Search(string button)
        {
            this.Ui(() => this.Get<Button>(button).PerformClick());
            WaitUntil(() => !this.Ui(() => this.Get<Button>("btnIp").Enabled));
            WaitUntil(() => this.Ui(() => this.Get<Button>("btnAll").Enabled));
        }

        public void Select(params string[] macs)
        {
            this.Ui(() =>
            {
                foreach (ListViewItem item in this.Get<ListView>("lvResults").Items)
                    item.Selected = macs.Contains(item.Text);
            });
        }

        public string[] Column(int index)
        {
            return this.Ui(() => this.Get<ListView>("lvResults").Items.Cast<ListViewItem>().Select(x => x.SubItems[index].Text).ToArray());
        }

        public static Form WaitForForm(Func<Form, bool> match)
        {
            Form form = null;
            WaitUntil(() => (form = OpenForms().FirstOrDefault(match)) != null);
            return form;
        }

        public static Form[] OpenForms()
        {
            try
            {
                return Application.OpenForms.Cast<Form>().ToArray();
            }
            catch (InvalidOperationException)
            {
                // The collection changed while it was read; the next poll reads it again.
                return new Form[0];
            }
        }

        public static void WaitUntil(Func<bool> condition, int timeoutMs = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out waiting");
                Thread.Sleep(50);
            }
        }

        // What the device stand-in printed in the lab
        public static string DeviceLog()
        {
            string dir = Environment.GetEnvironmentVariable("IPD_LAB_DIR");
            Assert.False(string.IsNullOrEmpty(dir), "the tests run inside stubs/lab");
            return File.ReadAllText(Path.Combine(dir, "device.log"));
        }

        public void Dispose()
        {
            if (!this.Form.IsDisposed)
            {
                this.Ui(() => this.Form.Close());
                Stopped.WaitOne(10000);
            }
        }
    }
}
