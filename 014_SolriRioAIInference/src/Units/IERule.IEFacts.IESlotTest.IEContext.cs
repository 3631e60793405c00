/*
 * Forces a fixed order of static initialization across a group of unit classes, and declares the
 * holder structs and interfaces through which facts, fact slots, fact templates and function calls
 * are reached. Each sealed unit class has a static constructor that calls
 * RuntimeHelpers.RunClassConstructor on a list of other unit classes, one after another, and only
 * then calls its own public Initialize method. These lists refer to each other: IERule lists
 * IEFacts, and IEFacts lists IERule. Because of that, which initializer finishes first depends on
 * which class is touched first. Every property in the four GUID-tagged interfaces is paired with
 * explicit Get or Set methods, and an implementing class must supply both forms.
 */
#pragma warning restore 1587
namespace SolriRio.AI.Inference.Units
{
    /// <summary>
    /// Has no instance members of its own. Its work is done by the static constructor, which runs
    /// once per application domain. The first use of IERule triggers it, including a call to
    /// InitializeRules.
    /// </summary>
    public sealed class IERule
    {
        /// <summary>
        /// The runtime runs this once and makes other threads that touch IERule wait until it ends.
        /// If any call here throws, the failure surfaces as a TypeInitializationException, the rest
        /// of the list is skipped, and IERule stays unusable for the life of the application
        /// domain.
        /// </summary>
        static IERule()
        {
            // RunClassConstructor runs a type's static constructor only if that constructor has
            // not run yet. If it has already finished, or is in progress on this same thread, the
            // call returns at once. So every entry above a given call has been fully initialized,
            // unless it was already mid-initialization further up the call chain.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.RSConstants).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEInterfaces).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEConsts).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.InterfaceCollections).TypeHandle);
            // IEFacts lists IERule in turn. Suppose IERule is touched first and nothing above has
            // started IEFacts. Then this call runs all of IEFacts' list; when that list reaches
            // IERule, the call returns immediately, so InitializeFacts runs before InitializeRules
            // while IERule is only set up this far. Suppose instead IEFacts is touched first. Then
            // IERule's whole list, InitializeRules included, runs while IEFacts is still halfway
            // through. Neither Initialize method may assume the other unit is complete.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEFacts).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEToken).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.CommonInterfaces).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.GHashTable).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.Structures).TypeHandle);
            // With the lists as shown, IEContext has already been through its initializer by now,
            // whichever of IERule and IEFacts started first, because IEFacts reaches IEContext
            // before it reaches IERule. This entry keeps that true even if the IEFacts entry
            // moves.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEContext).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Contnrs).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.InferenceEngine).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEValue).TypeHandle);
            // IESlotTest's own list runs IEContext before its InitializeSlotTests. If IEFacts has
            // already run fully, this call returns immediately.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IESlotTest).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEPackages).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEClipsParser).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEHelperFunctions).TypeHandle);
            // Runs last, after every listed call has returned. A unit that was already
            // initializing further up the call chain may still be incomplete at this point.
            InitializeRules();
        }

#pragma warning disable 1591
        /// <summary>
        /// Has an empty body, so an outside call only forces IERule's static constructor on first
        /// use. The static constructor also calls this method itself as its final step.
        /// </summary>
        public static void InitializeRules() { }
#pragma warning restore 1591

// Nested types
        private static class RuleTypes
        {
            /// <summary>
            /// Named after its own type and private inside a private nested class, so only code
            /// inside RuleTypes can reach it. It keeps its type's default value until such code
            /// assigns it.
            /// </summary>
            private static TRulePatternList TRulePatternList;
            private static TRuleActionList TRuleActionList;
        }

    }


}

#pragma warning restore 1591

namespace SolriRio.AI.Inference
{
    /// <summary>
    /// Holds a fuzzy variable and a TIEContext together as one value. Auto layout lets the runtime
    /// order the fields freely, so the marshaler cannot pass this struct to unmanaged code, and
    /// nothing may depend on its field offsets.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct VariableHolder
    {
        public global::SolriRio.AI.FuzzyLogic.IFuzzyVariable Variable;
        public global::SolriRio.AI.Inference.TIEContext Context;
    }

