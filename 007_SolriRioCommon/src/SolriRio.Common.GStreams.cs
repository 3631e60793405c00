/*
 * TGBufferStream puts one byte buffer in front of another TStream and records whether it holds
 * read-ahead (bsRead), pending writes (bsWrite) or nothing (bsUnknown). Read and Write switch
 * between these states by flushing pending bytes, or by moving the inner stream back to the
 * logical position. Seek drops the buffer whenever the target differs from the current logical
 * position. TGTextStream reads bytes, tokens, numbers and lines, using PutBack to return one byte
 * of lookahead, and writes text through Put and its helpers. When built from a file name it owns
 * the inner stream; Dispose flushes pending writes before freeing it.
 */
namespace SolriRio.Common {
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using Borland.Delphi;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Text;
    
    
    [TUnitName("SolriRio.Common.GStreams")]
    public partial class TGBufferStream : TStream, IDisposable {
        
        /// <summary>
        /// The inner stream that every fill, flush and reposition goes through. In the code shown,
        /// only TGTextStream.FreeStream frees it, and only when the stream is owned.
        /// </summary>
        internal TStream FStream;
        
        /// <summary>
        /// One working buffer serves both reading and writing; FState tells which kind of bytes it
        /// currently holds.
        /// </summary>
        internal byte[] FBuffer;
        
        /// <summary>
        /// The index of the next byte to read or write in FBuffer; in write state it also counts
        /// the pending bytes. It is set to -1 when the buffer is dropped, together with state
        /// bsUnknown, and Read and Write reset it before use.
        /// </summary>
        internal int FBufferPtr;
        
        /// <summary>
        /// In read state this is the number of valid bytes from the last fill. When writing it is
        /// the buffer size, so the buffer is full once FBufferPtr reaches it.
        /// </summary>
        internal int FBufferEnd;
        
        internal TBufferState FState;
        
        internal TNotifyEvent FOnFillBuffer;
        
        internal TNotifyEvent FOnFlushBuffer;
        
        internal uint FBufferSize;
        
        /// <summary>
        /// Makes Dispose run only once; TGTextStream checks and sets it as well.
        /// </summary>
        protected internal bool Disposed_;
        
