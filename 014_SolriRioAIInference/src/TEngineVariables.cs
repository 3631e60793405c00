/*
 * Holds an inference engine's variables in a hash table keyed by variable name, and streams them
 * as one "Variables" list property. On load, each stored string is parsed by the engine into a
 * name and a value, which are then put into the table. On save and in ToString, each entry is
 * rendered back through the engine's PrettyPrint(name, value). Both directions therefore depend on
 * the engine passed to the constructor.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SolriRio.Common.Units;
#region Assertions
using System.Diagnostics;
#endregion
using System.ComponentModel;
#region Conditional Defines
using SolriRio.Common;
#endregion

//--------------------------------------------------------------------
//
// This file contains an inheritance of TValueHashTable. The inherited
// class is TEngineVariables.
//
// > TValueHashTable
// | > TEngineVariables
//
//--------------------------------------------------------------------
namespace SolriRio.AI.Inference
{
	#region TEngineVariables
	[Borland.Delphi.TUnitName("SolriRio.AI.Inference.InferenceEngine")]
	public partial class TEngineVariables : TValueHashTable
	{
		internal TInferenceEngine FEngine;
	//------------------------------------------------------------
	// Property accessor and modifer methods

		protected internal void LoadVariablesProperty(Borland.Vcl.TReader Reader)
		{
			Reader.ReadListBegin();
			try
			{
				string Ids = null;
				while (!Reader.EndOfList())
				{
					// Ids is passed by ref so the engine can hand back the parsed variable's name.
					// It starts as null only because a ref argument must be assigned first.
					IIEValue Value = Engine.ParseVariable(Reader.ReadString(), ref Ids);
					Put(Ids, Value);
				}
			}
			finally
			{
				Reader.ReadListEnd();
			}
		}
	//------------------------------------------------------------
		
	//------------------------------------------------------------
	// Other protected & private fields and methods

		protected override void DefineProperties(Borland.Vcl.TFiler Filer)
		{
		//	Variables
			base.DefineProperties(Filer);
			// The property is written only when the table has entries, so an empty table leaves
			// nothing in the stream and loading then adds nothing.
			Filer.DefineProperty("Variables", LoadVariablesProperty, StoreVariablesProperty, Count > 0);
		}
		protected internal void StoreVariablesProperty(Borland.Vcl.TWriter Writer)
		{
			Writer.WriteListBegin();
			try
			{
				// Reset rewinds the cursor that Next and EOT share, so the walk covers the entries
				// from the start.
				Reset();
				string Ids;
				while (!EOT)
				{
					Ids = Next();
					Writer.WriteString(Engine.PrettyPrint(Ids, this[Ids]));
				}
			}
			finally
			{
				Writer.WriteListEnd();
			}
		}
		public TEngineVariables(TInferenceEngine AEngine) : base(101u, 0.75f, 47u)
		{
			FEngine = AEngine;
		}
		public override string ToString()
		{
			string StringResult = "";
			SolriRio.Common.IStringIterator Iterator = Indices();
			while (Iterator.HasMoreElements())
			{
				string Ids = Iterator.NextElement();
				// This uses a separate Indices iterator rather than the Reset/Next cursor. Every
				// entry, the last one included, ends with NewLineString: two variables give two
				// terminated lines, and an empty table gives "".
				StringResult = StringResult + Engine.PrettyPrint(Ids, this[Ids]) + GStreams.NewLineString;
			}
			return StringResult;
		}
	//------------------------------------------------------------

	//------------------------------------------------------------
	// Compiler generated information & static code

		[Browsable(false)]
		public TInferenceEngine Engine { get { return FEngine; } }
		static TEngineVariables()
		{
			// Runs the InferenceEngine unit's class constructor before this class's static state
			// is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(SolriRio.AI.Inference.Units.InferenceEngine)).TypeHandle);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MetaClass : TValueHashTable.MetaClass
		{
			public static TEngineVariables.MetaClass Instance;
			public MetaClass() : base()
			{
				// Records this class's type handle and links to TValueHashTable's MetaClass as the
				// parent.
				FInstanceTypeHandle = (typeof(TEngineVariables)).TypeHandle;
				FClassParent = TValueHashTable.MetaClass.Instance;
			}
			static MetaClass()
			{
				Instance = new TEngineVariables.MetaClass();
				// The shared Instance is created first, then TEngineVariables' own class
				// constructor is forced to run.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TEngineVariables)).TypeHandle);
			}
			public virtual object __n44d8890f883820620ec58307(TInferenceEngine AEngine)
			{
				return new TEngineVariables(AEngine);
			}
		};
	//------------------------------------------------------------
	}
	#endregion
}
