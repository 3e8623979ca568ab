/*
 * Declares an empty public class whose only member is a parameterless constructor.
 */
namespace Helpers
{
    public class CCSVSplit
    {
        public CCSVSplit() { }
    }
}
