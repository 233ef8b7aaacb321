// Stand-in for Aspose.Email's IMAP client (Aspose.Email.Clients.Imap), which needs a paid licence:
// only the members the program calls, handing the IMAP work on to MailKit. It signs in on the
// first call that needs the server; a refused sign-in, create or upload throws.
using System;
using MailKit;
using MailKit.Security;
using MimeKit;

namespace Aspose.Email.Clients.Imap
{
    public class ImapFolderInfo
    {
    }

    public class ImapClient : IDisposable
    {
        private readonly MailKit.Net.Imap.ImapClient client = new MailKit.Net.Imap.ImapClient();
        private readonly string host;
        private readonly int port;
        private readonly string username;
        private readonly string password;

        public ImapClient(string host, int port, string username, string password)
        {
            this.host = host;
            this.port = port;
            this.username = username;
            this.password = password;
        }

        /// <summary>Milliseconds a command may take.</summary>
        public int Timeout { get; set; }

        /// <summary>Milliseconds the connection may take.</summary>
        public int ConnectionTimeout { get; set; }

        /// <summary>The folder's information, or null when there is no such folder.</summary>
        public ImapFolderInfo GetFolderInfo(string folderName)
        {
            SignIn();
            try
            {
                client.GetFolder(folderName);
                return new ImapFolderInfo();
            }
            catch (FolderNotFoundException)
            {
                return null;
            }
        }

        public bool ExistFolder(string folderName)
        {
            return GetFolderInfo(folderName) != null;
        }

        public void CreateFolder(string folderName)
        {
            SignIn();
            client.GetFolder(client.PersonalNamespaces[0]).Create(folderName, true);
        }

        public void AppendMessage(string folderName, MimeMessage message)
        {
            SignIn();
            client.GetFolder(folderName).Append(message);
        }

        public void Dispose()
        {
            if (client.IsConnected)
                client.Disconnect(true);
            client.Dispose();
        }

        private void SignIn()
        {
            if (client.IsAuthenticated)
                return;
            client.Timeout = ConnectionTimeout > 0 ? ConnectionTimeout : client.Timeout;
            client.Connect(host, port, port == 993 ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.StartTlsWhenAvailable);
            client.Timeout = Timeout > 0 ? Timeout : client.Timeout;
            client.Authenticate(username, password);
        }
    }
}
