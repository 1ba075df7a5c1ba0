/*
 * Logs in to the NAS through FormRun and checks the NAS info, the status line, the saved accounts
 * and the quick tools. A failed login and a logout must both leave the login controls enabled. The
 * admin test runs three forms in turn: the first saves the account, the second shows that a plain
 * login drops the admin extras, and the third fills the credentials from the saved row.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZENRATEC_Testing_Assistant.Tests
{
    public class LoginTests
    {
        const string Model = "ZX-451";

        [Fact]
        public void Login_fills_NAS_info_and_status_then_logout()
        {
            FormRun run = new FormRun();
            run.Run(delegate
            {
                ListViewItem model = run.Get<ListView>("nas_info_list").Items.Cast<ListViewItem>().Single(i => i.Text == "System Model");
                Assert.Equal(Model, model.SubItems[1].Text);
                // While logged in, the status line starts with the model and the firmware.
                Assert.StartsWith(Model + " / FW : ", run.Text("guide"));
                Assert.Equal(Model, run.Get<string>("internal_model"));
            });
            // The Run ends with lets_close_nas, after which the status line and the IP input
            // reset.
            Assert.Equal("Status : Disconnected (Please Log-in)", run.Text("guide"));
            Assert.True(run.Get<Control>("nas_ip_list").Enabled);
        }

        [Fact]
        public void Wrong_password_fails_and_enables_the_login_again()
        {
            FormRun run = new FormRun();
            // With a wrong password, the info list stays empty. FormRun's job timer waits until
            // nas_ip_list is enabled again, then runs the empty job and ends.
            run.Run(delegate { }, password: "wrong");
            Assert.Equal("Connect failed, please check network/account setting.", run.Text("guide"));
            Assert.True(run.Get<Control>("nas_ip_list").Enabled && run.Get<Control>("nas_pw").Enabled);
            Assert.Empty(run.Get<ListView>("nas_info_list").Items);
        }

        [Fact]
        public void Admin_login_saves_the_account_and_adds_Advance_Setting_that_a_plain_login_removes()
        {
            File.Delete("Libs/nas_account_list.db");
            FormRun run = new FormRun();
            // Invoked before the run with a null sender and null args, so that its effect is in
            // place when the login happens.
            run.Call("save_nas_ip_black_Click", null, null);
            run.Run(delegate
            {
                Assert.Equal("Advance Setting", run.Get<TabControl>("main_tab_control").TabPages.Cast<TabPage>().Last().Text);
                Assert.Equal(17, run.Get<ListView>("quick_tool_list").Items.Count);
            }, ip: FormRun.NasIp + "@admin");
            ListViewItem saved = run.Get<ListView>("nas_account_list").Items.Cast<ListViewItem>().Single();
            // The saved row holds the IP, the user and the password, in that order.
            Assert.Equal(new[] { FormRun.NasIp, "admin", FormRun.NasPassword }, saved.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));

            FormRun again = new FormRun();
            again.Run(delegate
            {
                Assert.DoesNotContain(again.Get<TabControl>("main_tab_control").TabPages.Cast<TabPage>(), p => p.Text == "Advance Setting");
                Assert.Equal(16, again.Get<ListView>("quick_tool_list").Items.Count);
            });
            FormRun pick = new FormRun();
            pick.Run(delegate
            {
                // The user box is cleared so that the assertions show the values came from the
                // saved row when the IP was picked.
                pick.Get<Control>("nas_usr").Text = "";
                ((ComboBox)pick.Get<Control>("nas_ip_list")).SelectedItem = FormRun.NasIp;
                Assert.Equal("admin", pick.Text("nas_usr"));
                Assert.Equal(FormRun.NasPassword, pick.Text("nas_pw"));
            }, login: false);
            File.Delete("Libs/nas_account_list.db");
        }

        [Fact]
        public void Quick_tools_open_their_page_or_say_not_available()
        {
            FormRun run = new FormRun();
            run.Run(delegate
            {
                ListView tools = run.Get<ListView>("quick_tool_list");
                foreach (string tool in new[] { "Logs", "NAS Doctor" })
                {
                    tools.SelectedItems.Clear();
                    tools.Items.Cast<ListViewItem>().First(i => i.Text == tool).Selected = true;
                    run.Call("quick_tool_list_ItemActivate", tools, System.EventArgs.Empty);
                }
                // Logs switches the tab. NAS Doctor only shows its not-available message and
                // leaves Logs selected.
                Assert.Equal("Logs", run.Get<TabControl>("main_tab_control").SelectedTab.Text);
            });
            Assert.Equal(new[] { "Sorry, Not Avaliable Yet." }, run.Messages);
        }
    }
}
