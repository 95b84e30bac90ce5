// Stand-in for the Boo and UnityScript runtimes: the scripts name these namespaces in their usings and call
// nothing in them.
namespace Boo.Lang
{
}

namespace UnityScript.Lang
{
}
