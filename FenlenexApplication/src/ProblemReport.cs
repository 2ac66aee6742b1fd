/*
 * Sends a problem report by email through a MAPI wrapper, attaching log files, drive configuration
 * files and any caller-supplied files. The simplest overloads store a subject, body or attachment
 * list in static fields and then chain down to the core method, which reads those fields. Because
 * that state is static and never reset here, values set by one call carry into later calls. The
 * outcome is returned as a bool, and the mailer's error text is kept in LastError.
 */
using System;
using System.Windows.Forms;
using System.Management;
using System.IO;

namespace Fenlenex.Application {
    public class ProblemReport {

        public static bool EmailProblemReport(bool IncludeLogs, bool IncludeDriveConfig, bool Popup) {
            // create new MAPI instance
            // send message with subject, ...

            MAPI mapi = new MAPI();

            mapi.AddRecipientTo("help@support.example");

            foreach (string recipient in _recipients) {
                mapi.AddRecipientCC(recipient);
            }

            // Unlike the configuration files below, an exception while listing the log folder is
            // not caught and reaches the caller.
            if (IncludeLogs) {
                foreach (string s in Directory.GetFiles(IxbeVik.Environment.DataFolderPathname("Logs"), "*.log")) {
                    mapi.AddAttachment(s);
                }
            }

            // Any failure while finding or attaching configuration files is swallowed, so the
            // report is still sent without them.
            try {
                if (IncludeDriveConfig) {
                    foreach (string s in Directory.GetFiles(IxbeVik.Environment.DataFolderPathname("Configurations"), "*.xml")) {
                        mapi.AddAttachment(s);
                    }
                }
            } catch { }

            foreach (string atachment in _attachments) {
                mapi.AddAttachment(atachment);
            }

            // send mail:
            if (_subject == string.Empty) {
                _subject = "Fenlenex Motion Interface Problem Report";
            }

            if (_body == string.Empty) {
                _body = "Please provide a detailed description of the problem, how to reproduce, etc.  If applicable, attach any pertinent files or screenshots";
            }

            int retValue = 0;
            if (Popup) {
                retValue = mapi.SendMailPopup(_subject, _body);
            } else {
                retValue = mapi.SendMailDirect(_subject, _body);
            }
            // A return value of zero from either send path means success.
            if (retValue == 0) {
                LastError = string.Empty;
                return true;
            } else {
                LastError = mapi.GetLastError();
                return false;
            }

        }

        public static bool EmailProblemReport(string Subject, bool IncludeLogs, bool Popup) {
            _subject = Subject;
            // The drive configuration is always attached; IncludeLogs decides only the logs.
            return EmailProblemReport(IncludeLogs, true, Popup);
        }

        public static bool EmailProblemReport(string Subject, string Body, bool IncludeLogs, bool Popup) {
            _body = Body;
            return EmailProblemReport(Subject, IncludeLogs, Popup);
        }

        /// <summary>
        /// Chains Attachments, then Body, then Subject before reaching the core method with the
        /// drive configuration included.
        /// </summary>
        public static bool EmailProblemReport(string Subject, string Body, string[] Attachments, bool IncludeLogs, bool Popup) {
            _attachments = Attachments;
            return EmailProblemReport(Subject, Body, IncludeLogs, Popup);
        }

        /// <summary>
        /// Shared by every overload, these fields hold whatever was set last.
        /// </summary>
        static string _subject = string.Empty;
        static string[] _recipients = new string[0];
        static string[] _attachments = new string[0];
        static string _body = string.Empty;

        static MAPI _mapi = new MAPI();

        public static string LastError = string.Empty;

    }

} // namespace Fenlenex.Application
