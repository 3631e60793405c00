/*
 * Declares TRegExState, a record with two next-state numbers, a byte-array character set, a match
 * type and one character. Also declares TRegExCharSet, a marker for a set of AnsiChar, and the
 * exception type ERXException. ERXException adds no behavior of its own: its constructors hand the
 * message and inner exception to Exception. Its static creators and object methods pass straight
 * on to ExceptionHelper and TObjectHelper, with the class reference given as Self.
 */
namespace SolriRio.Common {
    using System.Runtime.InteropServices;
    using Borland.Vcl;
    using Borland.Delphi;
    using System;
    
    
    /// <summary>
    /// LayoutKind.Auto lets the runtime choose the field order, so no fixed memory layout can be
    /// assumed, and the struct cannot be marshaled to unmanaged code.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    public struct TRegExState {
        
        public int NextState1;
        
        public int NextState2;
        
        /// <summary>
        /// CharSet is an array reference, so every copy of the struct shares the same array;
        /// changing bytes through one copy changes them for all.
        /// </summary>
        public byte[] CharSet;
        
        public TRegExMatchType MatchType;
        
        public AnsiChar Character;
    }
    
    [TSetElementType(typeof(Borland.Delphi.AnsiChar))]
    public class TRegExCharSet : Borland.Delphi.TUniqueTypeModifier {
    }
    
    [TUnitName("SolriRio.Common.GRegularExpression")]
    public partial class ERXException : Exception {
        
        public ERXException() {
        }
        
        public ERXException(string message) : 
                base(message) {
        }
        
        public ERXException(string message, Exception innerException) : 
                base(message, innerException) {
        }
        
        /// <summary>
        /// The message is built from Msg and Args inside ExceptionHelper. The returned Exception is
        /// not thrown here; the caller throws it.
        /// </summary>
        [TMethod(4)]
        public static Exception CreateFmt(MetaClass Self, [In] string Msg, [In] params object[] Args) {
            return ExceptionHelper.CreateFmt(Self, Msg, Args);
        }
        
        /// <summary>
        /// Like CreateFmt, but it takes a help context number in place of format arguments.
        /// </summary>
        [TMethod(4)]
        public static Exception CreateHelp(MetaClass Self, [In] string Msg, int AHelpContext) {
            return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
        }
        
        /// <summary>
        /// Combines both: Msg is formatted with Args and the help context is attached, all inside
        /// ExceptionHelper.
        /// </summary>
        [TMethod(4)]
        public static Exception CreateFmtHelp(MetaClass Self, [In] string Msg, [In] object[] Args, int AHelpContext) {
            return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
        }
        
        /// <summary>
        /// Free and every member below forward to TObjectHelper, passing either this instance or
        /// the class reference Self, so the exception answers the TObject-style calls.
        /// </summary>
        public void Free() {
            TObjectHelper.Free(this);
        }
        
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }
        
        [TMethod(4)]
        public static string ClassName(MetaClass Self) {
            return TObjectHelper.ClassName(Self);
        }
        
        [TMethod(4)]
        public static bool ClassNameIs(MetaClass Self, [In] string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [TMethod(4)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self) {
            return TObjectHelper.ClassParent(Self);
        }
        
        [TMethod(4)]
        public static Type ClassInfo(MetaClass Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        
        [TMethod(4)]
        public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In] string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [TMethod(4)]
        public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([In] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
