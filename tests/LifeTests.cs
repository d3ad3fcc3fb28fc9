/*
 * Checks what a player's movement does to its skills and health. Each test drives the player
 * through the calls a controller would use, such as Move, EnableSprint, Jump and ToggleProne, then
 * reads skill progress, leg health, wound relapses and spoken phrases. xUnit builds a new instance
 * of the class for each test, so every test starts from a new World with both legs at 65 and an
 * empty phrase log. The jump tests call ManualUpdate on the movement context before they read leg
 * health. The timed sprint test advances the clock instead.
 */
using System.Collections.Generic;
using Comfort.Common;
using EFT;
using EFT.EnvironmentEffect;
using EFT.MovingPlatforms;
using UnityEngine;
using Xunit;

namespace Player.Tests
{
	public class LifeTests
	{
		/// <summary>
		/// Each test gets its own World because xUnit creates a new instance per test, so the
		/// singletons that World sets are replaced before every test.
		/// </summary>
		private readonly EFT.Player player = new World().Player;

		/// <summary>
		/// Holds every phrase the player raises, with its probability, in the order raised. Tests
		/// compare the whole list, so any extra phrase fails them.
		/// </summary>
		private readonly List<(EPhraseTrigger, int)> said = new List<(EPhraseTrigger, int)>();

		public LifeTests()
		{
			this.player.PhraseSituation += (trigger, probability) => this.said.Add((trigger, probability));
			// Both legs start at 65, so a loss of 3 shows as 62 and damage to one leg can be told
			// apart from the other.
			this.Health[EBodyPart.LeftLeg] = 65f;
			this.Health[EBodyPart.RightLeg] = 65f;
		}

		private GClass1397 Context => this.player.MovementContext;

		private Dictionary<EBodyPart, float> Health => this.player.ActiveHealthController.Health;

		/// <summary>
		/// Enters the state through the player's input, walks, and stops, which leaves it.
		/// </summary>
		private void Walk(EPlayerState state, float distance)
		{
			// Sprint is set before moving, and prone is toggled first, so forward input lands in
			// the requested state that the assert then checks.
			this.player.EnableSprint(state == EPlayerState.Sprint);
			if (state == EPlayerState.ProneMove)
			{
				this.player.ToggleProne();
			}
			this.player.Move(new Vector2(0f, 1f));
			Assert.Equal(state, this.player.CurrentStateName);
			// The distance is covered by shifting the transform between the two Move calls, so a
			// test credits an exact amount: 30 moved gives 30 progress.
			this.player.Transform.position += new Vector3(distance, 0f, 0f);
			this.player.Move(new Vector2(0f, 0f));
		}

		[Fact]
		public void RunLeftOnTheGroundGrantsItsDistanceToEndurance()
		{
			this.Walk(EPlayerState.Run, 30f);
			// Ground distance is credited in full: to endurance for Run and to the prone skill for
			// ProneMove.
			Assert.Equal(30f, this.player.Skills.EnduranceAction.Progress, 3);
			Assert.Equal(0.08f, this.Context.CheckGroundedRayDistance);
			this.Walk(EPlayerState.ProneMove, 4f);
			Assert.Equal(4f, this.player.Skills.ProneAction.Progress, 3);
		}

		[Fact]
		public void SprintEndedOnTheGroundRelapsesWoundsByATenthOfItsDistance()
		{
			this.Walk(EPlayerState.Sprint, 30f);
			Assert.Equal(30f, this.player.Skills.StaminaAction.Progress, 3);
			// A sprint of 30 gives 30 to stamina and adds one relapse of a tenth (30 / 10 = 3) on
			// the common body part.
			Assert.Equal((EBodyPart.Common, 3f), Assert.Single(this.player.ActiveHealthController.WoundRelapses));
		}

