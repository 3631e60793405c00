/*
 * A TFont subclass where a set of delta flags marks which attributes are kept as individual
 * values. Attributes whose flag is clear follow an original font that the OnGetOriginalFont
 * handler supplies. UpdateNonDelta copies those unflagged attributes from the original font. The
 * FUpdating flag blocks re-entry while it copies. Changed consults the same flag to decide whether
 * to call UpdateDeltas.
 */
using SolriRio.Common.Units;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace SolriRio.Common
{
	/// <summary>  Remarks: This is an extension of TFont to allow individual attributes
	/// in a font information. The inherited properties are rolled back
	/// to the Font get when setting a font before an attribute. E.g.:
	/// Font.Name := 'Helvetica';
	/// Font.Size := 10;   // size does NOT become a delta, it remains 10
	/// </summary>
	[TUnitNameAttribute("SolriRio.Common.RSDeltaFont")]
	public partial class TRSCustomDeltaFont : TFont
	{
		public TRSCustomDeltaFont():base()
		{
		}
		
		[SpecialName]
		public void  set_Deltas([In] TDeltaAttributes Value)
		{
			FDeltas = Value;
		}
		[SpecialName]
		public TDeltaAttributes get_Deltas()
		{
			return FDeltas;
		}
		
		//calls UpdateDeltas, unless Updating is true
		protected internal override void  Changed()
		{
			// UpdateNonDelta assigns Style, Color, Name and Size, and each assignment fires
			// Changed. Skipping UpdateDeltas while Updating is true stops that copying from
			// running back into the delta logic.
			if (!Updating)
				UpdateDeltas();
			base.Changed();
		}
		
		protected internal void  UpdateDeltas()
		{
			// Nothing happens when no handler is set, or when the handler leaves LCurrFont null.
			// The handler supplies the font through its ref argument.
			if (get_OnGetOriginalFont() != null)
			{
				var LCurrFont = default(TFont);
				get_OnGetOriginalFont()(this, ref LCurrFont);
				if (LCurrFont != null)
					UpdateDeltas(LCurrFont);
			}
		}
		
		protected internal void  UpdateNonDelta()
		{
			if (get_OnGetOriginalFont() != null)
			{
				var LCurrFont = default(TFont);
				get_OnGetOriginalFont()(this, ref LCurrFont);
				if (LCurrFont != null)
					UpdateNonDelta(LCurrFont);
			}
		}
		
		protected internal bool Updating
		{
			get
			{
				return FUpdating;
			}
			
			set
			{
				FUpdating = value;
			}
			
		}
		
		public virtual void  UpdateNonDelta(TFont Font)
		{
			if (!Updating)
			{
				// FUpdating is reset in the finally block, so an exception while copying cannot
				// leave Changed skipping UpdateDeltas from then on.
				try
				{
					FUpdating = true;
					// Starts from the current style, so flagged style bits keep their value. Each
					// unflagged bit is set or cleared to match Font. Example: with Deltas = daBold
					// and Font italic but not bold, bold stays as it was and italic is switched
					// on.
					TFontStyles LStyle = Style;
					if ((FDeltas & TDeltaAttributes.daBold) == 0)
						if ((Font.Style & TFontStyles.fsBold) != 0)
							LStyle = LStyle | TFontStyles.fsBold;
						else
							LStyle = LStyle & ~TFontStyles.fsBold;
					if ((FDeltas & TDeltaAttributes.daItalic) == 0)
						if ((Font.Style & TFontStyles.fsItalic) != 0)
							LStyle = LStyle | TFontStyles.fsItalic;
						else
							LStyle = LStyle & ~TFontStyles.fsItalic;
					if ((FDeltas & TDeltaAttributes.daStrikeOut) == 0)
						if ((Font.Style & TFontStyles.fsStrikeOut) != 0)
							LStyle = LStyle | TFontStyles.fsStrikeOut;
						else
							LStyle = LStyle & ~TFontStyles.fsStrikeOut;
					if ((FDeltas & TDeltaAttributes.daUnderline) == 0)
						if ((Font.Style & TFontStyles.fsUnderline) != 0)
							LStyle = LStyle | TFontStyles.fsUnderline;
						else
							LStyle = LStyle & ~TFontStyles.fsUnderline;
					Style = LStyle;
					// Color, face name and size follow the same rule: each is copied from Font
					// only when its delta bit is clear.
					if ((FDeltas & TDeltaAttributes.daColor) == 0)
						Color = Font.Color;
					if ((FDeltas & TDeltaAttributes.daFace) == 0)
						Name = Font.Name;
					if ((FDeltas & TDeltaAttributes.daSize) == 0)
						Size = Font.Size;
				}
				finally
				{
					FUpdating = false;
				}
			}
		}
		/// <summary>
		/// Deltas is streamed only when at least one flag is set. An empty set counts as the
		/// default and is not written.
		/// </summary>
		public bool stored_Deltas()
		{
			return IsDeltasStored();
		}
		
		internal TDeltaAttributes FDeltas;
		
		internal TFontEvent FOnGetOriginalFont;
		
		internal bool FUpdating;
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TFontEvent get_OnGetOriginalFont()
		{
			return FOnGetOriginalFont;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void  set_OnGetOriginalFont(TFontEvent Value)
		{
			FOnGetOriginalFont = Value;
		}
		[System.ComponentModel.Browsable(false)]
		public event TFontEvent OnGetOriginalFont
		{
			// Only one handler is held, so adding replaces any earlier one. Removing clears it
			// only when the same handler is passed.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnGetOriginalFont(value);
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnGetOriginalFont() == value)
					set_OnGetOriginalFont(null);
			}
			
		}
		
		internal void  SetDeltas([In] TDeltaAttributes Value)
		{
			FDeltas = Value;
		}
		
		internal bool IsDeltasStored()
		{
			return !(get_Deltas() == ( TDeltaAttributes )0);
		}
		
		static TRSCustomDeltaFont()
		{
			RuntimeHelpers.RunClassConstructor(typeof(RSDeltaFont).TypeHandle);
		}
	}
}
