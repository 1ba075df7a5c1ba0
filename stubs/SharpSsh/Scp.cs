// Stand-in for the Tamir.SharpSsh library, which no registry serves: only the members the form
// calls, handed on to the SSH.NET package.
using System.IO;
using Renci.SshNet;

namespace Tamir.SharpSsh
{
    public class Scp
    {
        readonly ScpClient client;

        public Scp(string host, string user, string password)
        {
            client = new ScpClient(host, user, password);
        }

        public bool Connected { get { return client.IsConnected; } }

        public void Connect() { client.Connect(); }

        public void Get(string remoteFile, string localFile)
        {
            client.Download(remoteFile, new FileInfo(localFile));
        }

        public void Put(string localFile, string remoteFile)
        {
            client.Upload(new FileInfo(localFile), remoteFile);
        }

        public void Close() { client.Disconnect(); }
    }
}
