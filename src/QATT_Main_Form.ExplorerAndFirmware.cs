/*
 * Drives the main form's NAS work: picking a CGI command from cgi_cmd_list, moving files to and
 * from the NAS by SCP drag and drop, building modal prompt windows in code, creating test files on
 * the NAS with a generated shell script, and running a firmware update. The update path passes
 * state through shared fields: the UI thread sets back_ssh_cmd, back_ssh2_cmd and the keep-run
 * flags, starts the back_SCP, back_SSH and back_SSH2 workers, and then spins on just_wait while
 * reading the feedback fields those workers write. Logging out through lets_close_nas empties
 * nas_info_list, which main_tab_control_Selecting then uses to lock the tabs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Tamir.SharpSsh;

//
// qatt({zenratec auxiliary testing tool})
//
namespace GallaLio
{
    public partial class QATT_Main_Form : Form
    {
        void cgi_mission_TextChanged(object sender, EventArgs e)
        {
            string strTempValue = cgi_mission.Text;
            string strCGICMD = "";
            string strCGICmdData = "";
            string strCGICmdDataName = "";
            int nCGIEnableObject = 0xFF;
            int nCGIEnableRange = 1;
            int nCGIEnableRangeMax = 10;

            foreach (string strTemp in cgi_cmd_list)
            {
                // The test is "> 0", not ">= 0", so a match at the very start of an entry is
                // skipped. Empty mission text gives IndexOf 0, so it never matches anything.
                if (strTemp.IndexOf(strTempValue) > 0)
                {
                    // " && " is swapped for a backtick so a single-char Split can cut on it;
                    // segment 1 is the command and segment 0 the data. Each entry must contain "
                    // && ", or index [1] throws IndexOutOfRangeException.
                    strCGICMD = strTemp.Replace(" && ", "`").Split('`')[1];
                    strCGICmdData = strTemp.Replace(" && ", "`").Split('`')[0].Replace(" :: ", "`").Split('`')[0];

                    // An empty data part keeps the defaults: mask 0xFF turns on all three
                    // controls, the name is empty and the range is 1..10. The command found above
                    // is still applied.
                    if (String.IsNullOrEmpty(strCGICmdData))
                    {
                        break;
                    }

                    // Fields are comma separated and parsed with Convert.ToInt16, so a non-numeric
                    // field throws FormatException. Example: "5,disk,1,4" enables name (bit 1) and
                    // end (bit 4), disables start (bit 2), and sets the range to 1..4.
                    nCGIEnableObject = Convert.ToInt16(strCGICmdData.Split(',')[0]);
                    strCGICmdDataName = strCGICmdData.Split(',')[1];
                    nCGIEnableRange = Convert.ToInt16(strCGICmdData.Split(',')[2]);
                    nCGIEnableRangeMax = Convert.ToInt16(strCGICmdData.Split(',')[3]);

                    break;
                }
            }
            // With no matching entry, the method returns here and the controls and cgi_* fields
            // keep their earlier values.
            if(String.IsNullOrEmpty(strCGICMD)) 
            {
                return;
            }

            label3.Enabled = (nCGIEnableObject & 1) > 0;
            cgi_name.Enabled = (nCGIEnableObject & 1) > 0;
            cgi_name.Text = strCGICmdDataName;
            label5.Enabled = (nCGIEnableObject & 2) > 0;
            cgi_start.Enabled = (nCGIEnableObject & 2) > 0;
            cgi_start.Value = nCGIEnableRange;
            label6.Enabled = (nCGIEnableObject & 4) > 0;
            cgi_end.Enabled = (nCGIEnableObject & 4) > 0;
            cgi_end.Value = nCGIEnableRangeMax;

            // In cgi_config, " :: " becomes a backtick and " || " becomes '^'. That lets cgi_cmd
            // take the second backtick segment and append "^none^none" in the same caret format.
            cgi_config = strCGICMD.Replace(" :: ", "`").Replace(" || ", "^");
            cgi_cmd = cgi_config.Split('`')[1] + "^none^none";

            // cgi_wait is the last path part before any query. Example: a segment
            // "/cgi-bin/disk.cgi?a=1" gives "disk.cgi", which is also shown in label1.
            cgi_wait = cgi_config.Split('`')[1].Split('?')[0].Split('/').Last();

            label1.Text = cgi_wait;
        }
        /// <summary>
        /// Uploads every file dropped on the list into the remote folder in here_now.Text, keeping
        /// only the part after the last backslash as the name. The folder text is joined directly,
        /// so it must end with '/'. The SCP session closes in finally even if a Put throws; the
        /// refresh flags are then not raised.
        /// </summary>
        void root_ui_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            Scp scp1 = new Scp(nas_ip.Text, nas_usr.Text, nas_pw.Text);
            scp1.Connect();
            try
            {
                foreach (string f in files)
                {
                    scp1.Put(f, here_now.Text + f.Split('\\').Last());
                }
            }
            finally { scp1.Close(); }

            // These two flags are raised the same way after create_file_start_Click changes the
            // remote folder.
            go_reget_file_list = 1;
            go_renew_list = 1;
        }
        /// <summary>
        /// Only file drops get the Copy effect. Any other data keeps the default effect, so a drop
        /// is refused.
        /// </summary>
        void root_ui_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                e.Effect = DragDropEffects.Copy;
            } 
        }
        /// <summary>
        /// Downloads the selected remote items to a local temp folder and starts an outgoing file
        /// drag with those local copies. A first pass counts qualifying items to size the array,
        /// and a second pass downloads them. Both passes must use the same filter, or up would run
        /// past the array.
        /// </summary>
        void root_ui_ItemDrag(object sender, ItemDragEventArgs e)
        {
            int selectCount = 0;

            for (int i = 0; i <= root_ui.SelectedItems.Count-1; i++)
            {
                // Replacing '\\' with '/' and '@' with '?' lets one Contains test each pair. Items
                // whose text has any slash, '?' or '@' are left out of the drag.
                if ((!root_ui.SelectedItems[i].Text.Replace("\\", "/").Contains("/")) && (!root_ui.SelectedItems[i].Text.Replace("@", "?").Contains("?")))
                {
                    selectCount++;
                }
            }


            string[] FileToDrag = new string[selectCount];
            int up = 0;

            Scp scp1 = new Scp(nas_ip.Text, nas_usr.Text, nas_pw.Text);
            scp1.Connect();

            for (int i = 0; i <= root_ui.SelectedItems.Count - 1; i++)
            {
                if ( ( ! root_ui.SelectedItems[i].Text.Replace("\\", "/").Contains("/") ) && ( ! root_ui.SelectedItems[i].Text.Replace("@", "?").Contains("?") ) )
                {
                    // '*' is stripped from both the remote name and the local copy name.
                    // scp_temp_folder is joined directly to the base directory, so it needs its
                    // own trailing separator.
                    string fileName = AppDomain.CurrentDomain.BaseDirectory + scp_temp_folder + root_ui.SelectedItems[i].Text.Replace("*", "");
                    scp1.Get(here_now.Text + root_ui.SelectedItems[i].Text.Replace("*", ""), fileName);
                    FileToDrag[up] = fileName;
                    up++;
                }
            }

            scp1.Close();

            // With no qualifying selection the array has length 0 and no drag starts.
            if (FileToDrag != null && FileToDrag.Length > 0)
            {
                label1.Text = "up";
                DataObject files = new DataObject(DataFormats.FileDrop, FileToDrag);
                this.DoDragDrop(files, DragDropEffects.All);
            }
        }
        /// <summary>
        /// Dropping files on the form itself only shows each dropped path in its own message box,
        /// one after another.
        /// </summary>
        void QATT_Main_Form_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);

            foreach (string f in files)
            {
                MessageBox.Show(f);
            }
        }
        /// <summary>
        /// Builds a modal multi-line editor prefilled with Default. It returns the edited text on
        /// Save, and "none" on Exit or when the window is closed. A caller cannot tell real text
        /// "none" from a cancel.
        /// </summary>
        String InputBox(string Caption, string Hint, string Default)
        {
            Form prompt = new Form();               //object for inputbox window

            prompt.MinimizeBox = false;
            prompt.MaximizeBox = false;
            prompt.StartPosition = FormStartPosition.CenterScreen;

            prompt.Width = 550;
            prompt.Height = 610;
            prompt.Text = Caption;

            RichTextBox inputBox = new RichTextBox();

            inputBox.Left = 10;
            inputBox.Top = 30;
            inputBox.Width = 522;
            inputBox.Height = 500;
            inputBox.ScrollBars = RichTextBoxScrollBars.ForcedBoth;
            inputBox.Font = new Font("Courier New", 9, FontStyle.Regular);
            
            inputBox.Multiline = true;
            inputBox.Parent = prompt;
            inputBox.Text = Default;
            inputBox.EnableAutoDragDrop = true;

            Label inputHint = new Label();
            inputHint.Text = Hint; 
            inputHint.Left = 10; 
            inputHint.Top = 10;
            inputHint.Parent = prompt;
            inputHint.AutoSize = true;

            Button confirmation = new Button();
            confirmation.Left = 370; 
            confirmation.Top = 540;
            confirmation.Width = 70;
            confirmation.Parent = prompt;
            confirmation.Text = "Save";
            confirmation.DialogResult = DialogResult.OK;                  //OK button behavior

            Button cancel = new Button();
            cancel.Left = 450;
            cancel.Top = 540;
            cancel.Width = 70;
            cancel.Parent = prompt;
            cancel.Text = "Exit";
            cancel.DialogResult = DialogResult.No;                 //Cancel button behavior
            
            try
            {
                // The return value is read inside try, so inputBox.Text is taken before finally
                // disposes the form and its controls.
                if (prompt.ShowDialog() == DialogResult.OK) return inputBox.Text; //if confirmed then returns text box value else returns "none"
                return "none";
            }
            finally { prompt.Dispose(); }
        }
        /// <summary>
        /// Same window as InputBox but with only a Quit button, which sets DialogResult.No. No
        /// shown control sets OK, so quitting or closing the window both give "none".
        /// </summary>
        String ViewBox(string Caption, string Hint, string Default)
        {
            Form prompt = new Form();               //object for inputbox window

            prompt.MinimizeBox = false;
            prompt.MaximizeBox = false;
            prompt.StartPosition = FormStartPosition.CenterScreen;

            prompt.Width = 550;
            prompt.Height = 610;
            prompt.Text = Caption;

            RichTextBox inputBox = new RichTextBox();

            inputBox.Left = 10;
            inputBox.Top = 30;
            inputBox.Width = 522;
            inputBox.Height = 500;
            inputBox.ScrollBars = RichTextBoxScrollBars.ForcedBoth;
            inputBox.Font = new Font("Courier New", 9, FontStyle.Regular);

            inputBox.Multiline = true;
            inputBox.Parent = prompt;
            inputBox.Text = Default;
            inputBox.EnableAutoDragDrop = true;

            Label inputHint = new Label();
            inputHint.Text = Hint;
            inputHint.Left = 10;
            inputHint.Top = 10;
            inputHint.Parent = prompt;
            inputHint.AutoSize = true;

            Button cancel = new Button();
            cancel.Left = 450;
            cancel.Top = 540;
            cancel.Width = 70;
            cancel.Parent = prompt;
            cancel.Text = "Quit";
            cancel.DialogResult = DialogResult.No;                 //Cancel button behavior

            try
            {
                if (prompt.ShowDialog() == DialogResult.OK) return inputBox.Text; //if confirmed then returns text box value else returns "none"
                return "none";
            }
            finally { prompt.Dispose(); }
        }

        /// <summary>
        /// Reads a comma spec "type,name,default,..." and opens the matching prompt. Type 0 is a
        /// text box; type 1 is a combo whose items come from field 3, split on '|'; type 2 is a
        /// number box with min in field 3 and max in field 4. Any other type returns "".
        /// </summary>
        string InputCGIExternalMessage(string strCGIExternalMessage)
        {
            string strFeedback = "";

            int nResultType = 0;
            string strResultName = "";
            string strResultDefaultValue = "";

            // Field 0 goes through Convert.ToInt16, and fields 1 and 2 must exist, so a spec with
            // fewer than three fields throws here.
            nResultType = Convert.ToInt16(strCGIExternalMessage.Split(',')[0]);
            strResultName = strCGIExternalMessage.Split(',')[1];
            strResultDefaultValue = strCGIExternalMessage.Split(',')[2];

            switch (nResultType)
            {
                case 0:
                    strFeedback = InputCGIExternalMessage_TextBox(strResultName, strResultDefaultValue);
                    break;
                case 1:
                    // Example: "1,Mode,fast,fast|slow" opens a combo titled Mode with items fast
                    // and slow and the text preset to fast.
                    string[] strItems = strCGIExternalMessage.Split(',')[3].Split('|');

                    strFeedback = InputCGIExternalMessage_ComboBox(strResultName, strResultDefaultValue, strItems);
                    break;
                case 2:
                    int nMaxRange = -1;
                    int nMinRange = 0;
                    int nDefaultValue = 0;

                    // Example: "2,Count,5,1,20" opens a number box limited to 1..20 starting at 5.
                    // Confirming gives "5" unless the user changed it.
                    nMaxRange = Convert.ToInt32(strCGIExternalMessage.Split(',')[4]);
                    nMinRange = Convert.ToInt32(strCGIExternalMessage.Split(',')[3]);
                    nDefaultValue = Convert.ToInt32(strCGIExternalMessage.Split(',')[2]);

                    decimal decTempValue = InputCGIExternalMessage_NumericUpDown(strResultName, nDefaultValue, nMinRange, nMaxRange);
                    // -1 is the cancel sentinel from the number prompt. If the range allows -1 and
                    // the user confirms -1, that also becomes "none".
                    if (decTempValue == -1)
                    {
                        strFeedback = "none";
                    }
                    else
                    {
                        strFeedback = decTempValue.ToString();
                    }
                    break;
            }

            return strFeedback;
        }
        /// <summary>
        /// Single-line text prompt: returns the typed text on Confirm, "none" on Cancel or close.
        /// </summary>
        String InputCGIExternalMessage_TextBox(string Hint, string Default)
        {
            Form prompt = new Form();               //object for inputbox window

            prompt.MinimizeBox = false;
            prompt.MaximizeBox = false;
            prompt.StartPosition = FormStartPosition.CenterScreen;

            prompt.Width = 205;
            prompt.Height = 130;
            prompt.Text = "Additional Info Require";

            TextBox inputBox = new TextBox();

            inputBox.Left = 25;
            inputBox.Top = 30;
            inputBox.Width = 150;
            inputBox.Parent = prompt;
            inputBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            inputBox.Text = Default;

            Label inputHint = new Label();
            inputHint.Text = Hint;
            inputHint.Left = 10;
            inputHint.Top = 10;
            inputHint.Parent = prompt;
            inputHint.AutoSize = true;

            Button confirmation = new Button();
            confirmation.Left = 25;
            confirmation.Top = 60;
            confirmation.Width = 70;
            confirmation.Parent = prompt;
            confirmation.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            confirmation.Text = "Confirm";
            confirmation.DialogResult = DialogResult.OK;                  //OK button behavior

            Button cancel = new Button();
            cancel.Left = 105;
            cancel.Top = 60;
            cancel.Width = 70;
            cancel.Parent = prompt;
            cancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.No;                 //Cancel button behavior

            try
            {
                if (prompt.ShowDialog() == DialogResult.OK) return inputBox.Text; //if confirmed then returns text box value else returns "none"
                return "none";
            }
            finally { prompt.Dispose(); }
        }
        /// <summary>
        /// Combo prompt: the items are added before Text is set, and any typed text is accepted, so
        /// the returned value need not be one of the items.
        /// </summary>
        String InputCGIExternalMessage_ComboBox(string strHint, string strDefault, string[] slItems)
        {
            Form prompt = new Form();               //object for inputbox window

            prompt.MinimizeBox = false;
            prompt.MaximizeBox = false;
            prompt.StartPosition = FormStartPosition.CenterScreen;

            prompt.Width = 205;
            prompt.Height = 130;
            prompt.Text = "Additional Info Require";

            ComboBox inputBox = new ComboBox();

            inputBox.Left = 25;
            inputBox.Top = 30;
            inputBox.Width = 150;
            inputBox.Parent = prompt;
            inputBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            inputBox.Items.AddRange(slItems);
            inputBox.Text = strDefault;

            Label inputHint = new Label();
            inputHint.Text = strHint;
            inputHint.Left = 10;
            inputHint.Top = 10;
            inputHint.Parent = prompt;
            inputHint.AutoSize = true;

            Button confirmation = new Button();
            confirmation.Left = 25;
            confirmation.Top = 60;
            confirmation.Width = 70;
            confirmation.Parent = prompt;
            confirmation.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            confirmation.Text = "Confirm";
            confirmation.DialogResult = DialogResult.OK;                  //OK button behavior

            Button cancel = new Button();
            cancel.Left = 105;
            cancel.Top = 60;
            cancel.Width = 70;
            cancel.Parent = prompt;
            cancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.No;                 //Cancel button behavior

            try
            {
                if (prompt.ShowDialog() == DialogResult.OK) return inputBox.Text; //if confirmed then returns combo box value else returns "none"
                return "none";
            }
            finally { prompt.Dispose(); }
        }
        /// <summary>
        /// Number prompt: returns the chosen value on Confirm and -1 on Cancel or close.
        /// </summary>
        decimal InputCGIExternalMessage_NumericUpDown(string strHint, int nDefault, int nMinValue, int nMaxValue)
        {
            Form prompt = new Form();               //object for inputbox window

            prompt.MinimizeBox = false;
            prompt.MaximizeBox = false;
            prompt.StartPosition = FormStartPosition.CenterScreen;

            prompt.Width = 205;
            prompt.Height = 130;
            prompt.Text = "Additional Info Require";

            NumericUpDown inputBox = new NumericUpDown();

            inputBox.Left = 25;
            inputBox.Top = 30;
            inputBox.Width = 150;
            inputBox.Parent = prompt;
            inputBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            inputBox.Maximum = nMaxValue;
            inputBox.Minimum = nMinValue;
            // Value is set after both limits because NumericUpDown throws
            // ArgumentOutOfRangeException for a value outside Minimum..Maximum. A default outside
            // the given range therefore fails here.
            inputBox.Value = nDefault;

            Label inputHint = new Label();
            inputHint.Text = strHint;
            inputHint.Left = 10;
            inputHint.Top = 10;
            inputHint.Parent = prompt;
            inputHint.AutoSize = true;

            Button confirmation = new Button();
            confirmation.Left = 25;
            confirmation.Top = 60;
            confirmation.Width = 70;
            confirmation.Parent = prompt;
            confirmation.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            confirmation.Text = "Confirm";
            confirmation.DialogResult = DialogResult.OK;                  //OK button behavior

            Button cancel = new Button();
            cancel.Left = 105;
            cancel.Top = 60;
            cancel.Width = 70;
            cancel.Parent = prompt;
            cancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.No;                 //Cancel button behavior

            try
            {
                if (prompt.ShowDialog() == DialogResult.OK) return inputBox.Value; //if confirmed then returns the chosen value else returns -1
                return -1;
            }
            finally { prompt.Dispose(); }
        }
        /// <summary>
        /// Maps the combo text to a list view mode. The text "Title" selects View.Tile, and any
        /// other text leaves the view unchanged.
        /// </summary>
        void root_ui_view_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (root_ui_view.Text == "List")
            {
                root_ui.View = View.List;
            }
            if (root_ui_view.Text == "LargeIcon")
            {
                root_ui.View = View.LargeIcon;
            }
            if (root_ui_view.Text == "Title")
            {
                root_ui.View = View.Tile;
            }
            
        }
        /// <summary>
        /// Creates create_file_amount zero-filled files named "&lt;name&gt;_&lt;i&gt;.txt" in
        /// here_now on the NAS by sending a generated shell script. It writes progress in tenths of
        /// a percent to /tmp/cgi_send_cmd_progress. Example: three files write 333, 666 and 1000.
        /// </summary>
        void create_file_start_Click(object sender, EventArgs e)
        {
            // Convert.ToInt32 throws FormatException when the size box is not a whole number.
            int nCreateFileSize = Convert.ToInt32(create_file_size.Text);
            string strCreateFileGb = create_file_gb.Text;

            // dd gets its block-size suffix from the first letter of the unit, so "KB" is
            // lower-cased to give bs=1k. GB is turned into MB times 1024. Example: 2 GB becomes
            // bs=1M count=2048, and MB passes through as bs=1M.
            if (strCreateFileGb == "KB")
            {
                strCreateFileGb = "kb";
            }
            if (strCreateFileGb == "GB")
            {
                strCreateFileGb = "MB";
                nCreateFileSize = nCreateFileSize * 1024;
            }


            string strTemp = "#!/bin/sh\n\n";

            strTemp += "/bin/echo 0 > /tmp/cgi_send_cmd_progress\n";
            strTemp += "create_file_name=" + shell_quote(create_file_name.Text) + "\n";
            strTemp += "create_file_ext_name=.txt\n";
            strTemp += "create_file_size=" + nCreateFileSize + "\n";
            strTemp += "create_file_gb=" + shell_quote(strCreateFileGb) + "\n";
            strTemp += "create_file_amount=" + shell_quote(create_file_amount.Text) + "\n";
            strTemp += "here_now=" + shell_quote(here_now.Text) + "\n";
            // The text values enter the script through shell_quote. The size is an int and is
            // written bare.
            strTemp += "for((i=1;i<=$create_file_amount;i++));do\n\n";
            strTemp += "use_name=\"$create_file_name\"_$i\"$create_file_ext_name\"\n";
            strTemp += "/bin/dd if=/dev/zero of=\"$here_now$use_name\" bs=1$(/bin/echo $create_file_gb | /bin/cut -c 1) count=$create_file_size\n";
            strTemp += "/bin/echo $[ $i*1000/$create_file_amount ] > /tmp/cgi_send_cmd_progress\n";
            strTemp += "\ndone\n";

            // The script runs with the form's controls disabled, bracketed by
            // lets_go_get_performance(1) and (0). Controls are enabled again only after
            // sent_and_run_command returns.
            disable_something();

            lets_go_get_performance(1);
            sent_and_run_command(strTemp);
            lets_go_get_performance(0);

            enable_something();

            go_reget_file_list = 1;
            go_renew_list = 1;
        }
        /// <summary>
        /// Enter in the address box starts the same login as the open button.
        /// </summary>
        void nas_ip_KeyDown(object sender, KeyEventArgs e)
        {
           if (e.KeyCode == Keys.Return)
           {
               lets_open_nas();
           }
        }
        /// <summary>
        /// Enter reaching the form's own KeyDown also starts the login.
        /// </summary>
        void QATT_Main_Form_KeyDown(object sender, KeyEventArgs e)
        {
           if (e.KeyCode == Keys.Return)
           {
               lets_open_nas();
           }
        }
        /// <summary>
        /// Enter in the password box starts the login as well.
        /// </summary>
        void nas_pw_KeyDown(object sender, KeyEventArgs e)
        {
           if (e.KeyCode == Keys.Return)
           {
               lets_open_nas();
           }
        }
        /// <summary>
        /// Lets the user pick a .img file and puts its path in the firmware combo, whose
        /// TextChanged then updates the Update button.
        /// </summary>
        void force_ud_browse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "Update Image|*.img";
                openFileDialog.Title = "Select a Update Image";

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    this.cbFirmwareImageFiles.Text = openFileDialog.FileName;
                }
            }

            // The current directory is set back to the application folder after the dialog,
            // because a file dialog can leave it in the folder the user browsed.
            System.IO.Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        }
        /// <summary>
        /// The Update button is enabled only once the path has at least five characters. Example:
        /// "a.img" is exactly five and enables it.
        /// </summary>
        void cbFirmwareImageFiles_TextChanged(object sender, EventArgs e)
        {
            if (cbFirmwareImageFiles.Text.Length < 5)
            {
                label16.Text = "Please enter the firmware path.";
                force_ud_go.Enabled = false;
            }
            else
            {
                label16.Text = "Press \"Update\" button to execute update.";
                force_ud_go.Enabled = true;
            }
        }
        /// <summary>
        /// Modal yes/no window: returns "ok" for Sure, "none" for Cancel or close.
        /// </summary>
        String AskSomething(string Hint)
        {
            Form prompt = new Form();               //object for inputbox window

            prompt.MinimizeBox = false;
            prompt.MaximizeBox = false;
            prompt.StartPosition = FormStartPosition.CenterScreen;

            prompt.Width = 205;
            prompt.Height = 109;
            prompt.Text = "Something Need to Confirm";
            
            Label inputHint = new Label();
            inputHint.Text = Hint;
            inputHint.Left = 10;
            inputHint.Top = 15;
            inputHint.Parent = prompt;
            inputHint.AutoSize = true;

            Button sure = new Button();

            sure.Left = 25;
            sure.Top = 40;
            sure.Width = 70;
            sure.Parent = prompt;
            sure.Text = "Sure";
            sure.DialogResult = DialogResult.OK;

            Button cancel = new Button();
            cancel.Left = 105;
            cancel.Top = 40;
            cancel.Width = 70;
            cancel.Parent = prompt;
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.No;

            try
            {
                if (prompt.ShowDialog() == DialogResult.OK) return "ok"; //if confirmed then returns "ok" else returns "none"
                return "none";
            }
            finally { prompt.Dispose(); }
        }
        /// <summary>
        /// Runs the firmware update in order: model check and confirmations, preparing space on the
        /// NAS, SCP upload with size polling, running update.sh with log polling, checking the
        /// result, then an optional reboot. The UI thread stays inside this handler, spinning on
        /// just_wait while the background workers run.
        /// </summary>
        void force_ud_go_Click(object sender, EventArgs e)
        {
            string realFileName = internal_model + ":img:img";
            int canUpdate = 1;

            // Only the part before the first ':' is used, which is internal_model itself. Spaces
            // are removed and case is ignored, so a path must contain the model name or the user
            // gets an extra warning to accept.
            if (cbFirmwareImageFiles.Text.Replace(" ", "").ToUpper().Contains(realFileName.Replace(" ", "").ToUpper().Split(':')[0]) == false)
            {
                if (AskSomething("Model and FW NOT MATCH!") != "ok")
                {
                    canUpdate = 0;
                }
            }

            if (canUpdate == 1)
            {
                if(AskSomething("Are you sure want to do this?") != "ok")
                {
                    canUpdate = 0;
                }
            }

            if (canUpdate == 1)
            {
                disable_something();

                strFirmwareImageFile = cbFirmwareImageFiles.Text;

                sent_log("Preparing space for update...", 0);
                string strTemp;

                strTemp = "#!/bin/sh\n\n";
                // Uses /mnt/HDA_ROOT/update when /mnt/HDA_ROOT/.logs exists. Otherwise /tmp is
                // remounted as a 512M tmpfs and /tmp/update is used. Either way /mnt/update points
                // to it, and fw.img is created there for du to measure.
                strTemp += "if [ -e /mnt/HDA_ROOT/.logs ]; then mkdir /mnt/HDA_ROOT/update;ln -s /mnt/HDA_ROOT/update /mnt/;else mount tmpfs /tmp -o remount,rw,size=512M;mkdir /tmp/update;ln -s /tmp/update /mnt/;fi\n";
                strTemp += "/bin/touch /mnt/update/fw.img\n";
                sent_and_run_command(strTemp);

                sent_log("Uploading the firmware...", 0);
                // back_SCP_DoWork uploads strFirmwareImageFile to /mnt/update/fw.img unless
                // back_SCP_really_mission is 1. strFirmwareImageFile is set above, before the
                // worker starts.
                back_SCP.RunWorkerAsync();
                back_ssh_cmd = "/bin/echo -n Uploading Firmware : `du /mnt/update/fw.img -m 2>/dev/null | /bin/cut -d / -f1`";
                back_ssh_keep_run = 1;
                old_percent = "none";
                back_SSH.RunWorkerAsync();

                guide.Text = "Update Executing Please Wait...";
                label16.Text = "Update Executing Please Wait...";
                label1.Text = "Update Start...";
                label1.Visible = true;

                label14.Enabled = true;
                label15.Enabled = true;

                while (back_SCP.IsBusy)
                {
                    just_wait();

                    if (old_percent != back_ssh_feeback)
                    {
                        // Appending text before Contains keeps a null feedback from throwing. The
                        // added words never contain "Firmware", so the test still only looks at
                        // the feedback.
                        if ((back_ssh_feeback + " test test ").Contains("Firmware"))
                        { 
                            label1.Text = back_ssh_feeback + " MB"; 
                        }

                        old_percent = back_ssh_feeback;
                        
                        // Padding with zeros makes token [3] exist even for empty feedback.
                        // Example: "Uploading Firmware : 120" gives token 120, so the bar becomes
                        // 396 and label14 becomes 40.
                        strTemp = back_ssh_feeback + " 0 0 0 0 0";
                        
                        progressBar2.Value = Convert.ToInt32(strTemp.Split(' ')[3]) * 33 / 10;
                        label14.Text = (Convert.ToInt32(strTemp.Split(' ')[3]) / 3).ToString();
                    }
                }

                // Clearing the keep-run flag ends the size poll. back_SSH must have finished
                // before RunWorkerAsync is called on it again below, or BackgroundWorker throws
                // InvalidOperationException.
                back_ssh_keep_run = 0;
                while (back_SSH.IsBusy)
                {
                    just_wait();
                }

                sent_log("Firmware Uploaded, Now Start Update...", 0);
                label1.Text = "Firmware Uploaded, Now Start Update...";
                // This script rewrites /etc/init.d/update.sh with sed so that each "/bin/rm -f" is
                // preceded by removing ${UPDATE_FOLDER}/update_check. It then runs update.sh on
                // fw.img and appends its output to /tmp/update_progress.
                back_ssh_cmd = "#!/bin/sh\n\n";
                back_ssh_cmd += "/bin/echo /bin/ls -> /sbin/degrade_check\n";
                back_ssh_cmd += "/bin/cat /etc/init.d/update.sh | /bin/sed s/\"\\/bin\\/rm -f\"/\"rm \\${UPDATE_FOLDER}\\/update_check;\\/bin\\/rm -f\"/g > update_sh\n";
                back_ssh_cmd += "/bin/sync;/bin/cat update_sh > /etc/init.d/update.sh\n";
                back_ssh_cmd += "/etc/init.d/update.sh /mnt/update/fw.img 1>>/tmp/update_progress\n";

                // The progress file is seeded with a line containing "Update " so back_SSH2's grep
                // has a line to show before update.sh writes any.
                sent_and_run_command("/bin/echo Update : Decompressing Firmware... > /tmp/update_progress\n");

                back_SSH.RunWorkerAsync();

                back_ssh2_feeback = "Firmware Uploaded, Now Start Update...";
                back_ssh2_cmd = "/bin/cat /tmp/update_progress | /bin/grep \"Update \" | /bin/sed -n \"$\"p";
                back_ssh2_keep_run = 1;
                back_SSH2.RunWorkerAsync();
                // This is set after back_SSH2 starts; its DoWork resets the feedback to "none" and
                // then fills it each second. Any later value that differs is copied to label1 in
                // the loop below.
                back_ssh2_old_feeback = "none";

                // Until a "Finish" line arrives, each pass adds 70, so the bar moves one step
                // every 15 passes (1050 > 1000). label14 moves one step every 11 bar steps and
                // stops at "100". "Finish" fills both at once.
                int nFakePercentCount = 0;
                int nFakePercentCount2 = 0;

                while (back_SSH.IsBusy)
                {
                    just_wait();

                    if (!back_ssh2_feeback.Contains("Finish"))
                    {
                        nFakePercentCount += 70;
                        if (nFakePercentCount > 1000)
                        {
                            if (progressBar2.Value != progressBar2.Maximum)
                            {
                                progressBar2.Value = progressBar2.Value + 1;
                                nFakePercentCount = 0;

                                nFakePercentCount2++;
                                if (nFakePercentCount2 > 10)
                                {
                                    if (label14.Text != "100")
                                    {
                                        label14.Text = (Convert.ToInt32(label14.Text)+1).ToString();
                                        nFakePercentCount2 = 0;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        
                        label14.Text = "100";
                        progressBar2.Value = progressBar2.Maximum;
                        
                    }
                    
                    if (back_ssh2_old_feeback != back_ssh2_feeback)
                    {
                        label1.Text = back_ssh2_feeback;
                        back_ssh2_old_feeback = back_ssh2_feeback;
                    }
                }

                // This stops back_SSH2's once-a-second loop after the update script finishes.
                back_ssh2_keep_run = 0;

                // label16 then shows new_command_feeback, and a "Fail" in it decides both the
                // colour and whether the reboot step runs.
                sent_and_run_command("[ `/bin/cat /tmp/update_process` == 3 ] && /bin/echo Update Succeed. || /bin/echo Update Failed.");

                label16.Text = new_command_feeback;

                // Red is set after the text because label16_TextChanged turns the label black on
                // every text change. Setting it earlier would be undone.
                if (label16.Text.Contains("Fail"))
                {
                    label16.ForeColor = System.Drawing.Color.Red;
                }

                label1.Visible = false;

                sent_log(new_command_feeback, 0);

                // The reboot only runs on success with the box checked. It then ends the session
                // with lets_close_nas instead of enabling the controls again.
                if (label16.Text.Contains("Fail") == false)
                {
                    if (force_ud_reboot.Checked)
                    {
                        sent_log("Reboot the NAS.", 0);
                        sent_and_run_command("reboot");

                        MessageBox.Show(String.Format("Rebooting the NAS now!\n\"{0}\" will be logout...", Application.ProductName));

                        lets_close_nas();
                    }
                    else
                    {
                        enable_something();
                    }
                }
                else
                {
                    enable_something();
                }

                // The progress widgets are reset in every branch, after success or failure.
                label14.Text = "0";
                label14.Enabled = false;
                label15.Enabled = false;
                progressBar2.Value = 0;
            }
        }
        /// <summary>
        /// Any new text resets the colour, so only the update result, set red afterwards, stays
        /// red.
        /// </summary>
        void label16_TextChanged(object sender, EventArgs e)
        {
            label16.ForeColor = System.Drawing.Color.Black;
        }
        /// <summary>
        /// Each tick swaps the guide text between black and dark goldenrod. After eight ticks the
        /// counter resets, the text is left black and the timer stops itself.
        /// </summary>
        void guide_light_Tick(object sender, EventArgs e)
        {
            if (guide.ForeColor == System.Drawing.Color.Black)
            {
                guide.ForeColor = System.Drawing.Color.DarkGoldenrod;
            }
            else
            {
                guide.ForeColor = System.Drawing.Color.Black;
            }

            guide_light_count++;
            if (guide_light_count == 8)
            {
                guide_light_count = 0;
                guide.ForeColor = System.Drawing.Color.Black;
                guide_light.Enabled = false;
            }
        }

        /// <summary>
        /// Opens its own SSH session and runs back_ssh2_cmd: once a second while back_ssh2_keep_run
        /// is 1, or once if it is 0 at start. The UI thread reads back_ssh2_feeback and clears the
        /// flag to end the loop; the last output stays in the field.
        /// </summary>
        void back_SSH2_DoWork(object sender, DoWorkEventArgs e)
        {
            back_ssh2_feeback = "none";
            SshExec exec = new SshExec(nas_ip.Text, nas_usr.Text, nas_pw.Text);
            exec.Connect();
            try
            {
                if (back_ssh2_keep_run == 1)
                {
                    while ((back_ssh2_keep_run == 1))
                    {
                        back_ssh2_feeback = exec.RunCommand(back_ssh2_cmd);
                        System.Threading.Thread.Sleep(1000);
                    }
                }
                else
                {
                    back_ssh2_feeback = exec.RunCommand(back_ssh2_cmd);
                }
            }
            finally { exec.Close(); }
        }
        /// <summary>
        /// Uploads back_SCP_from to back_SCP_to when back_SCP_really_mission is 1, and the firmware
        /// image otherwise. The flag is cleared afterwards, so the next run defaults to the
        /// firmware upload unless it is set again.
        /// </summary>
        void back_SCP_DoWork(object sender, DoWorkEventArgs e)
        {
            Scp scp1 = new Scp(nas_ip.Text, nas_usr.Text, nas_pw.Text);
            scp1.Connect();
            if (back_SCP_really_mission == 1)
            {
                scp1.Put(back_SCP_from, back_SCP_to);
            } 
            else
            {
                scp1.Put(strFirmwareImageFile, "/mnt/update/fw.img");
            }
            back_SCP_really_mission = 0;

            scp1.Close();
        }
        void root_ui_MouseEnter(object sender, EventArgs e)
        {
        }
        void groupBox1_MouseEnter(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Tab 6 turns on go_get_usb. Leaving any other tab selected turns it off and clears
        /// back_ssh_keep_run, the flag the back_SSH poll runs on.
        /// </summary>
        void main_tab_control_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (main_tab_control.SelectedIndex == 6)
            {
                go_get_usb.Enabled = true;
            }
            else
            {
                go_get_usb.Enabled = false;
                back_ssh_keep_run = 0;
            }
        }
        /// <summary>
        /// Tab changes are refused while nas_info_list is empty, which is the state lets_close_nas
        /// leaves behind.
        /// </summary>
        void main_tab_control_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (nas_info_list.Items.Count == 0)
            {
                e.Cancel = true;
            }
        }

        void ct_open_Click(object sender, EventArgs e)
        {
            // Logs in once the click is over: lets_open_nas runs the whole session, and a picture
            // still holding the mouse would take every later click as another login.
            BeginInvoke(new MethodInvoker(lets_open_nas));
        }

        void ct_close_Click(object sender, EventArgs e)
        {
            lets_close_nas();
        }

        /// <summary>
        /// Returns the form to its logged-out state. SelectedIndex is set to 0 before nas_info_list
        /// is cleared, because main_tab_control_Selecting refuses tab changes once the list is
        /// empty.
        /// </summary>
        void lets_close_nas()
        {
            ct_close_blue.Visible = false;
            ct_close.Visible = false;
            main_tab_control.SelectedIndex = 0;
            nas_info_list.Items.Clear();

            // These two fields are cleared in the same way before ct_exit_Click closes the form.
            ssh_status = 0;
            new_command_born = 0;
        }

        /// <summary>
        /// Clears the same session fields as lets_close_nas and then closes the form.
        /// </summary>
        void ct_exit_Click(object sender, EventArgs e)
        {
            ssh_status = 0;
            new_command_born = 0;
            Close();
        }
    }
}
