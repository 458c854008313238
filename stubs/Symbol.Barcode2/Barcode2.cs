// Stand-in for the handheld's barcode scanner SDK (Symbol.Barcode2.Design.Barcode2): the scanner
// component the forms configure in InitializeComponent. Here there is no scanner hardware: each line
// read from the process's standard input is one scan (and SimulateScan raises one for tests). The
// scan goes to the scanner enabled last, as OnScan on the UI thread that enabled it.
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading;

namespace Symbol.Barcode2.Design
{
    public class Barcode2 : Component
    {
        public delegate void OnScanEventHandler(ScanDataCollection scanDataCollection);

        /// <summary>Raised on the thread that set EnableScanner = true, while this is the current scanner.</summary>
        public event OnScanEventHandler OnScan;

        /// <summary>The designer settings; only held.</summary>
        public Config Config { get; } = new Config();

        /// <summary>Only held.</summary>
        public DEVICETYPES DeviceType { get; set; } = DEVICETYPES.FIRSTAVAILABLE;

        /// <summary>
        /// true: registers this scanner with the calling thread's SynchronizationContext and makes it the
        /// current one (the scanner enabled last). false: unregisters it; the one enabled before it, if
        /// still enabled, becomes current again. The first enable starts the standard-input reader.
        /// </summary>
        public bool EnableScanner
        {
            get { lock (Sync) return enabled; }
            set
            {
                lock (Sync)
                {
                    Enabled.Remove(this);
                    enabled = value;
                    if (value)
                    {
                        context = SynchronizationContext.Current;
                        threadId = Thread.CurrentThread.ManagedThreadId;
                        Enabled.Add(this);
                        if (reader == null)
                        {
                            reader = new Thread(ReadStandardInput) { IsBackground = true, Name = "Barcode2 stdin" };
                            reader.Start();
                        }
                    }
                }
                Pump();
            }
        }

        /// <summary>
        /// Raises the scan <paramref name="text"/> (Results.SUCCESS) on the current scanner: at once when
        /// called on that scanner's thread or when it has no SynchronizationContext, otherwise posted to
        /// its context (dropped if it is disabled before the post runs). Returns false when no scanner is
        /// enabled (nothing is raised).
        /// </summary>
        public static bool SimulateScan(string text)
        {
            Barcode2 target = Current();
            if (target == null)
                return false;
            if (target.context == null || target.threadId == Thread.CurrentThread.ManagedThreadId)
                target.Raise(text);
            else
                target.context.Post(_ => { if (target.EnableScanner) target.Raise(text); }, null);
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                lock (Sync)
                {
                    Enabled.Remove(this);
                    enabled = false;
                }
                Pump();
            }
            base.Dispose(disposing);
        }

        private void Raise(string text)
        {
            OnScanEventHandler handler = OnScan;
            if (handler != null)
                handler(new ScanDataCollection(new ScanData(Results.SUCCESS, text ?? "")));
        }

        // ---- shared state (all guarded by Sync) ----
        // Lines read from standard input wait in Pending until a scanner is enabled, and are handed out
        // one at a time: the next line is posted once the previous line's OnScan handler has returned,
        // or earlier when another scanner has become current meanwhile (the handler opened a dialog
        // that enabled its own scanner), so a piped script reaches the form that is showing.

        private static readonly object Sync = new object();
        private static readonly List<Barcode2> Enabled = new List<Barcode2>();   // last = current
        private static readonly Queue<string> Pending = new Queue<string>();
        private static Thread reader;
        private static bool posted;        // a Deliver callback is queued and has not run yet
        private static Barcode2 busy;      // scanner whose handler is running a standard-input scan

        private bool enabled;
        private SynchronizationContext context;
        private int threadId;

        private static Barcode2 Current()
        {
            lock (Sync)
                return Enabled.Count > 0 ? Enabled[Enabled.Count - 1] : null;
        }

        private static void ReadStandardInput()
        {
            try
            {
                // Not Console.In: on a terminal Mono's console driver would take over the terminal.
                TextReader input = new StreamReader(System.Console.OpenStandardInput(), new UTF8Encoding(false));
                string line;
                while ((line = input.ReadLine()) != null)
                {
                    if (line.Length == 0)
                        continue;   // an empty line is no scan
                    lock (Sync)
                        Pending.Enqueue(line);
                    Pump();
                }
            }
            catch (System.Exception)
            {
                // Standard input unreadable: there will be no scans from it.
            }
        }

        /// <summary>Posts the delivery of the next pending line, if one can go now.</summary>
        private static void Pump()
        {
            SynchronizationContext target;
            lock (Sync)
            {
                if (posted || Pending.Count == 0 || Enabled.Count == 0)
                    return;
                Barcode2 current = Enabled[Enabled.Count - 1];
                if (current == busy)
                    return;
                posted = true;
                target = current.context;
            }
            Post(target);
        }

        private static void Post(SynchronizationContext target)
        {
            if (target != null)
                target.Post(Deliver, null);
            else
                ThreadPool.QueueUserWorkItem(Deliver);
        }

        /// <summary>Runs on the target's thread; picks the scanner current at this moment.</summary>
        private static void Deliver(object unused)
        {
            Barcode2 target, outer;
            string text;
            lock (Sync)
            {
                target = Enabled.Count > 0 ? Enabled[Enabled.Count - 1] : null;
                if (target == null || target == busy || Pending.Count == 0)
                {
                    posted = false;   // held; the next enable or finished handler pumps again
                    return;
                }
                if (target.context != null && target.threadId != Thread.CurrentThread.ManagedThreadId)
                {
                    text = null;      // the current scanner lives on another thread: go there
                    outer = null;
                }
                else
                {
                    text = Pending.Dequeue();
                    posted = false;
                    outer = busy;
                    busy = target;
                }
            }
            if (text == null)
            {
                Post(target.context);
                return;
            }

            try
            {
                target.Raise(text);
            }
            finally
            {
                lock (Sync)
                    busy = outer;
                Pump();
            }
        }
    }
}
