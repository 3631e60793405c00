/*
 * Declares RSCharts with one static method, InitializeCharts, whose body is empty. Calling it does
 * no work and changes no state, so it may be called any number of times, in any order.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using SolriRio.Common;
using SolriRio.Common.Units;
using static Borland.Vcl.Units.SysUtils;
using static Borland.Vcl.Units.Math;
using System;
using SolriRio.Charts;
using Borland.Vcl;
using static Borland.Vcl.Units.Classes;
using static Borland.Vcl.Units.Types;
using static Borland.Vcl.Units.Graphics;
using static Borland.Vcl.Units.Controls;
using static Borland.Vcl.Units.Windows;
using static Borland.Vcl.Units.ImgList;
using static SolriRio.Common.Units.HelperFunctions;

namespace SolriRio.Charts.Units
{
    public sealed class RSCharts
    {
        public static void InitializeCharts()
        {
        }
    }
}
