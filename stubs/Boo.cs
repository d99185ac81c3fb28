// Stand-in for Boo's runtime (Boo.Lang.Runtime), which NuGet does not serve: Minotro and sping only
// name the namespace in a using line, so an empty namespace is all that is needed.
namespace Boo.Lang.Runtime { }
