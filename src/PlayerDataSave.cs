/*
 * Seeds default save values in Unity's PlayerPrefs when the component starts, so that later reads
 * of these keys find a value on a first launch. Start runs five methods. Each method checks every
 * key with HasKey and writes a default only when that key is absent, so progress that is already
 * stored is never overwritten. Per-level best times default to 1000.5, and per-level counters
 * default to 0, across levels 1 to 6. The methods share no state and can run in any order.
 */
using UnityEngine;

public class PlayerDataSave : MonoBehaviour
{
    
    // Start is called before the first frame update
    void Start()
    {
        // Calling these again is harmless, because every write is guarded by a missing-key check.
        SaveOdblokowaneLevele();
        SaveNajlepszyCzas();
        SaveIloscProb();
        SaveIloscSkokow();
        SaveIloscLewoPrawo();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
	
	public void SaveOdblokowaneLevele()
	{
		// Level 1 starts at 1, and levels 5 and 6 start at 0; only these three unlock keys are
		// seeded here.
		if(!PlayerPrefs.HasKey("odblokowanieLevel1"))
			PlayerPrefs.SetInt("odblokowanieLevel1", 1);
			
		if(!PlayerPrefs.HasKey("odblokowanylevel5"))
			PlayerPrefs.SetInt("odblokowanylevel5", 0);
			
		if(!PlayerPrefs.HasKey("odblokowanylevel6"))
			PlayerPrefs.SetInt("odblokowanylevel6", 0);
	}
	
	public void SaveNajlepszyCzas()
	{
		// Best times are stored with SetFloat, so any reader must use GetFloat for these keys,
		// while every other group here is stored as an int.
		if(!PlayerPrefs.HasKey("TimeLevel1"))
			PlayerPrefs.SetFloat("TimeLevel1", 1000.5f);
			
		if(!PlayerPrefs.HasKey("TimeLevel2"))
			PlayerPrefs.SetFloat("TimeLevel2", 1000.5f);
		
		if(!PlayerPrefs.HasKey("TimeLevel3"))
			PlayerPrefs.SetFloat("TimeLevel3", 1000.5f);
		
		if(!PlayerPrefs.HasKey("TimeLevel4"))
			PlayerPrefs.SetFloat("TimeLevel4", 1000.5f);
		
		if(!PlayerPrefs.HasKey("TimeLevel5"))
			PlayerPrefs.SetFloat("TimeLevel5", 1000.5f);
		
		if(!PlayerPrefs.HasKey("TimeLevel6"))
			PlayerPrefs.SetFloat("TimeLevel6", 1000.5f);
	}
	public void SaveIloscProb()
	{
		// The attempt, jump and left-right counters for each of the six levels all start at 0.
		if(!PlayerPrefs.HasKey("TotalProbyLevel1"))
			PlayerPrefs.SetInt("TotalProbyLevel1", 0);
		
		if(!PlayerPrefs.HasKey("TotalProbyLevel2"))
			PlayerPrefs.SetInt("TotalProbyLevel2", 0);
		
		if(!PlayerPrefs.HasKey("TotalProbyLevel3"))
			PlayerPrefs.SetInt("TotalProbyLevel3", 0);
		
		if(!PlayerPrefs.HasKey("TotalProbyLevel4"))
			PlayerPrefs.SetInt("TotalProbyLevel4", 0);
		
		if(!PlayerPrefs.HasKey("TotalProbyLevel5"))
			PlayerPrefs.SetInt("TotalProbyLevel5", 0);
		
		if(!PlayerPrefs.HasKey("TotalProbyLevel6"))
			PlayerPrefs.SetInt("TotalProbyLevel6", 0);
	}
	public void SaveIloscSkokow()
	{
		if(!PlayerPrefs.HasKey("TotalJumpLevel1"))
			PlayerPrefs.SetInt("TotalJumpLevel1", 0);
		
		if(!PlayerPrefs.HasKey("TotalJumpLevel2"))
			PlayerPrefs.SetInt("TotalJumpLevel2", 0);
		
		if(!PlayerPrefs.HasKey("TotalJumpLevel3"))
			PlayerPrefs.SetInt("TotalJumpLevel3", 0);
		
		if(!PlayerPrefs.HasKey("TotalJumpLevel4"))
			PlayerPrefs.SetInt("TotalJumpLevel4", 0);
		
		if(!PlayerPrefs.HasKey("TotalJumpLevel5"))
			PlayerPrefs.SetInt("TotalJumpLevel5", 0);
		
		if(!PlayerPrefs.HasKey("TotalJumpLevel6"))
			PlayerPrefs.SetInt("TotalJumpLevel6", 0);
	}
	public void SaveIloscLewoPrawo()
	{
		if(!PlayerPrefs.HasKey("TotalLewoPrawoLevel1"))
			PlayerPrefs.SetInt("TotalLewoPrawoLevel1", 0);
		
		if(!PlayerPrefs.HasKey("TotalLewoPrawoLevel2"))
			PlayerPrefs.SetInt("TotalLewoPrawoLevel2", 0);
		
		if(!PlayerPrefs.HasKey("TotalLewoPrawoLevel3"))
			PlayerPrefs.SetInt("TotalLewoPrawoLevel3", 0);
		
		if(!PlayerPrefs.HasKey("TotalLewoPrawoLevel4"))
			PlayerPrefs.SetInt("TotalLewoPrawoLevel4", 0);
		
		if(!PlayerPrefs.HasKey("TotalLewoPrawoLevel5"))
			PlayerPrefs.SetInt("TotalLewoPrawoLevel5", 0);
		
		if(!PlayerPrefs.HasKey("TotalLewoPrawoLevel6"))
			PlayerPrefs.SetInt("TotalLewoPrawoLevel6", 0);
	}
}
