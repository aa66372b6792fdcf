/*
 * Default prog ids for the primary and secondary controllers, and how many controllers are
 * supported.
 */
namespace ControllerService
{
    internal static class Consts
    {

        public static readonly ushort DEFAULT_PRIMARY_PROG_ID = 35372;
        public static readonly ushort DEFAULT_SECONDARY_PROG_ID = 35373;

        public static readonly uint SUPPORTED_NUMBER_OF_CONTROLLERS = 2;
    }
}
