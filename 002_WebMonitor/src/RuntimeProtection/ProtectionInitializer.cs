/*
 * Holds an empty static Initialize hook marked never to be inlined.
 */
using System.Runtime.CompilerServices;

namespace RuntimeProtection
{
	internal class ProtectionInitializer
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
		}

		static bool initialized;
	}
}
