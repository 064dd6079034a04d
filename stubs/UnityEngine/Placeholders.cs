// Stand-in for the Unity engine: empty namespaces that some scripts import with `using`.
namespace Boo.Lang.Runtime
{
    /// <summary>Placeholder so that `using Boo.Lang.Runtime;` compiles; the scripts call nothing in it.</summary>
    public static class BooRuntimePlaceholder
    {
    }
}

namespace UnityScript.Lang
{
    /// <summary>Placeholder so that `using UnityScript.Lang;` compiles; the scripts call nothing in it.</summary>
    public static class UnityScriptPlaceholder
    {
    }
}
