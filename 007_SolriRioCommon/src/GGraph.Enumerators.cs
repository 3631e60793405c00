// The graph enumerators of the newer build, moved here from 017 GGraph.pas.cs to be built with the graphs they enumerate.
using Borland.Delphi;
using Borland.Vcl;
using SolriRio.Common.Units;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolriRio.Common
{
	[TUnitName("SolriRio.Common.GGraph")]
	public class TGGraphEdgesEnumerator : TListEnumerator
	{
		/// <summary>
		/// Forces the GGraph unit's static constructor to run before this type is first used, so
		/// its unit-level setup is in place.
		/// </summary>
		static TGGraphEdgesEnumerator()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GGraph).TypeHandle);
		}

		/// <summary>
		/// Hides the untyped base method: the base item is cast with as, so a list entry that is
		/// not a TGGraphEdge comes back as null rather than raising.
		/// </summary>
		public new TGGraphEdge GetCurrent()
		{
			return base.GetCurrent() as TGGraphEdge;
		}

		[Browsable(false)]
		public TGGraphEdge Current
		{
			get
			{
				return GetCurrent() as TGGraphEdge;
			}
		}


		public TGGraphEdgesEnumerator(TList AList) : base(AList)
		{
		}
	}

	[TUnitName("SolriRio.Common.GGraph")]
	public class TGLabelGraphNodesEnumerator : TGHashtableEnumerator
	{
		static TGLabelGraphNodesEnumerator()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GGraph).TypeHandle);
		}

		/// <summary>
		/// The base enumerator's current item is used as a key into FTable, and the node is the
		/// value stored under it; a value of another type gives null.
		/// </summary>
		public new TGGraphNode GetCurrent()
		{
			return FTable.GetValue(base.GetCurrent()) as TGGraphNode;
		}

		[Browsable(false)]
		public TGGraphNode Current
		{
			get
			{
				return GetCurrent() as TGGraphNode;
			}
		}

		public TGLabelGraphNodesEnumerator([In]TGCustomHashtable ATable, [In]bool Keys) : base(ATable, Keys)
		{
		}
	}

	[TUnitName("SolriRio.Common.GGraph")]
	public class TGGraphNodesEnumerator : TListEnumerator
	{
		static TGGraphNodesEnumerator()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GGraph).TypeHandle);
		}

		/// <summary>
		/// The same typed view as the edge enumerator, over a list of nodes.
		/// </summary>
		public new TGGraphNode GetCurrent()
		{
			return base.GetCurrent() as TGGraphNode;
		}

		[Browsable(false)]
		public TGGraphNode Current
		{
			get
			{
				return GetCurrent() as TGGraphNode;
			}
		}


		public TGGraphNodesEnumerator(TList AList) : base(AList)
		{
		}
	}

}
