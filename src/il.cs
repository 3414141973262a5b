// The objects that the hotkey page's setting records stand for; the page picks each record by the
// type of its object.
namespace il.iillliI1il
{
	public sealed class l11Iill11iiI
	{
	}
}

namespace il.llIIl11iIlI
{
	public sealed class iiIlI1Il
	{
	}
}

namespace il.llli1i1Il1I
{
	public sealed class iIi1l1IiiI
	{
	}
}

namespace il.llli1i1Il1i
{
	public sealed class Il1iIiIii1
	{
	}
}

namespace il.ilIIIIlIIiI
{
	public sealed class iI1iiIIli
	{
	}
}

namespace il.ilIIIIlIIii
{
	public sealed class iI1iiIliii
	{
	}
}

namespace il.ilIIIIlIIil
{
	public sealed class Il1liiI1ili
	{
	}
}

namespace il.IiiIi1ii1l
{
	public sealed class i1Iilii1ll
	{
	}

	public sealed class I1i1i1llll
	{
	}

	public sealed class iIIIlllili
	{
	}
}
