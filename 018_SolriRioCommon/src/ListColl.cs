/*
 * Declares a callback that visits one object and a callback that tests one object.
 */
using SolriRio.Common;

namespace SolriRio.Common
{
    public delegate void TForEachProc(object O);
    public delegate bool TFirstLastFunc(object O);
}
