using UnityEngine;

/// <summary>
/// Weapon kinds; names are used as they stand.
/// </summary>
public enum WeaponType
{
	WTPistol, 
	WTMachinegun,
	WTNagel,
	WTRocket,
	WTGrenade,
	WTPlasma
};

public class Weapon : MonoBehaviour {
	public string weapon_name;
	public WeaponType type;
	
	/// <summary>
	/// Base weapons report no ammo and never fire; subclasses override these.
	/// </summary>
	public virtual int Ammo(){
		return 0;
}

	public virtual bool Shoot(Vector3 pos, Vector3 dir){
		return false;
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
