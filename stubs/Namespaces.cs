// Stand-ins of libraries that the game's scripts name only in `using` lines (HOTween, Tacticsoft,
// UnityEngine.SocialPlatforms): empty namespaces.
namespace Holoville.HOTween { }
namespace Tacticsoft { }
namespace UnityEngine.SocialPlatforms { }
