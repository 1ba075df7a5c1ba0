namespace GallaLio
{
	partial class QATT_Main_Form
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label19 = new System.Windows.Forms.Label();
			this.nas_ip_list = new System.Windows.Forms.ComboBox();
			this.nas_ip = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.nas_usr = new System.Windows.Forms.TextBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label21 = new System.Windows.Forms.Label();
			this.nas_pw = new System.Windows.Forms.TextBox();
			this.save_nas_ip_black = new System.Windows.Forms.PictureBox();
			this.save_nas_ip_light = new System.Windows.Forms.PictureBox();
			this.label22 = new System.Windows.Forms.Label();
			this.ct_open = new System.Windows.Forms.PictureBox();
			this.ct_open_green = new System.Windows.Forms.PictureBox();
			this.ct_close = new System.Windows.Forms.PictureBox();
			this.ct_close_blue = new System.Windows.Forms.PictureBox();
			this.label23 = new System.Windows.Forms.Label();
			this.ct_exit = new System.Windows.Forms.PictureBox();
			this.label24 = new System.Windows.Forms.Label();
			this.guidebox = new System.Windows.Forms.GroupBox();
			this.guide = new System.Windows.Forms.Label();
			this.quick_tool_list = new System.Windows.Forms.ListView();
			this.main_tab_control = new System.Windows.Forms.TabControl();
			this.label1 = new System.Windows.Forms.Label();
			this.progressBar2 = new System.Windows.Forms.ProgressBar();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.ctb_home = new System.Windows.Forms.Button();
			this.ctb_left = new System.Windows.Forms.Button();
			this.ctb_right = new System.Windows.Forms.Button();
			this.ctb_home_gray = new System.Windows.Forms.Button();
			this.ctb_left_cover = new System.Windows.Forms.PictureBox();
			this.ctb_right_cover = new System.Windows.Forms.PictureBox();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
			this.nas_info_list = new System.Windows.Forms.ListView();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.label26 = new System.Windows.Forms.Label();
			this.here_now = new System.Windows.Forms.TextBox();
			this.last_dir = new System.Windows.Forms.Button();
			this.label27 = new System.Windows.Forms.Label();
			this.root_ui_view = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.root_ui = new System.Windows.Forms.ListView();
			this.ls_cmd = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label12 = new System.Windows.Forms.Label();
			this.create_file_name = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.create_file_size = new System.Windows.Forms.NumericUpDown();
			this.create_file_gb = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.create_file_amount = new System.Windows.Forms.NumericUpDown();
			this.create_file_start = new System.Windows.Forms.Button();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.label2 = new System.Windows.Forms.Label();
			this.cgi_mission = new System.Windows.Forms.ComboBox();
			this.btnShowMissionTree = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.cgi_name = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cgi_start = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.cgi_end = new System.Windows.Forms.NumericUpDown();
			this.cgi_go = new System.Windows.Forms.Button();
			this.btnInterruptCommand = new System.Windows.Forms.Button();
			this.label39 = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.cgi_mission_source = new System.Windows.Forms.ComboBox();
			this.cgi_update = new System.Windows.Forms.Button();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.label7 = new System.Windows.Forms.Label();
			this.cbFirmwareImageFiles = new System.Windows.Forms.ComboBox();
			this.force_ud_browse = new System.Windows.Forms.Button();
			this.force_ud_reboot = new System.Windows.Forms.CheckBox();
			this.force_ud_go = new System.Windows.Forms.Button();
			this.label17 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.smart_criteria = new System.Windows.Forms.ListView();
			this.label32 = new System.Windows.Forms.Label();
			this.smart_set_id = new System.Windows.Forms.NumericUpDown();
			this.label33 = new System.Windows.Forms.Label();
			this.smart_set_value = new System.Windows.Forms.NumericUpDown();
			this.label34 = new System.Windows.Forms.Label();
			this.smart_set_raw = new System.Windows.Forms.NumericUpDown();
			this.smart_set_apply = new System.Windows.Forms.Button();
			this.smart_set_del = new System.Windows.Forms.Button();
			this.smart_set_save = new System.Windows.Forms.Button();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
			this.about_the_hdd = new System.Windows.Forms.ColumnHeader();
			this.columnHeader32 = new System.Windows.Forms.ColumnHeader();
			this.smart_result = new System.Windows.Forms.ListView();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.label35 = new System.Windows.Forms.RichTextBox();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.label11 = new System.Windows.Forms.Label();
			this.debug_lv = new System.Windows.Forms.NumericUpDown();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
			this.execute_log_list = new System.Windows.Forms.ListView();
			this.tabPage10 = new System.Windows.Forms.TabPage();
			this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
			this.fullimage_usblist = new System.Windows.Forms.ListView();
			this.fullimage_browse = new System.Windows.Forms.Button();
			this.fullimage_burn = new System.Windows.Forms.Button();
			this.fullimage_verify = new System.Windows.Forms.Button();
			this.fullimage_prework = new System.Windows.Forms.Button();
			this.fullimage_resume = new System.Windows.Forms.Button();
			this.label18 = new System.Windows.Forms.Label();
			this.label53 = new System.Windows.Forms.Label();
			this.fullimage_device = new System.Windows.Forms.Label();
			this.label55 = new System.Windows.Forms.Label();
			this.fullimage_path = new System.Windows.Forms.Label();
			this.label57 = new System.Windows.Forms.Label();
			this.fullimage_img_cksum = new System.Windows.Forms.Label();
			this.label59 = new System.Windows.Forms.Label();
			this.fullimage_dev_cksum = new System.Windows.Forms.Label();
			this.label60 = new System.Windows.Forms.Label();
			this.fullimage_status = new System.Windows.Forms.Label();
			this.tabPage8 = new System.Windows.Forms.TabPage();
			this.label63 = new System.Windows.Forms.Label();
			this.test_mode = new System.Windows.Forms.ComboBox();
			this.label64 = new System.Windows.Forms.Label();
			this.the_mission = new System.Windows.Forms.ComboBox();
			this.label66 = new System.Windows.Forms.Label();
			this.test_times = new System.Windows.Forms.NumericUpDown();
			this.label67 = new System.Windows.Forms.Label();
			this.power_int = new System.Windows.Forms.NumericUpDown();
			this.drop_stop = new System.Windows.Forms.CheckBox();
			this.label10 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.label70 = new System.Windows.Forms.Label();
			this.log_usb = new System.Windows.Forms.TextBox();
			this.button5 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.label71 = new System.Windows.Forms.Label();
			this.status = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.tabPage9 = new System.Windows.Forms.TabPage();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
			this.schedule_nas_list = new System.Windows.Forms.ListView();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.label43 = new System.Windows.Forms.Label();
			this.schedule_ip = new System.Windows.Forms.TextBox();
			this.label44 = new System.Windows.Forms.Label();
			this.schedule_pwd = new System.Windows.Forms.TextBox();
			this.label45 = new System.Windows.Forms.Label();
			this.schedule_update = new System.Windows.Forms.ComboBox();
			this.label49 = new System.Windows.Forms.Label();
			this.schedule_fwver = new System.Windows.Forms.TextBox();
			this.label50 = new System.Windows.Forms.Label();
			this.schedule_build = new System.Windows.Forms.DateTimePicker();
			this.label52 = new System.Windows.Forms.Label();
			this.schedule_initial = new System.Windows.Forms.ComboBox();
			this.label68 = new System.Windows.Forms.Label();
			this.schedule_curtail = new System.Windows.Forms.ComboBox();
			this.label72 = new System.Windows.Forms.Label();
			this.schedule_size = new System.Windows.Forms.NumericUpDown();
			this.schedule_add = new System.Windows.Forms.Button();
			this.schedule_remove = new System.Windows.Forms.Button();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.label46 = new System.Windows.Forms.Label();
			this.schedule_exe_date = new System.Windows.Forms.DateTimePicker();
			this.label47 = new System.Windows.Forms.Label();
			this.schedule_exe_time = new System.Windows.Forms.DateTimePicker();
			this.schedule_count_down_start = new System.Windows.Forms.Button();
			this.stop_count_down = new System.Windows.Forms.Button();
			this.schedule_test_checked = new System.Windows.Forms.Button();
			this.schedule_help = new System.Windows.Forms.Button();
			this.label48 = new System.Windows.Forms.Label();
			this.tabCountryCode = new System.Windows.Forms.TabPage();
			this.lbCountryCode = new System.Windows.Forms.Label();
			this.edCountryCode = new System.Windows.Forms.TextBox();
			this.btnSetCountryCode = new System.Windows.Forms.Button();
			this.btnGetCountryCode = new System.Windows.Forms.Button();
			this.lbCountryCodes = new System.Windows.Forms.Label();
			this.lbSetCountryCodeState = new System.Windows.Forms.Label();
			this.lbSetCountryCodeStateValue = new System.Windows.Forms.Label();
			this.tabNarrowCapacity = new System.Windows.Forms.TabPage();
			this.lbCapacity = new System.Windows.Forms.Label();
			this.nudCapacity = new System.Windows.Forms.NumericUpDown();
			this.btnSetNarrowCapacity = new System.Windows.Forms.Button();
			this.lbSetNarrowCapacity = new System.Windows.Forms.Label();
			this.lbSetNarrowCapacityValue = new System.Windows.Forms.Label();
			this.tabPage11 = new System.Windows.Forms.TabPage();
			this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader28 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
			this.nas_account_list = new System.Windows.Forms.ListView();
			this.open_the_nas = new System.ComponentModel.BackgroundWorker();
			this.back_SSH = new System.ComponentModel.BackgroundWorker();
			this.get_percentage = new System.Windows.Forms.Timer(this.components);
			this.guide_light = new System.Windows.Forms.Timer(this.components);
			this.back_SCP = new System.ComponentModel.BackgroundWorker();
			this.back_SSH2 = new System.ComponentModel.BackgroundWorker();
			this.schedule_test_ip = new System.ComponentModel.BackgroundWorker();
			this.schedule_watch_walker = new System.ComponentModel.BackgroundWorker();
			this.watch_nas_clock = new System.Windows.Forms.Timer(this.components);
			this.schedule_count_down = new System.Windows.Forms.Timer(this.components);
			this.http_sender = new System.ComponentModel.BackgroundWorker();
			this.go_get_usb = new System.Windows.Forms.Timer(this.components);
			this.script_sender_run = new System.ComponentModel.BackgroundWorker();
			this.script_sender_clean = new System.ComponentModel.BackgroundWorker();
			this.guidebox.SuspendLayout();
			this.main_tab_control.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.tabPage10.SuspendLayout();
			this.tabPage8.SuspendLayout();
			this.tabPage9.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.tabCountryCode.SuspendLayout();
			this.tabNarrowCapacity.SuspendLayout();
			this.tabPage11.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.save_nas_ip_black)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.save_nas_ip_light)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ct_open)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ct_open_green)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ct_close)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ct_close_blue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ct_exit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctb_left_cover)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctb_right_cover)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.create_file_size)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.create_file_amount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cgi_start)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cgi_end)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.smart_set_id)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.smart_set_value)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.smart_set_raw)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.debug_lv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.test_times)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.power_int)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.schedule_size)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudCapacity)).BeginInit();
			this.SuspendLayout();
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(12, 15);
			this.label19.Name = "label19";
			this.label19.Text = "NAS IP :";
			// 
			// nas_ip_list
			// 
			this.nas_ip_list.Location = new System.Drawing.Point(70, 12);
			this.nas_ip_list.Name = "nas_ip_list";
			this.nas_ip_list.Size = new System.Drawing.Size(150, 21);
			this.nas_ip_list.TabIndex = 0;
			this.nas_ip_list.TextChanged += new System.EventHandler(this.nas_ip_list_TextChanged);
			this.nas_ip_list.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nas_ip_list_MouseClick);
			this.nas_ip_list.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nas_ip_KeyDown);
			// 
			// nas_ip
			// 
			this.nas_ip.Location = new System.Drawing.Point(70, 12);
			this.nas_ip.Name = "nas_ip";
			this.nas_ip.Size = new System.Drawing.Size(150, 20);
			this.nas_ip.TabIndex = 1;
			this.nas_ip.Visible = false;
			this.nas_ip.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nas_ip_KeyDown);
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(232, 15);
			this.label20.Name = "label20";
			this.label20.Text = "User :";
			// 
			// nas_usr
			// 
			this.nas_usr.Location = new System.Drawing.Point(276, 12);
			this.nas_usr.Name = "nas_usr";
			this.nas_usr.Size = new System.Drawing.Size(90, 20);
			this.nas_usr.TabIndex = 2;
			this.nas_usr.Text = "admin";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.LightSteelBlue;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Location = new System.Drawing.Point(370, 12);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(20, 20);
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click_1);
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(400, 15);
			this.label21.Name = "label21";
			this.label21.Text = "Password :";
			// 
			// nas_pw
			// 
			this.nas_pw.Location = new System.Drawing.Point(466, 12);
			this.nas_pw.Name = "nas_pw";
			this.nas_pw.PasswordChar = '*';
			this.nas_pw.Size = new System.Drawing.Size(110, 20);
			this.nas_pw.TabIndex = 3;
			this.nas_pw.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nas_pw_KeyDown);
			// 
			// save_nas_ip_black
			// 
			this.save_nas_ip_black.BackColor = System.Drawing.Color.DimGray;
			this.save_nas_ip_black.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.save_nas_ip_black.Location = new System.Drawing.Point(588, 12);
			this.save_nas_ip_black.Name = "save_nas_ip_black";
			this.save_nas_ip_black.Size = new System.Drawing.Size(20, 20);
			this.save_nas_ip_black.Click += new System.EventHandler(this.save_nas_ip_black_Click);
			// 
			// save_nas_ip_light
			// 
			this.save_nas_ip_light.BackColor = System.Drawing.Color.Gold;
			this.save_nas_ip_light.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.save_nas_ip_light.Location = new System.Drawing.Point(588, 12);
			this.save_nas_ip_light.Name = "save_nas_ip_light";
			this.save_nas_ip_light.Size = new System.Drawing.Size(20, 20);
			this.save_nas_ip_light.Visible = false;
			this.save_nas_ip_light.Click += new System.EventHandler(this.save_nas_ip_light_Click);
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(612, 15);
			this.label22.Name = "label22";
			this.label22.Text = "Save";
			// 
			// ct_open
			// 
			this.ct_open.BackColor = System.Drawing.Color.LimeGreen;
			this.ct_open.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ct_open.Location = new System.Drawing.Point(660, 8);
			this.ct_open.Name = "ct_open";
			this.ct_open.Size = new System.Drawing.Size(28, 28);
			this.ct_open.Click += new System.EventHandler(this.ct_open_Click);
			// 
			// ct_open_green
			// 
			this.ct_open_green.BackColor = System.Drawing.Color.Green;
			this.ct_open_green.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ct_open_green.Location = new System.Drawing.Point(660, 8);
			this.ct_open_green.Name = "ct_open_green";
			this.ct_open_green.Size = new System.Drawing.Size(28, 28);
			this.ct_open_green.Visible = false;
			// 
			// ct_close
			// 
			this.ct_close.BackColor = System.Drawing.Color.Orange;
			this.ct_close.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ct_close.Location = new System.Drawing.Point(660, 8);
			this.ct_close.Name = "ct_close";
			this.ct_close.Size = new System.Drawing.Size(28, 28);
			this.ct_close.Visible = false;
			this.ct_close.Click += new System.EventHandler(this.ct_close_Click);
			// 
			// ct_close_blue
			// 
			this.ct_close_blue.BackColor = System.Drawing.Color.SteelBlue;
			this.ct_close_blue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ct_close_blue.Location = new System.Drawing.Point(660, 8);
			this.ct_close_blue.Name = "ct_close_blue";
			this.ct_close_blue.Size = new System.Drawing.Size(28, 28);
			this.ct_close_blue.Visible = false;
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(692, 15);
			this.label23.Name = "label23";
			this.label23.Text = "Log In/Out";
			// 
			// ct_exit
			// 
			this.ct_exit.BackColor = System.Drawing.Color.Red;
			this.ct_exit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ct_exit.Location = new System.Drawing.Point(780, 8);
			this.ct_exit.Name = "ct_exit";
			this.ct_exit.Size = new System.Drawing.Size(28, 28);
			this.ct_exit.Click += new System.EventHandler(this.ct_exit_Click);
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(812, 15);
			this.label24.Name = "label24";
			this.label24.Text = "Exit";
			// 
			// guidebox
			// 
			this.guidebox.Controls.Add(this.guide);
			this.guidebox.Location = new System.Drawing.Point(12, 42);
			this.guidebox.Name = "guidebox";
			this.guidebox.Size = new System.Drawing.Size(976, 42);
			this.guidebox.Text = "Status";
			// 
			// guide
			// 
			this.guide.AutoSize = true;
			this.guide.Location = new System.Drawing.Point(8, 18);
			this.guide.Name = "guide";
			this.guide.Text = "Status : Disconnected (Please Log-in)";
			// 
			// quick_tool_list
			// 
			this.quick_tool_list.Location = new System.Drawing.Point(12, 92);
			this.quick_tool_list.Name = "quick_tool_list";
			this.quick_tool_list.Size = new System.Drawing.Size(150, 520);
			this.quick_tool_list.TabIndex = 4;
			this.quick_tool_list.ItemActivate += new System.EventHandler(this.quick_tool_list_ItemActivate);
			// 
			// main_tab_control
			// 
			this.main_tab_control.Controls.Add(this.tabPage1);
			this.main_tab_control.Controls.Add(this.tabPage3);
			this.main_tab_control.Controls.Add(this.tabPage4);
			this.main_tab_control.Controls.Add(this.tabPage2);
			this.main_tab_control.Controls.Add(this.tabPage6);
			this.main_tab_control.Controls.Add(this.tabPage5);
			this.main_tab_control.Controls.Add(this.tabPage10);
			this.main_tab_control.Controls.Add(this.tabPage8);
			this.main_tab_control.Controls.Add(this.tabPage9);
			this.main_tab_control.Controls.Add(this.tabCountryCode);
			this.main_tab_control.Controls.Add(this.tabNarrowCapacity);
			this.main_tab_control.Controls.Add(this.tabPage11);
			this.main_tab_control.Location = new System.Drawing.Point(170, 92);
			this.main_tab_control.Name = "main_tab_control";
			this.main_tab_control.SelectedIndex = 0;
			this.main_tab_control.Size = new System.Drawing.Size(818, 520);
			this.main_tab_control.TabIndex = 5;
			this.main_tab_control.SelectedIndexChanged += new System.EventHandler(this.main_tab_control_SelectedIndexChanged);
			this.main_tab_control.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.main_tab_control_Selecting);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.nas_info_list);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(810, 494);
			this.tabPage1.Text = "NAS Info";
			// 
			// nas_info_list
			// 
			this.nas_info_list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader22,
			this.columnHeader23});
			this.nas_info_list.FullRowSelect = true;
			this.nas_info_list.Location = new System.Drawing.Point(6, 6);
			this.nas_info_list.Name = "nas_info_list";
			this.nas_info_list.Size = new System.Drawing.Size(798, 482);
			this.nas_info_list.TabIndex = 7;
			this.nas_info_list.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader22
			// 
			this.columnHeader22.Text = "Item";
			this.columnHeader22.Width = 250;
			// 
			// columnHeader23
			// 
			this.columnHeader23.Text = "Value";
			this.columnHeader23.Width = 500;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.groupBox1);
			this.tabPage3.Controls.Add(this.ls_cmd);
			this.tabPage3.Controls.Add(this.root_ui);
			this.tabPage3.Controls.Add(this.label8);
			this.tabPage3.Controls.Add(this.label4);
			this.tabPage3.Controls.Add(this.root_ui_view);
			this.tabPage3.Controls.Add(this.label27);
			this.tabPage3.Controls.Add(this.last_dir);
			this.tabPage3.Controls.Add(this.here_now);
			this.tabPage3.Controls.Add(this.label26);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(810, 494);
			this.tabPage3.Text = "SSH Explorer";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(6, 10);
			this.label26.Name = "label26";
			this.label26.Text = "Path :";
			// 
			// here_now
			// 
			this.here_now.Location = new System.Drawing.Point(48, 7);
			this.here_now.Name = "here_now";
			this.here_now.ReadOnly = true;
			this.here_now.Size = new System.Drawing.Size(430, 20);
			this.here_now.TabIndex = 8;
			// 
			// last_dir
			// 
			this.last_dir.Enabled = false;
			this.last_dir.Location = new System.Drawing.Point(484, 5);
			this.last_dir.Name = "last_dir";
			this.last_dir.Size = new System.Drawing.Size(60, 23);
			this.last_dir.TabIndex = 9;
			this.last_dir.Text = "Up";
			this.last_dir.Click += new System.EventHandler(this.last_dir_Click);
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(556, 10);
			this.label27.Name = "label27";
			this.label27.Text = "View :";
			// 
			// root_ui_view
			// 
			this.root_ui_view.Items.AddRange(new object[] {
			"List",
			"LargeIcon",
			"Title"});
			this.root_ui_view.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.root_ui_view.Location = new System.Drawing.Point(600, 7);
			this.root_ui_view.Name = "root_ui_view";
			this.root_ui_view.SelectedIndex = 0;
			this.root_ui_view.Size = new System.Drawing.Size(90, 21);
			this.root_ui_view.TabIndex = 10;
			this.root_ui_view.SelectedIndexChanged += new System.EventHandler(this.root_ui_view_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(700, 10);
			this.label4.Name = "label4";
			this.label4.Text = "Items :";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(746, 10);
			this.label8.Name = "label8";
			this.label8.Text = "0";
			// 
			// root_ui
			// 
			this.root_ui.AllowDrop = true;
			this.root_ui.Location = new System.Drawing.Point(6, 34);
			this.root_ui.Name = "root_ui";
			this.root_ui.Size = new System.Drawing.Size(798, 380);
			this.root_ui.TabIndex = 11;
			this.root_ui.View = System.Windows.Forms.View.List;
			this.root_ui.DoubleClick += new System.EventHandler(this.root_ui_DoubleClick);
			this.root_ui.SelectedIndexChanged += new System.EventHandler(this.root_ui_SelectedIndexChanged);
			this.root_ui.DragDrop += new System.Windows.Forms.DragEventHandler(this.root_ui_DragDrop);
			this.root_ui.DragEnter += new System.Windows.Forms.DragEventHandler(this.root_ui_DragEnter);
			this.root_ui.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.root_ui_ItemDrag);
			this.root_ui.MouseEnter += new System.EventHandler(this.root_ui_MouseEnter);
			// 
			// ls_cmd
			// 
			this.ls_cmd.Location = new System.Drawing.Point(6, 0);
			this.ls_cmd.Name = "ls_cmd";
			this.ls_cmd.Size = new System.Drawing.Size(100, 20);
			this.ls_cmd.TabIndex = 12;
			this.ls_cmd.Text = " -1F | /bin/awk '{k=\"bin\"} /\\.conf$/{k=\"conf\"} /\\.sh$/{k=\"sh\"} /\\.txt$/{k=\"txt\"} /\\*$/{k=\"exe\"} /\\/$/{k=\"dir\"} /@$/{k=\"link\"} {print $0\"|\"k}'";
			this.ls_cmd.Visible = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.create_file_start);
			this.groupBox1.Controls.Add(this.create_file_amount);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.create_file_gb);
			this.groupBox1.Controls.Add(this.create_file_size);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.create_file_name);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Location = new System.Drawing.Point(6, 420);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(798, 66);
			this.groupBox1.Text = "Create Test Files";
			this.groupBox1.MouseEnter += new System.EventHandler(this.groupBox1_MouseEnter);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(10, 30);
			this.label12.Name = "label12";
			this.label12.Text = "Name :";
			// 
			// create_file_name
			// 
			this.create_file_name.Location = new System.Drawing.Point(58, 27);
			this.create_file_name.Name = "create_file_name";
			this.create_file_name.Size = new System.Drawing.Size(130, 20);
			this.create_file_name.TabIndex = 13;
			this.create_file_name.Text = "test";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(200, 30);
			this.label9.Name = "label9";
			this.label9.Text = "Size :";
			// 
			// create_file_size
			// 
			this.create_file_size.Location = new System.Drawing.Point(240, 27);
			this.create_file_size.Maximum = 1000000;
			this.create_file_size.Minimum = 1;
			this.create_file_size.Name = "create_file_size";
			this.create_file_size.Size = new System.Drawing.Size(90, 20);
			this.create_file_size.TabIndex = 14;
			this.create_file_size.Value = 1;
			// 
			// create_file_gb
			// 
			this.create_file_gb.Items.AddRange(new object[] {
			"KB",
			"MB",
			"GB"});
			this.create_file_gb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.create_file_gb.Location = new System.Drawing.Point(336, 27);
			this.create_file_gb.Name = "create_file_gb";
			this.create_file_gb.SelectedIndex = 0;
			this.create_file_gb.Size = new System.Drawing.Size(55, 21);
			this.create_file_gb.TabIndex = 15;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(406, 30);
			this.label13.Name = "label13";
			this.label13.Text = "Amount :";
			// 
			// create_file_amount
			// 
			this.create_file_amount.Location = new System.Drawing.Point(462, 27);
			this.create_file_amount.Maximum = 10000;
			this.create_file_amount.Minimum = 1;
			this.create_file_amount.Name = "create_file_amount";
			this.create_file_amount.Size = new System.Drawing.Size(80, 20);
			this.create_file_amount.TabIndex = 16;
			this.create_file_amount.Value = 1;
			// 
			// create_file_start
			// 
			this.create_file_start.Location = new System.Drawing.Point(560, 25);
			this.create_file_start.Name = "create_file_start";
			this.create_file_start.Size = new System.Drawing.Size(90, 23);
			this.create_file_start.TabIndex = 17;
			this.create_file_start.Text = "Create";
			this.create_file_start.Click += new System.EventHandler(this.create_file_start_Click);
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.cgi_update);
			this.tabPage4.Controls.Add(this.cgi_mission_source);
			this.tabPage4.Controls.Add(this.label42);
			this.tabPage4.Controls.Add(this.label41);
			this.tabPage4.Controls.Add(this.label39);
			this.tabPage4.Controls.Add(this.btnInterruptCommand);
			this.tabPage4.Controls.Add(this.cgi_go);
			this.tabPage4.Controls.Add(this.cgi_end);
			this.tabPage4.Controls.Add(this.label6);
			this.tabPage4.Controls.Add(this.cgi_start);
			this.tabPage4.Controls.Add(this.label5);
			this.tabPage4.Controls.Add(this.cgi_name);
			this.tabPage4.Controls.Add(this.label3);
			this.tabPage4.Controls.Add(this.btnShowMissionTree);
			this.tabPage4.Controls.Add(this.cgi_mission);
			this.tabPage4.Controls.Add(this.label2);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(810, 494);
			this.tabPage4.Text = "CGI Command";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 12);
			this.label2.Name = "label2";
			this.label2.Text = "Mission :";
			// 
			// cgi_mission
			// 
			this.cgi_mission.Location = new System.Drawing.Point(90, 9);
			this.cgi_mission.Name = "cgi_mission";
			this.cgi_mission.Size = new System.Drawing.Size(590, 21);
			this.cgi_mission.TabIndex = 18;
			this.cgi_mission.TextChanged += new System.EventHandler(this.cgi_mission_TextChanged);
			this.cgi_mission.SelectedIndexChanged += new System.EventHandler(this.cgi_mission_SelectedIndexChanged);
			// 
			// btnShowMissionTree
			// 
			this.btnShowMissionTree.Location = new System.Drawing.Point(690, 8);
			this.btnShowMissionTree.Name = "btnShowMissionTree";
			this.btnShowMissionTree.Size = new System.Drawing.Size(110, 23);
			this.btnShowMissionTree.TabIndex = 19;
			this.btnShowMissionTree.Text = "Mission Tree";
			this.btnShowMissionTree.Click += new System.EventHandler(this.btnShowMissionTree_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 44);
			this.label3.Name = "label3";
			this.label3.Text = "Name :";
			// 
			// cgi_name
			// 
			this.cgi_name.Location = new System.Drawing.Point(90, 41);
			this.cgi_name.Name = "cgi_name";
			this.cgi_name.Size = new System.Drawing.Size(200, 20);
			this.cgi_name.TabIndex = 20;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(310, 44);
			this.label5.Name = "label5";
			this.label5.Text = "Start :";
			// 
			// cgi_start
			// 
			this.cgi_start.Location = new System.Drawing.Point(356, 41);
			this.cgi_start.Maximum = 100000;
			this.cgi_start.Name = "cgi_start";
			this.cgi_start.Size = new System.Drawing.Size(90, 20);
			this.cgi_start.TabIndex = 21;
			this.cgi_start.Value = 1;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(466, 44);
			this.label6.Name = "label6";
			this.label6.Text = "End :";
			// 
			// cgi_end
			// 
			this.cgi_end.Location = new System.Drawing.Point(506, 41);
			this.cgi_end.Maximum = 100000;
			this.cgi_end.Name = "cgi_end";
			this.cgi_end.Size = new System.Drawing.Size(90, 20);
			this.cgi_end.TabIndex = 22;
			this.cgi_end.Value = 10;
			// 
			// cgi_go
			// 
			this.cgi_go.Location = new System.Drawing.Point(90, 75);
			this.cgi_go.Name = "cgi_go";
			this.cgi_go.Size = new System.Drawing.Size(100, 23);
			this.cgi_go.TabIndex = 23;
			this.cgi_go.Text = "Go";
			this.cgi_go.Click += new System.EventHandler(this.cgi_go_Click);
			// 
			// btnInterruptCommand
			// 
			this.btnInterruptCommand.Location = new System.Drawing.Point(200, 75);
			this.btnInterruptCommand.Name = "btnInterruptCommand";
			this.btnInterruptCommand.Size = new System.Drawing.Size(100, 23);
			this.btnInterruptCommand.TabIndex = 24;
			this.btnInterruptCommand.Text = "Interrupt";
			this.btnInterruptCommand.Visible = false;
			this.btnInterruptCommand.Click += new System.EventHandler(this.btnInterruptCommand_Click);
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(6, 124);
			this.label39.Name = "label39";
			this.label39.Text = "Mission List :";
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(90, 124);
			this.label41.Name = "label41";
			this.label41.Text = "-";
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(6, 154);
			this.label42.Name = "label42";
			this.label42.Text = "Source :";
			// 
			// cgi_mission_source
			// 
			this.cgi_mission_source.Items.AddRange(new object[] {
			"Configs"});
			this.cgi_mission_source.Location = new System.Drawing.Point(90, 151);
			this.cgi_mission_source.Name = "cgi_mission_source";
			this.cgi_mission_source.Size = new System.Drawing.Size(400, 21);
			this.cgi_mission_source.TabIndex = 25;
			this.cgi_mission_source.Text = "Configs";
			this.cgi_mission_source.SelectedIndexChanged += new System.EventHandler(this.cgi_mission_source_SelectedIndexChanged);
			// 
			// cgi_update
			// 
			this.cgi_update.Location = new System.Drawing.Point(500, 150);
			this.cgi_update.Name = "cgi_update";
			this.cgi_update.Size = new System.Drawing.Size(200, 23);
			this.cgi_update.TabIndex = 26;
			this.cgi_update.Text = "Check For New Mission List";
			this.cgi_update.Click += new System.EventHandler(this.cgi_update_Click);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.label16);
			this.tabPage2.Controls.Add(this.label17);
			this.tabPage2.Controls.Add(this.force_ud_go);
			this.tabPage2.Controls.Add(this.force_ud_reboot);
			this.tabPage2.Controls.Add(this.force_ud_browse);
			this.tabPage2.Controls.Add(this.cbFirmwareImageFiles);
			this.tabPage2.Controls.Add(this.label7);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(810, 494);
			this.tabPage2.Text = "F/W Update";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(6, 12);
			this.label7.Name = "label7";
			this.label7.Text = "Firmware Image :";
			// 
			// cbFirmwareImageFiles
			// 
			this.cbFirmwareImageFiles.Location = new System.Drawing.Point(110, 9);
			this.cbFirmwareImageFiles.Name = "cbFirmwareImageFiles";
			this.cbFirmwareImageFiles.Size = new System.Drawing.Size(580, 21);
			this.cbFirmwareImageFiles.TabIndex = 27;
			this.cbFirmwareImageFiles.TextChanged += new System.EventHandler(this.cbFirmwareImageFiles_TextChanged);
			// 
			// force_ud_browse
			// 
			this.force_ud_browse.Location = new System.Drawing.Point(700, 8);
			this.force_ud_browse.Name = "force_ud_browse";
			this.force_ud_browse.Size = new System.Drawing.Size(100, 23);
			this.force_ud_browse.TabIndex = 28;
			this.force_ud_browse.Text = "Browse...";
			this.force_ud_browse.Click += new System.EventHandler(this.force_ud_browse_Click);
			// 
			// force_ud_reboot
			// 
			this.force_ud_reboot.AutoSize = true;
			this.force_ud_reboot.Location = new System.Drawing.Point(110, 40);
			this.force_ud_reboot.Name = "force_ud_reboot";
			this.force_ud_reboot.TabIndex = 29;
			this.force_ud_reboot.Text = "Reboot after update";
			// 
			// force_ud_go
			// 
			this.force_ud_go.Enabled = false;
			this.force_ud_go.Location = new System.Drawing.Point(110, 70);
			this.force_ud_go.Name = "force_ud_go";
			this.force_ud_go.Size = new System.Drawing.Size(100, 23);
			this.force_ud_go.TabIndex = 30;
			this.force_ud_go.Text = "Update";
			this.force_ud_go.Click += new System.EventHandler(this.force_ud_go_Click);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(6, 110);
			this.label17.Name = "label17";
			this.label17.Text = "Status :";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(110, 110);
			this.label16.Name = "label16";
			this.label16.Text = "Please enter the firmware path.";
			this.label16.TextChanged += new System.EventHandler(this.label16_TextChanged);
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.Add(this.groupBox6);
			this.tabPage6.Controls.Add(this.smart_result);
			this.tabPage6.Controls.Add(this.groupBox5);
			this.tabPage6.Location = new System.Drawing.Point(4, 22);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Size = new System.Drawing.Size(810, 494);
			this.tabPage6.Text = "HDD Diagnostics";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.smart_set_save);
			this.groupBox5.Controls.Add(this.smart_set_del);
			this.groupBox5.Controls.Add(this.smart_set_apply);
			this.groupBox5.Controls.Add(this.smart_set_raw);
			this.groupBox5.Controls.Add(this.label34);
			this.groupBox5.Controls.Add(this.smart_set_value);
			this.groupBox5.Controls.Add(this.label33);
			this.groupBox5.Controls.Add(this.smart_set_id);
			this.groupBox5.Controls.Add(this.label32);
			this.groupBox5.Controls.Add(this.smart_criteria);
			this.groupBox5.Location = new System.Drawing.Point(6, 6);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(300, 482);
			this.groupBox5.Text = "SMART Criteria";
			// 
			// smart_criteria
			// 
			this.smart_criteria.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1,
			this.columnHeader2,
			this.columnHeader3});
			this.smart_criteria.FullRowSelect = true;
			this.smart_criteria.Location = new System.Drawing.Point(8, 20);
			this.smart_criteria.Name = "smart_criteria";
			this.smart_criteria.Size = new System.Drawing.Size(284, 330);
			this.smart_criteria.TabIndex = 31;
			this.smart_criteria.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "ID";
			this.columnHeader1.Width = 50;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Value";
			this.columnHeader2.Width = 70;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Raw";
			this.columnHeader3.Width = 120;
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(8, 362);
			this.label32.Name = "label32";
			this.label32.Text = "ID :";
			// 
			// smart_set_id
			// 
			this.smart_set_id.Location = new System.Drawing.Point(70, 359);
			this.smart_set_id.Maximum = 255;
			this.smart_set_id.Minimum = 1;
			this.smart_set_id.Name = "smart_set_id";
			this.smart_set_id.Size = new System.Drawing.Size(110, 20);
			this.smart_set_id.TabIndex = 32;
			this.smart_set_id.Value = 1;
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(8, 392);
			this.label33.Name = "label33";
			this.label33.Text = "Value :";
			// 
			// smart_set_value
			// 
			this.smart_set_value.Location = new System.Drawing.Point(70, 389);
			this.smart_set_value.Maximum = 255;
			this.smart_set_value.Name = "smart_set_value";
			this.smart_set_value.Size = new System.Drawing.Size(110, 20);
			this.smart_set_value.TabIndex = 33;
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(8, 422);
			this.label34.Name = "label34";
			this.label34.Text = "Raw :";
			// 
			// smart_set_raw
			// 
			this.smart_set_raw.Location = new System.Drawing.Point(70, 419);
			this.smart_set_raw.Maximum = 2147483647;
			this.smart_set_raw.Name = "smart_set_raw";
			this.smart_set_raw.Size = new System.Drawing.Size(110, 20);
			this.smart_set_raw.TabIndex = 34;
			// 
			// smart_set_apply
			// 
			this.smart_set_apply.Location = new System.Drawing.Point(200, 357);
			this.smart_set_apply.Name = "smart_set_apply";
			this.smart_set_apply.Size = new System.Drawing.Size(90, 23);
			this.smart_set_apply.TabIndex = 35;
			this.smart_set_apply.Text = "Apply";
			this.smart_set_apply.Click += new System.EventHandler(this.smart_set_apply_Click);
			// 
			// smart_set_del
			// 
			this.smart_set_del.Location = new System.Drawing.Point(200, 387);
			this.smart_set_del.Name = "smart_set_del";
			this.smart_set_del.Size = new System.Drawing.Size(90, 23);
			this.smart_set_del.TabIndex = 36;
			this.smart_set_del.Text = "Delete";
			this.smart_set_del.Click += new System.EventHandler(this.smart_set_del_Click);
			// 
			// smart_set_save
			// 
			this.smart_set_save.Location = new System.Drawing.Point(200, 417);
			this.smart_set_save.Name = "smart_set_save";
			this.smart_set_save.Size = new System.Drawing.Size(90, 23);
			this.smart_set_save.TabIndex = 37;
			this.smart_set_save.Text = "Save";
			this.smart_set_save.Click += new System.EventHandler(this.smart_set_save_Click);
			// 
			// smart_result
			// 
			this.smart_result.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader4,
			this.columnHeader5,
			this.columnHeader6,
			this.columnHeader7,
			this.columnHeader26,
			this.columnHeader24,
			this.columnHeader25,
			this.columnHeader30,
			this.about_the_hdd,
			this.columnHeader32});
			this.smart_result.FullRowSelect = true;
			this.smart_result.Location = new System.Drawing.Point(312, 6);
			this.smart_result.Name = "smart_result";
			this.smart_result.Size = new System.Drawing.Size(492, 330);
			this.smart_result.TabIndex = 38;
			this.smart_result.View = System.Windows.Forms.View.Details;
			this.smart_result.SelectedIndexChanged += new System.EventHandler(this.smart_result_SelectedIndexChanged);
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Disk";
			this.columnHeader4.Width = 50;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Model";
			this.columnHeader5.Width = 90;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Serial";
			this.columnHeader6.Width = 80;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "Capacity";
			this.columnHeader7.Width = 60;
			// 
			// columnHeader26
			// 
			this.columnHeader26.Text = "Health";
			this.columnHeader26.Width = 50;
			// 
			// columnHeader24
			// 
			this.columnHeader24.Text = "Temp.";
			this.columnHeader24.Width = 45;
			// 
			// columnHeader25
			// 
			this.columnHeader25.Text = "Result";
			this.columnHeader25.Width = 55;
			// 
			// columnHeader30
			// 
			this.columnHeader30.Text = "Reason";
			this.columnHeader30.Width = 80;
			// 
			// about_the_hdd
			// 
			this.about_the_hdd.Text = "About the HDD";
			this.about_the_hdd.Width = 90;
			// 
			// columnHeader32
			// 
			this.columnHeader32.Text = "Suggestion";
			this.columnHeader32.Width = 90;
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.label35);
			this.groupBox6.Location = new System.Drawing.Point(312, 342);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(492, 146);
			this.groupBox6.Text = "Details";
			// 
			// label35
			// 
			this.label35.Location = new System.Drawing.Point(8, 20);
			this.label35.Name = "label35";
			this.label35.ReadOnly = true;
			this.label35.Size = new System.Drawing.Size(476, 118);
			this.label35.TabIndex = 39;
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.execute_log_list);
			this.tabPage5.Controls.Add(this.debug_lv);
			this.tabPage5.Controls.Add(this.label11);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(810, 494);
			this.tabPage5.Text = "Logs";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(6, 10);
			this.label11.Name = "label11";
			this.label11.Text = "Debug Level :";
			// 
			// debug_lv
			// 
			this.debug_lv.Location = new System.Drawing.Point(90, 7);
			this.debug_lv.Maximum = 5;
			this.debug_lv.Name = "debug_lv";
			this.debug_lv.Size = new System.Drawing.Size(60, 20);
			this.debug_lv.TabIndex = 40;
			// 
			// execute_log_list
			// 
			this.execute_log_list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader11,
			this.columnHeader12,
			this.columnHeader13});
			this.execute_log_list.FullRowSelect = true;
			this.execute_log_list.Location = new System.Drawing.Point(6, 34);
			this.execute_log_list.Name = "execute_log_list";
			this.execute_log_list.Size = new System.Drawing.Size(798, 454);
			this.execute_log_list.TabIndex = 41;
			this.execute_log_list.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader11
			// 
			this.columnHeader11.Text = "Time";
			this.columnHeader11.Width = 110;
			// 
			// columnHeader12
			// 
			this.columnHeader12.Text = "Level";
			this.columnHeader12.Width = 50;
			// 
			// columnHeader13
			// 
			this.columnHeader13.Text = "Message";
			this.columnHeader13.Width = 620;
			// 
			// tabPage10
			// 
			this.tabPage10.Controls.Add(this.fullimage_status);
			this.tabPage10.Controls.Add(this.label60);
			this.tabPage10.Controls.Add(this.fullimage_dev_cksum);
			this.tabPage10.Controls.Add(this.label59);
			this.tabPage10.Controls.Add(this.fullimage_img_cksum);
			this.tabPage10.Controls.Add(this.label57);
			this.tabPage10.Controls.Add(this.fullimage_path);
			this.tabPage10.Controls.Add(this.label55);
			this.tabPage10.Controls.Add(this.fullimage_device);
			this.tabPage10.Controls.Add(this.label53);
			this.tabPage10.Controls.Add(this.label18);
			this.tabPage10.Controls.Add(this.fullimage_resume);
			this.tabPage10.Controls.Add(this.fullimage_prework);
			this.tabPage10.Controls.Add(this.fullimage_verify);
			this.tabPage10.Controls.Add(this.fullimage_burn);
			this.tabPage10.Controls.Add(this.fullimage_browse);
			this.tabPage10.Controls.Add(this.fullimage_usblist);
			this.tabPage10.Location = new System.Drawing.Point(4, 22);
			this.tabPage10.Name = "tabPage10";
			this.tabPage10.Size = new System.Drawing.Size(810, 494);
			this.tabPage10.Text = "DOM Burner";
			// 
			// fullimage_usblist
			// 
			this.fullimage_usblist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader19,
			this.columnHeader20,
			this.columnHeader21});
			this.fullimage_usblist.FullRowSelect = true;
			this.fullimage_usblist.Location = new System.Drawing.Point(6, 6);
			this.fullimage_usblist.MultiSelect = false;
			this.fullimage_usblist.Name = "fullimage_usblist";
			this.fullimage_usblist.Size = new System.Drawing.Size(400, 200);
			this.fullimage_usblist.TabIndex = 42;
			this.fullimage_usblist.View = System.Windows.Forms.View.Details;
			this.fullimage_usblist.SelectedIndexChanged += new System.EventHandler(this.fullimage_usblist_SelectedIndexChanged);
			// 
			// columnHeader19
			// 
			this.columnHeader19.Text = "Device";
			this.columnHeader19.Width = 100;
			// 
			// columnHeader20
			// 
			this.columnHeader20.Text = "Name";
			this.columnHeader20.Width = 180;
			// 
			// columnHeader21
			// 
			this.columnHeader21.Text = "Size";
			this.columnHeader21.Width = 100;
			// 
			// fullimage_browse
			// 
			this.fullimage_browse.Location = new System.Drawing.Point(420, 6);
			this.fullimage_browse.Name = "fullimage_browse";
			this.fullimage_browse.Size = new System.Drawing.Size(130, 23);
			this.fullimage_browse.TabIndex = 43;
			this.fullimage_browse.Text = "Browse Image...";
			this.fullimage_browse.Click += new System.EventHandler(this.fullimage_browse_Click);
			// 
			// fullimage_burn
			// 
			this.fullimage_burn.Enabled = false;
			this.fullimage_burn.Location = new System.Drawing.Point(420, 36);
			this.fullimage_burn.Name = "fullimage_burn";
			this.fullimage_burn.Size = new System.Drawing.Size(130, 23);
			this.fullimage_burn.TabIndex = 44;
			this.fullimage_burn.Text = "Burn";
			this.fullimage_burn.Click += new System.EventHandler(this.fullimage_burn_Click);
			// 
			// fullimage_verify
			// 
			this.fullimage_verify.Enabled = false;
			this.fullimage_verify.Location = new System.Drawing.Point(420, 66);
			this.fullimage_verify.Name = "fullimage_verify";
			this.fullimage_verify.Size = new System.Drawing.Size(130, 23);
			this.fullimage_verify.TabIndex = 45;
			this.fullimage_verify.Text = "Verify";
			this.fullimage_verify.Click += new System.EventHandler(this.fullimage_verify_Click);
			// 
			// fullimage_prework
			// 
			this.fullimage_prework.Location = new System.Drawing.Point(420, 106);
			this.fullimage_prework.Name = "fullimage_prework";
			this.fullimage_prework.Size = new System.Drawing.Size(130, 23);
			this.fullimage_prework.TabIndex = 46;
			this.fullimage_prework.Text = "Stop Daemons";
			this.fullimage_prework.Click += new System.EventHandler(this.fullimage_prework_Click);
			// 
			// fullimage_resume
			// 
			this.fullimage_resume.Enabled = false;
			this.fullimage_resume.Location = new System.Drawing.Point(420, 136);
			this.fullimage_resume.Name = "fullimage_resume";
			this.fullimage_resume.Size = new System.Drawing.Size(130, 23);
			this.fullimage_resume.TabIndex = 47;
			this.fullimage_resume.Text = "Resume Daemons";
			this.fullimage_resume.Click += new System.EventHandler(this.fullimage_resume_Click);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(420, 172);
			this.label18.Name = "label18";
			this.label18.Text = "Working, please wait...";
			this.label18.Visible = false;
			// 
			// label53
			// 
			this.label53.AutoSize = true;
			this.label53.Location = new System.Drawing.Point(6, 222);
			this.label53.Name = "label53";
			this.label53.Text = "Device :";
			// 
			// fullimage_device
			// 
			this.fullimage_device.AutoSize = true;
			this.fullimage_device.Location = new System.Drawing.Point(120, 222);
			this.fullimage_device.Name = "fullimage_device";
			this.fullimage_device.Text = "Please select a device";
			// 
			// label55
			// 
			this.label55.AutoSize = true;
			this.label55.Location = new System.Drawing.Point(6, 248);
			this.label55.Name = "label55";
			this.label55.Text = "Image :";
			// 
			// fullimage_path
			// 
			this.fullimage_path.AutoSize = true;
			this.fullimage_path.Location = new System.Drawing.Point(120, 248);
			this.fullimage_path.Name = "fullimage_path";
			this.fullimage_path.Text = "Please browse a fullimage";
			// 
			// label57
			// 
			this.label57.AutoSize = true;
			this.label57.Location = new System.Drawing.Point(6, 274);
			this.label57.Name = "label57";
			this.label57.Text = "Image Checksum :";
			// 
			// fullimage_img_cksum
			// 
			this.fullimage_img_cksum.AutoSize = true;
			this.fullimage_img_cksum.Location = new System.Drawing.Point(120, 274);
			this.fullimage_img_cksum.Name = "fullimage_img_cksum";
			this.fullimage_img_cksum.Text = "-";
			// 
			// label59
			// 
			this.label59.AutoSize = true;
			this.label59.Location = new System.Drawing.Point(6, 300);
			this.label59.Name = "label59";
			this.label59.Text = "Device Checksum :";
			// 
			// fullimage_dev_cksum
			// 
			this.fullimage_dev_cksum.AutoSize = true;
			this.fullimage_dev_cksum.Location = new System.Drawing.Point(120, 300);
			this.fullimage_dev_cksum.Name = "fullimage_dev_cksum";
			this.fullimage_dev_cksum.Text = "-";
			// 
			// label60
			// 
			this.label60.AutoSize = true;
			this.label60.Location = new System.Drawing.Point(6, 326);
			this.label60.Name = "label60";
			this.label60.Text = "Status :";
			// 
			// fullimage_status
			// 
			this.fullimage_status.AutoSize = true;
			this.fullimage_status.Location = new System.Drawing.Point(120, 326);
			this.fullimage_status.Name = "fullimage_status";
			this.fullimage_status.Text = "-";
			// 
			// tabPage8
			// 
			this.tabPage8.Controls.Add(this.button2);
			this.tabPage8.Controls.Add(this.button1);
			this.tabPage8.Controls.Add(this.status);
			this.tabPage8.Controls.Add(this.label71);
			this.tabPage8.Controls.Add(this.button3);
			this.tabPage8.Controls.Add(this.button4);
			this.tabPage8.Controls.Add(this.button5);
			this.tabPage8.Controls.Add(this.log_usb);
			this.tabPage8.Controls.Add(this.label70);
			this.tabPage8.Controls.Add(this.comboBox1);
			this.tabPage8.Controls.Add(this.label10);
			this.tabPage8.Controls.Add(this.drop_stop);
			this.tabPage8.Controls.Add(this.power_int);
			this.tabPage8.Controls.Add(this.label67);
			this.tabPage8.Controls.Add(this.test_times);
			this.tabPage8.Controls.Add(this.label66);
			this.tabPage8.Controls.Add(this.the_mission);
			this.tabPage8.Controls.Add(this.label64);
			this.tabPage8.Controls.Add(this.test_mode);
			this.tabPage8.Controls.Add(this.label63);
			this.tabPage8.Location = new System.Drawing.Point(4, 22);
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Size = new System.Drawing.Size(810, 494);
			this.tabPage8.Text = "Script Sender";
			// 
			// label63
			// 
			this.label63.AutoSize = true;
			this.label63.Location = new System.Drawing.Point(6, 12);
			this.label63.Name = "label63";
			this.label63.Text = "Test Mode :";
			// 
			// test_mode
			// 
			this.test_mode.Items.AddRange(new object[] {
			"Stress Schedule Power On/Off",
			"HDD Compatibility",
			"Stress Reboot Test",
			"Manual"});
			this.test_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.test_mode.Location = new System.Drawing.Point(120, 9);
			this.test_mode.Name = "test_mode";
			this.test_mode.SelectedIndex = 3;
			this.test_mode.Size = new System.Drawing.Size(220, 21);
			this.test_mode.TabIndex = 48;
			this.test_mode.SelectedIndexChanged += new System.EventHandler(this.test_mode_SelectedIndexChanged);
			// 
			// label64
			// 
			this.label64.AutoSize = true;
			this.label64.Location = new System.Drawing.Point(6, 42);
			this.label64.Name = "label64";
			this.label64.Text = "Mission :";
			// 
			// the_mission
			// 
			this.the_mission.Items.AddRange(new object[] {
			"power_on_off",
			"reboot_test"});
			this.the_mission.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.the_mission.Location = new System.Drawing.Point(120, 39);
			this.the_mission.Name = "the_mission";
			this.the_mission.SelectedIndex = 0;
			this.the_mission.Size = new System.Drawing.Size(220, 21);
			this.the_mission.TabIndex = 49;
			this.the_mission.SelectedIndexChanged += new System.EventHandler(this.the_mission_SelectedIndexChanged);
			// 
			// label66
			// 
			this.label66.AutoSize = true;
			this.label66.Location = new System.Drawing.Point(6, 72);
			this.label66.Name = "label66";
			this.label66.Text = "Test Times :";
			// 
			// test_times
			// 
			this.test_times.Location = new System.Drawing.Point(120, 69);
			this.test_times.Maximum = 100000;
			this.test_times.Minimum = 1;
			this.test_times.Name = "test_times";
			this.test_times.Size = new System.Drawing.Size(100, 20);
			this.test_times.TabIndex = 50;
			this.test_times.Value = 1000;
			// 
			// label67
			// 
			this.label67.AutoSize = true;
			this.label67.Location = new System.Drawing.Point(6, 102);
			this.label67.Name = "label67";
			this.label67.Text = "Interval (sec) :";
			// 
			// power_int
			// 
			this.power_int.Location = new System.Drawing.Point(120, 99);
			this.power_int.Maximum = 3600;
			this.power_int.Minimum = 10;
			this.power_int.Name = "power_int";
			this.power_int.Size = new System.Drawing.Size(100, 20);
			this.power_int.TabIndex = 51;
			this.power_int.Value = 60;
			// 
			// drop_stop
			// 
			this.drop_stop.AutoSize = true;
			this.drop_stop.Location = new System.Drawing.Point(120, 128);
			this.drop_stop.Name = "drop_stop";
			this.drop_stop.TabIndex = 52;
			this.drop_stop.Text = "Stop when a disk drops out";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(6, 158);
			this.label10.Name = "label10";
			this.label10.Text = "SATA Speed :";
			// 
			// comboBox1
			// 
			this.comboBox1.Items.AddRange(new object[] {
			"6 Gb/s",
			"3 Gb/s",
			"1.5 Gb/s"});
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Location = new System.Drawing.Point(120, 155);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(100, 21);
			this.comboBox1.TabIndex = 53;
			// 
			// label70
			// 
			this.label70.AutoSize = true;
			this.label70.Location = new System.Drawing.Point(6, 188);
			this.label70.Name = "label70";
			this.label70.Text = "Log USB :";
			// 
			// log_usb
			// 
			this.log_usb.Location = new System.Drawing.Point(120, 185);
			this.log_usb.Name = "log_usb";
			this.log_usb.Size = new System.Drawing.Size(220, 20);
			this.log_usb.TabIndex = 54;
			// 
			// button5
			// 
			this.button5.Location = new System.Drawing.Point(120, 220);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(100, 23);
			this.button5.TabIndex = 55;
			this.button5.Text = "Send Script";
			this.button5.Click += new System.EventHandler(this.button5_Click);
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(230, 220);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(100, 23);
			this.button4.TabIndex = 56;
			this.button4.Text = "Remove Script";
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(340, 220);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(100, 23);
			this.button3.TabIndex = 57;
			this.button3.Text = "Help";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// label71
			// 
			this.label71.AutoSize = true;
			this.label71.Location = new System.Drawing.Point(6, 262);
			this.label71.Name = "label71";
			this.label71.Text = "Status :";
			// 
			// status
			// 
			this.status.AutoSize = true;
			this.status.Location = new System.Drawing.Point(120, 262);
			this.status.Name = "status";
			this.status.Text = "-";
			// 
			// button1
			// 
			this.button1.Name = "button1";
			this.button1.Visible = false;
			// 
			// button2
			// 
			this.button2.Name = "button2";
			this.button2.Visible = false;
			// 
			// tabPage9
			// 
			this.tabPage9.Controls.Add(this.groupBox11);
			this.tabPage9.Controls.Add(this.groupBox10);
			this.tabPage9.Controls.Add(this.schedule_nas_list);
			this.tabPage9.Location = new System.Drawing.Point(4, 22);
			this.tabPage9.Name = "tabPage9";
			this.tabPage9.Size = new System.Drawing.Size(810, 494);
			this.tabPage9.Text = "Schedule NAS";
			// 
			// schedule_nas_list
			// 
			this.schedule_nas_list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader8,
			this.columnHeader9,
			this.columnHeader10,
			this.columnHeader14,
			this.columnHeader15,
			this.columnHeader16,
			this.columnHeader17,
			this.columnHeader18});
			this.schedule_nas_list.CheckBoxes = true;
			this.schedule_nas_list.FullRowSelect = true;
			this.schedule_nas_list.Location = new System.Drawing.Point(6, 6);
			this.schedule_nas_list.Name = "schedule_nas_list";
			this.schedule_nas_list.Size = new System.Drawing.Size(798, 290);
			this.schedule_nas_list.TabIndex = 58;
			this.schedule_nas_list.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "No.";
			this.columnHeader8.Width = 40;
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "IP";
			this.columnHeader9.Width = 110;
			// 
			// columnHeader10
			// 
			this.columnHeader10.Text = "Password";
			this.columnHeader10.Width = 80;
			// 
			// columnHeader14
			// 
			this.columnHeader14.Text = "Update";
			this.columnHeader14.Width = 120;
			// 
			// columnHeader15
			// 
			this.columnHeader15.Text = "Initial";
			this.columnHeader15.Width = 55;
			// 
			// columnHeader16
			// 
			this.columnHeader16.Text = "Curtail";
			this.columnHeader16.Width = 55;
			// 
			// columnHeader17
			// 
			this.columnHeader17.Text = "Status";
			this.columnHeader17.Width = 280;
			// 
			// columnHeader18
			// 
			this.columnHeader18.Text = "Watch";
			this.columnHeader18.Width = 50;
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.schedule_remove);
			this.groupBox10.Controls.Add(this.schedule_add);
			this.groupBox10.Controls.Add(this.schedule_size);
			this.groupBox10.Controls.Add(this.label72);
			this.groupBox10.Controls.Add(this.schedule_curtail);
			this.groupBox10.Controls.Add(this.label68);
			this.groupBox10.Controls.Add(this.schedule_initial);
			this.groupBox10.Controls.Add(this.label52);
			this.groupBox10.Controls.Add(this.schedule_build);
			this.groupBox10.Controls.Add(this.label50);
			this.groupBox10.Controls.Add(this.schedule_fwver);
			this.groupBox10.Controls.Add(this.label49);
			this.groupBox10.Controls.Add(this.schedule_update);
			this.groupBox10.Controls.Add(this.label45);
			this.groupBox10.Controls.Add(this.schedule_pwd);
			this.groupBox10.Controls.Add(this.label44);
			this.groupBox10.Controls.Add(this.schedule_ip);
			this.groupBox10.Controls.Add(this.label43);
			this.groupBox10.Location = new System.Drawing.Point(6, 302);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(520, 186);
			this.groupBox10.Text = "NAS";
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Location = new System.Drawing.Point(8, 25);
			this.label43.Name = "label43";
			this.label43.Text = "IP :";
			// 
			// schedule_ip
			// 
			this.schedule_ip.Location = new System.Drawing.Point(80, 22);
			this.schedule_ip.Name = "schedule_ip";
			this.schedule_ip.Size = new System.Drawing.Size(120, 20);
			this.schedule_ip.TabIndex = 59;
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(215, 25);
			this.label44.Name = "label44";
			this.label44.Text = "Password :";
			// 
			// schedule_pwd
			// 
			this.schedule_pwd.Location = new System.Drawing.Point(290, 22);
			this.schedule_pwd.Name = "schedule_pwd";
			this.schedule_pwd.Size = new System.Drawing.Size(120, 20);
			this.schedule_pwd.TabIndex = 60;
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.Location = new System.Drawing.Point(8, 55);
			this.label45.Name = "label45";
			this.label45.Text = "Update :";
			// 
			// schedule_update
			// 
			this.schedule_update.Items.AddRange(new object[] {
			"No",
			"OnDay",
			"Manual"});
			this.schedule_update.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.schedule_update.Location = new System.Drawing.Point(80, 52);
			this.schedule_update.Name = "schedule_update";
			this.schedule_update.SelectedIndex = 0;
			this.schedule_update.Size = new System.Drawing.Size(120, 21);
			this.schedule_update.TabIndex = 61;
			this.schedule_update.SelectedIndexChanged += new System.EventHandler(this.schedule_update_SelectedIndexChanged);
			// 
			// label49
			// 
			this.label49.AutoSize = true;
			this.label49.Location = new System.Drawing.Point(215, 55);
			this.label49.Name = "label49";
			this.label49.Text = "F/W Ver :";
			// 
			// schedule_fwver
			// 
			this.schedule_fwver.Enabled = false;
			this.schedule_fwver.Location = new System.Drawing.Point(290, 52);
			this.schedule_fwver.Name = "schedule_fwver";
			this.schedule_fwver.Size = new System.Drawing.Size(120, 20);
			this.schedule_fwver.TabIndex = 62;
			// 
			// label50
			// 
			this.label50.AutoSize = true;
			this.label50.Location = new System.Drawing.Point(8, 85);
			this.label50.Name = "label50";
			this.label50.Text = "Build :";
			// 
			// schedule_build
			// 
			this.schedule_build.Enabled = false;
			this.schedule_build.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.schedule_build.Location = new System.Drawing.Point(80, 82);
			this.schedule_build.Name = "schedule_build";
			this.schedule_build.Size = new System.Drawing.Size(120, 20);
			this.schedule_build.TabIndex = 63;
			// 
			// label52
			// 
			this.label52.AutoSize = true;
			this.label52.Location = new System.Drawing.Point(8, 115);
			this.label52.Name = "label52";
			this.label52.Text = "Initial :";
			// 
			// schedule_initial
			// 
			this.schedule_initial.Items.AddRange(new object[] {
			"No",
			"Yes"});
			this.schedule_initial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.schedule_initial.Location = new System.Drawing.Point(80, 112);
			this.schedule_initial.Name = "schedule_initial";
			this.schedule_initial.SelectedIndex = 0;
			this.schedule_initial.Size = new System.Drawing.Size(60, 21);
			this.schedule_initial.TabIndex = 64;
			this.schedule_initial.SelectedIndexChanged += new System.EventHandler(this.schedule_initial_SelectedIndexChanged);
			// 
			// label68
			// 
			this.label68.AutoSize = true;
			this.label68.Location = new System.Drawing.Point(215, 115);
			this.label68.Name = "label68";
			this.label68.Text = "Curtail :";
			// 
			// schedule_curtail
			// 
			this.schedule_curtail.Items.AddRange(new object[] {
			"No",
			"Yes"});
			this.schedule_curtail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.schedule_curtail.Enabled = false;
			this.schedule_curtail.Location = new System.Drawing.Point(290, 112);
			this.schedule_curtail.Name = "schedule_curtail";
			this.schedule_curtail.SelectedIndex = 0;
			this.schedule_curtail.Size = new System.Drawing.Size(60, 21);
			this.schedule_curtail.TabIndex = 65;
			this.schedule_curtail.SelectedIndexChanged += new System.EventHandler(this.schedule_curtail_SelectedIndexChanged);
			// 
			// label72
			// 
			this.label72.AutoSize = true;
			this.label72.Location = new System.Drawing.Point(360, 115);
			this.label72.Name = "label72";
			this.label72.Text = "Size (GB) :";
			// 
			// schedule_size
			// 
			this.schedule_size.Enabled = false;
			this.schedule_size.Location = new System.Drawing.Point(430, 112);
			this.schedule_size.Maximum = 100000;
			this.schedule_size.Name = "schedule_size";
			this.schedule_size.Size = new System.Drawing.Size(80, 20);
			this.schedule_size.TabIndex = 66;
			// 
			// schedule_add
			// 
			this.schedule_add.Location = new System.Drawing.Point(80, 148);
			this.schedule_add.Name = "schedule_add";
			this.schedule_add.Size = new System.Drawing.Size(100, 23);
			this.schedule_add.TabIndex = 67;
			this.schedule_add.Text = "Add";
			this.schedule_add.Click += new System.EventHandler(this.schedule_add_Click);
			// 
			// schedule_remove
			// 
			this.schedule_remove.Location = new System.Drawing.Point(190, 148);
			this.schedule_remove.Name = "schedule_remove";
			this.schedule_remove.Size = new System.Drawing.Size(100, 23);
			this.schedule_remove.TabIndex = 68;
			this.schedule_remove.Text = "Remove";
			this.schedule_remove.Click += new System.EventHandler(this.schedule_remove_Click);
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.Add(this.label48);
			this.groupBox11.Controls.Add(this.schedule_help);
			this.groupBox11.Controls.Add(this.schedule_test_checked);
			this.groupBox11.Controls.Add(this.stop_count_down);
			this.groupBox11.Controls.Add(this.schedule_count_down_start);
			this.groupBox11.Controls.Add(this.schedule_exe_time);
			this.groupBox11.Controls.Add(this.label47);
			this.groupBox11.Controls.Add(this.schedule_exe_date);
			this.groupBox11.Controls.Add(this.label46);
			this.groupBox11.Location = new System.Drawing.Point(532, 302);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(272, 186);
			this.groupBox11.Text = "Run";
			// 
			// label46
			// 
			this.label46.AutoSize = true;
			this.label46.Location = new System.Drawing.Point(8, 25);
			this.label46.Name = "label46";
			this.label46.Text = "Date :";
			// 
			// schedule_exe_date
			// 
			this.schedule_exe_date.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.schedule_exe_date.Location = new System.Drawing.Point(60, 22);
			this.schedule_exe_date.Name = "schedule_exe_date";
			this.schedule_exe_date.Size = new System.Drawing.Size(120, 20);
			this.schedule_exe_date.TabIndex = 69;
			// 
			// label47
			// 
			this.label47.AutoSize = true;
			this.label47.Location = new System.Drawing.Point(8, 55);
			this.label47.Name = "label47";
			this.label47.Text = "Time :";
			// 
			// schedule_exe_time
			// 
			this.schedule_exe_time.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.schedule_exe_time.Location = new System.Drawing.Point(60, 52);
			this.schedule_exe_time.Name = "schedule_exe_time";
			this.schedule_exe_time.ShowUpDown = true;
			this.schedule_exe_time.Size = new System.Drawing.Size(120, 20);
			this.schedule_exe_time.TabIndex = 70;
			// 
			// schedule_count_down_start
			// 
			this.schedule_count_down_start.Location = new System.Drawing.Point(8, 86);
			this.schedule_count_down_start.Name = "schedule_count_down_start";
			this.schedule_count_down_start.Size = new System.Drawing.Size(125, 23);
			this.schedule_count_down_start.TabIndex = 71;
			this.schedule_count_down_start.Text = "Start Count Down";
			this.schedule_count_down_start.Click += new System.EventHandler(this.schedule_count_down_start_Click);
			// 
			// stop_count_down
			// 
			this.stop_count_down.Enabled = false;
			this.stop_count_down.Location = new System.Drawing.Point(139, 86);
			this.stop_count_down.Name = "stop_count_down";
			this.stop_count_down.Size = new System.Drawing.Size(125, 23);
			this.stop_count_down.TabIndex = 72;
			this.stop_count_down.Text = "Stop Count Down";
			this.stop_count_down.Click += new System.EventHandler(this.stop_count_down_Click);
			// 
			// schedule_test_checked
			// 
			this.schedule_test_checked.Location = new System.Drawing.Point(8, 118);
			this.schedule_test_checked.Name = "schedule_test_checked";
			this.schedule_test_checked.Size = new System.Drawing.Size(125, 23);
			this.schedule_test_checked.TabIndex = 73;
			this.schedule_test_checked.Text = "Test Checked";
			this.schedule_test_checked.Click += new System.EventHandler(this.schedule_test_checked_Click);
			// 
			// schedule_help
			// 
			this.schedule_help.Location = new System.Drawing.Point(139, 118);
			this.schedule_help.Name = "schedule_help";
			this.schedule_help.Size = new System.Drawing.Size(125, 23);
			this.schedule_help.TabIndex = 74;
			this.schedule_help.Text = "Help";
			this.schedule_help.Click += new System.EventHandler(this.schedule_help_Click);
			// 
			// label48
			// 
			this.label48.AutoSize = true;
			this.label48.Location = new System.Drawing.Point(8, 156);
			this.label48.Name = "label48";
			this.label48.Text = "0 - 0:0:0";
			// 
			// tabCountryCode
			// 
			this.tabCountryCode.Controls.Add(this.lbSetCountryCodeStateValue);
			this.tabCountryCode.Controls.Add(this.lbSetCountryCodeState);
			this.tabCountryCode.Controls.Add(this.lbCountryCodes);
			this.tabCountryCode.Controls.Add(this.btnGetCountryCode);
			this.tabCountryCode.Controls.Add(this.btnSetCountryCode);
			this.tabCountryCode.Controls.Add(this.edCountryCode);
			this.tabCountryCode.Controls.Add(this.lbCountryCode);
			this.tabCountryCode.Location = new System.Drawing.Point(4, 22);
			this.tabCountryCode.Name = "tabCountryCode";
			this.tabCountryCode.Size = new System.Drawing.Size(810, 494);
			this.tabCountryCode.Text = "Country Code";
			// 
			// lbCountryCode
			// 
			this.lbCountryCode.AutoSize = true;
			this.lbCountryCode.Location = new System.Drawing.Point(6, 12);
			this.lbCountryCode.Name = "lbCountryCode";
			this.lbCountryCode.Text = "Country Code :";
			// 
			// edCountryCode
			// 
			this.edCountryCode.Location = new System.Drawing.Point(110, 9);
			this.edCountryCode.Name = "edCountryCode";
			this.edCountryCode.Size = new System.Drawing.Size(100, 20);
			this.edCountryCode.TabIndex = 75;
			// 
			// btnSetCountryCode
			// 
			this.btnSetCountryCode.Location = new System.Drawing.Point(220, 8);
			this.btnSetCountryCode.Name = "btnSetCountryCode";
			this.btnSetCountryCode.Size = new System.Drawing.Size(75, 23);
			this.btnSetCountryCode.TabIndex = 76;
			this.btnSetCountryCode.Text = "Set";
			this.btnSetCountryCode.Click += new System.EventHandler(this.btnSetCountryCode_Click);
			// 
			// btnGetCountryCode
			// 
			this.btnGetCountryCode.Location = new System.Drawing.Point(300, 8);
			this.btnGetCountryCode.Name = "btnGetCountryCode";
			this.btnGetCountryCode.Size = new System.Drawing.Size(75, 23);
			this.btnGetCountryCode.TabIndex = 77;
			this.btnGetCountryCode.Text = "Get";
			this.btnGetCountryCode.Click += new System.EventHandler(this.btnGetCountryCode_Click);
			// 
			// lbCountryCodes
			// 
			this.lbCountryCodes.AutoSize = true;
			this.lbCountryCodes.Location = new System.Drawing.Point(110, 40);
			this.lbCountryCodes.Name = "lbCountryCodes";
			this.lbCountryCodes.Text = "Type a code and press Set, or press Get to read the current one.";
			// 
			// lbSetCountryCodeState
			// 
			this.lbSetCountryCodeState.AutoSize = true;
			this.lbSetCountryCodeState.Location = new System.Drawing.Point(6, 70);
			this.lbSetCountryCodeState.Name = "lbSetCountryCodeState";
			this.lbSetCountryCodeState.Text = "Result :";
			// 
			// lbSetCountryCodeStateValue
			// 
			this.lbSetCountryCodeStateValue.AutoSize = true;
			this.lbSetCountryCodeStateValue.Location = new System.Drawing.Point(110, 70);
			this.lbSetCountryCodeStateValue.Name = "lbSetCountryCodeStateValue";
			this.lbSetCountryCodeStateValue.Text = "---";
			// 
			// tabNarrowCapacity
			// 
			this.tabNarrowCapacity.Controls.Add(this.lbSetNarrowCapacityValue);
			this.tabNarrowCapacity.Controls.Add(this.lbSetNarrowCapacity);
			this.tabNarrowCapacity.Controls.Add(this.btnSetNarrowCapacity);
			this.tabNarrowCapacity.Controls.Add(this.nudCapacity);
			this.tabNarrowCapacity.Controls.Add(this.lbCapacity);
			this.tabNarrowCapacity.Location = new System.Drawing.Point(4, 22);
			this.tabNarrowCapacity.Name = "tabNarrowCapacity";
			this.tabNarrowCapacity.Size = new System.Drawing.Size(810, 494);
			this.tabNarrowCapacity.Text = "Narrow Capacity";
			// 
			// lbCapacity
			// 
			this.lbCapacity.AutoSize = true;
			this.lbCapacity.Location = new System.Drawing.Point(6, 12);
			this.lbCapacity.Name = "lbCapacity";
			this.lbCapacity.Text = "Capacity (0 removes it) :";
			// 
			// nudCapacity
			// 
			this.nudCapacity.Location = new System.Drawing.Point(160, 9);
			this.nudCapacity.Maximum = 100000000;
			this.nudCapacity.Name = "nudCapacity";
			this.nudCapacity.Size = new System.Drawing.Size(120, 20);
			this.nudCapacity.TabIndex = 78;
			// 
			// btnSetNarrowCapacity
			// 
			this.btnSetNarrowCapacity.Location = new System.Drawing.Point(290, 8);
			this.btnSetNarrowCapacity.Name = "btnSetNarrowCapacity";
			this.btnSetNarrowCapacity.Size = new System.Drawing.Size(75, 23);
			this.btnSetNarrowCapacity.TabIndex = 79;
			this.btnSetNarrowCapacity.Text = "Set";
			this.btnSetNarrowCapacity.Click += new System.EventHandler(this.btnSetNarrowCapacity_Click);
			// 
			// lbSetNarrowCapacity
			// 
			this.lbSetNarrowCapacity.AutoSize = true;
			this.lbSetNarrowCapacity.Location = new System.Drawing.Point(6, 44);
			this.lbSetNarrowCapacity.Name = "lbSetNarrowCapacity";
			this.lbSetNarrowCapacity.Text = "Result :";
			// 
			// lbSetNarrowCapacityValue
			// 
			this.lbSetNarrowCapacityValue.AutoSize = true;
			this.lbSetNarrowCapacityValue.Location = new System.Drawing.Point(160, 44);
			this.lbSetNarrowCapacityValue.Name = "lbSetNarrowCapacityValue";
			this.lbSetNarrowCapacityValue.Text = "---";
			// 
			// tabPage11
			// 
			this.tabPage11.Controls.Add(this.nas_account_list);
			this.tabPage11.Location = new System.Drawing.Point(4, 22);
			this.tabPage11.Name = "tabPage11";
			this.tabPage11.Size = new System.Drawing.Size(810, 494);
			this.tabPage11.Text = "Advance Setting";
			// 
			// nas_account_list
			// 
			this.nas_account_list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader27,
			this.columnHeader28,
			this.columnHeader29});
			this.nas_account_list.FullRowSelect = true;
			this.nas_account_list.Location = new System.Drawing.Point(6, 6);
			this.nas_account_list.Name = "nas_account_list";
			this.nas_account_list.Size = new System.Drawing.Size(798, 482);
			this.nas_account_list.TabIndex = 80;
			this.nas_account_list.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader27
			// 
			this.columnHeader27.Text = "IP";
			this.columnHeader27.Width = 200;
			// 
			// columnHeader28
			// 
			this.columnHeader28.Text = "User";
			this.columnHeader28.Width = 150;
			// 
			// columnHeader29
			// 
			this.columnHeader29.Text = "Password";
			this.columnHeader29.Width = 150;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(170, 620);
			this.label1.Name = "label1";
			this.label1.Text = "label1";
			this.label1.Visible = false;
			// 
			// progressBar2
			// 
			this.progressBar2.Location = new System.Drawing.Point(170, 640);
			this.progressBar2.Maximum = 1000;
			this.progressBar2.Name = "progressBar2";
			this.progressBar2.Size = new System.Drawing.Size(760, 20);
			this.progressBar2.TabIndex = 6;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Enabled = false;
			this.label14.Location = new System.Drawing.Point(936, 644);
			this.label14.Name = "label14";
			this.label14.Text = "0";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Enabled = false;
			this.label15.Location = new System.Drawing.Point(962, 644);
			this.label15.Name = "label15";
			this.label15.Text = "%";
			// 
			// ctb_home
			// 
			this.ctb_home.Name = "ctb_home";
			this.ctb_home.Visible = false;
			// 
			// ctb_left
			// 
			this.ctb_left.Name = "ctb_left";
			this.ctb_left.Visible = false;
			// 
			// ctb_right
			// 
			this.ctb_right.Name = "ctb_right";
			this.ctb_right.Visible = false;
			// 
			// ctb_home_gray
			// 
			this.ctb_home_gray.Name = "ctb_home_gray";
			this.ctb_home_gray.Visible = false;
			// 
			// ctb_left_cover
			// 
			this.ctb_left_cover.Name = "ctb_left_cover";
			this.ctb_left_cover.Visible = false;
			// 
			// ctb_right_cover
			// 
			this.ctb_right_cover.Name = "ctb_right_cover";
			this.ctb_right_cover.Visible = false;
			// 
			// open_the_nas
			// 
			this.open_the_nas.DoWork += new System.ComponentModel.DoWorkEventHandler(this.open_the_nas_DoWork);
			// 
			// back_SSH
			// 
			this.back_SSH.DoWork += new System.ComponentModel.DoWorkEventHandler(this.back_SSH_DoWork);
			// 
			// get_percentage
			// 
			this.get_percentage.Interval = 300;
			this.get_percentage.Tick += new System.EventHandler(this.get_percentage_Tick);
			// 
			// guide_light
			// 
			this.guide_light.Interval = 250;
			this.guide_light.Tick += new System.EventHandler(this.guide_light_Tick);
			// 
			// back_SCP
			// 
			this.back_SCP.DoWork += new System.ComponentModel.DoWorkEventHandler(this.back_SCP_DoWork);
			// 
			// back_SSH2
			// 
			this.back_SSH2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.back_SSH2_DoWork);
			// 
			// schedule_test_ip
			// 
			this.schedule_test_ip.DoWork += new System.ComponentModel.DoWorkEventHandler(this.schedule_test_ip_DoWork);
			// 
			// schedule_watch_walker
			// 
			this.schedule_watch_walker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.schedule_watch_walker_DoWork);
			// 
			// watch_nas_clock
			// 
			this.watch_nas_clock.Interval = 5000;
			this.watch_nas_clock.Tick += new System.EventHandler(this.watch_nas_clock_Tick);
			// 
			// schedule_count_down
			// 
			this.schedule_count_down.Interval = 1000;
			this.schedule_count_down.Tick += new System.EventHandler(this.schedule_count_down_Tick);
			// 
			// http_sender
			// 
			this.http_sender.DoWork += new System.ComponentModel.DoWorkEventHandler(this.http_sender_DoWork);
			// 
			// go_get_usb
			// 
			this.go_get_usb.Interval = 2000;
			this.go_get_usb.Tick += new System.EventHandler(this.go_get_usb_Tick);
			// 
			// script_sender_run
			// 
			this.script_sender_run.DoWork += new System.ComponentModel.DoWorkEventHandler(this.script_sender_run_DoWork);
			// 
			// script_sender_clean
			// 
			this.script_sender_clean.DoWork += new System.ComponentModel.DoWorkEventHandler(this.script_sender_clean_DoWork);
			// 
			// QATT_Main_Form
			// 
			this.ClientSize = new System.Drawing.Size(1000, 672);
			this.Controls.Add(this.ctb_right_cover);
			this.Controls.Add(this.ctb_left_cover);
			this.Controls.Add(this.ctb_home_gray);
			this.Controls.Add(this.ctb_right);
			this.Controls.Add(this.ctb_left);
			this.Controls.Add(this.ctb_home);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.progressBar2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.main_tab_control);
			this.Controls.Add(this.quick_tool_list);
			this.Controls.Add(this.guidebox);
			this.Controls.Add(this.label24);
			this.Controls.Add(this.ct_exit);
			this.Controls.Add(this.label23);
			this.Controls.Add(this.ct_close_blue);
			this.Controls.Add(this.ct_close);
			this.Controls.Add(this.ct_open_green);
			this.Controls.Add(this.ct_open);
			this.Controls.Add(this.label22);
			this.Controls.Add(this.save_nas_ip_light);
			this.Controls.Add(this.save_nas_ip_black);
			this.Controls.Add(this.nas_pw);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.nas_usr);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.nas_ip);
			this.Controls.Add(this.nas_ip_list);
			this.Controls.Add(this.label19);
			this.Name = "QATT_Main_Form";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ZENRATEC Testing Assistant";
			this.Load += new System.EventHandler(this.QATT_Main_Form_Load);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.QATT_Main_Form_DragDrop);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.QATT_Main_Form_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.save_nas_ip_black)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.save_nas_ip_light)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ct_open)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ct_open_green)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ct_close)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ct_close_blue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ct_exit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctb_left_cover)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctb_right_cover)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.create_file_size)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.create_file_amount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cgi_start)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cgi_end)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.smart_set_id)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.smart_set_value)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.smart_set_raw)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.debug_lv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.test_times)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.power_int)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.schedule_size)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudCapacity)).EndInit();
			this.guidebox.ResumeLayout(false);
			this.guidebox.PerformLayout();
			this.main_tab_control.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.tabPage6.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.tabPage5.PerformLayout();
			this.tabPage10.ResumeLayout(false);
			this.tabPage10.PerformLayout();
			this.tabPage8.ResumeLayout(false);
			this.tabPage8.PerformLayout();
			this.tabPage9.ResumeLayout(false);
			this.groupBox10.ResumeLayout(false);
			this.groupBox10.PerformLayout();
			this.groupBox11.ResumeLayout(false);
			this.groupBox11.PerformLayout();
			this.tabCountryCode.ResumeLayout(false);
			this.tabCountryCode.PerformLayout();
			this.tabNarrowCapacity.ResumeLayout(false);
			this.tabNarrowCapacity.PerformLayout();
			this.tabPage11.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
