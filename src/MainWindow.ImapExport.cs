/*
 * Checks IMAP credentials for the chosen mail service and makes sure the target folder exists on
 * the server before a conversion runs, then starts the conversion on a worker thread. GmailOption
 * calls CreateSubFolder first, which uses a MailBee Imap session; if that succeeds it sets
 * intConversionMode to 1, otherwise it repeats the same work with an Aspose ImapClient and leaves
 * the mode at 0. Both paths pick host, port and login suffix from intSelectedChoice, retry on
 * other hosts for some choices, and fall back to a prefixed folder name when creating the plain
 * one fails. The form fields imapHostServer, imapPort, strEmailAddress and strPassword keep
 * whatever the last attempt set, and later conversion steps read them. StartConvert moves itself
 * onto the UI thread, locks the input controls and runs Convert on a new thread.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email;
using Aspose.Email.Storage.Pst;
using System.Net.Security;
using System.Net.Sockets;
using System.Threading;
using Aspose.Email.Clients;
using Aspose.Email.Clients.Imap;
using AO = UtilityOperation.AnotherOperation;
using LibOptions;
using License;
using VeriOptions;
using EmailEngineUtil;
using MailBee.ImapMail;

namespace PSTConverterWizard
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Returns true when some attempt logs in and either finds the target folder or creates it
        /// under its plain or prefixed name. A false result covers empty credentials, a missing
        /// custom server or port, and every failed attempt. Up to three attempts run: the first on
        /// the host chosen below, a second for any choice, and a third only for choice 31.
        /// </summary>
        private bool CreateSubFolder()
        {
            // Stays null if anything before the constructor throws; the catch below then fails on
            // the null session, and its empty catch swallows that.
            Imap imap = null;
            bool isError = false;
            // Trim makes input that is only whitespace count as empty.
            if (txtAdminEmailID.Text.Trim() == string.Empty || txtAdminPassword.Text.Trim() == string.Empty)
            {
                String strError = string.Empty;
                // Each known choice has its own message; any other choice shows an empty message
                // text.
                if (intSelectedChoice == 23)
                    strError = AO.AnotherCall.DecodingString("59625536494f3c1404414317155e5c25635b45040d125651054a5c58511b5a53435b58435c1143570e5c1a630d515b44116154465e500b13705b565345405d5944500a1c5344351a5d52115a010d5443465b08113661734b180e555548603d54505e5c46116154465e500b132f0c1c4318434b594559540055535d0a5244575a22505e");
                else if (intSelectedChoice == 25)
                    strError = AO.AnotherCall.DecodingString("5f6156364a533d105f54577f5644575a3158514358165f425416221e6466635d52200d514f635517094d12635245561854503b5d50083f61164413133f6d001a725f5c125a4556186050531454121c4304425f4d0057005247484060434352011c490258455f0c5f51165313584c4e450a5443550c1c4318434b594559540055535d0a5244575a22505e");
                else if (intSelectedChoice == 29)
                    strError = AO.AnotherCall.DecodingString("312b32331414050102421b65585c44564c1c095a51421e445d451c51435f1008763952581e5541031e1e11234f184916055e120e5d00461c5e4540041258105111145b185b1059195f5d4312727f3d2c39071f37250a126705471959670b470108635e5a010922051b455456005e451a14145750191c1c1055051c130d4406570e5a");
                else if (intSelectedChoice == 30)
                    strError = AO.AnotherCall.DecodingString("20332028586211174115681005431c450a5a565b0d4871704916521631357616761a041c52590c46095c743115061d1443401c0c635758011a71580e15725740435c175245111c1503465a1a0c60570b5e591158001b570001405612557017341b44045242655a1f140258600b07120728123d025a06362d091e14110058100d0149013e0b121a1959541459585316435e10611f141b572f01583b5a5b0337321b060101661b08445c560507120958501b180e5a");
                else if (intSelectedChoice == 31)
                    strError = AO.AnotherCall.DecodingString("00312037223043135c1302421b4e51040c5c1c173063435f015618580f1f15733c55034518565d3c5d001858180c18661f0c47151d631d411e481d201202465119434f005e1d1d0c621310635558016f76045c5f4c440101661b4e1c135e650e170c5d5444015412001e0d745c0d501119531407015503495e1050035e1f0d1c540a4f4840650b03120728123c"); 
                else if (intSelectedChoice == 32)
                    strError = AO.AnotherCall.DecodingString("5f615636704c500e30415350425a4213553d500b6154415e1b594c034d4174145d4053414117523154505b4415100d2c6544067a13521766145550485e4013715b090f3707065a730f144012285f5b110c45195600550204690f05344554050d1054054553535b5c5342081071575f4c126124535918595605034d005354345b1b050c72594d575b0343087b52515f1c350f13362039580603363d3243125038265b3940421d4251175b1c344116324713005840234c415a144252565212642d4c5417071c13381910495d03365e09574b5b3a3e241755446544364146561956014158435c16542634504e360435335615270c070e1d2e0a535b411455004b1F0d1c170b250b2d5e1f401414311f2b394d1d12142a395a4008520e65502b1a7f2c5b1f070a0b44460c2e1b1c261a3a464030505f166170750955550457170434123c5158010d651f09545F1c175409531c290d4154541f1e1d607c0843530b745043780042450f345F1118121a5c4720541c113a5a405c15162d10467e586a1f6d24600f05");
                MessageBox.Show(strError, strAppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ResetControlsBLL();
                // GmailOption reaches the same credential check next and stops there as well.
                return false;
            }
            // Kept apart from the text box because a failed creation adds a prefix to this name.
            // Each retry reads the text box again so the prefix does not pile up.
            string strTargetFolderName = txtTargetFolder.Text;
            try
            {
                PrepareConnection(-1);
                string strDomainSuffix = string.Empty;
                // The single | evaluates both comparisons; on bools the result matches ||. Choices
                // 23 and 29 share one host and suffix.
                if (intSelectedChoice == 23 | intSelectedChoice == 29)
                {
                    // strDomainSuffix is appended to the login when the entered address does not
                    // already contain it.
                    strDomainSuffix = "@aol.com";
                    imapHostServer = AO.AnotherCall.DecodingString("47000f2f181e111c");
                    imapPort = 993;
                }
                else if (intSelectedChoice == 25)
                {
                    strDomainSuffix = "@ymail.com";
                    imapHostServer = AO.AnotherCall.DecodingString("47000f3b15151109070817");
                    imapPort = 993;
                }
                else if (intSelectedChoice == 30)
                {
                    // An empty suffix makes the Contains test below always true, so the login
                    // stays exactly as typed.
                    strDomainSuffix = "";
                    imapHostServer = AO.AnotherCall.DecodingString("33160f2f1516050f00");
                    imapPort = 993;
                }
                else if (intSelectedChoice == 31)
                {
                    strDomainSuffix = "";
                    imapHostServer = AO.AnotherCall.DecodingString("5206160f2b15110207");
                    imapPort = 993;
                }
                else if (intSelectedChoice == 32)
                {
                    // Choice 32 takes host and port from the user, so both boxes must be filled
                    // before any connection is made.
                    if (tbImapServer.Text.Trim() == string.Empty || tbImapPort.Text.Trim() == string.Empty)
                    {
                        String strError = string.Empty;
                        if (tbImapServer.Text.Trim() == string.Empty)
                            strError = AO.AnotherCall.DecodingString("313e3f39070a13282952574066511255584342154b5c58501516451456175b085b565f145e4f61594215411f195f17270f091702124e14574a3160370f025011145a4d501257424b5c0d574415");
                        else
                            strError = AO.AnotherCall.DecodingString("36383f3a3a58001118555c5c6506040075044b141e485043070b575352581512165a5553465c085c17151242060d5c5e6d10521358445d134b500045495508081f065d720a411b5f5807731405453218075c044206");
                        MessageBox.Show(strError, strAppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        ResetControlsBLL();
                        return false;
                    }
                    strDomainSuffix = "";
                    imapHostServer = tbImapServer.Text;
                    // If parsing fails, TryParse sets imapPort to 0, so text such as "99x" leads
                    // to a connection attempt on port 0.
                    int.TryParse(tbImapPort.Text, out imapPort);
                }
                // These fields hold shared state: the retries below log in with strEmailAddress
                // rather than the local login name.
                strEmailAddress = txtAdminEmailID.Text;
                strPassword = txtAdminPassword.Text;
                string strLoginName = strEmailAddress;
                imap = new Imap();
                try
                {
                    // Logging setup sits in its own try so a failure here does not stop the
                    // connection attempt.
                    if (IsLogData == true)
                    {
                        imap.Log.Enabled = true;
                        imap.Log.Filename = strInstallationPath + AO.AnotherCall.DecodingString("4a123d0a0d0a331217323b003b452e32132c060c1e2a37494e2e0b2b1b1e");
                        // 5 × 1048576 = 5,242,880 bytes.
                        imap.Log.MaxSize = (5 * 1048576); //5MB maximum log file
                    }
                }
                catch { }
                // A false Connect is an error too, so a refused connection goes on to the retries.
                if (imap.Connect(imapHostServer, imapPort) == true)
                {
                    bool isLogin = false;
                    if (strEmailAddress.ToLower().Trim().Contains(strDomainSuffix))
                        isLogin = imap.Login(strLoginName, strPassword);
                    else
                    {
                        isLogin = imap.Login(strLoginName + strDomainSuffix, strPassword);
                        // Records the suffixed form so a successful attempt can copy it into
                        // strEmailAddress below.
                        strLoginName = strLoginName + strDomainSuffix;
                    }
                    if (isLogin == true)
                    {
                        // Selects a fixed folder first, then lists folders filtered by the target
                        // name. An empty result is taken to mean the target folder is absent.
                        imap.SelectFolder(AO.AnotherCall.DecodingString("4917050111773c03"));
                        FolderCollection folders = imap.DownloadFolders(false, null, strTargetFolderName);
                        // When the folder already exists nothing is created and isError stays
                        // false, so the attempt counts as a success.
                        if (folders.Count == 0)
                        {
                            // This MailBee call reports failure through its return value, so a
                            // refusal reaches the prefixed fallback without an exception.
                            bool isCreated = imap.CreateFolder(strTargetFolderName);
                            if (isCreated != true)
                            {
                                isError = true;
                            }
                            if (isError == true)
                            {
                                // Only the prefixed name leads to CreateSubTargetFolder and sets
                                // isSubCreated; a folder created under its plain name gets
                                // neither.
                                strTargetFolderName = AO.AnotherCall.DecodingString("4d01081e020215174e") + strTargetFolderName;
                                bool isPrefixedCreated = imap.CreateFolder(strTargetFolderName);
                                if (isPrefixedCreated == true)
                                {
                                    isError = false;
                                    CreateSubTargetFolder(strTargetFolderName);
                                    isSubCreated = true;
                                }
                            }
                        }
                        if (!isError)
                        {
                            // The suffixed login is stored only on success. After a failure,
                            // strEmailAddress keeps the address exactly as typed.
                            strEmailAddress = strLoginName;
                        }
                    }
                    else
                    {
                        isError = true;
                    }
                    imap.Disconnect();
                }
                else
                {
                    isError = true;
                }
            }
            catch (Exception)
            {
                // Reached on any exception from connecting, logging in, listing or creating. It
                // tries the prefixed folder once on the same session and ignores any failure of
                // that try.
                isError = true;
                try
                {
                    strTargetFolderName = AO.AnotherCall.DecodingString("4d01081e020215174e") + strTargetFolderName;
                    bool isPrefixedCreated = imap.CreateFolder(strTargetFolderName);
                    if (isPrefixedCreated == true)
                    {
                        isError = false;
                        CreateSubTargetFolder(strTargetFolderName);
                        isSubCreated = true;
                    }
                    // The session that threw is closed before the next attempt opens its own.
                    imap.Disconnect();
                }
                catch { }
            }
            // Second attempt. Choice 30 moves to another host, and choice 31 uses the same encoded
            // host string as its first attempt. Every other choice keeps the host and port from
            // the first attempt.
            if (isError == true)
            {
                if (intSelectedChoice == 30)
                {
                    imapHostServer = AO.AnotherCall.DecodingString("4d000e2538050e06004c");
                    imapPort = 993;
                }
                else if (intSelectedChoice == 31)
                {
                    imapHostServer = AO.AnotherCall.DecodingString("5206160f2b15110207");
                    imapPort = 993;
                }
                // The error is cleared so this attempt alone decides the result; a Connect that
                // returns false sets it again.
                isError = false;
                try
                {
                    strTargetFolderName = txtTargetFolder.Text;
                    imap = new Imap();
                    if (imap.Connect(imapHostServer, imapPort) == true)
                    {
                        bool isLogin = false;
                        // Logs in with strEmailAddress, which after a failed first attempt is the
                        // typed address without any suffix. Example: typing "name" for choice 25
                        // uses "name" plus the suffix in the first attempt but plain "name" here.
                        isLogin = imap.Login(strEmailAddress, strPassword);
                        if (isLogin == true)
                        {
                            imap.SelectFolder(AO.AnotherCall.DecodingString("4917050111773c03"));
                            FolderCollection folders = imap.DownloadFolders(false, null, strTargetFolderName);
                            if (folders.Count == 0)
                            {
                                bool isCreated = imap.CreateFolder(strTargetFolderName);
                                if (isCreated != true)
                                {
                                    isError = true;
                                }
                                if (isError == true)
                                {
                                    strTargetFolderName = AO.AnotherCall.DecodingString("4d01081e020215174e") + strTargetFolderName;
                                    bool isPrefixedCreated = imap.CreateFolder(strTargetFolderName);
                                    if (isPrefixedCreated == true)
                                    {
                                        isError = false;
                                        CreateSubTargetFolder(strTargetFolderName);
                                        isSubCreated = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            isError = true;
                        }
                        imap.Disconnect();
                    }
                    else
                    {
                        isError = true;
                    }
                }
                catch (Exception)
                {
                    isError = true;
                    // Disconnect here is not wrapped in its own try, so an exception it throws
                    // leaves the method.
                    imap.Disconnect();
                }
            }
            // Third attempt, only for choice 31, on the host that choice 30 used in the second
            // attempt. It follows the same steps as before.
            if (isError == true && intSelectedChoice == 31)
            {
                if (intSelectedChoice == 31)
                {
                    imapHostServer = AO.AnotherCall.DecodingString("4d000e2538050e06004c");
                    imapPort = 993;
                }
                isError = false;
                try
                {
                    strTargetFolderName = txtTargetFolder.Text;
                    imap = new Imap();
                    if (imap.Connect(imapHostServer, imapPort) == true)
                    {
                        bool isLogin = false;
                        isLogin = imap.Login(strEmailAddress, strPassword);
                        if (isLogin == true)
                        {
                            imap.SelectFolder(AO.AnotherCall.DecodingString("4917050111773c03"));
                            FolderCollection folders = imap.DownloadFolders(false, null, strTargetFolderName);
                            if (folders.Count == 0)
                            {
                                bool isCreated = imap.CreateFolder(strTargetFolderName);
                                if (isCreated != true)
                                {
                                    isError = true;
                                }
                                if (isError == true)
                                {
                                    strTargetFolderName = AO.AnotherCall.DecodingString("4d01081e020215174e") + strTargetFolderName;
                                    bool isPrefixedCreated = imap.CreateFolder(strTargetFolderName);
                                    if (isPrefixedCreated == true)
                                    {
                                        isError = false;
                                        CreateSubTargetFolder(strTargetFolderName);
                                        isSubCreated = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            isError = true;
                        }
                        imap.Disconnect();
                    }
                    else
                    {
                        isError = true;
                    }
                }
                catch (Exception)
                {
                    isError = true;
                    imap.Disconnect();
                }
            }
            // The value from the last attempt that ran decides the result, because each retry
            // clears isError before it starts.
            if (isError == true)
                return false;
            else
            {
                return true;
            }
        }



        /// <summary>
        /// Sets up the IMAP side of a conversion and then calls LastStepConversion, or shows a
        /// message and resets the controls. It first tries CreateSubFolder. If that fails, it
        /// redoes validation, host selection and folder creation with Aspose ImapClient, where
        /// failures arrive as exceptions instead of false return values.
        /// </summary>
        public void GmailOption()
        {
            if (CreateSubFolder())
            {
                // Mode 1 records that the MailBee session did the folder work; the Aspose path
                // below keeps mode 0.
                intConversionMode = 1;
                LastStepConversion();
                return;
            }

            // If the constructor below throws, this stays null. The Dispose call in the retry then
            // throws, and its catch shows the failure message.
            ImapClient myclient = null;
            intConversionMode = 0;
            try
            {
                //All condition checking
                if (txtAdminEmailID.Text.Trim() == string.Empty || txtAdminPassword.Text.Trim() == string.Empty)
                {
                    String strError = string.Empty;
                    if (intSelectedChoice == 23)
                        strError = AO.AnotherCall.DecodingString("59625536494f3c1404414317155e5c25635b45040d125651054a5c58511b5a53435b58435c1143570e5c1a630d515b44116154465e500b13705b565345405d5944500a1c5344351a5d52115a010d5443465b08113661734b180e555548603d54505e5c46116154465e500b132f0c1c4318434b594559540055535d0a5244575a22505e");
                    else if (intSelectedChoice == 25)
                        strError = AO.AnotherCall.DecodingString("5f6156364a533d105f54577f5644575a3158514358165f425416221e6466635d52200d514f635517094d12635245561854503b5d50083f61164413133f6d001a725f5c125a4556186050531454121c4304425f4d0057005247484060434352011c490258455f0c5f51165313584c4e450a5443550c1c4318434b594559540055535d0a5244575a22505e");
                    else if (intSelectedChoice == 29)
                        strError = AO.AnotherCall.DecodingString("312b32331414050102421b65585c44564c1c095a51421e445d451c51435f1008763952581e5541031e1e11234f184916055e120e5d00461c5e4540041258105111145b185b1059195f5d4312727f2a2e2f1a360572172c4a0d0c2348131c1e694158140d39470741431b7e4b100e40135c001b0140050b2e000f431a0050040b08004658150d5157134303061b36031f");
                    else if (intSelectedChoice == 30)
                        strError = AO.AnotherCall.DecodingString("20332028586211174115681005431c450a5a565b0d4871704916521631357616761a041c52590c46095c743115061d1443401c0c635758011a71580e15725740435c175245111c1503465a1a0c60570b5e591158001b570001405612557017341b44045242655a1f140258600b07120728123d025a06362d091e14110058100d0149013e0b121a1959541459585316435e10611f141b572f01583b5a5b0337321b060101661b08443a0c000b090745133c4f0e3f273113");
                    else if (intSelectedChoice == 31)
                        strError = AO.AnotherCall.DecodingString("00312037223043135c1302421b4e51040c5c1c173063435f015618580f1f15733c55034518565d3c5d001858180c18661f0c47151d631d411e481d201202465119434f005e1d1d0c621310635558016f76045c5f4c440101661b4e1c135e650e170c5d5444015412001e0d745c0d501119531407015503495e1050035e1f0d1c540a4f480f612a090a47166253175633595b00205f");
                    else if (intSelectedChoice == 32)
                        strError = AO.AnotherCall.DecodingString("5f615636704c500e30415350425a4213553d500b6154415e1b594c034d4174145d4053414117523154505b4415100d2c6544067a13521766145550485e4013715b090f3707065a730f144012285f5b110c45195600550204690f05344554050d1054054553535b5c5342081071575f4c126124535918595605034d005354345b1b050c72594d575b0343087b52515f1c350f13362039580603363d3243125038265b3940421d4251175b1c344116324713005840234c415a144252565212642d4c5417071c13381910495d03365e09574b5b3a3e241755446544364146561956014158435c16542634504e360435335615270c070e1d2e0a535b411455004b1F0d1c170b250b2d5e1f401414311f2b394d1d12142a395a4008520e65502b1a7f2c5b1f070a0b44460c2e1b1c261a3a464030505f166170750955550457170434123c5158010d651f09545F1c175409531c290d4154541f1e1d607c0843530b745043780042450f345F1118121a5c4720541c113a5a405c15162d10467e586a1f6d24600f05"); 
                    MessageBox.Show(strError, strAppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    ResetControlsBLL();
                    return;
                }
                String strTargetFolderName = txtTargetFolder.Text;
                try
                {
                    //Authenticate Imap Credentials
                    PrepareConnection(-1);
                    string strDomainSuffix = string.Empty;
                    if (intSelectedChoice == 23 | intSelectedChoice == 29)
                    {
                        strDomainSuffix = "@aol.com";
                        imapHostServer = AO.AnotherCall.DecodingString("47000f2f181e111c");
                        imapPort = 993;
                    }
                    else if (intSelectedChoice == 25)
                    {
                        strDomainSuffix = "@ymail.com";
                        imapHostServer = AO.AnotherCall.DecodingString("47000f3b15151109070817");
                        imapPort = 993;
                    }
                    else if (intSelectedChoice == 30)
                    {
                        strDomainSuffix = "";
                        imapHostServer = AO.AnotherCall.DecodingString("33160f2f1516050f00");
                        imapPort = 993;
                    }
                    else if (intSelectedChoice == 31)
                    {
                        strDomainSuffix = "";
                        imapHostServer = AO.AnotherCall.DecodingString("5206160f2b15110207");
                        imapPort = 993;
                    }
                    else if (intSelectedChoice == 32)
                    {
                        if (tbImapServer.Text.Trim() == string.Empty || tbImapPort.Text.Trim() == string.Empty)
                        {
                            String strError = string.Empty;
                            if (tbImapServer.Text.Trim() == string.Empty)
                                strError = AO.AnotherCall.DecodingString("313e3f39070a13282952574066511255584342154b5c58501516451456175b085b565f145e4f61594215411f195f17270f091702124e14574a3160370f025011145a4d501257424b5c0d574415");
                            else
                                strError = AO.AnotherCall.DecodingString("36383f3a3a58001118555c5c6506040075044b141e485043070b575352581512165a5553465c085c17151242060d5c5e6d10521358445d134b500045495508081f065d720a411b5f5807731405453218075c044206");
                            MessageBox.Show(strError, strAppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            ResetControlsBLL();
                            return;
                        }
                        strDomainSuffix = "";
                        imapHostServer = tbImapServer.Text;
                        int.TryParse(tbImapPort.Text, out imapPort);
                    }
                    strEmailAddress = txtAdminEmailID.Text;
                    strPassword = txtAdminPassword.Text;
                    string strLoginName = strEmailAddress;
                    // The same suffix rule as in CreateSubFolder decides the login. Connection or
                    // login failures from the client surface as exceptions and lead to the catch
                    // below.
                    if (strEmailAddress.ToLower().Trim().Contains(strDomainSuffix))
                        myclient = new ImapClient(imapHostServer, imapPort, strLoginName, strPassword);
                    else
                    {
                        myclient = new ImapClient(imapHostServer, imapPort, strLoginName + strDomainSuffix, strPassword);
                        strLoginName = strLoginName + strDomainSuffix;
                    }
                    myclient.Timeout = 40000; //set timeout to 40 secs
                    myclient.ConnectionTimeout = 40000; //set connect timeout to 40 secs
                    myclient.GetFolderInfo(AO.AnotherCall.DecodingString("4917050111773c03"));
                    // ExistFolder replaces the listing used on the MailBee path. An existing
                    // folder is left as it is.
                    if (myclient.ExistFolder(strTargetFolderName) == false)
                    {
                        try
                        {
                            myclient.CreateFolder(strTargetFolderName);
                        }
                        catch
                        {
                            // If creating the prefixed folder also throws, the exception leaves
                            // this block and the host retry in the outer catch takes over.
                            strTargetFolderName = AO.AnotherCall.DecodingString("4d01081e020215174e") + strTargetFolderName;
                            myclient.CreateFolder(strTargetFolderName);
                            CreateSubTargetFolder(strTargetFolderName);
                            isSubCreated = true;
                        }
                    }

                    myclient.Dispose();

                    // Reached only when the first client succeeded, so the catch below still sees
                    // the address as typed in strEmailAddress.
                    strEmailAddress = strLoginName;
                }
                catch (Exception)
                {
                    // The host changes mirror the second attempt in CreateSubFolder: choice 30
                    // moves to another host, choice 31 keeps its first host string, and all other
                    // choices keep the current host.
                    if (intSelectedChoice == 30)
                    {
                        imapHostServer = AO.AnotherCall.DecodingString("4d000e2538050e06004c");
                        imapPort = 993;
                    }
                    else if (intSelectedChoice == 31)
                    {
                        imapHostServer = AO.AnotherCall.DecodingString("5206160f2b15110207");
                        imapPort = 993;
                    }
                    try
                    {
                        strTargetFolderName = txtTargetFolder.Text;
                        // Disposes the failed client before opening a new one. If myclient is
                        // null, this line throws and control goes straight to the catch below.
                        myclient.Dispose();
                        myclient = new ImapClient(imapHostServer, imapPort, strEmailAddress, strPassword);
                        myclient.Timeout = 15000; //set timeout to 15 secs
                        myclient.ConnectionTimeout = 15000; //set connect timeout to 15 secs
                        myclient.GetFolderInfo(AO.AnotherCall.DecodingString("4917050111773c03"));
                        if (myclient.ExistFolder(strTargetFolderName) == false)
                        {
                            try
                            {
                                myclient.CreateFolder(strTargetFolderName);
                            }
                            catch
                            {
                                strTargetFolderName = AO.AnotherCall.DecodingString("4d01081e020215174e") + strTargetFolderName;
                                myclient.CreateFolder(strTargetFolderName);
                                CreateSubTargetFolder(strTargetFolderName);
                                isSubCreated = true;
                            }
                        }
                        myclient.Dispose();
                    }
                    catch
                    {
                        // Every choice except 31 gives up after the second attempt. Choice 31 gets
                        // a third attempt on another host.
                        if (intSelectedChoice != 31)
                        {
                            // The message depends on the service group. Choices 23 and 29 share
                            // one message, and 30, 31 and 32 share another.
                            if (intSelectedChoice == 23 | intSelectedChoice == 29)
                            {
                                MessageBox.Show(AO.AnotherCall.DecodingString("170f191d52041000091e1519024b585e5f4908081b020d14061d1604484c5e5953004d071c18145503431c4d5a565318024f161c5352475c45151d4b555e010318462f18070d3f2430"), strAppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else if (intSelectedChoice == 25)
                            {
                                MessageBox.Show(AO.AnotherCall.DecodingString("5d605c5c460f5c15575244150910100e104b44480e151d53080d450b160007115c1b095842585f5b130c1c5b1d5a115c4d5e161c4b4c1540561c420b5a4b50560f1a2d05105519575409541d4845111b410547004b160b017a1f301c244f13490b07461500591e5e4753060742155c0314"), strAppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else if (intSelectedChoice == 30 | intSelectedChoice == 31 | intSelectedChoice == 32)
                            {
                                MessageBox.Show(AO.AnotherCall.DecodingString("1d335c4e2b56490a10570919100071650d0f024c071216425843405409580b4405150c1f001b5c070d464a1f5710445c1a035d0d011d12014e1f0d17585d021114161f065755000b15627b1a070954155f0f124506130c061e085e4341170c4f0709170a584613191b04"), strAppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            // The null check matters here because myclient can still be null if
                            // the first constructor failed.
                            if (myclient != null)
                                myclient.Dispose();
                            ResetControlsBLL();
                            return;
                        }
                        // Same host string that choice 30 uses in its retry.
                        imapHostServer = AO.AnotherCall.DecodingString("4d000e2538050e06004c");
                        imapPort = 993;
                        try
                        {
                            strTargetFolderName = txtTargetFolder.Text;
                            myclient.Dispose();
                            myclient = new ImapClient(imapHostServer, imapPort, strEmailAddress, strPassword);
                            myclient.Timeout = 15000; //set timeout to 15 secs
                            myclient.ConnectionTimeout = 15000; //set connect timeout to 15 secs
                            myclient.GetFolderInfo(AO.AnotherCall.DecodingString("4917050111773c03"));
                            if (myclient.ExistFolder(strTargetFolderName) == false)
                            {
                                try
                                {
                                    myclient.CreateFolder(strTargetFolderName);
                                }
                                catch
                                {
                                    strTargetFolderName = AO.AnotherCall.DecodingString("4d01081e020215174e") + strTargetFolderName;
                                    myclient.CreateFolder(strTargetFolderName);
                                    CreateSubTargetFolder(strTargetFolderName);
                                    isSubCreated = true;
                                }
                            }
                            myclient.Dispose();
                        }
                        catch
                        {
                            // Only choice 31 reaches this point, so only the last branch can
                            // match.
                            if (intSelectedChoice == 23 | intSelectedChoice == 29)
                            {
                                MessageBox.Show(AO.AnotherCall.DecodingString("170f191d52041000091e1519024b585e5f4908081b020d14061d1604484c5e5953004d071c18145503431c4d5a565318024f161c5352475c45151d4b555e010318462f18070d3f2430"), strAppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else if (intSelectedChoice == 25)
                            {
                                MessageBox.Show(AO.AnotherCall.DecodingString("5d605c5c460f5c15575244150910100e104b44480e151d53080d450b160007115c1b095842585f5b130c1c5b1d5a115c4d5e161c4b4c1540561c420b5a4b50560f1a2d05105519575409541d4845111b410547004b160b017a1f301c244f13490b07461500591e5e4753060742155c0314"), strAppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else if (intSelectedChoice == 30 | intSelectedChoice == 31 | intSelectedChoice == 32)
                            {
                                MessageBox.Show(AO.AnotherCall.DecodingString("1d335c4e2b56490a10570919100071650d0f024c071216425843405409580b4405150c1f001b5c070d464a1f5710445c1a035d0d011d12014e1f0d17585d021114161f065755000b15627b1a070954155f0f124506130c061e085e4341170c4f0709170a584613191b04"), strAppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            if (myclient != null)
                                myclient.Dispose();
                            ResetControlsBLL();
                            return;
                        }
                    }
                }

                // Runs after the first client or one of its retries has set up the folder, with
                // intConversionMode still 0.
                LastStepConversion();
            }
            catch (Exception)
            {
                // Catches exceptions that escape the inner handlers, including any thrown by
                // LastStepConversion, and shows one general message.
                String strError = AO.AnotherCall.DecodingString("1010050311004e4918140403121d1e444b5945495e59424d4d430e15445d1a0d4d5e55504d5403580e4e5f115e4c4313325e1b1b1f5e0d4f0f434206145f114b46451640475416024b47545e130b4314615609");
                MessageBox.Show(strError, strAppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ResetControlsBLL();
            }
        }

        /// <summary>
        /// Called from any thread. Off the UI thread it calls itself again through Invoke, and that
        /// call finds InvokeRequired false and does the work.
        /// </summary>
        private void StartConvert()
        {
            try
            {
                if (panelMain.InvokeRequired)
                {
                    ConvertInvoker objInvoker = new ConvertInvoker(StartConvert);
                    // Invoke waits until the call on the UI thread finishes, so control changes
                    // and thread start happen before this returns.
                    this.Invoke(objInvoker, new object[] { });
                }
                else
                {
                    btnConvert.Enabled = true;
                    // Convert runs on a new thread that starts below, so the form stays responsive
                    // during the conversion.
                    td = new Thread(Convert);
                    if (td != null)
                    {
                        btnConvert.Text = AO.AnotherCall.DecodingString("351c030f115710162413180d4b1a");
                        btnOpenOutputFolder.Enabled = false;
                        // Locks credentials and server settings so they cannot be edited while
                        // Convert runs; ResetControlsBLL is the path that restores the controls
                        // after an error.
                        txtAdminEmailID.Enabled = false;
                        txtAdminPassword.Enabled = false;
                        tbImapServer.Enabled = false;
                        tbImapPort.Enabled = false;
                    }
                    td.Start();
                }
            }
            catch
            {
                // Any failure while setting up or starting the thread returns the form to its
                // reset state.
                ResetControlsBLL();
            }
        }

    }
}
