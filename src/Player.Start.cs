/*
 * Builds a player on a new game object. Create adds the Player component and hands it to Init,
 * which stores the profile, sets the player layer and creates the inventory, health, physical,
 * pedometer, bone, body, animator and controller parts. Init also keeps the two sensitivity
 * getters and hooks the state-change and landing handlers onto the movement context. It then
 * registers the player with the GameWorld singleton, which must already be set, and calls Proceed
 * last.
 */
using System;
using Comfort.Common;
using EFT.Animations;
using UnityEngine;

namespace EFT
{
	public partial class Player
	{
		/// <summary>
		/// The start: a player on a new object, with its parts made from the profile and joined.
		/// </summary>
		public static Player Create(Profile profile, Func<float> getSensitivity, Func<float> getAimingSensitivity)
		{
			Player player = new GameObject().AddComponent<Player>();
			player.Init(profile, getSensitivity, getAimingSensitivity);
			return player;
		}

		private void Init(Profile profile, Func<float> getSensitivity, Func<float> getAimingSensitivity)
		{
			this._profile = profile;
			base.gameObject.layer = LayerMask.NameToLayer(Player.LAYER_NAME_PLAYER);
			this._inventoryController = new Player.PlayerInventoryController(this, profile, 0, false);
			this._healthController = new GClass1798();
			this.Physical = new GClass658();
			this.Pedometer = new GClass1384(this);
			this.PlayerBones = new PlayerBones();
			// The chain runs from the player's transform to the animated transform to the body
			// transform, so moving the player carries both bone transforms with it.
			this.PlayerBones.AnimatedTransform.parent = this.Transform;
			this.PlayerBones.BodyTransform.parent = this.PlayerBones.AnimatedTransform;
			this._playerBody = new PlayerBody
			{
				Renderers = new Renderer[]
				{
					base.gameObject.AddComponent<Renderer>()
				}
			};
			// renderer_0 points to the same array as the body, which holds the one Renderer
			// component added to this player's game object.
			this.renderer_0 = this._playerBody.Renderers;
			this.float_6 = this.HeightSmoothTime;
			this._proceduralWeaponAnimation = new ProceduralWeaponAnimation();
			this._animators = new GInterface9[]
			{
				new AnimatorWrapper(),
				new AnimatorWrapper()
			};
			this._characterController = new CharacterControllerWrapper();
			this._triggerColliderSearcher = new TriggerColliderSearcher();
			this.Spirit = new PlayerSpirit();
			this.GetSensitivity = getSensitivity;
			this.GetAimingSensitivity = getAimingSensitivity;
			this.InitMovementContext();
			this.MovementContext.OnStateChanged += this.method_80;
			this.MovementContext.OnGrounded += this.ApplyLanding;
			Singleton<GameWorld>.Instance.RegisterPlayer(this);
			this.Proceed(false, delegate(Result<GInterface95> result)
			{
			}, false);
		}
	}
}
