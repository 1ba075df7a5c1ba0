/*
 * Walks the SSH Explorer page through a scratch folder on the NAS. It checks the icon keys given
 * to each kind of entry, creates files of a set size, edits a conf file through its editor dialog,
 * and goes back up a level. The job yields conditions on here_now and on the listing, because the
 * form redraws the listing on its own after each navigation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZENRATEC_Testing_Assistant.Tests
{
    public class ExplorerTests
    {
        static ListViewItem Entry(FormRun run, string name)
        {
            // Returns null while the entry is not listed yet, which lets the waits poll on it.
            return run.Get<ListView>("root_ui").Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text == name);
        }

        static void Open(FormRun run, string name)
        {
            ListView root = run.Get<ListView>("root_ui");
            // Clearing the selection first makes the double-click act on the named entry only.
            root.SelectedItems.Clear();
            Entry(run, name).Selected = true;
            // The double-click handler is invoked directly, because Click only reaches handlers
            // named name_Click.
            run.Call("root_ui_DoubleClick", root, System.EventArgs.Empty);
        }

        [Fact]
        public void Explorer_opens_a_folder_creates_files_edits_a_conf_and_goes_up()
        {
            FormRun run = new FormRun();
            run.Answer = dialog =>
            {
                RichTextBox text = dialog.Controls.OfType<RichTextBox>().FirstOrDefault();
                // Only the editor that shows the old text is answered. Any other dialog returns
                // false and is cancelled.
                if (text == null || text.Text != "old text\n") return false;
                FormRun.Confirm(dialog, "new text\n");
                return true;
            };
            run.Run(Job());

            IEnumerable<Func<bool>> Job()
            {
                // The setup gives one entry of each kind: a conf file, a symbolic link and a shell
                // script.
                run.Nas("rm -rf /tmp/qa; mkdir /tmp/qa; echo 'old text' > /tmp/qa/a.conf; ln -s /etc /tmp/qa/etc_link; touch /tmp/qa/run.sh");
                run.Page("SSH Explorer");
                yield return () => Entry(run, "tmp/") != null;
                Assert.Equal("dir", Entry(run, "tmp/").ImageKey);
                Open(run, "tmp/");
                yield return () => run.Text("here_now") == "/tmp/" && Entry(run, "qa/") != null;
                Open(run, "qa/");
                yield return () => run.Text("here_now") == "/tmp/qa/";
                Assert.Equal("conf", Entry(run, "a.conf").ImageKey);
                // A symbolic link is listed with a trailing @ and the "link" icon key.
                Assert.Equal("link", Entry(run, "etc_link@").ImageKey);
                Assert.Equal("sh", Entry(run, "run.sh").ImageKey);

                run.Get<Control>("create_file_name").Text = "made";
                run.Get<NumericUpDown>("create_file_size").Value = 2;
                run.Get<Control>("create_file_gb").Text = "KB";
                run.Get<NumericUpDown>("create_file_amount").Value = 2;
                // Two files of 2 KB each are expected as made_1.txt and made_2.txt, 2048 bytes
                // apiece.
                run.Click("create_file_start");
                yield return () => Entry(run, "made_2.txt") != null;
                Assert.Equal("txt", Entry(run, "made_1.txt").ImageKey);
                Assert.Equal("2048\n2048\n", run.Nas("stat -c %s /tmp/qa/made_1.txt /tmp/qa/made_2.txt"));
                // A name with a space must still produce a file, which is why the stat path is
                // quoted.
                run.Get<Control>("create_file_name").Text = "two words";
                run.Get<NumericUpDown>("create_file_amount").Value = 1;
                run.Click("create_file_start");
                Assert.Equal("2048\n", run.Nas("stat -c %s '/tmp/qa/two words_1.txt'"));

                // Opening a conf file brings up the editor. Answer replaces its text, and the new
                // text must reach the file on the NAS.
                Open(run, "a.conf");
                Assert.Equal("new text\n", run.Nas("cat /tmp/qa/a.conf"));

                // last_dir goes up one level, from /tmp/qa/ to /tmp/.
                run.Click("last_dir");
                yield return () => run.Text("here_now") == "/tmp/";
            }
        }
    }
}
