/*
 * Drives the Schedule NAS page end to end: two rows are added and tested over SSH, the first runs
 * as an update mission until done, and a fresh form reloads the saved list. The saved database is
 * deleted first and last so rows and numbering start empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZENRATEC_Testing_Assistant.Tests
{
    public class ScheduleTests
    {
        /// <summary>
        /// Flattens a row into its texts; entry 0 is the item's own text, the row number.
        /// </summary>
        static string[] Row(ListViewItem row)
        {
            return row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        [Fact]
        public void Rows_are_saved_tested_and_the_update_mission_is_watched_to_completion()
        {
            File.Delete("Libs/schedule_nas_list.db");
            FormRun run = new FormRun();
            run.Run(Job(), seconds: 120);

            // Code after each yield runs only when FormRun advances the iterator again, so the
            // yielded condition marks a wait inside the job.
            IEnumerable<Func<bool>> Job()
            {
                run.Page("Schedule NAS");
                ListView list = run.Get<ListView>("schedule_nas_list");
                run.Get<Control>("schedule_ip").Text = FormRun.NasIp;
                run.Get<Control>("schedule_pwd").Text = FormRun.NasPassword;
                run.Get<ComboBox>("schedule_update").Text = "Manual";
                run.Get<Control>("schedule_fwver").Text = "4.3.5";
                run.Get<DateTimePicker>("schedule_build").Value = DateTime.Today;
                run.Get<ComboBox>("schedule_initial").Text = "Yes";
                run.Click("schedule_add");
                run.Get<Control>("schedule_ip").Text = "127.0.0.3";
                run.Get<ComboBox>("schedule_update").Text = "No";
                run.Click("schedule_add");
                // Column 3 joins the version and build date as version-yyyyMMdd; status column 6
                // starts at Ready and counter column 7 at 0.
                Assert.Equal(new[] { "1", FormRun.NasIp, FormRun.NasPassword, "4.3.5-" + DateTime.Today.ToString("yyyyMMdd"), "Yes", "No", "Ready", "0" }, Row(list.Items[0]));

                run.Click("schedule_test_checked");
                Assert.Equal("Connect Scuueed.", list.Items[0].SubItems[6].Text);
                Assert.Equal("SSH Connect Failed, Please Check SSH Setting.", list.Items[1].SubItems[6].Text);

                // Only the reachable first row stays checked, so the mission runs on it alone; its
                // counter reads 1 while running and 0 once done.
                list.Items[1].Checked = false;
                run.Get<DateTimePicker>("schedule_exe_date").Value = DateTime.Today;
                run.Call("really_go_start");
                Assert.Equal("1", list.Items[0].SubItems[7].Text);
                // The NAS stores the pending update as date-version, with the shell's trailing
                // newline.
                Assert.Equal(DateTime.Today.ToString("yyyyMMdd") + "-4.3.5\n", run.Nas("getcfg schedule_nas update"));
                yield return () => list.Items[0].SubItems[6].Text == "Mission Completed.";
                Assert.Equal("0", list.Items[0].SubItems[7].Text);
                Assert.Equal("4.3.5\n", FormRun.Ssh("getcfg System Version"));
                Assert.Equal("Yes\n", FormRun.Ssh("getcfg schedule_nas initialized"));
            }

            // A form without login rebuilds both rows from disk; row 2 shows No for its version
            // because its update mode was No.
            FormRun again = new FormRun();
            again.Run(delegate
            {
                ListView list = again.Get<ListView>("schedule_nas_list");
                Assert.Equal(2, list.Items.Count);
                Assert.Equal(new[] { "2", "127.0.0.3", FormRun.NasPassword, "No", "Yes", "No", "Ready", "0" }, Row(list.Items[1]));
            }, login: false);
            File.Delete("Libs/schedule_nas_list.db");
        }
    }
}
