// Stand-in for Nancy 2: the namespaces the program imports but uses nothing from. A namespace exists in
// an assembly only through a type in it, hence one empty internal type each.
namespace Nancy.Json
{
    internal static class Namespace
    {
    }
}

namespace Nancy.Diagnostics
{
    internal static class Namespace
    {
    }
}
