/*
 * UnitGlad only constructs an Init and keeps no reference to it.
 */
namespace JOJO
{
    public static class START
    {
        public static void UnitGlad()
        {
            new Init();
        }
    }
}
