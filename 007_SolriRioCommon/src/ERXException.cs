/*
 * Gives ERXException a descriptor class. MetaClass records the exception's type handle in its
 * constructor, and its static constructor builds the single Instance. The
 * __n44d8890f883820620ec58307 overloads create ERXException objects with no arguments, with a
 * message, or with a message and an inner exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
namespace SolriRio.Common
{
    [TUnitNameAttribute("SolriRio.Common.GRegularExpression")]
    public partial class ERXException : System.Exception
    {
        [CLSCompliant(false), ComVisible(false)]
        public partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public static MetaClass Instance;
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(ERXException).TypeHandle;
            }
            static MetaClass()
            {
                // The descriptor is stored before the exception's class constructor is forced, so
                // code reached from that constructor on this thread already finds Instance set.
                Instance = new ERXException.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ERXException).TypeHandle);
            }
            public virtual object __n44d8890f883820620ec58307()
            {
                return new ERXException();
            }
            public virtual object __n44d8890f883820620ec58307(string message)
            {
                return new ERXException(message);
            }
            public virtual object __n44d8890f883820620ec58307(string message, System.Exception innerException)
            {
                // Both arguments reach the ERXException constructor unchanged, including a null
                // innerException.
                return new ERXException(message, innerException);
            }
        }
    } // end of ERXException
} // end of namespace SolriRio.Common
