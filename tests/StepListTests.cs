/*
 * Runs the step list against a simulated supply in auto mode, with pause, continue and stop, and
 * in manual mode, then compares the voltages written to C1. The start and stop boxes count rows
 * from 1, so a range of 2 to 3 applies the 4 V and 5 V rows.
 */
using System.Windows.Forms;
using Xunit;
using 数控电源上位机;

namespace Tests
{
    public class StepListTests
    {
        /// <summary>Rows 1-3 at 3, 4, 5 V and 1 A, each held for the delay; the boxes as given.</summary>
        static UserPage2 Steps(string delay, string cycles, string start, string stop)
        {
            App.Click(Class1.form1.label3);
            UserPage2 page = Class1.form1.userPage2;
            for (int i = 0; i < 3; i++)
            {
                // Voltages are written as text with two decimals ("3.00" to "5.00"), the format
                // the grid already uses.
                page.dataGridView1.Rows[i].Cells[1].Value = (i + 3).ToString("F2");
                page.dataGridView1.Rows[i].Cells[3].Value = delay;
            }
            App.Type(page.userSelectBox21, cycles);
            App.Type(page.userSelectBox22, start);
            App.Type(page.userSelectBox23, stop);
            return page;
        }

        [Fact]
        public void AutoModeAppliesTheRangeForEachCycleThenEnds()
        {
            App.Run(() =>
            {
                App.Start();
                using (Supply supply = App.Connect())
                {
                    UserPage2 page = Steps("0.3", "2", "1", "3");
                    supply.Clear();
                    App.Click(page.userButton16.button1);
                    Assert.True(Class1.scanStatus);
                    Assert.True(App.Pump(() => Class1.scanStatus == false, 5000));
                    // A further 300 ms wait shows that nothing is written after the run ends.
                    App.Pump(() => false, 300);
                    Assert.Equal(new[] { 3f, 4f, 5f, 3f, 4f, 5f }, supply.Writes("C1"));
                    Assert.Equal(new[] { 1f, 1f, 1f, 1f, 1f, 1f }, supply.Writes("C2"));
                    // label6 and label7 end on the last row and the cycle count, and the ● marks
                    // the row reached.
                    Assert.Equal("3", page.label6.Text);
                    Assert.Equal("2", page.label7.Text);
                    Assert.Equal("●", page.dataGridView1.Rows[2].Cells[4].Value);
                }
            });
        }

        [Fact]
        public void ARunHoldsOnPauseGoesOnWithContinueAndEndsOnStop()
        {
            App.Run(() =>
            {
                App.Start();
                using (Supply supply = App.Connect())
                {
                    UserPage2 page = Steps("0.5", "1", "1", "3");
                    supply.Clear();
                    App.Click(page.userButton16.button1);
                    // Pause comes right after start, so only the first row is applied during the
                    // 1200 ms wait.
                    App.Click(page.userButton17.button1);
                    App.Pump(() => false, 1200);
                    Assert.Equal(new[] { 3f }, supply.Writes("C1"));

                    App.Click(page.userButton18.button1);
                    Assert.True(App.Pump(() => supply.Writes("C1").Count == 2));
                    // Stop clears scanStatus at once, and the later wait shows the 5 V row is
                    // never sent.
                    App.Click(page.userButton19.button1);
                    Assert.False(Class1.scanStatus);
                    App.Pump(() => false, 1200);
                    Assert.Equal(new[] { 3f, 4f }, supply.Writes("C1"));
                }
            });
        }

        [Fact]
        public void ManualModeStepsThroughTheRangeAndStopGoesBackToItsStart()
        {
            App.Run(() =>
            {
                App.Start();
                using (Supply supply = App.Connect())
                {
                    UserPage2 page = Steps("1", "1", "2", "3");
                    // Manual mode hides the auto start button and shows the step button.
                    App.Click(page.userButton15.button1);
                    Assert.True(page.userButton112.Visible && !page.userButton16.Visible);
                    supply.Clear();
                    App.Click(page.userButton112.button1);
                    App.Click(page.userButton112.button1);
                    App.Click(page.userButton112.button1);
                    App.Click(page.userButton111.button1);
                    App.Click(page.userButton112.button1);
                    // Five clicks yield four writes: 4 and 5 over the range, then 4 twice as the
                    // run returns to its first row.
                    Assert.True(App.Pump(() => supply.Writes("C1").Count == 4));
                    Assert.Equal(new[] { 4f, 5f, 4f, 4f }, supply.Writes("C1"));
                }
            });
        }
    }
}
