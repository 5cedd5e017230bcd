// Stand-in for the ADV_GameSystem third-party asset. Eleven src files import its namespace
// ADV_GameSystem.Scripts and use none of its types, so this file only declares the namespace.
// A namespace with no type in it cannot be named in a using directive, hence the one empty
// placeholder class below; it is internal and nothing uses it.

namespace ADV_GameSystem.Scripts
{
    // Placeholder so that "using ADV_GameSystem.Scripts;" resolves. Not part of the asset.
    internal class NamespacePlaceholder
    {
    }
}
