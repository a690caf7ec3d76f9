/*
 * Empty internal class in MivoVex.DLL with only a parameterless constructor.
 */
namespace MivoVex.DLL
{
    class DllPlaceholder
    {
        public DllPlaceholder()
        {
        }
    }
}
