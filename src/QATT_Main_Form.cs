/*
 * Runs the main window of a desktop tool that logs in to a NAS over SSH and offers a menu of
 * maintenance pages. On load it fills lists from saved data, asks lets_go_find_new_cgi_list for a
 * CGI command file under Configs, parses that file, builds icon lists from Libs/Icons and fills a
 * quick-tool menu whose item texts match tab captions. Logging in goes through lets_open_nas,
 * which starts the open_the_nas worker and then polls shared fields such as ssh_status,
 * go_renew_list and background_log_state on the UI thread, pumping messages with
 * Application.DoEvents until the worker finishes. Once connected it waits for the back_SCP worker,
 * makes /sbin/qatt executable, runs it to fill the NAS information list, and keeps the file view
 * refreshed for as long as the session lasts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Tamir.SharpSsh;
using System.Threading;
using System.IO;
using System.Diagnostics;
using System.Net.NetworkInformation;

namespace GallaLio
{
    public partial class QATT_Main_Form : Form
    {
        string cgi_cmd;
        string cgi_wait;
        /// <summary>
        /// Number of items in the base quick-tool menu, recorded by prepare_quick_menu.
        /// lets_open_nas compares the live item count against it to tell whether the extra "Advance
        /// Setting" item has already been added, so that item is added at most once and removed
        /// only when present.
        /// </summary>
        int i_know_the_really_list_count;
        string[] cgi_cmd_list;
        string ssh_back;
        string background_log;
        int background_log_state;
        string internal_model;
        int go_reget_file_list;
        int new_command_born;
        string new_command;
        string new_command_feeback;
        /// <summary>
        /// Connection state shared between the open_the_nas worker and lets_open_nas. The UI loop
        /// treats 1 or 2 as connected, uses 2 together with go_renew_list to mean a new listing in
        /// ssh_back is ready to draw, and resets it to 1 once that listing has been shown.
        /// </summary>
        int ssh_status;       
        string title_word;
        /// <summary>
        /// Flag set to 1 alongside ssh_status 2 when ssh_back holds a fresh directory listing.
        /// lets_open_nas clears it after drawing, so each listing is drawn once.
        /// </summary>
        int go_renew_list;
        /// <summary>
        /// Current remote directory. It starts at the root, and lets_open_nas enables the last_dir
        /// button only when it differs from "/".
        /// </summary>
        string ssh_dir = "/";
        string ssh_dir_old;
        bool bInterruptCommand;

        string back_ssh_cmd;
        string back_ssh_feeback;
        /// <summary>
        /// Relative path, resolved against the working directory, that QATT_Main_Form_Load creates
        /// if it is missing.
        /// </summary>
        string scp_temp_folder = "Configs/temp/";
        string cgi_config;
        /// <summary>
        /// Holds the loopback address until lets_open_nas, after a successful login, replaces it
        /// with text parsed from title_word.
        /// </summary>
        string pc_ip = "127.0.0.1";
        string old_percent;
        int back_ssh_keep_run;
        int guide_light_count;
        string last_test = "Test completed.";
        int back_SCP_really_mission;
        string back_SCP_from;
        string back_SCP_to;
        string the_image_size = "100";
        long really_image_size = 100;
        string strFirmwareImageFile;
        string got_list_old = "none";
        string back_ssh2_old_feeback;
        string back_ssh2_cmd;
        string back_ssh2_feeback;
        int back_ssh2_keep_run;
        int cgi_really_version;
        int cgi_version_got;
        string cgi_really_file;
        string cgi_that_file;
        /// <summary>
        /// Shell command, run on the NAS, that logs in to a local API with wget, saves the reply to
        /// /tmp/wo and cuts the sid value out of it with grep, tr and cut. $RANDOM adds a changing
        /// count parameter to each request.
        /// </summary>
        string msv2_sid = "/usr/bin/wget \"http://127.0.0.1/MSV2/api/auth_api.php?do=login&id=admin&password=YOUR_PASSWORD_HASH&count=$RANDOM\" -O /tmp/wo -q;/bin/grep sid /tmp/wo|/bin/tr \\[ \\]|/bin/cut -d \\] -f3";
        /// <summary>
        /// Shell command that requests authLogin.cgi on the NAS's own port 8080 with $admin_pwd
        /// percent-escaped by sed (":", " ", "/" and "=" become %3A, %20, %2F and %3D), writes the
        /// reply to got_sid, and echoes the authSid value taken from it.
        /// </summary>
        string admin_sid = "/bin/busybox /usr/bin/wget \"http://127.0.0.1:8080/cgi-bin/authLogin.cgi?count=$RANDOM&user=admin&pwd=$(echo $admin_pwd | sed s/\":\"/\"%3A\"/g | sed s/\" \"/\"%20\"/g | sed s/\"\\/\"/\"%2F\"/g | sed s/\"=\"/\"%3D\"/g)&admin=1\" -q -O got_sid;/bin/echo $(/bin/grep authSid got_sid|/bin/sed s/authSid/?/g|/bin/cut -d ? -f2|/bin/tr ] [|/bin/cut -d [ -f3)";
        string schedule_back_test_ip;
        string schedule_back_test_pwd;
        string schedule_back_exelog;
        int schedule_back_return;
        int schedule_back_realtest;
        string schedule_sent_update;
        string schedule_sent_initial;
        string schedule_sent_curtail;
        int no_nas_can_watch;
        string schedule_watch_test_ip;
        string schedule_watch_test_pwd;
        string schedule_watch_exelog;
        string schedule_watch_update;
        string schedule_watch_initial;
        string schedule_watch_curtail;
        string http_sender_file_path;
        long burn_progress;
        int burn_progress_100;
        int the_dom_size;
        int fullimage_progress;
        string script_mission;
        string script_status;
        string sent_sata_speed = "auto";
        #region Start_Up
        public QATT_Main_Form()
        {
            InitializeComponent();
        }
        private void QATT_Main_Form_Load(object sender, EventArgs e)
        {
            // Builds the caption from the product name and the file version stamped on the running
            // executable.
            this.Text = string.Format("{0} - v{1}", Application.ProductName, System.Diagnostics.FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion);
            LoadCGIMissionToHistory(cgi_mission);
            load_a_listview(smart_criteria);
            load_a_listview(schedule_nas_list);
            load_a_listview(nas_account_list);
            load_nas_account_to_combo();
            // When groupBox6 and the rich text box inside it differ in colour, both are set to the
            // same light system colour so the text area blends into its frame.
            if (groupBox6.BackColor != label35.BackColor)
            {
                label35.BackColor = SystemColors.ControlLightLight;
                groupBox6.BackColor = SystemColors.ControlLightLight;
            }
            // The advanced page is taken out at start-up. lets_open_nas adds it back only when the
            // chosen address ends in "@admin".
            main_tab_control.TabPages.Remove(tabPage11);
            lets_go_find_new_cgi_list("Configs");
            // Reads the file name and version that lets_go_find_new_cgi_list left in cgi_that_file
            // and cgi_version_got. This must happen before load_cgi_cmd_list, which reads
            // cgi_really_file.
            cgi_really_file = cgi_that_file;
            cgi_really_version = cgi_version_got;
            label41.Text = cgi_really_file;
            load_icon();
            load_cgi_cmd_list();
            if (!Directory.Exists(scp_temp_folder))
            {
                Directory.CreateDirectory(scp_temp_folder);
            }
            prepare_quick_menu();
            show_guide("Status : Disconnected (Please Log-in)");
        }


        /// <summary>
        /// Catches the title-bar close command and ends the whole process at once with
        /// Environment.Exit. This also stops any running background workers, and SC_CLOSE never
        /// reaches base.WndProc, so the normal form-closing path does not run for it.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_CLOSE = 0xF060;

            if (m.Msg == WM_SYSCOMMAND && (int)m.WParam == SC_CLOSE)
            {
                Environment.Exit(0);
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Each item text must match a TabPage caption, or an icon file name under Libs/Icons, for
        /// the item to open a page or show an icon. quick_tool_list_ItemActivate falls back to a
        /// "not available" message when no caption matches.
        /// </summary>
        private void prepare_quick_menu()
        {
            add_quick_menu("Clean All Disk");
            add_quick_menu("SSH Console");
            add_quick_menu("F/W Update");
            add_quick_menu("CGI Command");
            add_quick_menu("SSH Explorer");
            add_quick_menu("DOM Burner");
            add_quick_menu("HDD Diagnostics");
            add_quick_menu("NAS Doctor");
            add_quick_menu("Logs");
            add_quick_menu("Burn-in Logs");
            add_quick_menu("KLog Analyzer");
            add_quick_menu("Curtail RAID");
            add_quick_menu("Script Sender");
            add_quick_menu("Schedule NAS");
            add_quick_menu("Country Code");
            add_quick_menu("Narrow Capacity");

            i_know_the_really_list_count = quick_tool_list.Items.Count;
        }

        private void add_quick_menu(string add_item)
        {
            // The new item's index is taken before Add, so it is the position the item lands in.
            // Setting ImageKey to the text links the item to the icon that load_icon stored under
            // the same key.
            int index = quick_tool_list.Items.Count;
            quick_tool_list.Items.Add(add_item);
            quick_tool_list.Items[index].ImageKey = add_item;
        }

        /// <summary>
        /// Opens the page captioned with the tool's name; main_tab_control_Selecting still decides
        /// whether the page may be shown.
        /// </summary>
        private void quick_tool_list_ItemActivate(object sender, EventArgs e)
        {
            string tool = quick_tool_list.SelectedItems[0].Text;
            // KLog Analyzer is handled by run_klog_analyzer rather than by any tab page, so it
            // returns before the caption search.
            if (tool == "KLog Analyzer")
            {
                run_klog_analyzer();
                return;
            }
            foreach (TabPage page in main_tab_control.TabPages)
            {
                if (page.Text == tool)
                {
                    main_tab_control.SelectedTab = page;
                    return;
                }
            }
            MessageBox.Show("Sorry, Not Avaliable Yet.");
        }

        private void show_guide(string guide_text)
        {
            guide.Text = guide_text;
            // Starts the guide_light timer each time new guidance text is shown.
            guide_light.Enabled = true;
        }

        /// <summary>
        /// Reads the CGI command file line by line until a line whose part before " :: " is "end",
        /// or until the next-to-last line, because the loop bound Length - 2 means the final line
        /// is never parsed. Each line it parses overwrites cgi_config, cgi_cmd and cgi_wait, so
        /// only the values from the last parsed line remain. Nothing happens when the file does not
        /// exist.
        /// </summary>
        private void load_cgi_cmd_list()
        {
            if (File.Exists(cgi_really_file))
            {
                cgi_cmd_list = File.ReadAllLines(cgi_really_file);
                for (int i = 0; i <= cgi_cmd_list.Length - 2; i++)
                {
                    if (cgi_cmd_list[i].Replace(" :: ", "`").Split('`')[0] != "end")
                    {
                        // Takes the text after the first " && ", then turns " :: " into a backtick
                        // and " || " into "^". For "x && a :: /cgi-bin/t.cgi?p=1", cgi_config
                        // becomes "a`/cgi-bin/t.cgi?p=1". A line with no " && " or no " :: "
                        // throws IndexOutOfRangeException here.
                        cgi_config = cgi_cmd_list[i].Replace(" && ", "`").Split('`')[1].Replace(" :: ", "`").Replace(" || ", "^");
                        cgi_cmd = cgi_config.Split('`')[1] + "^none^none";
                        // Keeps the script name of the command path: "/cgi-bin/t.cgi?p=1" is cut
                        // at "?" to "/cgi-bin/t.cgi", and its last "/" segment is "t.cgi". cgi_cmd
                        // for the same line is "/cgi-bin/t.cgi?p=1^none^none".
                        cgi_wait = cgi_config.Split('`')[1].Split('?')[0].Split('/').Last();
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds 32 px and 16 px image lists from a fixed set of seven icon files, keyed bin, exe,
        /// conf, dir, sh, link and txt, and assigns both lists to the file view and the quick-tool
        /// menu. Any image lists those views had before are replaced.
        /// </summary>
        private void load_icon_2()
        {
            ImageList i = new ImageList();
            i.ImageSize = new System.Drawing.Size(32, 32);
            i.ColorDepth = ColorDepth.Depth32Bit;
            i.Images.Add("bin", new Icon("Libs/Icons/bin.ico"));
            i.Images.Add("exe", new Icon("Libs/Icons/exe.ico"));
            i.Images.Add("conf", new Icon("Libs/Icons/conf.ico"));
            i.Images.Add("dir", new Icon("Libs/Icons/dir.ico"));
            i.Images.Add("sh", new Icon("Libs/Icons/sh.ico"));
            i.Images.Add("link", new Icon("Libs/Icons/link.ico"));
            i.Images.Add("txt", new Icon("Libs/Icons/txt.ico"));
            ImageList k = new ImageList();
            k.ImageSize = new System.Drawing.Size(16, 16);
            k.ColorDepth = ColorDepth.Depth32Bit;
            k.Images.Add("bin", new Icon("Libs/Icons/bin.ico"));
            k.Images.Add("exe", new Icon("Libs/Icons/exe.ico"));
            k.Images.Add("conf", new Icon("Libs/Icons/conf.ico"));
            k.Images.Add("dir", new Icon("Libs/Icons/dir.ico"));
            k.Images.Add("sh", new Icon("Libs/Icons/sh.ico"));
            k.Images.Add("link", new Icon("Libs/Icons/link.ico"));
            k.Images.Add("txt", new Icon("Libs/Icons/txt.ico"));
            root_ui.LargeImageList = i;
            root_ui.SmallImageList = k;
            quick_tool_list.LargeImageList = i;
            quick_tool_list.SmallImageList = k;
        }

        /// <summary>
        /// Loads every file in Libs/Icons as an icon and adds it to three lists of 48, 32 and 16
        /// px, each keyed by the file name without its extension. The quick-tool menu gets the 48
        /// px list for large icons, and the file view gets the 32 and 16 px lists. A file that is
        /// not a valid icon makes the Icon constructor throw.
        /// </summary>
        private void load_icon()
        {
            ImageList i48= new ImageList();
            i48.ImageSize = new System.Drawing.Size(48, 48);
            i48.ColorDepth = ColorDepth.Depth32Bit;
 
            ImageList i32 = new ImageList();
            i32.ImageSize = new System.Drawing.Size(32, 32);
            i32.ColorDepth = ColorDepth.Depth32Bit;
            
            ImageList i16 = new ImageList();
            i16.ImageSize = new System.Drawing.Size(16, 16);
            i16.ColorDepth = ColorDepth.Depth32Bit;

            string[] dir_list = Directory.GetFiles("Libs/Icons/");
            foreach (string each in dir_list)
            {
                string be_trim = Path.GetFileNameWithoutExtension(Path.GetFileName(each));
                // A "/" cannot appear in a Windows file name, so the icon stored as "FW Update" is
                // re-keyed to match the menu text "F/W Update".
                if (be_trim.Equals("FW Update")) { be_trim = "F/W Update"; }
                i48.Images.Add(be_trim, new Icon(each));
                i32.Images.Add(be_trim, new Icon(each));
                i16.Images.Add(be_trim, new Icon(each));
            }
            
            root_ui.LargeImageList = i32;
            root_ui.SmallImageList = i16;
            quick_tool_list.LargeImageList = i48;
        }
        #endregion

        #region Basic_Comond_Area


        /// <summary>
        /// Adds an entry only when its level is at most the debug_lv setting. Each entry is
        /// inserted at index 0, so the newest appears first, with columns for the time, the level
        /// and the message.
        /// </summary>
        private void sent_log(string send_log, int debug_level)
        {
            if (debug_level <= debug_lv.Value)
            {
                string nowt = DateTime.Now.ToString("MM/dd-HH:mm:ss");
                execute_log_list.Items.Insert(0, nowt);
                execute_log_list.Items[0].SubItems.Add(debug_level.ToString());
                execute_log_list.Items[0].SubItems.Add(send_log);
            }
        }

        /// <summary>
        /// Runs the whole login session on the UI thread. It starts the open_the_nas worker, waits
        /// for it to report a connection, installs and runs the helper script, and then stays in a
        /// polling loop until the worker ends, when it restores the login controls. The form stays
        /// responsive only through Application.DoEvents.
        /// </summary>
        private void lets_open_nas()
        {
            int i_got_root = 0;
            nas_ip.Text = nas_ip_list.Text;
            // An address entered as "host@admin" is cut down to "host", and unlocks the extra menu
            // item and the advanced tab. The count check keeps a second login from adding them
            // twice. Any other address removes the tab, and removes the extra item if one was
            // added.
            if (nas_ip.Text.Contains("@admin"))
            {
                nas_ip.Text = nas_ip.Text.Split('@')[0];
                if (quick_tool_list.Items.Count == i_know_the_really_list_count)
                {
                    add_quick_menu("Advance Setting");
                    main_tab_control.TabPages.Add(tabPage11);
                }
            }
            else
            {
                main_tab_control.TabPages.Remove(tabPage11);
                if (quick_tool_list.Items.Count != i_know_the_really_list_count)
                {
                    quick_tool_list.Items[i_know_the_really_list_count].Remove();
                }
            }
            open_the_nas.RunWorkerAsync();
            new_command_born = 0;
            ct_open.Enabled = false;
            ct_close.Enabled = true;
            ct_open_green.Enabled = false;
            nas_ip.Enabled = false;
            nas_ip_list.Enabled = false;
            nas_pw.Enabled = false;
            nas_usr.Enabled = false;
            fullimage_prework.Enabled = true;
            fullimage_resume.Enabled = false;

            sent_log("Connecting to NAS...", 0);
            root_ui.Focus();
            // isec counts the 5 ms sleeps, so it reaches 12000 after roughly 2400 passes. Time
            // spent inside DoEvents is not counted, so the real wait is at least 12 seconds before
            // the program exits.
            int isec = 0;
            while (open_the_nas.IsBusy)
            {
                Application.DoEvents();
                Thread.Sleep(5);
                isec += 5;
                if (isec > 12000)
                {
                    MessageBox.Show("[ ERROR ]\n\nThe SSH socket locked by NAS for unknown reason.\nThis situation is unrecoverable, so we need to close the program.\nPlease restart manually, we are sorry for your inconvenient.\nIf you have any question, please let us know.\n\nMany Thanks\n\nRegards ZENRATEC DQV");
                    ssh_status = 0;
                    new_command_born = 0;
                    Environment.Exit(0);
                }
                if (ssh_status == 1 || ssh_status == 2)
                {
                    button2.Enabled = false;
                    ct_open.Visible = false;
                    ct_open_green.Visible = false;
                    ct_close.Visible = true;
                    break;
                }
                // Statuses 1 and 2 have already left the loop above, so this block runs only for
                // status 3. i_got_root makes the upload of Libs/qatt_lib.sh to /sbin/qatt start
                // once; a second RunWorkerAsync on a busy worker would throw.
                if (ssh_status == 2 || ssh_status == 1 || ssh_status == 3)
                {
                    if (i_got_root == 0)
                    {
                        i_got_root = 1;
                        back_SCP_really_mission = 1;
                        back_SCP_from = "Libs/qatt_lib.sh";
                        back_SCP_to = "/sbin/qatt";
                        back_SCP.RunWorkerAsync();
                    }
                }
            }
            if (ssh_status != 2 && ssh_status != 1)
            {
                show_guide("Connect failed, please check network/account setting.");
            }
            else
            {
                guide.Text = title_word.Split('#')[0];
                pc_ip = guide.Text.Split('/')[2].Split(':')[1].Replace(" ", "").Replace("\n", "");
                sent_scp_to_arm();
                // The uploaded script must be complete before chmod and its first run, so the
                // method waits for back_SCP to finish.
                while (back_SCP.IsBusy)
                {
                    just_wait();
                }
                sent_and_run_command_quiet("/bin/chmod 755 /sbin/qatt");
                ct_close_blue.Enabled = true;
                sent_and_run_command("qatt receive_information");
                // The ",end_here" sentinel marks where the real fields stop. If field 1 is already
                // the sentinel, the reply had no comma, and the model is read with getcfg instead.
                // For the reply "A,M1,CPU:arm", field 1 "M1" becomes internal_model.
                string nas_information = new_command_feeback + ",end_here";
                if (nas_information.Split(',')[1].Contains("end_here"))
                {
                    sent_and_run_command_quiet("/sbin/getcfg system model");                    
                    internal_model = new_command_feeback;
                }
                else
                {
                    internal_model = nas_information.Split(',')[1];
                }
                nas_info_list.Items.Clear();

                // Walks at most 101 fields and stops at the sentinel. Fields with no ":" or
                // containing "No_Info" are skipped. The padding makes index 1 exist even for
                // "CPU:", so "CPU:arm" becomes a row named CPU with the value arm.
                for (int j = 0; j <= 100; j++)
                {
                    if (nas_information.Split(',')[j].Contains("end_here"))
                    {
                        break;
                    }
                    if (!nas_information.Split(',')[j].Contains("No_Info"))
                    {
                        if (nas_information.Split(',')[j].Contains(":"))
                        {
                            string the_full_info = nas_information.Split(',')[j] + ":No_Info:No_Info:No_Info";
                            nas_info_list.Items.Add(the_full_info.Split(':')[0]);

                            nas_info_list.Items[nas_info_list.Items.Count - 1].SubItems.Add(the_full_info.Split(':')[1]);
                        }
                    }
                }
                GetNewestFirmwareImageFiles(cbFirmwareImageFiles);
                add_this_to_list();
                // The second poll lasts for the rest of the session. It draws a listing whenever
                // the worker flags one, and moves background_log from the worker into the log
                // through background_log_state, so the log list is touched only from the UI
                // thread.
                while (open_the_nas.IsBusy)
                {
                    Application.DoEvents();
                    Thread.Sleep(5);
                    if (ssh_status == 2 && go_renew_list == 1)
                    {
                        read_text_to_root_ui(ssh_back);
                        ssh_status = 1;
                        go_renew_list = 0;
                        if (ssh_dir != "/")
                        {
                            last_dir.Enabled = true;
                        }
                    }
                    if (background_log_state == 1)
                    {
                        background_log_state = 0;
                        sent_log(background_log, 0);
                    }
                }
                ctb_home.Enabled = false;
                ct_open.Visible = true;
                ct_open_green.Visible = false;
                ct_close.Visible = false;
                show_guide("Status : Disconnected (Please Log-in)");
            }
            // Runs on both the failure and the disconnect path, so it writes the worker's last
            // message and re-enables the login inputs in either case.
            sent_log(background_log, 0);
            nas_ip.Enabled = true;
            ct_close_blue.Visible = false;
            ct_close.Visible = false;
            ct_close_blue.Enabled = false;
            ct_close.Enabled = false;
            ct_open.Enabled = true;
            ct_open_green.Enabled = true;
            nas_pw.Enabled = true;
            nas_usr.Enabled = true;
            nas_ip_list.Enabled = true;
        }
        #endregion

        #region Controls
        /// <summary>
        /// Designer-created controls. The fields below are the ones this form's code uses by name,
        /// such as the log list, the tabs and the workers and timers driven from the methods above.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ListView execute_log_list;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private Label label11;
        private NumericUpDown debug_lv;
        private TabControl main_tab_control;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TextBox nas_pw;
        private TextBox nas_ip;
        private TabPage tabPage3;
        /// <summary>
        /// Worker that owns the SSH session. Its IsBusy state decides how long both polling loops
        /// in lets_open_nas keep running.
        /// </summary>
        private System.ComponentModel.BackgroundWorker open_the_nas;
        private ListView root_ui;
        private TextBox ls_cmd;
        private Button last_dir;
        private TextBox here_now;
        private Label label1;
        private TabPage tabPage4;
        private ComboBox cgi_mission;
        private Button cgi_go;
        private NumericUpDown cgi_start;
        private NumericUpDown cgi_end;
        private TextBox cgi_name;
        private System.ComponentModel.BackgroundWorker back_SSH;
        private System.Windows.Forms.Timer get_percentage;
        private Label label6;
        private Label label5;
        private Label label3;
        private Label label2;
        private ComboBox root_ui_view;
        private GroupBox groupBox1;
        private TextBox create_file_name;
        private Label label12;
        private NumericUpDown create_file_amount;
        private Label label9;
        private NumericUpDown create_file_size;
        private Label label10;
        private Button create_file_start;
        private ComboBox create_file_gb;
        private ProgressBar progressBar2;
        private Label label15;
        private Label label14;
        private Button force_ud_browse;
        private Label label7;
        private Label label17;
        private Label label16;
        private CheckBox force_ud_reboot;
        private Button force_ud_go;
        private TextBox nas_usr;
        private GroupBox guidebox;
        private Label guide;
        private System.Windows.Forms.Timer guide_light;
        /// <summary>
        /// Upload worker. lets_open_nas fills back_SCP_really_mission, back_SCP_from and
        /// back_SCP_to before starting it, then waits on IsBusy before using the uploaded file.
        /// </summary>
        private System.ComponentModel.BackgroundWorker back_SCP;
        private System.ComponentModel.BackgroundWorker back_SSH2;
        private TabPage tabPage5;
        private PictureBox ct_open;
        private PictureBox ct_close;
        private PictureBox ct_exit;
        private Button ctb_right;
        private Button ctb_left;
        private Button ctb_home;
        private Label label8;
        private Label label4;
        private TabPage tabPage6;
        private NumericUpDown smart_timeout;
        private TabPage tabPage7;
        private ListBox observe_list;
        private ListBox observe_item;
        private Label label52;
        private Label label40;
        private Button button20;
        private Button button19;
        private Button observe_go;
        private Label label13;
        private ListBox observe_result;
        private TabPage tabPage8;
        private Label label19;
        private Label label20;
        private GroupBox groupBox2;
        private Label label21;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private Label label25;
        private Label label24;
        private Label label23;
        private Label label22;
        private Label label26;
        private Label label28;
        private Label label27;
        private Label label31;
        private Label label30;
        private Label label29;
        private Button button2;
        private Label label36;
        private GroupBox groupBox7;
        private Label label37;
        private GroupBox groupBox8;
        private Label label38;
        private Label label39;
        private Label label41;
        private Button cgi_update;
        private GroupBox groupBox9;
        private Label label42;
        private PictureBox ct_exit_red;
        private PictureBox ct_open_green;
        private PictureBox ct_close_blue;
        private PictureBox ctb_right_cover;
        private PictureBox ctb_left_cover;
        private Button ctb_home_gray;
        private TabPage tabPage9;
        private ListView schedule_nas_list;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader15;
        private ColumnHeader columnHeader16;
        private ColumnHeader columnHeader17;
        private ColumnHeader columnHeader18;
        private ComboBox schedule_update;
        private TextBox schedule_fwver;
        private TextBox schedule_pwd;
        private TextBox schedule_ip;
        private DateTimePicker schedule_build;
        private ComboBox schedule_curtail;
        private ComboBox schedule_initial;
        private Button schedule_remove;
        private Button schedule_add;
        private NumericUpDown schedule_size;
        private Button schedule_count_down_start;
        private Button schedule_test_checked;
        private Button schedule_test_select;
        private GroupBox groupBox10;
        private Label label45;
        private Label label44;
        private Label label43;
        private GroupBox groupBox11;
        private Label label46;
        private Label label47;
        private Button stop_count_down;
        private DateTimePicker schedule_exe_date;
        private Label label48;
        private DateTimePicker schedule_exe_time;
        private Button schedule_help;
        private System.ComponentModel.BackgroundWorker schedule_test_ip;
        private ColumnHeader columnHeader14;
        private System.ComponentModel.BackgroundWorker schedule_watch_walker;
        private System.Windows.Forms.Timer watch_nas_clock;
        private TabPage tabPage10;
        private System.Windows.Forms.Timer schedule_count_down;
        private System.ComponentModel.BackgroundWorker http_sender;
        private Button fullimage_browse;
        private Label label53;
        private Button fullimage_burn;
        private Button fullimage_prework;
        private Button fullimage_resume;
        private ListView fullimage_usblist;
        private ColumnHeader columnHeader19;
        private ColumnHeader columnHeader20;
        private ColumnHeader columnHeader21;
        private System.Windows.Forms.Timer go_get_usb;
        private Button fullimage_verify;
        private GroupBox groupBox13;
        private Label label57;
        private Label label55;
        private Label label59;
        private Label fullimage_device;
        private Label fullimage_path;
        private Label fullimage_img_cksum;
        private Label fullimage_status;
        private Label fullimage_dev_cksum;
        private Label label60;
        private ComboBox comboBox1;
        private Label label63;
        private Label label64;
        private NumericUpDown test_times;
        private ComboBox test_mode;
        private Label label66;
        private Label status;
        private Label label67;
        private Label label70;
        private Label label71;
        private Label label72;
        private ComboBox the_mission;
        private CheckBox drop_stop;
        private NumericUpDown power_int;
        private TextBox log_usb;
        private Button button3;
        private Button button4;
        private Button button5;
        private System.ComponentModel.BackgroundWorker script_sender_run;
        private System.ComponentModel.BackgroundWorker script_sender_clean;
        private GroupBox groupBox14;
        private Label label49;
        private Label label68;
        private ComboBox cgi_mission_source;
        private GroupBox groupBox12;
        private Label label51;
        private Label label18;
        private ComboBox nas_ip_list;
        private PictureBox save_nas_ip_light;
        private PictureBox save_nas_ip_black;
        private TabPage tabPage11;
        private ListView nas_account_list;
        private ColumnHeader columnHeader27;
        private ColumnHeader columnHeader28;
        private ColumnHeader columnHeader29;
        private PictureBox pictureBox1;
        private Button btnShowMissionTree;
        private SplitContainer scMain;
        private SplitContainer scHDDDiagnostics;
        private Button button1;
        private GroupBox Report_group;
        private ListView smart_result;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader26;
        private ColumnHeader columnHeader24;
        private ColumnHeader columnHeader25;
        private ColumnHeader columnHeader30;
        private ColumnHeader about_the_hdd;
        private ColumnHeader columnHeader32;
        private GroupBox groupBox6;
        private RichTextBox label35;
        private PictureBox pictureBox2;
        private GroupBox groupBox5;
        private Button smart_set_save;
        private NumericUpDown smart_set_value;
        private Label label34;
        private NumericUpDown smart_set_id;
        private Button smart_set_del;
        private NumericUpDown smart_set_raw;
        private Label label33;
        private Button smart_set_apply;
        private Label label32;
        private ListView smart_criteria;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        /// <summary>
        /// Quick-tool menu. Its item texts are matched against tab captions, and its item count is
        /// compared with i_know_the_really_list_count.
        /// </summary>
        private ListView quick_tool_list;
        private ListView nas_info_list;
        private ColumnHeader columnHeader22;
        private ColumnHeader columnHeader23;
        private Label label50;
        private ComboBox cbFirmwareImageFiles;
        private Button btnInterruptCommand;
        private TabPage tabCountryCode;
        private Button btnSetCountryCode;
        private Label lbCountryCodes;
        private TextBox edCountryCode;
        private Label lbCountryCode;
        private Label lbSetCountryCodeStateValue;
        private Label lbSetCountryCodeState;
        private TabPage tabNarrowCapacity;
        private Label lbSetNarrowCapacityValue;
        private Label lbSetNarrowCapacity;
        private Button btnSetNarrowCapacity;
        private Label lbCapacity;
        private NumericUpDown nudCapacity;
        private Button btnGetCountryCode;
        #endregion
    }
}
