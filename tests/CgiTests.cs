/*
 * Drives the CGI Command page of the real form through FormRun, logged in to the NAS unless told
 * otherwise. Each test checks results in three places: shell output from Nas, control texts read
 * by reflection, and FormRun.Messages. Messages holds the message box texts in the order FormRun
 * closed them. Dialogs other than message boxes go to Answer, and when Answer returns false
 * FormRun cancels them. The third test runs without a login and works only on local files.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZENRATEC_Testing_Assistant.Tests
{
    public class CgiTests
    {
        [Fact]
        public void Mission_runs_on_the_NAS_with_its_prompt_and_an_unknown_one_runs_nothing()
        {
            FormRun run = new FormRun();
            // Only the extra-info prompt is answered. Confirm types "hello" into its first input
            // box, and the second report repeats that text as its Comment.
            run.Answer = dialog =>
            {
                if (dialog.Text != "Additional Info Require") return false;
                FormRun.Confirm(dialog, "hello");
                return true;
            };
            run.Run(delegate
            {
                // Removing the command file first means the later check shows that the unknown
                // mission wrote nothing, rather than finding a file left from an earlier run.
                run.Nas("rm -f /tmp/QNAPTACGICommand");
                run.Get<Control>("cgi_mission").Text = "No Such Mission";
                run.Click("cgi_go");
                // The shell prints "no" only when the file is absent. Nas returns the raw output,
                // trailing newline included.
                Assert.Equal("no\n", run.Nas("[ -e /tmp/QNAPTACGICommand ] && echo yes || echo no"));

                run.Get<Control>("cgi_mission").Text = "Create Shared Folder";
                // Choosing this mission is expected to set the range to 1..3, which the report
                // echoes as "Create = 1 - 3".
                Assert.Equal(1, run.Get<NumericUpDown>("cgi_start").Value);
                Assert.Equal(3, run.Get<NumericUpDown>("cgi_end").Value);
                run.Click("cgi_go");
            });
            // Index 0 is the unknown mission's refusal and index 1 is the known mission's report,
            // because Messages keeps the order in which the boxes opened.
            Assert.Equal("Sorry, Can not found CGI Command!", run.Messages[0]);
            Assert.Contains("Create = 1 - 3", run.Messages[1]);
            Assert.Contains("Comment = hello", run.Messages[1]);
            Assert.Contains("CGI = folder.cgi", run.Messages[1]);
        }

        [Fact]
        public void Running_mission_is_interrupted()
        {
            FormRun run = new FormRun();
            run.Run(delegate
            {
                run.Page("CGI Command");
                run.Get<Control>("cgi_mission").Text = "Create User";
                // An end of 5000 keeps the mission running long enough for the 3-second timer to
                // find the interrupt button shown.
                run.Get<NumericUpDown>("cgi_end").Value = 5000;
                // A Windows Forms timer ticks on the UI thread, so this tick can only run while
                // cgi_go's handler lets messages through, which means the interrupt lands mid-run.
                Timer interrupt = new Timer { Interval = 3000 };
                interrupt.Tick += delegate
                {
                    // The timer is disabled first so that it clicks only once, even if the handler
                    // keeps pumping messages.
                    interrupt.Enabled = false;
                    Assert.True(run.Get<Control>("btnInterruptCommand").Visible);
                    run.Click("btnInterruptCommand");
                };
                interrupt.Enabled = true;
                run.Click("cgi_go");
            });
            Assert.Equal(new[] { "The CGI Command is Interrupted." }, run.Messages);
        }

        [Fact]
        public void Mission_tree_picks_a_mission_and_update_takes_only_a_newer_list()
        {
            // The source folder gets a v0 copy of the shipped v1 list, so the first update finds
            // nothing newer than v1.
            string source = Path.GetFullPath("mission_source");
            Directory.CreateDirectory(source);
            string[] list = File.ReadAllLines("Configs/cgi_mission_list_v1.txt");
            File.WriteAllLines(Path.Combine(source, "cgi_mission_list_v0.txt"), list);
            FormRun run = new FormRun();
            run.Answer = dialog =>
            {
                // Only the mission-tree dialog holds a TreeView. Any other dialog returns false
                // and is cancelled.
                TreeView tree = dialog.Controls.OfType<TreeView>().FirstOrDefault();
                if (tree == null) return false;
                tree.SelectedNode = tree.Nodes["User"].Nodes.Cast<TreeNode>().First(n => n.Text == "Create User");
                dialog.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                run.Run(delegate
                {
                    run.Click("btnShowMissionTree");
                    Assert.Equal("Create User", run.Text("cgi_mission"));
                    Assert.Equal("user", run.Text("cgi_name"));

                    run.Get<Control>("cgi_mission_source").Text = source;
                    run.Click("cgi_update");
                    Assert.EndsWith("cgi_mission_list_v1.txt", run.Text("label41"));
                    // The v2 list is v1 with its first mission renamed, so the reloaded
                    // cgi_cmd_list shows that v2 was really read.
                    File.WriteAllLines(Path.Combine(source, "cgi_mission_list_v2.txt"), new[] { list[0].Replace("Create Shared Folder", "Create Newer Folder") }.Concat(list.Skip(1)));
                    run.Click("cgi_update");
                    Assert.Equal(Path.Combine("Configs", "cgi_mission_list_v2.txt"), run.Text("label41"));
                    Assert.Contains(run.Get<string[]>("cgi_cmd_list"), l => l.Contains("Create Newer Folder"));
                }, login: false);
                Assert.Equal(new[] { "No newer mission list found.", "Mission list updated to version 2." }, run.Messages);
            }
            finally
            {
                // The copy that the update placed in Configs is deleted so that later runs start
                // from v1 again.
                File.Delete("Configs/cgi_mission_list_v2.txt");
                Directory.Delete(source, true);
            }
        }
    }
}
