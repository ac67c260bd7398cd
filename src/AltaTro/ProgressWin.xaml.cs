/*
 * Shows a progress window on its own UI thread, so that a busy worker thread can report steps to
 * it. Setup builds the window from the checked tasks and returns once it is visible. Work code
 * then calls Increment for each finished step, or Complete to finish early, and both run on the
 * window's dispatcher through the shared static Instance. A timer refreshes the elapsed time and
 * the remaining-time estimate, and the window closes itself 1.5 seconds after the last step. If
 * Setup has not run, or the window is already closed, Instance is null and Increment and Complete
 * do nothing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace AltaTro
{
    /// <summary>
    /// Interaction logic for ProgressWin.xaml
    /// </summary>
    public partial class ProgressWin : Window
    {
        Stopwatch Timer = new Stopwatch();
        DispatcherTimer ElapsedUpdater;
        int Current = 0;
        int Total = 0;
        Point StartPos;
        /// <summary>
        /// Shared between the window's thread and the threads that call Increment and Complete; it
        /// is null whenever no window is open.
        /// </summary>
        static ProgressWin Instance;

        /// <summary>
        /// One label per step, so Names[Current] is the step that is running now.
        /// </summary>
        List<string> Names = new List<string>();
        public ProgressWin(ICollection<NkTask> tasks, Point sp)
        {
            Timer.Start();
            ElapsedUpdater = new DispatcherTimer(TimeSpan.FromSeconds(1.2), DispatcherPriority.Background, UpdateEstimate, Dispatcher);
            foreach (var t in tasks)
            {
                // A task is skipped only when IsChecked is false.
                if (t.IsChecked != false)
                {
                    if (t.IsSubTask)
                    {
                        Names.Add(t.Name);
                        Total++;
                    }
                    else if (t.IsBuildingTask)
                    {
                        Names.Add(t.Name);
                        Total++;
                    }
                    else
                    {
                        // Any other task adds one step for each subtask that is not unchecked,
                        // labelled "task: subtask"; three subtasks with two checked add two steps.
                        foreach (var sub in t.Subtasks)
                        {
                            if (sub.IsChecked != false)
                            {
                                Names.Add(t.Name + ": "+ sub.Name);
                                Total++;
                            }
                        }
                    }
                }
            }
            InitializeComponent();
            // With no steps the text stays blank, so the empty Names list is never indexed.
            CurrentItem.Text = Total == 0 ? "" : $"[{Current + 1}/{Total}] {Names[Current]}";
            // Fills the time text at once instead of waiting 1.2 seconds for the first tick.
            UpdateEstimate(null, EventArgs.Empty);
            ElapsedUpdater.Start();
            Progress.Maximum = Total;
            StartPos = sp;
            Loaded += ProgressWin_Loaded;
        }

        private void ProgressWin_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs on Loaded, once Width and Height are known, so the window is centred on the
            // given point.
            Left = StartPos.X - Width / 2;
            Top = StartPos.Y - Height/2;
        }

        private void IncrementProgress()
        {
            Current++;
            Progress.Value++;

            // Calls past the last step only move the bar; the text and the closing timer are left
            // alone.
            if (Current > Total)
            {
                return;
            }
            
            // The last step shows "Done", stops the estimate timer and closes the window after a
            // 1.5 second delay.
            if (Current == Total)
            {
                CurrentItem.Text = "Done";
                Elapsed.Text = "";
                ElapsedUpdater.Stop();
                DispatcherTimer closedelay = new DispatcherTimer(TimeSpan.FromSeconds(1.5), DispatcherPriority.Background, (s, e) =>
                {
                    Close();
                }, Dispatcher);
                closedelay.Start();
                return;
            }
            // Shows the step that comes next: after the first increment with Total 4, this reads
            // "[2/4]" and uses Names[1].
            CurrentItem.Text = $"[{Current + 1}/{Total}] {Names[Current]}";
        }

        private void CompleteProgress()
        {
            // Setting Current just below Total makes the next increment take the finishing branch.
            Current = Total - 1;
            IncrementProgress();
        }

        private void UpdateEstimate(object s, EventArgs e)
        {
            string unit = "s";
            double elapsed = Timer.ElapsedMilliseconds / 1000.0;
            bool inSeconds = true;
            if (elapsed > 60)
            {
                elapsed /= 60;
                unit = "m";
                inSeconds = false;
            }
            // Uses at least one so that nothing divides by zero before the first step. With 30 s
            // elapsed and 3 of 10 steps done, the estimate is 30 / 3 * 7 = 70 s.
            int cur = (Current == 0) ? 1 : Current;
            double estimated = (elapsed / cur) * (Total - Current);

            // Past 60 s both values are in minutes with two decimals, so 90 s shows as "1.50m".
            if (inSeconds)
                Elapsed.Text = $"Elapsed: {elapsed:N0}{unit} | Est. Remaining: {estimated:N0}{unit}";
            else
                Elapsed.Text = $"Elapsed: {elapsed:N2}{unit} | Est. Remaining: {estimated:N2}{unit}";
        }

        public static void Increment()
        {
            // The window is read once, as Closed may clear Instance before the step runs.
            var win = Instance;
            // Invoke blocks the caller until the step has been applied on the window's thread.
            win?.Dispatcher.Invoke(() => win.IncrementProgress());
        }

        public static void Complete()
        {
            var win = Instance;
            win?.Dispatcher.Invoke(() => win.CompleteProgress());
        }

        /// <summary>
        /// Runs the window on its own STA thread with its own dispatcher loop, so it keeps
        /// redrawing while the calling thread is busy with work. Returns once the window is shown,
        /// so steps reported right after it are not lost.
        /// </summary>
        public static void Setup(ICollection<NkTask> tasks, Point centerPos)
        {
            var ready = new ManualResetEventSlim();
            Thread t = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(
                        new DispatcherSynchronizationContext(
                            Dispatcher.CurrentDispatcher));
                Instance = new ProgressWin(tasks, centerPos);
                Instance.Closed += (s, e) =>
                {
                    // Stops this thread's dispatcher, so Dispatcher.Run returns and the thread
                    // ends.
                    Dispatcher.CurrentDispatcher.BeginInvokeShutdown(DispatcherPriority.Background);
                    // Clears Instance only if it is still this window, not one a later Setup made.
                    Interlocked.CompareExchange(ref Instance, null, (ProgressWin)s);
                };
                Instance.Show();
                // Signalled only after Instance is set and the window is shown, which is what
                // ready.Wait in the caller relies on.
                ready.Set();

                Dispatcher.Run();
            });
            // WPF windows need an STA thread. Making it a background thread means it does not keep
            // the process alive.
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            ready.Wait();
        }
        private void DismissButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ButtonState == MouseButtonState.Pressed)
            {
                try
                {
                    // Resizing is turned off before the drag and stays off afterwards.
                    if (ResizeMode != ResizeMode.NoResize)
                    {
                        ResizeMode = ResizeMode.NoResize;
                        UpdateLayout();
                    }
                    // DragMove throws when the left button is not down; any exception here is
                    // ignored.
                    DragMove();
                }
                catch
                { }
            }
        }
    }
}
