/*
 * Declares an empty internal class with no members in the service namespace.
 */
namespace EiyouPathV50.Service
{
    class Class1
    {
    }
}
