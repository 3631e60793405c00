using SolriRio.Common;
using SolriRio.Common.Units;

namespace SolriRio.Common
{
}
