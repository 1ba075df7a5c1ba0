/*
 * Burns a random image onto the USB disk listed as sdy and checks the checksum verdicts the form
 * shows. The job is an iterator. At each yield, FormRun waits on the UI thread until the condition
 * holds, so the disk list can refresh and workers can finish between steps. Answer always picks
 * whatever path pick holds, so reassigning pick switches the file that the next browse click
 * selects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZENRATEC_Testing_Assistant.Tests
{
    public class DomBurnerTests
    {
        [Fact]
        public void Image_burns_onto_the_USB_disk_and_checksums_are_compared()
        {
            string image = Path.GetFullPath("full.img");
            byte[] body = new byte[300 * 1024];
            // The fixed seed 7 gives the same 300 KB of data on every run.
            new Random(7).NextBytes(body);
            File.WriteAllBytes(image, body);
            string pick = image;
            FormRun run = new FormRun();
            run.Answer = dialog => FormRun.OpenFile(dialog, pick);
            run.Run(Job());

            IEnumerable<Func<bool>> Job()
            {
                run.Page("DOM Burner");
                ListView disks = run.Get<ListView>("fullimage_usblist");
                // The form fills the disk list on its own, so the job waits for the first row.
                yield return () => disks.Items.Count > 0;
                Assert.Equal("sdy", disks.Items[0].Text);
                Assert.EndsWith(" MB", disks.Items[0].SubItems[2].Text);
                disks.Items[0].Selected = true;
                Assert.Equal("/dev/sdy", run.Text("fullimage_device"));

                // The .cksum file beside the image holds the real cksum line, so the burn is
                // expected to end as Correct.
                File.WriteAllText(image + ".cksum", CkSum(image) + "\n");
                run.Click("fullimage_browse");
                run.Click("fullimage_burn");
                // On failure, the message appends the NAS wget log and the date to help trace the
                // fault.
                Assert.True(run.Text("fullimage_status") == "Completed, Checksum is Correct.", run.Text("fullimage_status") + run.Nas("cat /tmp/wget_2out; date"));
                Assert.Equal(body.Length + "\n", run.Nas("stat -c %s /dev/sdy"));
                // The next click starts only after http_sender has finished.
                yield return () => !run.Get<System.ComponentModel.BackgroundWorker>("http_sender").IsBusy;

                // A wrong sum that carries the right size must still give NOT Correct.
                File.WriteAllText(image + ".cksum", "12345 " + body.Length + " full.img\n");
                run.Click("fullimage_browse");
                run.Click("fullimage_verify");
                Assert.Equal("Finish, Checksum is NOT Correct.", run.Text("fullimage_status"));

                // Sizes of 2 GiB and more: a big image, and a 4096 MB disk in the checksum stage.
                pick = Path.GetFullPath("big.img");
                // SetLength sizes the file to 2L << 30 = 2,147,483,648 bytes without writing to
                // it. The long shift keeps that value beyond the range of int.
                using (FileStream big = File.Create(pick)) big.SetLength(2L << 30);
                run.Nas("truncate -s 4G /dev/sdy");
                // Growing the device to 4G must show as "4096 MB" once the list refreshes.
                yield return () => disks.Items.Count > 0 && disks.Items[0].SubItems[2].Text == "4096 MB";
                disks.Items[0].Selected = true;
                run.Click("fullimage_browse");
                Assert.Equal(pick, run.Text("fullimage_path"));
                run.Click("fullimage_verify");
                Assert.Equal("Finish, Checksum is NOT Correct.", run.Text("fullimage_status"));
                run.Nas("truncate -s 8M /dev/sdy");
                File.Delete(pick);
            }
        }

        /// <summary>The image's cksum line, as the build tools write it next to the image.</summary>
        static string CkSum(string image)
        {
            // Returns the whole output of the system cksum tool, trimmed. The caller adds one
            // newline when writing it.
            return System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("cksum", image) { RedirectStandardOutput = true, UseShellExecute = false }).StandardOutput.ReadToEnd().Trim();
        }
    }
}
