/*
 * Declares interfaces that carry no members, apart from GInterface9, which exposes a Unity
 * animator controller. GInterface93 is the shared base of GInterface95, 97 to 101 and 104 to 106,
 * and the hands callbacks in Player take results typed by it and by those derived interfaces.
 * IAIDetails is an empty interface in the EFT namespace.
 */
using EFT;
using UnityEngine;

public interface GInterface9
{
	RuntimeAnimatorController runtimeAnimatorController { get; }
}

public interface GInterface24
{
}

public interface GInterface74
{
}

public interface GInterface75
{
}

public interface GInterface76
{
}

public interface GInterface87
{
}

public interface GInterface93
{
}

public interface GInterface94
{
}

public interface GInterface95 : GInterface93
{
}

public interface GInterface96
{
}

public interface GInterface97 : GInterface93
{
}

public interface GInterface98 : GInterface93
{
}

public interface GInterface99 : GInterface93
{
}

public interface GInterface100 : GInterface93
{
}

public interface GInterface101 : GInterface93
{
}

public interface GInterface104 : GInterface93
{
}

public interface GInterface105 : GInterface93
{
}

public interface GInterface106 : GInterface93
{
}

public interface GInterface112
{
}

public interface GInterface117
{
}

public interface GInterface189
{
}

public interface GInterface235
{
}

namespace EFT
{
	public interface IAIDetails
	{
	}
}
