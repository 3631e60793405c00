using Borland.Delphi;
using Borland.Vcl;
using SolriRio.Common;

namespace SolriRio.AI.Inference
{
	/// <summary>
	/// Base of the rule-language tokenizers (TIEClipsStream is the built one): a text stream that
	/// hands out IStreamTokens one at a time and takes the last one back. The parser reads its
	/// Stream through it, and the engine reads its InputStream and named routers through it.
	/// </summary>
	[TUnitName("SolriRio.AI.Inference.IEParser")]
	public abstract class TIETokenizerStream : TGTextStream
	{
		public TIETokenizerStream(TStream Stream) : base(Stream) { }

		public TIETokenizerStream(string Filename, ushort Mode) : base(Filename, Mode) { }

		/// <summary>Drops the tokens read ahead.</summary>
		public abstract void Clear();

		/// <summary>Skips the rest of the current line.</summary>
		public abstract void DiscardUntilEOL();

		/// <summary>Skips to the end of the construct being read, so parsing can go on after an error.</summary>
		public abstract void MoveToNextConstruct();

		/// <summary>The next token; at the end of the text a token of DataType 0.</summary>
		public abstract IStreamToken NextToken();

		/// <summary>Gives back the token NextToken returned last.</summary>
		public abstract void PutBackToken(IStreamToken Token);

		/// <summary>The first word of the next bracketed construct, without reading it.</summary>
		public abstract string Head();
	}
}
