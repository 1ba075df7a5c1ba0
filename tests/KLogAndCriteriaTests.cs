/*
 * Feeds the KLog Analyzer a made-up kernel log and reads its result dialog. It also applies SMART
 * criteria, deletes one, saves them and reloads them in a new form. Answer copies the result
 * ListBox and returns false, so FormRun cancels the result dialog. Every other dialog gets the log
 * path through OpenFile. Neither test logs in, and each one removes the files it depends on.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZENRATEC_Testing_Assistant.Tests
{
    public class KLogAndCriteriaTests
    {
        [Fact]
        public void KLog_Analyzer_groups_counts_and_leaves_out_excluded_and_partial_words()
        {
            string log = Path.GetFullPath("made_up_klog.log");
            // The line before the marker should be ignored. The hot-added and EXT4 lines hold
            // words that are expected not to count. Duplicate lines are expected to be grouped
            // with a count.
            File.WriteAllLines(log, new[]
            {
                "[    1.0] sd 0:0:0:0: [sda] I/O error before the log starts",
                "===== [ KERNEL LOG ] =====",
                "[   10.1] sd 0:0:0:0: [sda] I/O error, dev sda, sector 100",
                "[   11.2] sd 0:0:0:0: [sda] I/O error, dev sda, sector 100",
                "[   12.0] ata1: hard resetting link",
                "[   13.0] usb 1-1: hot-added device I/O error",
                "[   14.0] EXT4-fs errors detected",
                "[   15.0] ata2.00: failed command: READ ^ QUEUED",
                "[   15.1] ata2.00: failed command: READ ^ QUEUED",
                "[   16.0] [sda] I/O error",
            });
            FormRun run = new FormRun();
            List<string> result = null;
            run.Answer = dialog =>
            {
                ListBox lines = dialog.Controls.OfType<ListBox>().FirstOrDefault();
                if (lines != null)
                {
                    result = lines.Items.Cast<string>().ToList();
                    return false;
                }
                return FormRun.OpenFile(dialog, log);
            };
            run.Run(delegate
            {
                ListView tools = run.Get<ListView>("quick_tool_list");
                tools.Items.Cast<ListViewItem>().First(i => i.Text == "KLog Analyzer").Selected = true;
                // Activation is invoked directly, as a double-click on the tool would trigger it.
                run.Call("quick_tool_list_ItemActivate", tools, System.EventArgs.Empty);
            }, login: false);

            // A non-null result shows that the result dialog opened at all.
            Assert.NotNull(result);
            // Three disk errors: the sector-100 line twice, plus the bare [sda] line once.
            Assert.Equal("Disk Error Found: 3", result[0]);
            Assert.Equal("SATA Link Found: 1", result[1]);
            // "errors" in the EXT4 line must not count as a file-system hit.
            Assert.Equal("File System Found: 0", result[2]);
            Assert.Contains("[ Disk Error ]", result);
            Assert.Contains("sd 0:0:0:0: [sda] I/O error, dev sda, sector 100 -- Count: 2", result);
            Assert.Contains("[sda] I/O error -- Count: 1", result);
            Assert.Contains("ata2.00: failed command: READ Count:  QUEUED -- Count: 2", result);
            Assert.Contains("ata1: hard resetting link -- Count: 1", result);
            Assert.DoesNotContain(result, l => l.Contains("hot-added") || l.Contains("EXT4") || l.Contains("before the log"));
        }

        [Fact]
        public void Smart_criteria_apply_change_delete_and_save_survive_a_restart()
        {
            // Start without a saved database, so only the rows applied here exist.
            File.Delete("Libs/smart_criteria.db");
            FormRun run = new FormRun();
            run.Run(delegate
            {
                run.Get<NumericUpDown>("smart_set_id").Value = 5;
                run.Get<NumericUpDown>("smart_set_value").Value = 10;
                run.Click("smart_set_apply");
                run.Get<NumericUpDown>("smart_set_id").Value = 197;
                // Id 197 is applied with the same value of 10, adding a second row.
                run.Click("smart_set_apply");
                run.Get<NumericUpDown>("smart_set_id").Value = 5;
                run.Get<NumericUpDown>("smart_set_value").Value = 36;
                run.Get<NumericUpDown>("smart_set_raw").Value = 2;
                // Applying id 5 again must replace its row, because only one row with 36 and 2
                // survives.
                run.Click("smart_set_apply");
                ListView criteria = run.Get<ListView>("smart_criteria");
                // Reading Handle forces the ListView's window to be created before an item is
                // selected.
                System.IntPtr handle = criteria.Handle;
                // Rows are looked up by their id as the item key.
                criteria.Items["197"].Selected = true;
                run.Click("smart_set_del");
                run.Click("smart_set_save");
            }, login: false);
            Assert.Equal(new[] { "Saved." }, run.Messages);

            FormRun again = new FormRun();
            again.Run(delegate
            {
                // A fresh form must load exactly the single saved row.
                ListViewItem row = again.Get<ListView>("smart_criteria").Items.Cast<ListViewItem>().Single();
                Assert.Equal(new[] { "5", "36", "2" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            }, login: false);
            File.Delete("Libs/smart_criteria.db");
        }
    }
}
