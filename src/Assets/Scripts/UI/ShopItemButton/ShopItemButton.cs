/*
 * Drives one slot button in an item shop. InitShopItemButton maps the Inspector item type to a
 * selectable flag and an item index number, then redraws the sprites with SetShopItemButton and
 * the owned-count badge with SetItemCountBadge. The index number, the selectable flag and the
 * selected flag are held only as strings encrypted with LoadingWindows.Encrypt and are decrypted
 * on every read. A click on a selectable, stocked item toggles the selected flag and reports 1001
 * or 1002 to the single subscriber. Any other click reports 2001.
 */
using UnityEngine;

public class ShopItemButton : MonoBehaviour
{
	[HideInInspector]
	public enum ItemType
	{
		None = 0,
		Heal = 1,
		WeaponRecharge = 2,
		Revive = 3,
		PowerUp = 4,
		DefenseUp = 5,
		StaminaUp = 6
	}
	
	private ShopItemButtonDelegate _shopItemButtonDelegate = null;
	public delegate void ShopItemButtonDelegate(ShopItemButton shopItemButton, int state);
	public event ShopItemButtonDelegate ShopItemButtonEvent
	{
		add
		{	
			// Clearing the field before adding means each subscription replaces the earlier
			// handler, so the event holds at most one subscriber.
			_shopItemButtonDelegate = null; if( _shopItemButtonDelegate == null ) _shopItemButtonDelegate += value;
		}
		remove
		{
			_shopItemButtonDelegate -= value;
		}
	}
	
	/// <summary>
	/// Set in the Inspector. With None, InitShopItemButton assigns nothing, so ItemIndexNumber
	/// reads 0 and IsSelectable reads false.
	/// </summary>
	public ItemType _itemType = ItemType.None;
	
	public UISprite _shopItemButtonBgSprite;
	public UISprite _itemIconSprite;
	public UISprite _itemCountBadgeSprite;
	public UILabel  _itemCountBadgeLabel;
	public UISprite _selectItemIconSprite;
	public UISprite _lightEffectSprite;
	
	/// <summary>
	/// Empty means never assigned and reads back as 0.
	/// </summary>
	private string _itemIndexNumber = string.Empty;
	public int ItemIndexNumber
	{
		get{

			if(_itemIndexNumber==null || _itemIndexNumber.Equals(string.Empty))
				return 0;

			string itemIndexNumberDecrypt = LoadingWindows.Decrypt(_itemIndexNumber, Constant.DefalutAppName);
			// int.Parse throws FormatException if the decrypted text is not an integer.
			int itemIndexNumber = int.Parse(itemIndexNumberDecrypt);
			return itemIndexNumber;
		}
		set{
			string itemIndexNumberEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_itemIndexNumber = itemIndexNumberEncrypt;
		}
	}
	
	/// <summary>
	/// Holds the encrypted bool.ToString() text, "True" or "False", so the getter's string checks
	/// round-trip with the setter.
	/// </summary>
	private string _isSelectable = string.Empty;
	public bool IsSelectable
	{
		get{

			if(_isSelectable==null || _isSelectable.Equals(string.Empty))
				return false;

			string isSelectableDecrypt = LoadingWindows.Decrypt(_isSelectable, Constant.DefalutAppName);

			bool isSelectable = false;
			
			// Any decrypted text other than "True" also yields false.
			if( isSelectableDecrypt.Equals("True"))
			{
				isSelectable = true;
			}
			else if( isSelectableDecrypt.Equals("False"))
			{
				isSelectable = false;
			}
			
			return isSelectable;
		}
		
		set{
			string isSelectableEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_isSelectable = isSelectableEncrypt;
		}
	}
	
