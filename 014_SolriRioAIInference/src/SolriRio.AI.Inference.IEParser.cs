/*
 * Defines a parse exception that carries a line number and a list of expected items created on
 * demand; its static constructor first runs the IEParser unit's class constructor.
 */
namespace SolriRio.AI.Inference {
using System;
using System.Runtime.CompilerServices;
using SolriRio.Common;
using Borland.Vcl;
using Borland.Delphi;

	[TUnitName("SolriRio.AI.Inference.IEParser")]
	public class EIEParseException : EIEException, IDisposable
	{
		static EIEParseException() {
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.IEParser).TypeHandle);
		}
		internal int FLineNumber;
		internal TStrings FExpected;
		/// <summary>
		/// Creates the list on first access, so Expected never returns null and later calls get the
		/// same list.
		/// </summary>
		internal TStrings GetExpected()
		{
			if (FExpected == null)
				FExpected = new TStringList();
			return FExpected;
		}
	
	
		protected internal bool Disposed_;
        /// <summary>
        /// The Disposed_ flag makes only the first call free the expected list.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
				FExpected.Free();
                Disposed_ = true;
            }
        }

		public EIEParseException() {}

		public EIEParseException(string message) : base(message) {}
		
		public EIEParseException(string message, Exception innerException) : base(message, innerException) {}
		
		[System.ComponentModel.Browsable(false)]
        public TStrings Expected {
			get { return this.GetExpected(); }
		}

		[System.ComponentModel.Browsable(true)]
        public int LineNumber {
			get { return FLineNumber; }
			set { FLineNumber = value; }
		}
	}

} // end namespace SolriRio.AI.Inference
