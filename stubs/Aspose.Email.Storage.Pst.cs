// Plain stand-in for Aspose.Email's PST reader (Aspose.Email.Storage.Pst), which needs a paid
// licence; no served package reads the PST format, and a reader would outgrow all its callers.
// It reads the messages of a mailbox file in mbox form with MimeKit instead.
using System;
using System.Collections.Generic;
using System.IO;
using MimeKit;

namespace Aspose.Email.Storage.Pst
{
    public class PersonalStorage : IDisposable
    {
        private readonly Stream stream;

        private PersonalStorage(Stream stream)
        {
            this.stream = stream;
        }

        public static PersonalStorage FromFile(string path)
        {
            return new PersonalStorage(File.OpenRead(path));
        }

        public IEnumerable<MimeMessage> EnumerateMessages()
        {
            MimeParser parser = new MimeParser(stream, MimeFormat.Mbox);
            while (!parser.IsEndOfStream)
                yield return parser.ParseMessage();
        }

        public void Dispose()
        {
            stream.Dispose();
        }
    }
}
