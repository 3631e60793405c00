/*
 * Declares byte-packed structs with no padding between fields, so TRGB takes three bytes and
 * _TRIVERTEX takes sixteen (4+4+2×4).
 */
using System.Runtime.InteropServices;

namespace SolriRio.Common
{
  [StructLayout( LayoutKind.Sequential, Pack = 1 )]
  public struct TRGB
  {
    public byte R;
    public byte G;
    public byte B;
  };

  [StructLayout( LayoutKind.Sequential, Pack = 1 )]
  public struct _TRIVERTEX
  {
    public int x;
    public int y;
    public ushort Red;
    public ushort Green;
    public ushort Blue;
    public ushort Alpha;
  };
}
