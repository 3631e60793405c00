/*
 * Defines class descriptors for TGBufferStream and TGTextStream, with TGTextStream's descriptor
 * parented to TGBufferStream's. Each descriptor stores its type handle and parent and keeps one
 * shared Instance built by its static constructor. Each returns new streams from its
 * __n44d8890f883820620ec58307 overloads: one wraps a given TStream and is overridden by
 * TGTextStream, and TGTextStream adds one that takes a file name and a Mode value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
namespace SolriRio.Common
{
    [TUnitNameAttribute("SolriRio.Common.GStreams")]
    public partial class TGBufferStream : Borland.Vcl.TStream, System.IDisposable
    {
        [CLSCompliant(false), ComVisible(false)]
        public new partial class MetaClass : __n1c0dd6dac780f440f92f6aac
        {
            public static MetaClass Instance;
            /// <summary>
            /// TGBufferStream descriptor. TGTextStream uses Instance as its parent.
            /// </summary>
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TGBufferStream).TypeHandle;
                // The parent is the library TStream descriptor held in the
                // __nb235c1e93c71e7796b98d39c field.
                FClassParent = Borland.Vcl.TStream.__n1c0dd6dac780f440f92f6aac.__nb235c1e93c71e7796b98d39c;
            }
            static MetaClass()
            {
                Instance = new TGBufferStream.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGBufferStream).TypeHandle);
            }
            /// <summary>
            /// Stream reaches the constructor unchanged; the method is virtual so that
            /// TGTextStream's descriptor can answer the same call with a TGTextStream.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(Borland.Vcl.TStream Stream)
            {
                return new TGBufferStream(Stream);
            }
        }
    } // end of TGBufferStream

    [TUnitNameAttribute("SolriRio.Common.GStreams")]
    public partial class TGTextStream : SolriRio.Common.TGBufferStream
    {
        [CLSCompliant(false), ComVisible(false)]
        public new partial class MetaClass : TGBufferStream.MetaClass
        {
            public static MetaClass Instance;
            /// <summary>
            /// TGTextStream descriptor, with Instance as its parent class.
            /// </summary>
            public MetaClass()
            {
                // The TGBufferStream.MetaClass constructor runs first and sets its own handle and
                // parent; this line and the next replace both with TGTextStream's values.
                FInstanceTypeHandle = typeof(TGTextStream).TypeHandle;
                FClassParent = TGBufferStream.MetaClass.Instance;
            }
            static MetaClass()
            {
                Instance = new TGTextStream.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGTextStream).TypeHandle);
            }
            public override object __n44d8890f883820620ec58307(Borland.Vcl.TStream Stream)
            {
                return new TGTextStream(Stream);
            }
            /// <summary>
            /// Only TGTextStream's descriptor has this file-based overload; Filename and the 16-bit
            /// Mode reach the constructor unchanged.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307([In]string Filename, System.UInt16 Mode)
            {
                return new TGTextStream(Filename, Mode);
            }
        }
    } // end of TGTextStream
} // end of namespace SolriRio.Common
