/*
 * Gives each listed namespace one empty NamespaceAnchor class. With a type in it, the namespace
 * exists, so a using directive that names it compiles.
 */
namespace EFT.Animations.NewRecoil
{
	public class NamespaceAnchor
	{
	}
}

namespace EFT.AssetsManager
{
	public class NamespaceAnchor
	{
	}
}

namespace EFT.CameraControl
{
	public class NamespaceAnchor
	{
	}
}

namespace EFT.Communications
{
	public class NamespaceAnchor
	{
	}
}

namespace EFT.Console.Core
{
	public class NamespaceAnchor
	{
	}
}

namespace EFT.InputSystem
{
	public class NamespaceAnchor
	{
	}
}

namespace EFT.Interactive.SwitchSubscribers
{
	public class NamespaceAnchor
	{
	}
}

namespace EFT.Quests
{
	public class NamespaceAnchor
	{
	}
}

namespace EFT.UI.Chat
{
	public class NamespaceAnchor
	{
	}
}

namespace EFT.Vehicle
{
	public class NamespaceAnchor
	{
	}
}
