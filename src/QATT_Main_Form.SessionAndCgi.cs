/*
 * Drives a NAS over SSH from the form: it saves NAS login entries, browses and edits remote files,
 * and builds and runs batch CGI scripts. A single background worker, open_the_nas_DoWork, holds
 * one SSH session and polls shared fields: ssh_dir and go_reget_file_list trigger a directory
 * listing, and new_command with new_command_born hands it one command at a time. UI-thread helpers
 * set those fields and pump messages until the worker clears the flag. A second worker, back_SSH,
 * opens its own session to poll /tmp/cgi_send_cmd_progress, and a timer copies that per-mille
 * value into the progress bar.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Tamir.SharpSsh;

namespace GallaLio
{
  public partial class QATT_Main_Form : Form
  {
    private void add_this_to_list()
    {
      // Only acts while the save indicator is visible. The IP text is the list-view item key, so a
      // known IP has its user and password updated in place rather than getting a second row.
      if (this.save_nas_ip_light.Visible)
      {
        if (!this.nas_ip_list.Items.Contains(this.nas_ip.Text))
        {
          this.nas_ip_list.Items.Add(this.nas_ip.Text);
          this.nas_ip_list.AutoCompleteCustomSource.Add(this.nas_ip.Text);
          // The item text is the IP and SubItems[0] mirrors it, so the user lands in SubItems[1]
          // and the password in SubItems[2], the indexes the update branch writes.
          this.nas_account_list.Items.Add(this.nas_ip.Text, this.nas_ip.Text, 0);
          int index = this.nas_account_list.Items.Count - 1;
          this.nas_account_list.Items[index].SubItems.Add(this.nas_usr.Text);
          this.nas_account_list.Items[index].SubItems.Add(this.nas_pw.Text);
        }
        else
        {
          this.nas_account_list.Items[this.nas_ip.Text].SubItems[1].Text = this.nas_usr.Text;
          this.nas_account_list.Items[this.nas_ip.Text].SubItems[2].Text = this.nas_pw.Text;
        }
        // Persists the whole account list after either branch so the saved copy matches the view.
        this.save_a_listview(this.nas_account_list);
      }
    }
    private void load_nas_account_to_combo()
    {
      string ip = "169.254.100.100";
      for (int i = 0; i <= this.nas_account_list.Items.Count - 1; ++i)
      {
        // SubItems[0] of a list-view item is the item's own text, the IP stored by
        // add_this_to_list.
        ip = this.nas_account_list.Items[i].SubItems[0].Text;
        this.nas_ip_list.Items.Add(ip);
        this.nas_ip_list.AutoCompleteCustomSource.Add(ip);
      }
    }
    private void open_the_nas_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      // Resetting ssh_status here lets another thread see the session as not yet open;
      // go_renew_list asks the UI side to refresh the listing.
      ssh_status = 0;
      go_renew_list = 1;
      SshExec sshExec = new SshExec(this.nas_ip.Text, this.nas_usr.Text, this.nas_pw.Text);
      // The failure text is set before each step so that, if the ping or connect fails,
      // background_log keeps the message for that stage.
      this.background_log = "Network Connect Fail, Please Check Network Setting.";
      Ping ping = new Ping();
      PingReply pingReply = ping.Send(this.nas_ip.Text, 500);
      if (pingReply.Status == IPStatus.Success)
      {
        this.background_log = "SSH Connect Failed, Please Check SSH Setting.";
        // Status 3 marks that a connect attempt is under way; it becomes 1 only once the session
        // is connected.
        this.ssh_status = 3;
        sshExec.Connect();
      }
      if (sshExec.Connected)
      {
        this.background_log = "SSH Connect Succeed.";
        this.background_log_state = 1;
        // One remote command returns model, firmware version and build, the client IP taken from
        // SSH_CLIENT, then '#'-separated flags saying whether scp and sftp-server are missing.
        this.title_word = sshExec.RunCommand("/bin/echo $([ -e /sbin/get_display_name ] && get_display_name || /sbin/getcfg system model)  /  FW : $(/sbin/getcfg system version)-$(/sbin/getcfg system \"Build Number\") / PC : $(/usr/bin/env | /bin/grep SSH_CLIENT | /bin/cut -d \"=\" -f2 | /bin/cut -d \" \" -f1)#$([ -e /usr/sbin/scp ] && /bin/echo no || /bin/echo need_copy_scp)#$([ -e /usr/libexec/sftp-server ] && /bin/echo no || /bin/echo need_copy_sftp-server)");
        this.title_word += "null/FW:null/PC:null#null";
        this.ssh_status = 1;
        string listed_dir = "";
        int relist = 0;
        // The loop runs until another thread sets ssh_status to 0 or the connection drops. Each
        // pass does at most one thing: relisting has priority over a pending command, and an idle
        // pass sleeps 5 ms.
        while (this.ssh_status != 0)
        {
          if (sshExec.Connected)
          {
            relist = 0;
            if (listed_dir != this.ssh_dir) relist = 1;
            if (this.go_reget_file_list == 1)
            {
              relist = 1;
              this.go_reget_file_list = 0;
            }
            if (relist == 1)
            {
              // Spaces in the directory are backslash-escaped for the remote shell, and
              // ls_cmd.Text is appended as extra ls options.
              this.ssh_back = sshExec.RunCommand("/bin/ls " + this.ssh_dir.Replace(" ", "\\ ") + this.ls_cmd.Text);
              // A logout during the listing has set 0, which stays, so the loop ends.
              Interlocked.CompareExchange(ref this.ssh_status, 2, 1);
              listed_dir = this.ssh_dir;
            }
            else if (this.new_command_born != 0)
            {
              this.new_command_feeback = sshExec.RunCommand(this.new_command);
              // Clearing the flag after the result is stored is what releases sent_and_run_command
              // waiting on the UI thread.
              this.new_command_born = 0;
            }
            else { Thread.Sleep(5); }
          }
          else { this.ssh_status = 0; }
        }
        this.background_log = "SSH Disconnected.";
        sshExec.Close();
      }
    }
    private void just_wait()
    {
      Application.DoEvents();
      Thread.Sleep(10);
    }
    private void read_text_to_root_ui(string text_for_list)
    {
      // A sentinel line ends the loop. The input should end with a newline so the sentinel stands
      // alone as the last split line.
      text_for_list += "here_is_the_end_of_read_file";
      this.root_ui.Items.Clear();
      string line = text_for_list.Split('\n')[0];
      int next_line = 1;
      while (line != "here_is_the_end_of_read_file")
      {
        // Each line is "name|type". Appending "|bin" gives lines without a type the image key
        // "bin"; for example "etc|dir" becomes "etc|dir|bin", so the text is "etc" and the key is
        // "dir".
        string entry = line + "|bin";
        this.root_ui.Items.Add(entry.Split('|')[0]);
        this.root_ui.Items[next_line - 1].ImageKey = entry.Split('|')[1];
        line = text_for_list.Split('\n')[next_line];
        ++next_line;
      }
      this.label8.Text = this.root_ui.Items.Count.ToString();
      // Remembering the listed directory lets the selection handler build child paths from it.
      this.ssh_dir_old = this.ssh_dir;
      this.here_now.Text = this.ssh_dir;
    }
    private void root_ui_DoubleClick(object sender, EventArgs e)
    {
      if (this.root_ui.SelectedItems.Count != 1) return;
      // ssh_dir was already set by the selection handler, so a double-click on a directory or link
      // only requests a relist.
      if (this.root_ui.SelectedItems[0].ImageKey == "dir") { this.go_renew_list = 1; }
      if (this.root_ui.SelectedItems[0].ImageKey == "link") { this.go_renew_list = 1; }
      if (this.root_ui.SelectedItems[0].ImageKey == "conf") { this.do_edit_text_file(); }
      if (this.root_ui.SelectedItems[0].ImageKey != "sh") return;
      this.do_edit_text_file();
    }
    private void do_edit_text_file()
    {
      Scp scp = new Scp(this.nas_ip.Text, this.nas_usr.Text, this.nas_pw.Text);
      scp.Connect();
      this.sent_log("Trying to get the text file : " + this.root_ui.SelectedItems[0].Text, 0);
      string hint = "When you click \"Save\" all content will write in NAS directly.";
      if (scp.Connected)
      {
        string local_file = this.local_temp_path(this.root_ui.SelectedItems[0].Text);
        // The remote path is the shown directory plus the item name; the local copy uses only the
        // base name inside scp_temp_folder.
        scp.Get(this.here_now.Text + this.root_ui.SelectedItems[0].Text, local_file);
        string content = File.ReadAllText(local_file);
        string edited = this.InputBox(this.root_ui.SelectedItems[0].Text, hint, content);
        // An InputBox result of "none" is taken as closing without saving, so the remote file is
        // left unchanged.
        if (edited != "none")
        {
          File.WriteAllText(local_file, edited);
          scp.Put(local_file, this.here_now.Text + this.root_ui.SelectedItems[0].Text);
          this.sent_log("Wrote file via SSH : " + this.root_ui.SelectedItems[0].Text, 0);
        }
        else { this.sent_log("Close and without save : " + this.root_ui.SelectedItems[0].Text, 0); }
      }
      else { this.sent_log("SSH Connect Failed", 0); }
      scp.Close();
    }
    private string local_temp_path(string remote_name)
    {
      return this.scp_temp_folder + Path.GetFileName(remote_name);
    }
    private void disable_something()
    {
      this.cgi_go.Enabled = false;
      this.ctb_home.Enabled = false;
      this.ctb_left.Enabled = false;
      this.ctb_right.Enabled = false;
      this.ctb_home_gray.Enabled = false;
      this.ctb_left_cover.Enabled = false;
      this.ctb_right_cover.Enabled = false;
      // The interrupt button is kept in the opposite state to cgi_go, so it is usable only while a
      // command is running.
      btnInterruptCommand.Enabled = !this.cgi_go.Enabled;
    }
    private void enable_something()
    {
      this.cgi_go.Enabled = true;
      this.ctb_home.Enabled = true;
      this.ctb_left.Enabled = true;
      this.ctb_right.Enabled = true;
      this.ctb_home_gray.Enabled = true;
      this.ctb_left_cover.Enabled = true;
      this.ctb_right_cover.Enabled = true;
      btnInterruptCommand.Enabled = !this.cgi_go.Enabled;
    }
    private void wait_open_the_nas_background()
    {
      // Pumps UI messages while waiting, so the form keeps repainting until the worker finishes.
      while (this.open_the_nas.IsBusy)
      {
        Application.DoEvents();
        Thread.Sleep(50);
      }
    }
    private void root_ui_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.root_ui.SelectedItems.Count != 1) return;
      // Directory paths are appended without a trailing slash, while link targets below get one.
      if (this.root_ui.SelectedItems[0].ImageKey == "dir") { this.ssh_dir = this.ssh_dir_old + this.root_ui.SelectedItems[0].Text; }
      if (this.root_ui.SelectedItems[0].ImageKey != "link") return;
      // For a link, only the text before the first '@' is used as the directory name.
      this.ssh_dir = this.ssh_dir_old + this.root_ui.SelectedItems[0].Text.Split('@')[0] + "/";
    }
    private void last_dir_Click(object sender, EventArgs e)
    {
      this.last_dir.Enabled = false;
      if (this.ssh_dir != "/")
      {
        string parent_dir = "/";
        // Three sentinel segments are appended so the look-ahead index never runs past the split.
        // Trace for "/share/Public/": the parts are "", "share", "Public", "", then sentinels.
        // Part 3 is "", so "share" is added, part 4 is a sentinel, and the result is "/share/".
        // For "/share/" part 3 is already a sentinel, so the result is "/".
        this.ssh_dir = this.here_now.Text + "/end_of_string/end_of_string/end_of_string";
        string ahead = this.ssh_dir.Split('/')[3];
        int index = 1;
        while (ahead != "end_of_string")
        {
          parent_dir = parent_dir + this.ssh_dir.Split('/')[index] + "/";
          ahead = this.ssh_dir.Split('/')[index + 3];
          ++index;
        }
        this.ssh_dir = parent_dir;
        this.go_renew_list = 1;
      }
      this.root_ui.Focus();
    }
    private void cgi_go_Click(object sender, EventArgs e)
    {
      bInterruptCommand = false;
      string cgiMission = this.cgi_mission.Text;
      bool found = false;
      // The mission must appear inside one of the known CGI command entries before anything is
      // run.
      foreach (string entry in this.cgi_cmd_list)
      {
        found = entry.IndexOf(cgiMission) > 0;
        if (found) break;
      }
      if (string.IsNullOrEmpty(cgiMission) || !found)
      {
        MessageBox.Show("Sorry, Can not found CGI Command!");
      }
      else
      {
        this.AddSelectedCGIMissionToHistory(cgi_mission);
        // iSCSI Target names are used to build per-item names in the script, so any character
        // other than a letter or digit is rejected.
        if (this.cgi_mission.Text.IndexOf("iSCSI Target") > 0 && Regex.IsMatch(this.cgi_name.Text, "[^a-zA-Z0-9]"))
        {
          MessageBox.Show("In Looply Name only allow numbers or letters!");
        }
        else
        {
          this.disable_something();
          // Two sentinel fields stop the prompt loop below. Fields from index 2 on are questions,
          // each comma-separated with a type flag at character 0, a label at field 1 and, for type
          // '1', '|'-separated options at field 3.
          this.cgi_config += "`nothing`nothing";
          string addinfo_lines = "";
          string echo_lines = "";
          int answered = 1;
          int link_total = 0;
          for (int i = 2; i <= 100; ++i)
          {
            if (this.cgi_config.Split('`')[i] == "nothing") break;
            string answer = this.InputCGIExternalMessage(this.cgi_config.Split('`')[i]);
            if (this.cgi_mission.Text.Contains("System Log") && this.cgi_config.Split('`')[i][0] == '1')
            {
              string[] items = this.cgi_config.Split('`')[i].Split(',')[3].Split('|');
              // For System Log option questions, the answer is replaced by 4, 2 or 1 according to
              // which option (first, second or third) contains it; a later matching option
              // overrides an earlier one.
              for (int index = 0; index < items.Length; ++index)
              {
                if (items[index].Contains(answer))
                {
                  switch (index)
                  {
                    case 0:
                      answer = "4";
                      continue;
                    case 1:
                      answer = "2";
                      continue;
                    case 2:
                      answer = "1";
                      continue;
                    default:
                      continue;
                  }
                }
              }
              // Question i becomes shell variable addinfo(i-2), so the first question is addinfo0,
              // and an echo line reports it at the end of the script.
              echo_lines = echo_lines + "/bin/echo " + this.cgi_config.Split('`')[i].Split(',')[1] + " = $addinfo" + (i - 2).ToString() + "\n";
              addinfo_lines = addinfo_lines + "addinfo" + (i - 2).ToString() + "=" + answer + "\n";
            }
            else if (this.cgi_mission.Text.Contains("System Log") && this.cgi_config.Split('`')[i][0] == '0')
            {
              echo_lines = echo_lines + "/bin/echo " + this.cgi_config.Split('`')[i].Split(',')[1] + " = $addinfo" + (i - 2).ToString() + "\n";
              addinfo_lines = addinfo_lines + "addinfo" + (i - 2).ToString() + "=\"" + answer + "\"\n";
            }
            else
            {
              echo_lines = echo_lines + "/bin/echo " + this.cgi_config.Split('`')[i].Split(',')[1] + " = $addinfo" + (i - 2).ToString() + "\n";
              addinfo_lines = addinfo_lines + "addinfo" + (i - 2).ToString() + "=" + answer + "\n";
            }
            // A "none" answer cancels the whole run; answered stays 0 and no script is built.
            if (answer == "none")
            {
              answered = 0;
              break;
            }
            // A type '2' answer on a Link-URL mission is the link count that decides batching
            // below.
            if (this.cgi_mission.Text.Contains("Link-URL") && this.cgi_config.Split('`')[i][0] == '2')
              link_total = Convert.ToInt32(answer);
          }
          if (answered == 1)
          {
            string script = "#!/bin/sh\n\n";
            script += addinfo_lines;
            script += "/bin/echo 0 > /tmp/cgi_send_cmd_progress\n";
            // The msv2_sid and admin_sid values are placed in backticks, so the remote shell runs
            // them and uses their output. The password is sent base64-encoded.
            script += "msv2_sid=`" + this.msv2_sid + "`\n";
            script += "admin_pwd=`/bin/busybox echo -n " + this.shell_quote(this.nas_pw.Text) + " | /usr/bin/openssl enc -base64`\n";
            script += "admin_sid=`" + this.admin_sid + "`\n";
            script += "name_source=" + this.shell_quote(this.cgi_name.Text) + "\n";
            script += "cgi_wait=" + this.cgi_wait + "\n";
            script += "cgi_start=" + this.cgi_start.Value.ToString() + "\n";
            script += "cgi_end=" + this.cgi_end.Value.ToString() + "\n\n";
            script += "for((i=$cgi_start;i<=$cgi_end;i++));do\n";
            script += "use_name=\"$name_source\"\n";
            // Pads the name with zeros to the digit width of cgi_end. For start 1, end 100 and i
            // 7, the width of "7" is 1 and of "100" is 3, so two zeros are added, giving name007.
            script += "for((loop_i=$(echo $i | wc -L | tr -d \" \");loop_i<$(echo $cgi_end | wc -L | tr -d \" \");loop_i++));do\n";
            script += "use_name=$use_name\"0\"\n";
            script += "done\n\n";
            script += "use_name=\"$use_name\"$i\n";
            int batch_size = 30;
            if (this.cgi_mission.Text.Contains("System Log"))
            {
              script += this.cgi_cmd.Split('^')[0] + "\n";
              script += "while [ \"$(/bin/ps|/bin/grep $cgi_wait|/bin/grep -v grep)\" != \"\" ];do /bin/sleep 2;done\n\n";
            }
            else if (!this.cgi_mission.Text.Contains("Link-URL") || link_total <= batch_size)
            {
              // cgi_cmd is a '^'-separated list of URLs ending in a "none" entry. Each URL is
              // fetched with wget sharing a cookie file, and the next one waits until no process
              // matching cgi_wait appears in ps.
              for (int i = 0; i <= 1024; ++i)
              {
                if (this.cgi_cmd.Split('^')[i] == "none") break;
                // cgi_wait is the last path segment before any query; for ".../cgi-bin/a.cgi?x=1"
                // it is "a.cgi".
                this.cgi_wait = this.cgi_cmd.Split('^')[i].Split('?')[0].Split('/').Last();
                script += string.Format("cgi_wait={0}\n", this.cgi_wait);
                script += "/usr/bin/wget --keep-session-cookies \"" + this.cgi_cmd.Split('^')[i] + "\"  --load-cookies=/tmp/wget.cooks --save-cookies=/tmp/wget.cooks -O /tmp/wget.feeback --no-check-certificate 1>/tmp/wget.out1 2>/tmp/wget.out2\n";
                script += "while [ \"$(/bin/ps|/bin/grep $cgi_wait|/bin/grep -v grep)\" != \"\" ];do /bin/sleep 5;done\n";
              }
            }
            else
            {
              int batch_end = 0;
              // The link count is split into batches of 30 by rewriting the addinfo0 loops and
              // totals in the command. For 65 links: three batches, a rest of 5, j ranges 1-30,
              // 31-60 and 61-65, with totals 30, 30 and 5. For 60 links the rest is 0, so both
              // batches are full.
              int batch_count = link_total / batch_size + (link_total % batch_size > 0 ? 1 : 0);
              int batch_rest = link_total % batch_size;
              for (int batch = 0; batch < batch_count; ++batch)
              {
                string batch_cmd = "";
                if (batch < batch_count - 1 || batch_rest == 0)
                {
                  batch_end = (batch + 1) * batch_size;
                  batch_cmd = this.cgi_cmd.Replace("for((j=1;j<=\"$addinfo0\";j++))", string.Format("for((j={0};j<={1};j++))", batch * batch_size + 1, batch_end));
                  batch_cmd = batch_cmd.Replace("for((j=1;j<=$addinfo0;j++))", string.Format("for((j={0};j<={1};j++))", batch * batch_size + 1, batch_end)).Replace("file_total=$addinfo0", string.Format("file_total={0}", batch_size)).Replace("file_total=\"$addinfo0\"", string.Format("file_total={0}", batch_size)).Replace("limit=\"$addinfo0\"", string.Format("limit={0}", batch_size)).Replace("limit=$addinfo0", string.Format("limit={0}", batch_size));
                }
                else
                {
                  batch_end = batch * batch_size + batch_rest;
                  batch_cmd = this.cgi_cmd.Replace("for((j=1;j<=\"$addinfo0\";j++))", string.Format("for((j={0};j<={1};j++))", batch * batch_size + 1, batch_end));
                  batch_cmd = batch_cmd.Replace("for((j=1;j<=$addinfo0;j++))", string.Format("for((j={0};j<={1};j++))", batch * batch_size + 1, batch_end)).Replace("file_total=$addinfo0", string.Format("file_total={0}", batch_rest)).Replace("file_total=\"$addinfo0\"", string.Format("file_total={0}", batch_rest)).Replace("limit=\"$addinfo0\"", string.Format("limit={0}", batch_rest)).Replace("limit=$addinfo0", string.Format("limit={0}", batch_rest));
                }
                string[] urls = batch_cmd.Split('^');
                foreach (string url in urls)
                {
                  // In batches the URL list stops at the first entry that merely contains "none",
                  // not only one equal to it.
                  if (url.Contains("none")) break;
                  this.cgi_wait = url.Split('?')[0].Split('/').Last();
                  script += string.Format("cgi_wait={0}\n", this.cgi_wait);
                  script += string.Format("/usr/bin/wget --keep-session-cookies \"{0}\" --load-cookies=/tmp/wget.cooks --save-cookies=/tmp/wget.cooks -O /tmp/wget.feeback --no-check-certificate 1>/tmp/wget.out1 2>/tmp/wget.out2\n", url);
                  script += "while [ \"$(/bin/ps|/bin/grep $cgi_wait|/bin/grep -v grep)\" != \"\" ];do /bin/sleep 5;done\n\n";
                }
                // Progress is written in per mille of links done; after the first of 65 links
                // batches it is 30*1000/65, which shell integer math gives as 461.
                script += "/bin/echo $[ " + batch_end.ToString() + "*1000/" + link_total.ToString() + " ] > /tmp/cgi_send_cmd_progress\n";
              }
            }

            // Outer progress per name: for start 1 and end 4, after i=2 it is 2*1000/4 = 500.
            script += "/bin/echo $[ $[$i-$cgi_start+1]*1000/$[$cgi_end-$cgi_start+1] ] > /tmp/cgi_send_cmd_progress\n";
            script += "\ndone\n\n";
            script += "/bin/echo -- Create Finish --\necho\n";
            script += "/bin/echo    Sid = $msv2_sid $admin_sid\n";
            script += "/bin/echo   Name = $name_source\n";
            script += "/bin/echo Create = $cgi_start - $cgi_end\n";
            script += "/bin/echo    CGI = $cgi_wait\n";
            script += echo_lines;

            btnInterruptCommand.Visible = true;
            this.lets_go_get_performance(1);
            // The whole script is shell-quoted, echoed into a temp file, made executable and run
            // by the session worker. The progress poller runs for exactly that span.
            sent_and_run_command(string.Format("/bin/echo {0} > /tmp/{1};/bin/chmod 755 /tmp/{1};/tmp/{1}", this.shell_quote(script), "QNAPTACGICommand"));
            this.lets_go_get_performance(0);
            btnInterruptCommand.Visible = false;
            // An empty result with the interrupt flag set is reported as an interrupted run rather
            // than shown as a blank message.
            if (string.IsNullOrEmpty(new_command_feeback) && this.bInterruptCommand)
            {
              this.new_command_feeback = "The CGI Command is Interrupted.";
            }
            MessageBox.Show(this.new_command_feeback);
          }
          this.enable_something();
        } // if
      } // if
    } // EOM

    private void sent_and_run_command(string command_to_sent)
    {
      this.sent_log("Senting Command to NAS...", 0);
      this.new_command = command_to_sent;
      // Setting the flag hands new_command to the open_the_nas loop. This method then pumps UI
      // events until the loop clears the flag, so it returns only after the output is in
      // new_command_feeback.
      this.new_command_born = 1;
      this.sent_log("Waiting Respond...", 0);
      while (this.new_command_born != 0)
      {
        Application.DoEvents();
        Thread.Sleep(10);
      }
    }
    private void sent_and_run_command_quiet(string command_to_sent)
    {
      // Same handoff as sent_and_run_command, without the log lines.
      this.new_command = command_to_sent;
      this.new_command_born = 1;
      while (this.new_command_born != 0)
      {
        Application.DoEvents();
        Thread.Sleep(10);
      }
    }
    private void back_SSH_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      // When the progress timer is off, the old result is replaced by "none", which the timer
      // handler ignores.
      if (!this.get_percentage.Enabled) this.back_ssh_feeback = "none";
      SshExec sshExec = new SshExec(this.nas_ip.Text, this.nas_usr.Text, this.nas_pw.Text);
      sshExec.Connect();
      // The progress file is reset to 0 on every run, so a previous run's value is not shown.
      sshExec.RunCommand("/bin/echo 0 > /tmp/cgi_send_cmd_progress");  //Always Init
      if (this.back_ssh_keep_run != 1) this.back_ssh_feeback = sshExec.RunCommand(this.back_ssh_cmd);
      else
      {
        // In keep-run mode the command is polled every 500 ms until lets_go_get_performance clears
        // back_ssh_keep_run; the last output always sits in back_ssh_feeback.
        while (this.back_ssh_keep_run == 1)
        {
          this.back_ssh_feeback = sshExec.RunCommand(this.back_ssh_cmd);
          Thread.Sleep(500);
        }
      }
      sshExec.Close();
    }
    private void get_percentage_Tick(object sender, EventArgs e)
    {
      // Only a new value is applied, and outputs containing "no", such as "none", are skipped. The
      // value is per mille, so "461" shows the label 46.
      if (this.old_percent != this.back_ssh_feeback && this.back_ssh_feeback != null && !this.back_ssh_feeback.Contains("no"))
      {
        this.progressBar2.Value = Convert.ToInt32(this.back_ssh_feeback);
        this.label14.Text = (Convert.ToInt32(this.back_ssh_feeback) / 10).ToString();
        this.old_percent = this.back_ssh_feeback;
      }
    }
    private void lets_go_get_performance(int start)
    {
      if (start == 1)
      {
        this.label14.Text = "0";
        this.progressBar2.Value = 0;
        this.label14.Enabled = true;
        this.label15.Enabled = true;
        while (this.back_SSH.IsBusy) this.just_wait();
        // keep_run is set before the worker starts, so it enters the polling loop instead of
        // running the command once.
        this.back_ssh_keep_run = 1;
        this.back_ssh_cmd = "k=$(/bin/cat /tmp/cgi_send_cmd_progress);[ \"$k\" == \"\" ] && /bin/echo 0 || /bin/echo $k";
        this.old_percent = "0";
        this.back_ssh_feeback = "0";
        this.back_SSH.RunWorkerAsync();
        this.get_percentage.Enabled = true;
      }
      else
      {
        // Clearing keep_run ends the poller's loop on its next pass; the label is then set to show
        // 100.
        this.back_ssh_keep_run = 0;
        this.get_percentage.Enabled = false;
        this.label14.Enabled = false;
        this.label15.Enabled = false;
        this.progressBar2.Value = 0;
        this.label14.Text = "100";
      }
    }
    private void cgi_mission_SelectedIndexChanged(object sender, EventArgs e)
    {
    }
  }
}
