using Borland.Vcl;
using SolriRio.AI.Inference.Units;
using SolriRio.Common.Units;

namespace SolriRio.AI.Inference.Editors.Units
{
    /// <summary>
    /// Summary description for ValueEditorForm
    /// </summary>
    public sealed class ValueEditorForm
    {
        /// <summary>
        /// Shared across the whole AppDomain and null until assigned.
        /// </summary>
        public static TValueEditDlg ValueEditDlg;
    }
}
