/*
 * Opens the main form without logging in and checks the start state: quick tools, mission list
 * path and commands, disconnected status, and no Advance Setting tab.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZENRATEC_Testing_Assistant.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_shows_quick_tools_mission_list_and_status()
        {
            FormRun run = new FormRun();
            run.Run(delegate
            {
                ListView tools = run.Get<ListView>("quick_tool_list");
                Assert.Equal(16, tools.Items.Count);
                Assert.Contains("F/W Update", tools.Items.Cast<ListViewItem>().Select(i => i.Text));
                // Each tool icon is keyed by its item text.
                Assert.NotNull(tools.LargeImageList.Images["F/W Update"]);
                Assert.EndsWith("cgi_mission_list_v1.txt", run.Text("label41"));
                Assert.Contains(run.Get<string[]>("cgi_cmd_list"), l => l.Contains("Create Shared Folder"));
                Assert.Equal("Status : Disconnected (Please Log-in)", run.Text("guide"));
                // Absent before login.
                Assert.DoesNotContain(run.Get<TabControl>("main_tab_control").TabPages.Cast<TabPage>(), p => p.Text == "Advance Setting");
            }, login: false);
        }
    }
}
