/*
 * Defines the inference engine's exception on top of ERSException. It can be built with no
 * message, a message, a wrapped inner exception, or a format string with arguments, and its
 * MetaClass gives a shared class reference for this exception.
 */
namespace SolriRio.AI.Inference
{
    using System;
    using SolriRio.Common;
    using SolriRio.AI.Inference.Units;
    
    // Translated from file IEConsts.pas
    // SolriRio.AI.Inference.IEConsts
    public class EIEException : ERSException
    {
        static EIEException()
        {
            // Forces IEConsts's static constructor to run before this exception type is first
            // used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IEConsts).TypeHandle);
        }

        public EIEException()
        {
        }

        public EIEException(string message) : 
                base(message)
        {
        }

        public EIEException(string message, Exception innerException) : 
                base(message, innerException)
        {
        }

        /// <summary>
        /// The message is expanded with SysUtils.Format before it reaches the base constructor.
        /// </summary>
        public EIEException(string message, object[] args) :
                base(Borland.Vcl.Units.SysUtils.Format(message, args))
        {
        }

        /// <summary>
        /// The class reference of the engine's exception, handed to ERSException.CreateFmt.
        /// </summary>
        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public class MetaClass : ERSException.MetaClass
        {
            public static MetaClass Instance = new EIEException.MetaClass();

            public MetaClass()
            {
                // Points the class reference at EIEException instead of the base exception type.
                FInstanceTypeHandle = typeof(EIEException).TypeHandle;
            }
        }
    }
}
