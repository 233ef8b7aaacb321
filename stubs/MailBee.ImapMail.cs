// Stand-in for MailBee's IMAP client (MailBee.ImapMail), which is not served: only the members the
// program calls, handing the IMAP work on to MailKit. A refused connection, sign-in, create or
// upload answers false, as the callers read it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Security;
using MimeKit;

namespace MailBee.ImapMail
{
    /// <summary>The folders that DownloadFolders found, by full name.</summary>
    public class FolderCollection : List<string>
    {
    }

    /// <summary>The protocol log of a session: written to Filename while Enabled, up to MaxSize bytes.</summary>
    public class Log
    {
        public bool Enabled { get; set; }
        public string Filename { get; set; }
        public long MaxSize { get; set; }

        internal IProtocolLogger CreateLogger()
        {
            return Enabled ? new ProtocolLogger(new CappedFileStream(Filename, MaxSize)) : (IProtocolLogger)new NullProtocolLogger();
        }

        private class CappedFileStream : FileStream
        {
            private readonly long maxSize;

            public CappedFileStream(string path, long maxSize) : base(path, FileMode.Append)
            {
                this.maxSize = maxSize;
            }

            public override void Write(byte[] buffer, int offset, int count)
            {
                base.Write(buffer, offset, (int)Math.Max(0, Math.Min(count, maxSize - Length)));
            }
        }
    }

    public class Imap
    {
        private ImapClient client;

        public Imap()
        {
            Log = new Log();
        }

        public Log Log { get; private set; }

        public bool Connect(string host, int port)
        {
            try
            {
                client = new ImapClient(Log.CreateLogger());
                client.Connect(host, port, port == 993 ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.StartTlsWhenAvailable);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool Login(string user, string password)
        {
            return Try(() => client.Authenticate(user, password));
        }

        public bool SelectFolder(string folderName)
        {
            return Try(() => client.GetFolder(folderName).Open(FolderAccess.ReadWrite));
        }

        /// <summary>The folders under parentFolderName (null: the top) whose name is folderName.</summary>
        public FolderCollection DownloadFolders(bool subscribedOnly, string parentFolderName, string folderName)
        {
            FolderCollection folders = new FolderCollection();
            IMailFolder parent = parentFolderName == null ? client.GetFolder(client.PersonalNamespaces[0]) : client.GetFolder(parentFolderName);
            folders.AddRange(parent.GetSubfolders(subscribedOnly).Where(f => f.Name == folderName).Select(f => f.FullName));
            return folders;
        }

        public bool CreateFolder(string folderName)
        {
            return Try(() => client.GetFolder(client.PersonalNamespaces[0]).Create(folderName, true));
        }

        public bool UploadMessage(MimeMessage message, string folderName)
        {
            return Try(() => client.GetFolder(folderName).Append(message));
        }

        public bool Disconnect()
        {
            return Try(() =>
            {
                client.Disconnect(true);
                client.Dispose();
            });
        }

        private static bool Try(Action action)
        {
            try
            {
                action();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
