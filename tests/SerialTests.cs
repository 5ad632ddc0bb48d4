/*
 * Tests the serial link to a simulated supply, covering the connect handshake, the displayed
 * readings, output switching and disconnecting. It also covers a supply that stops answering, a
 * device built with another address, and a port that cannot open. The last three tests bypass the
 * port: they build raw frames with Frame and hand them to SerialData.setData, then check how each
 * register lands on the form controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using 数控电源上位机;

namespace Tests
{
    public class SerialTests
    {
        [Fact]
        public void ConnectsShowsReadingsSwitchesTheOutputAndDisconnects()
        {
            App.Run(() =>
            {
                App.Start();
                using (Supply supply = App.Connect())
                {
                    UserPage4 page = Class1.form1.userPage4;
                    // Frames[0] is the first frame the supply saw, so the connect request must
                    // precede any other traffic.
                    Assert.Equal("F1 C1 00 01 01 02", supply.Frames[0]);
                    Assert.True(supply.Received("F1 B0 00 01 01 02"));
                    Assert.Equal("连接成功", page.label2.Text);
                    Assert.Equal("断开连接", page.userButton21.button1.Text);
                    // Model name and mode arrive after the connection, so the test pumps until
                    // both are shown.
                    Assert.True(App.Pump(() => page.userButton19.ButtonText == "SIM-PSU" && page.label1.Text == "恒压"));
                    Assert.Equal("24.00V", page.userButton113.ButtonText);
                    // 25 °C converts to 25 × 9 / 5 + 32 = 77 °F.
                    Assert.Equal("25℃", page.userButton117.ButtonText);
                    Assert.Equal("77℉", page.userButton118.ButtonText);

                    App.Click(page.userButton22.button1);
                    Assert.True(supply.Received("F1 B1 DB 01 01 DD"));
                    // The power reading is 5.00 V × 0.500 A = 2.50 W.
                    Assert.True(App.Pump(() => page.userButton116.ButtonText == "2.50W"), page.userButton116.ButtonText);
                    Assert.Equal("5.00V", page.userButton114.ButtonText);
                    Assert.Equal("0.500A", page.userButton115.ButtonText);
                    Assert.Equal("关闭", page.userButton22.button1.Text);

                    App.Click(page.userButton21.button1);
                    Assert.True(supply.Received("F1 C1 00 01 00 01"));
                    Assert.Equal("联机", page.userButton21.button1.Text);
                    Assert.False(Serial.IsOpen);
                }
            });
        }

        [Fact]
        public void ASupplyThatGoesAwayResetsTheConnection()
        {
            App.Run(() =>
            {
                App.Start();
                using (Supply supply = App.Connect())
                {
                    UserPage4 page = Class1.form1.userPage4;
                    // Once the supply stops, the link is expected to reset by itself within 2000
                    // ms.
                    supply.Stop();
                    Assert.True(App.Pump(() => page.userButton21.button1.Text == "联机", 2000));
                    App.Click(page.userButton22.button1);
                    Assert.Equal("未连接设备", App.Prompt());

                    // A supply with another address on the same port is not taken for the one that left.
                    using (Supply other = new Supply(2))
                    {
                        App.Click(page.userButton21.button1);
                        Assert.True(other.Received("F1 C1 00 01 01 02"));
                        // A condition that is never true makes Pump wait the full 500 ms, which
                        // gives a late reply time to arrive.
                        App.Pump(() => false, 500);
                        Assert.False(Serial.IsOpen);
                        App.Click(page.userButton22.button1);
                        Assert.DoesNotContain(other.Frames, f => f.StartsWith("F1 B1 DB"));
                    }
                }
            });
        }

        [Fact]
        public void WrongAddressOrAPortThatCannotOpenGivesNoConnection()
        {
            App.Run(() =>
            {
                App.Start();
                UserPage4 page = Class1.form1.userPage4;
                // The port name is added to the list so it can be selected, though the port cannot
                // be opened.
                page.userSelectBox11.Items.Add("/dev/ttyUSB8");
                page.userSelectBox11.SelectedItem = "/dev/ttyUSB8";
                App.Click(page.userButton21.button1);
                Assert.Equal("连接失败", App.Prompt());
                Assert.Equal("联机", page.userButton21.button1.Text);

                using (Supply supply = new Supply(2))
                {
                    // The simulated supply's own port is selected, but the device answers with the
                    // other address.
                    page.userSelectBox11.Items.Add(Supply.Link);
                    page.userSelectBox11.SelectedItem = Supply.Link;
                    App.Click(page.userButton21.button1);
                    Assert.True(supply.Received("F1 C1 00 01 01 02"));
                    App.Pump(() => false, 500);
                    Assert.NotEqual("连接成功", page.label2.Text);
                    App.Click(page.userButton22.button1);
                    Assert.Equal("未连接设备", App.Prompt());
                    Assert.DoesNotContain(supply.Frames, f => f.StartsWith("F1 B1 DB"));
                }
            });
        }

        /// <summary>
        /// Builds an incoming frame as f0 a1, then register, payload length, payload, and a
        /// checksum that is the low byte of register + length + payload sum. For example,
        /// Frame(0xdc, {2}) gives f0 a1 dc 01 02 df, because 0xdc + 1 + 2 = 0xdf.
        /// </summary>
        static byte[] Frame(byte register, byte[] payload)
        {
            List<byte> frame = new List<byte> { 0xf0, 0xa1, register, (byte)payload.Length };
            frame.AddRange(payload);
            frame.Add((byte)(register + payload.Length + payload.Sum(b => b)));
            return frame.ToArray();
        }

        [Fact]
        public void SeveralFramesInOneChunkAreAllApplied()
        {
            App.Run(() =>
            {
                App.Start();
                // Three frames arrive in a single chunk, and each one's value must reach its
                // control.
                SerialData.setData(Frame(0xc0, BitConverter.GetBytes(12.5f)).Concat(Frame(0xc4, BitConverter.GetBytes(40f))).Concat(Frame(0xdd, new byte[] { 0 })).ToArray());
                Assert.Equal("12.50V", Class1.form1.userPage4.userButton113.ButtonText);
                Assert.Equal("40℃", Class1.form1.userPage4.userButton117.ButtonText);
                Assert.Equal("恒流", Class1.form1.userPage4.label1.Text);
            });
        }

        [Fact]
        public void ReadAllPutsEachRegisterOnItsControl()
        {
            App.Run(() =>
            {
                App.Start();
                // 139 bytes end exactly after the float at offset 135. Untouched bytes stay zero.
                byte[] payload = new byte[139];
                Action<int, float> put = (offset, value) => BitConverter.GetBytes(value).CopyTo(payload, offset);
                put(0, 23.5f); put(4, 6f); put(8, 0.7f);
                put(76, 21f); put(80, 4.5f); put(84, 90f); put(88, 70f); put(92, 9f);
                payload[96] = 5; payload[98] = 1; put(99, 1.25f); put(103, 2.5f);
                put(111, 30f); put(115, 6f); put(119, 31f); put(123, 6.1f); put(127, 150f); put(131, 95f); put(135, 19f);
                SerialData.setData(Frame(0xff, payload));

                UserPage12 limits = Class1.form2.userPage12;
                // The floats at 76, 80, 84, 88 and 92 land on boxes 21, 22, 25, 23 and 24 in that
                // order. The floats from 115 to 135 set the same boxes' maxima.
                Assert.Equal(new[] { 21f, 4.5f, 90f, 70f, 9f }, new[] { limits.userSelectBox21, limits.userSelectBox22, limits.userSelectBox25, limits.userSelectBox23, limits.userSelectBox24 }.Select(b => b.data.Value));
                Assert.Equal(new[] { 31f, 6.1f, 150f, 95f, 19f }, new[] { limits.userSelectBox21, limits.userSelectBox22, limits.userSelectBox25, limits.userSelectBox23, limits.userSelectBox24 }.Select(b => b.MaxValue));
                Assert.Equal("23.50V", Class1.form1.userPage4.userButton113.ButtonText);
                Assert.Equal("6.00V", Class1.form1.userPage1.userSelectBox21.InputText);
                Assert.Equal("0.700A", Class1.form1.userPage1.userSelectBox22.InputText);
                Assert.Equal(30f, Class1.form1.userPage1.userSelectBox21.MaxValue);
                Assert.Equal("5", Class1.form1.userPage3.userSelectBox21.InputText);
                Assert.Equal("1.250Ah", Class1.form1.userPage3.userButton17.ButtonText);
                Assert.Equal("2.500Wh", Class1.form1.userPage3.userButton18.ButtonText);
                Assert.Equal("关闭", Class1.form1.userPage3.userButton19.button1.Text);
            });
        }

        [Fact]
        public void AProtectionTripShowsItsMessageAndLight()
        {
            App.Run(() =>
            {
                App.Start();
                // Register 0xdc with value 2 yields the overcurrent (过流保护) message and light.
                SerialData.setData(Frame(0xdc, new byte[] { 2 }));
                Assert.Equal("过流保护，已断开输出", Class1.form1.userPage4.label2.Text);
                Assert.Equal("过流保护", Class1.form1.userPage4.label14.Text);
            });
        }
    }
}
