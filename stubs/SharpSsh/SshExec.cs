// Stand-in for the Tamir.SharpSsh library, which no registry serves: only the members the form
// calls, handed on to the SSH.NET package.
using Renci.SshNet;

namespace Tamir.SharpSsh
{
    public class SshExec
    {
        readonly SshClient client;

        public SshExec(string host, string user, string password)
        {
            client = new SshClient(host, user, password);
        }

        public bool Connected { get { return client.IsConnected; } }

        public void Connect() { client.Connect(); }

        /// <summary>Runs the command and returns what it printed on standard output.</summary>
        public string RunCommand(string command)
        {
            return client.RunCommand(command).Result;
        }

        public void Close() { client.Disconnect(); }
    }
}
