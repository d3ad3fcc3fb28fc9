using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EFT.InventoryLogic;
using EFT.Animations;
using UnityEngine;

namespace EFT
{
	public partial class Player
	{
		public partial class FirearmController
		{
			public Action action_1;

			public Action<Player.FirearmController> action_2;

			public Action action_3;

			public bool bool_1;

			public bool bool_2;

			public bool bool_7;

			public float float_2;

			public float float_3;

			public float float_4;

			public int int_0;

			public GClass2253 gclass2253_0;

			public List<GClass700<Weapon.EMalfunctionSource>.GStruct38<float, Weapon.EMalfunctionSource>> list_0;

			public List<GClass700<Weapon.EMalfunctionState>.GStruct38<float, Weapon.EMalfunctionState>> list_1;

			public FirearmsAnimator firearmsAnimator_0;

			public SkillsClass.GClass1468 gclass1468_0;

			public GClass730 gclass730_0;

			public GClass730 gclass730_1;

			public GClass1392 gclass1392_0;

			public WeaponSoundPlayer weaponSoundPlayer_0;

			public WeaponPrefab weaponPrefab_0;

			public RaycastHit[] raycastHit_0;

			public Func<RaycastHit, bool> func_0;

			public bool _isAiming;

			public float _aimingSens;

			public float _speedFactor;

			public GClass2007[] AimingDevices;

			public float HipInaccuracy;

			public BifacialTransform Fireport;

			public BifacialTransform[] MultiBarrelsFireports;

			public int CurrentChamberIndex { get; set; }

			public Transform WeaponRoot;

			public Transform GunBaseTransform;

			public float WeaponLn;

			public void ChangeAimingMode()
			{
			}

			public void AimingChanged(bool isAiming)
			{
			}

			public float GetTotalMalfunctionChance(BulletClass ammo, float overheat, out float totalChance, out float weaponChance, out float ammoChance, out float magazineChance, out float durability)
			{
				totalChance = weaponChance = ammoChance = magazineChance = durability = 0f;
				return default;
			}

			public void GetMalfunctionSources(List<GClass700<Weapon.EMalfunctionSource>.GStruct38<float, Weapon.EMalfunctionSource>> result, float totalChance, float weaponChance, float ammoChance, float magazineChance, bool hasAmmoInMag, bool isMagazineInserted)
			{
			}

			public static Task smethod_7(Player.FirearmController controller, Player player, Weapon weapon, bool flag)
			{
				return default;
			}

			public object method_51()
			{
				return default;
			}

			public object method_52()
			{
				return default;
			}

			public object method_53()
			{
				return default;
			}

			public object method_54()
			{
				return default;
			}

			public object method_55()
			{
				return default;
			}

			public object method_56()
			{
				return default;
			}

			public object method_57()
			{
				return default;
			}

			public object method_58()
			{
				return default;
			}

			public object method_59()
			{
				return default;
			}

			public object method_60()
			{
				return default;
			}

			public object method_61()
			{
				return default;
			}

			public object method_62()
			{
				return default;
			}

			public object method_63()
			{
				return default;
			}

			public object method_64()
			{
				return default;
			}

			public object method_65()
			{
				return default;
			}

			public object method_66()
			{
				return default;
			}

			public object method_67()
			{
				return default;
			}

			public object method_68()
			{
				return default;
			}

			public object method_69()
			{
				return default;
			}

			public object method_70()
			{
				return default;
			}

			public object method_71()
			{
				return default;
			}

			public object method_72()
			{
				return default;
			}

			public object method_73()
			{
				return default;
			}

			public object method_74()
			{
				return default;
			}

			public object method_75()
			{
				return default;
			}

			public object method_76()
			{
				return default;
			}

			public object method_77()
			{
				return default;
			}

			public object method_78()
			{
				return default;
			}

			public object method_79()
			{
				return default;
			}

			public object method_80()
			{
				return default;
			}

			public class Class777
			{
			}

			public class Class786
			{
			}

			public class Class791
			{
			}

			public class Class795
			{
			}

			public class Class796
			{
			}

			public class GClass1333
			{
			}

			public class GClass1335
			{
			}

			public class GClass1336
			{
			}

			public class GClass1337
			{
			}

			public class GClass1340
			{
			}

			public class GClass1341
			{
			}

			public class GClass1342
			{
			}

			public class GClass1343
			{
			}

			public class GClass1346
			{
			}

			public class GClass1347
			{
			}

			public class GClass1351
			{
			}

			public class GClass1352
			{
			}

			public class GClass1353
			{
			}

			public class GClass1354
			{
			}

			public class GClass1355
			{
			}

			public class GClass1356
			{
			}

			public class GClass1357
			{
			}

			public class GClass1358
			{
			}

			public class GClass1360
			{
			}

			public class GClass1361
			{
			}

			public class GClass1362
			{
			}

			public class GClass1363
			{
			}

			public class GClass1364
			{
			}

			public class GClass1365
			{
			}

			public class GClass1366
			{
			}

			public class GClass1367
			{
			}
		}
	}
}
