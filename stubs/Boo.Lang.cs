// Stand-in for the Boo runtime: only the member that src/ calls.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static bool op_Equality(object left, object right)
        {
            return Equals(left, right);
        }
    }
}
