/*
 * Makes sure the units this inference package depends on are initialized in a fixed order, then
 * registers its user-function classes with the VCL class registry so they can be found by class
 * name. All of this happens in the static constructor, so the first access to IEPackages starts
 * the whole chain. RegisterClasses is also public and can be called directly.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.Common.Units;
using System;
using System.Runtime.CompilerServices;


namespace SolriRio.AI.Inference.Units
{
    public sealed class IEPackages
    {
        /// <summary>
        /// Each RunClassConstructor call runs that type's static initializer only if it has not run
        /// yet, and does nothing otherwise. The listed order is therefore the order in which
        /// still-uninitialized units get set up. Classes is initialized before RegisterClasses runs
        /// at the end, so the class registry exists when the user-function classes are added to it.
        /// </summary>
        static IEPackages()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.RSConstants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IEInterfaces).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InferenceEngine).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(
                    SolriRio.Common.Units.InterfaceCollections).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.Structures).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IEConsts).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.CommonInterfaces).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IEValue).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IEContext).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IEClipsParser).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IEHelperFunctions).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.TypInfo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IEFacts).TypeHandle);
            RegisterClasses();
        }
        #region Declarations
        private sealed class TypeDeclarations
        {
            private TBaseReasonerList TBaseReasonerList;
            private TReasonerList TReasonerList;
            private Object[] TFunctionInterfaceHeap;
            private TUserFunctionList TUserFunctionList;
        }
        #endregion

        /// <summary>
        /// Adds the three user-function classes to the registry kept by the Borland Classes unit,
        /// the same mechanism PredicatePackage uses for its own function classes. This runs only
        /// after every unit listed in the static constructor has been initialized.
        /// </summary>
        public static void RegisterClasses()
        {
            Classes.RegisterClass(typeof(TCustomUserFunction));
            Classes.RegisterClass(typeof(TUserFunction));
            Classes.RegisterClass(typeof(TIEUserFunction));
        }
    }
}
