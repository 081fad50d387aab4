/*
 * Generic event handler delegate taking GenericEventArgs<T> as its arguments.
 */
namespace SOLRELIO.GalreVik.Extensions.Wpf
{
    public delegate void GenericEventHandler<T>(object sender, GenericEventArgs<T> args);
}
