namespace SolriRio.AI.Inference.Units
{
    using System.Runtime.CompilerServices;

    // The units of the engine that hold no routines of their own: their classes are the anchors
    // that the other units' class constructors run, so each unit's dependencies are set up first.

    public sealed class IEInterfaces
    {
        static IEInterfaces()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IEConsts).TypeHandle);
        }
    }

    public sealed class IEToken
    {
        static IEToken()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IEInterfaces).TypeHandle);
        }
    }

    public sealed partial class IEParser
    {
        static IEParser()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IEInterfaces).TypeHandle);
        }
    }

    public sealed class IEFuzzyLogic
    {
        static IEFuzzyLogic()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IEInterfaces).TypeHandle);
        }
    }

    public sealed class InferenceEngine
    {
        static InferenceEngine()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IEInterfaces).TypeHandle);
        }
    }
}
