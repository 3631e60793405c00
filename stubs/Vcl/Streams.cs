// Stand-in for Borland's unit Classes, part 3 (namespace Borland.Vcl): the TStream family and the
// filer (TFiler/TReader/TWriter) that components stream their extra properties through.
// Written from the callers in this project; not Borland's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using Borland.Delphi;

namespace Borland.Vcl
{
    public enum TSeekOrigin { soBeginning, soCurrent, soEnd }
    public class EStreamError : Exception
    {
        public EStreamError(string Msg) : base(Msg) { }
    }
    public class EFOpenError : EStreamError { public EFOpenError(string Msg) : base(Msg) { } }
    public class EReadError : EStreamError { public EReadError(string Msg) : base(Msg) { } }
    public class EWriteError : EStreamError { public EWriteError(string Msg) : base(Msg) { } }

    /// <summary>A stream of bytes: descendants read, write and seek.</summary>
    public abstract class TStream : MarshalByRefObject
    {
        public class __n1c0dd6dac780f440f92f6aac : __na21253d601aa31a4612b438b
        {
            public static readonly __n1c0dd6dac780f440f92f6aac __nb235c1e93c71e7796b98d39c = new __n1c0dd6dac780f440f92f6aac();
            public __n1c0dd6dac780f440f92f6aac() { FInstanceTypeHandle = typeof(TStream).TypeHandle; }
        }
        public abstract int Read(ref byte[] Buffer, int Offset, int Count);
        public abstract int Write(byte[] Buffer, int Offset, int Count);
        public abstract long Seek(long Offset, TSeekOrigin Origin);
        protected internal virtual void SetSize(long NewSize) { }

        public int Read(ref byte[] Buffer, int Count) => Read(ref Buffer, 0, Count);
        public int Read(ref AnsiChar Value, int Count)
        {
            var b = new byte[1];
            int n = Read(ref b, 0, 1);
            if (n == 1) Value = (AnsiChar)b[0];
            return n;
        }
        public int Write(byte[] Buffer, int Count) => Write(Buffer, 0, Count);
        /// <summary>A char is written as its one ANSI byte.</summary>
        public int Write(char Value) => Write(Encoding.Default.GetBytes(new[] { Value }), 0, 1);
        public void ReadBuffer(ref byte[] Buffer, int Count) { if (Read(ref Buffer, 0, Count) != Count) throw new EReadError(Units.RTLConsts.SReadError); }
        public void WriteBuffer(byte[] Buffer, int Count) { if (Write(Buffer, 0, Count) != Count) throw new EWriteError(Units.RTLConsts.SWriteError); }
        public void WriteBuffer(AnsiChar Value, int Count) => WriteBuffer(new[] { (byte)Value }, 1);
        public void WriteBuffer(char Value) => WriteBuffer(Encoding.Default.GetBytes(new[] { Value }), 1);
        /// <summary>A char with Count 2: its two bytes, low first.</summary>
        public void WriteBuffer(char Value, int Count) => WriteBuffer(BitConverter.GetBytes(Value), Count);

        public long Position { get => Seek(0, TSeekOrigin.soCurrent); set => Seek(value, TSeekOrigin.soBeginning); }
        public long Size
        {
            get { long p = Seek(0, TSeekOrigin.soCurrent), s = Seek(0, TSeekOrigin.soEnd); Seek(p, TSeekOrigin.soBeginning); return s; }
            set => SetSize(value);
        }
        public void Free() => TObjectHelper.Free(this);
    }

    /// <summary>A TStream over a .NET stream.</summary>
    public class TCLRStreamWrapper : TStream, IDisposable
    {
        protected internal Stream Handle;
        public TCLRStreamWrapper(Stream AHandle) { Handle = AHandle; }
        public override int Read(ref byte[] Buffer, int Offset, int Count)
        {
            if (Buffer == null || Buffer.Length < Offset + Count) Array.Resize(ref Buffer, Offset + Count);
            return Handle.Read(Buffer, Offset, Count);
        }
        public override int Write(byte[] Buffer, int Offset, int Count) { if (Count < 1) return 0; Handle.Write(Buffer, Offset, Count); return Count; }
        public override long Seek(long Offset, TSeekOrigin Origin) => Handle.Seek(Offset, (SeekOrigin)(int)Origin);
        protected internal override void SetSize(long NewSize) => Handle.SetLength(NewSize);
        public virtual void Dispose() => Handle.Dispose();
    }

    /// <summary>A stream in memory.</summary>
    public class TMemoryStream : TCLRStreamWrapper
    {
        public TMemoryStream() : base(new MemoryStream()) { }
        public byte[] Memory => ((MemoryStream)Handle).ToArray();
    }

    /// <summary>A file: Mode 0xFFFF (fmCreate) creates it, else the low bits open it to read, write or both.</summary>
    public class TFileStream : TCLRStreamWrapper
    {
        public string FileName;
        public TFileStream(string FileName, ushort Mode) : base(Open(FileName, Mode)) { this.FileName = FileName; }
        static Stream Open(string name, ushort mode)
        {
            // Only IOException becomes EFOpenError, and that includes a failed create, where
            // Delphi's TFileStream raises EFCreateError; an access-denied failure in .NET is an
            // UnauthorizedAccessException, which is not caught here and passes through unchanged.
            try
            {
                if (mode == 0xFFFF) return new FileStream(name, FileMode.Create, FileAccess.ReadWrite);
                var access = (mode & 3) == 1 ? FileAccess.Write : (mode & 3) == 2 ? FileAccess.ReadWrite : FileAccess.Read;
                // The share bits of Mode are ignored and every opened file allows shared reading
                // and writing, whereas Delphi's TFileStream passes them on as the file's share
                // mode.
                return new FileStream(name, FileMode.Open, access, FileShare.ReadWrite);
            }
            catch (IOException e) { throw new EFOpenError(Units.SysUtils.Format(Units.RTLConsts.SFOpenErrorEx, new object[] { Path.GetFullPath(name), e.Message })); }
        }
    }

