/*
 * Holds the game's shared session state (settings, character choices, dungeon and shop pools,
 * quests, save data and run bookkeeping) in one component that survives scene loads. Awake fills
 * in the defaults and stores the instance in a static field, and other code reads and writes that
 * state through GetInfoCarrier and the properties. Most properties just pass values through to
 * their fields. The exceptions are SpecialEdition, which queues an event on every set, and
 * RunGuid, which builds its value lazily and resets it on any set. Reads done before Awake runs
 * find no instance.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Being a MonoBehaviour, this has to sit on a GameObject before Awake can run and register the
/// shared instance.
/// </summary>
public class InfoCarrier : MonoBehaviour
{
    //Public Properties
    public TaskBase[] ActiveAdvisorTasks
    {
        get { return activeAdvisorTasks; }
        set { activeAdvisorTasks = value; }
    }

    /// <summary>
    /// Awake starts this at zero, and nothing in this class ever raises it, so callers own the
    /// count.
    /// </summary>
    public int AdvisorTasksComplete
    {
        get { return advisorTasksComplete; }
        set { advisorTasksComplete = value; }
    }

    /// <summary>
    /// Awake sets this and the other three selection and filter modes to their Reset member.
    /// </summary>
    public SelectModeEnum AttackSelectMode
    {
        get { return attackSelectMode; }
        set { attackSelectMode = value; }
    }

    public EnemySelectEnum EnemySelectButton
    {
        get { return enemySelectButton; }
        set { enemySelectButton = value; }
    }

    public DragModeEnum DragSelectMode
    {
        get { return dragSelecteMode; }
        set { dragSelecteMode = value; }
    }

    public FilterModeEnum FilterMode
    {
        get { return filterMode; }
        set { filterMode = value; }
    }

    /// <summary>
    /// ForceMale and ForceFemale are stored independently. Setting one does not clear the other, so
    /// both can be true at once.
    /// </summary>
    public bool ForceMale
    {
        get { return forceMale; }
        set { forceMale = value; }
    }

    public bool ForceFemale
    {
        get { return forceFemale; }
        set { forceFemale = value; }
    }

    public bool DemoMode
    {
        get { return demoMode; }
        set { demoMode = value; }
    }

    public bool Crashed
    {
        get { return crashed; }
        set { crashed = value; }
    }

    public bool IsNewGame
    {
        get { return isNewGame; }
        set { isNewGame = value; }
    }

    /// <summary>
    /// Unlike the neighbouring properties, assigning here also has a side effect beyond storing the
    /// flag.
    /// </summary>
    public bool SpecialEdition
    {
        get { return specialEdition; }
        set
        {

            specialEdition = value;
            // A ResolveSpecialEditionEvent is queued on every assignment, even when the value does
            // not change. For example, setting true twice queues two events.
            EventManager.AddEventAtEndOfQueue(new ResolveSpecialEditionEvent());

        }
    }

    public bool HasSoundtrack
    {
        get { return hasSoundtrack; }
        set { hasSoundtrack = value; }
    }

    /// <summary>
    /// Awake starts both volume values and SelectorOpacity at 2.
    /// </summary>
    public float VolumeMaster
    {
        get { return volumeMaster; }
        set { volumeMaster = value; }
    }

    public float EffectsVolumeMaster
    {
        get { return effectsVolumeMaster; }
        set { effectsVolumeMaster = value; }
    }

    public float SelectorOpacity
    {
        get { return selectorOpacity; }
        set { selectorOpacity = value; }
    }

    /// <summary>
    /// The System.Type properties hold types rather than instances. Awake sets lockerKill to null
    /// explicitly, and the race, class and dungeon types stay null until assigned.
    /// </summary>
    public System.Type LockerKill
    {
        get { return lockerKill; }
        set { lockerKill = value; }
    }

    public System.Type RaceChoice
    {
        get { return raceChoice; }
        set { raceChoice = value; }
    }

    public System.Type ClassChoice
    {
        get { return classChoice; }
        set { classChoice = value; }
    }

    /// <summary>
    /// The Prev values are stored on their own. Assigning RaceChoice or ClassChoice does not copy
    /// the old value into these, so callers must save it first if they need it.
    /// </summary>
    public System.Type PrevRaceChoice
    {
        get { return prevRaceChoice; }
        set { prevRaceChoice = value; }
    }

    public System.Type PrevClassChoice
    {
        get { return prevClassChoice; }
        set { prevClassChoice = value; }
    }

    public string RaceName
    {
        get { return raceName; }
        set { raceName = value; }
    }

    public string ClassName
    {
        get { return className; }
        set { className = value; }
    }

    public string ProfileName
    {
        get { return profileName; }
        set { profileName = value; }
    }

    /// <summary>
    /// SaveData and the two string forms below are kept separately, and nothing here keeps them in
    /// step. Awake starts both strings as empty rather than null.
    /// </summary>
    public SaveData SaveData
    {
        get { return saveData; }
        set { saveData = value; }
    }

    public string SaveDataString
    {
        get { return saveDataString; }
        set { saveDataString = value; }
    }

    public string RunDataString
    {
        get { return runDataString; }
        set { runDataString = value; }
    }

    /// <summary>
    /// This returns the same list Awake creates, so adding to the returned list queues runs without
    /// any setter call.
    /// </summary>
    public List<DungeonRunSaveData> DungeonRunUploadQueue
    {
        get { return runUploadQueue; }
        set { runUploadQueue = value; }
    }

    public DungeonRunSaveData DungeonRunData
    {
        get { return runData; }
        set { runData = value; }
    }

    public ScoreData ScoreData
    {
        get { return scoreData; }
        set { scoreData = value; }
    }

    public LootData LootData
    {
        get { return lootData; }
        set { lootData = value; }
    }

    /// <summary>
    /// Awake never creates questData, so this reads null until some caller assigns a list.
    /// </summary>
    public List<QuestBase> QuestData
    {
        get { return questData; }
        set { questData = value; }
    }

    public QuestBase ActiveQuest
    {
        get { return activeQuest; }
        set { activeQuest = value; }
    }

    public QuestBase PrevActiveQuest
    {
        get { return prevActiveQuest; }
        set { prevActiveQuest = value; }
    }

    public List<PuzzleBase> Puzzles
    {
        get { return puzzles; }
        set { puzzles = value; }
    }

    public System.Type Dungeon
    {
        get { return dungeon; }
        set { dungeon = value; }
    }

    public System.Type PrevDungeon
    {
        get { return prevDungeon; }
        set { prevDungeon = value; }
    }

    /// <summary>
    /// This is separate from Puzzles. Awake creates Puzzles as an empty list but leaves
    /// currentPuzzleList null.
    /// </summary>
    public List<PuzzleBase> CurrentPuzzleList
    {
        get { return currentPuzzleList; }
        set { currentPuzzleList = value; }
    }

    public string DungeonName
    {
        get { return dungeonName; }
        set { dungeonName = value; }
    }

    public List<BuildingSlot> Preparations
    {
        get { return preparations; }
        set { preparations = value; }
    }

    public List<BuildingSlot> UpgradeSlots
    {
        get { return upgradeSlots; }
        set { upgradeSlots = value; }
    }

    public List<System.Type> GodTypes
    {
        get { return godTypes; }
        set { godTypes = value; }
    }

    public int PuzzleTries
    {
        get { return puzzleTries; }
        set { puzzleTries = value; }
    }

    public int ShopCount
    {
        get { return shopCount; }
        set { shopCount = value; }
    }

    public int GoldAllowance
    {
        get { return goldAllowance; }
        set { goldAllowance = value; }
    }

    /// <summary>
    /// Starts at 500 in Awake. ShopCount, GoldAllowance and PuzzleTries keep the int default of 0.
    /// </summary>
    public int GamblePrice
    {
        get { return gamblePrice; }
        set { gamblePrice = value; }
    }

    public List<System.Type> ShopItemTypes
    {
        get { return shopItemTypes; }
        set { shopItemTypes = value; }
    }

    public List<System.Type> PotionItemTypes
    {
        get { return potionItemTypes; }
        set { potionItemTypes = value; }
    }

    public List<System.Type> QuestItemPool
    {
        get { return questItemPool; }
        set { questItemPool = value; }
    }

    public List<System.Type> ViciousItemPool
    {
        get { return viciousItemPool; }
        set { viciousItemPool = value; }
    }

    public List<System.Type> EnemyTypes
    {
        get { return enemyTypes; }
        set { enemyTypes = value; }
    }

    public List<System.Type> BossTypes
    {
        get { return bossTypes; }
        set { bossTypes = value; }
    }

    public bool ReturnedFromDungeon
    {
        get { return returnedFromDungeon; }
        set { returnedFromDungeon = value; }
    }

    public bool SecretsEnabled
    {
        get { return secretsEnabled; }
        set { secretsEnabled = value; }
    }

    public bool IsPuzzleDungeon
    {
        get { return isPuzzleDungeon; }
        set { isPuzzleDungeon = value; }
    }

    public bool IsValueDungeon
    {
        get { return isValueDungeon; }
        set { isValueDungeon = value; }
    }

    public bool IsLoading
    {
        get { return isLoading; }
        set { isLoading = value; }
    }

    public bool IsSaving
    {
        get { return isSaving; }
        set { isSaving = value; }
    }

    public bool ForceQuestRefresh
    {
        get { return forceQuestRefresh; }
        set { forceQuestRefresh = value; }
    }

    public bool NewQuests
    {
        get { return newQuests; }
        set { newQuests = value; }
    }

    public bool NewPuzzles
    {
        get { return newPuzzles; }
        set { newPuzzles = value; }
    }

    public bool IgnoreSaveFail
    {
        get { return ignoreSaveFail; }
        set { ignoreSaveFail = value; }
    }

    public bool SaveRetryPanelOpen
    {
        get { return saveRetryPanelOpen; }
        set { saveRetryPanelOpen = value; }
    }

    public bool Online
    {
        get { return online; }
        set { online = value; }
    }

    public bool TestOnline
    {
        get { return testOnline; }
        set { testOnline = value; }
    }

    /// <summary>
    /// Neither dictionary, nor the two codex lists below, is created in Awake, so each reads null
    /// until assigned.
    /// </summary>
    public Dictionary<System.Type, int> MonsterTrophyValues
    {
        get { return monsterTrophyValues; }
        set { monsterTrophyValues = value; }
    }

    public Dictionary<string, int> EncouragementValues
    {
        get { return encouragementValues; }
        set { encouragementValues = value; }
    }

    public List<string> CodexEntries
    {
        get { return codexEntries; }
        set { codexEntries = value; }
    }

    public List<string> CodexEntriesNew
    {
        get { return codexEntriesNew; }
        set { codexEntriesNew = value; }
    }

    /// <summary>
    /// Unlike most reference values here, this starts as an empty TypeWrapper from Awake, not null.
    /// </summary>
    public TypeWrapper GoldenMultiplierDungeonType
    {
        get { return goldenMultiplierDungeonType; }
        set { goldenMultiplierDungeonType = value; }
    }

    public List<System.Type> VictoryClasses
    {
        get { return victoryClasses; }
        set { victoryClasses = value; }
    }

    /// <summary>
    /// Both accolade values start as AccoladesEnum.None in Awake.
    /// </summary>
    public AccoladesEnum VictoryAccolades
    {
        get { return victoryAccolades; }
        set { victoryAccolades = value; }
    }
    public AccoladesEnum AvailableAccolades
    {
        get { return availableAccolades; }
        set { availableAccolades = value; }
    }
    
    /// <summary>
    /// The ID is created the first time it is read and then returned unchanged until a set clears
    /// it.
    /// </summary>
    public string RunGuid
    {
        get
        {
            if (runGuid == null)
            {
                // A null field means no ID exists yet, so a new GUID string is made and cached.
                // Later reads then return the same string.
                runGuid = System.Guid.NewGuid().ToString();
            }
            
            return runGuid;
        }
        set
        {
            // The assigned value is thrown away and the field is only reset. For example, setting
            // RunGuid = "x" makes the next read return a fresh GUID, not "x".
            runGuid = null;
        }
    }
    //Public Properties
    
    public Dictionary<string, int> StatsList
    {
        // Returns the dictionary itself, so callers add or change entries in place. Awake starts
        // it empty.
        get {return statsList; }
        set { statsList = value;}
    }

    //Functions

    void Awake()
    {
        // The instance is registered as the shared carrier first, so GetInfoCarrier returns it
        // from here on. If another InfoCarrier runs Awake later, it replaces this reference.
        currentCarrier = this;

        // Keeps the carrier alive when scenes change, so state set in one scene can still be read
        // in the next.
        DontDestroyOnLoad(this);

        testOnline = false;
        volumeMaster = 2;
        effectsVolumeMaster = 2;
        selectorOpacity = 2;
        gamblePrice = 500;

        attackSelectMode = SelectModeEnum.Reset;
        dragSelecteMode = DragModeEnum.Reset;
        enemySelectButton = EnemySelectEnum.Reset;
        filterMode = FilterModeEnum.Reset;

        advisorTasksComplete = 0;
        // Exactly three task slots are made, and the lines below fill each one with a
        // KillMonsterTask.
        activeAdvisorTasks = new TaskBase[3];
        
        // Initial tasks.
        activeAdvisorTasks[0] = new KillMonsterTask(-1, 0, new TypeWrapper(typeof(Goblin)));
        activeAdvisorTasks[1] = new KillMonsterTask(-1, 0, new TypeWrapper(typeof(Warlock)));
        activeAdvisorTasks[2] = new KillMonsterTask(-1, 0, new TypeWrapper(typeof(MeatMan)));

        preparations = new List<BuildingSlot>();
        upgradeSlots = new List<BuildingSlot>();
        // This goes through the Puzzles property rather than the field, which here just stores the
        // list.
        Puzzles = new List<PuzzleBase>();
        godTypes = new List<System.Type>();
        shopItemTypes = new List<System.Type>();
        potionItemTypes = new List<System.Type>();
        questItemPool = new List<System.Type>();
        // Tier 0 holds four item types. The tier lists are public fields, so callers can read or
        // replace them without a property.
        itemTier0 = new List<System.Type> { typeof(PromoBadgeItem), typeof(PromoHeartItem), typeof(PromoPendantItem), typeof(PromoSwordItem) };
        itemTier1 = new List<System.Type> { typeof(HealthPotionItem)
                                                , typeof(ManaPotionItem)
                                                , typeof(HealthPendantItem)
                                                , typeof(ManaPendantItem)
                                                , typeof(BloodySigilItem)
                                                , typeof(FineSwordItem)
                                                , typeof(TrollHeartItem)
                                                , typeof(BadgeOfHonourItem)
                                                , typeof(TowerShieldItem)
                                                , typeof(SpoonItem)                  
                  };
        // Tier 2 lists the same ten types, in the same order, as tier 1, but as a separate list
        // instance. Changing one does not change the other.
        itemTier2 = new List<System.Type> { typeof(HealthPotionItem)
                                                , typeof(ManaPotionItem)
                                                , typeof(HealthPendantItem)
                                                , typeof(ManaPendantItem)
                                                , typeof(BloodySigilItem)
                                                , typeof(FineSwordItem)
                                                , typeof(TrollHeartItem)
                                                , typeof(BadgeOfHonourItem)
                                                , typeof(TowerShieldItem)
                                                , typeof(SpoonItem)
                  };
        // Tier 3 holds eight types that do not appear in tiers 1 and 2.
        itemTier3 = new List<System.Type> { typeof(DwarvenGauntletsItem)
                                                , typeof(ElvenBootsItem)
                                                , typeof(KegOHealthItem)
                                                , typeof(KegOManaItem)
                                                , typeof(AlchemistsScrollItem)
                                                , typeof(WickedGuitarItem)
                                                , typeof(YendorAmuletItem)
                                                , typeof(ZotOrbItem)                                                
                  };
        // The vicious pool starts with four item types and can be read or replaced through
        // ViciousItemPool.
        viciousItemPool = new List<System.Type> { typeof(DragonShieldItem)
                                                , typeof(NagaCauldronItem)
                                                , typeof(NamtarWardItem)
                                                , typeof(MageFistItem)
                  };
        enemyTypes = new List<System.Type>();
        bossTypes = new List<System.Type>();
        lockerKill = null;
        secretsEnabled = false;
        // Uses empty strings rather than null, so reads of these values get no null before a save
        // is loaded.
        saveDataString = string.Empty;
        RunDataString = string.Empty;
        username = string.Empty;
        passwordHash = string.Empty;
        ipAddress = "1";
        // The carrier starts flagged as loading and not saving. Those flags stay that way until
        // some other code changes them.
        isLoading = true;
        IsSaving = false;
        crashed = false;
        specialEdition = false;
        hasSoundtrack = false;

        // Starts as a new game, and only an outside assignment to IsNewGame changes that.
        isNewGame = true;

        runUploadQueue = new List<DungeonRunSaveData>();

        victoryClasses = new List<System.Type>();
        victoryAccolades = AccoladesEnum.None;
        availableAccolades = AccoladesEnum.None;

        // An empty wrapper is made here so that reads of GoldenMultiplierDungeonType get an object
        // rather than null.
        goldenMultiplierDungeonType = new TypeWrapper();
        
        statsList = new Dictionary<string, int>();
    }

    public void Update()
    {
    }

    /// <summary>
    /// Overwrites ipAddress, which Awake starts as "1". Since the field is public, it can also be
    /// written directly without this method.
    /// </summary>
    public void setIPAddress(string _ip)
    {
        ipAddress = _ip;
    }

    /// <summary>
    /// Returns the static instance set in Awake. This is null if no InfoCarrier has woken yet.
    /// </summary>
    public static InfoCarrier GetInfoCarrier()
    {
        return currentCarrier;
    }

    #region Fields

    // Fields
    private float volumeMaster;
    private float selectorOpacity;
    private float effectsVolumeMaster;

    private int advisorTasksComplete;

    private bool returnedFromDungeon;
    private bool forceQuestRefresh;
    private bool newQuests;
    private bool newPuzzles;
    private bool isPuzzleDungeon;
    private bool isLoading;
    private bool isSaving;
    private bool ignoreSaveFail;
    private bool saveRetryPanelOpen;
    private bool online;
    private bool testOnline;
    private bool secretsEnabled;
    private bool isValueDungeon;
    private bool demoMode;
    private bool crashed;
    private bool specialEdition;
    private bool hasSoundtrack;
    private bool isNewGame;
    private bool forceMale;
    private bool forceFemale;

    private SelectModeEnum attackSelectMode;
    private DragModeEnum dragSelecteMode;
    private EnemySelectEnum enemySelectButton;
    private FilterModeEnum filterMode;

    private System.Type lockerKill;
    /// <summary>
    /// These four are public fields with no property. Awake sets username and passwordHash to empty
    /// and leaves verificationHash null.
    /// </summary>
    public string username;
    public string passwordHash;
    public string verificationHash;
    public string ipAddress;
    private System.Type classChoice;
    private System.Type raceChoice;
    private System.Type prevClassChoice;
    private System.Type prevRaceChoice;

    private string className;
    private string raceName;

    private System.Type dungeon;
    private System.Type prevDungeon;
    private List<PuzzleBase> currentPuzzleList;
    private TaskBase[] activeAdvisorTasks;

    private string dungeonName;

    private List<BuildingSlot> upgradeSlots;
    private List<BuildingSlot> preparations;
    private List<PuzzleBase> puzzles;

    private List<System.Type> enemyTypes;
    private List<System.Type> bossTypes;
    private List<System.Type> godTypes;

    private int shopCount;
    private int goldAllowance;
    private int puzzleTries;
    private int gamblePrice;

    private List<System.Type> shopItemTypes;
    private List<System.Type> potionItemTypes;

    /// <summary>
    /// The tier pools are filled in Awake. Unlike the private pools, they have no wrapping
    /// property.
    /// </summary>
    public List<System.Type> itemTier0;
    public List<System.Type> itemTier1;
    public List<System.Type> itemTier2;
    public List<System.Type> itemTier3;
    private List<System.Type> questItemPool;
    private List<System.Type> viciousItemPool;

    private List<System.Type> victoryClasses;
    private AccoladesEnum victoryAccolades;
    private AccoladesEnum availableAccolades;

    private Dictionary<System.Type, int> monsterTrophyValues;
    private Dictionary<string, int> encouragementValues;
    private List<string> codexEntries;
    private List<string> codexEntriesNew;

    private TypeWrapper goldenMultiplierDungeonType;

    private string profileName;
    private SaveData saveData;
    private string saveDataString;
    private string runDataString;
    private List<DungeonRunSaveData> runUploadQueue;
    private DungeonRunSaveData runData;
    private ScoreData scoreData;
    private LootData lootData;
    /// <summary>
    /// Null here means no run ID has been made yet. The RunGuid getter fills it, and any set clears
    /// it.
    /// </summary>
    private string runGuid;

    private List<QuestBase> questData;
    private QuestBase activeQuest;
    private QuestBase prevActiveQuest;

    private Dictionary<string, int> statsList;

    //Fields

    private static InfoCarrier currentCarrier;
    #endregion
}
