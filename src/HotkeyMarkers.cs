// The objects that the hotkey page's setting records stand for; the page picks each record by the
// type of its object.
namespace HotkeyMarkers
{
	public sealed class ActionA
	{
	}

	public sealed class ActionB
	{
	}

	public sealed class ActionC
	{
	}

	public sealed class ActionD
	{
	}

	public sealed class ActionE
	{
	}

	public sealed class ActionF
	{
	}

	public sealed class Reset
	{
	}

	public sealed class ActionG
	{
	}

	public sealed class ActionH
	{
	}

	public sealed class ActionI
	{
	}
}
