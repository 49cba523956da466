/*
 * Declares an empty internal class with no members.
 */
namespace maskPanelDevice
{
    class NoConditions
    {

    }
}
