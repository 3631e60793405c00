/*
 * Declares ETreeException, an exception type whose constructors hand the message and inner
 * exception to Exception. Its static creators forward to ExceptionHelper and its TObject-style
 * members forward to TObjectHelper, so none of them adds behavior of its own.
 */
namespace SolriRio.Common {
    using System;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    
    
    [TUnitName("SolriRio.Common.GTree")]
    public partial class ETreeException : Exception {
        
        public ETreeException() {
        }
        
        public ETreeException(string message) : 
                base(message) {
        }
        
        public ETreeException(string message, Exception innerException) : 
                base(message, innerException) {
        }
        
        /// <summary>
        /// Formatting Msg with Args is done by ExceptionHelper, which receives Self, the class
        /// reference. The result is returned, not thrown.
        /// </summary>
        [TMethod(4)]
        public static Exception CreateFmt(MetaClass Self, [In] string Msg, [In] params object[] Args) {
            return ExceptionHelper.CreateFmt(Self, Msg, Args);
        }
        
        /// <summary>
        /// Like CreateFmt, but it attaches a help context number in place of format arguments.
        /// </summary>
        [TMethod(4)]
        public static Exception CreateHelp(MetaClass Self, [In] string Msg, int AHelpContext) {
            return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
        }
        
        /// <summary>
        /// Applies both Args formatting and a help context in one call, again through
        /// ExceptionHelper.
        /// </summary>
        [TMethod(4)]
        public static Exception CreateFmtHelp(MetaClass Self, [In] string Msg, [In] object[] Args, int AHelpContext) {
            return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
        }
        
        /// <summary>
        /// Free and every member below forward to TObjectHelper: instance members pass this, and
        /// class-level members pass the class reference Self.
        /// </summary>
        public void Free() {
            TObjectHelper.Free(this);
        }
        
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }
        
        /// <summary>
        /// The static class queries take Self in place of an instance, so they can be asked without
        /// an exception object.
        /// </summary>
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
        
        /// <summary>
        /// True when the class given as Self descends from AClass, as TObjectHelper decides.
        /// </summary>
        [TMethod(4)]
        public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        /// <summary>
        /// MethodAddress and MethodName translate between a method name and its reflection
        /// MemberInfo for the class given as Self.
        /// </summary>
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
        
        /// <summary>
        /// Message is passed by reference, so whatever TObjectHelper.Dispatch does to it is seen by
        /// the caller.
        /// </summary>
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
