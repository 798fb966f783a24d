/*
 * Declares a generic event delegate whose sender has type T and arguments have type U.
 */
namespace Calsaria.Quantify.Framework
{
    public delegate void DataChangedEventHandler<T, U>(T item, U e);
}
