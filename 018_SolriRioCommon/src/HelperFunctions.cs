/*
 * Declares callbacks that test an object and yield a boolean or an integer; each function and
 * method pair has identical signatures.
 */
namespace SolriRio.Common
{
    public delegate bool TPostFixBoolQueryFunction(object Value);

    public delegate bool TPostFixBoolQueryMethod(object Value);

    public delegate int TPostFixIntQueryFunction(object Value);

    public delegate int TPostFixIntQueryMethod(object Value);
}
