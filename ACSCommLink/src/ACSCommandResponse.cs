using System;
using System.Globalization;
using System.Linq;

namespace ACSCommLink
{
    /// <summary>
    /// A command string and the drive's reply to it. A query answers "&lt;value&gt;;" and then OK,
    /// a set or command answers OK, and a failure answers "ERR:&lt;text&gt;". A reply is a success
    /// when its last line ends in OK; the value is the first line up to its last ';', so
    /// "306;0x1003\r\rSUCCESS OK\r" holds 306. Line ends may be CR, LF or both.
    /// </summary>
    public class ACSCommandResponse
    {
        public string Command;
        public string Response;

        public bool WasSuccessful()
        {
            // A subscription ("$") answers with bytes, which the links hand on as "b,b,...," with
            // no OK; it fails as "<timeout>" or empty.
            if (Command != null && Command.Contains("$"))
                return !string.IsNullOrEmpty(Response) && !Response.Contains("timeout");
            string value;
            return Parse(out value);
        }

        /// <summary>
        /// The drive's ERR text, or for any other reply that is not a success, the reason that it
        /// could not be parsed.
        /// </summary>
        public string FailureString()
        {
            if (WasSuccessful())
                return string.Empty;
            int err = Response == null ? -1 : Response.IndexOf("ERR");
            if (err >= 0)
                return Response.Substring(err).Trim();
            return string.Format("Unable to parse response to '{0}': '{1}'", Command, Response);
        }

        /// <summary>
        /// The value as the drive sent it, quotes included. A reply that is not a success gives the
        /// whole reply, so callers can still look for "timeout" or show it.
        /// </summary>
        public string ResponseValue()
        {
            string value;
            return Parse(out value) ? value : (Response ?? string.Empty);
        }

        public string ResponseValueString()
        {
            return ResponseValue().Trim('"');
        }

        /// <summary>
        /// The numeric readers throw ApplicationException: with the ERR text for a refused query,
        /// and with "parse" in the message for a reply that holds no number.
        /// </summary>
        public long ResponseValueLong()
        {
            long value;
            if (!long.TryParse(ParsedValue(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                throw new ApplicationException(string.Format("Unable to parse '{0}' as an integer", Response));
            return value;
        }

        public decimal ResponseValueDecimal()
        {
            decimal value;
            if (!decimal.TryParse(ParsedValue(), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                throw new ApplicationException(string.Format("Unable to parse '{0}' as a number", Response));
            return value;
        }

        public bool ResponseValueBool()
        {
            return ResponseValueLong() != 0;
        }

        private bool Parse(out string value)
        {
            value = null;
            string[] lines = (Response ?? string.Empty).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(line => line.Trim()).Where(line => line.Length > 0).ToArray();
            if (lines.Length == 0 || !lines[lines.Length - 1].EndsWith("OK") || lines.Any(line => line.StartsWith("ERR")))
                return false;
            int end = lines[0].LastIndexOf(';');
            value = end >= 0 ? lines[0].Substring(0, end).Trim() : string.Empty;
            return true;
        }

        private string ParsedValue()
        {
            if (WasSuccessful())
                return ResponseValueString();
            if (Response != null && Response.Contains("ERR"))
                throw new ApplicationException(FailureString());
            return null;
        }
    }
}
