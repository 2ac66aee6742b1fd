// Stand-in for MAPI, the class over Simple MAPI (MAPISendMail in mapi32.dll) that hands a message
// to the user's mail client on Windows; no mail client or registry package exists here. Only the
// members FenlenexApplication ProblemReport calls. Sending writes the message into the outbox folder, one folder
// per message: message.txt with its To, Cc, Subject, attachment names and body, and a copy of each
// attached file. The MAPI_OUTBOX environment variable names the outbox; without it the outbox is
// Outbox in the programs' data folder. Sends return the MAPI code, 0 on success; GetLastError
// gives the text of the last one.
using System;
using System.Collections.Generic;
using System.IO;

namespace Fenlenex.Application
{
    public class MAPI
    {
        const int MAPI_E_FAILURE = 2;
        const int MAPI_E_ATTACHMENT_NOT_FOUND = 11;

        private readonly List<string> to_ = new List<string>();
        private readonly List<string> cc_ = new List<string>();
        private readonly List<string> attachments_ = new List<string>();
        private int lastError_ = 0;

        public static string OutboxFolder
        {
            get
            {
                string folder = System.Environment.GetEnvironmentVariable("MAPI_OUTBOX");
                if (string.IsNullOrEmpty(folder))
                    folder = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "IxbeVik", "Outbox");
                return folder;
            }
        }

        public bool AddRecipientTo(string email)
        {
            to_.Add(email);
            return true;
        }

        public bool AddRecipientCC(string email)
        {
            cc_.Add(email);
            return true;
        }

        public bool AddAttachment(string strAttachmentFileName)
        {
            attachments_.Add(strAttachmentFileName);
            return true;
        }

        /// <summary>
        /// With a mail client this opens its compose window for the user to finish; here it hands
        /// the message to the outbox as SendMailDirect does.
        /// </summary>
        public int SendMailPopup(string strSubject, string strBody)
        {
            return SendMail(strSubject, strBody);
        }

        public int SendMailDirect(string strSubject, string strBody)
        {
            return SendMail(strSubject, strBody);
        }

        public string GetLastError()
        {
            switch (lastError_)
            {
                case 0: return "OK";
                case MAPI_E_ATTACHMENT_NOT_FOUND: return "Attachment not found";
                default: return string.Format("General MAPI failure [{0}]", lastError_);
            }
        }

        private int SendMail(string subject, string body)
        {
            lastError_ = 0;
            foreach (string file in attachments_)
            {
                if (!File.Exists(file))
                    return lastError_ = MAPI_E_ATTACHMENT_NOT_FOUND;
            }
            try
            {
                string folder = Path.Combine(OutboxFolder, DateTime.Now.ToString("yyyyMMdd-HHmmss-fffffff"));
                Directory.CreateDirectory(folder);
                List<string> names = new List<string>();
                foreach (string file in attachments_)
                {
                    names.Add(Path.GetFileName(file));
                    File.Copy(file, Path.Combine(folder, Path.GetFileName(file)), true);
                }
                File.WriteAllText(Path.Combine(folder, "message.txt"), string.Format("To: {0}\r\nCc: {1}\r\nSubject: {2}\r\nAttachments: {3}\r\n\r\n{4}",
                    string.Join(", ", to_), string.Join(", ", cc_), subject, string.Join(", ", names), body));
            }
            catch (Exception)
            {
                return lastError_ = MAPI_E_FAILURE;
            }
            return 0;
        }
    }
}
