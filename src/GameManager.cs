/*
 * Holds game-wide state as one plain C# object shared through Instance: car-wash progress flags,
 * selections, sticker positions, and the mini-game balances. Other scripts read and write its
 * fields directly; for example, Drag uses rectTags and rectPkts, and CollisionScript reads
 * accountBalance. The object is created on first access and kept in a static field, so values
 * carry across scenes with no reset here.
 */
using UnityEngine;
using System.Collections.Generic;
public class GameManager
{
	private static GameManager instance;
	public Vector3 v_LastPosition = Vector3.zero;
	public Vector3 v_CurrentPosition = Vector3.zero;
	public int i_TruckNo = 1;
	public int i_TruckColorNo = 3;
	public int i_SelectedCar = 1;
	public int i_SelectedColor = 1;
	public int i_SelectedTyre = 1;
	public bool b_FirstTimeGame = false;
	public bool b_IsFirstTime = false;
	public bool b_ratingDialogShown = false;
	public string s_DialogObjectName = string.Empty;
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
	
	public bool b_CrackFirstDone;
	public bool b_CrackSecondDone;
	public bool b_AllCrackDone;
	
	public bool b_ExitDialogEnable;
	public bool b_BtnEnabled;
	public float f_SoapDummyValue;
	public float f_ShowerDummyValue;
	
	public bool isCarrotEnabled  = false;
	public GameObject HandObject;
	public int selected_item;
	public int gb;
	public int sprite_id;
	/// <summary>
	/// Both default to false, so Drag's drop targets stay inactive until something sets them true.
	/// </summary>
	public  bool rectTags;
	public bool rectPkts;

	public int selected_category = 2;

	//Minigame//
	public int accountBalance = 360;
	public int cashBalance = 220;

	public string pincode = "0077";
	public List<int>usedvalues= new List<int>() ;

	/// <summary>
	/// Private, so the only way to get an instance is through Instance.
	/// </summary>
	private GameManager()
	{
	}

	/// <summary>
	/// Singleton for GameManager class
	/// </summary>
	public static GameManager Instance
	{
		get
		{
			// Created lazily on first read; every later read returns the same object.
			if(instance == null)
			{
				instance = new GameManager();
			}
			return instance;
		}
	}
}