	private string _isSelectItem = string.Empty;
	public bool IsSelectItem
	{
		get{

			// Uses the same encrypted scheme as IsSelectable. It marks the item the player has
			// picked and is cleared by every InitShopItemButton.
			if(_isSelectItem==null || _isSelectItem.Equals(string.Empty))
				return false;

			string isSelectItemDecrypt = LoadingWindows.Decrypt(_isSelectItem, Constant.DefalutAppName);

			bool isSelectItem = false;
			
			if( isSelectItemDecrypt.Equals("True"))
			{
				isSelectItem = true;
			}
			else if( isSelectItemDecrypt.Equals("False"))
			{
				isSelectItem = false;
			}
			
			return isSelectItem;
		}
		
		set{
			string isSelectItemEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_isSelectItem = isSelectItemEncrypt;
		}
	}
	
	public void InitShopItemButton()
	{
		NGUITools.SetActive(_lightEffectSprite.gameObject, false);
		
		if(_itemType == ItemType.Heal)
		{
			IsSelectable = false;
			ItemIndexNumber = 8901;
		}
		else if(_itemType == ItemType.WeaponRecharge)
		{
			IsSelectable = false;

			if(Managers.UserData != null)
			{
				// A current weapon index from 4001 to 4999 maps to that index plus 1000, so 4003
				// gives 5003. Any other index, or missing user data, gives 0.
				int itemIndexNumber = Managers.UserData.GetCurrentBulletWeapon().IndexNumber;
				if(itemIndexNumber >= 4001 && itemIndexNumber < 5000)
				{
					ItemIndexNumber = itemIndexNumber + 1000;
				}
				else
				{
					ItemIndexNumber = 0;
				}
			}
			else
			{
				ItemIndexNumber = 0;
			}
		}
		else if(_itemType == ItemType.Revive)
		{
			IsSelectable = false;
			ItemIndexNumber = 8001;
		}
		else if(_itemType == ItemType.PowerUp)
		{
			IsSelectable = true;
			ItemIndexNumber = 8101;
		}
		else if(_itemType == ItemType.DefenseUp)
		{
			IsSelectable = true;
			ItemIndexNumber = 8102;
		}
		else if(_itemType == ItemType.StaminaUp)
		{
			IsSelectable = true;
			ItemIndexNumber = 8103;
		}
		
		NGUITools.SetActive(_itemCountBadgeSprite.gameObject, true);
		NGUITools.SetActive(_itemCountBadgeLabel.gameObject, true);
		
		// Clearing the selection before the redraw makes the badge show the full owned count.
		IsSelectItem = false;
		
		SetShopItemButton();
		SetItemCountBadge();
	}
	
	/// <summary>
	/// Only PowerUp, DefenseUp and StaminaUp change background when selected. For every type, the
	/// selected flag also shows the light effect and grows the icon from 70 to 80.
	/// </summary>
	public void SetShopItemButton()
	{
		if(_itemType == ItemType.Heal)
		{
			_shopItemButtonBgSprite.spriteName = "Btn_Item_Red";
			_itemIconSprite.spriteName = "Img_ItemIcon_Heal";
		}
		else if(_itemType == ItemType.WeaponRecharge)
		{
			_shopItemButtonBgSprite.spriteName = "Btn_Item_Green";
			_itemIconSprite.spriteName = "Img_ItemIcon_Weapon";
		}
		else if(_itemType == ItemType.Revive)
		{
			_shopItemButtonBgSprite.spriteName = "Btn_Item_Green";
			_itemIconSprite.spriteName = "Img_ItemIcon_Revive";
		}
		else if(_itemType == ItemType.PowerUp)
		{
			if(IsSelectItem)
			{
				_shopItemButtonBgSprite.spriteName = "Btn_Item_Select";
			}
			else
			{
				_shopItemButtonBgSprite.spriteName = "Btn_Item_Orange";
			}
			_itemIconSprite.spriteName = "Img_ItemIcon_PowerUp";
		}
		else if(_itemType == ItemType.DefenseUp)
		{
			if(IsSelectItem)
			{
				_shopItemButtonBgSprite.spriteName = "Btn_Item_Select";
			}
			else
			{
				_shopItemButtonBgSprite.spriteName = "Btn_Item_Orange";
			}
			_itemIconSprite.spriteName = "Img_ItemIcon_DefenseUp";
		}
		else if(_itemType == ItemType.StaminaUp)
		{
			if(IsSelectItem)
			{
				_shopItemButtonBgSprite.spriteName = "Btn_Item_Select";
			}
			else
			{
				_shopItemButtonBgSprite.spriteName = "Btn_Item_Orange";
			}
			_itemIconSprite.spriteName = "Img_ItemIcon_StaminaUp";
		}
		
		if(IsSelectItem)
		{
			NGUITools.SetActive(_lightEffectSprite.gameObject, true);
			_itemIconSprite.SetDimensions(80, 80);
		}
		else
		{
			NGUITools.SetActive(_lightEffectSprite.gameObject, false);
			_itemIconSprite.SetDimensions(70, 70);
		}
	}
	
