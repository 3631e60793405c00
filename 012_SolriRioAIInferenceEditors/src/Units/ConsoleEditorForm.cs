using SolriRio.AI.Inference.Units;
using SolriRio.Common.Units;

namespace SolriRio.AI.Inference.Editors.Units
{
    /// <summary>
    /// Summary description for ConsoleEditorForm
    /// </summary>
    public sealed class ConsoleEditorForm
    {
        /// <summary>
        /// Shared across the whole AppDomain; null until something assigns it.
        /// </summary>
        public static TIEConsoleDlg IEConsoleDlg;
    }
}