    /// <summary>
    /// Wraps a single TTreeNodes field so it can travel as one value. It has the same auto-layout
    /// marshaling limit as VariableHolder.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct TreeNodesHolder
    {
        public global::Borland.Vcl.TTreeNodes TreeNodes;
    }

    /// <summary>
    /// IFactSlot is an interface, so copying this holder copies only the reference. All copies
    /// point at the same slot object and see changes made through any of them.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct FactSlotHolder
    {
        public global::SolriRio.AI.Inference.IFactSlot FactSlot;
    }

    /// <summary>
    /// A default StringHolder has AString null, not empty, and Hold false, so readers must handle a
    /// null string.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct StringHolder
    {
        public string AString;
        public bool Hold;
    }
}

namespace SolriRio.AI.Inference.Units
{
    /// <summary>
    /// Follows the same pattern as IERule with a longer list. Because its list names IERule, the
    /// two initializers nest one inside the other in either order, as traced for IERule.
    /// </summary>
    public sealed class IEFacts
    {
        static IEFacts()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.RSConstants).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEConsts).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEInterfaces).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.GHashTable).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.InterfaceCollections).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.CommonInterfaces).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.Structures).TypeHandle);
            // IESlotTest's list names IEContext, so once this returns, IEContext is also
            // initialized, and the IEContext entry below returns at once.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IESlotTest).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Contnrs).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEContext).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.InferenceEngine).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEValue).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEPackages).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEClipsParser).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEParser).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEHelperFunctions).TypeHandle);
            // If IERule's initializer is what started IEFacts, this call finds IERule in progress
            // on the same thread. It returns without running the rest of IERule's list or
            // InitializeRules.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IERule).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.StandardPackage).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.TypInfo).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.FuzzyLogic.Units.FuzzyInterfaces).TypeHandle);
            InitializeFacts();
        }

#pragma warning disable 1591
        /// <summary>
        /// Empty like InitializeRules. An outside call only forces IEFacts' static constructor to
        /// run.
        /// </summary>
        public static void InitializeFacts() { }
#pragma warning restore 1591

// Nested types
        private static class FactTypes
        {
            /// <summary>
            /// Each of these eight fields is named after its own type and lives in a private nested
            /// class. Nothing outside FactTypes can read or set them, and each holds its type's
            /// default value until code there assigns it.
            /// </summary>
            private static TFactEvent TFactEvent;
            private static TFactCombineEvent TFactCombineEvent;
            private static TFactTemplateEvent TFactTemplateEvent;
            private static TFactValueHashtableEntry TFactValueHashtableEntry;
            private static TFactValues TFactValues;
            private static TFactValueHashtableEnumerator TFactValueHashtableEnumerator;
            private static TFactSetFacts TFactSetFacts;
            private static TSlotTests TSlotTests;
        }
    }

    /// <summary>
    /// Its list names IEContext but neither IERule nor IEFacts. So its initializer does not nest
    /// back into those two through its own list.
    /// </summary>
    public sealed class IESlotTest
    {
        static IESlotTest()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEInterfaces).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEToken).TypeHandle);
            // IEContext's list does not name IESlotTest, so this call normally runs IEContext's
            // initializer to the end rather than finding it half done. The exception is when a
            // unit further up already started it.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEContext).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEConsts).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.InferenceEngine).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEValue).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.TypInfo).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEPackages).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.StandardPackage).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.HelperFunctions).TypeHandle);
            InitializeSlotTests();
        }

#pragma warning disable 1591
        /// <summary>
        /// Empty. As with the other Initialize methods, only the static constructor it triggers has
        /// any effect.
        /// </summary>
        public static void InitializeSlotTests() { }
#pragma warning restore 1591

