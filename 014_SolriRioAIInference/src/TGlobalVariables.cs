/*
 * Holds the engine's global variables as a value hash table that keeps the owning engine in step.
 * Storing a value tells the engine to reset that global, and clearing the table also clears the
 * engine's global context.
 */
using SolriRio.AI.Inference;
using System;

namespace SolriRio.AI.Inference
{
	[Borland.Delphi.TUnitNameAttribute("SolriRio.AI.Inference.InferenceEngine")]
	public partial class TGlobalVariables : SolriRio.AI.Inference.TEngineVariables
	{
		/// <summary>
		/// The table is updated first, and then the engine is told the new value for that key.
		/// </summary>
		[return: Borland.Delphi.IInterface()]
		protected override object PutValue([System.Runtime.InteropServices.InAttribute()] object Key, [System.Runtime.InteropServices.InAttribute()] [Borland.Delphi.IInterface()] object Value)
		{
			object Result = base.PutValue(Key, Value);
			this.Engine.ResetGlobalVariable(Key as string, (SolriRio.AI.Inference.IIEValue)Value);
			return Result;
		}
		
		/// <summary>
		/// Copies another global table by printing it as text with the source engine's parser and
		/// parsing that text into this engine, not by copying entries. Before that it clears the
		/// table and copies the load factor, capacity and hash type. BeginUpdate and EndUpdate
		/// bracket the whole change, even if parsing throws.
		/// </summary>
		public override void Assign(System.MarshalByRefObject Source)
		{
			if (Source as SolriRio.AI.Inference.TGlobalVariables != null)
			{
				this.BeginUpdate();
				try
				{
					this.Clear();
					this.LoadFactor = (Source as SolriRio.AI.Inference.TValueHashTable).LoadFactor;
					this.Capacity = (Source as SolriRio.AI.Inference.TValueHashTable).Capacity;
					this.HashType = (Source as SolriRio.Common.TGStringHashtable).HashType;
					// An empty source skips parsing, which leaves this table cleared.
					if ((Source as SolriRio.AI.Inference.TGlobalVariables).Count > 0)
					{
						this.Engine.Parse((Source as SolriRio.AI.Inference.TGlobalVariables).Engine.Parser.PrettyPrint(Source as SolriRio.AI.Inference.TValueHashTable), true);
					}
				}
				finally
				{
					this.EndUpdate();
				}
			}
			else
			{
				base.Assign(Source);
			}
			return;
		}

		/// <summary>
		/// Also empties the engine's global context, so the Clear inside Assign resets that context
		/// too.
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			this.Engine.GlobalContext.Clear();
			return;
		}
		
		static TGlobalVariables()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.Units.InferenceEngine).TypeHandle);
			return;
		}

		public TGlobalVariables(SolriRio.AI.Inference.TInferenceEngine AEngine) : base(AEngine)
		{
			return;
		}

		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public partial class MetaClass : SolriRio.AI.Inference.TEngineVariables.MetaClass
		{
			public static SolriRio.AI.Inference.TGlobalVariables.MetaClass Instance;
			public MetaClass() : base()
			{
				this.FInstanceTypeHandle = typeof(SolriRio.AI.Inference.TGlobalVariables).TypeHandle;
				this.FClassParent = SolriRio.AI.Inference.TEngineVariables.MetaClass.Instance;
			}
			
			static MetaClass()
			{
				SolriRio.AI.Inference.TGlobalVariables.MetaClass.Instance = new SolriRio.AI.Inference.TGlobalVariables.MetaClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SolriRio.AI.Inference.TGlobalVariables).TypeHandle);
				return;
			}
			
			public override object __n44d8890f883820620ec58307(SolriRio.AI.Inference.TInferenceEngine AEngine)
			{
				return new SolriRio.AI.Inference.TGlobalVariables(AEngine);
			}
		}

	}

}
