/*
 * Declares a delegate type for callbacks that take no arguments and return nothing.
 */
namespace Lorrovan.View
{
    public delegate void VoidMainStackDelegate();
}