// Nested types
        private static class SlotTestTypes
        {
            /// <summary>
            /// Private and named after its own type, so only code inside SlotTestTypes can reach
            /// it.
            /// </summary>
            private static TSlotTestType TSlotTestType;
        }
    }

    /// <summary>
    /// Its list names none of IERule, IEFacts or IESlotTest. When one of those reaches it,
    /// IEContext's list and InitializeContext run to completion before control returns to that
    /// caller.
    /// </summary>
    public sealed class IEContext
    {
        static IEContext()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.RSConstants).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEConsts).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEInterfaces).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.GHashTable).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.Common.Units.CommonInterfaces).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEPackages).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.StandardPackage).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.IEValue).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.Inference.Units.InferenceEngine).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SolriRio.AI.FuzzyLogic.Units.FuzzyInterfaces).TypeHandle);
            InitializeContext();
        }

#pragma warning disable 1591
        /// <summary>
        /// Empty. An outside call only forces IEContext's static constructor.
        /// </summary>
        public static void InitializeContext() { }
#pragma warning restore 1591

// Nested types
        private static class ContextTypes
        {
            /// <summary>
            /// Private and named after its own type, so only code inside ContextTypes can reach it.
            /// </summary>
            private static TTableNotification TTableNotification;
        }
    }
}

#pragma warning restore 1591

