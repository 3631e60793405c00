/*
 * Defines a sealed class whose static constructor calls the public Initialize method; Initialize
 * has no statements, so loading the type does nothing observable.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.System;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Classes;

namespace SolriRio.Common.Units
{
    public sealed class RSEncodedBits
    {
        static RSEncodedBits()
        {
            // The runtime runs this once, before the type is first used. Calling Initialize
            // directly later has no effect either.
            Initialize();
        }

        public static void Initialize()
        {
        }

		#region TRSBitByteArray class
        private static class BitByteArrayHolder
        {
            #region Class Variables
            private static byte[] TRSBitByteArray;
            private static TRSEncodedBits TRSEncodedBits;
            #endregion;
        }
        #endregion;
    }
}
