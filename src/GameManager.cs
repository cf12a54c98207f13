using UnityEngine;

/// <summary>
/// The state every scene reads and writes. One object holds it and is kept through every load.
/// </summary>
public class GameManager : MonoBehaviour
{
    static GameManager instance = null;

    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject manager = new GameObject("GameManager");
                DontDestroyOnLoad(manager);
                instance = manager.AddComponent<GameManager>();
            }
            return instance;
        }
    }

    // Menu
    public bool b_IsFirstTime;
    public bool b_ExitDialogEnabled;

    // Yard
    public bool b_IsFirstBug;
    public bool b_IsSecondBug;
    public bool b_IsThirdBug;
    public bool b_IsFourthBug;
    public bool b_IsFifthBug;
    public bool b_AllBugs;
    public bool b_IsGarbageOne;
    public bool b_IsGarbageTwo;
    public bool b_IsGarbageThree;
    public bool b_IsGarbageFour;
    public bool b_IsGarbageFive;
    public bool b_IsGarbageSix;
    public bool b_IsGarbageSeven;
    public bool b_AllGarbage;
    public float f_MachineValue;
    public bool b_EnableFwdBtn;

    // Pickers: 1 fruit, 2 vegetable, 3 flower; then the item, 1 to 3
    public int i_UserSelection;
    public int i_UserSelectionSub;

    // Gardens
    public bool b_EnableSeedBtn;
    public int i_SeedCount;
    public bool b_Veg1Done;
    public bool b_Veg2Done;
    public bool b_Veg3Done;
    public bool b_Veg4Done;
    public bool b_Veg5Done;
    public bool b_AllVegDone;
    public bool b_Tree1Done;
    public bool b_Tree2Done;
    public bool b_AllTreeDone;
    public bool b_Flw1Done;
    public bool b_Flw2Done;
    public bool b_Flw3Done;
    public bool b_AllFlwDone;
}
