/*
 * Handles the main form's actions for checking a device against an image checksum, stopping and
 * restarting two device daemons, choosing test presets, installing or removing a restart test
 * script on the device, editing list views, managing CGI mission lists and firmware images, and
 * loading keywords for kernel log analysis. The send and remove buttons start BackgroundWorkers
 * and then poll them on the UI thread, and the worker reports its progress through the shared
 * script_status field. save_a_listview and load_a_listview share one text format: each cell ends
 * in a backtick and each row ends in SAVE_LIST_END_HERE. cgi_update_Click relies on
 * lets_go_find_new_cgi_list to leave its result in cgi_that_file and cgi_version_got.
 * AddSelectedCGIMissionToHistory and LoadCGIMissionToHistory store and read the mission history as
 * one |-separated setting.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Tamir.SharpSsh;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;

namespace GallaLio
{
    public partial class QATT_Main_Form : Form
    {
        /// <summary>
        /// Compares the device's cksum output with the image checksum already shown in
        /// fullimage_img_cksum, and locks the UI while the remote commands run; enable_something at
        /// the end undoes disable_something.
        /// </summary>
        private void fullimage_verify_Click(object sender, EventArgs e)
        {
            // 非互動式介面，故先全部鎖住(驗證KO鍵)
            disable_something();
            
            // The progress bar and its percentage label start from zero, and fullimage_progress
            // holds 3 during the check and goes back to 0 at the end.
            progressBar2.Value = 0; label14.Text = "0"; burn_progress = 0; fullimage_progress = 3;
            label1.Text = "Getting DOM Checksum...";
            fullimage_status.Text = "Getting DOM Checksum...";
            label14.Enabled = true;
            label15.Enabled = true;
            label1.Visible = true;
            fullimage_burn.Enabled = false;
            fullimage_status.ForeColor = Color.Black;
            // The shell test prints 0 and writes a blank line to /tmp/wget_2out when the device
            // path exists, and prints 1 otherwise, so the reply decides the branch below.
            sent_and_run_command("[ -e " + fullimage_device.Text + " ] && /bin/echo 0 && /bin/echo > /tmp/wget_2out || /bin/echo 1");
            if (new_command_feeback.Contains("0"))
            {   sent_and_run_command("cksum " + fullimage_device.Text);
                fullimage_dev_cksum.Text = new_command_feeback;
                // cksum prints checksum, size and name separated by spaces, and the first field of
                // each text must appear in the other. Image "123 456 a.img" and device "123 456
                // /dev/sdb" pass; a device reply of "124 456 /dev/sdb" fails.
                if (fullimage_img_cksum.Text.Contains(fullimage_dev_cksum.Text.Split(' ')[0])
                    && fullimage_dev_cksum.Text.Contains(fullimage_img_cksum.Text.Split(' ')[0]))
                { fullimage_status.Text = "Completed, Checksum is Correct.";
                  fullimage_status.ForeColor = Color.Green; }
                else
                {
                    fullimage_status.Text = "Finish, Checksum is NOT Correct.";
                    fullimage_status.ForeColor = Color.Red;
                }
            }
            else
            {   fullimage_status.Text = "ERROR : The device not exist.";
                fullimage_status.ForeColor = Color.Red; }
            // The controls are restored whichever status was reached, including the missing-device
            // case.
            fullimage_burn.Enabled = true;
            fullimage_progress = 0; progressBar2.Value = 0; label14.Text = "0";
            label14.Enabled = false; label15.Enabled = false; label1.Visible = false;

            enable_something();
        }

        private void fullimage_prework_Click(object sender, EventArgs e)
        {
            // Prework and resume enable each other, so the stop and start actions alternate;
            // label18 is shown only while the commands are sent.
            fullimage_prework.Enabled = false;
            label18.Visible = true;
            // The quoted command line is passed to daemon_mgr as written, and the trailing & runs
            // the whole call in the background on the device.
            sent_and_run_command("daemon_mgr picd stop \"/sbin/picd &\" &");
            sent_and_run_command("daemon_mgr gpiod stop \"/sbin/gpiod &\" &");
            fullimage_resume.Enabled = true;
            label18.Visible = false;
        }

        private void fullimage_resume_Click(object sender, EventArgs e)
        {
            fullimage_resume.Enabled = false;
            label18.Visible = true;
            // Any copy of each daemon left running is killed first, then it is started again
            // through daemon_mgr.
            sent_and_run_command("killall picd; daemon_mgr picd start \"/sbin/picd &\" &");
            sent_and_run_command("killall gpiod; daemon_mgr gpiod start \"/sbin/gpiod &\" &");
            fullimage_prework.Enabled = true;
            label18.Visible = false;
        }
        
        /// <summary>
        /// Manual enables the six manual controls and every other mode disables them; a named
        /// preset then fills in the mission, the count and the drop-out flag.
        /// </summary>
        private void test_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (test_mode.Text == "Manual")
            {
                the_mission.Enabled = true;
                test_times.Enabled = true;
                power_int.Enabled = true;
                drop_stop.Enabled = true;
                comboBox1.Enabled = true;
                label10.Enabled = true;
            }
            else
            {
                the_mission.Enabled = false;
                test_times.Enabled = false;
                power_int.Enabled = false;
                drop_stop.Enabled = false;
                comboBox1.Enabled = false;
                label10.Enabled = false;
            }

            // Presets: Stress Schedule Power On/Off picks mission 0 with 1000 runs; HDD
            // Compatibility picks mission 0 with 50 runs, stops on drop-out and re-enables the
            // SATA speed choice; Stress Reboot Test picks mission 1 with 1000 runs.
            if (test_mode.Text == "Stress Schedule Power On/Off")
            {
                the_mission.SelectedIndex = 0;
                test_times.Value = 1000;
                drop_stop.Checked = false;
            }
            if (test_mode.Text == "HDD Compatibility")
            {
                the_mission.SelectedIndex = 0;
                test_times.Value = 50;
                drop_stop.Checked = true;
                comboBox1.Enabled = true;
                label10.Enabled = true;
            }
            if (test_mode.Text == "Stress Reboot Test")
            {
                the_mission.SelectedIndex = 1;
                test_times.Value = 1000;
                drop_stop.Checked = false;
            }
            // In Manual, the same rule as the_mission_SelectedIndexChanged applies: the power
            // interval is disabled only for reboot_test.
            if (test_mode.Text == "Manual")
            {
                if (the_mission.Text == "reboot_test")
                {
                    power_int.Enabled = false;
                }
                else
                {
                    power_int.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Setting the_mission.SelectedIndex from a preset also lands here, but outside Manual it
        /// changes nothing, so preset modes keep power_int disabled.
        /// </summary>
        private void the_mission_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (test_mode.Text == "Manual")
            {
                if (the_mission.Text == "reboot_test")
                {
                    power_int.Enabled = false;
                }
                else
                {
                    power_int.Enabled = true;
                }
            }
        }
        
        private void button5_Click(object sender, EventArgs e)
        {
            // Index 0, 1 and 2 select disk_speed 6, 3 and 1; any other index leaves
            // sent_sata_speed as it was.
            if (comboBox1.SelectedIndex == 0)
                sent_sata_speed = "/sbin/setcfg rdt disk_speed 6";
            if (comboBox1.SelectedIndex == 1)
                sent_sata_speed = "/sbin/setcfg rdt disk_speed 3";
            if (comboBox1.SelectedIndex == 2)
                sent_sata_speed = "/sbin/setcfg rdt disk_speed 1";
            script_status = "Senting script...";
            button1.Enabled = false;  // 更改為非同步方式
            // script_mission is assigned before the worker starts, because the worker reads it.
            script_mission = the_mission.Text;
            script_sender_run.RunWorkerAsync();
            // Polls the worker every 50 ms while pumping messages, copying the worker's progress
            // text in script_status to the status label; the worker runs on another thread and
            // only writes script_status.
            while (script_sender_run.IsBusy) { Application.DoEvents(); Thread.Sleep(50); status.Text = script_status; }
            // Any other final text, such as a progress message left when the worker stopped
            // partway, is replaced by the failure text.
            if (script_status != "Setup succeed.")
            { script_status = "Sent script failed."; }
            status.Text = script_status;
            button1.Enabled = true;

            // 自動重開機
            if (script_status == "Setup succeed.") { reboot_nas(); }
        } // Send Script

        /// <summary>
        /// Runs on the worker thread as admin. It sets the SATA speed and mounts the config
        /// partition, and only when that mount shows up in df does it upload the test script, write
        /// autorun.sh and store the test settings with setcfg RSP.
        /// </summary>
        void script_sender_run_DoWork(object sender, DoWorkEventArgs e)
        {
            Scp scp = new Scp(nas_ip.Text, "admin", nas_pw.Text);
            scp.Connect();
            SshExec sshExec = new SshExec(nas_ip.Text, "admin", nas_pw.Text);
            sshExec.Connect();
            script_status = "Mounting flash...";
            sshExec.RunCommand(sent_sata_speed);
            // Both mount commands are tried, one for each device layout; a failing one has no
            // effect, and the df check below decides the outcome.
            sshExec.RunCommand("mount /dev/sdx6 /tmp/config");  //mount /dev/sdx6
            sshExec.RunCommand("mount /dev/mtdblock5 /tmp/config");  //mount mtd (TS-110)
            Thread.Sleep(200);
            // The remote shell prints "Mount flash succeed." or "Mount flash failed."; the next
            // line takes word 2 without its period, so "succeed." becomes "succeed".
            script_status = sshExec.RunCommand("if [ \"$(df | /bin/grep config)\" == \"\" ]; "
                                  + "then /bin/echo Mount flash failed.;"
                                  + "else /bin/echo Mount flash succeed.;"
                                  + "fi");
            if (script_status.Split(' ')[2].Split('.')[0] == "succeed")
            {
                Thread.Sleep(200);
                script_status = "Writing restart_test.sh...";
                scp.Put("Libs/SS_Restart_Test.sh", "/tmp/config/restart_test.sh");
                // autorun.sh is rewritten with > and then appended to with >>, so it holds exactly
                // two lines: copy the script to /tmp, then run it in the background.
                sshExec.RunCommand("/bin/echo \"cp /tmp/config/restart_test.sh /tmp/\" > /tmp/config/autorun.sh");
                sshExec.RunCommand("/bin/echo \"/tmp/restart_test.sh &\" >> /tmp/config/autorun.sh");
                sshExec.RunCommand("/bin/chmod 755 /tmp/config/autorun.sh");
                sshExec.RunCommand("/bin/chmod 755 /tmp/config/restart_test.sh");
                Thread.Sleep(200);
                script_status = "Senting configuration...";
                // Text settings pass through shell_quote, while numbers and the flag are written
                // with ToString, so DROP_OUT_STOP is stored as True or False.
                sshExec.RunCommand(string.Format("/sbin/setcfg RSP {0} {1}", "WRITE_USB", shell_quote(log_usb.Text)));
                sshExec.RunCommand(string.Format("/sbin/setcfg RSP {0} {1}", "POWER_ON_OFF_INTERVAL", power_int.Value.ToString()));
                sshExec.RunCommand(string.Format("/sbin/setcfg RSP {0} {1}", "DROP_OUT_STOP", drop_stop.Checked.ToString()));
                sshExec.RunCommand(string.Format("/sbin/setcfg RSP {0} {1}", "MISSION", shell_quote(script_mission)));
                sshExec.RunCommand(string.Format("/sbin/setcfg RSP {0} {1}", "EXE_TIMES", test_times.Value.ToString()));
                Thread.Sleep(200);
                script_status = "Un-mounting flash...";
                sshExec.RunCommand("umount /tmp/config");
                Thread.Sleep(200);
                // script_status is set to "Setup succeed." before pic_raw runs; button5_Click
                // compares against this exact string to decide whether to reboot, so the two
                // literals must stay identical.
                script_status = "Setup succeed.";
                sshExec.RunCommand("pic_raw 80");
            }
            else
            { Thread.Sleep(1000); }
            // Both sessions are closed on either branch; the failure branch waits one second
            // before closing.
            sshExec.Close();
            scp.Close();
        }

        /// <summary>
        /// Called on the UI thread after a successful send; the status label shows the rebooting
        /// text once the reboot command has been sent.
        /// </summary>
        private void reboot_nas()
        {
            script_status = "Rebooting NAS...";
            sent_and_run_command("reboot");
            status.Text = script_status;
        }
        
        /// <summary>
        /// Reverses the send: it mounts the config partition the same two ways, stops any running
        /// restart_test.sh, deletes it and autorun.sh, unmounts, and ends with the exact text
        /// button4_Click checks for.
        /// </summary>
        void script_sender_clean_DoWork(object sender, DoWorkEventArgs e)
        {
            SshExec sshExec = new SshExec(nas_ip.Text, "admin", nas_pw.Text);
            sshExec.Connect();
            Thread.Sleep(300);
            script_status = "Mounting flash...";
            sshExec.RunCommand("mount /dev/sdx6 /tmp/config");
            sshExec.RunCommand("mount /dev/mtdblock5 /tmp/config");
            Thread.Sleep(300);
            script_status = "Stoping restart_test.sh...";
            // Both killall and kill -9 on the pidof result are run, and the status never depends
            // on their output, so nothing running is not an error.
            sshExec.RunCommand("killall restart_test.sh");
            sshExec.RunCommand("kill -9 `pidof restart_test.sh`");
            Thread.Sleep(300);
            script_status = "Removing restart_test.sh...";
            sshExec.RunCommand("rm -rf /tmp/config/restart_test.sh");
            sshExec.RunCommand("rm -rf /tmp/config/autorun.sh");
            Thread.Sleep(300);
            script_status = "Un-mounting flash...";
            sshExec.RunCommand("umount /tmp/config");
            Thread.Sleep(300);
            script_status = "Remove succeed.";
            sshExec.RunCommand("pic_raw 80");
            sshExec.Close();
        }

        /// <summary>
        /// Uses the same polling pattern as button5_Click, with button2 locked while the worker
        /// runs and no reboot afterward.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            script_status = "Removing restart_test.sh...";
            button2.Enabled = false; // 更改為非同步方式
            script_sender_clean.RunWorkerAsync();
            while (script_sender_clean.IsBusy) { Application.DoEvents(); Thread.Sleep(50); status.Text = script_status; }
            if (script_status != "Remove succeed.")
            { script_status = "Sent command failed."; }
            status.Text = script_status;
            button2.Enabled = true;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // The help page is looked up in the application folder; on Unix the path is quoted as
            // an argument so that spaces in it survive.
            Process explor = new Process();
            explor.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "Libs/ss_online_help.htm";
            // Mono does not hand a document to the desktop's opener, so it is asked for by name.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                explor.StartInfo.Arguments = "\"" + explor.StartInfo.FileName + "\"";
                explor.StartInfo.FileName = "xdg-open";
            }
            explor.Start();
        }

        private void cgi_mission_source_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of the source folder resets the update button's caption.
            cgi_update.Text = "Check For New Mission List";
        }

        private void save_nas_ip_light_Click(object sender, EventArgs e)
        {
            // The two pictures toggle each other's visibility, so exactly one of them shows after
            // each click.
            save_nas_ip_black.Visible = true;
            save_nas_ip_light.Visible = false;
        }

        private void save_nas_ip_black_Click(object sender, EventArgs e)
        {
            save_nas_ip_black.Visible = false;
            save_nas_ip_light.Visible = true;
        }

        private void nas_ip_list_TextChanged(object sender, EventArgs e)
        {
            // Text of seven characters or fewer is ignored.
            if (nas_ip_list.Text.Length > 7)
            {
                // For an address already in the list, the user name and password come from the
                // nas_account_list row keyed by that address, in columns 1 and 2.
                if (nas_ip_list.Items.Contains(nas_ip_list.Text))
                {
                    // 修改SSH USR/PW
                    nas_usr.Text = nas_account_list.Items[nas_ip_list.Text].SubItems[1].Text;
                    nas_pw.Text = nas_account_list.Items[nas_ip_list.Text].SubItems[2].Text;
                }
            }
        }

        private void pictureBox1_Click_1(object sender, EventArgs e)
        {
            string UserInput = InputCGIExternalMessage_TextBox("Please Enter SSH User Name : ", nas_usr.Text);
            // An answer of "none" leaves the user name as it is.
            if (UserInput != "none")
                nas_usr.Text = UserInput;
        }

        private void smart_result_SelectedIndexChanged(object sender, EventArgs e)
        {
            // If column 7 has no "--", columns 7, 8 and 9 are shown one per line. Otherwise column
            // 4 decides: "100" gives the good-drive text, "--" the no-drive text, and any other
            // value leaves label35 unchanged.
            if (smart_result.SelectedItems.Count != 0)
            {
                if (!smart_result.SelectedItems[0].SubItems[7].Text.Contains("--"))
                { label35.Text = smart_result.SelectedItems[0].SubItems[7].Text + ".\r\n" +
                                 smart_result.SelectedItems[0].SubItems[8].Text + ".\r\n" +
                                 smart_result.SelectedItems[0].SubItems[9].Text; }
                else
                {
                    if (smart_result.SelectedItems[0].SubItems[4].Text.Contains("100"))
                    { label35.Text = "The hard drive is good."; }
                    if (smart_result.SelectedItems[0].SubItems[4].Text.Contains("--"))
                    { label35.Text = "No hard drive selected."; }
                }
            }
        }

        private void nas_ip_list_MouseClick(object sender, MouseEventArgs e)
        { if (nas_ip_list.SelectionLength == nas_ip_list.Text.Length)
            { nas_ip_list.SelectionStart = nas_ip_list.Text.Length; }
        }

        private void smart_set_save_Click(object sender, EventArgs e)
        {
            save_a_listview(smart_criteria);
            MessageBox.Show("Saved.");
        }

        /// <summary>
        /// Adds the ID with its value and raw, or changes the row that already has that ID.
        /// </summary>
        private void smart_set_apply_Click(object sender, EventArgs e)
        {
            string id = smart_set_id.Value.ToString();
            // Rows are keyed by the ID text, so applying ID 5 twice updates the one row that was
            // added with key "5".
            if (smart_criteria.Items.ContainsKey(id))
            {
                smart_criteria.Items[id].SubItems[1].Text = smart_set_value.Value.ToString();
                smart_criteria.Items[id].SubItems[2].Text = smart_set_raw.Value.ToString();
            }
            else
            {
                // Key and text are both the ID and the image index is 0; value and raw become
                // columns 1 and 2.
                ListViewItem row = smart_criteria.Items.Add(id, id, 0);
                row.SubItems.Add(smart_set_value.Value.ToString());
                row.SubItems.Add(smart_set_raw.Value.ToString());
            }
        }

        private void smart_set_del_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem row in smart_criteria.SelectedItems)
            {
                row.Remove();
            }
        }

        /// <summary>
        /// Rows (5,100,0) and (9,50,1) are written as "5`100`0`SAVE_LIST_END_HERE" and
        /// "9`50`1`SAVE_LIST_END_HERE" plus a last marker line, to Libs/&lt;ListView name&gt;.db
        /// relative to the current directory.
        /// </summary>
        void save_a_listview(ListView the_listview)
        {
            string BUFFER = ""; string row = "";
            for (int i = 0; i <= the_listview.Items.Count - 1; i++)
            { row = "";
              for (int j = 0; j <= the_listview.Items[i].SubItems.Count - 1; j++)
              { row = row + the_listview.Items[i].SubItems[j].Text + "`"; }
              BUFFER = BUFFER + row + "SAVE_LIST_END_HERE\r\n"; }
            BUFFER += "SAVE_LIST_END_HERE";
            File.WriteAllText("Libs/" + the_listview.Name + ".db", BUFFER);
        }

        /// <summary>
        /// CRLF is turned into ^ to split rows and backticks split cells. A cell holding the marker
        /// ends its row, and a first cell holding it ends the list. So "5`100`0`SAVE_LIST_END_HERE"
        /// gives item 5 with subitems 100 and 0.
        /// </summary>
        void load_a_listview(ListView the_listview)
        {
            if (File.Exists("Libs/" + the_listview.Name + ".db"))
            {
                string BUFFER = File.ReadAllText("Libs/" + the_listview.Name + ".db");
                if (BUFFER.Contains("SAVE_LIST_END_HERE"))
                {
                    // Clearing happens only after the file and the marker are found, so a missing
                    // or unmarked file keeps the current rows.
                    the_listview.Items.Clear();
                    for (int i = 0; i <= 10000; i++)
                    {
                        string row = BUFFER.Replace("\r\n", "^").Split('^')[i];
                        string first_cell = row.Split('`')[0];
                        if (first_cell.Contains("SAVE_LIST_END_HERE")) break;
                        the_listview.Items.Add(first_cell, first_cell, 0);
                        for (int j = 1; j <= 10000; j++)
                        {
                            string cell = row.Split('`')[j];
                            if (cell.Contains("SAVE_LIST_END_HERE")) break;
                            // Items[i] is the row just added, because the list was cleared first
                            // and rows are added in order.
                            the_listview.Items[i].SubItems.Add(cell);
                        }
                    }
                }
            }
        }

        private void sent_scp_to_arm()
        {
            // Runs only when title_word has one of the two need_copy markers. It then starts
            // http_sender, unless it is busy, with Libs/arm_pack.tgz as the file, and has the
            // device wait a second, fetch the package from this PC on port 8080, unpack it and
            // install the helpers with mode 755.
            if (title_word.Contains("need_copy_scp") || title_word.Contains("need_copy_sftp-server"))
            {
                // 前置動作：傳輸CGI CMD
                http_sender_file_path = "Libs/arm_pack.tgz";
                if (!http_sender.IsBusy)
                { http_sender.RunWorkerAsync(); }
                // 後置動作：安裝ARM內搭掛件
                sent_and_run_command("/bin/sleep 1;/bin/busybox " +
                                     "/usr/bin/wget http://" + pc_ip + ":8080 -O /tmp/arm_pack.tgz -q;" +
                                     "/bin/tar zxf /tmp/arm_pack.tgz;" +
                                     "cp qatt_lib.sh /sbin/qatt;" + 
                                     "cp scp_arm /usr/sbin/scp;" +
                                     "/bin/chmod 755 /usr/sbin/scp;" + "/bin/sleep 1;" +
                                     "mkdir /usr/libexec 2>/dev/null;/bin/chmod 755 /usr/libexec;" +
                                     "cp sftp-server_arm /usr/libexec/sftp-server;" +
                                     "/bin/chmod 755 /usr/libexec/sftp-server;" +
                                     "/bin/chmod 755 /sbin/qatt");
            }
        }

        #region "CGI COMMAND MISSION"

        /// <summary>
        /// Each command line is split at " &amp;&amp; " and " :: ". Fields 1 and 2 are shown as
        /// "field1 :: field2", so "a &amp;&amp; b :: c" appears as "b :: c", and a line whose text
        /// before the first " :: " is "end" stops the list.
        /// </summary>
        private void btnShowMissionTree_Click(object sender, EventArgs e)
        {
            string[] cMissionList = new string[cgi_cmd_list.Length - 2];

            for (int i = 0; i <= cgi_cmd_list.Length - 2; i++)
            {
                if (cgi_cmd_list[i].Replace(" :: ", "`").Split('`')[0] == "end") break;

                string[] mission = cgi_cmd_list[i].Replace(" && ", "`").Replace(" :: ", "`").Split('`'); // 抓出`` 前後文字
                if (mission != null && mission.Count() > 0)
                {
                    cMissionList[i] = string.Format("{0} :: {1}", mission[1], mission[2]);
                }
            }

            MissionListDialog missionListDialog = new MissionListDialog();
            if (missionListDialog == null) return;

            string newMission = missionListDialog.ShowMissionListDialog(cMissionList, cgi_mission.Text);
            // A null or empty answer from the dialog keeps the current mission text.
            if (newMission == null || newMission.Equals("")) return;

            cgi_mission.Text = newMission;
        }

        /// <summary>
        /// Returns the index of the combo box's text. That is -1 for a null box, or the existing
        /// index with nothing saved. Empty text returns without adding. New text is appended and
        /// saved to settings along with the whole list.
        /// </summary>
        private int AddSelectedCGIMissionToHistory(ComboBox pCGIMissionHistory)
        {
            int newItemIndex = -1;
            if (pCGIMissionHistory == null) return newItemIndex;

            string newItemText = pCGIMissionHistory.Text;
            newItemIndex = pCGIMissionHistory.Items.IndexOf(newItemText);
            if (newItemIndex >= 0 || String.IsNullOrEmpty(newItemText)) return newItemIndex;

            newItemIndex = pCGIMissionHistory.Items.Add(newItemText);

            string newItems = "";
            // Entries are joined with |, leaving out empty ones; LoadCGIMissionToHistory splits on
            // the same character.
            for (int i = 0; i < pCGIMissionHistory.Items.Count; i++)
            {
                string test = (string)pCGIMissionHistory.Items[i];
                if (!String.IsNullOrEmpty(test))
                {
                    newItems += (string)pCGIMissionHistory.Items[i];
                    if (i < pCGIMissionHistory.Items.Count - 1)
                    {
                        newItems += "|";
                    }
                }
            }
            ZENRATEC_Testing_Assistant.Properties.Settings.Default.CGIMissionHistory = newItems;
            ZENRATEC_Testing_Assistant.Properties.Settings.Default.SelectedCGIMission = newItemText;
            ZENRATEC_Testing_Assistant.Properties.Settings.Default.Save();

            return newItemIndex;
        }

        /// <summary>
        /// Rebuilds the combo box from the saved setting; an empty setting gives one empty item,
        /// because Split returns at least one element.
        /// </summary>
        private void LoadCGIMissionToHistory(ComboBox pCGIMissionHistory)
        {
            if (pCGIMissionHistory == null) return;

            pCGIMissionHistory.BeginUpdate();
            pCGIMissionHistory.Items.Clear();

            string items = ZENRATEC_Testing_Assistant.Properties.Settings.Default.CGIMissionHistory;
            string[] list = items.Split('|');
            if (list != null && list.Count() > 0)
            {
                pCGIMissionHistory.Items.AddRange(list);
            }

            pCGIMissionHistory.EndUpdate();
        }

        private void GetNewestFirmwareImageFiles(ComboBox pFirmwareImageFiles)
        {
            if (pFirmwareImageFiles == null) return;

            //get newest folder
            string imageFolder = Path.Combine(ZENRATEC_Testing_Assistant.Properties.Settings.Default.DailyBuildFolder, DateTime.Today.ToString("yyyy"), CultureInfo.CreateSpecificCulture("en-US").DateTimeFormat.GetMonthName(DateTime.Today.Month).Substring(0, 3), DateTime.Today.ToString("dd"));
            if (!Directory.Exists(imageFolder)) return;

            //get system infomation
            string systemModel = "";

            // The model comes from the nas_info_list row whose text is System Model; without one
            // nothing is listed.
            foreach (ListViewItem item in nas_info_list.Items)
            {
                if (item.Text.Equals("System Model"))
                {
                    systemModel = item.SubItems[1].Text;
                    break;
                }
            }

            if (String.IsNullOrEmpty(systemModel)) return;

            //get image files
            string imageSearchPattern = string.Format("{0}_{1}*.img", systemModel, DateTime.Today.ToString("yyyyMMdd"));
            string[] imageFiles = Directory.GetFiles(imageFolder, imageSearchPattern);

            pFirmwareImageFiles.BeginUpdate();
            pFirmwareImageFiles.Items.Clear();
            // A path is kept when "Flash" is absent or appears at its very start, and left out
            // when it appears anywhere later.
            foreach (string file in imageFiles)
                if (file.IndexOf("Flash") <= 0)
                    pFirmwareImageFiles.Items.Add(file);
            // When any files were found, the last one in the order GetFiles returned them is
            // selected.
            pFirmwareImageFiles.EndUpdate();
            
            // select latest one by default
            if (pFirmwareImageFiles.Items.Count > 0)
                pFirmwareImageFiles.SelectedIndex = pFirmwareImageFiles.Items.Count - 1;
        }

        /// <summary>
        /// Sets cgi_that_file and cgi_version_got to the newest mission list in the folder, by the
        /// number after "_v" in its name; none found leaves "" and 0.
        /// </summary>
        private void lets_go_find_new_cgi_list(string folder)
        {
            cgi_that_file = "";
            cgi_version_got = 0;
            if (!Directory.Exists(folder)) return;
            foreach (string file in Directory.GetFiles(folder, "cgi_mission_list_v*.txt"))
            {
                int version;
                // The text after the last 'v' of the name is parsed, so cgi_mission_list_v12 gives
                // 12, and names with an unparsable tail are skipped. Only a strictly larger
                // version replaces the pick, so a tie keeps the first file found.
                if (int.TryParse(Path.GetFileNameWithoutExtension(file).Split('v').Last(), out version) && version > cgi_version_got)
                {
                    cgi_version_got = version;
                    cgi_that_file = file;
                }
            }
        }

        private void cgi_update_Click(object sender, EventArgs e)
        {
            // The list is copied into Configs and reloaded only when its version is above
            // cgi_really_version; an equal or lower version, or no file at all (version 0),
            // changes nothing.
            lets_go_find_new_cgi_list(cgi_mission_source.Text);
            if (cgi_version_got > cgi_really_version)
            {
                cgi_really_file = Path.Combine("Configs", Path.GetFileName(cgi_that_file));
                // Overwrite is true, so the copy replaces a file of the same name already in
                // Configs.
                File.Copy(cgi_that_file, cgi_really_file, true);
                cgi_really_version = cgi_version_got;
                label41.Text = cgi_really_file;
                load_cgi_cmd_list();
                MessageBox.Show("Mission list updated to version " + cgi_really_version + ".");
            }
            else
            {
                MessageBox.Show("No newer mission list found.");
            }
        }

        private void btnInterruptCommand_Click(object sender, EventArgs e)
        {
            // A separate SSH session with the form's user and password kills the running command
            // process by name, and bInterruptCommand is then set for other code to read.
            SshExec sshExec = new SshExec(nas_ip.Text, nas_usr.Text, nas_pw.Text);
            sshExec.Connect();
            sshExec.RunCommand("killall QNAPTACGICommand");
            sshExec.Close();
            bInterruptCommand = true;
        }

        #endregion

        #region "KLOG ANALYZER"

        /// <summary>
        /// Loads keywords from Libs\kloganalyze.ini under the startup folder and asks for one or
        /// more log files. do_analyze_klog then receives the raw keyword lines, their split values
        /// and the exclude list, and the progress bar is set to full afterward.
        /// </summary>
        private void run_klog_analyzer()
        {
            //reset progress bar
            this.progressBar2.Value = 0;
            this.label14.Text = "0";

            //initial keyword buffer
            string klogAnalyzeConfigFile = String.Format("{0}\\Libs\\kloganalyze.ini", Application.StartupPath);
            if (!File.Exists(klogAnalyzeConfigFile))
            {
                MessageBox.Show("Can't found KLog Analyze file");
                return;
            }

            StringCollection keywordBuffer = new StringCollection();
            if (keywordBuffer == null)
            {
                MessageBox.Show("Create KLog Analyze buffer failed!");
                return;
            }

            //load ini file
            var configContents = File.ReadAllLines(klogAnalyzeConfigFile);
            string[] excludeKeyword = null;
            bool inKeywordList = false, inExclueList = false;
            foreach (string line in configContents)
            {
                // Blank lines and lines that start with # are skipped, a header line switches
                // which list later lines go to, and lines before any header are ignored.
                if (String.IsNullOrEmpty(line) || line[0].Equals('#')) continue;

                if (line.Contains("[KERNEL LOG KEYWORD]"))
                {
                    inKeywordList = true;
                    inExclueList = false;
                    continue;
                }
                else if (line.Contains("[KERNEL LOG EXCLUDE KEYWORD]"))
                {
                    inKeywordList = false;
                    inExclueList = true;
                    continue;
                }

                if (inKeywordList)
                {
                    keywordBuffer.Add(line);
                }
                else if (inExclueList)
                {
                    // Only an Exclude= line is used; its comma list replaces any earlier one, and
                    // an empty list leaves excludeKeyword null.
                    if (line.Contains("Exclude="))
                    {
                        string excludeList = line.Split('=')[1].Trim();
                        if (!String.IsNullOrEmpty(excludeList))
                            excludeKeyword = excludeList.Split(',');
                    }
                }
            }

            //enable of analysis keyword exist
            string[] keywordArray = keywordBuffer.Cast<string>().ToArray();
            if (keywordArray == null || keywordArray.Count() == 0)
            {
                MessageBox.Show("The content of KLog Analyze file is empty.");
                return;
            }

            //build keyword list buffer
            string strKeywordList = "";
            // Each keyword line has the form name=values, and the values are merged into one comma
            // list: "A=x,y," and "B=z" build "x,y,z", which is split into x, y and z.
            foreach (string keyword in keywordArray)
            {
                strKeywordList += keyword.Split('=')[1].TrimEnd(',') + ",";
            }
            strKeywordList = strKeywordList.TrimEnd(',');
            string[] keywordList = strKeywordList.Split(',');

            //select analyse log files
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Enter klog file name|*";
            dialog.Title = "Select a KLog file";
            dialog.CheckFileExists = true;
            dialog.CheckPathExists = true;
            dialog.Multiselect = true;

            // Cancel stops here with a message; any other result goes on to the analysis.
            if (dialog.ShowDialog() == DialogResult.Cancel)
            {
                MessageBox.Show("Analyzing KLog is stoped.");
                return;
            }

            //do analysis
            do_analyze_klog(dialog.FileNames, keywordArray, keywordList, excludeKeyword);

            this.progressBar2.Value = this.progressBar2.Maximum;
            this.label14.Text = "100";
            Application.DoEvents();
        }

        #endregion
    }
}
