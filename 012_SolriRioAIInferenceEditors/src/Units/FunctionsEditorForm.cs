using SolriRio.AI.Inference.Units;
using SolriRio.Common.Units;

namespace SolriRio.AI.Inference.Editors.Units
{
    /// <summary>
    /// Summary description for FunctionsEditorForm
    /// </summary>
    public sealed class FunctionsEditorForm
    {
        /// <summary>
        /// Shared across the whole AppDomain and null until assigned.
        /// </summary>
        public static TFunctionsEditDlg FunctionsEditDlg;
    }
}
