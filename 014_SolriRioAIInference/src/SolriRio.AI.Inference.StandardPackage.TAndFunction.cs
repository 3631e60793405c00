/*
 * Implements a script-callable logical "and" that returns the shared true or false constants
 * instead of building new values. Call checks the arguments in order. InitMetaData fills in the
 * function's name and comment from StandardPackage resources. The nested MetaClass acts as a class
 * reference: its static constructor stores the one shared Instance and then forces TAndFunction's
 * static constructor, which in turn initialises the StandardPackage resource unit.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
namespace SolriRio.AI.Inference
{
	#region interface
	using Borland.Vcl.Units;
	using SolriRio.AI.Inference.Units;
	#endregion
	#region implementation
    #region TAndFunction
	[Borland.Delphi.TUnitName("SolriRio.AI.Inference.StandardPackage")]
    public partial class TAndFunction : TIEUserFunction
    {
		#region Methods
		/// <summary>
		/// Each argument is resolved in turn and evaluation stops at the first one equal to false,
		/// so later arguments are never resolved. No arguments, or none false, gives true.
		/// </summary>
		protected internal override void Call([System.Runtime.InteropServices.In] IFunCall FunCall, TIEContext Context, ref IIEValue Result)
		{
			base.Call(FunCall, Context, ref Result);
			checked
			{
				// Only a value equal to FCFalse stops the loop, so any other resolved value, even
				// a non-boolean one, counts as true here.
				for (int i = 0; i < FunCall.ArgumentCount; i++)
					if (FunCall[i].Resolve(Context).Equals(IEValue.FCFalse))
					{
						Result = IEValue.FCFalse;
						return;
					}
				Result = IEValue.FCTrue;
			}
		}
		/// <summary>
		/// The name and comment text come from resources; the argument string shows any number of
		/// expressions.
		/// </summary>
		public override void InitMetaData()
		{
			base.InitMetaData();
			FunctionName = Borland.Delphi.Units.System.LoadResString(typeof(Units.StandardPackage), "SolriRio.AI.Inference.StandardPackage:AndFunctionName");
			// FunctionName has to be loaded first because it is passed as the second format
			// argument.
			Comment = SysUtils.Format(IEConsts.CommentFormat, new object[] { Borland.Delphi.Units.System.LoadResString(typeof(Units.StandardPackage), "SolriRio.AI.Inference.StandardPackage:AndComment"), FunctionName });
			ArgumentString = " <expression>*";
		}
		#endregion
		#region Constructors
		public TAndFunction() : base()
		{}
		public TAndFunction([TIEName] string AName) : base(AName)
		{}
		#endregion
		#region TIEUserFunction
		#region Metaclass
		[System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		public partial class MetaClass : TIEUserFunction.MetaClass
		{
			public static TAndFunction.MetaClass Instance;
			#region Constructor
			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TAndFunction).TypeHandle;
				// FClassParent points at the TIEUserFunction class reference, which links this
				// type into the class hierarchy.
				FClassParent = TIEUserFunction.MetaClass.Instance;
			}
			#endregion
			static MetaClass()
			{
				Instance = new TAndFunction.MetaClass();
				// This chains into the TAndFunction static constructor below, so a factory call
				// through Instance also makes the resource unit ready.
				RuntimeHelpers.RunClassConstructor(typeof(TAndFunction).TypeHandle);
			}
			public override object __n44d8890f883820620ec58307() => new TAndFunction();
			public virtual object __n44d8890f883820620ec58307([TIEName] string AName) => new TAndFunction(AName);
		}
		#endregion
		#endregion
		static TAndFunction()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.StandardPackage).TypeHandle);
		}
    }
	#endregion
	#endregion
}