		[Fact]
		public void JumpLandedWithADamagedLeftLegHurtsItAndSaysThePain()
		{
			// Only the left leg is flagged, so only its health should drop.
			this.Context.PhysicalCondition = EPhysicalCondition.LeftLegDamaged;
			this.player.Jump();
			Assert.Equal(0.03f, this.Context.CheckGroundedRayDistance);
			// The jump adds a relapse of 1 at once, but the leg damage waits for the update.
			Assert.Equal((EBodyPart.Common, 1f), Assert.Single(this.player.ActiveHealthController.WoundRelapses));
			this.Context.ManualUpdate(0.1f);
			// One landing takes 65 - 3 = 62.
			Assert.Equal(62f, this.Health[EBodyPart.LeftLeg]);
			Assert.Equal(65f, this.Health[EBodyPart.RightLeg]);
			// A player who is neither AI nor on painkillers is expected to say exactly one
			// OnBeingHurt phrase at probability 100.
			Assert.Equal((EPhraseTrigger.OnBeingHurt, 100), Assert.Single(this.said));
		}

		[Fact]
		public void JumpPainIsNotSaidOnPainkillersNorByAI()
		{
			// Painkillers stop the phrase but not the damage, so the left leg still loses 3.
			this.Context.PhysicalCondition = EPhysicalCondition.LeftLegDamaged | EPhysicalCondition.OnPainkillers;
			this.player.Jump();
			this.Context.ManualUpdate(0.1f);
			Assert.Equal(62f, this.Health[EBodyPart.LeftLeg]);
			this.player.IsAI = true;
			// As AI with both legs flagged, each leg loses 3 on the second landing (left 62 to 59,
			// right 65 to 62), and still nothing is said.
			this.Context.PhysicalCondition = EPhysicalCondition.LeftLegDamaged | EPhysicalCondition.RightLegDamaged;
			this.player.Jump();
			this.Context.ManualUpdate(0.1f);
			Assert.Equal(59f, this.Health[EBodyPart.LeftLeg]);
			Assert.Equal(62f, this.Health[EBodyPart.RightLeg]);
			Assert.Empty(this.said);
		}

		[Fact]
		public void StatesLeftInTheAirOrByAIGrantNothing()
		{
			// Sprint is switched on mid-jump, and the next jump leaves it right after landing
			// without any walk on the ground. Neither endurance nor stamina should gain anything.
			this.player.Move(new Vector2(0f, 1f));
			this.player.Jump();
			this.player.EnableSprint(true);
			this.Context.ManualUpdate(0.1f);
			this.player.Jump();
			Assert.Equal(0f, this.player.Skills.EnduranceAction.Progress + this.player.Skills.StaminaAction.Progress);
			// Each of the two jumps still adds its relapse of 1.
			Assert.Equal(new[] { (EBodyPart.Common, 1f), (EBodyPart.Common, 1f) }, this.player.ActiveHealthController.WoundRelapses);
			this.Context.ManualUpdate(0.1f);
			this.player.EnableSprint(false);
			this.player.Move(new Vector2(0f, 0f));
			// After the player lands and stops, an AI walking 30 on the ground still gets no
			// endurance.
			this.player.IsAI = true;
			this.Walk(EPlayerState.Run, 30f);
			Assert.Equal(0f, this.player.Skills.EnduranceAction.Progress);
		}

		[Fact]
		public void SprintWithADamagedLegHurtsItEachSecondUntilItEnds()
		{
			// Damage ticks by clock time, not by ManualUpdate. Three one-second advances while
			// sprinting take 65 to 62, one point a second, and the advance after sprint is off
			// takes nothing.
			this.Context.PhysicalCondition = EPhysicalCondition.RightLegDamaged;
			this.player.EnableSprint(true);
			this.player.Move(new Vector2(0f, 1f));
			Time.Advance(1f);
			Time.Advance(1f);
			Time.Advance(1f);
			Assert.Equal(62f, this.Health[EBodyPart.RightLeg]);
			this.player.EnableSprint(false);
			Time.Advance(1f);
			Assert.Equal(62f, this.Health[EBodyPart.RightLeg]);
			Assert.Equal(65f, this.Health[EBodyPart.LeftLeg]);
		}