        /// <summary>
        /// Returns how far the logical position lies from the inner stream's position. In read
        /// state it is negative, the unread read-ahead: after a fill of 8192 bytes with 100
        /// consumed it gives 100 - 8192 = -8092, so an inner position of 8192 plus this gives 100.
        /// In write state it is the count of pending bytes not yet written.
        /// </summary>
        internal int GetBufferPosition() {
            if ((this.State == TBufferState.bsUnknown)) {
                return 0;
            }
            if ((this.State == TBufferState.bsRead)) {
                return (this.BufferPtr - this.BufferEnd);
            }
            if ((this.State == TBufferState.bsWrite)) {
                return this.BufferPtr;
            }
            throw new EStreamError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GStreams), @SolriRio.Common.Units.GStreams.SInvalidBufferState));
        }
        
        /// <summary>
        /// The buffer is flushed before it is replaced, so pending writes are not lost, and bytes
        /// read ahead are given back by moving the inner stream to the logical position; a size of
        /// 0 is rejected.
        /// </summary>
        internal void SetBufferSize([In] uint Value) {
            if ((Value != this.FBufferSize)) {
                if ((Value == 0)) {
                    throw new EStreamError(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GStreams), @SolriRio.Common.Units.GStreams.SInvalidBufferSize), new object[] { SysUtils.IntToStr(((long)(Value))) }));
                }
                if ((this.State == TBufferState.bsRead)) {
                    this.FStream.Position = this.Position;
                    this.FState = TBufferState.bsUnknown;
                }
                else {
                    this.FlushBuffer();
                }
                this.FBufferSize = Value;
                this.FBuffer = new byte[Value];
                this.FBufferPtr = -1;
            }
        }
        
        /// <summary>
        /// Does nothing, so setting a size through this stream leaves the inner stream's size
        /// unchanged.
        /// </summary>
        protected internal override void SetSize(long NewSize) {
        }
        
        /// <summary>
        /// Overwrites the whole buffer with up to BufferSize bytes from the inner stream's current
        /// position and rewinds the pointer to 0. Any unread bytes are lost, so Read calls it only
        /// once the buffer is used up. An empty read leaves state bsUnknown and returns false,
        /// which ends the Read loop. OnFillBuffer fires in both cases.
        /// </summary>
        protected internal virtual bool FillBuffer() {
            this.FBufferPtr = 0;
            this.FBufferEnd = Stream.Read(ref this.FBuffer, 0, ((int)(this.BufferSize)));
            if ((this.BufferEnd != 0)) {
                this.FState = TBufferState.bsRead;
            }
            else {
                this.FState = TBufferState.bsUnknown;
            }
            if ((this.FOnFillBuffer != null)) {
                this.FOnFillBuffer(this);
            }
            return (this.BufferEnd > 0);
        }
        
        /// <summary>
        /// Writes the first BufferPtr bytes of the buffer and reports whether the inner stream took
        /// all of them. The pointer and state are reset even after a short write, so bytes not
        /// taken are not tried again. OnFlushBuffer fires after the reset.
        /// </summary>
        protected internal virtual bool FlushBuffer() {
            int LBufferPtr = this.BufferPtr;
            int LBytesWritten = Stream.Write(this.Buffer, LBufferPtr);
            bool LSuccess = (LBufferPtr == LBytesWritten);
            this.FBufferPtr = 0;
            this.FState = TBufferState.bsUnknown;
            if ((this.FOnFlushBuffer != null)) {
                this.FOnFlushBuffer(this);
            }
            return LSuccess;
        }
        
        /// <summary>
        /// Steps the pointer back one place and stores Ch there, so the next Read returns it. At
        /// least one byte must already have been consumed from the current buffer; at index 0 or -1
        /// it raises instead. The inner stream is not touched.
        /// </summary>
        protected internal virtual void PutBack(AnsiChar Ch) {
            if ((this.FBufferPtr <= 0)) {
                throw new EStreamError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GStreams), @SolriRio.Common.Units.GStreams.SPutBackOverflow));
            }
            this.FBufferPtr = (this.FBufferPtr - 1);
            this.Buffer[this.BufferPtr] = ((byte)(Ch));
        }
        
        protected internal byte[] Buffer {
            get {
                return this.FBuffer;
            }
        }
        
        protected internal int BufferPtr {
            get {
                return this.FBufferPtr;
            }
        }
        
        protected internal int BufferEnd {
            get {
                return this.FBufferEnd;
            }
        }
        
        protected internal int BufferPosition {
            get {
                return this.GetBufferPosition();
            }
        }
        
        protected internal TStream Stream {
            get {
                return this.FStream;
            }
        }
        
        /// <summary>
        /// Starts in bsUnknown with an 8192-byte buffer; the pointer is -1, so the first Read or
        /// Write resets it. This class does not take ownership of Stream.
        /// </summary>
        public TGBufferStream(TStream Stream) {
            this.FStream = Stream;
            this.FBufferSize = 8192;
            this.FBuffer = new byte[this.FBufferSize];
            this.FBufferPtr = -1;
            this.FBufferEnd = ((int)(this.FBufferSize));
            this.FState = TBufferState.bsUnknown;
        }
        
        /// <summary>
        /// Destroy runs first, then Close flushes any pending writes to the inner stream; later
        /// calls do nothing.
        /// </summary>
        public virtual void Dispose() {
            if ((!this.Disposed_)) {
                this.Destroy();
                this.Close();
                this.Disposed_ = true;
            }
        }
        
        /// <summary>
        /// Delphi's destructor: Dispose runs it once, before closing; descendants free their own parts there.
        /// </summary>
        public virtual void Destroy() {
        }
        
        /// <summary>
        /// Only flushes pending writes, which leaves state bsUnknown; the inner stream is not
        /// closed.
        /// </summary>
        public void Close() {
            if ((this.State == TBufferState.bsWrite)) {
                this.FlushBuffer();
            }
        }
        
        /// <summary>
        /// Pending writes are flushed before reading, so reads see up-to-date data. Outside read
        /// state the buffer holds nothing to read, so the pointer is set to BufferEnd and the loop
        /// refills before copying.
        /// </summary>
        public override int Read(ref byte[] Buffer, int Offset, int Count) {
            if ((this.State == TBufferState.bsWrite)) {
                this.FlushBuffer();
            }
            if ((this.State == TBufferState.bsUnknown)) {
                this.FBufferPtr = this.BufferEnd;
            }
            int LChunk;
            int LOffset = 0;
            // With an 8192-byte buffer and Count 10000 on a fresh stream, the first pass fills and
            // copies 8192 bytes, and the second refills and copies the remaining 1808. If a fill
            // comes back empty the loop stops, and the smaller count actually copied is returned.
            if ((Count > 0)) {
                do {
                    if (((this.BufferPtr == this.BufferEnd) 
                                && !this.FillBuffer())) {
                        break;
                    }
                    LChunk = (this.BufferEnd - this.BufferPtr);
                    if ((Count < LChunk)) {
                        LChunk = Count;
                    }
                    Array.Copy(this.FBuffer, this.BufferPtr, Buffer, Offset, LChunk);
                    Count = (Count - LChunk);
                    this.FBufferPtr = (this.FBufferPtr + LChunk);
                    LOffset = (LOffset + LChunk);
                    Offset = (Offset + LChunk);
                }
                while ((Count > 0));
            }
            return LOffset;
        }
        
        /// <summary>
        /// Coming from read state, the inner stream is moved back to the logical position and the
        /// read-ahead is dropped, so the write lands where the reader stopped.
        /// </summary>
        public override int Write([In] byte[] Buffer, int Offset, int Count) {
            if ((this.State == TBufferState.bsRead)) {
                this.FStream.Position = this.Position;
                this.FState = TBufferState.bsUnknown;
                this.FBufferPtr = 0;
                this.FBufferEnd = ((int)(this.BufferSize));
            }
            else {
                // From bsUnknown the write buffer starts empty, and its end is the full buffer
                // size.
                if ((this.State == TBufferState.bsUnknown)) {
                    this.FBufferPtr = 0;
                    this.FBufferEnd = ((int)(this.BufferSize));
                }
            }
            int LOffset = 0;
            if ((Count > 0)) {
                // With an 8192-byte buffer and Count 10000 from empty, 8192 bytes are copied, the
                // full buffer is flushed and the pointer returns to 0; then 1808 bytes are copied
                // and stay pending. A failed flush stops the loop, but the bytes already copied
                // still count in the result.
                do {
                    int LChunk = (this.BufferEnd - this.BufferPtr);
                    if ((Count < LChunk)) {
                        LChunk = Count;
                    }
                    Array.Copy(Buffer, Offset, this.FBuffer, this.BufferPtr, LChunk);
                    Count = (Count - LChunk);
                    this.FBufferPtr = (this.FBufferPtr + LChunk);
                    LOffset = (LOffset + LChunk);
                    Offset = (Offset + LChunk);
                    if (((this.BufferPtr == this.BufferEnd) 
                                && !this.FlushBuffer())) {
                        break;
                    }
                }
                while ((Count > 0));
            }
            // A write that ends exactly on a flush leaves nothing pending, so the state stays
            // bsUnknown as FlushBuffer set it.
            if ((this.BufferPtr != 0)) {
                this.FState = TBufferState.bsWrite;
            }
            return LOffset;
        }
        
        public override long Seek([In] long Offset, TSeekOrigin Origin) {
            long NewPos;
            // The current logical position. The checked cast raises OverflowException if it
            // exceeds the int range.
            int BufferedPos = checked((int)(this.Stream.Position + this.BufferPosition));
            if ((Origin == TSeekOrigin.soBeginning)) {
                NewPos = Offset;
            }
            else {
                if ((Origin == TSeekOrigin.soCurrent)) {
                    // Counts from the logical position, not the inner one: with the inner stream
                    // at 8192, BufferPosition -8092 and Offset 50, the result is 150.
                    NewPos = (this.Stream.Position + (this.BufferPosition + Offset));
                }
                else {
                    if ((Origin == TSeekOrigin.soEnd)) {
                        // Offset is added to the size, as the inner stream does: a negative Offset
                        // moves back from the end.
                        NewPos = (this.Stream.Size + Offset);
                    }
                    else {
                        throw new EStreamError(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GStreams), @SolriRio.Common.Units.GStreams.SInvalidOrigin), new object[] { Origin }));
                    }
                }
            }
            // Seeking to the current logical position leaves the buffer and state untouched. Any
            // other target flushes pending writes (raising if the flush is short), moves the inner
            // stream and drops the buffer, so the next Read or Write starts fresh.
            if ((NewPos != BufferedPos)) {
                if (((this.State == TBufferState.bsWrite) 
                            && !this.FlushBuffer())) {
                    throw new EStreamError(Borland.Delphi.Units.System.LoadResString(typeof(SolriRio.Common.Units.GStreams), @SolriRio.Common.Units.GStreams.SSeekError));
                }
                this.Stream.Position = NewPos;
                this.FBufferPtr = -1;
                this.FState = TBufferState.bsUnknown;
            }
            return NewPos;
        }
        
        /// <summary>
        /// True when the buffer pointer has reached the buffer end and the inner stream is at its
        /// end.
        /// </summary>
        public bool IsEof() {
            return ((this.BufferPtr == this.BufferEnd) 
                            && (this.Stream.Position == this.Stream.Size));
        }
        
        /// <summary>
        /// Holds a single handler: add replaces any earlier handler instead of combining, and
        /// remove clears it only when given that same handler.
        /// </summary>
        [Browsable(false)]
        public event TNotifyEvent OnFillBuffer {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnFillBuffer(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                if ((this.get_OnFillBuffer() == value)) {
                    this.set_OnFillBuffer(null);
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnFillBuffer() {
            return this.FOnFillBuffer;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnFillBuffer(TNotifyEvent Value) {
            this.FOnFillBuffer = Value;
        }
        
        /// <summary>
        /// Follows the same single-handler rule as OnFillBuffer; it is raised after every flush,
        /// short or not.
        /// </summary>
        [Browsable(false)]
        public event TNotifyEvent OnFlushBuffer {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnFlushBuffer(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                if ((this.get_OnFlushBuffer() == value)) {
                    this.set_OnFlushBuffer(null);
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnFlushBuffer() {
            return this.FOnFlushBuffer;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnFlushBuffer(TNotifyEvent Value) {
            this.FOnFlushBuffer = Value;
        }
        
        [Browsable(false)]
        public TBufferState State {
            get {
                return this.FState;
            }
        }
        
        [Browsable(true)]
        [DefaultValue(8192)]
        public uint BufferSize {
            get {
                return this.FBufferSize;
            }
            set {
                this.SetBufferSize(value);
            }
        }
    }
    
    [TUnitName("SolriRio.Common.GStreams")]
    public partial class TGTextStream : TGBufferStream {
        
        /// <summary>
        /// True only for the file-name constructor; FreeStream then frees the inner stream on
        /// Dispose.
        /// </summary>
        internal bool FOwnStream;
        
        /// <summary>
        /// The characters that end a token in GetToken; SetDelimiters always keeps a space among
        /// them.
        /// </summary>
        internal string FDelimiters;
        
        /// <summary>
        /// Turns one byte into a one-character string using Encoding.Default.
        /// </summary>
        private static string AnsiCharToString(AnsiChar Ch) {
            return Encoding.Default.GetString(new byte[] { ((byte)(Ch)) });
        }
        
        /// <summary>
        /// A changed value gets a space appended when it has none, so a space always ends tokens;
        /// for example ",;" becomes ",; ". Setting an equal string does nothing.
        /// </summary>
        internal void SetDelimiters([In] string Value) {
            if ((string.CompareOrdinal(this.FDelimiters, Value) != 0)) {
                this.FDelimiters = Value;
                if ((Borland.Delphi.Units.System.Pos(@" ", this.FDelimiters) == 0)) {
                    this.FDelimiters = (this.FDelimiters + @" ");
                }
            }
        }
        
        protected internal virtual void FreeStream() {
            if ((this.OwnStream == true)) {
                FStream.Free();
                FStream = null;
            }
        }
        
        protected internal bool OwnStream {
            get {
                return this.FOwnStream;
            }
            set {
                this.FOwnStream = value;
            }
        }
        
        public TGTextStream(TStream Stream) : 
                base(Stream) {
            this.FDelimiters = @SolriRio.Common.Units.GStreams.WhiteSpaceDelimiters;
        }
        
        /// <summary>
        /// Opens Filename with Mode through a new TFileStream, which this object then owns and
        /// frees in Dispose.
        /// </summary>
        public TGTextStream([In] string Filename, ushort Mode) : 
                base(new TFileStream(Filename, Mode)) {
            this.FDelimiters = @SolriRio.Common.Units.GStreams.WhiteSpaceDelimiters;
            this.FOwnStream = true;
        }
        
        /// <summary>
        /// The base Dispose flushes pending writes first, so an owned file receives them before
        /// FreeStream frees it.
        /// </summary>
        public override void Dispose() {
            if ((this.Disposed_ == false)) {
                base.Dispose();
                this.FreeStream();
                this.Disposed_ = true;
            }
        }
        
        /// <summary>
        /// Consumes every byte with code 32 or below, line ends included, and puts the first other
        /// byte back so the next read returns it. At end of data nothing is put back.
        /// </summary>
        public void SkipSpaces() {
            AnsiChar Ch = default(AnsiChar);
            while ((base.Read(ref Ch, 1) == 1)) {
                if (((byte)(Ch) > 32)) {
                    this.PutBack(Ch);
                    break;
                }
            }
        }
        
        /// <summary>
        /// Skips bytes with code 32 or below until a higher byte, which is put back, or one line
        /// end, which is consumed and makes the result true. CR followed by LF counts as one end;
        /// CR followed by anything else leaves that byte for the next read. For example, on "
        /// \r\nX" it consumes the space, CR and LF, returns true, and the next read gives X.
        /// </summary>
        public virtual bool SkipInLineSpaces() {
            bool LCarretReturn = false;
            AnsiChar Ch = default(AnsiChar);
            while ((base.Read(ref Ch, 1) == 1)) {
                if (((byte)(Ch) > 32)) {
                    this.PutBack(Ch);
                    break;
                }
                if ((Ch == (AnsiChar)13)) {
                    LCarretReturn = true;
                    if (((base.Read(ref Ch, 1) != 1) 
                                || (Ch == (AnsiChar)10))) {
                        break;
                    }
                    this.PutBack(Ch);
                    break;
                }
                if ((Ch == (AnsiChar)10)) {
                    LCarretReturn = true;
                    break;
                }
            }
            return LCarretReturn;
        }
        
        /// <summary>
        /// At end of data Read copies nothing and the default value comes back, so the end cannot
        /// be told apart from a zero byte.
        /// </summary>
        public virtual AnsiChar GetChar() {
            AnsiChar Ch = default(AnsiChar);
            base.Read(ref Ch, 1);
            return Ch;
        }
        
        /// <summary>
        /// Leading bytes of code 32 or below are skipped; the token is then converted by StrToInt,
        /// which raises on anything that is not an integer, an empty token included.
        /// </summary>
        public int GetInteger() {
            this.SkipSpaces();
            return SysUtils.StrToInt(this.GetToken());
        }
        
        [return: Extended]
        public double GetFloat() {
            // Skips leading bytes up to code 32, like GetInteger; StrToFloat then converts the
            // token.
            this.SkipSpaces();
            return SysUtils.StrToFloat(this.GetToken());
        }
        
        /// <summary>
        /// Collects bytes until end of data or a byte listed in Delimiters; that byte is put back,
        /// not consumed. Leading delimiters are not skipped, so a call made right at a delimiter
        /// returns an empty string.
        /// </summary>
        public string GetToken() {
            AnsiChar Ch = default(AnsiChar);
            string Result = @"";
            while ((base.Read(ref Ch, 1) == 1)) {
                if ((Borland.Delphi.Units.System.Pos(AnsiCharToString(Ch), this.Delimiters) > 0)) {
                    this.PutBack(Ch);
                    break;
                }
                Result = (Result + AnsiCharToString(Ch));
            }
            return Result;
        }
        
        /// <summary>
        /// The new set passes through SetDelimiters and gains a space. Restoring writes the field
        /// directly, so the old string comes back exactly as it was. With RestoreOld false, the new
        /// set stays in effect.
        /// </summary>
        public string GetToken([In] string Delimiters, bool RestoreOld) {
            string OldDelimiters = null;
            if ((RestoreOld == true)) {
                OldDelimiters = this.Delimiters;
            }
            this.Delimiters = Delimiters;
            string Result = this.GetToken();
            if ((RestoreOld == true)) {
                this.FDelimiters = OldDelimiters;
            }
            return Result;
        }
        
        /// <summary>
        /// Returns the bytes up to a CR or LF and consumes that line end: CR LF counts as one end,
        /// and a byte after a lone CR is put back. For example, "ab\r\ncd" yields "ab" and then
        /// "cd". At end of data the partial line is returned, so an empty result can also mean no
        /// data.
        /// </summary>
        public virtual string GetLine() {
            AnsiChar Ch = default(AnsiChar);
            string Result = @"";
            while (((base.Read(ref Ch, 1) == 1) 
                        && ((Ch != (AnsiChar)10) && (Ch != (AnsiChar)13)))) {
                Result = (Result + AnsiCharToString(Ch));
            }
            if ((((Ch == (AnsiChar)13) && (base.Read(ref Ch, 1) == 1)) 
                        && (Ch != (AnsiChar)10))) {
                this.PutBack(Ch);
            }
            return Result;
        }
        
        public TGTextStream Put(AnsiChar Ch) {
            base.WriteBuffer(Ch, 1);
            return this;
        }
        
        /// <summary>
        /// Writes two bytes for the char, not a single ANSI byte as Put(AnsiChar) does.
        /// </summary>
        public TGTextStream Put(char WCh) {
            base.WriteBuffer(WCh, 2);
            return this;
        }
        
        /// <summary>
        /// The number is turned into text with IntToStr and written through Put(string).
        /// </summary>
        public TGTextStream Put(int Int) {
            this.Put(SysUtils.IntToStr(Int));
            return this;
        }
        
        /// <summary>
        /// FloatToStr makes the text and Put(string) writes it.
        /// </summary>
        public TGTextStream Put([Extended] double Flt) {
            this.Put(SysUtils.FloatToStr(Flt));
            return this;
        }
        
        /// <summary>
        /// A null string writes nothing; otherwise each character goes to WriteBuffer in turn.
        /// </summary>
        public TGTextStream Put([In] string Str) {
            int LLength = 0;
            if ((Str != null)) {
                LLength = Str.Length;
            }
            for (int I = 0; (I < LLength); I = (I + 1)) {
                base.WriteBuffer(Str[I]);
            }
            return this;
        }
        
        public virtual TGTextStream PutLine([In] string Str) {
            this.Put(Str);
            this.PutEOL();
            return this;
        }
        
        public TGTextStream PutSpace() {
            this.Put((AnsiChar)' ');
            return this;
        }
        
        public TGTextStream PutTab() {
            this.Put((AnsiChar)'\t');
            return this;
        }
        
        /// <summary>
        /// The line end is always CR LF, which GetLine and SkipInLineSpaces read back as one end.
        /// </summary>
        public virtual TGTextStream PutEOL() {
            this.Put((AnsiChar)'\r');
            this.Put((AnsiChar)'\n');
            return this;
        }
        
        /// <summary>
        /// Each argument is written as Convert.ToString text, with one space between arguments. No
        /// space follows the last argument, or any argument for which VarIsType(arg, 22) holds; for
        /// example 1, "a", 2 writes "1 a 2".
        /// </summary>
        public void WriteArgs(params object[] Args) {
            Args = (object[])Args.Clone();
            for (int I = 0; (I < Args.Length); I = (I + 1)) {
                this.Put(Convert.ToString(Args[I]));
                if (((I < (Args.Length - 1)) 
                            && !Variants.VarIsType(Args[I], 22))) {
                    this.PutSpace();
                }
            }
        }
        
        public void WriteLn(params object[] Args) {
            Args = (object[])Args.Clone();
            this.WriteArgs(Args);
            this.PutEOL();
        }
        
        /// <summary>
        /// Fmt and Args are formatted by SysUtils.Format and written with no line end; FormatLn
        /// adds CR LF after the same text.
        /// </summary>
        public void Format([In] string Fmt, params object[] Args) {
            Args = (object[])Args.Clone();
            this.Put(SysUtils.Format(Fmt, Args));
        }
        
        public void FormatLn([In] string Fmt, params object[] Args) {
            Args = (object[])Args.Clone();
            this.Put(SysUtils.Format(Fmt, Args));
            this.PutEOL();
        }
        
        [Browsable(true)]
        public string Delimiters {
            get {
                return this.FDelimiters;
            }
            set {
                this.SetDelimiters(value);
            }
        }
    }
    
    [TSetElementType(typeof(Borland.Delphi.AnsiChar))]
    public class TCharSet : Borland.Delphi.TUniqueTypeModifier {
    }
}
