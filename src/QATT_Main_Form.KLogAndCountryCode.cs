/*
 * Analyzes kernel log files against groups of keywords and shows a counted summary for each file,
 * and handles three buttons that run shell commands through a background SSH worker. The analysis
 * checks all files first, then for each file filters the lines, groups them under their keywords,
 * and passes the result to a dialog. Progress is shown in progressBar2 and label14 as files are
 * finished. Each button handler writes back_ssh_cmd before starting back_SSH, waits until the
 * worker is no longer busy, and only then reads back_ssh_feeback, so the order of these steps
 * matters.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Specialized;


using Tamir.SharpSsh;

namespace GallaLio
{    
    public partial class QATT_Main_Form : Form
    {
        /// <summary>
        /// Builds one report per existing, non-empty log file: summary lines first, then for each
        /// keyword group a header and its distinct matching lines with repeat counts.
        /// </summary>
        private void do_analyze_klog(string[] slKLogFiles, string[] slKLogKeywords, string[] slKeywords, string[] slExcludeKeywords)
        {
            // The exclude list is the only optional input; with no files, no groups or no line
            // keywords there is nothing to do.
            if( slKLogFiles == null || slKLogFiles.Count() == 0 ||
                slKLogKeywords == null || slKLogKeywords.Count() == 0 ||
                slKeywords == null || slKeywords.Count() == 0)
            {
                return;
            }
            
            string strNotFoundFileList = "", strLargeFileList = "";
            int intAlreadyAnalyzedCount = 0, intNotFoundCount = 0, intLargeFileCount = 0;
            // The first pass only collects problems so they can be reported together before any
            // file is read.
            foreach (string strKLogFile in slKLogFiles)
            {
                if(File.Exists(strKLogFile)==false)
                {
                    if(!string.IsNullOrEmpty(strNotFoundFileList))
                    {
                        strNotFoundFileList += ", " ;
                    }
                    strNotFoundFileList += strKLogFile;
                    
                    intNotFoundCount++;
                    continue;
                }
                
                FileInfo fiKLogFile = new FileInfo(strKLogFile);
                // 30*1024*1024 is 31,457,280 bytes; large files are only listed here, and are
                // still analyzed if the user chooses OK below.
                if(fiKLogFile!=null && fiKLogFile.Length >30*1024*1024)
                {
                    if(!string.IsNullOrEmpty(strLargeFileList))
                    {
                        strLargeFileList += ", " ;
                    }
                    strLargeFileList += strKLogFile;
                    
                    intLargeFileCount++;
                }
            }
            
            if(intNotFoundCount > 0)
            {
                MessageBox.Show(string.Format("The files are not found!{0}{0}{1}",Environment.NewLine,strNotFoundFileList));
                // The method stops only if every file is missing; otherwise the missing ones are
                // counted as done and skipped later.
                if(intNotFoundCount == slKLogFiles.Count())
                {
                    return;
                }
            }
            intAlreadyAnalyzedCount += intNotFoundCount;
            
            // Integer arithmetic: with Maximum 100, 4 files and 1 missing, this gives 100*1/4 =
            // 25, and label14 shows "25".
            progressBar2.Value = progressBar2.Maximum * intAlreadyAnalyzedCount/ slKLogFiles.Count();
            label14.Text = (((float)progressBar2.Value / (float)progressBar2.Maximum) * 100d).ToString();
            Application.DoEvents();
            
            if(intLargeFileCount > 0 && 
               DialogResult.Cancel == MessageBox.Show(string.Format("The file size are over then 30MB, do you want to continue?{0}{0}{1}",Environment.NewLine,strLargeFileList) ,"Load KLog file", MessageBoxButtons.OKCancel))
            {
                MessageBox.Show("Analyzing KLog is stoped.");
                return;
            }

            string strNotFoundContentFileList="";
            foreach(string strKLogFile in slKLogFiles) 
            {
                if(File.Exists(strKLogFile)==false)
                {
                    continue;
                }

                string[] slData = File.ReadAllLines(strKLogFile);
                if(slData ==null || slData.Count()==0)
                {
                    if(!string.IsNullOrEmpty(strNotFoundContentFileList))
                    {
                        strNotFoundContentFileList += ", " ;
                    }
                    strNotFoundContentFileList += strKLogFile;
                    
                    // An empty file still counts as finished, so the bar can reach Maximum once
                    // all files are handled.
                    progressBar2.Value = progressBar2.Maximum * ++intAlreadyAnalyzedCount/ slKLogFiles.Count();
                    label14.Text = (((float)progressBar2.Value / (float)progressBar2.Maximum) * 100d).ToString();
                    Application.DoEvents();
                    continue;
                }
                 
                int intStartIndex = 0;
                // The lines kept start after the first line that begins with '=' and contains "[
                // KERNEL LOG ]"; if no such line exists, the whole file is scanned from index 0.
                for(int z=0; z<slData.Length; z++)
                {
                    string strContent = slData[z];
                    if(string.IsNullOrEmpty(strContent)==false && strContent.Contains("[ KERNEL LOG ]"))
                    {
                        if(strContent[0].Equals('='))
                        {
                            intStartIndex = z+1;
                            break;
                        }
                    }
                }

                StringCollection scKLogBuffer = new StringCollection();
                // A line is kept when it is not empty, contains no exclude keyword, and contains
                // at least one line keyword as a whole word; all matching ignores case.
                for(;intStartIndex<slData.Length;intStartIndex++)
                {
                    bool bSkip = false;
                    string strLine = slData[intStartIndex];
                    if(string.IsNullOrEmpty(strLine)==false)
                    {
                        if(slExcludeKeywords!=null && slExcludeKeywords.Count()>0)
                        {
                            foreach(string strExcludeItem in slExcludeKeywords)
                            {
                                if(strLine.ToLower().Contains(strExcludeItem.ToLower())==true)
                                {
                                    bSkip = true;
                                    break;
                                }
                            }
                        }
                        if(bSkip==false)
                        {
                            foreach(string strOneKLog in slKeywords)
                            {
                                if(strLine.ToLower().Contains(strOneKLog.ToLower()))
                                {
                                    // Only the first occurrence is checked: if it sits inside a
                                    // longer word, such as "usb" in "usbx", that keyword does not
                                    // select the line even if a later occurrence stands alone.
                                    int intValIndex = strLine.ToLower().IndexOf(strOneKLog.ToLower())-1;
                                    int intVal2Index = strLine.ToLower().IndexOf(strOneKLog.ToLower())+strOneKLog.Length;
                                    if( intValIndex < 0 || 
                                        (intValIndex>=0 && char.IsLetter(strLine[intValIndex])==false))
                                    {
                                        if( intVal2Index >= strLine.Length ||
                                            (intVal2Index<strLine.Length && char.IsLetter(strLine[intVal2Index])==false))
                                        {
                                            // A line is dropped only when it contains both "<a"
                                            // and "</a>"; a line with just one of them is kept.
                                            if(strLine.ToLower().Contains("<a")==false || strLine.ToLower().Contains("</a>")==false)
                                            {
                                                scKLogBuffer.Add(strLine);
                                                // The break keeps a line from being added once for
                                                // each keyword it contains.
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // The raw lines are released before grouping, so only the filtered lines stay in
                // memory during the next step.
                slData = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();

                int intIndex2 = 0;
                int intCountTotal = 0;
                StringCollection scAnalyzedBuffer = new StringCollection();
                
                const string strFmt = "{0} -- ^{1}";
                const char cArrow = '^';
                // Each group entry is read as "name=value1,value2"; only the text between the
                // first and second '=' is used as the comma-separated values.
                for(int x=0; x<slKLogKeywords.Count(); x++)
                {
                    intCountTotal = 0;
                    bool bFound = false;
                    
                    string strKeywordItem = slKLogKeywords[x].Split('=')[0].Trim();
                    string strKeywordVal = slKLogKeywords[x].Split('=')[1].Trim();
                    string[] slKeywordVal = strKeywordVal.Split(',');
                    foreach(string strKeyword in slKeywordVal)
                    {
                        for(int y=0; y<scKLogBuffer.Count; y++)
                        {
                            string strKLog = scKLogBuffer[y];
                            // Everything up to and including the first ']' is removed, so a
                            // leading "[...]" prefix does not stop equal messages from matching; a
                            // line without ']' is left as it is.
                            strKLog = strKLog.Remove(0, strKLog.IndexOf(']')+1).Trim();
                            if(strKLog.ToLower().Contains(strKeyword.ToLower()))
                            {
                                bool bFound2 = false;
                                string strKLogItem = "";
                                // Lines that match are taken out of scKLogBuffer, so each line is
                                // counted under the first group and value that match it, and never
                                // again under later ones.
                                for(int z=0; z<scAnalyzedBuffer.Count && bFound2==false; z++)
                                {                                
                                    strKLogItem = scAnalyzedBuffer[z];
                                    // Only an entry made from this same line counts: its text,
                                    // then " -- ^" and the count after the last '^'.
                                    if(strKLogItem.LastIndexOf(" -- " + cArrow) == strKLog.Length && strKLogItem.StartsWith(strKLog, StringComparison.OrdinalIgnoreCase))
                                    {
                                        // Example: "usb error -- ^2" becomes "usb error -- ^3".
                                        int intCount = Convert.ToInt32(strKLogItem.Substring(strKLogItem.LastIndexOf(cArrow)+1).Trim())+1;
                                        strKLogItem = string.Format(strFmt, strKLog, intCount);
                                        scAnalyzedBuffer[z] = strKLogItem;
                                        // The y-- makes up for the removal, so the line that moves
                                        // into slot y is not skipped.
                                        scKLogBuffer.RemoveAt(y--);
                                        bFound2 = true;
                                        break;
                                    }
                                }
                                if(bFound2==false)
                                {
                                    if(!bFound)
                                    {
                                        // The group header is added only when the group gets its
                                        // first new entry, so groups with no match add no header.
                                        scAnalyzedBuffer.Add( string.Format ( "[ {0} ]", strKeywordItem));
                                        bFound = true;
                                    }
                                    strKLogItem = string.Format(strFmt, strKLog, 1);
                                    scAnalyzedBuffer.Add(strKLogItem);
                                    scKLogBuffer.RemoveAt(y--);
                                    // intCountTotal counts distinct message texts, not
                                    // occurrences: two equal "usb error" lines give Found: 1 and a
                                    // count of 2.
                                    intCountTotal ++;
                                }
                            }
                        }
                    }
                    if(bFound)
                    {
                        scAnalyzedBuffer.Add("");
                    }
                    string strTotal = string.Format("{0} Found: {1}", strKeywordItem, intCountTotal);
                    // Summary lines are inserted at the top in group order, one for every group,
                    // even those with a count of zero.
                    scAnalyzedBuffer.Insert( intIndex2++,strTotal);
                }

                // This blank line separates the summary lines from the grouped entries below them.
                scAnalyzedBuffer.Insert(intIndex2++,"");
                for(int y=0; y<scAnalyzedBuffer.Count; y++)
                {
                    // The '^' placeholder becomes "Count: " only after all counting, because
                    // counting reads the number after that character; a log line that itself
                    // contains '^' will also be rewritten here.
                    scAnalyzedBuffer[y] = scAnalyzedBuffer[y].Replace(cArrow.ToString(),"Count: ");
                }

                string[] slRet = scAnalyzedBuffer.Cast<string>().ToArray();
                scAnalyzedBuffer = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                
                progressBar2.Value = progressBar2.Maximum * ++intAlreadyAnalyzedCount/ slKLogFiles.Count();
                label14.Text = (((float)progressBar2.Value / (float)progressBar2.Maximum) * 100d).ToString();
                Application.DoEvents();

                AnalyzedKLogListDialog AnalyzedKLogListDialog= new AnalyzedKLogListDialog();
                if(AnalyzedKLogListDialog!=null)
                {
                    // Example: "C:\logs\kern.log" is shown under the title "kern".
                    AnalyzedKLogListDialog.ShowAnalyzedKLogListDialog(Path.GetFileNameWithoutExtension(Path.GetFileName(strKLogFile)) ,slRet);
                }
            }

            // Files that were read but had no lines are reported once, after all the files have
            // been processed.
            if(string.IsNullOrEmpty(strNotFoundContentFileList)==false)
            {
                MessageBox.Show(string.Format("The files content are empty!{0}{0}{1}",Environment.NewLine,strNotFoundContentFileList));
            }
        }
        
        /// <summary>
        /// Sets the device country code from edCountryCode and shows the device's reply in
        /// lbSetCountryCodeStateValue.
        /// </summary>
        private void btnSetCountryCode_Click(object sender, EventArgs e)
        {
            disable_something();
            this.lbSetCountryCodeStateValue.Text = "---";
            sent_log("Sending new country code...", 0);
            // Each ' in the input becomes '\'' so the text stays one single-quoted shell argument:
            // ab'c is sent as 'ab'\''c'.
            back_ssh_cmd = string.Format("/bin/ln -sf /sbin/nasutil /sbin/.set_ccode;/sbin/.set_ccode '{0}'", this.edCountryCode.Text.Replace("'", "'\\''"));
            this.back_SSH.RunWorkerAsync();
            this.label1.Text = "Sending new country code...";
            this.label1.Visible = true;
            // This loop blocks the handler until the worker finishes, because back_ssh_feeback is
            // only filled in by that run.
            while(back_SSH.IsBusy)
            {
                just_wait();
            }
            // The command counts as successful only if its output contains "country code", in any
            // case.
            if (back_ssh_feeback.ToLower().Contains("country code") == true)
            {
                this.lbSetCountryCodeStateValue.Text = back_ssh_feeback;
            }
            else
            {
                this.lbSetCountryCodeStateValue.Text = "Send country code failed, or not support to change country code";
            }
            this.label1.Visible = false;
            enable_something();
        }

        /// <summary>
        /// Reads the current country code with the verbose option and shows the raw output if it
        /// looks valid.
        /// </summary>
        private void btnGetCountryCode_Click(object sender, EventArgs e)
        {
            disable_something();
            this.lbSetCountryCodeStateValue.Text = "---";
            sent_log("Geting current country code...", 0);
            // The link target nasutil is relative, so it resolves inside /sbin, the same place the
            // set handler links from.
            back_ssh_cmd = "/bin/ln -sf nasutil /sbin/get_ccode;/sbin/get_ccode verbose";
            this.back_SSH.RunWorkerAsync();
            this.label1.Text = "Geting current country code...";
            this.label1.Visible = true;
            while (back_SSH.IsBusy)
            {
                just_wait();
            }
            int intCountryCode = -1;
            string[] temp = back_ssh_feeback.Split(':');
            // The output counts as valid when the text before the first ':' parses as an integer;
            // for example, "12:..." passes and "error" fails.
            if (temp != null && temp.Length > 0 && int.TryParse(temp[0], out intCountryCode))
            {
                this.lbSetCountryCodeStateValue.Text = back_ssh_feeback;
            }
            else
            {
                this.lbSetCountryCodeStateValue.Text = "Get country code failed, or not support to get country code";
            }
            this.label1.Visible = false;
            enable_something();
        }
        
        private void btnSetNarrowCapacity_Click(object sender, EventArgs e)
        {
            disable_something();
            this.lbSetNarrowCapacityValue.Text = "---";
            sent_log("Sending narrow capacity...", 0);
            // A capacity of 0 removes the settings file if it exists; any other value overwrites
            // that file with a RAID_VOLUME section that sets DevSize to the value and doResync to
            // 0.
            if (this.nudCapacity.Value == 0)
            {
                back_ssh_cmd = "[ -e /root/ZENRATEC_Number1 ] && /bin/rm /root/ZENRATEC_Number1";
            }
            else
            {
                // The \n escapes become real newlines inside the double-quoted echo argument, so
                // the file holds separate lines.
                back_ssh_cmd = string.Format("/bin/echo \"[RAID_VOLUME]\nDevSize = {0}\ndoResync = 0\n\" > /root/ZENRATEC_Number1", this.nudCapacity.Value);
            }
            this.back_SSH.RunWorkerAsync();
            this.label1.Text = "Sending narrow capacity...";
            this.label1.Visible = true;
            while (back_SSH.IsBusy)
            {
                just_wait();
            }
            // Success is judged only by empty output; with a value of 0 and no file present, the
            // test fails silently and this still reports success.
            if (string.IsNullOrEmpty(back_ssh_feeback) == true)
            {
                this.lbSetNarrowCapacityValue.Text = "Sending narrow capacity successfully";
            }
            else
            {
                this.lbSetNarrowCapacityValue.Text = "Sending narrow capacity failed";
            }
            this.label1.Visible = false;
            enable_something();
        }

        /// <summary>
        /// Standard form cleanup: the designer's components container is disposed only during
        /// explicit disposal, before the base Form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