		[Fact]
		public void TeleportMovesAndResetsAndAwarenessOnlyMovesLater()
		{
			// The environment manager is installed as the instance before any player call, so the
			// test can read which player it was given.
			EnvironmentManager environment = new GameObject().AddComponent<EnvironmentManager>();
			EnvironmentManager.Instance = environment;
			// A nonzero animated offset is set so the test can see Teleport put it back to 0.
			this.player.PlayerBones.AnimatedTransform.localPosition = new Vector3(0f, 0.1f, 0f);
			this.player.Teleport(new Vector3(5f, 1f, 2f));
			Assert.Equal(new Vector3(5f, 1f, 2f), this.player.Position);
			Assert.Equal(0f, this.player.PlayerBones.AnimatedTransform.localPosition.y);
			this.player.SwitchRenderer(false);
			Assert.False(this.player.gameObject.GetComponent<Renderer>().enabled);
			string visited = null;
			this.player.OnSpecialPlaceVisited += (id, experience) => visited = id + experience;
			this.player.SpecialPlaceVisited("lighthouse", 200);
			Assert.Equal("lighthouse200", visited);
			Assert.Same(this.player, environment.UpdatedPlayer);
			// At 1E+06 an increase leaves awareness unchanged, while from 0 it rises by at least
			// the 5 asked for.
			this.player.Awareness = 1E+06f;
			this.player.IncreaseAwareness(5f);
			Assert.Equal(1E+06f, this.player.Awareness);
			this.player.Awareness = 0f;
			this.player.IncreaseAwareness(5f);
			Assert.True(this.player.Awareness >= 5f);
			// Only colliders in the bones' body-part set count as the player's own.
			Collider collider = new GameObject().AddComponent<Collider>();
			this.player.PlayerBones.BodyPartCollidersHashSet.Add(collider);
			Assert.True(this.player.HasBodyPartCollider(collider));
			Assert.False(this.player.HasBodyPartCollider(new GameObject().AddComponent<Collider>()));
		}

		[Fact]
		public void BoardingASecondPlatformLeavesTheFirstAndListsOnce()
		{
			MovingPlatform first = new MovingPlatform();
			MovingPlatform second = new MovingPlatform();
			// A second Board on the same platform must not list the player twice.
			this.player.Board(first);
			this.player.Board(first);
			Assert.Single(first.Passengers);
			this.player.Board(second);
			Assert.Empty(first.Passengers);
			// Getting off a platform the player already left changes nothing, and the context
			// keeps the second platform.
			this.player.GetOff(first);
			Assert.Same(second, this.Context.Platform);
			Assert.Contains(this.player, second.Passengers);
		}

		[Fact]
		public void DisposeLeavesTheWorldAndThePlatform()
		{
			// This is the GameWorld set by this test's World, so its registered list holds this
			// player until Dispose.
			GameWorld world = Singleton<GameWorld>.Instance;
			world.SpeakerManager = new SpeakerManager();
			world.SpeakerManager.Group.Add(this.player);
			MovingPlatform platform = new MovingPlatform();
			this.player.Board(platform);
			EFT.Player.AbstractHandsController hands = new GameObject().AddComponent<EFT.Player.AbstractHandsController>();
			this.player.HandsController = hands;
			int unspawned = 0;
			this.player.OnPlayerDeadOrUnspawn += disposed => unspawned++;
			this.player.OnDisposed += () => unspawned++;
			this.player.Dispose();
			Assert.DoesNotContain(this.player, world.RegisteredPlayers);
			Assert.Empty(world.SpeakerManager.Group);
			Assert.Empty(platform.Passengers);
			Assert.Null(this.Context.Platform);
			Assert.Null(this.player.HandsController);
			// Unity's bool check on a destroyed object gives false, so this asserts that Dispose
			// destroyed the hands component and did not just clear the reference.
			Assert.False(hands);
			// The dead-or-unspawn event and the disposed event must each fire once.
			Assert.Equal(2, unspawned);
		}
	}
}
