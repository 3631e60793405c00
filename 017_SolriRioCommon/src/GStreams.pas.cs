using SolriRio.Common.Units;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace SolriRio.Common
{
	/// <summary>  Buffered streams, for implementation of textfiles, but usable also
	/// with binary files.
	/// NOTE: There may be issues using UTF8-encoded text files with format:
	/// WriteBuffer (WriteChar) could behave different from Write(Ch.Charray).
	/// </summary>
	[TUnitNameAttribute("SolriRio.Common.GStreams")]
	public class TGBufferStream : TStream, IDisposable
	{
		/// <summary>
		/// Underlying stream; freed by this class only when a TGTextStream owns it, never by
		/// TGBufferStream itself.
		/// </summary>
		internal TStream FStream;
		
		internal byte[] FBuffer;
		
		/// <summary>
		/// Index of the next byte in FBuffer. -1 means no buffer cycle has started yet; Read and
		/// Write resolve that on first use.
		/// </summary>
		internal int FBufferPtr;
		/// <summary>
		/// One past the last valid byte: bytes actually read in read state, BufferSize in write
		/// state.
		/// </summary>
		internal int FBufferEnd;
		
		internal TBufferState FState;
		
		internal TNotifyEvent FOnFillBuffer;
		internal TNotifyEvent FOnFlushBuffer;
		internal uint FBufferSize;
		
		protected internal bool Disposed_;


		/// <summary>
		/// Offset of the logical position from Stream.Position. In read state the stream is already
		/// past the buffered block, so the result is zero or negative, e.g. Ptr 100 and End 8192
		/// give -8092.
		/// </summary>
		internal int GetBufferPosition()
		{
			switch (State)
			{
				case TBufferState.bsUnknown: 
					return 0;
				
				case TBufferState.bsRead: 
					return checked(BufferPtr - BufferEnd);
				
				case TBufferState.bsWrite: 
					return BufferPtr;
				
				default: 
					throw new EStreamError(SolriRio.Common.Units.GStreams.SInvalidBufferState);
				
			}
		}
		
		/// <summary>
		/// Records the new size after flushing pending output and reallocates FBuffer; buffered
		/// read data is dropped after moving the stream back to the logical position.
		/// </summary>
		internal void SetBufferSize([In] uint Value)
		{
			if (Value != FBufferSize)
			{
				// Zero would make every fill and flush cycle move no data, so it is rejected.
				if (Value == 0)
					throw EStreamError.CreateFmt(SolriRio.Common.Units.GStreams.SInvalidBufferSize, new object[]{SysUtils.IntToStr(Value)});
				if (State == TBufferState.bsWrite)
					FlushBuffer();
				else if (State == TBufferState.bsRead)
					FStream.Position = Position;
				FBufferSize = Value;
				FBuffer = new byte[FBufferSize];
				FBufferPtr = -1;
				FBufferEnd = checked((int) FBufferSize);
				FState = TBufferState.bsUnknown;
			}
		}
		
		protected internal override void  SetSize(long NewSize)
		{
			// do nothing
		}
		
		/// <summary>  reads data from the stream BufferSize bytes into buffer.
		/// Buffer should be empty at any time when FillBuffer is called due
		/// to the fact, it is mostly used internally.
		/// Returns number of bytes read. Descendants should set Buffer pointers
		/// here
		/// State should be correctly set in FillBuffer, the descendant should
		/// not set a state before calling inherited.
		/// </summary>
		protected internal virtual int FillBuffer()
		{
			int Result = 0;
			// At end of data nothing is read and the state falls back to bsUnknown so the next
			// Write starts afresh.
			if (!IsEof())
			{
				Result = Stream.Read(ref FBuffer, 0, checked((int) BufferSize));
				FBufferPtr = 0;
				FBufferEnd = Result;
			}
			
			if (Result > 0)
				FState = TBufferState.bsRead;
			else
				FState = TBufferState.bsUnknown;
			
			if (FOnFillBuffer != null)
				FOnFillBuffer(this);
			
			return Result;
		}
		
		/// <summary>  writes the buffered data to the stream and returns whether
		/// all of it was written.
		/// </summary>
		protected internal virtual bool FlushBuffer()
		{
			// In write state BufferPtr is the count of pending bytes, so it is also the write
			// length.
			int DataToWrite = BufferPtr;
			bool Result = Stream.Write(Buffer, DataToWrite) == DataToWrite;
			FBufferPtr = 0;
			FState = TBufferState.bsUnknown;
			if (FOnFlushBuffer != null)
				FOnFlushBuffer(this);
			return Result;
		}
		
		/// <summary>
		/// Starts a write cycle: the whole buffer is free, so writes may fill it up to BufferSize.
		/// </summary>
		protected internal virtual bool PrepareBuffer()
		{
			FBufferPtr = 0;
			FBufferEnd = checked((int) BufferSize);
			return true;
		}
		
		protected internal virtual void  PutBack(byte Ch)
		{
			// Only bytes already consumed from the current buffer can be pushed back; a fresh or
			// empty buffer has nothing before position 0.
			if (FBufferPtr <= 0)
				throw new EStreamError(SolriRio.Common.Units.GStreams.SPutBackOverflow);
			FBufferPtr = checked(FBufferPtr - 1);
			Buffer[BufferPtr] = Ch;
		}
		
		protected internal virtual void  PutBack(char Ch)
		{
			if (FBufferPtr <= 0)
				throw new EStreamError(SolriRio.Common.Units.GStreams.SPutBackOverflow);
			// A char takes two bytes, but only its low byte is stored; the high byte slot keeps
			// what was read there before.
			FBufferPtr = checked(FBufferPtr - 2);
			Buffer[BufferPtr] = (byte) Ch;
		}
		
		protected internal byte[] Buffer
		{
			get
			{
				return FBuffer;
			}
		}
		
		protected internal int BufferPtr
		{
			get
			{
				return FBufferPtr;
			}
		}
		
		protected internal int BufferEnd
		{
			get
			{
				return FBufferEnd;
			}
		}
		
		protected internal int BufferPosition
		{
			get
			{
				return GetBufferPosition();
			}
		}
		
		protected internal TStream Stream
		{
			get
			{
				return FStream;
			}
		}
		
		/// <summary>
		/// Starts with Ptr -1 and state bsUnknown so the first Read or Write decides which cycle
		/// the buffer enters.
		/// </summary>
		public TGBufferStream(TStream Stream)
		{
			FStream = Stream;
			FBufferSize = 8192;
			FBuffer = new byte[FBufferSize];
			FBufferPtr = -1;
			FBufferEnd = checked((int) FBufferSize);
			FState = TBufferState.bsUnknown;
		}
		
		public virtual void  Dispose()
		{
			if (!Disposed_)
			{
				Close();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Pending written bytes are flushed; buffered read data is simply dropped.
		/// </summary>
		public void  Close()
		{
			if (State == TBufferState.bsWrite)
				FlushBuffer();
		}
		
		public override int Read(ref byte[] Buffer, int Offset, int Count)
		{
			// Switching from writing to reading must flush first, or the pending bytes would be
			// lost when the buffer is refilled.
			if (State == TBufferState.bsWrite)
				FlushBuffer();
			if (State == TBufferState.bsUnknown)
				FBufferPtr = BufferEnd;
			int DataRead;
			int Result = 0;
			if (Count > 0)
				do 
				{
					// Refill only when every buffered byte is consumed; a fill returning 0 ends
					// the loop with a short count.
					if (BufferPtr == BufferEnd)
						if (FillBuffer() == 0)
							break;
					DataRead = BufferEnd - BufferPtr;
					if (Count < DataRead)
						DataRead = Count;
					Array.Copy(FBuffer, BufferPtr, Buffer, Offset, DataRead);
					Count = Count - DataRead;
					FBufferPtr = FBufferPtr + DataRead;
					Result = Result + DataRead;
					Offset = Offset + DataRead;
				}
				while (Count > 0);
			return Result;
		}
		public override int Write([In] byte[] Buffer, int Offset, int Count)
		{
			// Switching from reading to writing moves the underlying stream back to the logical
			// position, since it sits past the read-ahead block.
			if (State == TBufferState.bsRead)
			{
				FStream.Position = Position;
				FState = TBufferState.bsUnknown;
			}
			if (State == TBufferState.bsUnknown)
				PrepareBuffer();
			int DataPut;
			int Result = 0;
			if (Count > 0)
				do 
				{
					DataPut = BufferEnd - BufferPtr;
					if (Count < DataPut)
						DataPut = Count;
					Array.Copy(Buffer, Offset, FBuffer, BufferPtr, DataPut);
					Count = Count - DataPut;
					FBufferPtr = FBufferPtr + DataPut;
					Result = Result + DataPut;
					Offset = Offset + DataPut;
					// A full buffer is flushed at once; a failed flush stops the loop and returns
					// only what was accepted.
					if (BufferPtr == BufferEnd)
						if (!FlushBuffer())
							break;
				}
				while (Count > 0);
			// Only a buffer holding unflushed bytes counts as write state, so Close and Read know
			// to flush it.
			if (BufferPtr != 0)
				FState = TBufferState.bsWrite;
			return Result;
		}
		
		public override long Seek([In] long Offset, TSeekOrigin Origin)
		{
			long CalcOffset;
			int CurrentPos;
			
			long NewPos = Stream.Position + BufferPosition;
			// Logical position = stream position plus buffer offset; the checked cast throws for
			// positions above int range.
			CurrentPos = checked((int) (NewPos));
			
			switch (Origin)
			{
				
				case TSeekOrigin.soBeginning: 
					CalcOffset = Offset;
					break;
				
				case TSeekOrigin.soCurrent: 
					CalcOffset = Stream.Position + BufferPosition + Offset;
					break;
				
				case TSeekOrigin.soEnd: 
					// Offset is added, so a negative value seeks backwards from the end.
					CalcOffset = Stream.Size + Offset;
					break;
				
				default: 
					throw EStreamError.CreateFmt(SolriRio.Common.Units.GStreams.SInvalidOrigin, new object[]{(object) Origin});
				
			}
			
			// Seeking to the current position keeps the buffer; any other target drops it and
			// restarts at Ptr -1.
			if (CalcOffset != CurrentPos)
			{
				if (State == TBufferState.bsWrite && !FlushBuffer())
					throw new EStreamError(SolriRio.Common.Units.GStreams.SSeekError);
				Stream.Position = CalcOffset;
				FBufferPtr = -1;
				FState = TBufferState.bsUnknown;
			}
			
			return CalcOffset;
		}

		public bool IsEof()
		{
			// End of data requires both an exhausted buffer and an underlying stream at its end.
			return (BufferPtr == BufferEnd) && (Stream.Position == Stream.Size);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnFillBuffer()
		{
			return FOnFillBuffer;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void  set_OnFillBuffer(TNotifyEvent Value)
		{
			FOnFillBuffer = Value;
		}
		[System.ComponentModel.Browsable(false)]
		public event TNotifyEvent OnFillBuffer
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnFillBuffer(value);
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnFillBuffer() == value)
					set_OnFillBuffer(null);
			}
			
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnFlushBuffer()
		{
			return FOnFlushBuffer;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void  set_OnFlushBuffer(TNotifyEvent Value)
		{
			FOnFlushBuffer = Value;
		}
		[System.ComponentModel.Browsable(false)]
		public event TNotifyEvent OnFlushBuffer
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnFlushBuffer(value);
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnFlushBuffer() == value)
					set_OnFlushBuffer(null);
			}
			
		}
		
		[System.ComponentModel.Browsable(false)]
		public TBufferState State
		{
			get
			{
				return FState;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public uint BufferSize
		{
			get
			{
				return FBufferSize;
			}
			
			[param: In]
			set
			{
				SetBufferSize(value);
			}
		}
		
		static TGBufferStream()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GStreams).TypeHandle);
		}
	}
	
	[TUnitNameAttribute("SolriRio.Common.GStreams")]
	public class TGTextStream : TGBufferStream
	{
		internal bool FOwnStream;
		
		internal bool FPreambleStreamed;
		
		internal string FDelimiters;
		
		internal void SetDelimiters([In] string Value)
		{
			if (!SysUtils.SameStr(FDelimiters, Value))
			{
				FDelimiters = Value;
				// A space is always kept among the delimiters, so tokens never run across spaces.
				if (Borland.Delphi.Units.System.Pos(@" ", FDelimiters) == 0)
					FDelimiters = FDelimiters + @" ";
			}
		}
		
		protected internal virtual void  FreeStream()
		{
			// free only instances of TFileStream if created by TGTextStream constructor
			if (OwnStream)
			{
				FStream.Free();
				FStream = null;
			}
		}
		
		/// <summary>  determine if buffer includes a preamble and skip, if necessary.
		/// See overridden FillBuffer for further actions.
		/// </summary>
		protected internal override int FillBuffer()
		{
			int Result = base.FillBuffer();
			// The preamble is skipped once, on the first fill that returns data; later fills leave
			// the pointer alone.
			if (Result > 0 && !PreambleStreamed)
			{
				FBufferPtr = FBufferPtr + PreambleSize();
				PreambleStreamed = true;
			}
			return Result;
		}
		
		/// <summary>
		/// Base text streams have no preamble; descendants return their header length.
		/// </summary>
		protected internal virtual int PreambleSize()
		{
			return new byte[] { }.Length;
		}
		
		/// <summary>  gets or sets whether object should free the associated TStream
		/// object.
		/// </summary>
		protected internal bool OwnStream
		{
			get
			{
				return FOwnStream;
			}
			
			set
			{
				FOwnStream = value;
			}
			
		}
		
		/// <summary>  gets or sets whether stream header/preamble was read.
		/// If this is false, the header is skipped on next read cycle.
		/// </summary>
		protected internal bool PreambleStreamed
		{
			get
			{
				return FPreambleStreamed;
			}
			
			set
			{
				FPreambleStreamed = value;
			}
			
		}
		public TGTextStream(TStream Stream):base(Stream)
		{
			FDelimiters = SolriRio.Common.Units.GStreams.WhiteSpaceDelimiters;
		}
		
		
		
		/// <summary>
		/// A stream opened from a file name is owned and freed on Dispose.
		/// </summary>
		public TGTextStream([In] string Filename, ushort Mode):base(new TFileStream(Filename, Mode))
		{
			FDelimiters = SolriRio.Common.Units.GStreams.WhiteSpaceDelimiters;
			FOwnStream = true;
		}
		
		
		
		public override void  Dispose()
		{
			if (!Disposed_)
			{
				// Base Dispose flushes pending output before the owned stream is freed.
				base.Dispose();
				FreeStream();
				Disposed_ = true;
			}
		}
		
		/// <summary>  reads all chars from just after the current read position up to the
		/// first non-space char, or 0 if there are no non-space chars after
		/// the current position. The character at the current read position
		/// is ignored an therefore not returned.
		/// </summary>
		public void  SkipSpaces()
		{
			char ch = '\x0000';
			while (GetChar(ref ch))
			{
				// Every char with code 32 or less counts as a space, including CR, LF and tab.
				if (ch > 32)
				{
					PutBack(ch);
					return ;
				}
			}
		}
		
		/// <summary>  same as SkipSpaces, but skips only to the next EOL and returns
		/// whether an EOL has been passed/is the current position
		/// </summary>
		public virtual bool SkipInLineSpaces()
		{
			bool ForwardedToNextLine = false;
			
			char ch = '\x0000';
			while (GetChar(ref ch))
			{
				if (ch > 32)
				{
					PutBack(ch);
					return ForwardedToNextLine;
				}
				else if (ch == '\r')
				{
					ForwardedToNextLine = true;
					if (!GetChar(ref ch))
						;
					else if (ch == '\n')
						;
					else
						PutBack(ch);
					return ForwardedToNextLine;
				}
				else if (ch == '\n')
				{
					ForwardedToNextLine = true;
					return ForwardedToNextLine;
				}
			}
			return ForwardedToNextLine;
		}
		
		public virtual char GetChar()
		{
			char Result = (char) (0);
			// Reads two bytes; at end of data the result stays 0, which GetChar(ref) treats as no
			// character.
			Read(ref Result, 2);
			return Result;
		}
		
		public virtual bool GetChar(ref char AChar)
		{
			AChar = GetChar();
			// A real NUL char in the data is indistinguishable from end of data and stops all
			// readers.
			return AChar != 0;
		}
		
		/// <summary>  reads an integer after skipping all spaces up to the next character
		/// with value greater than space
		/// </summary>
		public int GetInteger()
		{
			SkipSpaces();
			// StrToInt raises on an empty or non-numeric token.
			return SysUtils.StrToInt(GetToken());
		}
		
		[return:Extended]
		public double GetFloat()
		{
			SkipSpaces();
			return SysUtils.StrToFloat(GetToken());
		}
		
		/// <summary>  reads a token limited by any char passed in Delimiters.
		/// By default, Delimiters contains <space>
		/// </summary>
		public string GetToken()
		{
			char ch = (char) (0);
			string Result = "";
			while (GetChar(ref ch))
			{
				// The delimiter ending the token is pushed back, so the next read sees it again.
				if (Borland.Delphi.Units.System.Pos(ch.ToString(), Delimiters) > 0)
				{
					PutBack(ch);
					break;
				}
				
				Result = Result + ch.ToString();
			}
			return Result;
		}
		
		/// <summary>  reads a token limited by the characters in Delimiters.
		/// Optionally restores old delimiters after this
		/// </summary>
		public string GetToken([In] string Delimiters, bool RestoreOld)
		{
			string Result, OldDelimiters = default(string);
			if (RestoreOld)
				OldDelimiters = this.Delimiters;
			this.Delimiters = Delimiters;
			Result = GetToken();
			// The restore writes the field directly, bypassing the forced space.
			if (RestoreOld)
				FDelimiters = OldDelimiters;
			return Result;
		}
		
		/// <summary>  reads everything up to / but excluding the next EOL char
		/// EOL chars are one of \n or \r (or both in this order)
		/// </summary>
		public virtual string GetLine()
		{
			char ch = (char) (0);
			string Result = "";
			while (GetChar(ref ch) && !(ch == '\n' || ch == '\r'))
				Result = Result + ch.ToString();
			// After a CR, a following LF is consumed as part of the same line end.
			if (ch == '\r' && GetChar(ref ch) && ch != '\n')
				PutBack(ch);
			return Result;
		}
		
		public TGTextStream Put(AnsiChar Ch)
		{
			return Put(Ch.ToString());
		}
		
		public TGTextStream Put(char WCh)
		{
			return Put(WCh.ToString());
		}
		
		public TGTextStream Put(int Int)
		{
			return Put(SysUtils.IntToStr(Int));
		}
		
		public TGTextStream Put([Extended] double Flt)
		{
			return Put(SysUtils.FloatToStr(Flt));
		}
		
		public TGTextStream Put([In] string Str)
		{
			int Counter;
			Counter = 0;
			if ((Str != null?Str.Length:0) > Counter)
			do 
			{
				WriteBuffer(Str[Counter]);
			} while (++Counter < (Str != null?Str.Length:0));
			return this;
		}
		
		/// <summary>  writes line and adds EOL.
		/// This should always use PutEOL, not a fixed CR/LF/CRLF char
		/// </summary>
		public virtual TGTextStream PutLine([In] string Str)
		{
			Put(Str);
			return PutEOL();
		}
		
		public TGTextStream PutSpace()
		{
			return Put(' ');
		}
		
		public TGTextStream PutTab()
		{
			return Put('\x0009');
		}
		
		/// <summary>
		/// Always writes CR LF, whatever the platform.
		/// </summary>
		public virtual TGTextStream PutEOL()
		{
			Put('\r');
			return Put('\n');
		}
		
		/// <summary>  writes the arguments, separated by a space unless the
		/// argument is of variant type 22
		/// </summary>
		public void  WriteArgs(params object[] Args)
		{
			int i;
			for (i = 0; i <= (Args != null ? Args.Length : 0) - 1; i++)
			{
				// Each argument is converted to its string form before writing.
				Put(Convert.ToString(Args[i]));
				if (i < (Args != null ? Args.Length : 0) - 1)
					if (!Variants.VarIsType(Args[i], 22))
						PutSpace();
			}
		}
		
		public void  WriteLn(params object[] Args)
		{
			WriteArgs(Args);
			PutEOL();
		}
		
		public void  Format([In] string Fmt, params object[] Args)
		{
			Put(SysUtils.Format(Fmt, Args));
		}
		
		public void  FormatLn([In] string Fmt, params object[] Args)
		{
			Put(SysUtils.Format(Fmt, Args));
			PutEOL();
		}
		
		[System.ComponentModel.Browsable(false)]
		public string Delimiters
		{
			get
			{
				return FDelimiters;
			}
			
			[param: In]
			set
			{
				SetDelimiters(value);
			}
		}
		
		static TGTextStream()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.GStreams).TypeHandle);
		}
	}
}
