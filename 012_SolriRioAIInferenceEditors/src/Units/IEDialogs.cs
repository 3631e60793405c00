using SolriRio.AI.Inference.Units;

namespace SolriRio.AI.Inference.Editors.Units
{
    /// <summary>
    /// Summary description for IEDialogs
    /// </summary>
    public sealed class IEDialogs
    {
    }
}
