using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using SolriRio.Common;
using TComponent = System.ComponentModel.Component;

namespace SolriRio.AI.FuzzyLogic
{
	/// <summary>
	/// The fuzzy variables (TFuzzyVariable) of a TFuzzyLogic; a change to a variable or to one of
	/// its sets marks the text of the fuzzy logic for rebuilding.
	/// </summary>
	[TUnitName("SolriRio.AI.FuzzyLogic.FuzzyLogic")]
	public class TFuzzyVariables : TGCollection
	{
		public TFuzzyVariables(TCustomFuzzyLogic Fuzzy) : base(Fuzzy, typeof(TFuzzyVariable))
		{
		}

		[Browsable(false)]
		public TCustomFuzzyLogic Fuzzy
		{
			get { return GetOwner() as TCustomFuzzyLogic; }
		}

		[Browsable(false)]
		public TFuzzyVariable this[int Index]
		{
			get { return base[Index] as TFuzzyVariable; }
		}

		protected internal virtual void NotifyFuzzySet(TFuzzySet Item, TCollectionNotification Action)
		{
			UpdateFuzzySet(Item);
		}

		protected internal virtual void UpdateFuzzySet(TFuzzySet Item)
		{
			if (Fuzzy != null)
				Fuzzy.NeedsUpdate = true;
		}

		protected internal override void Update(TCollectionItem Item)
		{
			base.Update(Item);
			UpdateFuzzySet(null);
		}
	}

	/// <summary>
	/// The fuzzy-logic component: its text (Strings) is parsed by its Parser into Items, one
	/// TFuzzyVariable per "(deffuzzy ...)", and rebuilt from Items after they change.
	/// </summary>
	[TUnitName("SolriRio.AI.FuzzyLogic.FuzzyLogic")]
	public class TFuzzyLogic : TCustomFuzzyLogic
	{
		internal TFuzzyVariables FItems;

		public TFuzzyLogic(TComponent AOwner) : base(AOwner)
		{
			FItems = new TFuzzyVariables(this);
		}

		public override void Dispose()
		{
			if (!Disposed_)
			{
				FItems.Free();
				base.Dispose();
			}
		}

		/// <summary>
		/// The variables of the previous text are dropped before the text is parsed again.
		/// </summary>
		public override void Parse()
		{
			if (((int)TComponentHelper.get_ComponentState(this) & 1) == 0 && Parser != null)
			{
				Items.Clear();
				NeedsUpdate = false;
			}
			base.Parse();
		}

		protected internal override void ThresholdChanged()
		{
			for (int x = 0; x < Items.Count; x++)
				Items[x].Threshold = Threshold;
		}

		protected internal override void UpdateStrings()
		{
			base.UpdateStrings();
			if (((int)TComponentHelper.get_ComponentState(this) & 1) == 0)
			{
				TStrings LInnerStrings = Strings;
				LInnerStrings.BeginUpdate();
				try
				{
					LInnerStrings.Clear();
					for (int x = 0; x < Items.Count; x++)
						LInnerStrings.Append(Items[x].ToString());
				}
				finally
				{
					LInnerStrings.EndUpdate();
				}
			}
		}

		[Browsable(false)]
		public TFuzzyVariables Items
		{
			get { return FItems; }
		}
	}
}
