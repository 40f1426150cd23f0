/*
 * Holds the process-wide main client connection as a settable static.
 */
namespace Bravizo.Kernel
{
    public static class AppClient
    {

        public static ClientProvider MainCnx
        {
            get;
            set;
        }
    }
}
