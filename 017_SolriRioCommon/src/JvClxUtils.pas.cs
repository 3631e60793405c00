using System;
using System.Resources;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace SolriRio.Common
{
	/// <summary>
	/// A TList that owns its items and frees them on Dispose.
	/// </summary>
	[TUnitNameAttribute("SolriRio.Common.ListColl")]
	public class TListCollection : Borland.Vcl.TList, IDisposable
	{
		
		
		/// <summary>  override destructor of TList to free/clear all items </summary>
		protected internal bool Disposed_;
		
		public virtual void  Dispose()
		{
			if (!Disposed_)
			{
				object obj;
				// Each item is removed before it is freed, so the list never holds a freed object.
				while (this.Count > 0)
				{
					obj = this.get_Items(0);
					this.Remove(obj);
					TObjectHelper.Free(obj);
				}
				Disposed_ = true;
			}
		}
		
		/// <summary>  call a given procedure for each object in the list </summary>
		public void  ForEach(TForEachProc Proc)
		{
			int i;
			// Count is re-read every pass, so items added by Proc are also visited.
			for (i = 0; i <= this.Count - 1; i++)
			{
				Proc(this.get_Items(i));
			}
		}
		
		/// <summary>  return the first object in the list that fits a criterion given in
		/// the method reference passed as parameter.
		/// </summary>
		public object FirstThat(TFirstLastFunc TestFunc)
		{
			int i;
			object Result = null;
			for (i = 0; i <= this.Count - 1; i++)
			{
				if (TestFunc(this.get_Items(i)))
				{
					Result = this.get_Items(i);
					break;
				}
			}
			return Result;
		}
		
		/// <summary>  return the next object in a list that fits a criterion given in
		/// the method reference passed as parameter, starting from the
		/// object given as the AnObject param.
		/// </summary>
		public object NextThat(object AnObject, TFirstLastFunc TestFunc)
		{
			int i, StartIndex;
			object Result = null;
			StartIndex = this.IndexOf(AnObject);
			// An object not in the list gives null rather than searching from either end.
			if (StartIndex > -1)
			{
				// The search starts after AnObject, so AnObject itself is never returned.
				for (i = StartIndex + 1; i <= this.Count - 1; i++)
				{
					if (TestFunc(this.get_Items(i)))
					{
						Result = this.get_Items(i);
						break;
					}
				}
			}
			return Result;
		}
		
		/// <summary>  return the previous object in a list that fits a criterion given in
		/// the method reference passed as parameter, starting from the
		/// object given as the AnObject param.
		/// </summary>
		public object PrevThat(object AnObject, TFirstLastFunc TestFunc)
		{
			int i, StartIndex;
			object Result = null;
			StartIndex = this.IndexOf(AnObject);
			if (StartIndex > -1)
			{
				// Searches backwards from just before AnObject.
				for (i = StartIndex - 1; i >= 0; i--)
				{
					if (TestFunc(this.get_Items(i)))
					{
						Result = this.get_Items(i);
						break;
					}
				}
			}
			return Result;
		}
		
		/// <summary>  return the last object in the list that fits a criterion given in
		/// the method reference passed as parameter.
		/// </summary>
		public object LastThat(TFirstLastFunc TestFunc)
		{
			int i;
			object Result = null;
			for (i = this.Count - 1; i >= 0; i--)
			{
				if (TestFunc(this.get_Items(i)))
				{
					Result = this.get_Items(i);
					break;
				}
			}
			return Result;
		}
		
		static TListCollection()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SolriRio.Common.Units.ListColl).TypeHandle);
		}
	}
}
