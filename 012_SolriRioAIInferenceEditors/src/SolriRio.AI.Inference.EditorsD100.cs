/*
 * Wraps an inference-editor item being dragged, either a rule held as a plain object or a fact
 * template, fact slot or user function held as an interface, and tags it with a TIEDragType. Drop
 * targets read DragType first, then the matching As accessor, which casts the stored field to that
 * type.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using SolriRio.AI.Inference.Editors.Units;

namespace SolriRio.AI.Inference.Editors
{
	[Borland.Delphi.TUnitName("SolriRio.AI.Inference.Editors.RuleEditorForm")]
	public partial class TIEDragObject : TDragObject
	{
		
		internal object FIEObject;
		
		internal TIEDragType FDragType;
		
		internal object FIEUnknown;
		
		/// <summary>
		/// Casts IEObject, the field set by the object constructor; FromInterface never sets it, so
		/// it is null there.
		/// </summary>
		internal TRule GetAsRule()
		{
			TRule result;
			result = (TRule) IEObject;
			return result;
		}
		
		/// <summary>
		/// Reads the interface field, so it is meaningful only after FromInterface tagged the item
		/// idtTemplate.
		/// </summary>
		internal IFactTemplate GetAsTemplate()
		{
			IFactTemplate result;
			result = (IFactTemplate) FIEUnknown;
			return result;
		}
		
		internal IFactSlot GetAsFactSlot()
		{
			IFactSlot result;
			result = (IFactSlot) FIEUnknown;
			return result;
		}
		
		internal IUserFunction GetAsFunction()
		{
			IUserFunction result;
			result = (IUserFunction) IEUnknown;
			return result;
		}
		
		/// <summary>
		/// Only a TRule sets the tag to idtRule; any other object leaves FDragType at its default
		/// value.
		/// </summary>
		public TIEDragObject(object AObject)
		{
			FIEObject = AObject;
			if (IEObject is TRule)
			{
				FDragType = TIEDragType.idtRule;
			}
		}
		
		/// <summary>
		/// Probes in a fixed order, template then slot, so an interface supporting both is tagged
		/// idtTemplate. Each Supports call writes its out field; an interface matching neither is
		/// stored as given and tagged idtFunction with no IUserFunction check.
		/// </summary>
		public static TIEDragObject FromInterface([Borland.Delphi.IInterface] object AInterface)
		{
			TIEDragObject result = new TIEDragObject();
			if (SysUtils.Supports(AInterface, typeof(IFactTemplate).TypeHandle, out result.FIEUnknown))
			{
				result.FDragType = TIEDragType.idtTemplate;
			}
			else
			{
				if (SysUtils.Supports(AInterface, typeof(IFactSlot).TypeHandle, out result.FIEUnknown))
				{
					result.FDragType = TIEDragType.idtSlot;
				}
				else
				{
					result.FIEUnknown = AInterface;
					result.FDragType = TIEDragType.idtFunction;
				}
			}
			return result;
		}
		
		public TIEDragObject()
		{
		}
		
		/// <summary>
		/// Runs RuleEditorForm's class constructor before this type is first used.
		/// </summary>
		static TIEDragObject()
		{
			RuntimeHelpers.RunClassConstructor(typeof(RuleEditorForm).TypeHandle);
		}
		
		[Browsable(true)]
		public object IEObject
		{
			get
			{
				object result;
				result = FIEObject;
				return result;
			}
		}
		
		[Borland.Delphi.IInterface]
		[Browsable(true)]
		public object IEUnknown
		{
			[return: Borland.Delphi.IInterface]
			get
			{
				object result;
				result = FIEUnknown;
				return result;
			}
		}
		
		[Browsable(true)]
		public TIEDragType DragType
		{
			get
			{
				TIEDragType result;
				result = FDragType;
				return result;
			}
		}
		
		[Browsable(true)]
		public TRule AsRule
		{
			get
			{
				TRule result;
				result = GetAsRule();
				return result;
			}
		}
		
		[Browsable(true)]
		public IFactSlot AsFactSlot
		{
			get
			{
				IFactSlot result;
				result = GetAsFactSlot();
				return result;
			}
		}
		
		[Browsable(true)]
		public IFactTemplate AsTemplate
		{
			get
			{
				IFactTemplate result;
				result = GetAsTemplate();
				return result;
			}
		}
		
		[Browsable(true)]
		public IUserFunction AsFunction
		{
			get
			{
				IUserFunction result;
				result = GetAsFunction();
				return result;
			}
		}
	}
}
