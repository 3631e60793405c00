/*
 * Sets up the graph unit. Its static constructor initializes the system, collection, hash table,
 * variant and interface-collection units, and then Initialize registers the four edge and node
 * classes for lookup by name. Register separately puts TGLabelGraph and TGGraph on the Additional
 * palette page. Five resource keys name the graph errors: invalid edges, unconnected nodes,
 * unweighted or cyclic graphs, and duplicate nodes.
 */
namespace SolriRio.Common.Units
{
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using SolriRio.Common;
	using System.Runtime.CompilerServices;

	public sealed class GGraph
	{
		private class UnitTypes // private
		{
			private EGraphException EGraphException;
		}

		static GGraph()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Structures).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CommonInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GHashTable).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GLists).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(InterfaceCollections).TypeHandle);
			Initialize();
		}

		public static void Register()
		{
			// Two calls with one-element arrays, one per component. Both components land on the
			// same Additional page.
			Classes.RegisterComponents("Additional", new __na21253d601aa31a4612b438b[1] { TGLabelGraph.MetaClass.Instance, });
			Classes.RegisterComponents("Additional", new __na21253d601aa31a4612b438b[1] { TGGraph.TGGraphClass.Instance, });
		}

		public static void Initialize()
		{
			Classes.RegisterClasses(new __na21253d601aa31a4612b438b[4]
			{
				TGGraphEdge.TGGraphEdgeClass.Instance,
				TGGraphNode.TGGraphNodeClass.Instance,
				TWeightedEdge.TWeightedEdgeClass.Instance,
				TWeightedNode.TWeightedNodeClass.Instance,
			});
		}

		/// <summary>
		/// Each key is the unit name and the identifier joined by a colon, and TResourceKeyString
		/// marks it. The text shown to users is not in this string.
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
	}
}
