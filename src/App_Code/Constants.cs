/*
 * Holds a shared compile-time string constant identifying a depository.
 */
namespace FT.Constant
{
    public class Constants
    {
        public const string C_S_NSDL = "NSDL";
    }
}
