using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ARBOControls.PPC.SliderList;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace busGuide.Tests
{
    /// <summary>
    /// Drives the program's screens as a user does: clicks on its controls, taps on list rows,
    /// and waits for its worker threads while the UI thread pumps messages.
    /// </summary>
    static class Screen
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static readonly string AppDir = Path.GetDirectoryName(typeof(Form1).Assembly.Location);

        /// <summary>
        /// Puts the files beside the program back as a new install has them.
        /// </summary>
        public static void Reset(string favourites = "")
        {
            File.WriteAllText(Path.Combine(AppDir, "favourite.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Favourites>" + favourites + "</Favourites>\n");
            foreach (string name in new[] { "config.dat", "transportsg.db", "smrt.db", "log.txt", "busdata.txt" })
                File.Delete(Path.Combine(AppDir, name));
        }

        public static string AppFile(string name)
        {
            return Path.Combine(AppDir, name);
        }

        public static Form1 Open()
        {
            Form1 form = new Form1();
            form.Show();
            Pump();
            return form;
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Members).GetValue(owner);
        }

        public static void Click(object owner, string control, bool pump = true)
        {
            Control target = Get<Control>(owner, control);
            typeof(Control).GetMethod("OnClick", Members).Invoke(target, new object[] { EventArgs.Empty });
            if (pump)
                Pump();
        }

        public static void Dial(object owner, string digits)
        {
            foreach (char digit in digits)
                Click(owner, "dialPad" + digit);
        }

        /// <summary>
        /// Scrolls the row to the top of the list and taps the middle of its left edge (its
        /// thumbnail) or of its right end.
        /// </summary>
        public static void Tap(SliderList list, int index, bool thumbnail = false, bool pump = true)
        {
            list.TopIndex = index;
            TextItem item = (TextItem)list.Items[index];
            int y = (item.Height > 0 ? item.Height : item.Background.Height) / 2;
            MouseEventArgs tap = new MouseEventArgs(MouseButtons.Left, 1, thumbnail ? 6 : list.Width - 8, y, 0);
            typeof(Control).GetMethod("OnMouseDown", Members).Invoke(list, new object[] { tap });
            typeof(Control).GetMethod("OnMouseUp", Members).Invoke(list, new object[] { tap });
            if (pump)
                Pump();
        }

        /// <summary>
        /// Runs the screen's timing worker for a service row on a thread of its own, named when a
        /// name is given, as a reused pool thread may be. After a second its fetch is done and
        /// its reply waits for the UI thread to pump.
        /// </summary>
        public static Thread StartWorker(object screen, int row, string name = null)
        {
            Thread worker = new Thread(() => screen.GetType().GetMethod("getTimingThread").Invoke(screen, new object[] { row })) { IsBackground = true };
            if (name != null)
                worker.Name = name;
            worker.Start();
            Thread.Sleep(1000);
            return worker;
        }

        /// <summary>
        /// Sets the row back to a placeholder, runs its worker on a thread that already has a
        /// name and returns the row once the worker is done.
        /// </summary>
        public static HeadlineCheckItem RefetchOnANamedThread(object screen, SliderList list, int row)
        {
            HeadlineCheckItem item = (HeadlineCheckItem)list.Items[row];
            item.HeadlineText = "stale";
            Thread worker = StartWorker(screen, row, "an earlier service");
            Xunit.Assert.True(WaitFor(() => !worker.IsAlive));
            return item;
        }

        /// <summary>
        /// Goes back from the arrivals of one stop and opens another while a worker for the first
        /// still has its reply on the way. Once the second stop's rows have all answered, its
        /// progress bar must have counted each of them once and nothing else.
        /// </summary>
        public static void OpenAnotherStopWithALateReply(object screen, string back, SliderList stops, int stop)
        {
            StartWorker(screen, 4);
            Click(screen, back, false);
            Tap(stops, stop, false, false);
            WaitForArrivals(screen);
            Thread.Sleep(300);
            Pump();
            Bornander.UI.ProgressBar.ProgressBar bar = Get<Bornander.UI.ProgressBar.ProgressBar>(screen, "progressBarTiming");
            Xunit.Assert.Equal(bar.Maximum, bar.Value);
        }

        public static bool WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Waits until the screen's progress bar is full: every service row has its arrivals.
        /// </summary>
        public static void WaitForArrivals(object screen)
        {
            Bornander.UI.ProgressBar.ProgressBar bar = Get<Bornander.UI.ProgressBar.ProgressBar>(screen, "progressBarTiming");
            Xunit.Assert.True(WaitFor(() => bar.Value >= bar.Maximum));
            Pump();
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs the action and closes each message box it opens; returns how many it opened.
        /// </summary>
        public static int ClosingMessageBoxes(Action action)
        {
            int shown = 0;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                    if (!(open is Form1) && open.Modal)
                    {
                        shown++;
                        open.Close();
                        break;
                    }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return shown;
        }
    }
}
