/*
 * Shows a modal tree of missions, each "mission :: group" entry placed under a node for its group,
 * with the current mission preselected. The mission text is returned when Select is pressed or a
 * mission is double-clicked; Cancel returns null.
 */
using System;
using System.Windows.Forms;

namespace GallaLio
{
    /// <summary>
    /// A modal tree of the CGI missions, grouped by the group part of each "mission :: group"
    /// entry. It returns the chosen mission's text, or null when cancelled.
    /// </summary>
    public class MissionListDialog
    {
        public string ShowMissionListDialog(string[] missions, string current)
        {
            Form prompt = new Form();
            prompt.MinimizeBox = false;
            prompt.MaximizeBox = false;
            prompt.StartPosition = FormStartPosition.CenterScreen;
            prompt.Width = 400;
            prompt.Height = 500;
            prompt.Text = "CGI Mission List";

            TreeView tree = new TreeView();
            tree.Left = 10;
            tree.Top = 10;
            tree.Width = 365;
            tree.Height = 400;
            tree.Parent = prompt;

            foreach (string entry in missions)
            {
                if (string.IsNullOrEmpty(entry)) continue;
                // Turning the separator into a backquote lets a one-character Split cut it, so
                // "Ping :: Net" gives mission "Ping" and group "Net".
                string[] parts = entry.Replace(" :: ", "`").Split('`');
                string mission = parts[0];
                string group = parts[1];
                // The group text is also the node key, so the lookup finds an existing group and
                // each group gets one node.
                TreeNode groupNode = tree.Nodes[group] ?? tree.Nodes.Add(group, group);
                TreeNode missionNode = groupNode.Nodes.Add(mission);
                // The AfterSelect handler is attached only later, so this preselection leaves
                // chosen at its starting value of current.
                if (mission == current) tree.SelectedNode = missionNode;
            }
            tree.ExpandAll();

            Button confirmation = new Button();
            confirmation.Left = 215;
            confirmation.Top = 420;
            confirmation.Width = 70;
            confirmation.Parent = prompt;
            confirmation.Text = "Select";
            confirmation.DialogResult = DialogResult.OK;

            Button cancel = new Button();
            cancel.Left = 295;
            cancel.Top = 420;
            cancel.Width = 70;
            cancel.Parent = prompt;
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;

            // Only a mission, not a group, can be chosen.
            string chosen = current;
            tree.AfterSelect += delegate (object sender, TreeViewEventArgs e)
            {
                // Picking a group sets chosen to null, so pressing Select then returns null.
                chosen = e.Node.Parent != null ? e.Node.Text : null;
            };
            tree.NodeMouseDoubleClick += delegate (object sender, TreeNodeMouseClickEventArgs e)
            {
                // On a modal form, setting DialogResult closes it, so this works like pressing
                // Select.
                if (e.Node.Parent != null) prompt.DialogResult = DialogResult.OK;
            };

            try
            {
                if (prompt.ShowDialog() == DialogResult.OK) return chosen;
                return null;
            }
            finally { prompt.Dispose(); }
        }
    }
}
