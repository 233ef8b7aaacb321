/*
 * Maps fixed numeric ids to texts, and Get returns the text stored under one id.
 */
using System.Collections.Generic;

namespace PSTConverterWizard
{
    /// <summary>
    /// The plain texts the window shows, by id.
    /// </summary>
    internal static class StringTable
    {
        /// <summary>
        /// Ids are sparse and some texts repeat under several ids, such as 11931 and 12368, so a
        /// text cannot be mapped back to a single id.
        /// </summary>
        private static readonly Dictionary<int, string> texts = new Dictionary<int, string>
        {
            { 1183, "Preview, then convert" },
            { 4411, "Mail files of the typed source" },
            { 6496, "Service account" },
            { 11899, "Mailbox_" },
            { 11931, "Account that signs in with @aol.com" },
            { 11980, "Account that signs in with @ymail.com" },
            { 12025, "Group operation" },
            { 12056, "What to do with each group:" },
            { 12105, "Group account" },
            { 12150, "Mail files to preview" },
            { 12284, "Group account, typed source" },
            { 12321, "Group account, typed source" },
            { 12368, "Account that signs in with @aol.com" },
            { 12421, "Service account" },
            { 12466, "Service account" },
            { 12503, "Account on an IMAP server" },
            { 12546, "Type the path of the mail database:" },
            { 12573, "Source PST file:" },
            { 12604, "Mbox files (*.mbox)|*.mbox" },
            { 12635, ".mbox" },
        };

        public static string Get(int id)
        {
            // The dictionary indexer throws KeyNotFoundException for an id that is not in the
            // table, such as 1184, rather than returning null.
            return texts[id];
        }
    }
}
