/*
 * Declares a notification callback that receives only the sending object.
 */
namespace SolriRio.Common
{
    public delegate void TINotifyEvent(object Sender) ;
}
