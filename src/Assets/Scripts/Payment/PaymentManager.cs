/*
 * Wraps OpenIAB in-app billing for five products across several Android stores. Start maps the
 * internal SKUs to store SKUs, assembles each store's public key, loads it into an RSA key table,
 * and initializes OpenIAB with the store list chosen by Constant.CURRENT_MARKET. OnEnable attaches
 * private handlers to OpenIABEventManager, and they forward results to at most one subscriber per
 * public event. Callers start purchases, inventory queries and consumption through the public
 * methods. ValidateReceipt checks a purchase signature with Verify before raising the ok event.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Security;
using OnePF;
using UnityEngine;
using System.Security.Cryptography;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
public class PaymentManager : MonoBehaviour
{
		/// <summary>
		/// The int passed to PaymentManagerErrorDelegate is 1 when the store reports a purchase
		/// failure and 3 when ValidateReceipt rejects a signature.
		/// </summary>
		[HideInInspector]
		public delegate	void	PaymentManagerOkDelegate(Purchase purchase);
		[HideInInspector]
		public delegate	void	PaymentManagerErrorDelegate(string errorMessage, int state);
		[HideInInspector]
		public delegate	void	PaymentManagerConsumeOkDelegate(Purchase purchase);
		[HideInInspector]
		public delegate	void	PaymentManagerConsumeErrorDelegate();
		[HideInInspector]
		public delegate	void	PaymentManagerQueryInventoryOkDelegate(Inventory inventory);
		[HideInInspector]
		public delegate	void	PaymentManagerQueryInventoryErrorDelegate();
		
		/// <summary>
		/// Backing fields for the events below; null means no subscriber, and every handler checks
		/// for null before invoking.
		/// </summary>
		protected				PaymentManagerOkDelegate						_paymentManagerOkDelegate								= null;
		protected				PaymentManagerErrorDelegate						_paymentManagerErrorDelegate							= null;
		protected				PaymentManagerConsumeOkDelegate					_paymentManagerConsumeOkDelegate						= null;
		protected				PaymentManagerConsumeErrorDelegate				_paymentManagerConsumeErrorDelegate						= null;
		protected				PaymentManagerQueryInventoryOkDelegate			_paymentManagerQueryInventoryOkDelegate					= null;
		protected				PaymentManagerQueryInventoryErrorDelegate		_paymentManagerQueryInventoryErrorDelegate				= null;


		/// <summary>
		/// Internal SKU names; Start maps each to a per-store SKU, and QueryInventoryProduct asks
		/// for all five.
		/// </summary>
		public	const	string															SKU_RUBY_10									= "sku_ruby_10";
		public	const	string															SKU_RUBY_55									= "sku_ruby_55";
		public	const	string															SKU_RUBY_120								= "sku_ruby_120";
		public	const	string															SKU_RUBY_390								= "sku_ruby_390";
		public	const	string															SKU_RUBY_750								= "sku_ruby_750";
		
		/// <summary>
		/// Set true by billingSupportedEvent and false by billingNotSupportedEvent.
		/// </summary>
		private bool														_isInitialized								= false;

		/// <summary>
		/// RSA public keys keyed by store name, filled once per store by SignatureVerify during
		/// Start and read by Verify.
		/// </summary>
		Dictionary<string, RSAParameters> rsaKeyInfoList = new Dictionary<string, RSAParameters>();
		
		
		/// <summary>
		/// Occurs when payment manager ok event.
		/// </summary>
		public event PaymentManagerOkDelegate PaymentManagerOkEvent
		{
				// Clearing the field first makes the null check always pass, so each add replaces
				// any earlier handler and only the latest subscriber is kept; removing a handler
				// other than the current one leaves the current one in place.
				add {
						_paymentManagerOkDelegate							= null;
					
						if (this._paymentManagerOkDelegate == null) {
								_paymentManagerOkDelegate						+= value;
						}
				}
			
				remove {
						_paymentManagerOkDelegate							-= value;
				}
		}
		
		/// <summary>
		/// Occurs when payment manager error event.
		/// </summary>
		public	event	PaymentManagerErrorDelegate PaymentManagerErrorEvent
		{
				// Same rule as PaymentManagerOkEvent: a new handler replaces the previous one.
				add {
						_paymentManagerErrorDelegate						= null;
					
						if (this._paymentManagerErrorDelegate == null) {
								_paymentManagerErrorDelegate					+= value;
						}
				}
			
				remove {
						_paymentManagerErrorDelegate						-= value;
				}
		}
		
		/// <summary>
		/// Occurs when payment manager consume ok event.
		/// </summary>
		public	event	PaymentManagerConsumeOkDelegate PaymentManagerConsumeOkEvent
		{
				// Only the most recently added handler is kept.
				add {
						_paymentManagerConsumeOkDelegate					= null;
					
						if (this._paymentManagerConsumeOkDelegate == null) {
								_paymentManagerConsumeOkDelegate					+= value;
						}
				}
			
				remove {
						_paymentManagerConsumeOkDelegate					-= value;
				}
		}
		
		/// <summary>
		/// Occurs when payment manager consume error event.
		/// </summary>
		public	event	PaymentManagerConsumeErrorDelegate PaymentManagerConsumeErrorEvent
		{
				// As above, a single handler at a time.
				add {
						_paymentManagerConsumeErrorDelegate					= null;
					
						if (this._paymentManagerConsumeErrorDelegate == null) {
								_paymentManagerConsumeErrorDelegate					+= value;
						}
				}
			
				remove {
						_paymentManagerConsumeErrorDelegate					-= value;
				}
		}
		
		/// <summary>
		/// Raised with the inventory returned for QueryInventoryProduct; as with the other events,
		/// only the last added handler is kept.
		/// </summary>
		public	event	PaymentManagerQueryInventoryOkDelegate PaymentManagerQueryInventoryOkEvent
		{

				add {
						_paymentManagerQueryInventoryOkDelegate				= null;

						if (this._paymentManagerQueryInventoryOkDelegate == null) {
								_paymentManagerQueryInventoryOkDelegate				+= value;
						}
				}
			
				remove {
						_paymentManagerQueryInventoryOkDelegate				-= value;
				}
		}
		
		/// <summary>
		/// Raised without details when the inventory query fails; one handler at a time.
		/// </summary>
		public	event	PaymentManagerQueryInventoryErrorDelegate PaymentManagerQueryInventoryErrorEvent
		{

				add {
						_paymentManagerQueryInventoryErrorDelegate				= null;

						if (this._paymentManagerQueryInventoryErrorDelegate == null) {
								_paymentManagerQueryInventoryErrorDelegate				+= value;
						}
				}
			
				remove {
						_paymentManagerQueryInventoryErrorDelegate				-= value;
				}
		}	
		


		void Awake ()
		{
		}
		
		
		/// <summary>
		/// Runs after OnEnable, so the OpenIABEventManager handlers are already attached when
		/// OpenIAB.init starts reporting results.
		/// </summary>
		void Start ()
		{
				#region MapSku

				// Each internal SKU gets a separate store SKU per store; purchases and queries use
				// the internal names and OpenIAB maps them for the active store.
				OpenIAB.mapSku(SKU_RUBY_10, OpenIAB_Android.STORE_GOOGLE, "mcs1_ruby_10");
				OpenIAB.mapSku(SKU_RUBY_55, OpenIAB_Android.STORE_GOOGLE, "mcs1_ruby_55");
				OpenIAB.mapSku(SKU_RUBY_120, OpenIAB_Android.STORE_GOOGLE, "mcs1_ruby_120");
				OpenIAB.mapSku(SKU_RUBY_390, OpenIAB_Android.STORE_GOOGLE, "mcs1_ruby_390");
				OpenIAB.mapSku(SKU_RUBY_750, OpenIAB_Android.STORE_GOOGLE, "mcs1_ruby_750");

				OpenIAB.mapSku(SKU_RUBY_10, OpenIAB_Android.STORE_AMAZON, "amazon.sku_ruby_10");
				OpenIAB.mapSku(SKU_RUBY_55, OpenIAB_Android.STORE_AMAZON, "amazon.sku_ruby_55");
				OpenIAB.mapSku(SKU_RUBY_120, OpenIAB_Android.STORE_AMAZON, "amazon.sku_ruby_120");
				OpenIAB.mapSku(SKU_RUBY_390, OpenIAB_Android.STORE_AMAZON, "amazon.sku_ruby_390");
				OpenIAB.mapSku(SKU_RUBY_750, OpenIAB_Android.STORE_AMAZON, "amazon.sku_ruby_750");

				OpenIAB.mapSku(SKU_RUBY_10, OpenIAB_Android.STORE_SLIDEME, "sm.sku_ruby_10");
				OpenIAB.mapSku(SKU_RUBY_55, OpenIAB_Android.STORE_SLIDEME, "sm.sku_ruby_55");
				OpenIAB.mapSku(SKU_RUBY_120, OpenIAB_Android.STORE_SLIDEME, "sm.sku_ruby_120");
				OpenIAB.mapSku(SKU_RUBY_390, OpenIAB_Android.STORE_SLIDEME, "sm.sku_ruby_390");
				OpenIAB.mapSku(SKU_RUBY_750, OpenIAB_Android.STORE_SLIDEME, "sm.sku_ruby_750");		
	
				#endregion
		

				#region StoreKey

				var options = new Options();

				// The inventory check may take up to 20 s and store discovery up to 10 s; the
				// inventory check itself is turned off.
				options.checkInventoryTimeoutMs 				= 20000;
				options.discoveryTimeoutMs 						= 10000;
				options.checkInventory 							= false;
				// OpenIAB's own signature check is skipped; ValidateReceipt does the check with
				// the keys stored in rsaKeyInfoList.
				options.verifyMode 								= OptionsVerifyMode.VERIFY_SKIP;

				string googleFrontKey = "GOOGLE_PLAY_PUBLIC_KEY_PLACEHOLDER_PART_0_XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
				string googleFrontKey1 = "GOOGLE_PLAY_PUBLIC_KEY_PLACEHOLDER_PART_1_XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
				string googleFrontKey2 = "GOOGLE_PLAY_PUBLIC_KEY_PLACEHOLDER_PART_2_XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
				string googleFrontKey3 = "GOOGLE_PLAY_PUBLIC_KEY_PLACEHOLDER_PART_3_XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
				string googleFrontKey4 = "GOOGLE_PLAY_PUBLIC_KEY_PLACEHOLDER_PART_4_XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
				string googleFrontKey5 = "GOOGLE_PLAY_PUBLIC_KEY_PLACEHOLDER_PART_5_XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
				string googleFrontKey6 = "GOOGLE_PLAY_PUBLIC_KEY_PLACEHOLDER_PART_6_XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
				string googleFrontKey7 = "GOOGLE_PLAY_PUBLIC_KEY_PLACEHOLDER_PART_7_XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
				string googleFrontKey8 = "GOOGLE_PLAY_PUBLIC_KEY_PLACEHOLDER_PART_8_XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
				string googleFrontKey9 = "GOOGLE_PLAY_PUBLIC_KEY_PLACEHOLDER_PART_9";
												
				// The key is assembled from slices, where Substring(start, length) takes length
				// characters from index start, so the nine slices add 30+30+60+30+30+30+90+30+30 =
				// 360 characters before the last piece is appended whole. A piece shorter than
				// start+length throws ArgumentOutOfRangeException, which ends Start before
				// OpenIAB.init.
				StringBuilder googleKeys = new StringBuilder();
				
				googleKeys.Append(googleFrontKey.Substring(0 , 30));
				googleKeys.Append(googleFrontKey1.Substring(10, 30));
				googleKeys.Append(googleFrontKey2.Substring(0 , 60));
				googleKeys.Append(googleFrontKey3.Substring(20 , 30));
				googleKeys.Append(googleFrontKey4.Substring(10 , 30));
				googleKeys.Append(googleFrontKey5.Substring(0 , 30));
				googleKeys.Append(googleFrontKey6.Substring(0 , 90));
				googleKeys.Append(googleFrontKey7.Substring(10 , 30));
				googleKeys.Append(googleFrontKey8.Substring(20 , 30));
				googleKeys.Append(googleFrontKey9);
				
				// The same string goes to OpenIAB as the store key and to SignatureVerify for the
				// local check.
				options.storeKeys.Add(OpenIAB_Android.STORE_GOOGLE,  googleKeys.ToString());
				// If the key cannot be parsed, nothing is stored for this store and Verify later
				// returns false for all its purchases.
				SignatureVerify(OpenIAB_Android.STORE_GOOGLE , googleKeys.ToString() );

				string slideMEFrontKey = "SLIDEME_PUBLIC_KEY_PLACEHOLDER_PART_0_XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
				string slideMEFrontKey1 = "SLIDEME_PUBLIC_KEY_PLACEHOLDER_PART_1_XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
				string slideMEFrontKey2 = "SLIDEME_PUBLIC_KEY_PLACEHOLDER_PART_2_XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
				string slideMEFrontKey3 = "SLIDEME_PUBLIC_KEY_PLACEHOLDER_PART_3_XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
				string slideMEFrontKey4 = "SLIDEME_PUBLIC_KEY_PLACEHOLDER_PART_4_XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
				string slideMEFrontKey5 = "SLIDEME_PUBLIC_KEY_PLACEHOLDER_PART_5_XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
				string slideMEFrontKey6 = "SLIDEME_PUBLIC_KEY_PLACEHOLDER_PART_6_XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
				string slideMEFrontKey7 = "SLIDEME_PUBLIC_KEY_PLACEHOLDER_PART_7_XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
				string slideMEFrontKey8 = "SLIDEME_PUBLIC_KEY_PLACEHOLDER_PART_8_XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
				string slideMEFrontKey9 = "SLIDEME_PUBLIC_KEY_PLACEHOLDER_PART_9";
						
				// Built the same way with a different slice order; the fixed slices again total
				// 360 characters.
				StringBuilder smePlayKeys = new StringBuilder();
				
				smePlayKeys.Append(slideMEFrontKey.Substring(0 , 30));
				smePlayKeys.Append(slideMEFrontKey1.Substring(0 , 60));
				smePlayKeys.Append(slideMEFrontKey2.Substring(10 , 30));
				smePlayKeys.Append(slideMEFrontKey3.Substring(10 , 30));
				smePlayKeys.Append(slideMEFrontKey4.Substring(0 , 30));
				smePlayKeys.Append(slideMEFrontKey5.Substring(20 , 30));
				smePlayKeys.Append(slideMEFrontKey6.Substring(0 , 90));
				smePlayKeys.Append(slideMEFrontKey7.Substring(10 , 30));
				smePlayKeys.Append(slideMEFrontKey8.Substring(20 , 30));
				smePlayKeys.Append(slideMEFrontKey9);
				// No key is set for STORE_AMAZON, so ValidateReceipt passes its purchases on
				// without a signature check.
				options.storeKeys.Add(OpenIAB_Android.STORE_SLIDEME,  smePlayKeys.ToString());
				SignatureVerify(OpenIAB_Android.STORE_SLIDEME,  smePlayKeys.ToString());
	
				// Market Select
				// 2 : 구글플레이
				// 3 : 슬라이소
				// 4 : 아마존
				
				if( Constant.CURRENT_MARKET.Equals("2") )
				{
					options.prefferedStoreNames = new[] { OpenIAB_Android.STORE_GOOGLE };
					options.availableStoreNames = new[] { OpenIAB_Android.STORE_GOOGLE };
					
				}
				else if( Constant.CURRENT_MARKET.Equals("3") )
				{
					// STORE_SLIDEME is listed first and STORE_GOOGLE second, so both are available
					// with STORE_SLIDEME preferred.
					options.prefferedStoreNames = new[] { OpenIAB_Android.STORE_SLIDEME, OpenIAB_Android.STORE_GOOGLE};
					options.availableStoreNames = new[] { OpenIAB_Android.STORE_SLIDEME, OpenIAB_Android.STORE_GOOGLE};
				}
				else if( Constant.CURRENT_MARKET.Equals("4") )
				{
					options.prefferedStoreNames = new[] { OpenIAB_Android.STORE_AMAZON };
					options.availableStoreNames = new[] { OpenIAB_Android.STORE_AMAZON };
				}
				
				// Any other CURRENT_MARKET value leaves both store lists as the new Options object
				// had them.
				options.storeSearchStrategy = SearchStrategy.BEST_FIT;

				#endregion


				// 마켓 플레이스 에 대한 콜백 Event
				OpenIAB.init(options);
				OpenIAB.enableDebugLogging(false);	
		}

		void OnEnable ()
		{
				// Every handler added here is removed in OnDisable; without that, the static
				// OpenIABEventManager events would keep calling into a disabled or destroyed
				// component.
				OpenIABEventManager.billingSupportedEvent 							+= billingSupportedEvent;
				OpenIABEventManager.billingNotSupportedEvent 						+= billingNotSupportedEvent;
				OpenIABEventManager.queryInventorySucceededEvent 					+= queryInventorySucceededEvent;
				OpenIABEventManager.queryInventoryFailedEvent 						+= queryInventoryFailedEvent;			
				OpenIABEventManager.purchaseSucceededEvent 							+= purchaseSucceededEvent;
				OpenIABEventManager.purchaseFailedEvent 							+= purchaseFailedEvent;
				OpenIABEventManager.consumePurchaseSucceededEvent 					+= consumePurchaseSucceededEvent;
				OpenIABEventManager.consumePurchaseFailedEvent 						+= consumePurchaseFailedEvent;
				OpenIABEventManager.transactionRestoredEvent 						+= transactionRestored;
				OpenIABEventManager.restoreSucceededEvent 							+= restoreSucceeded;
				OpenIABEventManager.restoreFailedEvent 								+= restoreFailed;
		}
		
		void OnDisable ()
		{
				OpenIABEventManager.billingSupportedEvent 							-= billingSupportedEvent;
				OpenIABEventManager.billingNotSupportedEvent 						-= billingNotSupportedEvent;
				OpenIABEventManager.queryInventorySucceededEvent 					-= queryInventorySucceededEvent;
				OpenIABEventManager.queryInventoryFailedEvent 						-= queryInventoryFailedEvent;
				OpenIABEventManager.purchaseSucceededEvent 							-= purchaseSucceededEvent;
				OpenIABEventManager.purchaseFailedEvent 							-= purchaseFailedEvent;
				OpenIABEventManager.consumePurchaseSucceededEvent 					-= consumePurchaseSucceededEvent;
				OpenIABEventManager.consumePurchaseFailedEvent 						-= consumePurchaseFailedEvent;
				OpenIABEventManager.transactionRestoredEvent 						-= transactionRestored;
				OpenIABEventManager.restoreSucceededEvent 							-= restoreSucceeded;
				OpenIABEventManager.restoreFailedEvent 								-= restoreFailed;
		}
		
		private void billingSupportedEvent ()
		{
				this._isInitialized								= true;
		}
		
		
		/// <summary>
		/// The error text is dropped; only the flag changes.
		/// </summary>
		private void billingNotSupportedEvent (string error)
		{
				this._isInitialized 			= false;
		}
		
		private void queryInventorySucceededEvent (Inventory inventory)
		{
				 // Forwards the inventory to the single query subscriber, if any.
				 if( this._paymentManagerQueryInventoryOkDelegate != null )
						this._paymentManagerQueryInventoryOkDelegate(inventory);
				
		}
		
		private void queryInventoryFailedEvent (string error)
		{
				// The store's error text is not passed on.
				if( this._paymentManagerQueryInventoryErrorDelegate != null )
						this._paymentManagerQueryInventoryErrorDelegate();
		}
		
		private void purchaseSucceededEvent (Purchase purchase)
		{
				// The raw purchase goes to the ok subscriber without Verify; ValidateReceipt
				// raises the same delegate after its own check.
				if (this._paymentManagerOkDelegate != null) {
						this._paymentManagerOkDelegate(purchase);
				}
		}
		
		private void purchaseFailedEvent (int errorCode, string errorMessage)
		{
				// The store's error code is dropped; the message is passed with state 1.
				if( this._paymentManagerErrorDelegate != null )
					this._paymentManagerErrorDelegate(errorMessage, 1);
		}
		
		private void consumePurchaseSucceededEvent (Purchase purchase)
		{
				if (this._paymentManagerConsumeOkDelegate != null) {
						this._paymentManagerConsumeOkDelegate(purchase);
				}
				
		}
		
		private void consumePurchaseFailedEvent (string error)
		{
				// A consume failure reports no details to the subscriber.
				if( this._paymentManagerConsumeErrorDelegate != null)
						this._paymentManagerConsumeErrorDelegate();
		}
		
		// All Methods use for Amazon Market
		void transactionRestored (string sku)
		{
		}
		
		void restoreSucceeded ()
		{
		}
		
		void restoreFailed (string error)
		{
		}
		
		
		#region Store Function 	
		// Call Product Pruchase 
		
		public void PurchaseProduct (string sku)
		{
				// Sends an empty developer payload; the result arrives through
				// purchaseSucceededEvent or purchaseFailedEvent.
				OpenIAB.purchaseProduct (sku, string.Empty);
		}
		
		// Call Query Inventory
		public void QueryInventoryProduct ()
		{
					// Queries all five SKUs at once; results come back through
					// queryInventorySucceededEvent or queryInventoryFailedEvent.
					string[] sku = { SKU_RUBY_10, SKU_RUBY_55, SKU_RUBY_120, SKU_RUBY_390, SKU_RUBY_750 };

				// sku 목록 데이터 요청
				OpenIAB.queryInventory (sku);
		
		}
		
		// Call Consume Product
		public void ConsumeProduct (Purchase purchase)
		{
				// The outcome arrives through consumePurchaseSucceededEvent or
				// consumePurchaseFailedEvent.
				OpenIAB.consumeProduct (purchase);
		} 
		
		// 결제 완료 후, 후처리
		public void ValidateReceipt (Purchase purchase)
		{
				// Only STORE_GOOGLE and STORE_SLIDEME purchases are checked, since only those
				// stores have keys in rsaKeyInfoList; purchases from any other store go straight
				// to the ok delegate.
				if (purchase.AppstoreName.Equals (OpenIAB_Android.STORE_GOOGLE) || purchase.AppstoreName.Equals (OpenIAB_Android.STORE_SLIDEME)) {
						
						// Verify checks Signature against OriginalJson with that store's key; a
						// missing key or malformed signature also counts as a failure and yields
						// state 3.
						if (Verify (purchase.AppstoreName, purchase.OriginalJson, purchase.Signature)) {
								if (this._paymentManagerOkDelegate != null) {
										this._paymentManagerOkDelegate(purchase);
								}
				
						} else {
								if (this._paymentManagerErrorDelegate != null) {
										this._paymentManagerErrorDelegate("Error", 3);
								}
						}
				} else {

						if (this._paymentManagerOkDelegate != null) {
								this._paymentManagerOkDelegate(purchase);
						}
				}
		}

		/// <summary>
		/// Parses a Base64 public key into RSAParameters once per store; a later call for a store
		/// already stored returns without changing the first key.
		/// </summary>
		public void SignatureVerify(string market,  string publicKey){
			if (rsaKeyInfoList.ContainsKey(market))
				return;
			
			try{
				// The bytes are decoded as an encoded public key; invalid Base64, a malformed key
				// or a non-RSA key throws, and the empty catch below leaves the table unchanged.
				RsaKeyParameters keyParameters = (RsaKeyParameters)PublicKeyFactory.CreateKey(Convert.FromBase64String(publicKey));
				
				byte[] exponent = keyParameters.Exponent.ToByteArray();
				byte[] modulus = keyParameters.Modulus.ToByteArray();
				
				int i;
				// BouncyCastle's ToByteArray gives the signed big-endian form, which can start
				// with a zero sign byte, so the loop finds the first nonzero byte and
				// RSAParameters gets the unsigned modulus. A 2048-bit modulus with its top bit set
				// comes back as 257 bytes, i stops at 1, and 256 bytes are kept.
				for (i = 0; i < modulus.Length; i++) {
					if(modulus[i]!=0){
						break;
					}
				}
				byte[] modulus_ok = new byte[modulus.Length-i];
				
				Array.Copy(modulus, i, modulus_ok, 0, (modulus.Length-i));
				
				RSAParameters rsaKeyInfo = new RSAParameters() { 
					Exponent = exponent, 
					Modulus = modulus_ok 
				};
				
				rsaKeyInfoList.Add(market, rsaKeyInfo);
			}catch (Exception){}
		}

		/// <summary>
		/// Returns false when the store has no stored key, when import or Base64 decoding fails, or
		/// when the signature does not match.
		/// </summary>
		public bool Verify (string market, string message, string signature)
		{
			if (!rsaKeyInfoList.ContainsKey(market))
				return false;
			
			RSAParameters rsaKeyInfo = rsaKeyInfoList[market];
			
			using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider()) {
				try {
					rsa.ImportParameters(rsaKeyInfo);
				
					// Hashes the message's ASCII bytes with SHA-1 and checks them against the
					// Base64-decoded signature; characters outside ASCII are encoded as '?' before
					// hashing.
					return rsa.VerifyData(Encoding.ASCII.GetBytes(message), "SHA1", Convert.FromBase64String(signature));
				} catch (Exception) {
					return false;
				}
			}
		}
		#endregion
		
}
