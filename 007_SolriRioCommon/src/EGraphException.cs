/*
 * Declares an exception type tied by its unit attribute to SolriRio.Common.GGraph and gives it the
 * Delphi-style object and exception helper members. Each helper forwards to
 * Borland.Delphi.TObjectHelper or Borland.Vcl.ExceptionHelper, passing either this or a MetaClass
 * as Self, so the behaviour lives in those helpers. The class itself adds only the three usual
 * .NET constructors and a type initializer that runs the GGraph unit's class constructor first.
 */
namespace SolriRio.Common {
using System;

  [global::Borland.Delphi.TUnitNameAttribute("SolriRio.Common.GGraph")]
  public partial class EGraphException : Exception {
    /// <summary>
    /// The factory methods pass the metaclass through as Self, together with the message, the
    /// format arguments and, for the Help variants, a help context number. What gets constructed is
    /// decided inside ExceptionHelper.
    /// </summary>
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static Exception CreateFmt(MetaClass Self,string Msg,[global::System.Runtime.InteropServices.In] params object[] Args) { return global::Borland.Vcl.ExceptionHelper.CreateFmt(Self,Msg,Args); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static Exception CreateHelp(MetaClass Self,string Msg,int AHelpContext) { return global::Borland.Vcl.ExceptionHelper.CreateHelp(Self,Msg,AHelpContext); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static Exception CreateFmtHelp(MetaClass Self,string Msg,[global::System.Runtime.InteropServices.In] object[] Args,int AHelpContext) { return global::Borland.Vcl.ExceptionHelper.CreateFmtHelp(Self,Msg,Args,AHelpContext); }
    /// <summary>
    /// Free and the other instance helpers pass this, while the static ones take the metaclass
    /// explicitly as Self in the manner of class methods.
    /// </summary>
    public void Free() { global::Borland.Delphi.TObjectHelper.Free(this); }
    [return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
    public global::Borland.Delphi.__na21253d601aa31a4612b438b ClassType() { return global::Borland.Delphi.TObjectHelper.ClassType(this); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static string ClassName(MetaClass Self) { return global::Borland.Delphi.TObjectHelper.ClassName(Self); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static bool ClassNameIs(MetaClass Self,string Name) { return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self,Name); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    [return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
    public static global::Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaClass Self) { return global::Borland.Delphi.TObjectHelper.ClassParent(Self); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static global::System.Type ClassInfo(MetaClass Self) { return global::Borland.Delphi.TObjectHelper.ClassInfo(Self); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static bool InheritsFrom(MetaClass Self,global::Borland.Delphi.__na21253d601aa31a4612b438b AClass) { return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self,AClass); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static global::System.Reflection.MemberInfo MethodAddress(MetaClass Self,string AName) { return global::Borland.Delphi.TObjectHelper.MethodAddress(Self,AName); }
    [global::Borland.Delphi.TMethodAttribute(4)]
    public static string MethodName(MetaClass Self,global::System.Reflection.MemberInfo ACode) { return global::Borland.Delphi.TObjectHelper.MethodName(Self,ACode); }
    public object FieldAddress(string AName) { return global::Borland.Delphi.TObjectHelper.FieldAddress(this,AName); }
    public void Dispatch(ref object Message) { global::Borland.Delphi.TObjectHelper.Dispatch(this,ref Message); }
    /// <summary>
    /// RunClassConstructor makes the GGraph unit's type initializer run before this class is first
    /// used, so whatever that initializer prepares is ready. The runtime runs a type initializer at
    /// most once, so repeated triggering costs nothing.
    /// </summary>
    static EGraphException() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.GGraph).TypeHandle); }
    // 例外クラス
    public EGraphException() : base() {}
    /// <summary>
    /// The message and inner-exception constructors pass straight to System.Exception and add no
    /// state of their own.
    /// </summary>
    public EGraphException(string message) : base(message) {}
    public EGraphException(string message,Exception innerException) : base(message,innerException) {}
  }
}
