using System;
using Borland.Delphi;

namespace SolriRio.Common
{

	/// TStreamTokenType 
	/// <summary>
	/// Defines a token type.
	/// </summary>
	[TUnitName("SolriRio.Common.GStreams")]
	public enum TStreamTokenType : byte
	{
		/// <summary>
		/// EOF encountered when trying to retrieve a token.
		/// </summary>
		sttNone,

		/// <summary>
		/// Parser returned an identifier.
		/// </summary>
		sttAtom,

		/// <summary>
		/// Parser returned a string.
		/// </summary>
		sttString,

		/// <summary>
		/// Parser returned an integer.
		/// </summary>
		sttInteger,

		/// <summary>
		/// Parser returned a floating point value, e.g. 3.4E-5.
		/// </summary>
		sttFloat,

		/// <summary>
		/// Parser returned a variable token.
		/// </summary>
		sttVariable
	}

	/// TStreamTokenTypes 
	/// <summary>
	/// Defines a set of token types.
	/// </summary>
	[Serializable]
	[TSetElementType(typeof(TStreamTokenType))]
	[TUnitName("SolriRio.Common.GStreams")]
	[Flags]
	public enum TStreamTokenTypes : byte
	{
		/// <summary>
		/// EOF encountered when trying to retrieve a token.
		/// </summary>
		sttNone = 0x01,

		/// <summary>
		/// Parser returned an identifier.
		/// </summary>
		sttAtom = 0x02,

		/// <summary>
		/// Parser returned a string.
		/// </summary>
		sttString = 0x04,

		/// <summary>
		/// Parser returned an integer.
		/// </summary>
		sttInteger = 0x08,

		/// <summary>
		/// Parser returned a floating point value, e.g. 3.4E-5.
		/// </summary>
		sttFloat = 0x10,

		/// <summary>
		/// Parser returned a variable token.
		/// </summary>
		sttVariable = 0x20
	}

}
