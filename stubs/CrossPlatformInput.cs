// Stand-in for the Standard Assets' on-screen input (CrossPlatformInput): the on-screen stick's part
// sets an axis with SetAxis, and the scripts read it with GetAxis; an axis never set reads 0.
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static float GetAxis(string name) => axes.TryGetValue(name, out float value) ? value : 0f;

		public static void SetAxis(string name, float value) => axes[name] = value;
	}
}

// Only named by the scripts' using lines; a type keeps the namespace in the assembly.
namespace UnityStandardAssets.Effects { class NamespaceOnly { } }
