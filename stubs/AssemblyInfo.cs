// Stand-in for Borland's runtime assembly attributes: the parts override the stand-in's
// "protected internal" virtuals (as the decompiled code declares them), which C# allows only with
// internal access, so each part sees the stand-in's internals; the tests and examples too (they play
// the user through the controls' protected internal Click, MouseDown...).
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("001_SolriRioChartsDB")]
[assembly: InternalsVisibleTo("002_SolriRioChartsDesignUnits")]
[assembly: InternalsVisibleTo("003_SolriRioAIInference")]
[assembly: InternalsVisibleTo("004_SolriRioChartsDB")]
[assembly: InternalsVisibleTo("005_SolriRioCharts")]
[assembly: InternalsVisibleTo("006_SolriRioCharts")]
[assembly: InternalsVisibleTo("007_SolriRioCommon")]
[assembly: InternalsVisibleTo("008_SolriRioChartsDB")]
[assembly: InternalsVisibleTo("009_SolriRioChartsDesignUnits")]
[assembly: InternalsVisibleTo("010_SolriRioChartsDesignUnits")]
[assembly: InternalsVisibleTo("011_SolriRioAI")]
[assembly: InternalsVisibleTo("012_SolriRioAIInferenceEditors")]
[assembly: InternalsVisibleTo("013_SolriRioAIInferenceWizards")]
[assembly: InternalsVisibleTo("014_SolriRioAIInference")]
[assembly: InternalsVisibleTo("015_SolriRioCharts")]
[assembly: InternalsVisibleTo("016_SolriRioCharts")]
[assembly: InternalsVisibleTo("017_SolriRioCommon")]
[assembly: InternalsVisibleTo("018_SolriRioCommon")]
[assembly: InternalsVisibleTo("019_SolriRioVCLControls")]
[assembly: InternalsVisibleTo("SolriRio.Tests")]
[assembly: InternalsVisibleTo("SolriRio.Examples")]
