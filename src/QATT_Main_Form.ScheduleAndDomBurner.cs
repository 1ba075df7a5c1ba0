/*
 * Runs two tools of the form. The first is a scheduled job that pushes settings and a script to
 * each checked unit over SSH and SCP, then polls the units until each reports an end state. The
 * second streams a disk image from the PC over HTTP to a unit, which writes it to a chosen device,
 * and then compares the device checksum with the image's checksum file. BackgroundWorkers and the
 * UI thread share form fields: the caller fills the input fields, starts the worker, and spins on
 * just_wait until IsBusy clears before it reads the result fields. The schedule runs in this
 * order: count-down start, schedule_count_down ticks, really_go_start, a real run that sets the
 * watch mark, then watch_nas_clock polling until no row is marked.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Tamir.SharpSsh;
using System.ComponentModel;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Net;
using System.Net.Sockets;

namespace GallaLio
{
	/// <summary>
	/// Description of MainForm.
	/// </summary>
	public partial class QATT_Main_Form : Form
	{
		/// <summary>
		/// Wraps the value in single quotes for a POSIX shell, and each embedded quote becomes '\''
		/// (close, escaped quote, reopen). For example, it's becomes 'it'\''s', and null becomes
		/// the empty quoted string ''.
		/// </summary>
		string shell_quote(string value)
		{
			if (value == null)
			{
				return "''";
			}
			return "'" + value.Replace("'", "'\\''") + "'";
		}
		
		////================ Schedule NAS Back Ssh Connect Stuff START =================
		void schedule_test_ip_DoWork(object sender, DoWorkEventArgs e)
		{
			// The return code starts at 1 and is set to 0 only on the success paths.
			// schedule_back_exelog is overwritten before each step, so the message left behind
			// names the last step that was reached.
			schedule_back_return = 1;
			SshExec sendCommand = new SshExec(schedule_back_test_ip, "admin", schedule_back_test_pwd);
			schedule_back_exelog = "Network Connect Fail, Please Check Network Setting.";
			
			Ping pingSender = new Ping();
			// The ping uses a 500 ms timeout. If it fails, the result stays 1 with the network
			// message, and no SSH is tried.
			PingReply reply = pingSender.Send(schedule_back_test_ip, 500);

			
			if (reply.Status == IPStatus.Success)
			{
				schedule_back_exelog = "SSH Connect Failed, Please Check SSH Setting.";
				sendCommand.Connect();
				if (sendCommand.Connected)
				{
					// schedule_back_realtest is 1 only when schedule_test_all_nas(1) runs.
					// Otherwise this is just a connection check, and nothing is written to the
					// unit.
					if (schedule_back_realtest == 1)
					{
						// The three values come from schedule_sent_*, which schedule_test_all_nas
						// fills for this row before it starts the worker.
						sendCommand.RunCommand("/sbin/setcfg schedule_nas update " + shell_quote(schedule_sent_update));
						sendCommand.RunCommand("/sbin/setcfg schedule_nas initial " + shell_quote(schedule_sent_initial));
						sendCommand.RunCommand("/sbin/setcfg schedule_nas curtail " + shell_quote(schedule_sent_curtail));
						
						Scp copyLibs = new Scp(schedule_back_test_ip, "admin", schedule_back_test_pwd);
						schedule_back_exelog = "SCP Connect Failed, Please Check SCP Setting.";
						copyLibs.Connect();
						if (copyLibs.Connected)
						{
							schedule_back_exelog = "Put script failed, please confirm script exist.";
							// The local paths are relative to the current directory, which
							// fullimage_browse_Click puts back to the application folder after its
							// dialog.
							copyLibs.Put(@"Libs/schedule_nas.sh", "/sbin/schedule_nas");
							copyLibs.Put(@"Libs/nohup_x86", "/sbin/nohup_x86");
							copyLibs.Put(@"Libs/nohup_arm", "/sbin/nohup_arm");
							copyLibs.Close();
							
							sendCommand.RunCommand("/bin/chmod 755 /sbin/nohup_x86");
							sendCommand.RunCommand("/bin/chmod 755 /sbin/nohup_arm");
							sendCommand.RunCommand("/bin/chmod 755 /sbin/schedule_nas");
							// Both nohup copies are started with the same script. Output goes to
							// /dev/null and the job is backgrounded, so RunCommand does not wait
							// for the script to finish.
							sendCommand.RunCommand("nohup_arm /sbin/schedule_nas go_update > /dev/null &");
							sendCommand.RunCommand("nohup_x86 /sbin/schedule_nas go_update > /dev/null &");
							schedule_back_exelog = "Connect Succeed, Mission Start.";
							schedule_back_return = 0;
						}
						// This is reached whether or not SCP connected. If SCP failed,
						// schedule_back_return stays 1 with the SCP message.
						schedule_back_realtest = 0;
					}
					else
					{
						schedule_back_exelog = "Connect Scuueed.";
						schedule_back_return = 0;
					}				
					
					sendCommand.Close();
				}
			}
		}
		////================ Schedule NAS Back Ssh Connect Stuff END =================
		
		////===================================================================================
		////================ Schedule NAS Test, Run, Counting......START =================
		void schedule_test_checked_Click(object sender, EventArgs e)
		{
			if (schedule_nas_list.CheckedItems.Count != 0)
			{
				schedule_test_all_nas(0);
			}
			else
			{
				MessageBox.Show("Sorry, No NAS Checked.");
			}
		}

		/// <summary>
		/// about_real_test is 0 for a connection test and 1 for a real run. Each checked row is
		/// processed in turn on the UI thread: the shared fields are set, schedule_test_one blocks
		/// until its worker ends, and the worker's message goes into column 6.
		/// </summary>
		void schedule_test_all_nas(int about_real_test)
		{
			if (schedule_nas_list.CheckedItems.Count != 0)
			{
				for (int i=0 ; i<=(schedule_nas_list.CheckedItems.Count - 1) ; i++)
				{
					schedule_back_realtest = about_real_test;
					
					if (about_real_test == 1)
					{
						schedule_nas_list.CheckedItems[i].SubItems[6].Text = "Schedule NAS is Going...";
						
						schedule_sent_update = schedule_nas_list.CheckedItems[i].SubItems[3].Text;
						if (schedule_sent_update.Contains("OnDay"))
						{
							// For an update value such as "4.2.0-OnDay", the text before '-' is
							// put after "yyyyMMdd-" in the format string, so the execution date
							// comes first, followed by the firmware text.
							schedule_sent_update = schedule_exe_date.Value.ToString("yyyyMMdd-" +  schedule_sent_update.Split('-')[0]);
						}
						else if (!schedule_sent_update.Contains("No"))
						{
							// The other values are split at '-' and the two parts are swapped into
							// a date format string, the same value watch_these_nas sends.
							schedule_sent_update = schedule_exe_date.Value.ToString(schedule_sent_update.Split('-')[1] +  "-" + schedule_sent_update.Split('-')[0]);
						}

						// Columns 4 and 5 are passed as they stand: initial, and curtail as "No"
						// or a size.
						schedule_sent_initial = schedule_nas_list.CheckedItems[i].SubItems[4].Text;
						schedule_sent_curtail = schedule_nas_list.CheckedItems[i].SubItems[5].Text;
					}
					else
					{
						schedule_nas_list.CheckedItems[i].SubItems[6].Text = "Testing, Please Wait...";
					}
					
					// Columns 1 and 2 hold the IP and password, as laid out by schedule_add_Click.
					schedule_test_one(schedule_nas_list.CheckedItems[i].SubItems[1].Text, schedule_nas_list.CheckedItems[i].SubItems[2].Text);
					schedule_back_realtest = 0;
					
					schedule_nas_list.CheckedItems[i].SubItems[6].Text = schedule_back_exelog;
					
					// Column 7 set to "1" is the watch mark. watch_these_nas polls only rows that
					// carry it, so a failed real run is never watched.
					if ((about_real_test == 1)&&(schedule_back_return == 0))
					{
						schedule_nas_list.CheckedItems[i].SubItems[7].Text = "1";
					}
				}
			}
		}
		
		void schedule_count_down_start_Click(object sender, EventArgs e)
		{
			if (schedule_nas_list.CheckedItems.Count != 0)
			{
				// The date comes from one picker and the time from another. Both this value and
				// "now" drop sub-second parts, so the difference is in whole seconds.
				DateTime exe_time = new DateTime(schedule_exe_date.Value.Year, schedule_exe_date.Value.Month, schedule_exe_date.Value.Day, schedule_exe_time.Value.Hour, schedule_exe_time.Value.Minute, schedule_exe_time.Value.Second ,System.DateTimeKind.Local);
				DateTime now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second ,System.DateTimeKind.Local);
				TimeSpan count_down = new TimeSpan(exe_time.Ticks - now.Ticks);
				
				// The start must be at least 60 seconds away: 59 seconds is refused, and 60 is
				// accepted.
				if (count_down.TotalSeconds > 59)
				{
					// Hours are the whole TotalHours, so a wait longer than a day shows as, for
					// example, 25:3:7. Minutes and seconds are not zero-padded.
					sent_log("Count down start, execute after: " + ((int)count_down.TotalHours).ToString() + ":" + count_down.Minutes.ToString() + ":" + count_down.Seconds.ToString(), 0);
					schedule_test_checked.Enabled = false;
					stop_count_down.Enabled = true;
					schedule_exe_time.Enabled = false;
					schedule_exe_date.Enabled = false;
					schedule_count_down_start.Enabled = false;
					groupBox10.Enabled = false;
					// These controls stay disabled while the timer runs, because
					// schedule_count_down_Tick reads the pickers again each tick and the later run
					// reads the checked rows.
					schedule_nas_list.Enabled = false;
					main_tab_control.Focus();
					
					schedule_count_down.Enabled = true;
				}
				else
				{
					MessageBox.Show("Sorry, the time setup at least 1 minute.");
				}
			}
			else
			{
				sent_log("[Schedule NAS] No nas checked, won't start.", 0);
				MessageBox.Show("Sorry, No NAS Checked.");
			}
		}
		
		/// <summary>
		/// Controls disabled at count-down start stay off after this. watch_nas_clock_Tick turns
		/// them back on once nothing is left to watch.
		/// </summary>
		void really_go_start()
		{
			sent_log("[Schedule NAS] really_go_start", 5);
			stop_count_down.Enabled = false;
			sent_log("[Schedule NAS] Start Execute.", 0);
			schedule_test_all_nas(1);
			lets_go_watch_nas();
		}
		
		////================ Schedule NAS Test, Run, Counting......END =================
		
		////===================================================================================
		////================ Schedule NAS Watching START =================
		void lets_go_watch_nas()
		{
			sent_log("[Schedule NAS] lets_go_watch_nas", 5);
			// Clearing the flag lets the next clock tick call watch_these_nas. That method sets
			// the flag to 1 again unless some row is still marked.
			no_nas_can_watch = 0;
			if (watch_nas_clock.Enabled == false)
			{
				sent_log("[Schedule NAS] Enable watch nas.", 0);
				watch_nas_clock.Enabled = true;
			}
			else
			{
				sent_log("[Schedule NAS] Try to enable watch nas, but it's already enabled.", 0);
			}
		}
		
		void watch_these_nas()
		{
			// The flag starts at 1 and any row marked "1" clears it. A row that completes in this
			// pass has already cleared it, so the clock runs one more tick before it shuts down.
			no_nas_can_watch = 1;
			if (schedule_nas_list.CheckedItems.Count != 0)
			{
				for (int i=0 ; i<=(schedule_nas_list.CheckedItems.Count - 1) ; i++)
				{
					if (schedule_nas_list.CheckedItems[i].SubItems[7].Text == "1")
					{
						no_nas_can_watch = 0;
						schedule_watch_update = schedule_nas_list.CheckedItems[i].SubItems[3].Text;
						if (schedule_watch_update.Contains("OnDay"))
						{
							schedule_watch_update = schedule_exe_date.Value.ToString("yyyyMMdd-" +  schedule_watch_update.Split('-')[0]);
						}
						else if (!schedule_watch_update.Contains("No"))
						{
								schedule_watch_update = schedule_exe_date.Value.ToString(schedule_watch_update.Split('-')[1] +  "-" + schedule_watch_update.Split('-')[0]);
						}

						schedule_watch_initial = schedule_nas_list.CheckedItems[i].SubItems[4].Text;
						schedule_watch_curtail = schedule_nas_list.CheckedItems[i].SubItems[5].Text;
						schedule_watch_test_ip = schedule_nas_list.CheckedItems[i].SubItems[1].Text;
						schedule_watch_test_pwd = schedule_nas_list.CheckedItems[i].SubItems[2].Text;
						
						// The first wait lets any earlier run finish before the shared
						// schedule_watch_* fields are started on. The second wait makes sure
						// schedule_watch_exelog is final before it is read.
						while (schedule_watch_walker.IsBusy)
						{
							just_wait();
						}
						schedule_watch_walker.RunWorkerAsync();
						while (schedule_watch_walker.IsBusy)
						{
							just_wait();
						}

						sent_log(schedule_watch_exelog, 5);
						// "none" means the worker got no usable status: no ping, no SSH, or a
						// state without a known marker (including "booted"). The row then keeps
						// its text and its mark.
						if (!schedule_watch_exelog.Contains("none"))
						{
							schedule_nas_list.CheckedItems[i].SubItems[6].Text = schedule_watch_exelog;
							// Clearing the mark on completion or on an error stops this row from
							// being polled on later ticks.
							if (schedule_watch_exelog.Contains("omplete"))
							{
								schedule_nas_list.CheckedItems[i].SubItems[7].Text = "0";
							}
							
							if (schedule_watch_exelog.Contains("ERROR"))
							{
								schedule_nas_list.CheckedItems[i].SubItems[7].Text = "0";
							}
						}

					}
				}
			}
		}
		
		void schedule_watch_walker_DoWork(object sender, DoWorkEventArgs e)
		{
			schedule_watch_exelog = "none";
			SshExec sendCommand = new SshExec(schedule_watch_test_ip, "admin", schedule_watch_test_pwd);
			Ping pingSender = new Ping();
			PingReply reply = pingSender.Send(schedule_watch_test_ip, 500);
			if (reply.Status == IPStatus.Success)
			{
				sendCommand.Connect();
				if (sendCommand.Connected)
				{
					// Reads the unit's status file, or prints "booted" when the file is absent.
					// Text with "ing" or "ERROR" is shown as it is, "booted" starts the initial
					// stage, and "omplete" becomes "Mission Completed.".
					string running_state = sendCommand.RunCommand("[ -e /schedule_nas_is_runing ] && /bin/cat /schedule_nas_is_runing || /bin/echo booted");
					if (running_state.Contains("ing") || running_state.Contains("ERROR"))
					{
						schedule_watch_exelog = running_state;
					}

					// In this state the settings and files are sent again, and the script is
					// started with go_initial instead of go_update.
					if (running_state.Contains("booted"))
					{
						sendCommand.RunCommand("/sbin/setcfg schedule_nas update " + shell_quote(schedule_watch_update));
						sendCommand.RunCommand("/sbin/setcfg schedule_nas initial " + shell_quote(schedule_watch_initial));
						sendCommand.RunCommand("/sbin/setcfg schedule_nas curtail " + shell_quote(schedule_watch_curtail));
						
						Scp copyLibs = new Scp(schedule_watch_test_ip, "admin", schedule_watch_test_pwd);
						copyLibs.Connect();
						copyLibs.Put(@"Libs/schedule_nas.sh", "/sbin/schedule_nas");
						copyLibs.Put(@"Libs/nohup_x86", "/sbin/nohup_x86");
						copyLibs.Put(@"Libs/nohup_arm", "/sbin/nohup_arm");
						copyLibs.Close();
						
						sendCommand.RunCommand("/bin/chmod 755 /sbin/nohup_x86");
						sendCommand.RunCommand("/bin/chmod 755 /sbin/nohup_arm");
						sendCommand.RunCommand("/bin/chmod 755 /sbin/schedule_nas");
						sendCommand.RunCommand("nohup_x86 /sbin/schedule_nas go_initial > /dev/null &");
						sendCommand.RunCommand("nohup_arm /sbin/schedule_nas go_initial > /dev/null &");
					}

					// This check comes last, so a state holding both "ing" and "omplete" ends as
					// "Mission Completed.".
					if (running_state.Contains("omplete"))
					{
						schedule_watch_exelog = "Mission Completed.";
					}

					sendCommand.Close();
				}
			}
		}
		////================ Schedule NAS Watching END =================

		////================ Schedule NAS Other Functions START =================
		void watch_nas_clock_Tick(object sender, EventArgs e)
		{
			// While the flag is 0 each tick polls the marked rows. Otherwise the controls disabled
			// at count-down start are turned back on, and both timers stop.
			if (no_nas_can_watch == 0)
			{
				sent_log("[Schedule NAS] Do watch nas.", 2);
				watch_these_nas();
			}
			else
			{
				sent_log("[Schedule NAS] Disable watch nas.", 0);
				schedule_test_checked.Enabled = true;
				stop_count_down.Enabled = false;
				schedule_exe_time.Enabled = true;
				schedule_exe_date.Enabled = true;
				schedule_count_down_start.Enabled = true;
				groupBox10.Enabled = true;
				schedule_nas_list.Enabled = true;
				schedule_count_down.Enabled = false;
				watch_nas_clock.Enabled = false;
			}
		}

		/// <summary>
		/// Texts other than OnDay, No and Manual leave both pickers as they were.
		/// </summary>
		void schedule_update_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (schedule_update.Text == "OnDay")
			{
				schedule_fwver.Enabled = true;
				schedule_build.Enabled = false;
			}
			if (schedule_update.Text == "No")
			{
				schedule_fwver.Enabled = false;
				schedule_build.Enabled = false;
			}
			if (schedule_update.Text == "Manual")
			{
				schedule_fwver.Enabled = true;
				schedule_build.Enabled = true;
			}
		}
		void schedule_curtail_SelectedIndexChanged(object sender, EventArgs e)
		{

			if (schedule_curtail.Text == "No")
			{
				schedule_size.Enabled = false;
			}
			else
			{
				schedule_size.Enabled = true;
			}
		}
		/// <summary>
		/// "No" returns early with curtail and size disabled. Otherwise size follows the curtail
		/// choice, the same way schedule_curtail_SelectedIndexChanged sets it.
		/// </summary>
		void schedule_initial_SelectedIndexChanged(object sender, EventArgs e)
		{
			
			if (schedule_initial.Text == "No")
			{
				schedule_curtail.Enabled = false;
				schedule_size.Enabled = false;
				return;
			}
			else
			{
				schedule_curtail.Enabled = true;
			}
			
			if (schedule_curtail.Text == "No")
			{
				schedule_size.Enabled = false;
			}
			else
			{
				schedule_size.Enabled = true;
			}
		}

		void schedule_count_down_Tick(object sender, EventArgs e)
		{
			DateTime exe_time = new DateTime(schedule_exe_date.Value.Year, schedule_exe_date.Value.Month, schedule_exe_date.Value.Day, schedule_exe_time.Value.Hour, schedule_exe_time.Value.Minute, schedule_exe_time.Value.Second, System.DateTimeKind.Local);
			DateTime now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second, System.DateTimeKind.Local);
			
			TimeSpan count_down = new TimeSpan(exe_time.Ticks - now.Ticks);
			sent_log("[Schedule NAS] schedule_count_down_Tick", 5);
			// A negative count means the target second has passed. really_go_start runs every row
			// and starts watching before this timer is turned off.
			if (count_down.TotalSeconds < 0)
			{
				
				really_go_start();
				
				schedule_count_down.Enabled = false;
			}
			else
			{
				// Shows days, then the remaining hours, minutes and seconds, none of them
				// zero-padded.
				label48.Text = count_down.Days.ToString() + " - " + count_down.Hours.ToString() + ":" + count_down.Minutes.ToString() + ":" + count_down.Seconds.ToString();
			}
		}
		
		/// <summary>
		/// Only the count-down is stopped here; watch_nas_clock is left as it is.
		/// </summary>
		void stop_count_down_Click(object sender, EventArgs e)
		{
			sent_log("[Schedule NAS] Stop Count Down.", 0);
			stop_count_down.Enabled = false;
			schedule_exe_time.Enabled = true;
			schedule_exe_date.Enabled = true;
			schedule_count_down_start.Enabled = true;
			groupBox10.Enabled = true;
			schedule_nas_list.Enabled = true;
			schedule_count_down.Enabled = false;
			schedule_test_checked.Enabled = true;
		}
		/// <summary>
		/// Runs schedule_test_ip for one unit and waits for it, so the shared schedule_* fields
		/// hold this unit's results when it returns.
		/// </summary>
		void schedule_test_one(string test_ip, string test_pwd)
		{
			// The inputs must be set before RunWorkerAsync, because the worker reads them as soon
			// as it starts.
			schedule_back_test_ip = test_ip;
			schedule_back_test_pwd = test_pwd;
			schedule_test_ip.RunWorkerAsync();
			while (schedule_test_ip.IsBusy)
			{
				just_wait();
			}
		}

		/// <summary>
		/// Columns: number, IP, password, update ("No", "fwver-OnDay" or "fwver-yyyyMMdd"),
		/// initial, curtail ("No" or the size), status and the watch mark.
		/// </summary>
		void schedule_add_Click(object sender, EventArgs e)
		{
			// "OnDay" becomes "fwver-OnDay", "Manual" becomes the firmware text plus the build
			// picker's date as yyyyMMdd, and "No" stays as it is.
			string update = schedule_update.Text;
			if (update == "OnDay")
			{
				update = schedule_fwver.Text + "-OnDay";
			}
			if (update == "Manual")
			{
				update = schedule_fwver.Text + "-" + schedule_build.Value.ToString("yyyyMMdd");
			}
			// The number is the row count plus one and serves as both key and text, so after a
			// removal a new row can get a number already in use.
			string number = (schedule_nas_list.Items.Count + 1).ToString();
			ListViewItem row = schedule_nas_list.Items.Add(number, number, 0);
			row.SubItems.Add(schedule_ip.Text);
			row.SubItems.Add(schedule_pwd.Text);
			row.SubItems.Add(update);
			row.SubItems.Add(schedule_initial.Text);
			row.SubItems.Add(schedule_curtail.Text == "No" ? "No" : schedule_size.Value.ToString());
			row.SubItems.Add("Ready");
			// The watch mark starts at "0", and the row is checked so the next test or run
			// includes it. The list is saved after every change.
			row.SubItems.Add("0");
			row.Checked = true;
			save_a_listview(schedule_nas_list);
		}

		void schedule_remove_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem row in schedule_nas_list.SelectedItems)
			{
				row.Remove();
			}
			save_a_listview(schedule_nas_list);
		}

		void schedule_help_Click(object sender, EventArgs e)
		{
			MessageBox.Show("Sorry, Not Avaliable Yet.");
		}
		
		////================ Schedule NAS Other Functions END =================
		
		////=====================================================
		////================ Full Image Sender START =================
		void http_sender_DoWork(object sender, DoWorkEventArgs e)
		{
			// A minimal HTTP server that sends one file. It accepts a single connection on port
			// 8080 at the PC's address, sends a 200 status and a Content-Length header, then copies
			// the raw file bytes to the socket and closes. The unit's wget is the only expected
			// client.
			if (File.Exists(http_sender_file_path))
			{
				// pc_ip must parse as an IP address, and the listener binds only to that address.
				IPAddress receiver_ip = IPAddress.Parse(pc_ip);
    			TcpListener NetServer = new TcpListener(receiver_ip, 8080);
				string filePath = http_sender_file_path;
				NetServer.Start();
				// AcceptSocket blocks this worker until the unit's wget connects. Only one
				// connection is served before the listener stops. When the file is missing nothing
				// listens, so wget cannot connect.
				Socket senderSocket = NetServer.AcceptSocket();
				try
				{
					NetworkStream netStrm = new NetworkStream(senderSocket);
					StreamWriter sw = new StreamWriter(netStrm);
					sw.WriteLine("HTTP/1.1 {0}", "200 OK");
					// The header must be flushed before the copy so it reaches the socket ahead of the
					// file body.
					sw.WriteLine("Content-Length: {0}", new FileInfo(filePath).Length.ToString());
					sw.WriteLine();
					sw.Flush();
					// Mono's Socket.SendFile can spin on after the last byte, so the file is copied.
					using (FileStream image = File.OpenRead(filePath)) { image.CopyTo(netStrm); }
					// wget's request is read to its end, when wget closes, before the socket is closed:
					// a close with unread data resets the connection and drops the body still on its way.
					senderSocket.Shutdown(SocketShutdown.Send);
					// Each Receive result is discarded. The loop ends when Receive returns 0, once
					// the peer has closed its side.
					while (senderSocket.Receive(new byte[4096]) > 0) { }
				}
				finally { senderSocket.Close(); NetServer.Stop(); }
			}
		}
		////================ Full Image Sender END =================
		////========================================================
		////================ Fullimage Stuff START =================
		
		void fullimage_browse_Click(object sender, EventArgs e)
		{
			OpenFileDialog Open_dialog = new OpenFileDialog();
			Open_dialog.Filter = "Full Image|*.img";
			Open_dialog.Title = "Select a Fullimage File";
			if (Open_dialog.ShowDialog() == DialogResult.OK)
			{
				if (File.Exists(Open_dialog.FileName))
				{
					fullimage_path.Text = Open_dialog.FileName;
					var image_size_var = new FileInfo(fullimage_path.Text);
                    // the_image_size keeps the byte count as text for fullimage_burn_Click_Backup,
                    // which writes it to /tmp/fullimage_size on the unit.
                    the_image_size = image_size_var.Length.ToString();
                    // really_image_size is overwritten later from the device size during the
                    // checksum stage.
                    really_image_size = image_size_var.Length;
					   
					// Burn and verify are enabled only once both a device and a path are chosen,
					// which is seen by the placeholder word "Please" being gone from both.
					if ((fullimage_device.Text.Contains("Please") == false)&&(fullimage_path.Text.Contains("Please") == false))
					{
						fullimage_burn.Enabled = true;
						fullimage_verify.Enabled = true;
					}
				}
				else
				{
					MessageBox.Show("File NOT Exist, Please Browse Again.");
					fullimage_img_cksum.Text = "File NOT Exist, Please Browse Again.";
				}
				if (File.Exists(fullimage_path.Text + ".cksum"))
				{
					// Only the first line of the .cksum file is kept. The burn compares its first
					// space-separated field with the device's cksum output.
					fullimage_img_cksum.Text = File.ReadAllLines((fullimage_path.Text + ".cksum"))[0];
				}
				else
				{
					fullimage_img_cksum.Text = "No Checksum File Found.";
					MessageBox.Show("WARNING : NO Checksum File Found.");
				}				
			}
			
			// The dialog can change the process's current directory, so it is reset here to keep
			// the relative Libs/ paths working.
			Directory.SetCurrentDirectory (AppDomain.CurrentDomain.BaseDirectory);
		}
		
		/// <summary>
		/// fullimage_progress picks the stage: 0 lists USB disks, 1 polls burn progress from the
		/// unit, 2 and 3 move the bar by estimate. back_SSH is started without waiting, so
		/// back_ssh_feeback holds the result of an earlier run.
		/// </summary>
		void go_get_usb_Tick(object sender, EventArgs e)
		{
			back_ssh_keep_run = 1;
			string here_is_usb_list;
			string what_share_progress;
			string share_progress_print;
			string share_progress_speed;
			int fullimage_progress_back_main;
			
			if (fullimage_progress == 0)
			{
				burn_progress_100 = 0;
				back_ssh_cmd = "qatt get_usb_disk";
				if (!back_SSH.IsBusy)
				{
					back_SSH.RunWorkerAsync();
				}
				here_is_usb_list = back_ssh_feeback + "THIS_IS_STRING";	
				// The list is rebuilt only when the end marker is present and the text differs
				// from the last rebuild. Each line before the marker is read as device:name:size,
				// over at most 101 lines.
				if (here_is_usb_list.Contains("GET_USB_END_HERE") && got_list_old != here_is_usb_list)
				{
					got_list_old = here_is_usb_list;
					fullimage_usblist.Items.Clear();
					for (int i = 0; i <= 100; i++)
					{
						if (here_is_usb_list.Split('\n')[i].Contains("GET_USB_END_HERE"))
						{
							break;
						}
						else
						{
							usb_list_add(here_is_usb_list.Split('\n')[i].Split(':')[0], here_is_usb_list.Split('\n')[i].Split(':')[1], here_is_usb_list.Split('\n')[i].Split(':')[2]);
						}
					}
				}
			}
			
			if (fullimage_progress == 1)
			{
				back_ssh_cmd = "qatt get_fullimage_progress";
				if (!back_SSH.IsBusy)
				{
					back_SSH.RunWorkerAsync();
				}
				// Appending " 0 0" makes sure fields 1 and 2 exist even when the feedback holds
				// only a percentage.
				what_share_progress = back_ssh_feeback + " 0 0";
				if (!what_share_progress.Contains("none") && !what_share_progress.Contains("GET_USB_END_HERE"))
				{					
					// Appending "0" turns a percentage into per-mille for the 0–1000 bar. For
					// example, "57" becomes 570 on the bar and 57 on the label.
					share_progress_print = what_share_progress.Split(' ')[0] + "0";
					share_progress_speed = what_share_progress.Split(' ')[1] + " " + what_share_progress.Split(' ')[2];
					fullimage_progress_back_main = Convert.ToInt32(share_progress_print);
					if (fullimage_progress_back_main <= 1000)
					{
						progressBar2.Value = fullimage_progress_back_main;
						label14.Text = (fullimage_progress_back_main / 10).ToString();
						label1.Text = "Burning fullimage to DOM... " + share_progress_speed.Replace("\n", "");
					}
		
					// Counts ticks spent at 1000: after 6 ticks the text reads "Writing
					// buffers...", and after 13 it reads "Preparing to get checksum...".
					if (fullimage_progress_back_main == 1000)
					{
						burn_progress_100 = burn_progress_100 + 1;
						if (burn_progress_100 > 5)
						{
							label1.Text = "Writing buffers...";
						}
						if (burn_progress_100 > 12)
						{
							label1.Text = "Preparing to get checksum...";
						}
					}
				}
			}
			if (fullimage_progress == 2)
			{
				fullimage_auto_progress(3);
			}
			if (fullimage_progress == 3)
			{
				// the_dom_size is multiplied by 1024*1024, so it is treated as a count of
				// mebibytes. The checksum estimate then spans the whole device.
				really_image_size = the_dom_size * 1024L * 1024;
				fullimage_auto_progress(6);
			}
		}
		
		void fullimage_auto_progress(int mb_per_second)
		{
			// Each call adds mb_per_second MiB, and the per-mille value is burn_progress divided
			// by size/1024. For a 1024 MiB size, one call at 6 gives 6291456/1048576 = 6, shown as
			// 0.6 %.
			burn_progress = burn_progress + (mb_per_second * (1024 * 1024));
			
			int auto_percent = (int)(burn_progress/(really_image_size/1024));
			if (auto_percent < 0)
			{
				auto_percent = 0;
			}
			
			// Values from 1001 to 1200 are held at 1000. Beyond 1200 the bar is no longer updated.
			if (auto_percent <= 1200)
			{
				if (auto_percent > 1000)
				{
					auto_percent = 1000;
				}
				progressBar2.Value = auto_percent;
				label14.Text =(auto_percent / 10).ToString();
			}
		}
			
		void usb_list_add(string usb_dev, string dev_name, string dev_size)
		{
			fullimage_usblist.Items.Add(usb_dev);
			fullimage_usblist.Items[fullimage_usblist.Items.Count-1].SubItems.Add(dev_name);
			fullimage_usblist.Items[fullimage_usblist.Items.Count-1].SubItems.Add(dev_size);
		}
		
		void fullimage_usblist_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (fullimage_usblist.SelectedItems.Count != 0)
			{
				fullimage_device.Text = "/dev/" + fullimage_usblist.SelectedItems[0].SubItems[0].Text;
				// The size column must start with a whole number before its first space, or
				// Convert.ToInt32 throws.
				the_dom_size = Convert.ToInt32(fullimage_usblist.SelectedItems[0].SubItems[2].Text.Split(' ')[0]);
						
				// A device name containing "sdx" only raises a warning, and the burn is still
				// allowed.
				if (fullimage_device.Text.Contains("sdx"))
				{
					MessageBox.Show("WARNING : The " + fullimage_device.Text + " is internal device, please make sure fullimage is fit for this NAS.");
				}
				if ((fullimage_device.Text.Contains("Please") == false)&&(fullimage_path.Text.Contains("Please") == false))
				{
					fullimage_burn.Enabled = true;
					fullimage_verify.Enabled = true;
				}
			}
		}
		
		////============================================================
		void fullimage_burn_Click_Backup(object sender, EventArgs e)
		{
			// This flow copies the image into /share/Public through the /tmp/fullimage link,
			// writes it with dd, then runs cksum. new_command_feeback is read straight after each
			// sent_and_run_command call, so each check uses that call's output.
			burn_progress = 0;
			fullimage_progress = 1;
			progressBar2.Value = 0;
			label14.Text = "0";
			label14.Enabled = true;
			label15.Enabled = true;
			label1.Text = "Copying fullimage to NAS...";
			label1.Visible = true;
			fullimage_burn.Enabled = false;
			fullimage_status.ForeColor = Color.Black;
			sent_and_run_command("/bin/echo " + the_image_size + " > /tmp/fullimage_size");
			if (!http_sender.IsBusy)
			{
				http_sender_file_path = fullimage_path.Text;
				http_sender.RunWorkerAsync();
				
				fullimage_status.Text = "Copying fullimage to NAS...";
				sent_and_run_command("[ -e /share/Public ] && /bin/ln -s /share/Public /tmp/fullimage || /bin/echo NO_VOLUME");
				if (new_command_feeback.Contains("NO_VOLUME") == false)
				{
					// The sleep gives http_sender time to start listening. The echoed $? is then
					// tested for the digit 0.
					sent_and_run_command("/bin/sleep 3;/bin/busybox /usr/bin/wget http://" + shell_quote(pc_ip) + ":8080 -O /tmp/fullimage/img -q 1>/dev/null 2>/dev/null;/bin/echo $?");
					if (new_command_feeback.Contains("0"))
					{
						sent_and_run_command("[ -e " + shell_quote(fullimage_device.Text) + " ] && /bin/echo 0 || /bin/echo 1");
						if (new_command_feeback.Contains("0"))
						{
							progressBar2.Value = 0;
							label14.Text = "0";
							fullimage_progress = 2;
							burn_progress = 0;
							label1.Text = "Burning fullimage to DOM...";
							fullimage_status.Text = "Burning fullimage to DOM...";
							sent_and_run_command("/bin/dd if=/tmp/fullimage/img of=" + shell_quote(fullimage_device.Text) + " bs=2M");
							progressBar2.Value = 0;
							label14.Text = "0";
							burn_progress = 0;
							fullimage_progress = 3;
							label1.Text = "Getting DOM Checksum...";
							fullimage_status.Text = "Getting DOM Checksum...";
							sent_and_run_command("cksum " + shell_quote(fullimage_device.Text));
							fullimage_dev_cksum.Text = new_command_feeback;
							if (fullimage_img_cksum.Text.Contains(fullimage_dev_cksum.Text.Split(' ')[0])
								&& fullimage_dev_cksum.Text.Contains(fullimage_img_cksum.Text.Split(' ')[0]))
							{
								fullimage_status.Text = "Completed, Checksum is Correct.";
								fullimage_status.ForeColor = Color.Green;
							}
							else
							{
								fullimage_status.Text = "Finish, Checksum is NOT Correct.";
								fullimage_status.ForeColor = Color.Red;
							}
						}
						else
						{
							fullimage_status.Text = "ERROR : The device not exist.";
							fullimage_status.ForeColor = Color.Red;
						}
					}
					else
					{
						fullimage_status.Text = "ERROR : Fail to copy fullimage file.";
						fullimage_status.ForeColor = Color.Red;
					}
				}
				else
				{
					fullimage_status.Text = "ERROR : No Volume Can Use, Need a Initialized NAS.";
					fullimage_status.ForeColor = Color.Red;
				}
			}
			else
			{
				fullimage_status.Text = "ERROR : Fail to enable file trasfer socket.";
				fullimage_status.ForeColor = Color.Red;
			}
			fullimage_burn.Enabled = true;
			fullimage_progress = 0;
			progressBar2.Value = 0;
			label14.Text = "0";
			label14.Enabled = false;
			label15.Enabled = false;
			label1.Visible = false;
		}
		
		/// <summary>
		/// Here wget writes the stream straight onto the device, with no copy on a volume first.
		/// disable_something and enable_something bracket the whole run.
		/// </summary>
		void fullimage_burn_Click(object sender, EventArgs e)
		{
			disable_something();
			
			progressBar2.Value = 0;
			label14.Text = "0";
			fullimage_progress = 1;
			burn_progress = 0;
			label1.Text = "Preparing to burn fullimage...";
			fullimage_status.Text = "Burning fullimage to DOM...";
			label14.Enabled = true;
			label15.Enabled = true;
			label1.Visible = true;
			fullimage_burn.Enabled = false;
			fullimage_status.ForeColor = Color.Black;
			if (!http_sender.IsBusy)
			{
				http_sender_file_path = fullimage_path.Text;
				http_sender.RunWorkerAsync();
			}
			
			// When the device exists, /tmp/wget_2out is emptied before wget writes its stderr
			// there.
			sent_and_run_command("[ -e " + shell_quote(fullimage_device.Text) + " ] && /bin/echo 0 && /bin/echo > /tmp/wget_2out || /bin/echo 1");
			if (new_command_feeback.Contains("0"))
			{
				sent_and_run_command("/bin/sleep 3;/bin/busybox /usr/bin/wget http://" + shell_quote(pc_ip) + ":8080 -O " + shell_quote(fullimage_device.Text) +" 1>/tmp/wget_1out 2>/tmp/wget_2out;/bin/echo $?");
				if (new_command_feeback.Contains("0"))
				{
					progressBar2.Value = 0;
					label14.Text = "0";
					burn_progress = 0;
					// Stage 3 lets go_get_usb_Tick move the bar by its 6 MiB per tick estimate
					// over the device size while cksum runs.
					fullimage_progress = 3;
					label1.Text = "Getting DOM Checksum...";
					fullimage_status.Text = "Getting DOM Checksum...";
					sent_and_run_command("cksum " + shell_quote(fullimage_device.Text));
					fullimage_dev_cksum.Text = new_command_feeback;
					// A match counts when the device's CRC, the first field of the cksum output,
					// appears anywhere in the checksum file's first line, and that line's first
					// field appears in the output, so an empty output does not match.
					if (fullimage_img_cksum.Text.Contains(fullimage_dev_cksum.Text.Split(' ')[0])
						&& fullimage_dev_cksum.Text.Contains(fullimage_img_cksum.Text.Split(' ')[0]))
					{
						fullimage_status.Text = "Completed, Checksum is Correct.";
						fullimage_status.ForeColor = Color.Green;
					}
					else
					{
						fullimage_status.Text = "Finish, Checksum is NOT Correct.";
						fullimage_status.ForeColor = Color.Red;
					}
				}
				else
				{
					fullimage_status.Text = "ERROR : Burn image return failed.";
					fullimage_status.ForeColor = Color.Red;
				}					
			}
			else
			{
				fullimage_status.Text = "ERROR : The device not exist.";
				fullimage_status.ForeColor = Color.Red;
			}				
			fullimage_burn.Enabled = true;
			fullimage_progress = 0;
			progressBar2.Value = 0;
			label14.Text = "0";
			label14.Enabled = false;
			label15.Enabled = false;
			label1.Visible = false;
			
			enable_something();
		}
	}
}
