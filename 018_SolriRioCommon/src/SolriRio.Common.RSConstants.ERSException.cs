/*
 * ERSException is an exception type whose MetaClass builds it through three overloads. They take
 * nothing, a message, or a message with an inner exception, matching the usual Exception
 * constructors.
 */
namespace SolriRio.Common {
    using Borland.Delphi;
    using Borland.Vcl;
    using System;
    using System.Runtime.InteropServices;
    [TUnitName("SolriRio.Common.RSConstants")]
    public partial class ERSException : System.Exception {
        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public new partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b {
            /// <summary>
            /// Set once by the static constructor; this MetaClass assigns no FClassParent.
            /// </summary>
            public static MetaClass Instance;
            public MetaClass() {
                this.FInstanceTypeHandle = typeof(ERSException).TypeHandle;
            }
            static MetaClass() {
                Instance = new ERSException.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ERSException).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307() {
                return new ERSException();
            }
            
            /// <summary>
            /// Each overload hands its arguments unchanged to the ERSException constructor with the
            /// same parameter list.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(string message) {
                return new ERSException(message);
            }
            
            public virtual object __n44d8890f883820620ec58307(string message, System.Exception innerException) {
                return new ERSException(message, innerException);
            }
        }
    }
}
