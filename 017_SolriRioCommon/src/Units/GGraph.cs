/*
 * Provides the graph unit's message keys, its design-time registration and its load-time setup.
 * The static constructor initializes ten dependency units in the listed order. Initialize then
 * registers four edge and node classes with the VCL streaming registry so they can be looked up by
 * class name. Register adds two components to the "Additional" palette page in two separate calls.
 */
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Design;
using Borland.Vcl.Design.Containers;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Design.ToolsApi;

namespace SolriRio.Common.Units
{
	public sealed class GGraph
	{
		#region Resources

		/// <summary>
		/// Each value is a lookup key made of the namespace, a colon and the constant name, not the
		/// message text itself. All five constants in this region follow that form.
		/// </summary>
		[TResourceKeyString]
		public const string SInvalidEdge = "SolriRio.Common.GGraph:SInvalidEdge";

		[TResourceKeyString]
		public const string SUnconnectedNode = "SolriRio.Common.GGraph:SUnconnectedNode";

		[TResourceKeyString]
		public const string SNotWeightedGraph = "SolriRio.Common.GGraph:SNotWeightedGraph";

		[TResourceKeyString]
		public const string SNotAcyclicGraph = "SolriRio.Common.GGraph:SNotAcyclicGraph";

		[TResourceKeyString]
		public const string SDuplicateNodes = "SolriRio.Common.GGraph:SDuplicateNodes";

		#endregion Resources

		#region System

		#endregion System

		#region SysUtils

		#endregion SysUtils

		#region Classes

		#endregion Classes

		#region Structures

		#endregion Structures

		#region CommonInterfaces

		#endregion CommonInterfaces

		#region GHashTable

		#endregion GHashTable

		#region GLists

		#endregion GLists

		#region Contnrs

		#endregion Contnrs

		#region Variants

		#endregion Variants

		#region InterfaceCollections

		#endregion InterfaceCollections

		#region Registration

		/// <summary>
		/// This is the design-time entry point. The static constructor does not call it, so the
		/// palette entries appear only when a host calls Register.
		/// </summary>
		public static void Register()
		{
			Borland.Vcl.Units.Classes.RegisterComponents("Additional", new __na21253d601aa31a4612b438b[]
			{
				TGLabelGraph.co.iv
			});
			Borland.Vcl.Units.Classes.RegisterComponents("Additional", new __na21253d601aa31a4612b438b[]
			{
				TGGraph.cq.ix
			});
		}
		#endregion Registration

		#region Initialization

		private static class UnitTypes
		{
			private static EGraphException EGraphException;
			private static TGGraphEdgesEnumerator TGGraphEdgesEnumerator;
			private static TGLabelGraphNodesEnumerator TGLabelGraphNodesEnumerator;
			private static TGGraphNodesEnumerator TGGraphNodesEnumerator;
		}

		/// <summary>
		/// Structures, GHashTable, GLists and InterfaceCollections run before Initialize, so any
		/// registrations made by their own initializers come first. InterfaceCollections also runs
		/// GLists, GHashTable and Structures, but initializers that have already run are not
		/// repeated.
		/// </summary>
		static GGraph()
		{
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Structures).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CommonInterfaces).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GHashTable).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GLists).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InterfaceCollections).TypeHandle);
			}
			Initialize();
		}

		public static void Initialize()
		{
			// Initialize is public, so these four registrations happen on every call to it, not
			// only when the static constructor calls it.
			Borland.Vcl.Units.Classes.RegisterClasses(new __na21253d601aa31a4612b438b[]
			{
				TGGraphEdge.ce.ik,
				TGGraphNode.cf.il,
				TWeightedEdge.cj.ip,
				TWeightedNode.ci.io
			});
		}
		#endregion Initialization
	}

}
