/*
 * Collects the game's manager components from its own GameObject into static fields during Awake.
 * It exposes them through read-only static properties, so other code can reach them without a
 * scene lookup, and it keeps the object alive across scene loads.
 */
using UnityEngine;

public class Managers : MonoBehaviour
{

	/// <summary>
	/// Each field stays null until Awake runs, and stays null if that component is missing from the
	/// GameObject.
	/// </summary>
	private static UserDataManager				userDataManager;
	private static GameBalanceDataManager		gameBalanceDataManager;
	private static AudioManager					audioManager;
	private static DataStreamManager			_dataStreamManager;
	private static HealingPotionItemManager		_healingPotionItemManager;
	private static DHAdmobBannerObject			_dHAdmobBannerObject;
	private static PaymentManager				_paymentManager;
	public static UserDataManager UserData {
		get {
			return userDataManager;
		}
	}
	
	public static GameBalanceDataManager GameBalanceData {
		get {
			return gameBalanceDataManager;
		}
	}
	
	public static AudioManager Audio {
		get {
			return audioManager;
		}
	}

	public static DataStreamManager DataStream
	{
		get {
			return _dataStreamManager;
		}
	}

	public static HealingPotionItemManager HealingPotionItemModule
	{
		get {
			return _healingPotionItemManager;
		}
	}

	public static DHAdmobBannerObject DHAdmobBanner
	{
		get {
			return _dHAdmobBannerObject;
		}
	}

	public static PaymentManager Payment
	{
		get {
			return _paymentManager;
		}
	}

	void Awake()
	{
		// Turns off the OnGUI layout pass for this script.
		useGUILayout = false;
		
		Application.targetFrameRate = 60;
		
		_dataStreamManager			= GetComponent<DataStreamManager>();
		userDataManager				= GetComponent<UserDataManager> ();
		gameBalanceDataManager		= GetComponent<GameBalanceDataManager> ();
		audioManager				= GetComponent<AudioManager> ();
		_healingPotionItemManager	= GetComponent<HealingPotionItemManager> ();
		_dHAdmobBannerObject		= GetComponent<DHAdmobBannerObject>();
		_paymentManager				= GetComponent<PaymentManager>();
		
		// Keeps this object, and so the components the static fields point to, when a new scene
		// loads.
		DontDestroyOnLoad(gameObject);
	}

}
