/*
 * Sets up a three-run reboot test from the Script Sender page, waits on the NAS until its run
 * counter reaches 3, checks the mission, the flash script and the log, then removes the script and
 * checks the flash is clear.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace ZENRATEC_Testing_Assistant.Tests
{
    public class ScriptSenderTests
    {
        /// <summary>
        /// Mounts the flash config partition only long enough to list its files.
        /// </summary>
        const string Flash = "mount /dev/sdx6 /tmp/config; ls /tmp/config; umount /tmp/config";

        [Fact]
        public void Restart_test_is_set_up_on_the_flash_runs_its_reboots_and_is_removed()
        {
            FormRun run = new FormRun();
            run.Run(Job(), seconds: 120);

            IEnumerable<Func<bool>> Job()
            {
                // Resets the counter so the wait below can only pass through this test's reboots.
                run.Nas("setcfg RSP RUN_COUNT 0");
                run.Page("Script Sender");
                run.Get<ComboBox>("test_mode").Text = "Manual";
                run.Get<ComboBox>("the_mission").Text = "reboot_test";
                run.Get<NumericUpDown>("test_times").Value = 3;
                run.Get<Control>("log_usb").Text = "/mnt/HDA_ROOT/.logs";
                run.Click("button5");
                Assert.Equal("Rebooting NAS...", run.Text("status"));
                // test_times 3 yields RUN_COUNT 3 and a log line for run 3 of 3.
                yield return () => FormRun.Ssh("getcfg RSP RUN_COUNT") == "3\n";
                Assert.Equal("reboot_test\n", FormRun.Ssh("getcfg RSP MISSION"));
                Assert.Contains("restart_test.sh", FormRun.Ssh(Flash));
                Assert.Contains("reboot_test run 3 of 3", FormRun.Ssh("cat /mnt/HDA_ROOT/.logs/restart_test.log"));

                run.Click("button4");
                Assert.Equal("Remove succeed.", run.Text("status"));
                string flash = FormRun.Ssh(Flash);
                Assert.DoesNotContain("restart_test.sh", flash);
                Assert.DoesNotContain("autorun.sh", flash);
            }
        }
    }
}