    /// <summary>A stream over a string's ANSI bytes.</summary>
    public class TStringStream : TMemoryStream
    {
        public class __ndbc36f923f84ebfc38e34473 : __na21253d601aa31a4612b438b
        {
            public static readonly __ndbc36f923f84ebfc38e34473 __nb235c1e93c71e7796b98d39c = new __ndbc36f923f84ebfc38e34473();
            public __ndbc36f923f84ebfc38e34473() { FInstanceTypeHandle = typeof(TStringStream).TypeHandle; }
        }
        public TStringStream(string AString) { var b = Encoding.Default.GetBytes(AString ?? ""); WriteBuffer(b, b.Length); Position = 0; }
        public string DataString => Encoding.Default.GetString(Memory);
        public void WriteString(string AString) { var b = Encoding.Default.GetBytes(AString ?? ""); WriteBuffer(b, b.Length); }
    }

    public delegate void TReaderProc(TReader Reader);
    public delegate void TWriterProc(TWriter Writer);

    /// <summary>Reads or writes a component's values on a stream.</summary>
    public abstract class TFiler : MarshalByRefObject
    {
        protected internal readonly TStream Stream;
        protected TFiler(TStream Stream) { this.Stream = Stream; }
        /// <summary>An extra property the object streams itself: ReadData reads it, WriteData writes it when HasData.</summary>
        public abstract void DefineProperty(string Name, TReaderProc ReadData, TWriterProc WriteData, bool HasData);
        // value tags on the stream
        internal const byte vaNull = 0, vaList = 1, vaInt = 2, vaString = 3, vaIdent = 7;
    }

    /// <summary>Writes values as tagged items: integers, strings, identifiers, lists, components.</summary>
    public class TWriter : TFiler
    {
        public TWriter(TStream Stream) : base(Stream) { }
        void Tag(byte t) => Stream.WriteBuffer(new[] { t }, 1);
        void Raw(string s) { var b = Encoding.UTF8.GetBytes(s ?? ""); Stream.WriteBuffer(BitConverter.GetBytes(b.Length), 4); Stream.WriteBuffer(b, b.Length); }
        /// <summary>
        /// The layout is this stub's own: an integer is tag 2 followed by four bytes, and strings
        /// and identifiers carry a four-byte length and UTF-8 bytes, so Delphi's TReader cannot
        /// read it, since its binary format sizes integers as vaInt8, vaInt16 or vaInt32 and gives
        /// identifiers a one-byte length.
        /// </summary>
        public void WriteInteger(int Value) { Tag(vaInt); Stream.WriteBuffer(BitConverter.GetBytes(Value), 4); }
        /// <summary>
        /// Values outside the int range are truncated here, while Delphi's Int64 overload writes
        /// them as vaInt64.
        /// </summary>
        public void WriteInteger(long Value) => WriteInteger((int)Value);
        public void WriteString(string Value) { Tag(vaString); Raw(Value); }
        public void WriteIdent(string Ident) { Tag(vaIdent); Raw(Ident); }
        public void WriteListBegin() => Tag(vaList);
        public void WriteListEnd() => Tag(vaNull);
        public override void DefineProperty(string Name, TReaderProc ReadData, TWriterProc WriteData, bool HasData)
        {
            if (!HasData || WriteData == null) return;
            WriteIdent(Name);
            WriteData(this);
        }
        /// <summary>Writes the component's class and name, then the properties it defines itself.</summary>
        public void WriteComponent(Component Instance)
        {
            // Only the class name, the name and what DefineProperties adds are written; Delphi's
            // WriteComponent also writes the published properties and the child components.
            WriteString(Instance.GetType().Name);
            WriteString(TComponentHelper.GetName(Instance));
            Virtuals.Call(Instance, "DefineProperties", new object[] { this }, out _);
            WriteListEnd();
        }
    }

    /// <summary>Reads back what TWriter wrote.</summary>
    public class TReader : TFiler
    {
        public TReader(TStream Stream) : base(Stream) { }
        byte Peek() { var b = new byte[1]; if (Stream.Read(ref b, 0, 1) != 1) return vaNull; Stream.Position -= 1; return b[0]; }
        byte Next() { var b = new byte[1]; Stream.ReadBuffer(ref b, 1); return b[0]; }
        void Expect(byte t) { if (Next() != t) throw new EReadError(Units.RTLConsts.SInvalidPropertyValue); }
        byte[] Bytes(int n) { var b = new byte[n]; Stream.ReadBuffer(ref b, n); return b; }
        string Raw() => Encoding.UTF8.GetString(Bytes(BitConverter.ToInt32(Bytes(4), 0)));
        public int ReadInteger() { Expect(vaInt); return BitConverter.ToInt32(Bytes(4), 0); }
        public string ReadString() { Expect(vaString); return Raw(); }
        public string ReadIdent() { Expect(vaIdent); return Raw(); }
        public void ReadListBegin() => Expect(vaList);
        public void ReadListEnd() => Expect(vaNull);
        public bool EndOfList() => Peek() == vaNull;
        public override void DefineProperty(string Name, TReaderProc ReadData, TWriterProc WriteData, bool HasData)
        {
            if (ReadData == null || Peek() != vaIdent) return;
            long p = Stream.Position;
            if (string.Equals(ReadIdent(), Name, StringComparison.OrdinalIgnoreCase)) ReadData(this);
            else Stream.Position = p;
        }
    }
}
