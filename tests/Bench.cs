using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WaveVisionHardwareInterface;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsFormsApplication1.Tests
{
    /// <summary>
    /// Starts the panel as Program.Main does, in a fresh folder holding the shipped files, on a board
    /// file for the hardware stand-in, and drives its controls and dialogs.
    /// </summary>
    static class Bench
    {
        public static readonly string BoardFile = Path.Combine(Path.GetTempPath(), "wv_board_" + Process.GetCurrentProcess().Id + ".txt");
        public static readonly string ShippedBoard = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "board.txt"));
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        static Bench()
        {
            Environment.SetEnvironmentVariable("WV_BOARD", BoardFile);
        }

        /// <summary>A named board whose channels 1 to 4 read the given register values in turn.</summary>
        public static string Board(params string[] registers)
        {
            string board = "board TestBoard\ndevice TestAdc\ntext * BOARD_NAME TestBoard\n";
            for (int ch = 0; ch < registers.Length; ch++) {
                board += "register " + (256 + ch) + " " + registers[ch] + "\n";
            }
            return board;
        }

        public static THardwareInterface Hardware
        {
            get { return (THardwareInterface)typeof(bridgeSensorPanel).GetField("HWInstance", Any).GetValue(null); }
        }

        /// <summary>
        /// Writes the board file and autoload.txt (the shipped one, then the given lines, which
        /// override it) into a new working folder, and opens the panel there.
        /// </summary>
        public static bridgeSensorPanel Start(string board, params string[] settings)
        {
            string dir = Path.Combine(Path.GetTempPath(), "sspcp_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (string name in new[] { "autoload.txt", "type_K.txt", "SmallRedLed.png", "SmallGreenLed.png", "SmallGreyLed.png", "SmallOrangeLed.png" }) {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), Path.Combine(dir, name));
            }
            File.AppendAllLines(Path.Combine(dir, "autoload.txt"), settings);
            Environment.CurrentDirectory = dir;
            return Open(board);
        }

        /// <summary>Opens another panel in the current working folder.</summary>
        public static bridgeSensorPanel Open(string board)
        {
            File.WriteAllText(BoardFile, board);
            Hardware.OpenHardware();
            // The recorded samples are kept in static lists, which a panel of an earlier test may
            // have left filled.
            foreach (FieldInfo list in typeof(bridgeSensorPanel).GetFields(Any).Where(f => f.IsStatic && f.FieldType.Name.StartsWith("List"))) {
                ((System.Collections.IList)list.GetValue(null)).Clear();
            }
            bridgeSensorPanel panel = new bridgeSensorPanel();
            panel.Show();
            Pump(100);
            return panel;
        }

        public static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds) {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Processes window messages until the condition holds; fails after the time-out.</summary>
        public static void Until(Func<bool> condition, int milliseconds = 15000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition()) {
                Assert.True(watch.ElapsedMilliseconds < milliseconds, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] arguments)
        {
            return owner.GetType().GetMethod(method, Any).Invoke(owner, arguments);
        }

        public static string Text(Form form, string control)
        {
            return Get<Control>(form, control).Text;
        }

        public static string Value(bridgeSensorPanel panel, int ch)
        {
            return Text(panel, "ch" + (ch + 1) + "SensorValue");
        }

        /// <summary>Collects every text that the channel's value label shows from now on.</summary>
        public static List<string> Shown(bridgeSensorPanel panel, int ch)
        {
            List<string> shown = new List<string>();
            Get<Label>(panel, "ch" + (ch + 1) + "SensorValue").TextChanged += (sender, e) => shown.Add(Value(panel, ch));
            return shown;
        }

        /// <summary>Starts measuring and waits until every channel shows the expected text.</summary>
        public static void Measure(bridgeSensorPanel panel, params string[] expected)
        {
            Click(panel, "startButton");
            Func<string> shown = () => String.Join(" | ", Enumerable.Range(0, expected.Length).Select(ch => expected[ch] == null ? null : Value(panel, ch)));
            Stopwatch watch = Stopwatch.StartNew();
            while (shown() != String.Join(" | ", expected) && watch.ElapsedMilliseconds < 15000) {
                Pump(20);
            }
            Assert.Equal(String.Join(" | ", expected), shown());
        }

        /// <summary>
        /// Runs the action the next time the channel's value text changes: the measurement thread
        /// then waits on that channel, so every other channel is between two passes.
        /// </summary>
        public static void WhileShowing(bridgeSensorPanel panel, int ch, Action action)
        {
            Label value = Get<Label>(panel, "ch" + (ch + 1) + "SensorValue");
            bool done = false;
            EventHandler once = null;
            once = delegate {
                value.TextChanged -= once;
                action();
                done = true;
            };
            value.TextChanged += once;
            Until(() => done);
        }

        public static void Click(Form form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        /// <summary>Applies script lines the way File -> Load does, without rebuilding the panel.</summary>
        public static void Apply(bridgeSensorPanel panel, params string[] lines)
        {
            File.WriteAllLines("applied.txt", lines);
            Call(panel, "loadCLPFromFile", "applied.txt");
        }

        public static string Setting(bridgeSensorPanel panel, int ch, bridgeSensorPanel.channelLabelPositions token)
        {
            return panel.chL[ch, (int)token];
        }

        /// <summary>
        /// Answers every modal window that opens while the action runs, the newest first: each
        /// message box or dialog is handed to the answer, its text is kept in the returned list, and
        /// it is then closed by the button whose text or name the answer returns (none for null).
        /// </summary>
        public static List<string> Answering(Action action, Func<Form, string> answer)
        {
            List<string> shown = new List<string>();
            HashSet<Form> answering = new HashSet<Form>();
            Exception[] failure = new Exception[1];
            System.Windows.Forms.Timer timer = Watch(answer, shown, answering, failure);
            try {
                action();
            }
            finally {
                timer.Dispose();
            }
            if (failure[0] != null) {
                throw new Exception("answering " + String.Join(" / ", shown), failure[0]);
            }
            return shown;
        }

        // A timer does not tick again while its own handler runs, so each answer gets a timer of
        // its own for the windows that it opens in turn.
        static System.Windows.Forms.Timer Watch(Func<Form, string> answer, List<string> shown, HashSet<Form> answering, Exception[] failure)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (form == null || answering.Contains(form)) {
                    return;
                }
                answering.Add(form);
                System.Windows.Forms.Timer inner = Watch(answer, shown, answering, failure);
                try {
                    FieldInfo message = form.GetType().GetField("msgbox_text", Any);
                    shown.Add(message != null ? (string)message.GetValue(form) : form.Text);
                    string button = answer(form);
                    if (button != null) {
                        AllControls(form).OfType<Button>().First(b => b.Text == button || b.Name == button).PerformClick();
                    }
                }
                catch (Exception e) {
                    failure[0] = failure[0] ?? e;
                    form.DialogResult = DialogResult.Cancel;
                }
                finally {
                    inner.Dispose();
                    answering.Remove(form);
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Runs the action and closes each message box it shows with OK; returns their texts.</summary>
        public static List<string> Messages(Action action)
        {
            return Answering(action, form => "OK");
        }

        static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls) {
                yield return child;
                foreach (Control grandChild in AllControls(child)) {
                    yield return grandChild;
                }
            }
        }

        public static void Close(bridgeSensorPanel panel)
        {
            // A measurement thread left running would share the board's registers with the next test.
            Call(panel, "stop_measuring");
            panel.Dispose();
        }
    }
}
