/*
 * Holds game-wide progress flags, selections and saved positions in one shared instance, reached
 * through Instance. It is a plain class rather than a component, so it belongs to no scene, and
 * values set in one scene are still there after another scene loads. Nothing here saves them
 * between runs.
 */
using UnityEngine;

public class GameManager {

	static GameManager instance;

	public bool b_FirstTimeGame;
	public bool b_IsFirstTime;
	public bool b_ratingDialogShown;
	public int i_TruckNo=1;
	public int i_TruckColorNo = 3;
	public int i_SelectedCar=1;
	public int i_SelectedColor=1;
	public int i_SelectedTyre=1;
	
	public int btns;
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
	
	public Vector3 v_LastPosition=Vector3.zero;
	public Vector3 v_CurrentPosition=Vector3.zero;
	public bool b_ExitDialogEnable;
	public bool b_BtnEnabled;
	
	public string s_DialogObjectName=string.Empty;

	public int i_SelectedSticker;
	public int i_SelectedAddon;
	public int i_SelectedLight;
	public int i_SelectedSmiley;
	public int i_SelectedBg;
	
	public float f_StickerX;
	public float f_StickerY;
	
	public float f_SmileyX;
	public float f_SmileyY;
	
	public float f_AddonX;
	public float f_AddonY;
	
	public float f_SoapDummyValue;
	public float f_ShowerDummyValue;
	
	public bool isCarrotEnabled;
	
	public GameObject HandObject;
	
	public bool empty_bowl1;
	public bool empty_bowl2;
	
	/// <summary>
	/// Because the constructor is private, Instance is the only way to get an object, so all
	/// callers share one set of fields.
	/// </summary>
	private GameManager()
	{
		
	}
	
	public static GameManager Instance
	{
		get
		{
			// The instance is created on first access, and later accesses return the same object.
			// Defaults such as i_TruckColorNo = 3 therefore hold only until some caller changes
			// them.
			if(instance == null)
			{
				instance = new GameManager();
			}
			return instance;
		}
	}
}
