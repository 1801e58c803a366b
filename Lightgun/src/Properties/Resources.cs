/*
 * Declares an empty internal Resources class in the Properties namespace.
 */
namespace Lightgun.Properties
{
    internal class Resources { }
}
