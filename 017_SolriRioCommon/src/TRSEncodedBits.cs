/*
 * Packs integers, floating-point numbers, bytes, booleans and bit strings into arbitrary bit
 * ranges of a TBits set and reads them back. Everything rests on Encode and Decode, which move a
 * byte to and from up to 8 positions with the lowest bit at the lowest position. The array
 * overloads chain bytes in 8-bit chunks. With PreserveSignBit set, integers use sign-magnitude
 * with the sign in the range's last bit, while floats and doubles put the sign in the first bit.
 * Float and double accessors build a custom layout of biased exponent plus fraction. They clear
 * the sign flag while handling the exponent and restore it in a finally block.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio.Common
{
	public partial class TRSEncodedBits : TBits
    {
        /// <summary>
        /// Backing flag for PreserveSignBit; the float and double accessors clear it briefly and
        /// always restore it.
        /// </summary>
        internal bool FPreserveSignBit;

        /// <summary>
        /// Truncates toward zero; the checked cast throws OverflowException when the value is
        /// outside long range.
        /// </summary>
        private static long Trunc(double Value)
        {
            return checked((long)Math.Truncate(Value));
        }

        private static double CheckFloat(double Value)
        {
            if (double.IsNaN(Value) || double.IsInfinity(Value))
            {
                throw new System.OverflowException();
            }
            return Value;
        }

        private static float CheckFloat(float Value)
        {
            if (float.IsNaN(Value) || float.IsInfinity(Value))
            {
                throw new System.OverflowException();
            }
            return Value;
        }

        /// <summary>
        /// Reads an optional sign bit at Offset, then an exponent field of a quarter of the
        /// remaining bits, then the fraction bits to the end of the range. This is the layout
        /// SetAsFloat writes.
        /// </summary>
        internal float GetAsFloat(int Offset, int Len)
        {
            double LMantissa;
            int LCounter;
            int LLen;
            float Result;
            int LSign;
            int LExpLen;
            int LExponent;
            bool LStart;
            LSign = 1;
            if (PreserveSignBit)
            {
                if (get_Bits(Offset))
                {
                    LSign = -1;
                }
                Offset = checked(Offset + 1);
                Len = checked(Len - 1);
            }
            // With a 32-bit range and a sign bit, 31 remaining bits give a 7-bit exponent and 24
            // fraction bits.
            LExpLen = checked((int)Trunc(Len * 0.25d));
            LStart = PreserveSignBit;
            try
            {
                // Cleared so GetAsInteger reads the exponent field as plain unsigned bits instead
                // of taking its last bit as a sign.
                FPreserveSignBit = false;
                // Removes a bias of 2^(LExpLen-1)-1: for 7 bits the bias is 63, so a stored 66
                // means an exponent of 3.
                LExponent = checked((int)(GetAsInteger(Offset, LExpLen) - (Trunc(Borland.Vcl.Units.Math.IntPower(2, LExpLen - 1)) - 1)));
            }
            finally
            {
                FPreserveSignBit = LStart;
            }
            LMantissa = 0;
            LLen = checked(Offset + Len - 1);
            // The mantissa starts right after the exponent field and ends with the range.
            LCounter = checked(Offset + LExpLen);
            if (LCounter <= LLen)
            {
                // The loop walks from the last fraction bit back to the first, halving each time,
                // so the first fraction bit weighs 1/2, the next 1/4, and so on. Bits 1, 1, 0 give
                // 0.75.
                LCounter = LCounter - 1;
                do
                {
                    if (get_Bits(LLen))
                    {
                        LMantissa = CheckFloat((LMantissa + 1) / 2);
                    }
                    else
                    {
                        LMantissa = CheckFloat(LMantissa / 2);
                    }
                    LLen = LLen - 1;
                } while (LLen != LCounter);
            }
            LMantissa = CheckFloat(LSign * LMantissa);
            // The double result is cast to float; a value beyond float range becomes infinite and
            // CheckFloat then throws.
            Result = CheckFloat((float)(Borland.Vcl.Units.Math.Ldexp(LMantissa, LExponent)));
            return Result;
        }

        /// <summary>
        /// Without the sign flag, the range is read as an unsigned value in 4 bytes, so 8 set bits
        /// give 255. With it, the last bit is the sign and the bits below it are the magnitude.
        /// </summary>
        internal int GetAsInteger(int Offset, int Len)
        {
            int Result;
            int OLen;
            OLen = Len;
            if (PreserveSignBit)
            {
                Len = checked(Len - 1);
            }
            // The bytes come out in the order BitConverter.GetBytes produces, which is the order
            // SetAsInteger writes them, so the two round-trip.
            Result = BitConverter.ToInt32(Decode(Offset, Len, 4), 0);
            if (PreserveSignBit && get_Bits(checked(Offset + OLen - 1)))
            {
                // A set sign with zero magnitude stands for int.MinValue, matching how
                // SetAsInteger stores that value.
                if (Result == 0)
                {
                    Result = int.MinValue;
                }
                else
                {
                    Result = checked(Result * -1);
                }
            }
            return Result;
        }

        /// <summary>
        /// Same sign-magnitude scheme as GetAsInteger, over 8 bytes.
        /// </summary>
        internal long GetAsInt64(int Offset, int Len)
        {
            long Result;
            int OLen;
            OLen = Len;
            if (PreserveSignBit)
            {
                Len = checked(Len - 1);
            }
            Result = BitConverter.ToInt64(Decode(Offset, Len, 8), 0);
            if (PreserveSignBit && get_Bits(checked(Offset + OLen - 1)))
            {
                if (Result == 0)
                {
                    Result = long.MinValue;
                }
                else
                {
                    Result = checked(Result * -1L);
                }
            }
            return Result;
        }

        /// <summary>
        /// Same layout as GetAsFloat. A 64-bit range with a sign bit leaves 63 bits: a 15-bit
        /// exponent with bias 16383 and 48 fraction bits.
        /// </summary>
        internal double GetAsDouble(int Offset, int Len)
        {
            double LMantissa;
            int LCounter;
            int LLen;
            double Result;
            int LSign;
            int LExpLen;
            int LExponent;
            bool LStart;
            LSign = 1;
            if (PreserveSignBit)
            {
                if (get_Bits(Offset))
                {
                    LSign = -1;
                }
                Offset = checked(Offset + 1);
                Len = checked(Len - 1);
            }
            LExpLen = checked((int)Trunc(Len * 0.25d));
            LStart = PreserveSignBit;
            try
            {
                FPreserveSignBit = false;
                LExponent = checked((int)(GetAsInteger(Offset, LExpLen) - (Trunc(Borland.Vcl.Units.Math.IntPower(2, LExpLen - 1)) - 1)));
            }
            finally
            {
                FPreserveSignBit = LStart;
            }
            LMantissa = 0;
            LLen = checked(Offset + Len - 1);
            LCounter = checked(Offset + LExpLen);
            if (LCounter <= LLen)
            {
                LCounter = LCounter - 1;
                do
                {
                    if (get_Bits(LLen))
                    {
                        LMantissa = CheckFloat((LMantissa + 1) / 2);
                    }
                    else
                    {
                        LMantissa = CheckFloat(LMantissa / 2);
                    }
                    LLen = LLen - 1;
                } while (LLen != LCounter);
            }
            LMantissa = CheckFloat(LSign * LMantissa);
            Result = Borland.Vcl.Units.Math.Ldexp(LMantissa, LExponent);
            return Result;
        }

        /// <summary>
        /// Any nonzero value is true. With the sign flag set, a lone sign bit decodes to
        /// int.MinValue and so also counts as true.
        /// </summary>
        internal bool GetAsBoolean(int Offset, int Len)
        {
            return get_AsInteger(Offset, Len) != 0;
        }

        /// <summary>
        /// Only the first 8 bits of the range reach the single byte that is returned.
        /// </summary>
        internal byte GetAsByte(int Offset, int Len)
        {
            return Convert.ToByte(Decode(Offset, Len, 1)[0]);
        }

        /// <summary>
        /// Frexp splits the value so the magnitude of the mantissa lies in [0.5, 1). For 6.0 that
        /// is 0.75 × 2^3. With a 31-bit body, exponent 3 is stored as 66 and the fraction bits
        /// start 1, 1, 0.
        /// </summary>
        internal void SetAsFloat(int Offset, int Len, [In] float Value)
        {
            int LCounter;
            int LLen;
            int LLast;
            bool LStart;
            double LMantissa = default;
            int LExponent = default;
            Borland.Vcl.Units.Math.Frexp(((double)(Value)), ref LMantissa, ref LExponent);
            if (PreserveSignBit)
            {
                // Frexp leaves the sign on the mantissa, so its sign decides the sign bit.
                if (LMantissa < 0)
                {
                    set_Bits(Offset, true);
                }
                else
                {
                    set_Bits(Offset, false);
                }
                Offset = checked(Offset + 1);
                Len = checked(Len - 1);
            }
            LLen = checked((int)Trunc(Len * 0.25d));
            LStart = PreserveSignBit;
            try
            {
                FPreserveSignBit = false;
                // The exponent is stored with a bias of 2^(LLen-1)-1 added. Below the field's
                // range the mantissa is shifted down instead, so a tiny value keeps fewer bits or
                // becomes 0; above it the value does not fit and throws, as an infinite one does.
                LExponent = checked((int)(LExponent + Trunc(Borland.Vcl.Units.Math.IntPower(2, LLen - 1)) - 1));
                if (LExponent < 0)
                {
                    LMantissa = Borland.Vcl.Units.Math.Ldexp(LMantissa, LExponent);
                    LExponent = 0;
                }
                if (LExponent >= Borland.Vcl.Units.Math.IntPower(2, LLen))
                {
                    throw new System.OverflowException();
                }
                set_AsInteger(Offset, LLen, LExponent);
            }
            finally
            {
                FPreserveSignBit = LStart;
            }
            // Only the magnitude is written below. Without PreserveSignBit, a negative value reads
            // back as positive.
            LMantissa = CheckFloat(Math.Abs(LMantissa));
            // The mantissa fills the bits from the end of the exponent to the end of the range.
            LCounter = checked(Offset + LLen);
            LLast = checked(Offset + Len - 1);
            // Doubling and taking the integer part emits binary fraction digits, most significant
            // first: 0.75 gives 1 (0.5 left), then 1 (0 left), then zeros. Digits beyond the range
            // are dropped without rounding.
            if (LLast >= LCounter)
            {
                LLast = LLast + 1;
                do
                {
                    LMantissa = CheckFloat(LMantissa * 2);
                    if (LMantissa >= 1)
                    {
                        LMantissa = CheckFloat(LMantissa - 1);
                        set_Bits(LCounter, true);
                    }
                    else
                    {
                        set_Bits(LCounter, false);
                    }
                    LCounter = LCounter + 1;
                } while (LCounter != LLast);
            }
        }

        /// <summary>
        /// With the sign flag set, -5 in 8 bits is written as magnitude 5 (bits 1, 0, 1, 0, 0, 0, 0
        /// from Offset) with the last bit set as the sign.
        /// </summary>
        internal void SetAsInteger(int Offset, int Len, int Value)
        {
            int LFlag;
            bool LSign;
            if (!PreserveSignBit || Value >= 0)
            {
                LFlag = 0;
            }
            else
            {
                LFlag = 1;
            }
            LSign = LFlag != 0;
            if (LSign)
            {
                // int.MinValue cannot be negated. In 32 bits its low 31 bits are already zero and
                // the sign bit written below is set, so it reads back as int.MinValue.
                if (Value != int.MinValue || Len != 32)
                {
                    Value = checked(Value * -1);
                }
            }
            // Only the low Len bits are kept. Without the sign flag, -1 in 8 bits reads back as
            // 255.
            Encode(Offset, Len, BitConverter.GetBytes(Value));
            if (PreserveSignBit)
            {
                // The sign replaces the range's last bit, so the magnitude must fit in Len-1 bits:
                // 200 in 8 bits with a positive sign reads back as 72.
                set_Bits(checked(Offset + Len - 1), LSign);
            }
        }

        /// <summary>
        /// Same scheme as SetAsInteger with 64-bit values and the long.MinValue case at Len 64.
        /// </summary>
        internal void SetAsInt64(int Offset, int Len, long Value)
        {
            int LFlag;
            bool LSign;
            if (!PreserveSignBit || Value >= 0)
            {
                LFlag = 0;
            }
            else
            {
                LFlag = 1;
            }
            LSign = LFlag != 0;
            if (LSign)
            {
                if (Value != long.MinValue || Len != 64)
                {
                    Value = checked(Value * -1L);
                }
            }
            Encode(Offset, Len, BitConverter.GetBytes(Value));
            if (PreserveSignBit)
            {
                set_Bits(checked(Offset + Len - 1), LSign);
            }
        }

        /// <summary>
        /// The first character is the bit at Offset, which is the lowest bit of an encoded number.
        /// So 6 stored in 3 bits reads "011".
        /// </summary>
        internal string GetAsBitString(int Offset, int Len)
        {
            string Result;
            int LCounter;
            int LLen;
            Result = string.Empty;
            LCounter = checked(Offset + Len - 1);
            LLen = Offset;
            if (LCounter >= LLen)
            {
                LCounter = LCounter + 1;
                do
                {
                    if (get_Bits(LLen))
                    {
                        Result = Result + "1";
                    }
                    else
                    {
                        Result = Result + "0";
                    }
                    LLen = LLen + 1;
                } while (LLen != LCounter);
            }
            return Result;
        }

        /// <summary>
        /// Character i sets position Offset+i. A short or null string leaves the remaining
        /// positions 0, and characters beyond Len are ignored. Any character other than '0' or '1'
        /// throws, but positions before it have already been written.
        /// </summary>
        internal void SetAsBitString(int Offset, int Len, [In] string Value)
        {
            int LStrCount;
            int LCounter;
            int LLen;
            LStrCount = 1;
            LCounter = checked(Offset + Len - 1);
            LLen = Offset;
            if (LCounter >= LLen)
            {
                LCounter = LCounter + 1;
                do
                {
                    if (LStrCount > (Value != null ? Value.Length : 0))
                    {
                        set_Bits(LLen, false);
                    }
                    else
                    if (Value[LStrCount - 1] == '1')
                    {
                        set_Bits(LLen, true);
                    }
                    else
                    if (Value[LStrCount - 1] == '0')
                    {
                        set_Bits(LLen, false);
                    }
                    else
                    {
                        throw new System.Exception("Invalid Bit String Input");
                    }
                    LStrCount = checked(LStrCount + 1);
                    LLen = LLen + 1;
                } while (LLen != LCounter);
            }
        }

        /// <summary>
        /// Writes the layout GetAsDouble reads: the sign bit first when PreserveSignBit is set,
        /// then the biased exponent, then fraction bits from Frexp.
        /// </summary>
        internal void SetAsDouble(int Offset, int Len, [In] double Value)
        {
            int LCounter;
            int LLen;
            int LLast;
            bool LStart;
            double LMantissa = default;
            int LExponent = default;
            Borland.Vcl.Units.Math.Frexp(Value, ref LMantissa, ref LExponent);
            if (PreserveSignBit)
            {
                if (LMantissa < 0)
                {
                    set_Bits(Offset, true);
                }
                else
                {
                    set_Bits(Offset, false);
                }
                Offset = checked(Offset + 1);
                Len = checked(Len - 1);
            }
            LLen = checked((int)Trunc(Len * 0.25d));
            LStart = PreserveSignBit;
            try
            {
                FPreserveSignBit = false;
                // The sign flag is cleared so the biased exponent is written as plain bits over
                // the whole field.
                set_AsInteger(Offset, LLen, checked((int)(LExponent + Trunc(Borland.Vcl.Units.Math.IntPower(2, LLen - 1)) - 1)));
            }
            finally
            {
                FPreserveSignBit = LStart;
            }
            LMantissa = CheckFloat(Math.Abs(LMantissa));
            LCounter = checked(Offset + LLen);
            LLast = checked(Offset + Len - 1);
            if (LLast >= LCounter)
            {
                LLast = LLast + 1;
                do
                {
                    LMantissa = CheckFloat(LMantissa * 2);
                    if (LMantissa >= 1)
                    {
                        LMantissa = CheckFloat(LMantissa - 1);
                        set_Bits(LCounter, true);
                    }
                    else
                    {
                        set_Bits(LCounter, false);
                    }
                    LCounter = LCounter + 1;
                } while (LCounter != LLast);
            }
        }

        /// <summary>
        /// Writes 1 or 0 across the whole range; with the sign flag, the range's last bit becomes a
        /// cleared sign.
        /// </summary>
        internal void SetAsBoolean(int Offset, int Len, [In] bool Value)
        {
            if (Value)
            {
                set_AsInteger(Offset, Len, 1);
            }
            else
            {
                set_AsInteger(Offset, Len, 0);
            }
        }

        /// <summary>
        /// Bit 0 of Value goes to Offset, bit 1 to Offset+1, and so on.
        /// </summary>
        internal void SetAsByte(int Offset, int Len, [In] byte Value)
        {
            Encode(Offset, Len, Value);
        }

        /// <summary>
        /// Resizes to the source, then copies each bit in turn. The sign flag is taken only from a
        /// TRSEncodedBits source; otherwise this instance keeps its own.
        /// </summary>
        public virtual void Assign(TBits Source)
        {
            int LCounter;
            int LLen;
            Size = Source.Size;
            LCounter = checked(Size - 1);
            LLen = 0;
            if (LCounter >= LLen)
            {
                LCounter = LCounter + 1;
                do
                {
                    set_Bits(LLen, Source.get_Bits(LLen));
                    LLen = LLen + 1;
                } while (LLen != LCounter);
            }
            if (Source is TRSEncodedBits)
            {
                FPreserveSignBit = (Source as TRSEncodedBits).PreserveSignBit;
            }
        }

        public TRSEncodedBits()
        {
        }

        /// <summary>
        /// Creates the runtime type through its parameterless constructor, so a subclass needs one.
        /// Assign then copies every bit and the sign flag into the new instance.
        /// </summary>
        public TRSEncodedBits Clone()
        {
            TRSEncodedBits Result;
            Result = Activator.CreateInstance(GetType()) as TRSEncodedBits;
            Result.Assign(this);
            return Result;
        }

        /// <summary>
        /// Reads from the highest position down, shifting left each time, so the bit at Offset ends
        /// up as the lowest bit, the inverse of Encode(byte). Bits 1, 0, 1 from Offset give 5. At
        /// most 8 positions are read, taken from the top of the range; callers in this class pass
        /// at most 8.
        /// </summary>
        public byte Decode(int Offset, int Len)
        {
            byte Result;
            int LCounter;
            int LShift;
            int LFirst;
            Result = 0;
            LShift = 0;
            LCounter = checked(Offset + Len - 1);
            LFirst = Offset;
            if (LFirst <= LCounter)
            {
                LFirst = LFirst - 1;
                do
                {
                    if (get_Bits(LCounter))
                    {
                        Result = checked((byte)((Result << 1) + 1));
                    }
                    else
                    {
                        Result = checked((byte)(Result << 1));
                    }
                    LShift = checked(LShift + 1);
                    if (LShift >= 8)
                    {
                        break;
                    }
                    LCounter = LCounter - 1;
                } while (LCounter != LFirst);
            }
            return Result;
        }

        public byte[] Decode(int Offset, int Len, int Size)
        {
            byte[] Result;
            // A negative size gives an empty array.
            Result = new byte[Size < 0 ? 0 : Size];
            Decode(Offset, Len, Result);
            return Result;
        }

        /// <summary>
        /// Splits the range into 8-bit chunks, byte 0 from the first 8 positions. With Len 12, byte
        /// 0 takes positions 0–7 and byte 1 takes the 4 bits at 8–11. Reading stops when the array
        /// is full, and bytes past the range keep their existing contents.
        /// </summary>
        public virtual byte[] Decode(int Offset, int Len, byte[] Value)
        {
            int LCounter;
            int LShift;
            int i;
            LCounter = Offset;
            LShift = 0;
            i = Len;
            while (LCounter < checked(Offset + Len))
            {
                if (i < 8)
                {
                    Value[LShift] = Decode(LCounter, i);
                }
                else
                {
                    Value[LShift] = Decode(LCounter, 8);
                }
                i = checked(i - 8);
                LCounter = checked(LCounter + 8);
                LShift = checked(LShift + 1);
                if (LShift == (Value != null ? Value.Length : 0))
                {
                    break;
                }
            }
            return Value;
        }

        /// <summary>
        /// Writes each byte into the next 8 positions. Once Len is used up, later bytes get zero or
        /// negative lengths and write nothing. If the range outlasts the array, the rest is filled
        /// with zero bytes.
        /// </summary>
        public virtual void Encode(int Offset, int Len, byte[] Value)
        {
            int LCounter;
            int LLen;
            LCounter = checked(((Value != null) ? (Value.Length) : 0) - 1);
            LLen = 0;
            if (LCounter >= LLen)
            {
                LCounter = LCounter + 1;
                do
                {
                    if (Len > 8)
                    {
                        Encode(Offset, 8, Value[LLen]);
                    }
                    else
                    {
                        Encode(Offset, Len, Value[LLen]);
                    }
                    Len = checked(Len - 8);
                    Offset = checked(Offset + 8);
                    LLen = LLen + 1;
                } while (LLen != LCounter);
            }
            // LLen is reset to 0 here, so it serves as the zero byte used for the padding below.
            LLen = 0;
            if (Len > 0)
            {
                do
                {
                    if (Len > 8)
                    {
                        Encode(Offset, 8, (byte)LLen);
                    }
                    else
                    {
                        Encode(Offset, Len, (byte)LLen);
                    }
                    Len = checked(Len - 8);
                    Offset = checked(Offset + 8);
                } while (Len > 0);
            }
        }

        /// <summary>
        /// Shifting left by 31-k and then unsigned right by 31 isolates bit k of Value for position
        /// Offset+k. Value 6 with Len 3 writes 0, 1, 1.
        /// </summary>
        public void Encode(int Offset, int Len, byte Value)
        {
            int LCounter;
            int LShift;
            int LInputValue;
            int LLast;
            LShift = 0;
            LInputValue = Value;
            LLast = checked(Offset + Len - 1);
            LCounter = Offset;
            if (LLast >= LCounter)
            {
                LLast = LLast + 1;
                do
                {
                    set_Bits(LCounter, unchecked((uint)(LInputValue << checked(32 - LShift - 1))) >> 31 != 0);
                    LShift = checked(LShift + 1);
                    LCounter = LCounter + 1;
                } while (LCounter != LLast);
            }
        }

        /// <summary>
        /// Scans all Size positions; together with NumberOfZeros the two counts add up to Size.
        /// </summary>
        public int NumberOfOnes()
        {
            int Result;
            int LCounter;
            int LLen;
            Result = 0;
            LCounter = checked(Size - 1);
            LLen = 0;
            if (LCounter >= LLen)
            {
                LCounter = LCounter + 1;
                do
                {
                    if (get_Bits(LLen))
                    {
                        Result = checked(Result + 1);
                    }
                    LLen = LLen + 1;
                } while (LLen != LCounter);
            }
            return Result;
        }

        public int NumberOfZeros()
        {
            int Result;
            int LCounter;
            int LLen;
            Result = 0;
            LCounter = checked(Size - 1);
            LLen = 0;
            if (LCounter >= LLen)
            {
                LCounter = LCounter + 1;
                do
                {
                    if (get_Bits(LLen) == false)
                    {
                        Result = checked(Result + 1);
                    }
                    LLen = LLen + 1;
                } while (LLen != LCounter);
            }
            return Result;
        }

        /// <summary>
        /// The whole set in position order, as produced by get_AsBitString.
        /// </summary>
        public virtual string ToBitString()
        {
            string Result;
            Result = get_AsBitString(0, Size);
            return Result;
        }

        public override string ToString()
        {
            string Result;
            Result = ToBitString();
            return Result;
        }

        /// <summary>
        /// Exposed as AsBoolean for languages that use named indexed properties; reads and writes
        /// go through the boolean accessors.
        /// </summary>
        [IndexerName("AsBoolean")]
        [Browsable(false)]
        public bool this [int Offset, int Len]
        {
            get
            {
                return GetAsBoolean(Offset, Len);
            }

            [param: In]
            set
            {
                SetAsBoolean(Offset, Len, value);
            }
        }

        public byte get_AsByte(int Offset, int Len)
        {
            return GetAsByte(Offset, Len);
        }

        public void set_AsByte(int Offset, int Len, [In] byte Value)
        {
            SetAsByte(Offset, Len, Value);
        }

        public double get_AsDouble(int Offset, int Len)
        {
            return GetAsDouble(Offset, Len);
        }

        public void set_AsDouble(int Offset, int Len, [In] double Value)
        {
            SetAsDouble(Offset, Len, Value);
        }

        public float get_AsFloat(int Offset, int Len)
        {
            return GetAsFloat(Offset, Len);
        }

        public void set_AsFloat(int Offset, int Len, [In] float Value)
        {
            SetAsFloat(Offset, Len, Value);
        }

        public int get_AsInteger(int Offset, int Len)
        {
            return GetAsInteger(Offset, Len);
        }

        public void set_AsInteger(int Offset, int Len, int Value)
        {
            SetAsInteger(Offset, Len, Value);
        }

        public long get_AsInt64(int Offset, int Len)
        {
            return GetAsInt64(Offset, Len);
        }

        public void set_AsInt64(int Offset, int Len, long Value)
        {
            SetAsInt64(Offset, Len, Value);
        }

        public string get_AsBitString(int Offset, int Len)
        {
            return GetAsBitString(Offset, Len);
        }

        public void set_AsBitString(int Offset, int Len, [In] string Value)
        {
            SetAsBitString(Offset, Len, Value);
        }

        public AnsiString get_AsString(int Offset, int Len)
        {
            return GetAsString(Offset, Len);
        }

        public void set_AsString(int Offset, int Len, AnsiString Value)
        {
            SetAsString(Offset, Len, Value);
        }

        /// <summary>
        /// Changes how integers are read and written (sign in the range's last bit) and how floats
        /// and doubles are (sign in the first bit); it should be set before values are stored.
        /// </summary>
        [Browsable(false)]
        public bool PreserveSignBit
        {
            get
            {
                return FPreserveSignBit;
            }

            set
            {
                FPreserveSignBit = value;
            }
        }
    }
}
