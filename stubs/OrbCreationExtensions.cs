// Stand-in for the OrbCreationExtensions helper library: the game only names its namespace.
namespace OrbCreationExtensions
{
    public static class ExtensionsNamespace { }
}
