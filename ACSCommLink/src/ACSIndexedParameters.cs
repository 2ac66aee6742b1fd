using System;
using System.Globalization;

namespace ACSCommLink
{
    /// <summary>
    /// A parameter of the indexer table. Like ACSIndexedCommand, the row is selected with "#"
    /// before the ";" separator: row 2 of IDXRCIDX reads as "# 2;?IDXRCIDX".
    /// </summary>
    public class ACSIndexerReadableParameter : ACSCommandBase
    {
        public ACSIndexerReadableParameter(String name) : base(name) { }

        public ACSCommandResponse Get(int index)
        {
            return SendCommLinkString(String.Format("{0}{1}{2}{3}{4}", "# ", index, ";", "?", Name));
        }
    }

    public class ACSIndexerReadableWritableParameter : ACSIndexerReadableParameter
    {
        public ACSIndexerReadableWritableParameter(String name) : base(name) { }

        public ACSCommandResponse Set(int index, Int64 value)
        {
            return SendCommLinkString(String.Format("{0}{1}{2}{3}{4}{5}", "# ", index, ";", Name, "=", value));
        }
    }

    /// <summary>
    /// A parameter of a move slot (POS, VEL, ...), sent in the indexed form above. Decimals use the
    /// same format as ACSReadableWritableParameter: "# 3;POS=2.0".
    /// </summary>
    public class ACSIndexedReadableWritableParameter : ACSIndexerReadableWritableParameter
    {
        public ACSIndexedReadableWritableParameter(String name) : base(name) { }

        /// <summary>
        /// Declared again so that a long argument does not pick the decimal overload below.
        /// </summary>
        public new ACSCommandResponse Set(int index, Int64 value)
        {
            return base.Set(index, value);
        }

        public ACSCommandResponse Set(int index, decimal value)
        {
            return SendCommLinkString(String.Format(CultureInfo.InvariantCulture.NumberFormat,
                "{0}{1}{2}{3}{4}{5:0.0#####}", "# ", index, ";", Name, "=", value));
        }
    }

    /// <summary>
    /// A family of separate parameters whose names end in the index spelled out: slot 3 of "SP" is
    /// SPTHREE, so it reads as "?SPTHREE" and writes as SPTHREE="label". Slots run from 1 to 16.
    /// </summary>
    public class ACSPseudoIndexedReadableWritableParameter : ACSCommandBase
    {
        private static readonly string[] numberNames = { "ZERO", "ONE", "TWO", "THREE", "FOUR", "FIVE", "SIX", "SEVEN", "EIGHT",
            "NINE", "TEN", "ELEVEN", "TWELVE", "THIRTEEN", "FOURTEEN", "FIFTEEN", "SIXTEEN" };

        public ACSPseudoIndexedReadableWritableParameter(String name) : base(name) { }

        public ACSCommandResponse Get(int index)
        {
            return new ACSReadableParameter(Name + numberNames[index]) { logThis = logThis }.Get();
        }

        public ACSCommandResponse Set(int index, string value)
        {
            return new ACSReadableWritableParameter(Name + numberNames[index]) { logThis = logThis }.Set(value);
        }
    }
}
