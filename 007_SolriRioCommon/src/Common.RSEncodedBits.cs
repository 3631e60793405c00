/*
 * Treats a bit array as a store of packed fields, each given by a start offset and a bit length,
 * and reads or writes typed values in those fields. Every typed accessor goes through BitConverter
 * bytes: Encode spreads each byte over up to eight bits, least significant bit at the lowest
 * index, and Decode rebuilds bytes from the same positions, so a value written and read with the
 * same offset and length round-trips. Booleans ride on the integer path, and the public get_/set_
 * pairs only forward to the internal methods.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi.Units;

namespace SolriRio.Common
{
    [TUnitName("SolriRio.Common.RSEncodedBits")]
    public partial class TRSEncodedBits : TBits
    {
        internal float GetAsFloat(int Offset, int Len)
        {
            float Result = BitConverter.ToSingle(Decode(Offset, Len, 4), 0);
            return Result;
        }
        
        internal int GetAsInteger(int Offset, int Len)
        {
            // Decode fills exactly 4 bytes; bits beyond Len read as zero and no sign is extended,
            // so -1 written into 12 bits reads back as 4095.
            int Result = BitConverter.ToInt32(Decode(Offset, Len, 4), 0);
            return Result;
        }
        
        internal long GetAsInt64(int Offset, int Len)
        {
            long Result = BitConverter.ToInt64(Decode(Offset, Len, 8), 0);
            return Result;
        }

        internal double GetAsDouble(int Offset, int Len)
        {
            double Result = BitConverter.ToDouble(Decode(Offset, Len, 8), 0);
            return Result;
        }
        
        internal bool GetAsBoolean(int Offset, int Len)
        {
            // Any nonzero value in the field is true, and only the first 32 bits of the field are
            // examined; SetAsBoolean writes 1 or 0 through the same integer path.
            bool Result =  get_AsInteger(Offset, Len) != 0;
            return Result;
        }
        
        internal byte GetAsByte(int Offset, int Len)
        {
            // Reads only the first eight bits of the field.
            byte Result = Convert.ToByte(Decode(Offset, Len, 1)[0]);
            return Result;
        }
        
        internal void SetAsFloat(int Offset, int Len, [In] float Value)
        {
            Encode(Offset, Len, BitConverter.GetBytes(Value));
        }
        
        internal void SetAsInteger(int Offset, int Len, [In] int Value)
        {
            Encode(Offset, Len, BitConverter.GetBytes(Value));
        }

        internal void SetAsInt64(int Offset, int Len, [In] long Value)
        {
            Encode(Offset, Len, BitConverter.GetBytes(Value));
        }

        /// <summary>
        /// Characters follow index order, so the lowest bit comes first: the value 6 stored in
        /// three bits (false, true, true from Offset) yields "011".
        /// </summary>
        internal string GetAsBitString(int Offset, int Len)
        {
            string Result = "";
            int i;
            int stop = Offset + Len - 1;
            for (i = Offset; i <= stop; i += 1) {
                if (base[i])
                    Result = Result + "1";
                else
                    Result = Result + "0";
            }
            return Result;
        }
        
        internal void SetAsBitString(int Offset, int Len, [In] string Value)
        {
            int I = 1;
            int i;
            int stop = Offset + Len - 1;
            for (i = Offset; i <= stop; i += 1) {
                if (I > (Value != null ? Value.Length : 0))
                    base[i] = false;
                else if (Value[I - 1] == '1')
                    base[i] = true;
                else if (Value[I - 1] == '0')
                    base[i] = false;
                else
                    throw new Exception("Invalid Bit String Input");
                I += 1;
            }
        }
        
        internal void SetAsDouble(int Offset, int Len, [In] double Value)
        {
            Encode(Offset, Len, BitConverter.GetBytes(Value));
        }
        
        internal void SetAsBoolean(int Offset, int Len, [In] bool Value)
        {
            if (Value)
                set_AsInteger(Offset, Len, 1);
            else
                set_AsInteger(Offset, Len, 0);
        }
        
        internal void SetAsByte(int Offset, int Len, [In] byte Value)
        {
            Encode(Offset, Len, Value);
        }
        
        public virtual void Assign(TBits Source)
        {
            // Resizing first makes the copy loop below cover exactly the source's bits.
            base.Size = Source.Size;
            int i = 0;
            int stop = base.Size - 1;
            for (i = i; i <= stop; i += 1)
                base[i] = Source[i];
        }
        
        public TRSEncodedBits()
        {
        }

        public TRSEncodedBits Clone()
        {
            // Needs a public parameterless constructor on the runtime type; Assign then copies
            // size and bits.
            TRSEncodedBits Result = (TRSEncodedBits) Activator.CreateInstance(GetType());
            Result.Assign(this);
            return Result;
        }

        /// <summary>
        /// Bits are read from the top of the field down and shifted in, so the bit at Offset
        /// becomes the least significant: with true, false, false from Offset the result is 1. Only
        /// eight bits fit, so for Len above 8 the loop stops after the eight highest positions.
        /// </summary>
        public byte Decode(int Offset, int Len)
        {
            int i;
            byte Result = 0;
            int Count = 0;
            int stop = Offset + Len - 1;
            for (i = stop; i >= Offset; i -= 1) {
                if (base[i]) {
                    Result = (byte) ((Result << 1) + 1);
                } else {
                    Result = (byte) (Result << 1);
                }
                Count += 1;
                if (Count >= 8)
                    break;
            }
            return Result;
        }

        public byte[] Decode(int Offset, int Len, int Size)
        {
            // The new array starts zeroed, so bytes past the end of a short field stay 0.
            byte[] Result = new byte[Size < 0 ? 0 : Size];
            Decode(Offset, Len, Result);
            return Result;
        }
        
        public virtual byte[] Decode(int Offset, int Len, byte[] Value)
        {
            int J = Offset;
            int I = 0;
            int Remaining = Len;
            while (J <= Offset + Len - 1) {
                if (Remaining < 8) {
                    Value[I] = Decode(J, Remaining);
                } else {
                    Value[I] = Decode(J, 8);
                }
                Remaining -= 8;
                J += 8;
                I += 1;
                if (I == (Value != null ? Value.Length : 0))
                    break;
            }
            return Value;
        }
        
        /// <summary>
        /// Each byte takes up to eight of the Len bits; once Len is spent, later bytes get a
        /// nonpositive length and write nothing. If Len outlasts the bytes, the second loop writes
        /// zero bytes over the rest, so a 40-bit field holding an int ends in 8 cleared bits.
        /// Example: 0x0ABC as an int into 12 bits writes 0xBC to the first eight bits and 0x0A to
        /// the next four.
        /// </summary>
        public virtual void Encode(int Offset, int Len, byte[] Value)
        {
            int i;
            int stop = (Value != null ? Value.Length : 0) - 1;
            for (i = 0; i <= stop; i += 1) {
                if (Len > 8) {
                    Encode(Offset, 8, Value[i]);
                } else {
                    Encode(Offset, Len, Value[i]);
                }
                Len -= 8;
                Offset += 8;
            }
            i = 0;
            if (Len > 0) {
                do {
                    if (Len > 8) {
                        Encode(Offset, 8, (byte) i);
                    } else {
                        Encode(Offset, Len, (byte) i);
                    }
                    Len -= 8;
                    Offset += 8;
                } while (Len > 0);
            }
        }

        public void Encode(int Offset, int Len, byte Value)
        {
            int I = 0;
            int i;
            int stop = Offset + Len - 1;
            for (i = Offset; i <= stop; i += 1) {
                base[i] = (Value << (int) unchecked(((uint)32) - ((uint)I) - 1U) >> 31) != 0;
                I += 1;
            }
        }
        
        /// <summary>
        /// Counts over the whole Size, not a single field.
        /// </summary>
        public int NumberOfOnes()
        {
            int i;
            int Result = 0;
            int stop = base.Size - 1;
            for (i = 0; i <= stop; i += 1) {
                if (base[i])
                    Result += 1;
            }
            return Result;
        }
        
        public int NumberOfZeros()
        {
            int i;
            int Result = 0;
            int stop = base.Size - 1;
            for (i = 0; i <= stop; i += 1) {
                if (!base[i])
                    Result += 1;
            }
            return Result;
        }
        
        public virtual string ToBitString()
        {
            string Result = get_AsBitString(0, base.Size);
            return Result;
        }

        public override string ToString()
        {
            string Result = ToBitString();
            return Result;
        }
        
        [Browsable(false), IndexerName("AsBoolean")]
        public bool this[int Offset, int Len] {
            get {
                bool Result = GetAsBoolean(Offset, Len);
                return Result;
            }
            [param: In]
            set {
                SetAsBoolean(Offset, Len, value);
            }
        }
        
        public byte get_AsByte(int Offset, int Len)
        {
            byte Result = GetAsByte(Offset, Len);
            return Result;
        }
        
        public void set_AsByte(int Offset, int Len, [In] byte Value)
        {
            SetAsByte(Offset, Len, Value);
        }

        public double get_AsDouble(int Offset, int Len)
        {
            double Result = GetAsDouble(Offset, Len);
            return Result;
        }
        
        public void set_AsDouble(int Offset, int Len, [In] double Value)
        {
            SetAsDouble(Offset, Len, Value);
        }
        
        public float get_AsFloat(int Offset, int Len)
        {
            float Result = GetAsFloat(Offset, Len);
            return Result;
        }
        
        public void set_AsFloat(int Offset, int Len, [In] float Value)
        {
            SetAsFloat(Offset, Len, Value);
        }
        
        public int get_AsInteger(int Offset, int Len)
        {
            int Result = GetAsInteger(Offset, Len);
            return Result;
        }
        
        public void set_AsInteger(int Offset, int Len, [In] int Value)
        {
            SetAsInteger(Offset, Len, Value);
        }
        
        public long get_AsInt64(int Offset, int Len)
        {
            long Result = GetAsInt64(Offset, Len);
            return Result;
        }
        
        public void set_AsInt64(int Offset, int Len, [In] long Value)
        {
            SetAsInt64(Offset, Len, Value);
        }
        
        public string get_AsBitString(int Offset, int Len)
        {
            string Result = GetAsBitString(Offset, Len);
            return Result;
        }
        
        public void set_AsBitString(int Offset, int Len, [In] string Value)
        {
            SetAsBitString(Offset, Len, Value);
        }

        public AnsiString get_AsString(int Offset, int Len)
        {
            AnsiString Result = GetAsString(Offset, Len);
            return Result;
        }
        
        public void set_AsString(int Offset, int Len, AnsiString Value)
        {
            SetAsString(Offset, Len, Value);
        }
    }
}
