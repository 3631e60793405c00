/*
 * Message record with sequential layout and 1-byte packing, holding a message number, an index,
 * reserved words and a result.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace SolriRio.Common {

[StructLayout(LayoutKind.Sequential, Pack=1)]
public struct TRSInvalidateProperty {
  public uint Msg;
  public int Index;
  public ushort[] Unused;

  public void __Initialize__() => Unused = new ushort[2];

  /// <summary>
  /// Struct copies share the Unused array; this gives the copy its own array.
  /// </summary>
  public void CloneUnused() => Unused = (ushort[])Unused.Clone();

  public int Result;

  static TRSInvalidateProperty() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.RSMessages).TypeHandle);
}
}
