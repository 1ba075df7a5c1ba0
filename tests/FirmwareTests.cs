/*
 * Builds a daily-build folder for today and points the DailyBuildFolder setting at it. It then
 * runs the forced firmware update twice: once with a matching image and once with an image whose
 * header names another model. Answer confirms every "Something Need to Confirm" dialog and records
 * its label in asked, so the order of the confirmations can be checked. The finally block restores
 * the setting and deletes the folder, even when the job fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZENRATEC_Testing_Assistant.Tests
{
    public class FirmwareTests
    {
        [Fact]
        public void Daily_build_image_updates_the_NAS_and_a_bad_image_fails()
        {
            string builds = Path.GetFullPath("daily_build");
            DateTime today = DateTime.Today;
            // The folder path is year, then the English abbreviated month name, then the two-digit
            // day.
            string folder = Path.Combine(builds, today.ToString("yyyy"), CultureInfo.GetCultureInfo("en-US").DateTimeFormat.GetAbbreviatedMonthName(today.Month), today.ToString("dd"));
            Directory.CreateDirectory(folder);
            string good = Path.Combine(folder, "ZX-451_" + today.ToString("yyyyMMdd") + "-4.3.9.img");
            File.WriteAllText(good, "NASFW ZX-451 4.3.9 " + today.ToString("yyyyMMdd") + "\nimage body\n");
            // The Flash image in the same folder must not appear in the image list.
            File.WriteAllText(Path.Combine(folder, "ZX-451_" + today.ToString("yyyyMMdd") + "-Flash.img"), "flash image\n");
            string bad = Path.GetFullPath("ZX-999_bad.img");
            // This header names model ZX-999, while the NAS reports ZX-451.
            File.WriteAllText(bad, "NASFW ZX-999 4.3.9 20260101\n");
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(GallaLio.QATT_Main_Form).Assembly
                .GetType("ZENRATEC_Testing_Assistant.Properties.Settings").GetProperty("Default").GetValue(null);
            object folderSetting = settings["DailyBuildFolder"];
            settings["DailyBuildFolder"] = builds;

            FormRun run = new FormRun();
            List<string> asked = new List<string>();
            run.Answer = dialog =>
            {
                if (dialog.Text != "Something Need to Confirm") return false;
                asked.Add(dialog.Controls.OfType<Label>().First().Text);
                dialog.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                run.Run(Job());

                IEnumerable<Func<bool>> Job()
                {
                    // The update sets the version to 4.3.9, so the current version is kept and
                    // written back afterwards.
                    string version = run.Nas("getcfg System Version");
                    run.Page("F/W Update");
                    ComboBox images = run.Get<ComboBox>("cbFirmwareImageFiles");
                    // Only the matching image is listed, and it is already selected.
                    Assert.Equal(new[] { good }, images.Items.Cast<string>());
                    Assert.Equal(good, images.Text);
                    run.Click("force_ud_go");
                    Assert.Equal("Update Succeed.", run.Text("label16").Trim());
                    Assert.Equal(new[] { "Are you sure want to do this?" }, asked);
                    // The file uploaded to the NAS must equal the image byte for byte.
                    Assert.Equal(File.ReadAllText(good), run.Nas("cat /mnt/update/fw.img"));
                    Assert.Equal("4.3.9\n", run.Nas("getcfg System Version"));
                    run.Nas("setcfg System Version " + version);

                    images.Text = bad;
                    // The second update starts only after back_SSH2 is idle.
                    yield return () => !run.Get<BackgroundWorker>("back_SSH2").IsBusy;
                    run.Click("force_ud_go");
                    Assert.Equal("Update Failed.", run.Text("label16").Trim());
                    // The second confirmation reports the model mismatch, and the update then ends
                    // in red as failed.
                    Assert.Equal("Model and FW NOT MATCH!", asked[1]);
                    Assert.Equal(System.Drawing.Color.Red, run.Get<Label>("label16").ForeColor);
                }
            }
            finally
            {
                settings["DailyBuildFolder"] = folderSetting;
                Directory.Delete(builds, true);
            }
        }
    }
}
