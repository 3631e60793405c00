namespace SolriRio.AI.Inference
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using SolriRio.Common;

    /// <summary>
    /// A user function whose body is engine statements rather than compiled code: typed arguments
    /// plus an ordered list of statements.
    /// </summary>
    [GuidAttribute("5AA20295-2B66-11D4-BA01-00C04F8EDA5F"),
     TUnitNameAttribute("SolriRio.AI.Inference.IEInterfaces")]
    public interface IInterpretedFunction : IUserFunction
    {
        /// <summary>
        /// Arguments are declared in call order, one for each parameter.
        /// </summary>
        void AddArgument([In]string Name, TIEType AType);
        void AddStatement([In]IFunCall FunCall);
        /// <summary>
        /// A statement may be a function call or a plain value; the value overload is for bodies
        /// that return a constant or a variable.
        /// </summary>
        void AddStatement([In]IIEValue Value);

        /// <summary>
        /// Index runs from zero to StatementCount minus one.
        /// </summary>
        IIEValue GetStatement(int Index);

        [IndexerName("Statement")]
        [System.ComponentModel.BrowsableAttribute(false)]
        IIEValue this[int Index] 
        {
            get;
        }

        int GetStatementCount();

        [System.ComponentModel.BrowsableAttribute(false)]
        int StatementCount { get; }
        //Statement returns the ith statement of the interpreted function.;

        //StatementCount returns the number of statements in the function.;

        IIEValue GetArgument(int Index);

        /// <summary>
        /// A property-style accessor matching GetArgument.
        /// </summary>
        [SpecialName]
        IIEValue get_Argument(int Index);

        int GetArgumentCount();

        [System.ComponentModel.BrowsableAttribute(false)]
        int ArgumentCount { get; }
        //Arguments returns the ith argument expressed as a managed object.;
        

        //ArgumentCount contains the number of arguments expressed by this interpreted function.;

        int GetOrder();

        [System.ComponentModel.BrowsableAttribute(false)]
        int Order { get; [param: In] set; }
        //Order contains the relative order of this interpreted function in the list of interpreted user functions.;

        void SetOrder([In]int Value);
    }
}
