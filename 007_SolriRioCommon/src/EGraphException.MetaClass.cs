/*
 * Describes EGraphException to the Borland.Delphi runtime base class. The nested MetaClass holds
 * the exception's type handle and one shared descriptor in Instance. Its three
 * __n44d8890f883820620ec58307 overloads each return a new EGraphException built from exactly the
 * arguments they receive.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
namespace SolriRio.Common
{
    [TUnitNameAttribute("SolriRio.Common.GGraph")]
    public partial class EGraphException : System.Exception
    {
        [CLSCompliant(false), ComVisible(false)]
        public partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            /// <summary>
            /// Filled only by the static constructor, which runs before any code can read this
            /// field.
            /// </summary>
            public static MetaClass Instance;
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(EGraphException).TypeHandle;
            }
            static MetaClass()
            {
                Instance = new EGraphException.MetaClass();
                // Runs after Instance is set and forces EGraphException's own static constructor,
                // so the exception type is initialised as soon as its descriptor is touched.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EGraphException).TypeHandle);
            }
            public virtual object __n44d8890f883820620ec58307()
            {
                return new EGraphException();
            }
            public virtual object __n44d8890f883820620ec58307(string message)
            {
                return new EGraphException(message);
            }
            public virtual object __n44d8890f883820620ec58307(string message, System.Exception innerException)
            {
                return new EGraphException(message, innerException);
            }
        }
    } // end of EGraphException
} // end of namespace SolriRio.Common
