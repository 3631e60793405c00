/*
 * Holds the static state of the DataStructures unit: a public integer constant and a private
 * nested type with fields of compare-function and heap-order types. Its static constructor runs
 * the class constructors of the units it depends on, in a fixed order, and then calls the unit's
 * initialization hook. This way, those units' static state is set up before any member of this
 * class is first used.
 */
namespace SolriRio.Common.Units {
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using RuntimeHelpers = global::System.Runtime.CompilerServices.RuntimeHelpers;
    
    
    /// <summary>
    /// Holder of static fields in Unit DataStructures
    /// </summary>
    public sealed class DataStructures {
        
        #region Global Variables
        #region VarDecl
        
        /// <summary>
        /// Constant: <c>NoPriority: Integer = -2147483647</c>
        /// </summary>
        public const int NoPriority = -2147483647;
        #endregion
        #endregion
        #region Lokale Deklarationen
        #region TypeDecl
        #region TkValueType definition
        /// <summary>
        /// Groups one field each of TCompareFunc, TICompareFunc and THeapOrder; being private, it
        /// can be used only from inside DataStructures.
        /// </summary>
        private class TkValueType {
            private TCompareFunc TCompareFunc;
            
            private TICompareFunc TICompareFunc;
            
            private THeapOrder THeapOrder;
        }
        #endregion
        #endregion
        #endregion
        #region Statement part  of Unit DataStructures
        /// <summary>
        /// Equivalent to Statement part of Unit DataStructures
        /// </summary>
        static DataStructures() {
            // The runtime runs a type's static constructor at most once, so repeated calls do
            // nothing further; the order of these calls fixes which units are initialized first.
            RuntimeHelpers.RunClassConstructor((typeof(DataStructures)).TypeHandle);
            RuntimeHelpers.RunClassConstructor((typeof(System)).TypeHandle);
            RuntimeHelpers.RunClassConstructor((typeof(SysUtils)).TypeHandle);
            RuntimeHelpers.RunClassConstructor((typeof(Classes)).TypeHandle);
            RuntimeHelpers.RunClassConstructor((typeof(CommonInterfaces)).TypeHandle);
            RuntimeHelpers.RunClassConstructor((typeof(Contnrs)).TypeHandle);
            RuntimeHelpers.RunClassConstructor((typeof(GLists)).TypeHandle);
            RuntimeHelpers.RunClassConstructor((typeof(RSConstants)).TypeHandle);
            RuntimeHelpers.RunClassConstructor((typeof(RTLConsts)).TypeHandle);
            RuntimeHelpers.RunClassConstructor((typeof(Consts)).TypeHandle);
            RuntimeHelpers.RunClassConstructor((typeof(Math)).TypeHandle);
            // Comes last, so the hook runs only after every unit listed above has been
            // initialized; its body is empty.
            DataStructures.InitializeUnit();
        }
        #endregion
        #region Dummy
        /// <summary>
        /// Empty method called at the end of the unit's initialization
        /// </summary>
        public static void InitializeUnit() {
        }
        #endregion
    }
}
