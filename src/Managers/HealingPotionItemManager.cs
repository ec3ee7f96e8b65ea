/*
 * Refills the count of game item 8801 in Managers.UserData one at a time, up to
 * Managers.GameBalanceData.HealingPotionItemMaxCount. It times refills by synced server time
 * against the due time in UserData.HealingPotionItemRechargeNextTime. On resume, a server time
 * request comes first; when it succeeds, every refill already due is granted and a check restarts
 * that runs once per second. ConsumeHealingPotionItem spends one item and starts the timer.
 */
using UnityEngine;
using System.Collections;
using System;

public class HealingPotionItemManager : MonoBehaviour {
	
	string _isRechargeAble;
	public bool IsRechargeAble {
		get{
			if(_isRechargeAble == null || _isRechargeAble.Equals(string.Empty))
				return false;
			
			string decrypt = LoadingWindows.Decrypt(_isRechargeAble, Constant.DefalutAppName);
			bool retValue = false;
			if(decrypt.Equals("True")){
				retValue = true;
			}else if(decrypt.Equals("False")){
				retValue = false;
			}
			
			return retValue;
		}
		set{
			string encrypt =  LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_isRechargeAble = encrypt;
		}
	}
	
	/// <summary>
	/// Counts failed time requests in a row. It resets to 0 on success and stops the retries at 20.
	/// </summary>
	string _connectSyncCount;
	public int ConnectSyncCount {
		get{
			if(_connectSyncCount == null || _connectSyncCount.Equals(string.Empty))
				return 0;
			
			string decrypt = LoadingWindows.Decrypt(_connectSyncCount, Constant.DefalutAppName);
			int retValue;
			retValue = Int32.Parse(decrypt);
			return retValue;
		}
		set{
			string encrypt =  LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_connectSyncCount = encrypt;
		}
	}
	
	/// <summary>
	/// Each loop iteration either grants one item or ends the loop, so the loop ends as long as
	/// SetGainGameItem raises the count. Due times advance from the previous due time, so time
	/// spent away is credited in full. Example: with now 1000, due 700, recharge time 120 and count
	/// 2 of max 5, items are granted at 700, 820 and 940, ending with count 5 and due time 1000.
	/// </summary>
	public void RechargeInitHealingPotionItem(){
		
		bool recharge = false;
		
		int realTime = Managers.UserData.GetSyncServerTime();
		
		while( !recharge ){
			
			if(Managers.UserData.HealingPotionItemRechargeNextTime <= realTime){
				
				
				if( Managers.UserData.GetGameItemCount(8801) < Managers.GameBalanceData.HealingPotionItemMaxCount){
					
					Managers.UserData.SetGainGameItem(8801, 1);
					
					
					if( Managers.UserData.GetGameItemCount(8801) < Managers.GameBalanceData.HealingPotionItemMaxCount ){
						Managers.UserData.HealingPotionItemRechargeNextTime += Managers.GameBalanceData.HealingPotionItemRechargeTime ;					
					}else{
						Managers.UserData.HealingPotionItemRechargeNextTime = realTime;	
						IsRechargeAble = false;
					}
					
				}else{
					Managers.UserData.HealingPotionItemRechargeNextTime = realTime;
					recharge = true;
				}

				
			}else{
				recharge = true;
			}
			
		}
	}
	
	/// <summary>
	/// The per-second check stays stopped until a time request succeeds. If requests keep failing
	/// it is never restarted.
	/// </summary>
	public void RechargeInitHealingPotionItemAfterTimeSync(){
		StopCoroutine("CheckHealingPotionItem");
		
		// The handler acts only on LoadTimeData replies. On failure it clears the server time and
		// calls this method again, which sends another request. With ConnectSyncCount starting at
		// 0, this allows 20 retries after the first failure.
		Managers.DataStream.DataStreamMessageManagerEvent += delegate(string sendMode, string jsonString, int state) {
			
			if(sendMode.Equals("LoadTimeData")){
				if(state == (int)ConstantServerMessage.SM_TOKEN_GET_CONNECT_WEBSERVER_SUCCESS){				
					Managers.UserData.SetServerTime(jsonString);
					ConnectSyncCount = 0;
					StartCheckHealingPotionItem();
				}else if(ConnectSyncCount < 20){
					
					Debug.Log("TimeSync Connect Fail");
					Managers.UserData.SetServerTime(null);
					ConnectSyncCount = ConnectSyncCount + 1;
					RechargeInitHealingPotionItemAfterTimeSync();
				}		   
			}  	
		};
		
		StartCoroutine(Managers.DataStream.LoadTimeData(	)) ;
	}
	
