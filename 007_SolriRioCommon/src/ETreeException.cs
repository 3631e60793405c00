/*
 * Supplies ETreeException's descriptor, a MetaClass that stores the exception's type handle and
 * keeps one instance in Instance. Three __n44d8890f883820620ec58307 overloads forward to the
 * exception constructors taking nothing, a message, or a message and an inner exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
namespace SolriRio.Common
{
    [TUnitNameAttribute("SolriRio.Common.GTree")]
    public partial class ETreeException : System.Exception
    {
        [CLSCompliant(false), ComVisible(false)]
        public partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public static MetaClass Instance;
            public MetaClass()
            {
                // FInstanceTypeHandle is set from typeof(ETreeException), so every descriptor
                // instance, Instance included, names the same type.
                FInstanceTypeHandle = typeof(ETreeException).TypeHandle;
            }
            static MetaClass()
            {
                Instance = new ETreeException.MetaClass();
                // RunClassConstructor does nothing more if ETreeException's static constructor has
                // already run, so this line only guarantees it has run by the time the descriptor
                // is ready.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ETreeException).TypeHandle);
            }
            public virtual object __n44d8890f883820620ec58307()
            {
                return new ETreeException();
            }
            public virtual object __n44d8890f883820620ec58307(string message)
            {
                return new ETreeException(message);
            }
            public virtual object __n44d8890f883820620ec58307(string message, System.Exception innerException)
            {
                return new ETreeException(message, innerException);
            }
        }
    } // end of ETreeException
} // end of namespace SolriRio.Common
