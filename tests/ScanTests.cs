/*
 * Runs the voltage and current scan panels against a simulated supply and checks the setpoints the
 * supply receives. Each test fills the scan boxes through Boxes and empties the supply's log with
 * Clear. It then clicks a run button and waits with App.Pump until that button's Status is true,
 * then compares the logged values. C1 writes carry voltages and C2 writes carry currents. The last
 * test checks that a run is refused while another scan is active.
 */
using System.Linq;
using Xunit;
using 数控电源上位机;

namespace Tests
{
    public class ScanTests
    {
        /// <summary>
        /// Clicks label3 to open the scan page, then types values[i] into boxes[i]. Callers may
        /// pass fewer than ten values, and the later boxes keep what they held.
        /// </summary>
        static UserPage5 Boxes(params string[] values)
        {
            App.Click(Class1.form1.label3);
            UserPage5 page = Class1.form1.userPage5;
            // The array order fixes what each value means, not the field numbers. Value 0 is the
            // current held during a voltage scan, and values 1 to 3 are that scan's start, stop
            // and step. Value 5 is the voltage held during a current scan, and values 6 to 8 are
            // its start, stop and step. Values 4 and 9 are 0.2 or 0.1 where a scan must finish
            // within the pump, and 5 where it must still be running.
            UserSelectBox2[] boxes = { page.userSelectBox21, page.userSelectBox22, page.userSelectBox24, page.userSelectBox23, page.userSelectBox25,
                page.userSelectBox210, page.userSelectBox29, page.userSelectBox28, page.userSelectBox27, page.userSelectBox26 };
            for (int i = 0; i < values.Length; i++)
            {
                App.Type(boxes[i], values[i]);
            }
            return page;
        }

        /// <summary>
        /// Float steps such as 3 - 0.4 are not exact, so each value only needs to lie within 0.0001
        /// of its expectation. The count is checked first because Zip stops at the shorter list.
        /// </summary>
        static void Near(float[] expected, System.Collections.Generic.List<float> actual)
        {
            Assert.Equal(expected.Length, actual.Count);
            Assert.All(expected.Zip(actual, (e, a) => e - a), d => Assert.InRange(d, -0.0001f, 0.0001f));
        }

        [Fact]
        public void VoltageScanStepsFromStartToStopAtTheHeldCurrentThenEnds()
        {
            App.Run(() =>
            {
                App.Start();
                using (Supply supply = App.Connect())
                {
                    UserPage5 page = Boxes("1", "1", "3", "0.5", "0.2");
                    supply.Clear();
                    App.Click(page.userButton22.button1);
                    Assert.Equal("停止", page.userButton22.button1.Text);
                    Assert.True(App.Pump(() => page.userButton22.Status, 5000));
                    Assert.Equal("运行", page.userButton22.button1.Text);
                    Assert.False(Class1.scanStatus);
                    // From 1 to 3 by 0.5 gives (3 - 1) / 0.5 + 1 = 5 voltages, each sent with the
                    // held current of 1.
                    Near(new[] { 1f, 1.5f, 2f, 2.5f, 3f }, supply.Writes("C1"));
                    Near(new[] { 1f, 1f, 1f, 1f, 1f }, supply.Writes("C2"));
                }
            });
        }

        [Fact]
        public void CurrentScanStepsFromStartToStopAtTheHeldVoltageThenEnds()
        {
            App.Run(() =>
            {
                App.Start();
                using (Supply supply = App.Connect())
                {
                    UserPage5 page = Boxes("1", "1", "3", "0.5", "0.2", "5", "0.2", "1", "0.2", "0.2");
                    supply.Clear();
                    App.Click(page.userButton21.button1);
                    Assert.True(App.Pump(() => page.userButton21.Status, 5000));
                    Near(new[] { 0.2f, 0.4f, 0.6f, 0.8f, 1f }, supply.Writes("C2"));
                    Near(new[] { 5f, 5f, 5f, 5f, 5f }, supply.Writes("C1"));
                }
            });
        }

        [Fact]
        public void AScanEndsOnItsStopAndAStepOfZeroAppliesTheStartOnce()
        {
            App.Run(() =>
            {
                App.Start();
                using (Supply supply = App.Connect())
                {
                    UserPage5 page = Boxes("1", "3", "2", "0.4", "0.1");
                    supply.Clear();
                    App.Click(page.userButton22.button1);
                    Assert.True(App.Pump(() => page.userButton22.Status, 5000));
                    // Descending from 3 by 0.4 gives 3, 2.6 and 2.2. The next step, 1.8, would
                    // pass the stop, so 2 is written and the scan ends.
                    Near(new[] { 3f, 2.6f, 2.2f, 2f }, supply.Writes("C1"));

                    // Four values are typed, so the fifth box keeps 0.1 from the run above.
                    Boxes("1", "3", "2", "0");
                    supply.Clear();
                    App.Click(page.userButton22.button1);
                    Assert.True(App.Pump(() => page.userButton22.Status, 5000));
                    Near(new[] { 3f }, supply.Writes("C1"));
                }
            });
        }

        [Fact]
        public void OnlyOneRunAtATimeAndStopEndsIt()
        {
            App.Run(() =>
            {
                App.Start();
                App.Click(Class1.form1.label3);
                App.Click(Class1.form1.userPage5.userButton22.button1);
                Assert.Equal("未连接设备", App.Prompt());
                using (Supply supply = App.Connect())
                {
                    UserPage5 page = Boxes("1", "1", "3", "0.5", "5", "5", "0.2", "1", "0.2", "5");
                    App.Click(page.userButton21.button1);
                    // Clearing after the current scan starts drops its first writes, so the empty
                    // C1 check concerns only the two refused starts.
                    supply.Clear();
                    App.Click(page.userButton22.button1);
                    Assert.Equal("电流扫描运行中", App.Prompt());
                    App.Click(Class1.form1.userPage2.userButton16.button1);
                    Assert.Equal("电流扫描运行中", App.Prompt());
                    Assert.Empty(supply.Writes("C1"));

                    App.Click(page.userButton21.button1);
                    Assert.False(Class1.scanStatus);
                    Assert.Equal("运行", page.userButton21.button1.Text);
                    App.Click(page.userButton22.button1);
                    // With the current scan stopped, the voltage scan starts. The final click on
                    // the same button turns it off again.
                    Assert.True(supply.Received("F1 B1 C1"));
                    App.Click(Class1.form1.userPage2.userButton16.button1);
                    Assert.Equal("电压扫描运行中", App.Prompt());
                    App.Click(page.userButton22.button1);
                }
            });
        }
    }
}