namespace SolriRio.AI.Inference
{
    /// <summary>
    /// Declares a fact: named slot values tied to a template and an integer ID. GuidAttribute fixes
    /// the interface's identity for COM interop, so changing it breaks anything that recorded the
    /// old GUID. BrowsableAttribute(false) hides each property from property grids and designers.
    /// </summary>
    [global::Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.IEInterfaces")]
    [global::System.Runtime.InteropServices.GuidAttribute("2D42CCE4-D296-11D3-B9BB-00C04F8EDA5F")]
    public interface IFact : global::SolriRio.Common.ICloneable
    {

        /// <summary>
        /// Takes another fact as the source of values. The [In] marker here and on later parameters
        /// only sets marshaling direction for interop and does not change a managed call.
        /// </summary>
        void AssignValues([global::System.Runtime.InteropServices.In] global::SolriRio.AI.Inference.IFact AFact ) ;

        /// <summary>
        /// Returns an IIEValue for the given index rather than a bool, so callers work with the
        /// returned value. What an absent index yields is left to the implementation.
        /// </summary>
        global::SolriRio.AI.Inference.IIEValue ContainsKey([global::System.Runtime.InteropServices.In] string Index ) ;

        /// <summary>
        /// Declared next to the read-only HashCode property. An implementer must supply both, and
        /// nothing here makes them agree, so they must return the same number.
        /// </summary>
        int GetHashCode() ;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        int HashCode
        {
            get ;
        }

        /// <summary>
        /// ID has a setter and SetID also exists. An implementation has to route both to the same
        /// storage, or readers using GetID and ID will see different values.
        /// </summary>
        int GetID() ;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        int ID
        {
            get ;
            [param:global::System.Runtime.InteropServices.In]
            set ;
        }

        global::SolriRio.AI.Inference.IFactTemplate GetTemplate() ;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        global::SolriRio.AI.Inference.IFactTemplate Template
        {
            get ;
            [param:global::System.Runtime.InteropServices.In]
            set ;
        }

        /// <summary>
        /// Declared with new, so the interface gets its own ToString member. A class's public
        /// ToString satisfies it implicitly, but an explicit implementation would make calls
        /// through IFact differ from Object.ToString.
        /// </summary>
        new string ToString() ;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        string AsString
        {
            get ;
        }

        string GetToIDString() ;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        string ToIDString
        {
            get ;
        }

        global::SolriRio.AI.Inference.IIEValue GetValue([global::SolriRio.AI.Inference.TIEName] string Index ) ;

        /// <summary>
        /// IndexerName("Value") names the accessors get_Value and set_Value. These are distinct
        /// from the GetValue and SetValue methods, so both coexist, and other .NET languages see
        /// the indexer as a property called Value.
        /// </summary>
        [global::System.Runtime.CompilerServices.IndexerName("Value")]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        global::SolriRio.AI.Inference.IIEValue this[[global::SolriRio.AI.Inference.TIEName] string Index]
        {
            get ;
            [param:global::System.Runtime.InteropServices.In]
            set ;
        }

        /// <summary>
        /// Values and names come through separate iterators, and nothing here promises that both
        /// walk the slots in the same order. Pair a value with its name through the indexer, not by
        /// position.
        /// </summary>
        global::SolriRio.Common.IInterfaceIterator GetSlotValues() ;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        global::SolriRio.Common.IInterfaceIterator SlotValues
        {
            get ;
        }

        global::SolriRio.Common.IStringIterator GetSlotNames() ;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        global::SolriRio.Common.IStringIterator SlotNames
        {
            get ;
        }

        void SetValue([global::SolriRio.AI.Inference.TIEName] string Index , [global::System.Runtime.InteropServices.In] global::SolriRio.AI.Inference.IIEValue Value ) ;

        void SetID([global::System.Runtime.InteropServices.In] int Value ) ;

        void SetTemplate([global::System.Runtime.InteropServices.In] global::SolriRio.AI.Inference.IFactTemplate Value ) ;

    }
}
namespace SolriRio.AI.Inference
{
    /// <summary>
    /// Declares one named slot of a fact template: its type, default value, extended type
    /// information, fuzzy flag, and checks of candidate values against the slot.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("2D42CCE1-D296-11D3-B9BB-00C04F8EDA5F")]
    [global::Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.IEInterfaces")]
    public interface IFactSlot : global::SolriRio.Common.ICloneable
    {

        bool GetDefaultDynamic() ;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        bool DefaultDynamic
        {
            get ;
            [param:global::System.Runtime.InteropServices.In]
            set ;
        }

        global::SolriRio.AI.Inference.IIEDefinedType GetExtendedTypeInfo() ;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        global::SolriRio.AI.Inference.IIEDefinedType ExtendedTypeInfo
        {
            get ;
            [param:global::System.Runtime.InteropServices.In]
            set ;
        }

        [return:global::SolriRio.AI.Inference.TIEName]
        string GetName() ;

        /// <summary>
        /// Provides a read/write name for the fact template slot.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::SolriRio.AI.Inference.TIEName]
        string Name
        {
            [return:global::SolriRio.AI.Inference.TIEName]
            get ;
            [param:global::SolriRio.AI.Inference.TIEName]
            set ;
        }

        global::SolriRio.AI.Inference.IIEValue GetSlotDefault() ;
		
        /// <summary>
        /// Provides a read/write of the default value for the field.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        global::SolriRio.AI.Inference.IIEValue SlotDefault
        {
            get ;
            [param:global::System.Runtime.InteropServices.In]
            set ;
        }

        global::SolriRio.AI.Inference.TIETypes GetSlotType() ;
		
        /// <summary>
        /// Provides a read/write look at what the slot type is.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        global::SolriRio.AI.Inference.TIETypes SlotType
        {
            // Unlike the other setters, this one and SetSlotType carry no [In] marker. That makes
            // no difference to managed callers.
            get ;
            set ;
        }

        new string ToString() ;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        string AsString
        {
            get ;
        }

        [return:global::SolriRio.AI.Inference.TIEName]
        string GetTemplateName() ;

        bool IsFuzzy() ;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        bool Fuzzy
        {
            // Fuzzy is read-only and backed by IsFuzzy. No setter exists, so the implementation
            // alone decides the answer.
            get ;
        }

        void SetDefaultDynamic([global::System.Runtime.InteropServices.In] bool Value ) ;

        void SetExtendedTypeInfo([global::System.Runtime.InteropServices.In] global::SolriRio.AI.Inference.IIEDefinedType Value ) ;

        void SetName([global::SolriRio.AI.Inference.TIEName] string Value ) ;

        void SetSlotDefault([global::System.Runtime.InteropServices.In] global::SolriRio.AI.Inference.IIEValue Value ) ;
		
        void SetSlotType(global::SolriRio.AI.Inference.TIETypes Value ) ;

        /// <summary>
        /// DefaultParameterValue records false as the default for Aslist in metadata. What true
        /// produces is left to the implementation.
        /// </summary>
        global::SolriRio.AI.Inference.IIEValue CreateValidDefault([global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool Aslist ) ;

        string GetInvalidValueString([global::System.Runtime.InteropServices.In] global::SolriRio.AI.Inference.IIEValue Value ) ;

        /// <summary>
        /// Determines whether the value matches the slot constraints.
        /// </summary>
        bool IsValid([global::System.Runtime.InteropServices.In] global::SolriRio.AI.Inference.IIEValue Value ) ;
    }
}
namespace SolriRio.AI.Inference
{
    /// <summary>
    /// Declares a fact template: named slots plus a parent template, an owner, a comment, a
    /// backward-chaining flag and a read-only ordered flag.
    /// </summary>
    [global::Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.IEInterfaces")]
    [global::System.Runtime.InteropServices.GuidAttribute("2D42CCE3-D296-11D3-B9BB-00C04F8EDA5F")]
    public interface IFactTemplate : global::SolriRio.Common.ICloneable
    {

        /// <summary>
        /// An overload of cloning that takes an owner. Its result is typed object and marked as an
        /// interface reference, so callers cast it to IFactTemplate themselves.
        /// </summary>
        [return:global::Borland.Delphi.IInterface()]
        object Clone(object AOwner ) ;

        void AssignSlots([global::System.Runtime.InteropServices.In] global::SolriRio.AI.Inference.IFactTemplate Source ) ;

        bool IsBackwardChaining() ;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        bool BackwardChaining
        {
            get ;
            [param:global::System.Runtime.InteropServices.In]
            set ;
        }

        bool IsOrdered() ;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        bool Ordered
        {
            // Ordered has only a getter, unlike BackwardChaining, so it cannot be changed through
            // this interface.
            get ;
        }

        void FillFactWithDefaults([global::System.Runtime.InteropServices.In] global::SolriRio.AI.Inference.IFact Fact ) ;

        string GetComment() ;

        /// <summary>
        /// Gets a string which is useful for documentation purposes.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        string Comment
        {
            get ;
            [param:global::System.Runtime.InteropServices.In]
            set ;
        }

        int GetHashCode() ;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        int HashCode
        {
            get ;
        }

        new string ToString() ;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        string AsString
        {
            get ;
        }

        global::System.MarshalByRefObject GetOwner() ;

        /// <summary>
        /// Provides the MarshalByRefObject which owns this fact template.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        global::System.MarshalByRefObject Owner
        {
            // Read-only and typed MarshalByRefObject, so an owner may be a remoting proxy. The
            // Clone overload above is the only member here that takes an owner.
            get ;
        }

        global::SolriRio.AI.Inference.IFactTemplate GetParent() ;

        /// <summary>
        /// Provides access to a parent fact template.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        global::SolriRio.AI.Inference.IFactTemplate Parent
        {
            get ;
            [param:global::System.Runtime.InteropServices.In]
            set ;
        }

        /// <summary>
        /// SlotCount counts the slots of this template. The interface does not say whether slots
        /// inherited through Parent are included.
        /// </summary>
        int GetSlotCount() ;

        /// <summary>
        /// Provides a count of the number of slots in this fact template.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        int SlotCount
        {
            get ;
        }

        global::SolriRio.AI.Inference.IFactSlot GetSlot(string Index ) ;

        [global::System.Runtime.CompilerServices.IndexerName("Slot")]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        global::SolriRio.AI.Inference.IFactSlot this[string Index]
        {
            // IndexerName("Slot") gives the accessors get_Slot and set_Slot, so they do not clash
            // with the GetSlot and SetSlot methods.
            get ;
            [param:global::System.Runtime.InteropServices.In]
            set ;
        }

        global::SolriRio.Common.IInterfaceIterator GetSlots() ;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        global::SolriRio.Common.IInterfaceIterator Slots
        {
            get ;
        }

        global::SolriRio.Common.IStringIterator GetSlotNames() ;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        global::SolriRio.Common.IStringIterator SlotNames
        {
            get ;
        }

        [return:global::SolriRio.AI.Inference.TIEName]
        string GetTemplateName() ;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::SolriRio.AI.Inference.TIEName]
        string TemplateName
        {
            [return:global::SolriRio.AI.Inference.TIEName]
            get ;
            [param:global::System.Runtime.InteropServices.In]
            [param:global::SolriRio.AI.Inference.TIEName]
            set ;
        }

        bool IsFuzzy() ;

        /// <summary>
        /// Determines if any slots have the fuzzy characteristic.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        bool Fuzzy
        {
            get ;
        }

        void SetBackwardChaining([global::System.Runtime.InteropServices.In] bool Value ) ;

        void SetComment([global::System.Runtime.InteropServices.In] string Value ) ;

        void SetParent([global::System.Runtime.InteropServices.In] global::SolriRio.AI.Inference.IFactTemplate Value ) ;

        void SetSlot(string Index , [global::System.Runtime.InteropServices.In] global::SolriRio.AI.Inference.IFactSlot Value ) ;

        void SetTemplateName([global::System.Runtime.InteropServices.In] [global::SolriRio.AI.Inference.TIEName] string NewName ) ;

        void AddMultiSlot([global::System.Runtime.InteropServices.In] string SlotName , [global::System.Runtime.InteropServices.In] global::SolriRio.AI.Inference.IIEValue DefaultValue ) ;

        /// <summary>
        /// AddSlot(null) with a single argument resolves to the IFactSlot overload, because it is
        /// the only one-parameter form. AddSlot("x", null) resolves to the name-and-default form.
        /// </summary>
        void AddSlot([global::System.Runtime.InteropServices.In] string SlotName , [global::System.Runtime.InteropServices.In] global::SolriRio.AI.Inference.IIEValue DefaultValue ) ;

        void AddSlot([global::System.Runtime.InteropServices.In] global::SolriRio.AI.Inference.IFactSlot FactSlot ) ;

        bool ContainsSlot([global::System.Runtime.InteropServices.In] string SlotName ) ;

        /// <summary>
        /// Slot is passed by ref, so the caller must initialize it first (null will do). The
        /// implementation may write a slot back through it.
        /// </summary>
        bool ContainsSlot([global::System.Runtime.InteropServices.In] string SlotName , ref global::SolriRio.AI.Inference.IFactSlot Slot ) ;

        /// <summary>
        /// Returns an IFactSlot for the given defined type rather than a flag. What no match yields
        /// is left to the implementation.
        /// </summary>
        global::SolriRio.AI.Inference.IFactSlot ContainsType([global::System.Runtime.InteropServices.In] global::SolriRio.AI.Inference.IIEDefinedType DefType ) ;

        void RemoveSlot([global::System.Runtime.InteropServices.In] string SlotName ) ;

        /// <summary>
        /// Separate from RemoveSlot, which takes one name. Callers wanting an empty template use
        /// this instead of looping over SlotNames while removing.
        /// </summary>
        void ClearSlots() ;

    }
}
namespace SolriRio.AI.Inference
{
    /// <summary>
    /// Declares a function call: an indexed argument list, the user function it targets, a comment,
    /// and Execute to evaluate it against a context.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("2D42CCE5-D296-11D3-B9BB-00C04F8EDA5F")]
    [global::Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.IEInterfaces")]
    public interface IFunCall : global::SolriRio.Common.ICloneable
    {

        /// <summary>
        /// AddArgument(null) with one argument is ambiguous between the IIEValue, IFact, IFunCall
        /// and IValueVector overloads and will not compile without a cast. AddArgument(null, kind)
        /// picks the string overload, since it is the only two-parameter form with a reference
        /// first argument.
        /// </summary>
        int AddArgument([global::System.Runtime.InteropServices.In] global::SolriRio.AI.Inference.IIEValue Value ) ;

        /// <summary>
        /// An int argument picks the int overload. A long or float has no implicit conversion to
        /// int but does convert to double, so AddArgument(5L, kind) goes to this overload.
        /// </summary>
        int AddArgument(double Value , global::SolriRio.AI.Inference.TIEType Kind ) ;

        int AddArgument(int Value , global::SolriRio.AI.Inference.TIEType Kind ) ;

        int AddArgument([global::System.Runtime.InteropServices.In] string Value , global::SolriRio.AI.Inference.TIEType Kind ) ;

        int AddArgument([global::System.Runtime.InteropServices.In] global::SolriRio.AI.Inference.IFact Fact ) ;

        int AddArgument([global::System.Runtime.InteropServices.In] global::SolriRio.AI.Inference.IFunCall Value ) ;

        int AddArgument([global::System.Runtime.InteropServices.In] global::SolriRio.AI.Inference.IValueVector Value ) ;

        /// <summary>
        /// Clears the argument list.
        /// </summary>
        void ClearArguments() ;

        void DeleteArgument(int Index ) ;

        /// <summary>
        /// A typed overload that does not replace Object.Equals(object). Code comparing through
        /// object, or collections relying on Object.Equals, will not call it.
        /// </summary>
        bool Equals([global::System.Runtime.InteropServices.In] global::SolriRio.AI.Inference.IFunCall Value ) ;

        /// <summary>
        /// Gets the value given the argument index specified by Index.
        /// </summary>
        global::SolriRio.AI.Inference.IIEValue GetArgument(int Index ) ;

        /// <summary>
        /// IndexerName("Argument") gives the accessors get_Argument and set_Argument, distinct from
        /// the GetArgument and SetArgument methods.
        /// </summary>
        [global::System.Runtime.CompilerServices.IndexerName("Argument")]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        global::SolriRio.AI.Inference.IIEValue this[int Index]
        {
            get ;
            [param:global::System.Runtime.InteropServices.In]
            set ;
        }

        void SetArgument(int Index , [global::System.Runtime.InteropServices.In] global::SolriRio.AI.Inference.IIEValue Value ) ;

        int GetArgumentCount() ;

        /// <summary>
        /// Gets a count of the number of arguments in the function call.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        int ArgumentCount
        {
            get ;
        }

        global::SolriRio.AI.Inference.IUserFunction GetUserFunction() ;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        global::SolriRio.AI.Inference.IUserFunction UserFunction
        {
            get ;
            [param:global::System.Runtime.InteropServices.In]
            set ;
        }

        /// <summary>
        /// The context is typed object, so the compiler checks nothing about it. Which context
        /// types work is up to the implementation.
        /// </summary>
        global::SolriRio.AI.Inference.IIEValue Execute(object AContext ) ;

        new string ToString() ;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        string AsString
        {
            get ;
        }

        int GetHashCode() ;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        int HashCode
        {
            get ;
        }

        global::SolriRio.AI.Inference.IReasoner GetReasoner() ;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        global::SolriRio.AI.Inference.IReasoner Reasoner
        {
            // Reasoner has only a getter, so it cannot be assigned through this interface.
            get ;
        }

        [return:global::SolriRio.AI.Inference.TIEName]
        string GetName() ;

        /// <summary>
        /// Gets the Name of the function to be called.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::SolriRio.AI.Inference.TIEName]
        string Name
        {
            // Name has only a getter and there is no SetName here, so a call's function name
            // cannot be changed through this interface. UserFunction, by contrast, has a setter.
            [return:global::SolriRio.AI.Inference.TIEName]
            get ;
        }

        string GetComment() ;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        string Comment
        {
            get ;
            [param:global::System.Runtime.InteropServices.In]
            set ;
        }

        void SetUserFunction([global::System.Runtime.InteropServices.In] global::SolriRio.AI.Inference.IUserFunction Value ) ;

        void SetComment([global::System.Runtime.InteropServices.In] string Value ) ;

    }
}
