using System.Runtime.InteropServices;
using System.Text;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;


namespace SolriRio.Common
{
    /// <summary>
    /// A string stream in which the string-only constructor rewinds the stream to its start, so
    /// reads begin at the first byte.
    /// </summary>
    [TUnitNameAttribute("SolriRio.Common.RSConstants")]
    public class TRSStringStream : TStringStream
    {
        /// <summary>
        /// Constructor. Use this one when you want to use the ANSI default system encoding.
        /// </summary>
        /// <param name="AString">The string to create a stream from.</param>
        public TRSStringStream([In] string AString) : base(AString)
        {
            // This rewinds the stream so a reader gets the whole string without seeking first. The
            // encoding constructor below does not rewind, so its starting Position is left to the
            // base class.
            Position = 0L;
        }

        public TRSStringStream()
        {
        }

        /// <summary>
        /// Constructor. Use this one when you need a specific type of encoding.
        /// </summary>
        /// <param name="AString">The string to create the stream from.</param>
        /// <param name="AEncoding">The encoding to use for the string.</param>
        public TRSStringStream([In] string AString, Encoding AEncoding) : base(AString, AEncoding)
        {
        }
    }

}
