/*
 * Builds inventory operation objects for this player from descriptors that name items and
 * addresses by id. Each To*Operation method resolves addresses through ToItemAddress and items
 * through FindItemById, both of which ask the GameWorld singleton. The method then checks that the
 * item carries the component the operation needs and wraps the results, along with GClass2100_0
 * and often this player, into a new operation. Lookups run one after another, and the first one
 * that fails returns its error as is, so the order of lookups decides which error a caller sees.
 * The declared fields hold movement, IK, sound, hands and session state; none of the methods shown
 * here read them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Comfort.Common;
using EFT;
using EFT.AssetsManager;
using EFT.Animations;
using EFT.Animations.NewRecoil;
using EFT.Ballistics;
using EFT.Communications;
using EFT.Console.Core;
using EFT.EnvironmentEffect;
using EFT.HealthSystem;
using EFT.InputSystem;
using EFT.Interactive;
using EFT.Interactive.SwitchSubscribers;
using EFT.InventoryLogic;
using EFT.MovingPlatforms;
using EFT.Quests;
using EFT.UI;
using EFT.Vehicle;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.Animations;
using UnityEngine.XR;
namespace EFT
{
	public partial class Player : MonoBehaviour, Dissonance.IDissonancePlayer, IAIDetails, GInterface74, GInterface75, GInterface76, GInterface87, EFT.MovingPlatforms.MovingPlatform.GInterface245
	{
        private Action<float, float, int> action_0;
        private Action<SightComponent> action_1;
        public GInterface24 _characterController;
        protected TriggerColliderSearcher _triggerColliderSearcher;
        private bool _isInteractionLocked;
        private WorldInteractiveObject _interactionObject;
        private GClass1397 _movementContext;
        private float _interactionStartTime;
        private float _interactionTimeout;
        private bool _isStepping;
        private bool _isGroundedCached;
        public GClass1384 Pedometer;
        public Vector3 HeadRotation;
        protected float _mouseSensitivityModifier;
        private Vector2 _lookRotation;
        public float TrunkRotationLimit;
        private float _trunkRotation;
        public LeanType CurrentLeanType;
        private float _tiltValue;
        protected float _prevHeight;
        private float _poseLevel;
        private float _poseSpeed;
        private float _poseTarget;
        private const float PoseThreshold = 0.2f;
        public const int GRIP_CULL_DISTANCE = 40;
        public const int IK_CULL_DISTANCE = 70;
        public const int MAX_IK_CULL_DISTANCE = 300;
        private GDelegate27 _ikUpdateDelegate;
        public GripPose LeftHandInteractionTarget;
        public RootMotion.FinalIK.GrounderFBBIK Grounder;
        public RootMotion.FinalIK.HitReaction HitReaction;
        public Transform[] _elbowBends;
        public HandPoser[] HandPosers;
        public bool GripAutoAdjust;
        protected RootMotion.FinalIK.FullBodyBipedIK _fbbik;
        protected PlayerBody _playerBody;
        protected float ThirdPersonWeaponRootAuthority;
        public const float HAND_ANIMATION_BLEND_THRESHOLD = 0.1f;
        private float _ikWeight;
        private float _leftHandWeight;
        private float _rightHandWeight;
        private float _gripWeight;
        private float _elbowWeight;
        private float _handsBlend;
        private float _weaponRootBlend;
        private float _pistolGripBlend;
        private float _ikBlendTime;
        private bool _leftHandIkEnabled;
        private bool _rightHandIkEnabled;
        private bool _gripIkEnabled;
        private bool _elbowIkEnabled;
        private bool _ikCulled;
        private Vector3[] _elbowPositions;
        private Vector3 _leftHandPosition;
        private Vector3 _rightHandPosition;
        private Vector3 _weaponRootPosition;
        private Vector3 _gripOffset;
        private Vector3 _elbowOffset;
        private Quaternion _leftHandRotation;
        private Quaternion _rightHandRotation;
        private Quaternion _weaponRootRotation;
        private Quaternion[] _elbowRotations;
        private Transform _leftHandTarget;
        private Transform _rightHandTarget;
        private Transform _weaponRootTarget;
        private TwistRelax[] _twistRelaxers;
        private RootMotion.FinalIK.LimbIK[] _limbIks;
        private GameObject _beaconPreview;
        private Action _beaconPlacementCallback;
        private PreviewMaterialSetter _previewMaterialSetter;
        private BeaconPlacer _beaconPlacer;
        private FirearmsEffects _firearmsEffects;
        private FirearmsEffects _secondaryFirearmsEffects;
        private CompassArrow _compassArrow;
        private float _compassAngle;
        private float _compassTime;
        protected bool _isDeadAlready;
        private bool _isDying;
        private ObjectInHandsAnimator _objectInHandsAnimator;
        private GameObject _deathObject;
        private Action _onDeadAction;
        private Action<DamageInfo, EBodyPart, float> _onDamageReceived;
        private Vector3 _corpsePosition;
        private Quaternion _corpseRotation;
        private GameObject _handsObject;
        private Transform _weaponRootTransform;
        private ProceduralWeaponAnimation _proceduralWeaponAnimation;
        private bool _debugEnabled;
        private Class737 _debugInfo;
        public UnityEngine.UI.Text DebugText;
        private const float SoundFadeTime = 0.5f;
        private const float SoundMaxFadeTime = 2.5f;
        public const float DEFAULT_ROLL_OFF = 60f;
        public const int BUFFER_ZONE = 2;
        private const float SurfaceCheckDistance = 5f;
        public BaseBallistic.ESurfaceSound CurrentSurface;
        private EnvironmentType _environmentType;
        public bool HeavyBreath;
        public bool Muffled;
        private RaycastHit _surfaceHit;
        private bool _surfaceHitValid;
        protected BetterSource NestedStepSoundSource;
        protected BetterSource _speechSource;
        protected bool OcclusionDirty;
        protected bool DistanceDirty;
        protected AudioClip FractureSound;
        public BaseSoundPlayer.SoundElement PropIn;
        public BaseSoundPlayer.SoundElement PropOut;
        protected bool PreviousFaceShield;
        protected AudioClip FaceshieldOn;
        protected AudioClip FaceshieldOff;
        private AudioClip _lastPlayedClip;
        private LayerMask _surfaceLayerMask;
        private Dictionary<BaseBallistic.ESurfaceSound, SurfaceSet> _surfaceSets;
        private SurfaceSet _currentSurfaceSet;
        private SoundBank _breathSoundBank;
        private SoundBank _hitSoundBank;
        private Coroutine _breathCoroutine;
        private Coroutine _speechCoroutine;
        private Coroutine _stepCoroutine;
        private Coroutine _fractureCoroutine;
        private Coroutine _occlusionCoroutine;
        private Coroutine _muffleCoroutine;
        private bool _isBreathing;
        private float _breathVolume;
        private BetterSource _breathSource;
        private float _breathTime;
        private AudioClip _breathClip;
        private const int MaxSurfaceSounds = 14;
        private const float SpeechCooldown = 5f;
        private float _lastSpeechTime;
        private float _speechDelay;
        private BetterPropagationVolume _propagationVolume;
        private bool _isInPropagationVolume;
        private Action _propagationUnsubscribe;
        private float _occlusionValue;
        private float _distanceValue;
        private float _occlusionTimer;
        private float _volumeMultiplier;
        private float _lowPassValue;
        private bool _soundsInitialized;
        private AudioSource _voipAudioSource;
        private Action _voipUnsubscribe;
        private GInterface117 _voipController;
        private Dissonance.DissonanceComms _dissonanceComms;
        private DateTime _voipStateChangeTime;
        private EVoipState _voipState;
        private EProcessStatus _processStatus;
        private AbstractProcess _currentProcess;
        private Slot _processSlot;
        private Action _processCompleteAction;
        private Action<GInterface93> _handsChangedAction;
        protected Callback _removeFromHandsCallback;
        private Callback _setInHandsCallback;
        private float _handsChangeTime;
        private int _handsChangeAttempts;
        private const int MaxHandsChangeAttempts = 3;
        /// <summary>
        /// The default player mask and FastAnimatorMask differ only in EAnimatorMask.Procedural,
        /// which the fast mask leaves out. The spirit default keeps just Thirdperson and Arms.
        /// </summary>
        public const EAnimatorMask EnabledAnimatorsPlayerDefault = EAnimatorMask.Thirdperson | EAnimatorMask.Arms | EAnimatorMask.Procedural | EAnimatorMask.FBBIK | EAnimatorMask.IK;
        public const EAnimatorMask FastAnimatorMask = EAnimatorMask.Thirdperson | EAnimatorMask.Arms | EAnimatorMask.FBBIK | EAnimatorMask.IK;
        public const EAnimatorMask EnabledAnimatorsSpiritDefault = EAnimatorMask.Thirdperson | EAnimatorMask.Arms;
        private const int ArmsAnimatorIndex = 2;
        private const int ProceduralAnimatorIndex = 3;
        public const string LAYER_NAME_PLAYER = "Player";
        public PlayerOverlapManager POM;
        public EDamageType LastDamageType;
        public EBodyPart LastDamagedBodyPart;
        public bool PlacingBeacon;
        public bool Destroyed;
        public bool QuickdrawWeaponFast;
        public float QuickdrawTime;
        public GInterface9[] _animators;
        public GClass1503 Speaker;
        private GDelegate34 _speakerDelegate;
        private GDelegate35 _speakerInterruptDelegate;
        public PlayerSpirit Spirit;
        protected PlayerLogger Logger;
        protected EFT.Interactive.Corpse Corpse;
        protected Player LastAggressor;
        protected DamageInfo LastDamageInfo;
        protected EBodyPart LastBodyPart;
        protected float _corpseAppliedForce;
        protected Func<float> GetSensitivity;
        protected Func<float> GetAimingSensitivity;
        protected Action<Action> _openAction;
        private float _lastFrameTime;
        private int _frameCount;
        private float _fpsTime;
        private int _fpsFrames;
        private bool _isVisible;
        private bool _isCulled;
        private bool _isVisibleToCamera;
        private IEffect _activeEffect;
        private Camera _mainCamera;
        private Coroutine _visibilityCoroutine;
        private Coroutine _animatorCoroutine;
        private Animator _cachedAnimator;
        private RuntimeAnimatorController _animatorController;
        private Action<bool> _onVisibilityChanged;
        private Action _onAnimatorChanged;
        private Action<EPhraseTrigger, int> action_11;
        private Action<bool> _onMuteChanged;
        private Action _onSpeechEnd;
        private GenericEventTranslator _eventTranslator;
        private GClass1371<NightVisionComponent> _nightVisionObserver;
        private GClass1371<ThermalVisionComponent> _thermalVisionObserver;
        private GClass1371<FaceShieldComponent> _faceShieldObserver;
        private GClass1371<FaceShieldComponent> _secondaryFaceShieldObserver;
        private string _locationId;
        private EFT.Game.Spawning.ISpawnPoint _spawnPoint;
        private float _spawnTime;
        private InteractableObject _interactableObject;
        private bool _interactionBlocked;
        private Player _lookTargetPlayer;
        private PlaceItemTrigger _placeItemTrigger;
        private ExfiltrationPoint _exfiltrationPoint;
        private bool _isInExfiltration;
        private int _exfiltrationCount;
        private Profile _profile;
        private GInterface112 _stateMachine;
        public GClass658 Physical;
        private Action<string, int> _onItemCountChanged;
        /// <summary>
        /// Unity serializes private fields marked SerializeField, so these update queue and mode
        /// values come from the inspector or prefab rather than from code here.
        /// </summary>
        [SerializeField]
        private EUpdateQueue _updateQueue;
        [SerializeField]
        protected EUpdateQueue _armsUpdateQueue;
        [SerializeField]
        protected EUpdateMode _armsUpdateMode;
        [SerializeField]
        protected EUpdateMode _bodyUpdateMode;
        private GClass507 _bodyRecoveryHelper;
        private GClass510 _bodyStateHelper;
        private Dictionary<BodyPartType, GClass459> _bodyPartStates;
        protected IHealthController _healthController;
        protected BodyPartCollider[] _hitColliders;
        protected GClass2100 _inventoryController;
        protected AbstractHandsController _handsController;
        protected GClass1752 _questController;
        private PlayerToGrassConnector _grassConnector;
        private Action<AbstractHandsController, AbstractHandsController> _onHandsControllerChanged;
        private string _groupId;
        public Transform Tracking;
        private float _trackingTime;
        protected bool _armsupdated;
        protected float _armsTime;
        protected bool _bodyupdated;
        protected float _bodyTime;
        protected int _nFixedFrames;
        protected float _fixedTime;
        protected float LastDeltaTime;
        protected bool _manuallyUpdated;
        protected Transform _playerLookRaycastTransform;
        private EDoorState _doorState;
        private bool _isInDoorway;
        private bool _doorStateChanged;
        public PlayerBones PlayerBones;
        private Action<ExfiltrationPoint, bool> _onExfiltrationStatusChanged;
        private BotGroupClass _botGroup;
        private bool _isAggressive;
        private bool _isHostile;
        protected Action ExfilUnsubscribe;
        protected List<Action> SessionEndUnsubscribe;
        protected bool AggressorFound;
        private bool _sessionEnded;

        /// <summary>
        /// Delegates to the GameWorld singleton and returns its result unchanged. The result
        /// carries either an ItemAddress or an error, which callers test through Failed.
        /// </summary>
        public GStruct269<ItemAddress> ToItemAddress(GClass1284 descriptor)
        {
            return Singleton<GameWorld>.Instance.ToItemAddress(descriptor);
        }
        /// <summary>
        /// When GameWorld has no controller for the id, returns a GClass2470 error built from that
        /// id. Both the controller and the error convert implicitly to the GStruct269 result, which
        /// is what lets either one be returned directly.
        /// </summary>
        public GStruct269<GClass2097> FindControllerById(string id)
        {
            GClass2097 controller = Singleton<GameWorld>.Instance.FindControllerById(id);
            if (controller == null)
            {
                return new GClass2470(id);
            }
            return controller;
        }
        /// <summary>
        /// Resolves an item and its world data, then applies two optional checks in a fixed order,
        /// ownership first and then reach. Either failure produces a GClass2530 carrying a message
        /// with the id. Every descriptor-based item lookup in this class passes through here. Only
        /// ToShotOperation turns both checks off.
        /// </summary>
        public GStruct269<Item> FindItemById(string itemId, bool checkDistance = true, bool checkOwnership = true)
        {
            var itemResult = Singleton<GameWorld>.Instance.FindItemWithWorldData(itemId);
            if (itemResult.Failed)
            {
                return itemResult.Error;
            }

            // worldData tells where the item lives. It is tested below as either an inventory
            // controller or a loose LootItem, and any other kind of world data skips both checks.
            var (item, worldData) = itemResult.Value;
            // Rejects items held by any GClass2100 that is not this player's own GClass2100_0. The
            // comparison is by reference, so the check passes only for this player's own
            // controller instance.
            if (checkOwnership && worldData is GClass2100 controller && controller != this.GClass2100_0)
            {
                return new GClass2530("Item with id " + itemId + " belongs to another player");
            }
            // Only loose LootItems get a distance check, measured from this player's Position. For
            // example, if LOOT_REACH_DISTANCE were 2 and the loot lay 2.5 units away, the lookup
            // would fail with "is too far". An item exactly at the reach distance still passes,
            // because the comparison is strictly greater-than.
            if (checkDistance && worldData is LootItem lootItem && Vector3.Distance(lootItem.transform.position, this.Position) > EFTHardSettings.Instance.LOOT_REACH_DISTANCE)
            {
                return new GClass2530("Item with id " + itemId + " is too far");
            }

            return item;
        }
        /// <summary>
        /// Accepts every candidate. It sets error to null and returns true whatever itemId and
        /// ownerCandidate are, so the owner check in ToMoveOperation lets every destination
        /// through.
        /// </summary>
        public bool IsOwnerCandidateValid(string itemId, IItemOwner ownerCandidate, out GClass2458 error)
        {
            error = null;
            return true;
        }
        /// <summary>
        /// Returns null when GameWorld finds no loot item with that id near the position. It logs
        /// an error first, so callers must still handle null themselves.
        /// </summary>
        [CanBeNull]
        public static LootItem GetLootItem(string itemId, Vector3 position)
        {
            var lootItem = GameWorld.FindLootItem(itemId, position);
            if (lootItem == null)
            {
                Debug.LogError($"[GetLootItem] Can't find loot item with id: {itemId}");
            }
            return lootItem;
        }
        /// <summary>
        /// Resolves the destination before the item. When both are invalid, the caller sees the
        /// address error.
        /// </summary>
        public GStruct266<GClass2166> ToAddOperation(GClass1291 descriptor)
        {
            var to = ToItemAddress(descriptor.To);
            if (to.Failed)
            {
                return to.Error;
            }

            var item = FindItemById(descriptor.ItemId);
            if (item.Failed)
            {
                return item.Error;
            }

            // The new GClass2166 is bound to this player's GClass2100_0 together with the resolved
            // item and destination.
            return new GClass2166(
                descriptor.OperationId,
                this.GClass2100_0,
                item.Value,
                to.Value
            );
        }

        /// <summary>
        /// Builds the inner operation from the nested descriptor through ToInventoryOperation and
        /// wraps it. A failed inner conversion returns its error unchanged.
        /// </summary>
        public GStruct266<GClass2184> ToLoadMagOperation(GClass1293 descriptor)
        {
            var internalOperation = ToInventoryOperation(descriptor.InternalOperationDescriptor);
            if (internalOperation.Failed)
            {
                return internalOperation.Error;
            }

            return new GClass2184(
                descriptor.OperationId,
                GClass2100_0,
                internalOperation.Value
            );
        }

        /// <summary>
        /// Mirrors ToLoadMagOperation: it converts the nested descriptor first and wraps the inner
        /// operation in a GClass2185.
        /// </summary>
        public GStruct266<GClass2185> ToUnloadMagOperation(GClass1294 descriptor)
        {
            var internalOperation = ToInventoryOperation(descriptor.InternalOperationDescriptor);
            if (internalOperation.Failed)
            {
                return internalOperation.Error;
            }

            return new GClass2185(
                descriptor.OperationId,
                GClass2100_0,
                internalOperation.Value
            );
        }

        /// <summary>
        /// Needs only the item, which must pass the usual ownership and reach checks in
        /// FindItemById.
        /// </summary>
        public GStruct266<GClass2189> ToRemoveOperation(GClass1295 descriptor)
        {
            var item = FindItemById(descriptor.ItemId);
            if (item.Failed)
            {
                return item.Error;
            }

            return new GClass2189(
                descriptor.OperationId,
                GClass2100_0,
                item.Value
            );
        }

        /// <summary>
        /// Resolves the source address, the destination and the item in that order. It then checks
        /// that the item still sits at the source the descriptor claims, and finally checks who
        /// owns the destination.
        /// </summary>
        public GStruct266<GClass2188> ToMoveOperation(GClass1303 descriptor)
        {
            var from = ToItemAddress(descriptor.From);
            if (from.Failed)
            {
                return from.Error;
            }

            var to = ToItemAddress(descriptor.To);
            if (to.Failed)
            {
                return to.Error;
            }

            var item = FindItemById(descriptor.ItemId);
            if (item.Failed)
            {
                return item.Error;
            }

            // Guards against a stale descriptor. If the item's current Parent no longer equals the
            // resolved source address, a GClass2472 holding the item and that address is returned
            // instead of a move.
            if (!from.Value.Equals(item.Value.Parent))
            {
                return new GClass2472(
                    item.Value,
                    from.Value
                );
            }

            // A destination with no owner skips the owner check entirely. As IsOwnerCandidateValid
            // stands, an owned destination passes as well.
            var owner = to.Value.GetOwnerOrNull();
            if (owner != null && !IsOwnerCandidateValid(descriptor.ItemId, owner, out var error))
            {
                return error;
            }

            return new GClass2188(
                descriptor.OperationId,
                GClass2100_0,
                item.Value,
                to.Value
            );
        }

        /// <summary>
        /// Moves the item's contents into this player's own Equipment, with GClass2100_0 passed
        /// both as the operation's controller and as its last argument.
        /// </summary>
        public GStruct266<GClass2187> ToMoveAllOperation(GClass1304 descriptor)
        {
            var item = FindItemById(descriptor.ItemId);
            if (item.Failed)
            {
                return item.Error;
            }

            // The explicit cast throws InvalidCastException when the found item is not a
            // GClass2036. That case reaches the caller as an exception, not as an error result.
            return new GClass2187(
                descriptor.OperationId,
                GClass2100_0,
                (GClass2036)item.Value,
                GClass2100_0.Inventory.Equipment,
                GClass2100_0
            );
        }

        /// <summary>
        /// Follows the same order and stale-parent check as ToMoveOperation but has no destination
        /// owner check. descriptor.Count goes to the split operation without any check here.
        /// </summary>
        public GStruct266<GClass2193> ToSplitOperation(GClass1305 descriptor)
        {
            var from = ToItemAddress(descriptor.From);
            if (from.Failed)
            {
                return from.Error;
            }

            var to = ToItemAddress(descriptor.To);
            if (to.Failed)
            {
                return to.Error;
            }

            var item = FindItemById(descriptor.ItemId);
            if (item.Failed)
            {
                return item.Error;
            }

            // As in ToMoveOperation, a mismatch between the item's Parent and the claimed source
            // yields GClass2472.
            if (!from.Value.Equals(item.Value.Parent))
            {
                return new GClass2472(
                    item.Value,
                    from.Value
                );
            }

            return new GClass2193(
                descriptor.OperationId,
                GClass2100_0,
                item.Value,
                to.Value,
                descriptor.Count,
                GClass2100_0
            );
        }

        /// <summary>
        /// Resolves the item and then Item1, each with full ownership and reach checks. A failure
        /// on the first item stops the lookup before the second is tried.
        /// </summary>
        public GStruct266<GClass2186> ToMergeOperation(GClass1306 descriptor)
        {
            var item = FindItemById(descriptor.ItemId);
            if (item.Failed)
            {
                return item.Error;
            }

            var item1 = FindItemById(descriptor.Item1Id);
            if (item1.Failed)
            {
                return item1.Error;
            }

            return new GClass2186(
                descriptor.OperationId,
                GClass2100_0,
                item.Value,
                item1.Value
            );
        }

        /// <summary>
        /// Looks up the two items the same way as ToMergeOperation and also passes descriptor.Count
        /// through unchanged.
        /// </summary>
        public GStruct266<GClass2199> ToTransferOperation(GClass1307 descriptor)
        {
            var item = FindItemById(descriptor.ItemId);
            if (item.Failed)
            {
                return item.Error;
            }

            var item1 = FindItemById(descriptor.Item1Id);
            if (item1.Failed)
            {
                return item1.Error;
            }

            return new GClass2199(
                descriptor.OperationId,
                GClass2100_0,
                item.Value,
                item1.Value,
                descriptor.Count
            );
        }
        /// <summary>
        /// Lookups run in the order destination, item, second destination, second item. The first
        /// one that fails decides the error returned.
        /// </summary>
        public GStruct266<GClass2195> ToSwapOperation(GClass1308 descriptor)
        {
            var to = ToItemAddress(descriptor.To);
            if (to.Failed)
            {
                return to.Error;
            }

            var item = FindItemById(descriptor.ItemId);
            if (item.Failed)
            {
                return item.Error;
            }

            var to1 = ToItemAddress(descriptor.To1);
            if (to1.Failed)
            {
                return to1.Error;
            }

            var item1 = FindItemById(descriptor.Item1Id);
            if (item1.Failed)
            {
                return item1.Error;
            }

            return new GClass2195(
                descriptor.OperationId,
                GClass2100_0,
                item.Value,
                to.Value,
                item1.Value,
                to1.Value
            );
        }

        /// <summary>
        /// Only the item is resolved. The operation object is a Class1773 returned as
        /// GStruct266&lt;GClass2197&gt;, and it receives this player and the descriptor's
        /// DownDirection.
        /// </summary>
        public GStruct266<GClass2197> ToThrowOperation(GClass1309 descriptor)
        {
            var item = FindItemById(descriptor.ItemId);
            if (item.Failed)
            {
                return item.Error;
            }

            // Class1773 converts to the GClass2197 result here, so the operation is a Class1773
            // and not a plain GClass2197.
            return new Class1773(
                descriptor.OperationId,
                GClass2100_0,
                item.Value,
                this,
                descriptor.DownDirection
            );
        }

        /// <summary>
        /// Needs a TogglableComponent on the item and refuses to build a toggle that would change
        /// nothing.
        /// </summary>
        public GStruct266<GClass2198> ToToggleOperation(GClass1310 descriptor)
        {
            var item = FindItemById(descriptor.ItemId);
            if (item.Failed)
            {
                return item.Error;
            }

            var toggleComponent = item.Value.GetItemComponent<TogglableComponent>();
            if (toggleComponent == null)
            {
                return new GClass2471(
                    item.Value,
                    typeof(TogglableComponent)
                );
            }

            // A request for the state the component is already in becomes a GClass2473 error. For
            // example, On == true with descriptor.Value == true fails, while On == false with
            // Value == true goes on to build the operation.
            if (toggleComponent.On == descriptor.Value)
            {
                return new GClass2473(toggleComponent, descriptor.Value);
            }

            // Class1774 gets the component and this player but not descriptor.Value. The target
            // state is only checked above, not passed on.
            return new Class1774(
                descriptor.OperationId,
                GClass2100_0,
                toggleComponent,
                this
            );
        }

        /// <summary>
        /// Asks GClass2112.CanFold, whose out parameter tells apart a missing component from one
        /// that exists but cannot fold.
        /// </summary>
        public GStruct266<GClass2180> ToFoldOperation(GClass1311 descriptor)
        {
            var item = FindItemById(descriptor.ItemId);
            if (item.Failed)
            {
                return item.Error;
            }

            // When CanFold fails, a null foldableComponent means the item has no FoldableComponent
            // at all. A non-null one means folding is blocked by the item's BlockFolding property.
            if (!GClass2112.CanFold(item.Value, out var foldableComponent))
            {
                if (foldableComponent == null)
                {
                    return new GClass2471(item.Value, typeof(FoldableComponent));
                }
                return new GClass2530("Cannot fold item with BlockFolding property");
            }

            // As with toggling, asking for the fold state the item already has returns a
            // GClass2473 error. Unlike the toggle, GClass2180 is given descriptor.Value as the
            // target state.
            if (foldableComponent.Folded == descriptor.Value)
            {
                return new GClass2473(foldableComponent, descriptor.Value);
            }

            return new GClass2180(
                descriptor.OperationId,
                this.GClass2100_0,
                foldableComponent,
                descriptor.Value
            );
        }

        /// <summary>
        /// Requires a FaceShieldComponent on the item and wraps only that component in the
        /// operation.
        /// </summary>
        public GStruct266<GClass2192> ToShotOperation(GClass1312 descriptor)
        {
            // Both flags are false, so this lookup skips the ownership and reach checks and finds
            // the item wherever GameWorld holds it.
            var item = this.FindItemById(descriptor.ItemId, false, false);
            if (item.Failed)
            {
                return item.Error;
            }

            var shieldComponent = item.Value.GetItemComponent<FaceShieldComponent>();
            if (shieldComponent == null)
            {
                return new GClass2471(item.Value, typeof(FaceShieldComponent));
            }

            return new GClass2192(
                descriptor.OperationId,
                GClass2100_0,
                shieldComponent
            );
        }

        /// <summary>
        /// Passes the descriptor's zone id, position, rotation and setup time, together with this
        /// player, to GClass2191 without checking any of them here.
        /// </summary>
        public GStruct266<GClass2191> ToSetupItemOperation(GClass1313 descriptor)
        {
            var item = this.FindItemById(descriptor.ItemId);
            if (item.Failed)
            {
                return item.Error;
            }

            return new GClass2191(
                descriptor.OperationId,
                this.GClass2100_0,
                item.Value,
                descriptor.ZoneId,
                descriptor.Position,
                descriptor.Rotation,
                this,
                descriptor.SetupTime
            );
        }

        /// <summary>
        /// Requires a TagComponent. The tag name and color go to GClass2196 unchanged.
        /// </summary>
        public GStruct266<GClass2196> ToTagOperation(GClass1322 descriptor)
        {
            var item = this.FindItemById(descriptor.ItemId);
            if (item.Failed)
            {
                return item.Error;
            }

            var tagComponent = item.Value.GetItemComponent<TagComponent>();
            if (tagComponent == null)
            {
                return new GClass2471(item.Value, typeof(TagComponent));
            }

            return new GClass2196(
                descriptor.OperationId,
                this.GClass2100_0,
                tagComponent,
                descriptor.TagName,
                descriptor.TagColor
            );
        }

        /// <summary>
        /// Looks up the weapon with GameWorld.FindStationaryWeapon rather than FindItemById, so no
        /// ownership or reach check applies. A null result becomes a GClass2530 error that includes
        /// the weapon id.
        /// </summary>
        public GStruct266<GClass2194> ToStationaryOperation(GClass1323 descriptor)
        {
            var weapon = Singleton<GameWorld>.Instance.FindStationaryWeapon(descriptor.WeaponId);
            if (weapon == null)
            {
                return new GClass2530("Cannot find stationary weapon with id: " + descriptor.WeaponId);
            }

            return new GClass2194(
                descriptor.OperationId,
                GClass2100_0,
                weapon
            );
        }

        /// <summary>
        /// Resolves the item by the descriptor's WeaponId and accepts it only if it is a Weapon.
        /// </summary>
        public GStruct266<GClass2201> ToWeaponRechamberOperation(GClass1324 descriptor)
        {
            var item = FindItemById(descriptor.WeaponId);
            if (item.Failed)
            {
                return item.Error;
            }

            // The pattern match both tests the type and binds weapon. Any other item kind returns
            // an error message that includes the id.
            if (!(item.Value is Weapon weapon))
            {
                return new GClass2530("Item with id " + descriptor.WeaponId + " is not a weapon");
            }

            return new GClass2201(
                descriptor.OperationId,
                GClass2100_0,
                weapon
            );
        }

        /// <summary>
        /// The key needs a KeyComponent and the target item needs a LockableComponent. Both items
        /// go through the full ownership and reach checks.
        /// </summary>
        public GStruct266<GClass2168> ToApplyKeyOperation(GClass1314 descriptor)
        {
            var key = FindItemById(descriptor.ItemId);
            if (key.Failed)
            {
                return key.Error;
            }

            var keyComponent = key.Value.GetItemComponent<KeyComponent>();
            if (keyComponent == null)
            {
                return new GClass2471(key.Value, typeof(KeyComponent));
            }

            // The target is looked up only after the key has passed its component check, so a key
            // without a KeyComponent is reported even when the target id is also bad.
            var target = FindItemById(descriptor.TargetItemId);
            if (target.Failed)
            {
                return target.Error;
            }

            var lockable = target.Value.GetItemComponent<LockableComponent>();
            if (lockable == null)
            {
                return new GClass2471(target.Value, typeof(LockableComponent));
            }

            return new GClass2168(
                descriptor.OperationId,
                GClass2100_0,
                keyComponent,
                lockable
            );
        }

        /// <summary>
        /// Requires a MapComponent on the map item and hands the descriptor's MapMarker to
        /// GClass2171 without checking it.
        /// </summary>
        public GStruct266<GClass2171> ToCreateMapMarkerOperation(GClass1316 descriptor)
        {
            var item = FindItemById(descriptor.MapItemId);
            if (item.Failed)
            {
                return item.Error;
            }

            var mapComponent = item.Value.GetItemComponent<MapComponent>();
            if (mapComponent == null)
            {
                return new GClass2471(item.Value, typeof(MapComponent));
            }

            return new GClass2171(
                descriptor.OperationId,
                GClass2100_0,
                mapComponent,
                descriptor.MapMarker
            );
        }
	}
}
