using System;

namespace SolriRio.Charts
{
    /// <summary>
    /// Only this class carries the attribute tying it to TRSChartValue; the four alias classes
    /// below have none.
    /// </summary>
    [Borland.Delphi.TClassRefAttribute(typeof(TRSChartValue))]
    public class TRSChartValueClass : Borland.Delphi.TAliasTypeBase
    {
        #region ITypeinfo Members
        /// <summary>
        /// Declared with new, so it hides the base method rather than overriding it: a call made
        /// through a TAliasTypeBase reference runs the base version, and only a call through this
        /// class's type reaches this one.
        /// </summary>
        public new Type GetOriginalType()
        {
            // typeof resolves at compile time, so every call returns the same Type object.
            Type result = typeof(TRSChartValue.s);
            return result;
        }
        #endregion
    }

    public class TRSChartValuesClass : Borland.Delphi.TAliasTypeBase
    {
        #region ITypeinfo Members
        public new Type GetOriginalType()
        {
            Type result = typeof(TRSChartValues.t);
            return result;
        }
        #endregion
    }

    public class TRSChartGraphicClass : Borland.Delphi.TAliasTypeBase
    {
        #region ITypeinfo Members
        public new Type GetOriginalType()
        {
            Type result = typeof(TRSChartGraphic.n);
            return result;
        }
        #endregion
    }

    public class TRSCustomChartClass : Borland.Delphi.TAliasTypeBase
    {
        #region ITypeinfo Members
        public new Type GetOriginalType()
        {
            Type result = typeof(TRSCustomChart.i);
            return result;
        }
        #endregion
    }

    public class TRSChartAxisClass : Borland.Delphi.TAliasTypeBase
    {
        #region ITypeinfo Members
        public new Type GetOriginalType()
        {
            // Same shape as the classes above; each returns a type nested in a different outer
            // chart class.
            Type result = typeof(TRSChartAxis.l);
            return result;
        }
        #endregion
    }
}
