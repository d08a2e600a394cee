/*
 * Runs a memory-matching game in a WPF window. SetUpGame deals sixteen emoji, two of each of
 * eight, onto the text blocks in mainGrid, one per block, and starts a DispatcherTimer that ticks
 * every tenth of a second and drives the clock in TimeTextBlock. A first click hides a tile and
 * remembers it. A second click either hides its twin and counts a match, or shows the first tile
 * again. Each tick checks for eight matches or the hundred-tick limit, and both paths call
 * SetUpGame, which zeroes the counters and restarts the timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MatchGame
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Configured in the constructor, started by SetUpGame, and stopped on a win or a timeout.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer timer = new System.Windows.Threading.DispatcherTimer();

        /// <summary>
        /// Clock counted in tenths of a second, so 37 ticks display as 3.7s.
        /// </summary>
        private int tenthsOfSecondsElapsed;
        /// <summary>
        /// Reaches 8 when every pair is found; that value ends the round in Timer_Tick and enables
        /// TimeTextBlock_MouseDown.
        /// </summary>
        private int matchesFound;

        /// <summary>
        /// First tile of the current pair attempt, read only while findingMatch is true.
        /// </summary>
        private System.Windows.Controls.TextBlock lastTextBlockClicked;

        /// <summary>
        /// True between the first and second click of a pair attempt.
        /// </summary>
        private bool findingMatch = false;

        public MainWindow()
        {
            InitializeComponent();

            // The interval is set before SetUpGame starts the timer, so the first tick already
            // uses 0.1 s.
            timer.Interval = System.TimeSpan.FromSeconds(.1);
            timer.Tick += Timer_Tick;
            SetUpGame();
        }

        private void Timer_Tick(object sender, System.EventArgs e)
        {
            tenthsOfSecondsElapsed++;
            // Dividing by 10F turns ticks into seconds with one decimal, so 123 ticks become
            // "12.3s".
            TimeTextBlock.Text = (tenthsOfSecondsElapsed / 10F).ToString("0.0s");
            // The win is detected on the next tick, up to a tenth of a second after the last
            // match.
            if (matchesFound == 8)
            {
                // Stopping first keeps the count fixed while the modal dialog is open.
                timer.Stop();
                MessageBox.Show($"Ты поймал всех животных за {tenthsOfSecondsElapsed / 10F:0.0} сек." +
                    $"И песня начинаеться занаво...");

                // This starts a fresh round, so the next tick counts from 1 again.
                SetUpGame();
            }
            // Ten ticks per second, so this fires after 100 ticks, about 10 seconds; the message
            // shows whole seconds, 10.
            if (tenthsOfSecondsElapsed == 100)
            {
                timer.Stop();
                // Integer division turns 100 ticks into 10 whole seconds. Each modal box waits for
                // the player, and the 10 ms sleeps run between boxes on the UI thread.
                MessageBox.Show($"Ты не справился за {tenthsOfSecondsElapsed / 10} сек , все тюрма.");
                System.Threading.Thread.Sleep(10);
                MessageBox.Show($"Ты не справился за {tenthsOfSecondsElapsed / 10} сек , все тюрма.");
                System.Threading.Thread.Sleep(10);
                MessageBox.Show($"Ты не справился за {tenthsOfSecondsElapsed / 10} сек , все тюрма.");
                System.Threading.Thread.Sleep(10);
                MessageBox.Show($"Ты не справился за {tenthsOfSecondsElapsed / 10} сек , все тюрма.");
                System.Threading.Thread.Sleep(10);
                MessageBox.Show($"Ты не справился за {tenthsOfSecondsElapsed / 10} сек , все тюрма.");
                System.Threading.Thread.Sleep(10);
                MessageBox.Show($"Ты не справился за {tenthsOfSecondsElapsed / 10} сек , все тюрма.");
                System.Threading.Thread.Sleep(10);
                MessageBox.Show($"Ты не справился за {tenthsOfSecondsElapsed / 10} сек , все тюрма.");
                System.Threading.Thread.Sleep(10);
                MessageBox.Show($"Ты не справился за {tenthsOfSecondsElapsed / 10} сек , все тюрма.");
                System.Threading.Thread.Sleep(10);
                MessageBox.Show($"Ты не справился за {tenthsOfSecondsElapsed / 10} сек , все тюрма.");
                System.Threading.Thread.Sleep(10);
                MessageBox.Show($"Ты не справился за {tenthsOfSecondsElapsed / 10} сек , все тюрма.");
                System.Threading.Thread.Sleep(10);
                MessageBox.Show($"Ты не справился за {tenthsOfSecondsElapsed / 10} сек , все тюрма.");
                System.Threading.Thread.Sleep(10);
                MessageBox.Show($"Ты не справился за {tenthsOfSecondsElapsed / 10} сек , все тюрма.");
                System.Threading.Thread.Sleep(10);
                MessageBox.Show($"Ты не справился за {tenthsOfSecondsElapsed / 10} сек , все тюрма.");
                System.Threading.Thread.Sleep(10);
                MessageBox.Show($"Ты не справился за {tenthsOfSecondsElapsed / 10} сек , все тюрма.");
                System.Threading.Thread.Sleep(10);
                MessageBox.Show($"Ты не справился за {tenthsOfSecondsElapsed / 10} сек , все тюрма.");
                System.Threading.Thread.Sleep(10);
                MessageBox.Show($"Ты не справился за {tenthsOfSecondsElapsed / 10} сек , все тюрма.");
                System.Threading.Thread.Sleep(10);
                MessageBox.Show($"Ты не справился за {tenthsOfSecondsElapsed / 10} сек , все тюрма.");
                System.Threading.Thread.Sleep(10);
                MessageBox.Show($"Ты не справился за {tenthsOfSecondsElapsed / 10} сек , все тюрма.");
                System.Threading.Thread.Sleep(10);
                MessageBox.Show($"Ты не справился за {tenthsOfSecondsElapsed / 10} сек , все тюрма.");
                // This blocks the UI thread for 2000 ms before the new round is dealt.
                System.Threading.Thread.Sleep(2000);
                SetUpGame();
            }
        }

        private void SetUpGame()
        {
            // Create a list of 8 emojis that there will be matches for.
            List<string> animalEmoji = new List<string>()
            {
                "🐷", "🐷",
                "🦒", "🦒",
                "🐢", "🐢",
                "🐏", "🐏",
                "🐩", "🐩",
                "😶", "😶",
                "🐵", "🐵",
                "🐣", "🐣",
              
            };

            // Create a random number generator to pick emojis from the list randomly
            Random random = new Random();

            // Loop through all of the text blocks in the Grid and pick an animal emoji for each one and get rid of them from animal emoji list
            foreach (TextBlock textBlock in mainGrid.Children.OfType<TextBlock>())
            {
                // Dealing stops once all sixteen emoji are used, and any further text blocks keep
                // their old text.
                if (animalEmoji.Count == 0)
                {
                    break;
                }
                // Random.Next(count) returns 0 to count-1. Removing the chosen item at 135 means
                // each list entry is used once, so every pair lands on exactly two blocks.
                int index = random.Next(animalEmoji.Count);
                string nextEmoji = animalEmoji[index];
                textBlock.Text = nextEmoji;
                // This shows tiles that were hidden as matches in the previous round again.
                textBlock.Visibility = Visibility.Visible;
                animalEmoji.RemoveAt(index);
            }

            // Ticks run on the UI thread only after this method returns, so zeroing the counters
            // after Start still comes before the first tick.
            timer.Start();
            tenthsOfSecondsElapsed = 0;
            matchesFound = 0;
            // This clears a half-finished pair left from the previous round.
            findingMatch = false;
        }
        private void TextBlock_MouseDown_2(object sender, MouseButtonEventArgs e)
        {
            TextBlock textBlock = sender as TextBlock;
            if (findingMatch == false)
            {
                // The first click of a pair hides the tile and remembers it for comparison.
                textBlock.Visibility = Visibility.Hidden;
                lastTextBlockClicked = textBlock;
                findingMatch = true;
            }
            else if (textBlock.Text == lastTextBlockClicked.Text)
            {
                // Tiles match by emoji text. The remembered tile is already hidden, so both now
                // stay hidden.
                matchesFound++;
                textBlock.Visibility = Visibility.Hidden;
                findingMatch = false;
            }
            else
            {
                // On a mismatch the first tile reappears. The second tile was never hidden, so
                // both are visible and the next click starts a new pair.
                lastTextBlockClicked.Visibility = Visibility.Visible;
                findingMatch = false;
            }
        }

        private void TimeTextBlock_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // A click on the clock starts a new round only once all eight pairs are found.
            if (matchesFound == 8)
            {
                SetUpGame();
            }
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            // Shutdown ends the whole application, not just this window.
            Application.Current.Shutdown();
        }
    }
}
