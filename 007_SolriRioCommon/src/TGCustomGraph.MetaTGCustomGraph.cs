using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SolriRio.Common.Units;
using Borland.Vcl;

namespace SolriRio.Common {
  public partial class TGCustomGraph {
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class MetaTGCustomGraph : Borland.Delphi.__na21253d601aa31a4612b438b
    {
        public static MetaTGCustomGraph Instance;
        /// <summary>
        /// Creates the single metaclass instance in Instance and then forces the graph class's static
        /// constructor to run, so that unit setup is done before anything is created through the
        /// metaclass.
        /// </summary>
        static MetaTGCustomGraph()
        {
            Instance = new MetaTGCustomGraph();
            RuntimeHelpers.RunClassConstructor(typeof(TGCustomGraph).TypeHandle);
        }

        public MetaTGCustomGraph()
        {
            FInstanceTypeHandle = typeof(TGCustomGraph).TypeHandle;
        }

        /// <summary>
        /// Factory used when a graph is created by class reference, for example while a form stream
        /// is loaded. AOwner becomes the owning component.
        /// </summary>
        public override object __n44d8890f883820620ec58307(Component AOwner)
        {
            object result;
            result = base.__n44d8890f883820620ec58307(AOwner);
            return result;
        }

        protected internal virtual void UpdateRegistry(
                bool Register,
            [In] string ClassID,
            [In] string ProgID)
        {
            TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
        }
    }
  }
}
