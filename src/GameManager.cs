/*
 * Holds game-wide settings and progress flags in a single shared object that any script can reach
 * through GameManager.Instance. It is a plain class, not a MonoBehaviour, so it is not tied to a
 * scene, and its values stay in memory as long as the static reference holds them.
 */
using UnityEngine;

public class GameManager
{
    /// <summary>
    /// Backing field for the lazily created instance, null until Instance is first read.
    /// </summary>
    static GameManager instance;
    public Vector3 v_LastPosition = Vector3.zero;
    public Vector3 v_CurrentPosition = Vector3.zero;
    public bool b_FirstTimeGame;
    public bool b_IsFirstTime;
    public bool b_ratingDialogShown;
    public bool b_OneDirtDone;
    public bool b_TwoDirtDone;
    public bool b_ThreeDirtDone;
    public bool b_FourDirtDone;
    public bool b_FiveDirtDone;
    public bool b_SixDirtDone;
    public bool b_DirstCompleted;
    public bool b_SecondTyreDone;
    public bool b_ThirdTyreDone;
    public bool b_FirstTyreDone;
    public bool b_AllTyreDone;
    public bool b_SoapFirstPos;
    public bool b_SoapCompleted;
    public bool b_SoapUpdateStopper;
    public bool b_WaterShowerDone;
    public bool b_WaterShowerFirst;
    public bool b_WaterCompleted;
    public bool b_TowelDone;
    public bool b_TowelCompleted;
    public bool b_ShinerDone;
    public bool b_ShinerCompleted;
    public bool b_CrackFirstDone;
    public bool b_CrackSecondDone;
    public bool b_AllCrackDone;
    public bool b_ExitDialogEnable;
    public bool b_BtnEnabled;
    public int i_TruckNo = 1;
    public int i_TruckColorNo = 3;

    public int i_SelectedCar = 1;
    public int i_SelectedColor = 1;
    public int i_SelectedTyre = 1;

    public int i_SelectedSticker = 0;
    public int i_SelectedAddon = 0;
    public int i_SelectedLight = 0;
    public int i_SelectedSmiley = 0;
    public int i_SelectedBg = 0;

    public float f_StickerX = 0.0f;
    public float f_StickerY = 0.0f;

    public float f_SmileyX = 0.0f;
    public float f_SmileyY = 0.0f;

    public float f_AddonX = 0.0f;
    public float f_AddonY = 0.0f;

    public float f_SoapDummyValue = 0.0f;
    public float f_ShowerDummyValue = 0.0f;

    public string s_DialogObjectName = string.Empty;

    public bool isCarrotEnabled;
    public GameObject HandObject;

    public int rym;

    /// <summary>
    /// The private constructor makes Instance the only way to obtain an object.
    /// </summary>
    private GameManager(){}
    public static GameManager Instance
    {
        get
        {
            // The first read creates the object and later reads return that same one, so every
            // caller shares the same fields.
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }
    }
}
