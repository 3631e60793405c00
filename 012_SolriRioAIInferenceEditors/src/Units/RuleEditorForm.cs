using System;

using Borland.Delphi;
using SolriRio.AI.Inference.Units;
using SolriRio.Common.Units;
using SolriRio.VCL.Controls.Units;

namespace SolriRio.AI.Inference.Editors.Units
{
    /// <summary>
    /// Summary description for RuleEditorForm
    /// </summary>
    public sealed class RuleEditorForm
    {
        /// <summary>
        /// One instance shared across the whole AppDomain; it is null until assigned, so callers
        /// must check before using it.
        /// </summary>
        public static TRulesEditDlg RulesEditDlg;
        /// <summary>
        /// False by default; being internal, only code in this assembly can change it.
        /// </summary>
        internal static bool FirstShow;
    }
}

namespace SolriRio.AI.Inference.Editors
{
    /// <summary>
    /// TIEDragType - Type of drag operation undergoing
    /// </summary>
    [TUnitName("SolriRio.AI.Inference.Editors.RuleEditorForm")]
    public enum TIEDragType : byte
    {
        /// <summary>
        /// no drag operation
        /// </summary>
        idtNone = 0,
        /// <summary>
        /// dragging a fact or fact template slot
        /// </summary>
        idtSlot = 1,
        /// <summary>
        /// dragging a rule
        /// </summary>
        idtRule = 2,
        /// <summary>
        /// dragging a fact template
        /// </summary>
        idtTemplate = 3,
        /// <summary>
        /// dragging a function
        /// </summary>
        idtFunction = 4,
        /// <summary>
        /// dragging a defined type
        /// </summary>
        idtDefType = 5
    }
}