	public void SetItemCountBadge()
	{
		int itemCount = 0;

		if(Managers.UserData == null)
		{
			itemCount = 0;
		}
		else if(_itemType == ItemType.Heal)
		{
			// The Heal count comes from fixed index 8801, not from ItemIndexNumber.
			itemCount = Managers.UserData.GetGameItemCount(8801);

		}
		else
		{
			itemCount = Managers.UserData.GetGameItemCount(ItemIndexNumber);
		}

		if(itemCount > 0)
		{
			if(IsSelectItem)
			{
				// A selected item shows one less than it owns: 3 owned while selected displays
				// "2".
				itemCount -= 1;
			}

			_itemCountBadgeLabel.text = itemCount.ToString();
		}
		else
		{
			// With none owned, Heal shows "0" and every other type shows "+".
			if(_itemType == ItemType.Heal)
			{
				_itemCountBadgeLabel.text = "0";
			}
			else
			{
				_itemCountBadgeLabel.text = "+";
			}
		}
		
		// The badge is sized from the label: width is the label bounds plus 29, height is 33. A
		// 20-wide label gives a 49 x 33 badge.
		float w = _itemCountBadgeLabel.CalculateBounds().size.x + 29f;
		_itemCountBadgeSprite.SetDimensions((int)w, 33);
	}
	
	/// <summary>
	/// Turns the selection on for a selectable, stocked item but never turns it off. The badge
	/// refreshes either way. Managers.UserData must be set when IsSelectable is true.
	/// </summary>
	public void SelectShopItemButton()
	{
		if(IsSelectable)
		{
			int itemCount = Managers.UserData.GetGameItemCount(ItemIndexNumber);
			if(itemCount > 0)
			{
				IsSelectItem = true;
				SetShopItemButton();
			}
		}
		
		SetItemCountBadge();
	}
	
	public void OnClickShopItemButton()
	{
		if(IsSelectable)
		{
			int itemCount = Managers.UserData.GetGameItemCount(ItemIndexNumber);
			if(itemCount > 0)
			{
				// The flag is flipped before the sound and the report, so IsSelectItem already
				// holds the new state when subscribers receive 1001 or 1002.
				IsSelectItem = !IsSelectItem;
				
				if(IsSelectItem)
				{
					if(Managers.Audio != null)
						Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_ButtonClick1, false);

					if(_shopItemButtonDelegate != null) _shopItemButtonDelegate( this, 1001 );
				}
				else
				{
					if(Managers.Audio != null)
						Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Doong1, false);

					if(_shopItemButtonDelegate != null) _shopItemButtonDelegate( this, 1002 );
				}
			}
			else 
			{
				// A selectable item with no stock reports 2001 but still redraws below.
				if(_shopItemButtonDelegate != null) _shopItemButtonDelegate( this, 2001 );
			}
			
			SetShopItemButton();
			SetItemCountBadge();
		}
		else
		{
			// Heal, WeaponRecharge and Revive are never selectable after init, so their clicks
			// always land here without a redraw.
			if(_shopItemButtonDelegate != null) _shopItemButtonDelegate( this, 2001 );
		}
	}
}
