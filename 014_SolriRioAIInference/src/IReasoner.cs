namespace SolriRio.AI.Inference
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using SolriRio.Common;

    /// <summary>
    /// The engine as seen by user functions: it prints constructs in its own syntax and keeps a
    /// registry of user functions by name.
    /// </summary>
    [GuidAttribute("2D42CCDE-D296-11D3-B9BB-00C04F8EDA5F"),
     TUnitNameAttribute("SolriRio.AI.Inference.IEInterfaces")]
    public interface IReasoner
    {
        string PrettyPrint([In]IFunCall FunCall);
        string PrettyPrint([In]IFact Fact);
        string PrettyPrint([In]IUserFunction UserFunction);
        string PrettyPrint([In]IInterpretedFunction UserFunction);
        string PrettyPrint([In]IIEDefinedType DefinedType);

        //AddUserFunction adds a new user defined function to the list.;

        bool AddUserFunction([In]IUserFunction UserFunction);

        //RemoveUserFunction removes the user function from the list.;

        void RemoveUserFunction([In]IUserFunction UserFunction);

        //ContainsUserFunction returns true if there is a user function with the specified name; if not it returns false.;
        bool ContainsUserFunction([In][TIEName] string Name);

        //ContainsUserFunction returns true if there is a user function with the specified name; if not it returns false.;
        bool ContainsUserFunction([In][TIEName] string Name, ref IUserFunction UserFunction);

        /// <summary>
        /// Iterates over the registered function names.
        /// </summary>
        SolriRio.Common.IStringIterator GetUserFunctions();

        IUserFunction GetUserFunction([TIEName] string Index);

        /// <summary>
        /// The key is the function name, not a position.
        /// </summary>
        [IndexerName("UserFunction")]
        [System.ComponentModel.BrowsableAttribute(false)]
        IUserFunction this[[TIEName] string Index] 
        {
            get;
            [param: In]
            set;
        }
        void SetUserFunction([TIEName] string Index, [In]IUserFunction UserFunction);
    }
}
