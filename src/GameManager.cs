/*
 * Holds game-wide state for several mini-games in one lazily created object reached through
 * Instance. Any script can read or change its public fields. Because the object lives in a static
 * field, its values persist across scene loads until the process ends.
 */
using UnityEngine;

/// <summary>
/// Not a MonoBehaviour, so it gets no Unity callbacks and is not destroyed when a scene unloads.
/// </summary>
public class GameManager
{
    private static GameManager instance = null;
    public int color = 0;
    /// <summary>
    /// Start values for code using the shared instance: truck 1, truck colour 3, and selected car,
    /// colour and tyre all 1.
    /// </summary>
    public int i_TruckNo = 1;
    public int i_TruckColorNo = 3;
    public int i_SelectedCar = 1;
    public int i_SelectedColor = 1;
    public int i_SelectedTyre = 1;
    public bool dress = false;
    public bool b_FirstTimeGame = false;
    public bool b_IsFirstTime;
    public bool b_ratingDialogShown;

    public Vector3 v_LastPosition = Vector3.zero;
    public Vector3 v_CurrentPosition = Vector3.zero;

    #region Car Wash
    //______ Car Wash Variables_____
    public bool b_OneDirtDone = false;
    public bool b_TwoDirtDone = false;
    public bool b_ThreeDirtDone = false;
    public bool b_FourDirtDone = false;
    public bool b_FiveDirtDone = false;
    public bool b_SixDirtDone = false;
    public bool b_DirstCompleted = false;

    public bool b_SecondTyreDone = false;
    public bool b_ThirdTyreDone = false;
    public bool b_FirstTyreDone = false;
    public bool b_AllTyreDone = false;

    public bool b_SoapFirstPos = false;
    public bool b_SoapCompleted = false;
    public bool b_SoapUpdateStopper = false;

    public bool b_WaterShowerDone = false;
    public bool b_WaterShowerFirst = false;
    public bool b_WaterCompleted = false;

    public bool b_TowelDone = false;
    public bool b_TowelCompleted = false;

    public bool b_ShinerDone = false;
    public bool b_ShinerCompleted = false;

    public bool b_CrackFirstDone = false;
    public bool b_CrackSecondDone = false;
    public bool b_AllCrackDone = false;

    public bool b_ExitDialogEnable = false;
    public string s_DialogObjectName = string.Empty;

    #endregion

    #region Make Cotton Candy
    //_______ Make Cotton Variables _____
    public int ingredNumber = 1;
    #endregion

    #region Cup Cake
    //__ Cup Cake Variables _____
    public int cupNumber;
    #endregion

    #region Make Birthday Cake
    //___ Make Birthday Cake Variables ___
    public bool cake1;
    public bool cake2;
    public bool cake3;
    #endregion

    #region Bunny Makeover
    //	___ Bunny Makeover Variables	___
    public bool b_BtnEnabled;
    public int i_SelectedSticker;
    public int i_SelectedAddon;
    public int i_SelectedLight;
    public int i_SelectedSmiley;
    public int i_SelectedBg;
    /// <summary>
    /// Sticker, smiley and addon offsets all start at 0,0.
    /// </summary>
    public float f_StickerX = 0.0f;
    public float f_StickerY = 0.0f;
    public float f_SmileyX = 0.0f;
    public float f_SmileyY = 0.0f;
    public float f_AddonX = 0.0f;
    public float f_AddonY = 0.0f;
    #endregion

    #region Donut Maker
    //____ Carrot Variables ____
    public bool isCarrotEnabled;

    //___ Hand Object ___
    public GameObject HandObject;
    #endregion

    #region Birthday Ice Cream
    //__ Dummy Variables _____
    public float f_SoapDummyValue = 0.0f;
    public float f_ShowerDummyValue = 0.0f;
    #endregion

    // Game Manager Constructor
    GameManager() { }

    /// <summary>
    /// The constructor is private, so this getter is the only way to obtain the object. The first
    /// read creates it, and every later read returns that same instance.
    /// </summary>
    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }
    }

}
