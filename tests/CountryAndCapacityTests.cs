/*
 * Sets values on the NAS from the Country Code and Narrow Capacity pages, then checks the label
 * text and, for capacity, the file written on the NAS. Both tests also cover a refused or removing
 * input: code 999, and a size of zero.
 */
using System.Windows.Forms;
using Xunit;

namespace ZENRATEC_Testing_Assistant.Tests
{
    public class CountryAndCapacityTests
    {
        [Fact]
        public void Country_code_is_set_and_read_back_and_an_unknown_one_is_refused()
        {
            FormRun run = new FormRun();
            run.Run(delegate
            {
                run.Page("Country Code");
                run.Get<Control>("edCountryCode").Text = "392";
                run.Click("btnSetCountryCode");
                Assert.Contains("392", run.Text("lbSetCountryCodeStateValue"));
                run.Click("btnGetCountryCode");
                // Get reads the code back with its name, padded, so the label is trimmed before
                // the comparison.
                Assert.Equal("392:Japan", run.Text("lbSetCountryCodeStateValue").Trim());
                run.Get<Control>("edCountryCode").Text = "999";
                run.Click("btnSetCountryCode");
                // A refused code reports its failure in the same label that showed the success.
                Assert.Equal("Send country code failed, or not support to change country code", run.Text("lbSetCountryCodeStateValue"));
            });
        }

        [Fact]
        public void Narrow_capacity_writes_its_size_and_zero_removes_it()
        {
            FormRun run = new FormRun();
            run.Run(delegate
            {
                run.Page("Narrow Capacity");
                run.Get<NumericUpDown>("nudCapacity").Value = 500;
                run.Click("btnSetNarrowCapacity");
                Assert.Equal("Sending narrow capacity successfully", run.Text("lbSetNarrowCapacityValue"));
                // A nonzero size is expected as a DevSize line in /root/ZENRATEC_Number1.
                Assert.Contains("DevSize = 500", run.Nas("cat /root/ZENRATEC_Number1"));
                run.Get<NumericUpDown>("nudCapacity").Value = 0;
                run.Click("btnSetNarrowCapacity");
                Assert.Equal("Sending narrow capacity successfully", run.Text("lbSetNarrowCapacityValue"));
                // Zero reports the same success text but deletes the file. The shell echoes "gone"
                // only when the file is absent.
                Assert.Equal("gone\n", run.Nas("[ -e /root/ZENRATEC_Number1 ] || echo gone"));
            });
        }
    }
}