	/// <summary>
	/// Always returns true. If the count is below the maximum after spending, a new due time of now
	/// plus the recharge time is set only when no refill was already pending, so a timer that is
	/// already running is not pushed back.
	/// </summary>
	public bool ConsumeHealingPotionItem(){
		
		Managers.UserData.SetUseGameItem(8801, 1);
		
		if( Managers.UserData.GetGameItemCount(8801) < Managers.GameBalanceData.HealingPotionItemMaxCount ){

			if(!IsRechargeAble){
				Managers.UserData.HealingPotionItemRechargeNextTime = Managers.UserData.GetSyncServerTime() + Managers.GameBalanceData.HealingPotionItemRechargeTime ;					
			}
			IsRechargeAble = true;
		}else{
			IsRechargeAble = false;	
			
			Managers.UserData.HealingPotionItemRechargeNextTime = Managers.UserData.GetSyncServerTime();	
		}
		return true;
	}
	
	/// <summary>
	/// The catch-up pass runs before the coroutine restarts. The string forms of StopCoroutine and
	/// StartCoroutine must use the same name for the stop to find the running instance.
	/// </summary>
	public void StartCheckHealingPotionItem(){
		RechargeInitHealingPotionItem();							 
		StopCoroutine("CheckHealingPotionItem");							
		StartCoroutine("CheckHealingPotionItem");	
	}
	
	/// <summary>
	/// Here the next due time is now plus the recharge time, so any delay in a tick is not
	/// credited. WaitForSeconds uses scaled time, so a Time.timeScale of 0 halts the checks.
	/// </summary>
	IEnumerator CheckHealingPotionItem(){
		
		
		if( Managers.UserData.GetGameItemCount(8801) < Managers.GameBalanceData.HealingPotionItemMaxCount ){
			IsRechargeAble = true;
		}else{
			IsRechargeAble = false;
		}
		
		
		yield return null;
		
		
		while(true){
			
			if(IsRechargeAble){				
				
				int syncRealServerTime = Managers.UserData.GetSyncServerTime();
				
				if(Managers.UserData.HealingPotionItemRechargeNextTime <= syncRealServerTime){
					if( Managers.UserData.GetGameItemCount(8801) < Managers.GameBalanceData.HealingPotionItemMaxCount){						
						Managers.UserData.SetGainGameItem(8801, 1);
						if( Managers.UserData.GetGameItemCount(8801) < Managers.GameBalanceData.HealingPotionItemMaxCount ){
							Managers.UserData.HealingPotionItemRechargeNextTime = Managers.UserData.GetSyncServerTime() + Managers.GameBalanceData.HealingPotionItemRechargeTime ;					
						}else{
							Managers.UserData.HealingPotionItemRechargeNextTime = syncRealServerTime;
							IsRechargeAble = false;					
						}
						
					}else{
						Managers.UserData.HealingPotionItemRechargeNextTime = syncRealServerTime;
						IsRechargeAble = false;
					}					
				}	
				
			}
			
			yield return new WaitForSeconds(1.0f);
		}
		
	}
	
	
	
	/// <summary>
	/// Runs with pause false when the app comes back to the foreground. Only the two listed levels
	/// resync and refill.
	/// </summary>
	private void OnApplicationPause(bool pause){
		
		if(!pause){
			if(Application.loadedLevel == Constant.TitlePage || Application.loadedLevel == Constant.MapSelectPage){
				
				RechargeInitHealingPotionItemAfterTimeSync();				
			}
		}				
	}
	
}
