using System.Runtime.CompilerServices;

namespace Elnolin.Data
{
    public static class IDataContextExtension
    {
    }
}
